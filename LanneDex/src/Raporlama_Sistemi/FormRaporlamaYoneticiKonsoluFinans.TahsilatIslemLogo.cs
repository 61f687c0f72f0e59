/*
 * Builds an aging report of unpaid PAYTRANS amounts for each active LG_SLSMAN row of the current
 * firm, shows it in a grid and draws a bar chart of the older balances. One SQL statement works
 * out, per LG_SLSMAN row, sums of TOTAL-PAID over SIGN=0 lines in five day ranges before the
 * picked date, plus an undated total. Each result row is then copied into the grid through Invoke.
 * When the auto-closing check box is set, SIGN=1 open amounts are fetched per row and used to
 * reduce the ranges, oldest first. Each row's over-30-day sum also goes into the form-level
 * tablografik table, which is charted after a closing Genel Toplam row is added.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Kutuphanem;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraCharts;



namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluFinans : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the report in one pass: one bulk query, one Invoke per result row, then a totals
        /// row and the chart. The SQL work runs on the calling thread, while every grid and
        /// tablografik write is marshalled through Invoke to the thread that owns the controls.
        /// </summary>
        private void tahsilatraporlaIslemLogo()
        {

            // The picked date is the base for every DATEDIFF below. Only its day, month and year
            // are used; they are joined as day-month-year text and parsed by SQL Server with style
            // 103, which reads day before month.
            DateTime Baztarih = dateTimePicker1.Value;

            // tablografik is rebuilt on every run: its columns are cleared and re-added, so the
            // chart table always has a text Plasiyer column and a double Tutar column before its
            // old rows are dropped.
            tablografik.Columns.Clear();
            tablografik.Columns.Add("Plasiyer");
            tablografik.Columns.Add("Tutar", System.Type.GetType("System.Double"));

            tablografik.Rows.Clear();


            string SQLKOMUT;
            SQLKOMUT = " SELECT [Kodu]=CODE,[Adi]=DEFINITION_ , " +
                 " [0-15 Gün Açık]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
                  "  AND (TOTAL>PAID ) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>0  AND   DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<16 ";

            // The card filter ties the subquery to the outer LG_SLSMAN row PLA. With the radio
            // button checked, it keeps cards whose CODE is listed in ST_TABLO_RUT with STKOD LIKE
            // PLA.CODE; otherwise it keeps cards whose SPECODE is LIKE PLA.SPECODE. The same
            // choice is repeated for every column and must stay identical so that all columns use
            // one card set.
            if (radioButtonHareketPlasiyer.Checked)
                SQLKOMUT = SQLKOMUT + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE IN (SELECT CARIKOD FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE PLA.CODE ) ) ";
            else
                SQLKOMUT = SQLKOMUT + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE SPECODE LIKE  PLA.SPECODE ) ";

            // Both bounds are exclusive, so >15 and <31 gives 16 to 30 days. Each range starts one
            // day after the previous one ends, so a line lands in at most one range.
            SQLKOMUT = SQLKOMUT + " ) ," +
                   " [16-30 Gün Açık]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
                  "  AND (TOTAL>PAID ) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>15  AND   DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<31 ";

            if (radioButtonHareketPlasiyer.Checked)
                SQLKOMUT = SQLKOMUT + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE IN (SELECT CARIKOD FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE PLA.CODE ) ) ";
            else
                SQLKOMUT = SQLKOMUT + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE SPECODE LIKE  PLA.SPECODE ) ";

            SQLKOMUT = SQLKOMUT + " ) ," +
                   " [31-45 Gün Açık]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
                "  AND (TOTAL>PAID ) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>30  AND   DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<46 ";

            if (radioButtonHareketPlasiyer.Checked)
                SQLKOMUT = SQLKOMUT + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE IN (SELECT CARIKOD FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE PLA.CODE ) ) ";
            else
                SQLKOMUT = SQLKOMUT + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE SPECODE LIKE  PLA.SPECODE ) ";

            SQLKOMUT = SQLKOMUT + " ) ," +
               " [46-90 Gün Açık]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
              "  AND (TOTAL>PAID ) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>45  AND   DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<91 ";

            if (radioButtonHareketPlasiyer.Checked)
                SQLKOMUT = SQLKOMUT + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE IN (SELECT CARIKOD FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE PLA.CODE ) ) ";
            else
                SQLKOMUT = SQLKOMUT + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE SPECODE LIKE  PLA.SPECODE ) ";

            // Open-ended range: every line older than 90 days.
            SQLKOMUT = SQLKOMUT + " ) ," +
              " [90 Ve Yukarısı]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
              "  AND (TOTAL>PAID ) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>90   ";

            if (radioButtonHareketPlasiyer.Checked)
                SQLKOMUT = SQLKOMUT + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE IN (SELECT CARIKOD FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE PLA.CODE ) ) ";
            else
                SQLKOMUT = SQLKOMUT + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE SPECODE LIKE  PLA.SPECODE ) ";

            // Total has no DATEDIFF condition, so it also counts lines dated on or after the base
            // date, which no range covers.
            SQLKOMUT = SQLKOMUT + " ) ," +
            " [Total]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
            "    AND (TOTAL>PAID )  ";
            if (radioButtonHareketPlasiyer.Checked)
                SQLKOMUT = SQLKOMUT + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE IN (SELECT CARIKOD FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE PLA.CODE ) ) ";
            else
                SQLKOMUT = SQLKOMUT + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE SPECODE LIKE  PLA.SPECODE ) ";

            // Closes the Total subquery; the trailing comma leads into the last two select items.
            SQLKOMUT = SQLKOMUT + " ) , ";


            // The loop reads result columns by index in this order: 0 Kodu, 1 Adi, 2–6 the five
            // ranges, 7 Total, 8 Grup (SPECODE), 9 CODE. Adding or moving a select item shifts
            // every index used below. FIRMNR is compared with SirketNo converted to an integer,
            // while the table names use SirketNo as text. Rows come out sorted by DEFINITION_.
            SQLKOMUT = SQLKOMUT + "[Grup]= SPECODE ,CODE  " +
                     "  from [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN PLA WHERE   ACTIVE=0 AND FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo) + " ORDER BY DEFINITION_ ";

            DataTable tablo = new DataTable();
            // Loads the whole result into tablo through the library helper; all later reads in
            // this method come from this in-memory table.
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, SQLKOMUT);

            string grupadi = "";
            // Switches the visible grid and clears its old rows once before the loop, on the
            // controls' owning thread.
            this.Invoke(new EmptyDelegate(delegate ()
            {
                dataGridViewTahsilatAcik.Visible = false;
                dataGridViewTahsilatIslemTarih.Visible = true;
                dataGridViewTahsilatIslemTarih.Rows.Clear();
            }));
            // One Invoke per result row. Invoke waits for the delegate to finish, so the captured
            // i still holds this row's index when the delegate reads it.
            for (int i = 0; i < tablo.Rows.Count; i++)
            {
                this.Invoke(new EmptyDelegate(delegate ()
                {
                    dataGridViewTahsilatIslemTarih.Rows.Add();
                    // Cells 0 and 10 both get the SPECODE group column, cell 9 gets CODE and cell
                    // 1 gets the DEFINITION_ name.
                    grupadi = tablo.Rows[i][8].ToString();
                    dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[0].Value = grupadi;
                    dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[1].Value = tablo.Rows[i][1].ToString();
                    dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[9].Value = tablo.Rows[i][9].ToString();
                    dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[10].Value = tablo.Rows[i][8].ToString();
                    // bos through bos6 map to query columns 2 to 7: 1–15, 16–30, 31–45, 46–90 and
                    // over 90 days, then Total.
                    double bos = 0;
                    double bos2 = 0;
                    double bos3 = 0;
                    double bos4 = 0;
                    double bos5 = 0;
                    double bos6 = 0;
                    try { bos = Convert.ToDouble(tablo.Rows[i][2].ToString()); }
                    catch { }
                    try { bos2 = Convert.ToDouble(tablo.Rows[i][3].ToString()); }
                    catch { }
                    try { bos3 = Convert.ToDouble(tablo.Rows[i][4].ToString()); }
                    catch { }
                    try { bos4 = Convert.ToDouble(tablo.Rows[i][5].ToString()); }
                    catch { }
                    try { bos5 = Convert.ToDouble(tablo.Rows[i][6].ToString()); }
                    catch { }
                    try { bos6 = Convert.ToDouble(tablo.Rows[i][7].ToString()); }
                    catch { }

                    // Key for the per-row follow-up queries, matching the card filter above: the
                    // row's CODE in ST_TABLO_RUT mode, its SPECODE group otherwise. Single quotes
                    // are doubled so the value stays inside its SQL string literal.
                    string plasyerkodu = tablo.Rows[i][radioButtonHareketPlasiyer.Checked ? 0 : 8].ToString().Replace("'", "''");
                    double otokapamatutari = 0;

                    // Offsetting: SIGN=1 open amounts for the same cards are fetched range by
                    // range, from oldest to newest. Each one is added to a running
                    // otokapamatutari, which is then used up against the matching SIGN=0 range.
                    // Whatever a range cannot absorb carries on to the next, newer range.
                    if (checkBoxCheckBoxOtokapatmalar.Checked)
                    {
                        // Same PAYTRANS filter as the bulk query, but with SIGN=1 and a literal
                        // key in place of the PLA correlation. This first query covers lines over
                        // 90 days old and is applied to bos5.
                        string sqlcumle = " " +
                                        "  SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=1) AND CANCELLED=0   " +
                                        "  AND (TOTAL>PAID ) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>90   ";

                        if (radioButtonHareketPlasiyer.Checked)
                            sqlcumle = sqlcumle + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE IN (SELECT CARIKOD FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE '" + plasyerkodu + "'  ) ) ";
                        else
                            sqlcumle = sqlcumle + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE SPECODE LIKE '" + plasyerkodu + "' ) ";

                        // If converting the query result throws, the running amount stays as it
                        // was.
                        try { otokapamatutari += Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sqlcumle)); }
                        catch { }
                        if (otokapamatutari > 0)
                        {
                            // Worked case: a running amount of 100 against bos5 of 60 leaves bos5
                            // at 0 and carries 40. A running amount of 40 against bos5 of 60
                            // leaves bos5 at 20 and carries 0. Equal values take the else branch,
                            // and both end at 0.
                            if (otokapamatutari > bos5)
                            {
                                otokapamatutari = otokapamatutari - bos5;
                                bos5 = 0;
                            }
                            else
                            {
                                bos5 = bos5 - otokapamatutari;
                                otokapamatutari = 0;
                            }
                        }

                        // The 46–90 day range consumes the carried amount against bos4. Continuing
                        // the example, a SIGN=1 sum of 10 raises the carried 40 to 50; with bos4
                        // at 30, bos4 becomes 0 and 20 carries on.
                        sqlcumle = "" +
                          " SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=1) AND CANCELLED=0   " +
                          "  AND (TOTAL>PAID ) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>45  AND   DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<91 ";

                        if (radioButtonHareketPlasiyer.Checked)
                            sqlcumle = sqlcumle + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE IN (SELECT CARIKOD FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE '" + plasyerkodu + "') ) ";
                        else
                            sqlcumle = sqlcumle + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE SPECODE LIKE  '" + plasyerkodu + "' ) ";


                        try { otokapamatutari += Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sqlcumle)); }
                        catch { }
                        if (otokapamatutari > 0)
                        {
                            if (otokapamatutari > bos4)
                            {
                                otokapamatutari = otokapamatutari - bos4;
                                bos4 = 0;
                            }
                            else
                            {
                                bos4 = bos4 - otokapamatutari;
                                otokapamatutari = 0;
                            }
                        }

                        sqlcumle = "" +
                        " SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=1) AND CANCELLED=0   " +
                     "  AND (TOTAL>PAID ) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>30  AND   DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<46 ";

                        if (radioButtonHareketPlasiyer.Checked)
                            sqlcumle = sqlcumle + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE IN (SELECT CARIKOD FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE '" + plasyerkodu + "') ) ";
                        else
                            sqlcumle = sqlcumle + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE SPECODE LIKE  '" + plasyerkodu + "' ) ";


                        try { otokapamatutari += Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sqlcumle)); }
                        catch { }
                        if (otokapamatutari > 0)
                        {
                            if (otokapamatutari > bos3)
                            {
                                otokapamatutari = otokapamatutari - bos3;
                                bos3 = 0;
                            }
                            else
                            {
                                bos3 = bos3 - otokapamatutari;
                                otokapamatutari = 0;
                            }
                        }

                        sqlcumle = "" +
                     " SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=1) AND CANCELLED=0   " +
                     "  AND (TOTAL>PAID ) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>15  AND   DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<31 ";

                        if (radioButtonHareketPlasiyer.Checked)
                            sqlcumle = sqlcumle + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE IN (SELECT CARIKOD FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE '" + plasyerkodu + "') ) ";
                        else
                            sqlcumle = sqlcumle + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE SPECODE LIKE  '" + plasyerkodu + "' ) ";


                        try { otokapamatutari += Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sqlcumle)); }
                        catch { }
                        if (otokapamatutari > 0)
                        {
                            if (otokapamatutari > bos2)
                            {
                                otokapamatutari = otokapamatutari - bos2;
                                bos2 = 0;
                            }
                            else
                            {
                                bos2 = bos2 - otokapamatutari;
                                otokapamatutari = 0;
                            }
                        }
                        // The newest range, 1–15 days, is applied last, against bos.
                        sqlcumle = "" +
                    " SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=1) AND CANCELLED=0   " +
                    "  AND (TOTAL>PAID ) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>0  AND   DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<16 ";

                        if (radioButtonHareketPlasiyer.Checked)
                            sqlcumle = sqlcumle + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE IN (SELECT CARIKOD FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE '" + plasyerkodu + "') ) ";
                        else
                            sqlcumle = sqlcumle + " AND (TOTAL>PAID ) and CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE SPECODE LIKE  '" + plasyerkodu + "' ) ";

                        try { otokapamatutari += Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sqlcumle)); }
                        catch { }
                        // Any amount still left after this step is not used. bos6 (Total) is never
                        // reduced by the offsetting.
                        if (otokapamatutari > 0)
                        {
                            if (otokapamatutari > bos)
                            {
                                otokapamatutari = otokapamatutari - bos;
                                bos = 0;
                            }
                            else
                            {
                                bos = bos - otokapamatutari;
                                otokapamatutari = 0;
                            }
                        }
                    }
                    // Range cells are written only when non-zero, so empty ranges stay blank
                    // instead of showing 0.
                    if (bos != 0)
                        dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[2].Value = bos;
                    if (bos2 != 0)
                        dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[3].Value = bos2;
                    if (bos3 != 0)
                        dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[4].Value = bos3;
                    if (bos4 != 0)
                        dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[5].Value = bos4;
                    if (bos5 != 0)
                        dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[6].Value = bos5;

                    // Cell 7 holds only the three oldest ranges (31–45, 46–90 and over 90 days)
                    // after offsetting. The 1–30 day ranges and Total are left out.
                    dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[7].Value = bos5 + bos4 + bos3;

                    // The chart row carries the DEFINITION_ name and the same over-30-day sum as
                    // cell 7, so the chart and grid agree. It is added on the UI thread, one row
                    // per result row.
                    tablografik.Rows.Add();
                    tablografik.Rows[tablografik.Rows.Count - 1][0] = tablo.Rows[i][1].ToString();
                    tablografik.Rows[tablografik.Rows.Count - 1][1] = bos5 + bos4 + bos3;

                    // Cell 8 is the undated Total exactly as queried. It is written even when 0
                    // and is never offset, so it can differ from the sum of cells 2 to 6.
                    dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[8].Value = bos6;

                }));

            }
            // After the loop, a row labelled Genel Toplam in the name column is appended first.
            // The library column helper is then called for each numeric column, 2 through 8, with
            // the same colors.
            this.Invoke(new EmptyDelegate(delegate ()
            {

                dataGridViewTahsilatIslemTarih.Rows.Add();
                dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[1].Value = "Genel Toplam";
                Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatIslemTarih, 2, Color.GreenYellow, Color.Black, false);
                Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatIslemTarih, 3, Color.GreenYellow, Color.Black, false);
                Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatIslemTarih, 4, Color.GreenYellow, Color.Black, false);
                Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatIslemTarih, 5, Color.GreenYellow, Color.Black, false);
                Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatIslemTarih, 6, Color.GreenYellow, Color.Black, false);
                Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatIslemTarih, 7, Color.GreenYellow, Color.Black, false);
                Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatIslemTarih, 8, Color.GreenYellow, Color.Black, false);


            }));
            this.Invoke(new EmptyDelegate(delegate ()
            {

                // Drawing runs last, after tablografik has received every row, and passes the
                // table with the Bar view type.
                grafikyap_datatableden(chartControl1, tablografik, ViewType.Bar);
            }));

        }
    }
}

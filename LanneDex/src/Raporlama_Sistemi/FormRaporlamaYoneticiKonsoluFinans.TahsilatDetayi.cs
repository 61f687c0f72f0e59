/*
 * Builds a per-account ageing breakdown of open balances for the representative code picked in one
 * of the form's two collection grids, and opens it in a separate detail form. The handler first
 * picks one of two database layouts by FormMenu.TicariProgramTuru, then picks a date column and
 * band scheme by radioButtonIslemTarihi. It assembles one SQL string whose outer query lists
 * account cards and whose correlated subqueries sum the open amount per day band plus a total.
 * Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met fills a new DataTable from that
 * string, and the table, a caption and a type string go to FormRaporlamaYoneticiDetayGoster before
 * it is shown. The date picker, check boxes, radio buttons and current grid row are all read at
 * click time.
 */
using DevExpress.XtraCharts;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluFinans : Form
    {
        /// <summary>
        /// Runs on the menu click. When the grid row can't be read, the handler returns early; in
        /// the second layout any exception is swallowed, so no window or message appears. Every
        /// path that gets past those points ends by showing a new detail form, so each click opens
        /// another window.
        /// </summary>
        private void detayGösterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Values 1 and 2 select the layout whose tables are named
            // LG_<SirketNo>_<BolumNo>_PAYTRANS and LG_<SirketNo>_CLCARD. Any other value falls to
            // the else branch at the bottom, which reads TBLCASABIT and TBLCAHAR instead. Both
            // layouts use the same band boundaries for each date mode but different column names.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                // Checked means bands are measured from PROCDATE with the limits 1-15, 16-30,
                // 31-45, 46-90 and over 90. Unchecked means bands are measured from DATE_ with the
                // limits 1-10, 11-20, 21-30, 31-60, 61-90, 91-120 and over 120, and the code is
                // read from the other grid.
                if (radioButtonIslemTarihi.Checked == true)
                {
                    // Only the calendar date of the picker is used; each subquery re-embeds it as
                    // a day-month-year literal, so the time part of the picker value has no
                    // effect.
                    DateTime dtsonislemtarihi = dateTimePicker1.Value;
                    // Stays empty until it is read from the grid; it then serves both as the SQL
                    // filter value and as the start of the detail form's caption.
                    string plasiyerkodu = "";
                    string gelensorgu = "";

                    #region Sorgu


                    // Kodu and Adi come from the outer CLCARD row aliased PLA. Every band column
                    // below is a correlated scalar subquery tied to that row through CARDREF IN
                    // (PLA.LOGICALREF), so the result has one row per qualifying account.
                    gelensorgu = " SELECT [Kodu]=CODE,[Adi]=DEFINITION_ , ";
                    // Checked, all open rows are netted, with SIGN 0 counted positive and any
                    // other SIGN negative; unchecked, only SIGN 0 rows are summed. Example: a SIGN
                    // 0 row with TOTAL 100 and PAID 40, plus a SIGN 1 row with TOTAL 30 and PAID 0
                    // in the same band, give 60 - 30 = 30 when checked and 60 when unchecked.
                    if (checkBoxCheckBoxOtokapatmalar.Checked == true)
                    {
                        // Only rows with CANCELLED=0 and a remaining amount (TOTAL > PAID) count.
                        // SUM over no matching rows yields NULL, so an account with nothing in a
                        // band gets an empty cell rather than zero.
                        gelensorgu = gelensorgu + " [0-15 Gün Açık]=(SELECT  SUM((CASE WHEN SIGN= 0 THEN 1 ELSE -1 END)* (TOTAL-PAID))   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE    CANCELLED=0   ";

                        // CONVERT style 103 reads the first number as the day, so day 5 and month
                        // 3 become '5-3-' followed by the year and are read as the fifth day of
                        // the third month. DATEDIFF(dd, PROCDATE, date) > 0 and < 16 keeps ages 1
                        // to 15, so a row dated on the picker date (age 0) or after it lands in no
                        // band.
                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID )  AND CARDREF IN (PLA.LOGICALREF) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>0  AND   DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<16 ";

                        // Each band closes its subquery and appends a comma; the comma after the
                        // last subquery is what lets the Grup column follow.
                        gelensorgu = gelensorgu + " ) ,";
                        // Strict bounds > 15 and < 31 make the bands adjacent without overlap: age
                        // 15 stays in the previous column and age 16 starts this one.
                        gelensorgu = gelensorgu + " [16-30 Gün Açık]=(SELECT  SUM((CASE WHEN SIGN= 0 THEN 1 ELSE -1 END)* (TOTAL-PAID))   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE   CANCELLED=0   ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)  AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>15  AND   DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<31 ";

                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [31-45 Gün Açık]=(SELECT  SUM((CASE WHEN SIGN= 0 THEN 1 ELSE -1 END)* (TOTAL-PAID))   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE    CANCELLED=0   ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID )  AND CARDREF IN (PLA.LOGICALREF) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>30  AND   DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<46 ";

                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [46-90 Gün Açık]=(SELECT  SUM((CASE WHEN SIGN= 0 THEN 1 ELSE -1 END)* (TOTAL-PAID))   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE   CANCELLED=0   ";

                        // The upper bound < 91 means an age of exactly 90 days is counted in this
                        // column, not in the next one.
                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID )  AND CARDREF IN (PLA.LOGICALREF) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>45  AND   DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<91 ";

                        gelensorgu = gelensorgu + " ) ,";
                        // Takes ages of 91 days and more, with no upper limit.
                        gelensorgu = gelensorgu + " [90 Ve Yukarısı]=(SELECT  SUM((CASE WHEN SIGN= 0 THEN 1 ELSE -1 END)* (TOTAL-PAID))   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE   CANCELLED=0   ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID )  AND CARDREF IN (PLA.LOGICALREF) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>90   ";

                        gelensorgu = gelensorgu + " ) ,";
                        // Total has no date condition, so it also includes rows aged 0 or dated
                        // after the picker and can exceed the sum of the band columns. Example:
                        // open amounts of 10 aged 0 and 20 aged 40 give 20 in the 31-45 column and
                        // 30 in Total.
                        gelensorgu = gelensorgu + " [Total]=(SELECT  SUM((CASE WHEN SIGN= 0 THEN 1 ELSE -1 END)* (TOTAL-PAID))   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE   CANCELLED=0      ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID )  AND CARDREF IN (PLA.LOGICALREF)      ";

                        gelensorgu = gelensorgu + " ) , ";
                    }
                    else
                    {
                        // Same bands as the checked branch, but SIGN=0 is a WHERE filter here, so
                        // rows with other SIGN values are left out instead of subtracted.
                        gelensorgu = gelensorgu + " [0-15 Gün Açık]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID )  AND CARDREF IN (PLA.LOGICALREF) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>0  AND   DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<16 ";

                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [16-30 Gün Açık]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)  AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>15  AND   DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<31 ";

                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [31-45 Gün Açık]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID )  AND CARDREF IN (PLA.LOGICALREF) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>30  AND   DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<46 ";

                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [46-90 Gün Açık]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID )  AND CARDREF IN (PLA.LOGICALREF) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>45  AND   DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<91 ";

                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [90 Ve Yukarısı]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID )  AND CARDREF IN (PLA.LOGICALREF) AND  DATEDIFF(dd,PROCDATE,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>90   ";

                        gelensorgu = gelensorgu + " ) ,";
                        // Like the netted Total, this one ignores dates and sums every open SIGN 0
                        // row of the account.
                        gelensorgu = gelensorgu + " [Total]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0      ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID )  AND CARDREF IN (PLA.LOGICALREF)      ";

                        gelensorgu = gelensorgu + " ) , ";
                    }
                    // Grup shows the card's SPECODE, which is also the field the selected code is
                    // matched against in SPECODE mode.
                    gelensorgu = gelensorgu + "[Grup]= SPECODE   ";
                    // Only cards with ACTIVE=0 are listed. The card table name carries SirketNo
                    // alone, while the transaction table also carries BolumNo.
                    gelensorgu = gelensorgu + "  from LG_" + FormMenu.SirketNo + "_CLCARD PLA WHERE   ACTIVE=0  ";
                    // Picks how accounts are tied to the representative. Checked, the link goes
                    // through ST_TABLO_RUT in the database named by FormMenu.SqlDatabaseName;
                    // unchecked, it uses the card's own SPECODE. The two modes read different grid
                    // cells.
                    if (radioButtonHareketPlasiyer.Checked == true)
                    {
                        // Cell 9 of the current row holds the code for the route filter. With no
                        // current row or a null cell, the exception is caught and the handler
                        // returns before any query runs. Single quotes are doubled so the value
                        // stays inside the SQL string literal.
                        try { plasiyerkodu = dataGridViewTahsilatIslemTarih.CurrentRow.Cells[9].Value.ToString().Replace("'", "''"); } catch { return; }
                        // LIKE gets no added wildcards, so a plain code acts as an equality test,
                        // while any % or _ inside the code is treated as a pattern.
                        gelensorgu = gelensorgu + " AND   CODE IN (SELECT CARIKOD FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE '" + plasiyerkodu + "' ) ";
                    }
                    else
                    {
                        // In SPECODE mode the code comes from cell 10 of the same row instead; the
                        // same return-on-failure rule applies.
                        try { plasiyerkodu = dataGridViewTahsilatIslemTarih.CurrentRow.Cells[10].Value.ToString().Replace("'", "''"); } catch { return; }
                        gelensorgu = gelensorgu + " AND   SPECODE LIKE  '" + plasiyerkodu + "'  ";
                    }

                    // Rows are sorted by account name.
                    gelensorgu = gelensorgu + " ORDER BY DEFINITION_";

                    #endregion


                    // A fresh table on each click; the library call fills it from the assembled
                    // query.
                    DataTable Tablo = new DataTable();
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(Tablo, gelensorgu);

                    // A new detail form is created for each click; it receives the table, a
                    // caption and a type string through public members before Show.
                    Raporlama_Sistemi.FormRaporlamaYoneticiDetayGoster FrmRaporlamaYonetici = new FormRaporlamaYoneticiDetayGoster();
                    FrmRaporlamaYonetici.GelenTablo = Tablo;
                    // The caption starts with the code after quote doubling, so an apostrophe in a
                    // code appears twice in the title.
                    FrmRaporlamaYonetici.gelenformadi = plasiyerkodu + " Kodlu Plasiyer " + "İşlem Tarihine Göre Kapanmayan Hesap Detayları";
                    // The type string depends on the date mode: "3" for the transaction-date
                    // reports in both layouts, and "2" for the other date mode.
                    FrmRaporlamaYonetici.gelentur = "3";
                    try
                    {
                        // Windows Forms throws when MdiParent is set to a form that is not an MDI
                        // container. The empty catch then leaves the detail form as an ordinary
                        // top-level window. Form.ActiveForm is whichever of the application's
                        // forms is active at that moment.
                        FrmRaporlamaYonetici.MdiParent = Form.ActiveForm;
                    }
                    catch
                    { }
                    // Shown modelessly, so the handler returns at once and several detail windows
                    // can be open side by side.
                    FrmRaporlamaYonetici.Show();
                }
                else
                {
                    // Same flow as the transaction-date branch, but bands are measured from DATE_
                    // and the code is read from dataGridViewTahsilatAcik.
                    DateTime dtsonislemtarihi = dateTimePicker1.Value;
                    string plasiyerkodu = "";
                    string gelensorgu = "";

                    #region Sorgu


                    gelensorgu = " SELECT [Kodu]=CODE,[Adi]=DEFINITION_ , ";
                    // Same SIGN netting rule as in the transaction-date branch.
                    if (checkBoxCheckBoxOtokapatmalar.Checked == true)
                    {
                        gelensorgu = gelensorgu + " [0-10 Gün Açık]=(SELECT  SUM((CASE WHEN SIGN= 0 THEN 1 ELSE -1 END)* (TOTAL-PAID) )   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  CANCELLED=0   ";

                        // Ages 1 to 10 from DATE_ land here, and a DATE_ on or after the picker
                        // date reaches only Total. Example: a DATE_ 25 days before the picker
                        // gives 25, which fails < 11 and < 21 but passes > 20 and < 31, so it
                        // lands in the 21-30 column.
                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)  AND  DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>0  AND   DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<11 ";
                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [11-20 Gün Açık]=(SELECT  SUM((CASE WHEN SIGN= 0 THEN 1 ELSE -1 END)* (TOTAL-PAID))   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  CANCELLED=0   ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)  AND  DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>10  AND   DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<21 ";

                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [21-30 Gün Açık]=(SELECT  SUM((CASE WHEN SIGN= 0 THEN 1 ELSE -1 END)* (TOTAL-PAID))   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  CANCELLED=0   ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)  AND  DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>20  AND   DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<31 ";

                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [31-60 Gün Açık]=(SELECT  SUM((CASE WHEN SIGN= 0 THEN 1 ELSE -1 END)* (TOTAL-PAID))   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  CANCELLED=0  ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)  AND  DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>30  AND   DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<61 ";

                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [61-90 Gün Açık]=(SELECT  SUM((CASE WHEN SIGN= 0 THEN 1 ELSE -1 END)* (TOTAL-PAID))   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  CANCELLED=0  ";

                        // Age 90 falls here because of < 91; age 91 moves to the next band.
                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)  AND  DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>60  AND   DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<91 ";

                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [91-120 Gün Açık]=(SELECT  SUM((CASE WHEN SIGN= 0 THEN 1 ELSE -1 END)* (TOTAL-PAID))   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE   CANCELLED=0  ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)  AND  DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>90  AND   DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<121 ";

                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [121 Ve Yukarısı]=(SELECT  SUM((CASE WHEN SIGN= 0 THEN 1 ELSE -1 END)* (TOTAL-PAID))   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE   CANCELLED=0  ";

                        // Open-ended band for ages of 121 days or more.
                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)   AND  DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>120  ";

                        gelensorgu = gelensorgu + " ) ,";
                        // A date-free total of all open netted rows, so it includes amounts whose
                        // DATE_ is on or after the picker date.
                        gelensorgu = gelensorgu + " [Total]=(SELECT  SUM((CASE WHEN SIGN= 0 THEN 1 ELSE -1 END)* (TOTAL-PAID))   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  CANCELLED=0      ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)     ";

                        gelensorgu = gelensorgu + " ) , ";
                    }
                    else
                    {
                        // Unchecked variant: only SIGN 0 rows, with each band summing TOTAL - PAID
                        // directly.
                        gelensorgu = gelensorgu + " [0-10 Gün Açık]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)  AND  DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>0  AND   DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<11 ";

                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [11-20 Gün Açık]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)  AND  DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>10  AND   DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<21 ";

                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [21-30 Gün Açık]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)  AND  DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>20  AND   DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<31 ";

                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [31-60 Gün Açık]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0  ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)  AND  DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>30  AND   DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<61 ";

                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [61-90 Gün Açık]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0  ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)  AND  DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>60  AND   DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<91 ";

                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [91-120 Gün Açık]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0  ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)  AND  DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>90  AND   DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<121 ";

                        gelensorgu = gelensorgu + " ) ,";
                        gelensorgu = gelensorgu + " [121 Ve Yukarısı]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0  ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)   AND  DATEDIFF(dd,DATE_,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>120  ";

                        gelensorgu = gelensorgu + " ) ,";
                        // Total without date limits over the open SIGN 0 rows.
                        gelensorgu = gelensorgu + " [Total]=(SELECT  SUM(TOTAL-PAID)   FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0      ";

                        gelensorgu = gelensorgu + "  AND (TOTAL>PAID ) AND CARDREF IN (PLA.LOGICALREF)     ";
                        gelensorgu = gelensorgu + " ) , ";
                    }
                    gelensorgu = gelensorgu + "[Grup]= SPECODE   ";
                    // Same outer card query and ACTIVE=0 filter as in the transaction-date branch.
                    gelensorgu = gelensorgu + "  from LG_" + FormMenu.SirketNo + "_CLCARD PLA WHERE   ACTIVE=0  ";
                    if (radioButtonHareketPlasiyer.Checked == true)
                    {
                        // This grid keeps the route code in cell 13 and the SPECODE value in cell
                        // 14. The column order of dataGridViewTahsilatAcik must therefore stay in
                        // step with these indexes, here and in the second layout.
                        try { plasiyerkodu = dataGridViewTahsilatAcik.CurrentRow.Cells[13].Value.ToString().Replace("'", "''"); } catch { return; }
                        gelensorgu = gelensorgu + " AND   CODE IN (SELECT CARIKOD FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE '" + plasiyerkodu + "' ) ";
                    }
                    else
                    {
                        try { plasiyerkodu = dataGridViewTahsilatAcik.CurrentRow.Cells[14].Value.ToString().Replace("'", "''"); } catch { return; }
                        // SPECODE is compared with LIKE, with the same quote doubling as above.
                        gelensorgu = gelensorgu + " AND   SPECODE LIKE  '" + plasiyerkodu + "'  ";
                    }

                    gelensorgu = gelensorgu + " ORDER BY DEFINITION_";

                    #endregion

                    DataTable Tablo = new DataTable();

                    // Only this call passes true as a third argument to the fill method; the other
                    // three calls use the two-argument form.
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(Tablo, gelensorgu, true);

                    Raporlama_Sistemi.FormRaporlamaYoneticiDetayGoster FrmRaporlamaYonetici = new FormRaporlamaYoneticiDetayGoster();
                    FrmRaporlamaYonetici.GelenTablo = Tablo;
                    // The caption differs from the transaction-date one only in its suffix.
                    FrmRaporlamaYonetici.gelenformadi = plasiyerkodu + " Kodlu Plasiyer " + "Vade Tarihine Göre Kapanmayan Hesap Detayları";
                    FrmRaporlamaYonetici.gelentur = "2";
                    try
                    {
                        // The detail form is attached to the active form in the same way as above,
                        // and any failure is ignored.
                        FrmRaporlamaYonetici.MdiParent = Form.ActiveForm;
                    }
                    catch
                    { }
                    FrmRaporlamaYonetici.Show();
                }
            }
            else
            {
                // In this layout the whole body sits in a try with an empty catch, so a failed
                // query or any other exception ends the click with no window and no message.
                try
                {
                    DateTime dtsonislemtarihi = dateTimePicker1.Value;
                    string plasiyerkodu;

                    // satcari is appended to the outer WHERE of the account query and restricts
                    // accounts by CARI_TIP, depending on the two check boxes.
                    string satcari, fission_;
                    satcari = ""; fission_ = "";
                    // Filtering applies only when exactly one box is checked. Only
                    // checkBoxSaticilar checked gives CARI_TIP S or D, and only checkBoxAlicilar
                    // checked gives A. With both or neither checked, satcari stays empty and all
                    // types are listed.
                    if (checkBoxAlicilar.Checked == false)
                    {
                        if (checkBoxSaticilar.Checked == true)
                        {
                            satcari += " AND CARI_TIP IN('S','D') ";
                            fission_ += " AND SC_VERENK IN(SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_TIP IN('S','D') )";
                        }
                    }
                    // The mirror test for the other box; each test needs the opposite box clear,
                    // so at most one type filter is appended.
                    if (checkBoxSaticilar.Checked == false)
                    {
                        if (checkBoxAlicilar.Checked == true)
                        {
                            satcari += " AND CARI_TIP IN('A') ";
                            fission_ += " AND CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_TIP IN('A') )";
                        }
                    }

                    // Chooses ageing by TARIH or by VADE_TARIHI; unlike the first layout,
                    // radioButtonHareketPlasiyer plays no part here.
                    if (radioButtonIslemTarihi.Checked == true)
                    {
                        // The code always comes from cell 9 of the transaction-date grid here; a
                        // missing row or null cell returns from the handler.
                        try { plasiyerkodu = dataGridViewTahsilatIslemTarih.CurrentRow.Cells[9].Value.ToString().Replace("'", "''"); } catch { return; }
                        string gelensorgu = "";
                        #region Sorgu


                        // Adı passes CARI_ISIM through the database function DBO.TRK, while the
                        // ordering below still uses the raw CARI_ISIM.
                        gelensorgu = " SELECT [Kodu]=CARI_KOD,[Adı]=DBO.TRK(CARI_ISIM) , ";
                        // True matches the representative against the account card's own
                        // PLASIYER_KODU and sums all of that account's movements. False matches
                        // PLASIYER_KODU on each movement, so only that representative's movements
                        // are summed. It also lists only accounts that have at least one such
                        // movement.
                        if (CariPlasiyerBazli)
                        {
                            // A band sums BORC - KAPATILMIS_TUTAR over the account's debit rows
                            // (BORC > 0); credit rows are not subtracted here. Example: a debit of
                            // 500 with 200 closed and an age of 20 gives 300 in the 16-30 column.
                            gelensorgu = gelensorgu + " [0-15 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE  CARI_KOD=CARI.CARI_KOD  ";
                            // Bands use the same strict bounds as the first layout, measured from
                            // TARIH: ages 1-15, 16-30, 31-45, 46-90 and 91 upward.
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>0  AND   DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<16),";

                            gelensorgu = gelensorgu + " [16-30 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE  CARI_KOD=CARI.CARI_KOD  ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>15  AND   DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<31),";

                            gelensorgu = gelensorgu + " [31-45 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE  CARI_KOD=CARI.CARI_KOD  ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>30  AND   DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<46),";

                            gelensorgu = gelensorgu + " [46-90 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE  CARI_KOD=CARI.CARI_KOD  ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>45  AND   DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<91),";

                            gelensorgu = gelensorgu + " [90 Ve Yukarısı]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE  CARI_KOD=CARI.CARI_KOD ";
                            // Open-ended band for ages of 91 days and more.
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>90 ) ,";

                            // Total is a plain balance, BORC - ALACAK over every movement with no
                            // date or debit filter, so it is computed differently from the bands.
                            // Continuing the example, a credit row with ALACAK 150 makes Total 500
                            // - 150 = 350, while the band still shows 300.
                            gelensorgu = gelensorgu + " [Total]=(SELECT SUM(BORC-ALACAK)  FROM TBLCAHAR WHERE CARI_KOD=CARI.CARI_KOD  ) ";

                            // In card mode the outer query lists every card whose PLASIYER_KODU
                            // matches, followed by the satcari type filter. Accounts with no open
                            // debit still appear, with empty band cells.
                            gelensorgu = gelensorgu + "  from TBLCASABIT CARI WHERE PLASIYER_KODU LIKE'" + plasiyerkodu + "' " + satcari;

                        }
                        else
                        {
                            // Movement mode repeats the representative filter inside every
                            // subquery, so each band counts only that representative's movements
                            // on the account.
                            gelensorgu = gelensorgu + " [0-15 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE PLASIYER_KODU  LIKE'" + plasiyerkodu + "'  AND CARI_KOD=CARI.CARI_KOD ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>0  AND   DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<16),";

                            gelensorgu = gelensorgu + " [16-30 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE PLASIYER_KODU  LIKE'" + plasiyerkodu + "'  AND CARI_KOD=CARI.CARI_KOD ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>15  AND   DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<31),";

                            gelensorgu = gelensorgu + " [31-45 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE PLASIYER_KODU  LIKE'" + plasiyerkodu + "'  AND CARI_KOD=CARI.CARI_KOD ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>30  AND   DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<46),";

                            gelensorgu = gelensorgu + " [46-90 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE PLASIYER_KODU  LIKE'" + plasiyerkodu + "'  AND CARI_KOD=CARI.CARI_KOD ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>45  AND   DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<91),";

                            gelensorgu = gelensorgu + " [90 Ve Yukarısı]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE PLASIYER_KODU  LIKE'" + plasiyerkodu + "'  AND CARI_KOD=CARI.CARI_KOD ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>90 ) ,";

                            // Total is also limited to the representative's movements in this
                            // mode.
                            gelensorgu = gelensorgu + " [Total]=(SELECT SUM(BORC-ALACAK)  FROM TBLCAHAR WHERE PLASIYER_KODU  LIKE'" + plasiyerkodu + "'  AND CARI_KOD=CARI.CARI_KOD  ) ";

                            // The outer list is limited to accounts with any movement under the
                            // representative, whatever its date or amount.
                            gelensorgu = gelensorgu + "  from TBLCASABIT CARI WHERE CARI_KOD IN (SELECT CARI_KOD FROM TBLCAHAR WHERE PLASIYER_KODU LIKE'" + plasiyerkodu + "')  " + satcari;

                        }
                        // Sorted by the raw account name.
                        gelensorgu = gelensorgu + " ORDER BY CARI_ISIM ";

                        #endregion

                        DataTable Tablo = new DataTable();
                        // Two-argument fill, as in the first layout's transaction-date branch.
                        Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(Tablo, gelensorgu);

                        Raporlama_Sistemi.FormRaporlamaYoneticiDetayGoster FrmRaporlamaYonetici = new FormRaporlamaYoneticiDetayGoster();
                        FrmRaporlamaYonetici.GelenTablo = Tablo;
                        FrmRaporlamaYonetici.gelenformadi = plasiyerkodu + " Kodlu Plasiyer " + "İşlem Tarihine Göre Kapanmayan Hesap Detayları";
                        FrmRaporlamaYonetici.gelentur = "3";
                        try
                        {
                            FrmRaporlamaYonetici.MdiParent = Form.ActiveForm;
                        }
                        catch
                        { }
                        // Shown the same way; an exception anywhere before this line is caught by
                        // the outer try and nothing opens.
                        FrmRaporlamaYonetici.Show();
                    }
                    else
                    {
                        // The VADE_TARIHI report reads the code from cell 13 of
                        // dataGridViewTahsilatAcik, the cell the first layout uses for route
                        // codes.
                        try { plasiyerkodu = dataGridViewTahsilatAcik.CurrentRow.Cells[13].Value.ToString().Replace("'", "''"); } catch { return; }
                        string gelensorgu = "";
                        #region Sorgu


                        gelensorgu = " SELECT [Kodu]=CARI_KOD,[Adı]=DBO.TRK(CARI_ISIM) , ";
                        // Same CariPlasiyerBazli split as the TARIH branch, with VADE_TARIHI bands
                        // of 1-10, 11-20, 21-30, 31-60, 61-90, 91-120 and 121 upward.
                        if (CariPlasiyerBazli)
                        {
                            gelensorgu = gelensorgu + " [0-10 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD=CARI.CARI_KOD ";
                            // A VADE_TARIHI on or after the picker date gives an age of 0 or less,
                            // so that movement appears in no band and only in Total.
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>0  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<11),";

                            gelensorgu = gelensorgu + " [11-20 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD=CARI.CARI_KOD ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>10  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<21),";

                            gelensorgu = gelensorgu + " [21-30 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD=CARI.CARI_KOD ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>20  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<31),";

                            gelensorgu = gelensorgu + " [31-60 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD=CARI.CARI_KOD ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>30  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<61),";

                            gelensorgu = gelensorgu + " [61-90 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD=CARI.CARI_KOD ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>60  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<91),";

                            gelensorgu = gelensorgu + " [91-120 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD=CARI.CARI_KOD ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>90  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<121),";

                            gelensorgu = gelensorgu + " [121 Ve Yukarısı]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD=CARI.CARI_KOD ";
                            // Open-ended band for ages of 121 days and over.
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>120 ) ,";

                            // Date-free BORC - ALACAK balance over all of the account's movements.
                            gelensorgu = gelensorgu + " [Total]=(SELECT SUM(BORC-ALACAK)  FROM TBLCAHAR WHERE CARI_KOD=CARI.CARI_KOD )  ";

                            gelensorgu = gelensorgu + "  from TBLCASABIT CARI WHERE PLASIYER_KODU LIKE'" + plasiyerkodu + "' " + satcari;

                        }
                        else
                        {
                            // Representative match on each movement, as in the TARIH branch.
                            gelensorgu = gelensorgu + " [0-10 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE  PLASIYER_KODU LIKE'" + plasiyerkodu + "' AND CARI_KOD=CARI.CARI_KOD  ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>0  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<11),";

                            gelensorgu = gelensorgu + " [11-20 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE  PLASIYER_KODU LIKE'" + plasiyerkodu + "' AND CARI_KOD=CARI.CARI_KOD  ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>10  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<21),";

                            gelensorgu = gelensorgu + " [21-30 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE  PLASIYER_KODU LIKE'" + plasiyerkodu + "' AND CARI_KOD=CARI.CARI_KOD ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>20  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<31),";

                            gelensorgu = gelensorgu + " [31-60 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE  PLASIYER_KODU LIKE'" + plasiyerkodu + "' AND CARI_KOD=CARI.CARI_KOD ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>30  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<61),";

                            gelensorgu = gelensorgu + " [61-90 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE  PLASIYER_KODU LIKE'" + plasiyerkodu + "' AND CARI_KOD=CARI.CARI_KOD ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>60  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<91),";

                            gelensorgu = gelensorgu + " [91-120 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE  PLASIYER_KODU LIKE'" + plasiyerkodu + "' AND CARI_KOD=CARI.CARI_KOD ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>90  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))<121),";

                            gelensorgu = gelensorgu + " [121 Ve Yukarısı]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE  PLASIYER_KODU LIKE'" + plasiyerkodu + "' AND CARI_KOD=CARI.CARI_KOD  ";
                            gelensorgu = gelensorgu + " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + dtsonislemtarihi.Date.Day + "-" + dtsonislemtarihi.Date.Month + "-" + dtsonislemtarihi.Date.Year + "',103))>120 ) ,";

                            // Total is limited to the representative's movements.
                            gelensorgu = gelensorgu + " [Total]=(SELECT SUM(BORC-ALACAK)  FROM TBLCAHAR WHERE PLASIYER_KODU LIKE'" + plasiyerkodu + "'  AND CARI_KOD=CARI.CARI_KOD )  ";

                            // Accounts are listed only if they have any movement for the
                            // representative.
                            gelensorgu = gelensorgu + "  from TBLCASABIT CARI WHERE CARI_KOD IN (SELECT CARI_KOD FROM TBLCAHAR WHERE PLASIYER_KODU LIKE'" + plasiyerkodu + "') " + satcari;
                        }
                        gelensorgu = gelensorgu + " ORDER BY CARI_ISIM ";

                        #endregion

                        DataTable Tablo = new DataTable();
                        // Fill the table, then hand it to a new detail form.
                        Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(Tablo, gelensorgu);

                        Raporlama_Sistemi.FormRaporlamaYoneticiDetayGoster FrmRaporlamaYonetici = new FormRaporlamaYoneticiDetayGoster();
                        FrmRaporlamaYonetici.GelenTablo = Tablo;
                        // The caption wording differs slightly from the first layout's caption for
                        // the same date mode.
                        FrmRaporlamaYonetici.gelenformadi = plasiyerkodu + " Kodlu Plasiyer " + "Vadeye Göre Kapanmayan Hesap Detayları";
                        // Same type string as the first layout's second date mode.
                        FrmRaporlamaYonetici.gelentur = "2";
                        try
                        {
                            FrmRaporlamaYonetici.MdiParent = Form.ActiveForm;
                        }
                        catch
                        { }
                        // Modeless show; the outer catch still covers the lines above.
                        FrmRaporlamaYonetici.Show();
                    }
                }
                catch
                {
                }
            }
        }
    }
}

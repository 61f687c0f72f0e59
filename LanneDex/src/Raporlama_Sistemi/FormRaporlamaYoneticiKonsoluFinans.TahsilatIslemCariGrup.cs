/*
 * Builds a receivables aging report for each customer group (each row of TBLCARIKOD2) as of the
 * date in dateTimePicker1, and shows it in dataGridViewTahsilatIslemTarih and a bar chart. One SQL
 * query returns, per group, open debit amounts split into five age bands by days before the base
 * date, plus a net total. For each group, five further queries fetch open credits per band, oldest
 * band first, and net them against the debit bands. Credit left over from an older band carries
 * into the younger ones. Every grid and chart update goes through Invoke, and the form-level
 * tablografik table collects each group's name and its balance older than 30 days for the chart.
 */
using DevExpress.XtraReports.UI;
using Kutuphanem;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using System.Drawing.Drawing2D;



namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluFinans : Form


    {
        /// <summary>
        /// Reads the checkbox state and the date picker, runs queries through the Kutuphanem
        /// helpers, and touches controls only inside Invoke delegates. Control.Invoke blocks until
        /// its delegate finishes, so the loop variable i and the shared grupadi captured by the
        /// delegates hold their current values when they are used.
        /// </summary>
        private void tahsilatraporlaIslemCarigrup()
        {

            // Only the date part is used below. It is written into SQL as Day-Month-Year without
            // leading zeros and parsed by CONVERT style 103, which reads the day first.
            DateTime Baztarih = dateTimePicker1.Value;

            // These are two forms of the same account-type filter. carieksorgu tests CARI_TIP
            // directly and is appended inside the TBLCASABIT subqueries of the credit queries.
            // carieksorgu2 is a CARI_KOD IN(...) clause for the TBLCAHAR-level debit query.
            string carieksorgu = "";
            string carieksorgu2 = "";
            // A filter is applied only when exactly one checkbox is ticked: sellers alone gives
            // types S and D, and buyers alone gives A. With both ticked or neither, the strings
            // stay empty and every account type is included.
            if (checkBoxAlicilar.Checked == false)
            {
                if (checkBoxSaticilar.Checked == true)
                {
                    carieksorgu += " AND CARI_TIP IN('S','D') "; carieksorgu2 += " AND CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_TIP IN('S','D') )";
                }
            }
            if (checkBoxSaticilar.Checked == false)
            {
                if (checkBoxAlicilar.Checked == true)
                {
                    carieksorgu += " AND CARI_TIP IN('A') "; carieksorgu2 += " AND CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_TIP IN('A') )";
                }
            }

            // Later code relies on this column order by index: 0 code, 1 name, 2-6 the five debit
            // bands, 7 total.
            string sorgu = " SELECT [Kodu]=GRUP_KOD,[Adi]=DBO.TRK(GRUP_ISIM) , ";
            // Each band sums unclosed debit (BORC-KAPATILMIS_TUTAR, only rows with BORC>0) of
            // accounts whose RAPOR_KODU2 equals the group code. The band is chosen by DATEDIFF in
            // days from TARIH to the base date: 1-15, 16-30, 31-45, 46-90, over 90. A difference
            // of 0 or less falls in no band, and a band with no rows yields NULL. Total is
            // SUM(BORC-ALACAK) with no age or closing condition, so it need not equal the sum of
            // the bands.
            sorgu += " [0-15 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE RAPOR_KODU2=CARIG.GRUP_KOD) " + carieksorgu2 + " "
                   + " AND BORC>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>0  AND   DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<16),"
                   + " [16-30 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE RAPOR_KODU2=CARIG.GRUP_KOD)  " + carieksorgu2 + "  "
                   + " AND BORC>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>15  AND   DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<31),"
                   + " [31-45 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE RAPOR_KODU2=CARIG.GRUP_KOD)  " + carieksorgu2 + " "
                   + " AND BORC>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>30  AND   DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<46),"
                   + " [46-90 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE RAPOR_KODU2=CARIG.GRUP_KOD)  " + carieksorgu2 + "  "
                   + " AND BORC>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>45  AND   DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<91),"
                   + " [90 Ve Yukarısı]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE RAPOR_KODU2=CARIG.GRUP_KOD) " + carieksorgu2 + "  "
                   + " AND BORC>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>90 ) ,"
                   + " [Total]=(SELECT SUM(BORC-ALACAK)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE RAPOR_KODU2=CARIG.GRUP_KOD)  " + carieksorgu2 + "   ) ";
            // Every group code yields a row, in GRUP_KOD order, even when its accounts have no
            // movements.
            sorgu += "  from TBLCARIKOD2 CARIG ORDER BY GRUP_KOD  ";


            System.Data.DataTable dt1 = new System.Data.DataTable();


            // dt1 is filled completely before any grid work starts.
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt1, sorgu);

            string grupadi = "";

            // Switches which grid is visible and clears the previous report's rows before new rows
            // are added.
            EmptyDelegate yukluyuzeyinigoster = delegate ()
            {
                dataGridViewTahsilatAcik.Visible = false;
                dataGridViewTahsilatIslemTarih.Visible = true;
                dataGridViewTahsilatIslemTarih.Rows.Clear();
            };
            Invoke(yukluyuzeyinigoster);


            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                // Adds one grid row per group, and every cell below is written to the last row
                // (Rows.Count - 1).
                EmptyDelegate yukluyuzeyinigoster2 = delegate ()
                {
                    dataGridViewTahsilatIslemTarih.Rows.Add();
                    // A heading row is written only when dt1 has more than eight columns and the
                    // value in column 8 changes from the previous group. grupadi keeps that value
                    // across iterations.
                    if (dt1.Columns.Count > 8 && grupadi != dt1.Rows[i][8].ToString())
                    {
                        grupadi = dt1.Rows[i][8].ToString();
                        dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[0].Value = grupadi.ToString();
                        dataGridViewTahsilatIslemTarih.Rows.Add();
                    }

                    dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[1].Value = dt1.Rows[i][1].ToString();
                    if (dt1.Columns.Count > 9) { dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[9].Value = dt1.Rows[i][9].ToString(); }
                    double d1 = 0; double d2 = 0; double d3 = 0; double d4 = 0; double d5 = 0; double d6 = 0;
                    try
                    {
                        d1 = Convert.ToDouble(dt1.Rows[i][2].ToString());
                    }
                    catch
                    {

                    }
                    try
                    {
                        d2 = Convert.ToDouble(dt1.Rows[i][3].ToString());
                    }
                    catch
                    {

                    }
                    try
                    {
                        d3 = Convert.ToDouble(dt1.Rows[i][4].ToString());
                    }
                    catch
                    {

                    }
                    try
                    {
                        d4 = Convert.ToDouble(dt1.Rows[i][5].ToString());
                    }
                    catch
                    {

                    }
                    try
                    {
                        d5 = Convert.ToDouble(dt1.Rows[i][6].ToString());
                    }
                    catch
                    {

                    }
                    try
                    {
                        d6 = Convert.ToDouble(dt1.Rows[i][7].ToString());
                    }
                    catch
                    {

                    }



                    // Single quotes in the group code are doubled so the code can sit inside the
                    // SQL string literal of the LIKE comparisons below.
                    string gruptipi = dt1.Rows[i][0].ToString().Replace("'", "''");
                    // alacakkapat carries unmatched credit from band to band. Each step adds that
                    // band's open credit (ALACAK-KAPATILMIS_TUTAR, only ALACAK>0) to any leftover
                    // and subtracts as much as it can from the matching debit band, working from
                    // the oldest band to the newest.
                    double alacakkapat = 0;
                    string sorgular = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0 AND   DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>90 and CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  RAPOR_KODU2 LIKE'" + gruptipi + "' " + carieksorgu + ") ";
                    // A failed query or a NULL sum adds nothing.
                    try { alacakkapat += Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku_sorgu(sorgular, false)); } catch { }
                    if (alacakkapat > 0)
                    {
                        // Example: d5=100 and d4=50, with 30 of credit over 90 days and 80 in
                        // 46-90. Here 30 is not above 100, so d5 becomes 70 and nothing carries.
                        // At the next step 80 is above 50, so d4 becomes 0 and 30 carries into the
                        // 31-45 step.
                        if (alacakkapat > d5)
                        {
                            alacakkapat = alacakkapat - d5;
                            d5 = 0;
                        }
                        else
                        {
                            d5 = d5 - alacakkapat;
                            alacakkapat = 0;
                        }
                    }
                    // Credits aged 46-90 days, plus any leftover, are netted against d4.
                    sorgular = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>45  AND   DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<91 and CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  RAPOR_KODU2 LIKE'" + gruptipi + "' " + carieksorgu + ") ";
                    try { alacakkapat += Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku_sorgu(sorgular, false)); } catch { }
                    if (alacakkapat > 0)
                    {
                        if (alacakkapat > d4)
                        {
                            alacakkapat = alacakkapat - d4;
                            d4 = 0;
                        }
                        else
                        {
                            d4 = d4 - alacakkapat;
                            alacakkapat = 0;
                        }
                    }
                    // Credits aged 31-45 days, plus any leftover, are netted against d3.
                    sorgular = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>30  AND   DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<46 and CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  RAPOR_KODU2 LIKE'" + gruptipi + "' " + carieksorgu + ") ";
                    try { alacakkapat += Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku_sorgu(sorgular, false)); } catch { }
                    if (alacakkapat > 0)
                    {
                        if (alacakkapat > d3)
                        {
                            alacakkapat = alacakkapat - d3;
                            d3 = 0;
                        }
                        else
                        {
                            d3 = d3 - alacakkapat;
                            alacakkapat = 0;
                        }
                    }
                    // Credits aged 16-30 days, plus any leftover, are netted against d2.
                    sorgular = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>15  AND   DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<31 and CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  RAPOR_KODU2 LIKE'" + gruptipi + "' " + carieksorgu + ") ";
                    try { alacakkapat += Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku_sorgu(sorgular, false)); } catch { }
                    if (alacakkapat > 0)
                    {
                        if (alacakkapat > d2)
                        {
                            alacakkapat = alacakkapat - d2;
                            d2 = 0;
                        }
                        else
                        {
                            d2 = d2 - alacakkapat;
                            alacakkapat = 0;
                        }
                    }
                    // Credits aged 1-15 days, plus any leftover, are netted against d1.
                    sorgular = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0 AND  DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>0  AND   DATEDIFF(dd,TARIH,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<16 and CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  RAPOR_KODU2 LIKE'" + gruptipi + "' " + carieksorgu + ") ";
                    try { alacakkapat += Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku_sorgu(sorgular, false)); } catch { }
                    // Any credit still left after d1 is not written to any cell.
                    if (alacakkapat > 0)
                    {
                        if (alacakkapat > d1)
                        {
                            alacakkapat = alacakkapat - d1;
                            d1 = 0;
                        }
                        else
                        {
                            d1 = d1 - alacakkapat;
                            alacakkapat = 0;
                        }
                    }

                    // Bands that end at zero are left blank instead of showing 0.
                    if (d1 != 0) { dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[2].Value = d1; }

                    if (d2 != 0) { dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[3].Value = d2; }
                    if (d3 != 0) { dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[4].Value = d3; }
                    if (d4 != 0) { dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[5].Value = d4; }
                    if (d5 != 0) { dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[6].Value = d5; }
                    // Column 7 holds only the balances older than 30 days after netting
                    // (d3+d4+d5), and it is written even when zero.
                    dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[7].Value = d5 + d4 + d3;

                    // tablografik is a form-level table that this method only appends to. Each
                    // group adds its name and the same over-30-day value, which becomes one bar in
                    // the chart.
                    tablografik.Rows.Add();
                    tablografik.Rows[tablografik.Rows.Count - 1][0] = dt1.Rows[i][1].ToString();
                    tablografik.Rows[tablografik.Rows.Count - 1][1] = (d5 + d4 + d3);

                    // Column 8 shows the query's net total, which the netting does not change.
                    dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[8].Value = d6;

                };
                // The whole delegate runs on the form's thread, including the five credit queries
                // for this group.
                Invoke(yukluyuzeyinigoster2);
            }

            EmptyDelegate yukluyuzeyinigoster3 = delegate ()
            {
                // Adds the summary row labelled "Genel Toplam". The library helper is then called
                // once for each of columns 2 through 8 with the two colors given.
                dataGridViewTahsilatIslemTarih.Rows.Add();
                dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Count - 1].Cells[1].Value = "Genel Toplam";
                for (int i = 2; i < 9; i++)
                {
                    Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatIslemTarih, i, Color.GreenYellow, Color.Black, false);
                }

            };
            Invoke(yukluyuzeyinigoster3);

            EmptyDelegate yukluyuzeyinigoster4 = delegate ()
            {
                // Draws tablografik as a bar chart on chartControl1, after every group row has
                // been added.
                grafikyap_datatableden(chartControl1, tablografik, ViewType.Bar);
            };
            Invoke(yukluyuzeyinigoster4);
        }


    }
}

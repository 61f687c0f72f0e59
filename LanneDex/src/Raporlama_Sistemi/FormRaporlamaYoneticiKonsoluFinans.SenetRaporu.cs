/*
 * Builds an overdue-amount report per row of TBLCARIPLASIYER and writes it into dataGridViewSenet.
 * Senetraporla assembles one SQL query in which correlated subqueries sum TUTAR from TBLMSEN into
 * four overdue-day buckets and a total, runs it, and copies each result row into the grid. It adds
 * group header rows and a final summary row. raporla shows the marquee progress bar and then
 * starts Senetraporla and the collection-report methods on separate threads without waiting for
 * any of them. Because the report runs on a worker thread, every grid change is marshalled to the
 * UI thread with Invoke.
 */
using DevExpress.XtraReports.UI;
using SeltaNo;
using Kutuphanem;
using System;
using System.Windows.Forms;
using System.Management;
using System.Threading;
using System.Data;
using System.Drawing;
using SellaRix;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluFinans : Form
    {
        /// <summary>
        /// Runs on the worker thread started by raporla. Its filters come from dateTimePicker1, the
        /// two checkboxes and CariPlasiyerBazli, and the query's column order (0 code, 1 name, 2–5
        /// buckets, 6 total, 7 group) is what the index-based grid fill below relies on.
        /// </summary>
        private void Senetraporla()
        {
            try
            {
                // Only the date part is used, written as day-month-year for CONVERT style 103 so
                // SQL Server reads the day first; day 5 of month 3 becomes '5-3-' followed by the
                // year.
                DateTime tarih = dateTimePicker1.Value;
                string sql = " SELECT [Kodu]=PLASIYER_KODU,[Adi]=DBO.TRK(PLASIYER_ACIKLAMA) ,  ";
                // koşul is appended inside the TBLCASABIT subquery of the account-based branch,
                // while tersKoşul adds its own SC_VERENK subquery for the other branch; both hold
                // the same account-type filter.
                string koşul= "";
                string tersKoşul = "";
                // Only one box checked narrows by CARI_TIP (sellers give 'S','D', buyers give
                // 'A'); both checked or both unchecked leave both strings empty, so no type filter
                // applies.
                if (checkBoxAlicilar.Checked == false)
                {
                    if (checkBoxSaticilar.Checked)
                    {
                        koşul += " AND CARI_TIP IN('S','D') ";
                        tersKoşul += " AND SC_VERENK IN(SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_TIP IN('S','D') )";
                    }
                }
                if (checkBoxSaticilar.Checked == false)
                {
                    if (checkBoxAlicilar.Checked)
                    {
                        koşul += " AND CARI_TIP IN('A') ";
                        tersKoşul += " AND SC_VERENK IN(SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_TIP IN('A') )";
                    }
                }

                // In this branch notes are matched through the row's accounts (SC_VERENK in the
                // TBLCASABIT accounts carrying this PLASIYER_KODU); the else branch uses the
                // note's own PLASIYER_KODU.
                if (CariPlasiyerBazli)
                {
                    sql = sql + " [0-10 Gün Geç Sen]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE SC_VERENK IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU=PLA.PLASIYER_KODU " + koşul + " ) ";
                    // DATEDIFF counts days from VADETRH to the report date, so >0 and <11 means 1
                    // to 10 days overdue; a note due 14 days earlier gives 14 and lands in the
                    // 11–20 bucket, and one due on or after the report date is in no bucket.
                    sql = sql + " AND SC_SONDUR='B' AND  SC_YERI<>'I'  AND  " +
                        "DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + tarih.Date.Day + "-" + tarih.Date.Month + "-" + tarih.Date.Year + "',103))>0  AND   DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + tarih.Date.Day + "-" + tarih.Date.Month + "-" + tarih.Date.Year + "',103))<11),";


                    sql = sql + " [11-20 Gün  Geç Sen]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE SC_VERENK IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU=PLA.PLASIYER_KODU " + koşul + ") ";
                    sql = sql + " AND SC_SONDUR='B'  AND  SC_YERI<>'I' AND  DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'"
                        + tarih.Date.Day + "-" + tarih.Date.Month + "-" + tarih.Date.Year + "',103))>10 AND   DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'"
                        + tarih.Date.Day + "-" + tarih.Date.Month + "-" + tarih.Date.Year + "',103))<21),";

                    sql = sql + " [21-30 Gün  Geç Sen]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE SC_VERENK IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU=PLA.PLASIYER_KODU " + koşul + " ) ";
                    sql = sql + " AND SC_SONDUR='B'  AND  SC_YERI<>'I' AND  DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'"
                        + tarih.Date.Day + "-" + tarih.Date.Month + "-" + tarih.Date.Year + "',103))>20 AND   DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'"
                        + tarih.Date.Day + "-" + tarih.Date.Month + "-" + tarih.Date.Year + "',103))<31),";

                    // Open-ended bucket: any note more than 30 days past due.
                    sql = sql + " [31 Ve Yukarısı]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE SC_VERENK IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU=PLA.PLASIYER_KODU " + koşul + " )";
                    sql = sql + " AND SC_SONDUR='B' AND   SC_YERI<>'I'AND  DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'"
                        + tarih.Date.Day + "-" + tarih.Date.Month + "-" + tarih.Date.Year + "',103))>30 ) ,";


                    // Total has no date test, so it also includes notes not yet due; that
                    // difference becomes grid column 8.
                    sql = sql + " [Total]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE SC_SONDUR='B' AND  SC_YERI<>'I'  AND SC_VERENK IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU=PLA.PLASIYER_KODU " + koşul + " ) ),";
                }
                else
                {
                    // Same buckets and status tests as above, keyed on TBLMSEN.PLASIYER_KODU, with
                    // the account type applied through tersKoşul.
                    sql = sql + " [0-10 Gün Geç Sen]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE PLASIYER_KODU=PLA.PLASIYER_KODU " + tersKoşul + "  ";
                    sql = sql + " AND SC_SONDUR='B' AND  SC_YERI<>'I'  AND  " +
                        "DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + tarih.Date.Day + "-" + tarih.Date.Month + "-" + tarih.Date.Year + "',103))>0  AND   DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'" + tarih.Date.Day + "-" + tarih.Date.Month + "-" + tarih.Date.Year + "',103))<11),";


                    sql = sql + " [11-20 Gün  Geç Sen]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE PLASIYER_KODU=PLA.PLASIYER_KODU " + tersKoşul + "   ";
                    sql = sql + " AND SC_SONDUR='B' AND  SC_YERI<>'I'  AND  DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'"
                        + tarih.Date.Day + "-" + tarih.Date.Month + "-" + tarih.Date.Year + "',103))>10 AND   DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'"
                        + tarih.Date.Day + "-" + tarih.Date.Month + "-" + tarih.Date.Year + "',103))<21),";

                    sql = sql + " [21-30 Gün  Geç Sen]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE PLASIYER_KODU=PLA.PLASIYER_KODU " + tersKoşul + "  ";
                    sql = sql + " AND SC_SONDUR='B' AND  SC_YERI<>'I'  AND  DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'"
                        + tarih.Date.Day + "-" + tarih.Date.Month + "-" + tarih.Date.Year + "',103))>20 AND   DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'"
                        + tarih.Date.Day + "-" + tarih.Date.Month + "-" + tarih.Date.Year + "',103))<31),";

                    sql = sql + " [31 Ve Yukarısı]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE  PLASIYER_KODU=PLA.PLASIYER_KODU " + tersKoşul + " ";
                    sql = sql + " AND SC_SONDUR='B' AND  SC_YERI<>'I' AND  DATEDIFF(dd,VADETRH,CONVERT(DATETIME,'"
                        + tarih.Date.Day + "-" + tarih.Date.Month + "-" + tarih.Date.Year + "',103))>30 ) ,";


                    sql = sql + " [Total]=(SELECT SUM(TUTAR)  FROM TBLMSEN WHERE SC_SONDUR='B' AND  SC_YERI<>'I' AND PLASIYER_KODU=PLA.PLASIYER_KODU " + tersKoşul + "   ),";

                }



                // Grup is result column 7; ordering by GRUPKODU keeps each group's rows together
                // so the header check below fires once per group.
                sql = sql + " [Grup]=dbo.trk(GRUPKODU) ";
                sql = sql + " from TBLCARIPLASIYER PLA  ORDER BY GRUPKODU,PLASIYER_KODU ";
                DataTable tablo = new DataTable();
                Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, sql);
                // Last group name written; starting empty means a first row with an empty group
                // gets no header.
                string grupadi="";
                // The grid belongs to the UI thread, so the clear runs there through Invoke.
                dataGridViewSenet.Invoke(new EmptyDelegate(delegate ()
                {
                    dataGridViewSenet.Rows.Clear();
                }));
                for (int i = 0; i < tablo.Rows.Count; i++)
                {
                    // Invoke blocks until the delegate finishes, so the captured i still holds
                    // this iteration's value.
                    dataGridViewSenet.Invoke(new EmptyDelegate(delegate ()
                    {
                        dataGridViewSenet.Rows.Add();
                        // On a group change the row just added becomes a header carrying the group
                        // name in cell 0, and a fresh row is added for the data.
                        if(grupadi!=tablo.Rows[i][7].ToString())
                        {
                            grupadi = tablo.Rows[i][7].ToString();
                            dataGridViewSenet.Rows[dataGridViewSenet.Rows.Count - 1].Cells[0].Value = grupadi;
                            dataGridViewSenet.Rows.Add();
                        }
                        dataGridViewSenet.Rows[dataGridViewSenet.Rows.Count - 1].Cells[1].Value = tablo.Rows[i][1].ToString();
                        // Cell 10 keeps the code from result column 0.
                        dataGridViewSenet.Rows[dataGridViewSenet.Rows.Count - 1].Cells[10].Value = tablo.Rows[i][0].ToString();
                        double r1 = 0;
                        double r2 = 0;
                        double r3 = 0;
                        double r4 = 0;
                        double topTutar = 0;
                        // SUM over no matching rows returns NULL, which ToString turns into an
                        // empty string; the conversion then throws and the value stays 0.
                        try
                        {
                            r1 = Convert.ToDouble(tablo.Rows[i][2].ToString());
                        }
                        catch { }
                        try
                        {
                            r2 = Convert.ToDouble(tablo.Rows[i][3].ToString());
                        }
                        catch { }
                        try
                        {
                            r3 = Convert.ToDouble(tablo.Rows[i][4].ToString());
                        }
                        catch { }
                        try
                        {
                            r4 = Convert.ToDouble(tablo.Rows[i][5].ToString());
                        }
                        catch { }
                        try
                        {
                            topTutar = Convert.ToDouble(tablo.Rows[i][6].ToString());
                        }
                        catch { }

                        string p = tablo.Rows[i][0].ToString();
                        // Zero buckets are left blank instead of showing 0.
                        if (r1 != 0)
                        {
                            dataGridViewSenet.Rows[dataGridViewSenet.Rows.Count - 1].Cells[2].Value = r1;
                        }

                        if (r2 != 0)
                        {
                            dataGridViewSenet.Rows[dataGridViewSenet.Rows.Count - 1].Cells[3].Value = r2;
                        }

                        if (r3 != 0)
                        {
                            dataGridViewSenet.Rows[dataGridViewSenet.Rows.Count - 1].Cells[4].Value = r3;
                        }

                        if (r4 != 0)
                        {
                            dataGridViewSenet.Rows[dataGridViewSenet.Rows.Count - 1].Cells[5].Value = r4;
                        }
                        // Overdue sum is always written, even when it is 0.
                        dataGridViewSenet.Rows[dataGridViewSenet.Rows.Count - 1].Cells[6].Value = (r1 + r2 + r3 + r4);

                        // Guards the division; with 250 overdue and a total of 1000, cell 7 gets
                        // 25.
                        if (topTutar != 0)
                        {
                             dataGridViewSenet.Rows[dataGridViewSenet.Rows.Count - 1].Cells[7].Value = (((r1 + r2 + r3 + r4) / topTutar) * 100);
                        }
                        // The not-yet-due remainder is shown only when positive, e.g. 1000 − 250 =
                        // 750.
                        if (topTutar - (r1 + r2 + r3 + r4) > 0)
                        {
                            dataGridViewSenet.Rows[dataGridViewSenet.Rows.Count - 1].Cells[8].Value = topTutar - (r1 + r2 + r3 + r4);
                        }

                        dataGridViewSenet.Rows[dataGridViewSenet.Rows.Count - 1].Cells[9].Value = topTutar;


                    }));
                }
                // Appends the "Genel Toplam" row after all data rows, then passes columns 2–6, 8
                // and 9 to the helper with the same colours; percentage column 7 is not passed.
                dataGridViewSenet.Invoke(new EmptyDelegate(delegate ()
                {
                    dataGridViewSenet.Rows.Add();
                    dataGridViewSenet.Rows[dataGridViewSenet.Rows.Count - 1].Cells[1].Value = "Genel Toplam";
                    datagridislem.datagrid_sutun_alttopla(dataGridViewSenet, 2, Color.LightPink, Color.Black, false);
                    datagridislem.datagrid_sutun_alttopla(dataGridViewSenet, 3, Color.LightPink, Color.Black, false);
                    datagridislem.datagrid_sutun_alttopla(dataGridViewSenet, 4, Color.LightPink, Color.Black, false);
                    datagridislem.datagrid_sutun_alttopla(dataGridViewSenet, 5, Color.LightPink, Color.Black, false);
                    datagridislem.datagrid_sutun_alttopla(dataGridViewSenet, 6, Color.LightPink, Color.Black, false);
                    datagridislem.datagrid_sutun_alttopla(dataGridViewSenet, 8, Color.LightPink, Color.Black, false);
                    datagridislem.datagrid_sutun_alttopla(dataGridViewSenet, 9, Color.LightPink, Color.Black, false);
                }));

            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Starts the report threads. It returns as soon as they are started and does not stop the
        /// progress bar itself.
        /// </summary>
        void raporla()
        {
            // Starts and shows the marquee animation on the control's UI thread before any worker
            // begins.
            marqueeProgressBarControl1.Invoke(new EmptyDelegate(delegate ()
            {
                marqueeProgressBarControl1.Properties.Stopped = false;
                marqueeProgressBarControl1.Show();
                marqueeProgressBarControl1.Properties.MarqueeAnimationSpeed = 100;
            }));
            // The overdue report runs in parallel with the collection reports started below, and
            // none of the threads is joined.
            Thread raporlamat3 = new Thread(Senetraporla);
            raporlamat3.Start();
            // The transaction-date radio button picks the ...Islem variants, and TicariProgramTuru
            // 1 or 2 picks the ...Logo variants, so exactly one of four methods starts here.
            if (radioButtonIslemTarihi.Checked)
            {
                if(FormMenu.TicariProgramTuru==1 || FormMenu.TicariProgramTuru==2)
                {
                    Thread raporlamat5 = new Thread(tahsilatraporlaIslemLogo);
                    raporlamat5.Start();
                }
                else
                {
                    Thread raporlamat5 = new Thread(tahsilatraporlaIslem);
                    raporlamat5.Start();
                }
               
            }
            else
            {
                if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                {
                    Thread raporlamat1 = new Thread(tahsilatraporlaLogo);
                    raporlamat1.Start();
                }
                else
                {
                    Thread raporlamat1 = new Thread(tahsilatraporla);
                    raporlamat1.Start();
                }
               
            }
            // Started in every case, after the branch above.
            Thread raporlamat4 = new Thread(tahsilatraporlailk100);
            raporlamat4.Start();
        }
    }
}

/*
 * Builds an overdue-receivables aging report for current accounts and handles the controls that
 * refresh, export or restyle the report grids. tahsilatraporlailk100 queries the 200 account codes
 * with the largest invoice gross totals. It splits each account name's open debt into day-past-due
 * buckets measured against dateTimePicker1, formats the amounts on the UI thread and passes the
 * table to GunuGecCariTop100Yaz. The filter, date and plasiyer handlers show a modal
 * FormSplassGuncelleniyor and then call raporla; the plasiyer button also saves its state to the
 * registry and to CariPlasiyerBazli. The font handler applies the chosen font to four grids,
 * writes it to an INI file and reloads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using Kutuphanem;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluFinans : Form
    {
        /// <summary>
        /// Every grid update goes through this.Invoke, so the method can be called from a worker
        /// thread, but the form's handle must already exist. Any exception, from the query or from
        /// the UI calls, ends the method silently with no message shown.
        /// </summary>
        void tahsilatraporlailk100()
        {
            try
            {
                DataTable tablo;

                // Only the date part is used. Day, month and year go into the SQL unpadded (day 7,
                // month 3 gives '7-3-' followed by the year), and CONVERT style 103 parses them
                // day first.
                DateTime KontrolG = dateTimePicker1.Value;

                string where = string.Empty;
                string whereSChk = string.Empty;

                // Only Satıcılar checked limits the report to CARI_TIP S or D, and only Alıcılar
                // checked limits it to A. With both or neither checked, no type filter applies.
                // The same where text goes into every bucket subquery and into the outer WHERE, so
                // the bucket sums and the row set see the same account types.
                if (checkBoxAlicilar.Checked == false)
                {
                    if (checkBoxSaticilar.Checked)
                    {
                        where += " AND CARI_TIP IN('S','D') ";
                        whereSChk += " AND CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_TIP IN('S','D') ) ";
                    }
                  
                }
                if (checkBoxSaticilar.Checked == false)
                {
                    if (checkBoxAlicilar.Checked)
                    {
                        where += " AND CARI_TIP IN('A') ";
                        whereSChk += " AND CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_TIP IN('A') ) ";
                    }
                   
                }


                // Each bucket sums BORC minus KAPATILMIS_TUTAR over the TBLCAHAR rows of every
                // account code with this row's CARI_ISIM. It counts only rows where BORC is
                // positive and the days from VADE_TARIHI to the control date fall in range. A row
                // due 15 days earlier gives DATEDIFF 15 and lands in 11-20; a row due on the
                // control date (0) or later (negative) lands in no bucket. The ranges 1-10, 11-20,
                // 21-30, 31-60, 61-90, 91-120 and above 120 do not overlap. Total is BORC minus
                // ALACAK over all rows regardless of due date, so it need not equal the bucket
                // sum. A bucket with no matching rows comes back NULL.
                string SQLCOMUT = " SELECT [Kodu]=CARI_ISIM,[cariisim]=DBO.TRK( CARI_ISIM ), " +
                    @" [0-10 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  CARI_ISIM=CARI.CARI_ISIM " +
                    where + @" ) " +
                    @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + KontrolG.Date.Day + "-" + KontrolG.Date.Month + "-" + KontrolG.Date.Year +
                    "',103))>0  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + KontrolG.Date.Day + "-" + KontrolG.Date.Month + "-" + KontrolG.Date.Year + "',103))<11)," +

                    @" [11-20 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  CARI_ISIM=CARI.CARI_ISIM" +
                     where + @"  ) " +
                    @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + KontrolG.Date.Day + "-" + KontrolG.Date.Month + "-" + KontrolG.Date.Year +
                    "',103))>10  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + KontrolG.Date.Day + "-" + KontrolG.Date.Month + "-" + KontrolG.Date.Year + "',103))<21)," +

                    @" [21-30 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  CARI_ISIM=CARI.CARI_ISIM " +
                     where + @"  ) " +
                    @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + KontrolG.Date.Day + "-" + KontrolG.Date.Month + "-" + KontrolG.Date.Year +
                    "',103))>20  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + KontrolG.Date.Day + "-" + KontrolG.Date.Month + "-" + KontrolG.Date.Year + "',103))<31)," +

                    @" [31-60 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  CARI_ISIM=CARI.CARI_ISIM "
                       + where + @"  ) " +
                    @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + KontrolG.Date.Day + "-" + KontrolG.Date.Month + "-" + KontrolG.Date.Year +
                   "',103))>30  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + KontrolG.Date.Day + "-" + KontrolG.Date.Month + "-" + KontrolG.Date.Year + "',103))<61)," +

                   @" [61-90 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  CARI_ISIM=CARI.CARI_ISIM " +
                      where + @"  ) " +
                   @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + KontrolG.Date.Day + "-" + KontrolG.Date.Month + "-" + KontrolG.Date.Year +
                   "',103))>60  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + KontrolG.Date.Day + "-" + KontrolG.Date.Month + "-" + KontrolG.Date.Year + "',103))<91)," +

                   @" [91-120 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  CARI_ISIM=CARI.CARI_ISIM " +
                       where + @"  ) " +
                   @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + KontrolG.Date.Day + "-" + KontrolG.Date.Month + "-" + KontrolG.Date.Year +
                   "',103))>90  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + KontrolG.Date.Day + "-" + KontrolG.Date.Month + "-" + KontrolG.Date.Year + "',103))<121)," +

                   @" [121 Ve Yukarısı]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  CARI_ISIM=CARI.CARI_ISIM " + where + @"  )"  +
                   @" AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + KontrolG.Date.Day + "-" + KontrolG.Date.Month + "-" + KontrolG.Date.Year +
                   "',103))>120 ) ,"+
                   @" [Total]=(SELECT SUM(BORC-ALACAK)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  CARI_ISIM=CARI.CARI_ISIM " +
                   where + @"  ) ), ";
                // Adds an empty Grup column and a second, unnamed empty column.
                SQLCOMUT += "[Grup]='','' ";
                // FormMenu.BolumNo is inserted as written into the IN list of branch codes. The
                // 200 CARI_KODU values are ranked by SUM(BRUTTUTAR) within those branches only.
                SQLCOMUT += " FROM TBLCASABIT CARI WHERE CARI_KOD IN(SELECT TOP 200 CARI_KODU FROM TBLFATUIRS  WHERE SUBE_KODU IN("+FormMenu.BolumNo+ @") "+
                         "  GROUP BY CARI_KODU ORDER BY SUM(BRUTTUTAR) DESC)  " + where + " ";
               
                 // Codes sharing a name collapse into one row, so the grid can have fewer than 200
                 // rows. The correlated subqueries sum over every code with that name, including
                 // codes outside the top 200.
                 SQLCOMUT += " GROUP BY CARI_ISIM  ";

                // The ordering sums BRUTTUTAR across all branches and all codes with the name. It
                // has no branch filter, so the display order can differ from the ranking used to
                // pick the 200.
                SQLCOMUT += " ORDER BY  (SELECT SUM(BRUTTUTAR) FROM TBLFATUIRS WHERE CARI_KODU IN ( select  CARI_KOD FROM TBLCASABIT WHERE CARI_ISIM=CARI.CARI_ISIM   ) )DESC";



                tablo = new DataTable();

                Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, SQLCOMUT);

                string Sw_CariIsim = "";
                // Clears the grid on the UI thread before any row is formatted.
                this.Invoke(new EmptyDelegate(GunuGecCariTemizle));
                for (int i = 0; i < tablo.Rows.Count; i++)
                {
                    // One synchronous Invoke per row. Invoke waits for the delegate to finish, so
                    // the lambda reads the current i; an asynchronous BeginInvoke would read i
                    // after the loop had moved on.
                    this.Invoke(new EmptyDelegate(delegate
                    {
                        // Each Kodu value gets the "Static@" prefix before the table is displayed.
                        string MecvutStringStatic = "Static@" + tablo.Rows[i]["Kodu"].ToString();
                        try
                        {
                            tablo.Rows[i]["Kodu"] = MecvutStringStatic;
                        }
                        catch (Exception)
                        {
                        }
                        // Each bucket is formatted in its own try. A NULL bucket makes
                        // Convert.ToDecimal throw on DBNull; the exception is swallowed, that cell
                        // stays empty and the remaining cells are still formatted.
                        try
                        {
                            tablo.Rows[i]["0-10 Gün Açık"] = alveyazdir_noYansıtma.yaz(Convert.ToDecimal(tablo.Rows[i]["0-10 Gün Açık"]), "", true);
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            tablo.Rows[i]["11-20 Gün Açık"] = alveyazdir_noYansıtma.yaz(Convert.ToDecimal(tablo.Rows[i]["11-20 Gün Açık"]), "", true);
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            tablo.Rows[i]["21-30 Gün Açık"] = alveyazdir_noYansıtma.yaz(Convert.ToDecimal(tablo.Rows[i]["21-30 Gün Açık"]), "", true);
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            tablo.Rows[i]["31-60 Gün Açık"] = alveyazdir_noYansıtma.yaz(Convert.ToDecimal(tablo.Rows[i]["31-60 Gün Açık"]), "", true);
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            tablo.Rows[i]["61-90 Gün Açık"] = alveyazdir_noYansıtma.yaz(Convert.ToDecimal(tablo.Rows[i]["61-90 Gün Açık"]), "", true);
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            tablo.Rows[i]["91-120 Gün Açık"] = alveyazdir_noYansıtma.yaz(Convert.ToDecimal(tablo.Rows[i]["91-120 Gün Açık"]), "", true);
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            tablo.Rows[i]["121 Ve Yukarısı"] = alveyazdir_noYansıtma.yaz(Convert.ToDecimal(tablo.Rows[i]["121 Ve Yukarısı"]), "", true);
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            tablo.Rows[i]["Total"] = alveyazdir_noYansıtma.yaz(Convert.ToDecimal(tablo.Rows[i]["Total"]), " ", true);
                        }
                        catch (Exception)
                        {
                        }
                    }));
                }
                // Hands the fully formatted table to GunuGecCariTop100Yaz on the UI thread, once
                // all rows are done.
                this.Invoke(new EmptyDelegate(() => GunuGecCariTop100Yaz(tablo)));


            }
            catch (Exception)
            {
            }


        }


        /// <summary>
        /// CheckedChanged fires both when the button becomes checked and when it becomes unchecked,
        /// so the registry value and CariPlasiyerBazli follow it either way. Both are set before
        /// raporla runs, which happens on the UI thread only after the modal splash closes.
        /// </summary>
        private void radioButtonCariPlasiyer_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonCariPlasiyer.Checked)
            { regeditislem.reg_yaz("Software\\EvroRel\\ReportSistem", "CariHesapCariPlasiyereGore", "True");
                CariPlasiyerBazli = true;
            }
            else
            {
                regeditislem.reg_yaz("Software\\EvroRel\\ReportSistem", "CariHesapCariPlasiyereGore", "False");
                CariPlasiyerBazli = false;
            }

            
            FormSplassGuncelleniyor frm = new FormSplassGuncelleniyor();
            frm.zamansaniye = 10;
            frm.ShowDialog();
            raporla();
        }

        /// <summary>
        /// Each value change triggers its own splash and reload, so stepping through several dates
        /// reloads several times.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
       
            FormSplassGuncelleniyor frm = new FormSplassGuncelleniyor();
            frm.zamansaniye = 10;
            frm.ShowDialog();
            raporla();
        }
   
        /// <summary>
        /// Both checkboxes feed the CARI_TIP filter in tahsilatraporlailk100, so changing either
        /// one requires a reload.
        /// </summary>
        private void checkBoxAlicilar_CheckedChanged(object sender, EventArgs e)
        {
            FormSplassGuncelleniyor frm = new FormSplassGuncelleniyor();
            frm.zamansaniye = 10;
            frm.ShowDialog();
            raporla();
        }

        private void checkBoxSaticilar_CheckedChanged(object sender, EventArgs e)
        {
            FormSplassGuncelleniyor frm = new FormSplassGuncelleniyor();
            frm.zamansaniye = 10;
            frm.ShowDialog();
            raporla();
        }

        private void navBarItem4_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            FormSplassGuncelleniyor frm = new FormSplassGuncelleniyor();
            frm.zamansaniye = 10;
            frm.ShowDialog();
            // Unlike the other handlers, this one runs raporla on a new thread once the splash
            // closes. The thread is not marked IsBackground, so as a foreground thread it keeps
            // the process alive until it finishes.
            Thread td = new Thread(raporla);
            td.Start();

        }

        /// <summary>
        /// The path is tested for emptiness because that is what a cancelled dialog leaves. Errors
        /// are shown through messageboxlarım.hata_mesaj.
        /// </summary>
        private void navBarItem2_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if(radioButtonIslemTarihi.Checked)
            {

                try
                {
                    SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
                    SaveFileDialog1.Filter = @"Excel Dosyası (.xls)|*.xls";
                    SaveFileDialog1.ShowDialog();
                    if (SaveFileDialog1.FileName != "")
                    {
                    }
                }
                catch (Exception Hata)
                {
                    messageboxlarım.hata_mesaj(Hata.Message, "");
                }
            }
            else
            {
                try
                {
                    SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
                    SaveFileDialog1.Filter = @"Excel Dosyası (.xls)|*.xls";
                    SaveFileDialog1.ShowDialog();
                    if (SaveFileDialog1.FileName != "")
                    {

                    }
                }
                catch (Exception Hata)
                {
                    messageboxlarım.hata_mesaj(Hata.Message, "");
                }
            }
        }

        /// <summary>
        /// Same save dialog as the handler above, except that errors are ignored without a message.
        /// </summary>
        private void navBarItem1_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            try
            {
                SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
                SaveFileDialog1.Filter = @"Excel Dosyası (.xls)|*.xls";
                SaveFileDialog1.ShowDialog();
                if (SaveFileDialog1.FileName != "")
                {
                }
            }
            catch (Exception)
            {

            }
        }

        private void navBarItem3_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            DialogResult result =   fontDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                // RowTemplate styles apply only to rows created afterwards; rows already in the
                // grids keep their old font until the reload at the end.
                this.dataGridViewSenet.RowTemplate.DefaultCellStyle.Font = fontDialog1.Font;
                this.dataGridViewTahsilatAcik.RowTemplate.DefaultCellStyle.Font = fontDialog1.Font;
                this.dataGridViewTahsilatIslemTarih.RowTemplate.DefaultCellStyle.Font = fontDialog1.Font;


                this.dataGridViewGunuGecCariTop100.RowTemplate.DefaultCellStyle.Font = fontDialog1.Font;

                this.dataGridViewSenet.ColumnHeadersDefaultCellStyle.Font = fontDialog1.Font;
                this.dataGridViewTahsilatAcik.ColumnHeadersDefaultCellStyle.Font = fontDialog1.Font;

                this.dataGridViewTahsilatIslemTarih.ColumnHeadersDefaultCellStyle.Font = fontDialog1.Font;
                this.dataGridViewGunuGecCariTop100.ColumnHeadersDefaultCellStyle.Font = fontDialog1.Font;

                // Row height is 1.7 times the point size: 10 pt gives 17, and 8.25 pt gives
                // 14.025, which rounds to 14. Convert.ToInt32 rounds to nearest, with ties going
                // to even.
                this.dataGridViewGunuGecCariTop100.RowTemplate.Height = Convert.ToInt32(1.7 * (fontDialog1.Font.Size ));
                this.dataGridViewTahsilatIslemTarih.RowTemplate.Height = Convert.ToInt32(1.7 * fontDialog1.Font.Size);

                this.dataGridViewTahsilatAcik.RowTemplate.Height = Convert.ToInt32(1.7 * fontDialog1.Font.Size);

                this.dataGridViewSenet.RowTemplate.Height = Convert.ToInt32(1.7 * fontDialog1.Font.Size);
                try
                {
                    // Each value goes through cr.Encrypt before it is written to the Font section.
                    // Style is stored as the integer of the FontStyle flags (Bold plus Italic
                    // gives 3). Size uses ToString with the current culture, so the decimal
                    // separator depends on it. A write failure is ignored, and the font still
                    // applies for this session.
                    dosya_in.IniWriteValue("Font", "YoneticikonsTahsilatFontFamily", cr.Encrypt(fontDialog1.Font.FontFamily.Name.ToString(), true));
                    dosya_in.IniWriteValue("Font", "YoneticikonsTahsilatFontStyle", cr.Encrypt(Convert.ToInt32(fontDialog1.Font.Style).ToString(), true));
                    dosya_in.IniWriteValue("Font", "YoneticikonsTahsilatFontSize", cr.Encrypt(fontDialog1.Font.Size.ToString(), true));
                }
                catch
                {

                }
                // Reloading rebuilds the rows so they pick up the new template font and height.
                FormSplassGuncelleniyor frm = new FormSplassGuncelleniyor();
                frm.zamansaniye = 10;
                frm.ShowDialog();
                raporla();
               
                
            }
        }
    }
}

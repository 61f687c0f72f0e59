/*
 * Computes the header totals of the sales console and wires the form's startup, font and
 * drill-down actions. On load it sets the date range and timers, fills the company lookup,
 * restores a saved encrypted font from the ini file, applies permission limits, fills the branch
 * list and only then starts the report chain through tumunuraporla. ToplamlariHesapla runs one
 * aggregate SQL query over the chosen dates and branches and pushes its four figures into the
 * header text boxes. The font item and both context menu items read the same date editors; the
 * menu items turn the selected product-sales row into a per-client or per-item query shown in a
 * detail form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraNavBar;


namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluSatis2 : Form
    {
        /// <summary>
        /// Builds and runs a single-row aggregate query: column 0 is signed net amount, 1 distinct
        /// client names, 2 distinct stock codes, 3 signed VAT amount. Any failure, from the query
        /// to the UI update, is swallowed and leaves the boxes as they were.
        /// </summary>
        void ToplamlariHesapla()
        {
            try
            {


                // Only Day, Month and Year of these values are used below, so any time part of the
                // editors is ignored.
                DateTime date1 = dateEdit1.DateTime;
                DateTime date2 = dateEdit2.DateTime;

                DataTable Ttablo = new DataTable();

                string Squery = "Select ";
                // Each line's sign comes from FTIRSIP and TIPI, and its value is ABS(STHAR_NF)
                // times quantity. Example: FTIRSIP '1', TIPI 2, STHAR_NF 12.5, STHAR_GCMIK 4 gives
                // 1 * 12.5 * 4 = 50.
                Squery += "[Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                Squery += "WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Squery += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                Squery += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                // A zero quantity on an 'E' line is treated as 1, so such lines still add their
                // unit price once instead of contributing zero.
                Squery += "ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
                Squery += "THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)),";
                // Points are counted by distinct client name, not client code, so two accounts
                // sharing a name count once.
                Squery += "[Nokta]=COUNT( DISTINCT TBLCASABIT.CARI_ISIM), ";
                Squery += "[Ürün Sayisi]=count(DISTINCT TBLSTHAR.STOK_KODU), ";
                // Same sign and quantity rule as Net, scaled by the VAT rate: STHAR_NF 12.5,
                // STHAR_KDV 20, quantity 4 gives 12.5 / 100 * 20 * 4 = 10 of VAT.
                Squery += "[Kdv]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                Squery += "WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                Squery += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                Squery += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                Squery += "ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) /100 *(ABS(TBLSTHAR.STHAR_KDV) )*(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
                Squery += "THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)) ";
                





                // Old-style comma joins; the WHERE clause below supplies every join condition, so
                // dropping one of them would multiply rows and inflate the sums.
                Squery += " FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  , TBLSTSABIT  WITH (NOLOCK),TBLCASABIT WITH (NOLOCK) ";
                Squery += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";

                Squery += " AND (TBLSTSABIT.STOK_KODU=TBLSTHAR.STOK_KODU )  AND (TBLCASABIT.CARI_KOD=TBLSTHAR.STHAR_ACIKLAMA ) ";
                Squery += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                Squery += "AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                Squery += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                Squery += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";

                // The depot and group exclusions are pasted in as raw SQL lists and are skipped
                // when the setting is null or empty.
                if (FormMenu.YoneticiKonsHizmetbedelFfdeposu != "" && FormMenu.YoneticiKonsHizmetbedelFfdeposu != null)
                {
                    Squery += "and (TBLSTSABIT.DEPO_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfdeposu + "))";
                }
                if (FormMenu.YoneticiKonsHizmetbedelFfGrubu != "" && FormMenu.YoneticiKonsHizmetbedelFfGrubu != null)
                {
                    // The IS NULL branch keeps stock cards without a group, because NOT IN against
                    // NULL is never true in SQL and would drop them.
                    Squery += "and (TBLSTSABIT.GRUP_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + ")  OR TBLSTSABIT.GRUP_KODU IS NULL)";
                }
                // Rows are always limited to the branch list in FormMenu.BolumNo; a selected
                // branch narrows this further.
                Squery += "AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ")) ";
                if (comboBoxEditNetsisSubeler.SelectedIndex > 0)
                {
                    // Index 0 of the combo box is the "Tümü" item added at design time, and Load
                    // appends tablosube rows after it in the same order, so item n maps to row n -
                    // 1. A cleared or disabled combo has SelectedIndex of -1 or 0 and adds
                    // nothing.
                    Squery += "AND (TBLSTHAR.SUBE_KODU IN (" + tablosube.Rows[comboBoxEditNetsisSubeler.SelectedIndex - 1][0].ToString() + ")) ";
                }
                //fatura/irsaliye/fatura irsaliye
                Squery += "AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                // Together with the line above, this keeps FTIRSIP '1' only when TIPI is not 4 or
                // 5, '2' only when TIPI is 4 or 5, every '3' and no '4'. The kept '2' rows
                // therefore fall to ELSE -1 in the sums and are subtracted.
                Squery += "WHEN TBLFATUIRS.FTIRSIP='2' THEN  (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                Squery += "WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 1 END) ";
                Squery += "WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 0 END)  ELSE 0 END  )=1";

                Squery += " AND TBLFATUIRS.FTIRSIP NOT IN ('8','9') ";

                // Style 103 reads day first, so day 5 of month 3 is sent as '5-3-' followed by the
                // year. Both bounds are inclusive, but a TARIH carrying a time later than midnight
                // on the end day is excluded.
                Squery += "AND TBLFATUIRS.TARIH >=CONVERT(DATETIME,'" + date1.Day.ToString() + "-" + date1.Month.ToString() + "-" + date1.Year.ToString() + "',103)";
                Squery += "AND TBLFATUIRS.TARIH <=CONVERT(DATETIME,'" + date2.Day.ToString() + "-" + date2.Month.ToString() + "-" + date2.Year.ToString() + "',103)";

                // Ttablo is local and refilled on every call, so successive runs never mix
                // results.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(Ttablo, Squery);

                double totalNetSatis = 0;


                double tutar = 0;
                try
                {
                    // SUM over no matching rows yields NULL, whose text is empty; the conversion
                    // then throws and the value stays 0. The same holds when the table has no rows
                    // at all.
                    tutar = Convert.ToDouble(Ttablo.Rows[0][0].ToString());

                }
                catch
                {
                    // hata bulunmuyor 
                }


                totalNetSatis += tutar;
                double nokta = 0;
                try
                {
                    nokta = Convert.ToDouble(Ttablo.Rows[0][1].ToString());

                }
                catch
                {
                    // hata bulunmuyor 
                }
                double uruncesidi = 0;
                try
                {
                    uruncesidi = Convert.ToDouble(Ttablo.Rows[0][2].ToString());

                }
                catch
                {
                    // hata bulunmuyor 
                }
                double kdv = 0;
                try
                {
                    kdv = Convert.ToDouble(Ttablo.Rows[0][3].ToString());

                }
                catch
                {
                    // hata bulunmuyor 
                }

                // The assignments are wrapped in a delegate and run through Invoke, so they
                // execute on the thread that owns the form whichever thread called this method.
                EmptyDelegate delegat = delegate ()
                {
                    // C0 is currency in the current culture with no decimals; N0 adds group
                    // separators and no decimals.
                    this.textEditTotalNetsatis.Text = tutar.ToString("C0");
                    this.textEditTotalNokta.Text = nokta.ToString("N0");
                    this.textEditTotalUruncesidi.Text = uruncesidi.ToString("N0");
                    // VAT-inclusive sales are derived here as net plus VAT rather than queried:
                    // net 50 and VAT 10 show as 60.
                    this.textEditTotalDahilSatis.Text = (tutar + kdv).ToString("C0");


                };

                this.Invoke(delegat);
            }
            catch (Exception)
            {
            }


        }





        /// <summary>
        /// Fills the company lookup with a query chosen by FormMenu.TicariProgramTuru; every
        /// variant returns SirketKodu and Birlesmis, which the lookup uses as value and display
        /// columns. Any other TicariProgramTuru leaves the table empty.
        /// </summary>
        void sirketleriyukle()
        {
            DataTable table = new System.Data.DataTable();

            if (FormMenu.TicariProgramTuru == 4)
            {
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(table, "SELECT ID,SirketKodu,Adi,[Birlesmis]=SirketKodu+'-'+Adi,Yıl FROM  Sirketler ORDER BY Yıl,Adi");

            }
            else if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(table, "SELECT [SirketKodu]=convert(varchar,FIRMNR)+'-'+convert(varchar,NR),[Adi]=(SELECT NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIFIRM WHERE NR=PER.FIRMNR),[Birlesmis]=(SELECT NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIFIRM WHERE NR=PER.FIRMNR),[DonemNo]=NR,[DonemBaşlangıcı]=BEGDATE,[DonemBitisi]=ENDDATE,[Durum]= CASE WHEN ACTIVE=1 THEN 'Aktif' ELSE 'Pasif'END  FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIPERIOD PER ORDER BY FIRMNR");
            }
            else if (FormMenu.TicariProgramTuru == 3)
            {
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(table, " SELECT TOP 1000 [SirketKodu]=SIRKET,[Adi]=SIRKET,[Birlesmis]=SIRKET,SIRKETYILI FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].[SIRKETLER30] ORDER BY SIRKET ");
            }
            else if (FormMenu.TicariProgramTuru == 5)
            {
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(table, "SELECT [SirketKodu]=convert(varchar,FIND)+'-'+convert(varchar,IND),[Adi]=(SELECT KOD FROM TBLFIRMA WHERE IND=PER.FIND),[Birlesmis]=(SELECT KOD FROM TBLFIRMA WHERE IND=PER.FIND) ,[DonemNo]=IND,[Donem]=DONEM   FROM TBLDONEM PER ORDER BY FIND");
            }

            // The last saved company is read back from the ini file and selected; if reading fails
            // the lookup keeps no selection.
            this.gridLookUpEdit1.Properties.DataSource = table;

            this.gridLookUpEdit1.Properties.DisplayMember = "Birlesmis";
            this.gridLookUpEdit1.Properties.ValueMember = "SirketKodu";
            string sirketdegeri = "";
            try
            {
                sirketdegeri = dosya_in.IniReadValue("YoneticikonsMukayese2", "Sirket");
                gridLookUpEdit1.EditValue = sirketdegeri;
            }
            catch
            {


            }
        }




        /// <summary>
        /// Runs once when the form loads and ends by starting the reports, so every control must be
        /// configured before the last line.
        /// </summary>
        private void FormRaporlamaYoneticiKonsoluSatis_Load(object sender, EventArgs e)
        {
            Control.CheckForIllegalCrossThreadCalls = false;

            // The default range runs from the first day of the current year to today.
            dateEdit1.DateTime = Convert.ToDateTime("01-01-" + DateTime.Today.Year.ToString());
            dateEdit2.DateTime = DateTime.Today;




            // numericUpDown1 counts minutes; timer1 is set to one minute and timer2 ticks every
            // second. Stop before Start restarts timer2's interval from zero.
            numericUpDown1.Value = 60;
            timer1.Interval = 60000;
            timer2.Interval = 1000;
            timer2.Stop();
            timer2.Start();
            // Both remaining-time fields start at "0" as text.
            kalanzamansaniye = "0";
            kalanzamandakika = "0";

            radioButtonBuay.Checked = true;




     

            //FONT
            dosya_in.path = FormMenu.inifile_path;
            // dosya_in.path must be assigned just before this call, because sirketleriyukle
            // already reads the saved company from the ini file.
            sirketleriyukle();

            try
            {
                // Size, family and style are stored encrypted; a missing or unreadable value
                // throws and the whole block keeps the default fonts.
                float deger_size_5 = float.Parse(cr.Decrypt(dosya_in.IniReadValue("Font", "YoneticikonsSatisFontSize"), true, false));
                string deger_family_5 = cr.Decrypt(dosya_in.IniReadValue("Font", "YoneticikonsSatisFontFamily"), true, false);
                // Style is stored as the integer of the FontStyle flags, for example 3 for Bold
                // plus Italic.
                FontStyle deger_style_5 = (FontStyle)Convert.ToInt32(cr.Decrypt(dosya_in.IniReadValue("Font", "YoneticikonsSatisFontStyle"), true, false));


                Font font_al_5 = new Font(deger_family_5, deger_size_5, deger_style_5, GraphicsUnit.Point);
                this.dataGridViewMusteriGrubu.RowTemplate.DefaultCellStyle.Font = font_al_5;
                this.dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font = font_al_5;
                this.dataGridViewTop25.RowTemplate.DefaultCellStyle.Font = font_al_5;
                this.dataGridViewMusteriGrubu.ColumnHeadersDefaultCellStyle.Font = font_al_5;
                this.dataGridViewUrunSatis.ColumnHeadersDefaultCellStyle.Font = font_al_5;
                this.dataGridViewTop25.ColumnHeadersDefaultCellStyle.Font = font_al_5;

                // Row height follows the font size: size 10 gives 19, and 8.25 gives 15.675, which
                // rounds to 16.
                this.dataGridViewMusteriGrubu.RowTemplate.Height = Convert.ToInt32(1.9 * deger_size_5);
                this.dataGridViewUrunSatis.RowTemplate.Height = Convert.ToInt32(1.9 * deger_size_5);
                this.dataGridViewTop25.RowTemplate.Height = Convert.ToInt32(1.9 * deger_size_5);


                this.textEditTotalDahilSatis.Font = font_al_5;
                this.textEditTotalNetsatis.Font = font_al_5;
                this.textEditTotalNokta.Font = font_al_5;
                this.textEditTotalUruncesidi.Font = font_al_5;
                this.labelControl4.Font = font_al_5;
                this.labelControl5.Font = font_al_5;
                this.labelControl6.Font = font_al_5;
                this.labelControl7.Font = font_al_5;
            }
            catch
            {


            }

            //ACIKLAMA
            try
            {
                // A non-admin user without company-change permission gets both selectors cleared
                // and disabled; with the branch combo cleared, the totals query falls back to the
                // FormMenu.BolumNo list.
                if (FormMenu.AktifKullanici.AdminYetki == false)
                {
                    if (FormMenu.AktifKullanici.SirketDegistirmeYetkisi == false)
                    {
                        this.gridLookUpEdit1.Enabled = false;
                        gridLookUpEdit1.EditValue = null;
                        gridLookUpEdit1.Text = "";
                        this.comboBoxEditNetsisSubeler.Enabled = false;
                        comboBoxEditNetsisSubeler.EditValue = null;
                        comboBoxEditNetsisSubeler.Text = "";
                    }
                }
            }
            catch
            {

                // hata vermez 

            }




            // Values 1 and 2 hide the branch selector; value 3 fills it from tablosube, and the
            // totals query relies on that row order.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {

                this.comboBoxEditNetsisSubeler.Visible = false;
                this.labelControlnetsissube.Visible = false;

            }
            else if (FormMenu.TicariProgramTuru == 3)
            {

                // Branch codes -1 and 32767 are left out, and only branches already in
                // FormMenu.BolumNo are listed, shown as "code-name".
                string sube_sQuery = "SELECT SUBE_KODU,DBO.TRK( UNVAN) FROM TBLSUBELER WHERE SUBE_KODU NOT IN (-1,32767) AND SUBE_KODU IN (" + FormMenu.BolumNo + ") ";



                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(tablosube, sube_sQuery);
                foreach (DataRow row in tablosube.Rows)
                {
                    comboBoxEditNetsisSubeler.Properties.Items.Add(row[0].ToString() + "-" + row[1].ToString());
                }
            }



            tumunuraporla();
        }

        /// <summary>
        /// The refresh item simply reruns the whole report chain with the current selections.
        /// </summary>
        private void navBarItem4_LinkClicked(object sender, NavBarLinkEventArgs e)
        {

            tumunuraporla();

        }

        /// <summary>
        /// Applies the chosen font to the three detail grids, their headers and the total boxes and
        /// labels, then saves it encrypted and reruns the reports.
        /// </summary>
        private void navBarItem1_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            DialogResult Result;
            Result = fontDialog1.ShowDialog();

            if (Result == System.Windows.Forms.DialogResult.OK)
            {
                this.dataGridViewMusteriGrubu.RowTemplate.DefaultCellStyle.Font = fontDialog1.Font;
                this.dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font = fontDialog1.Font;
                this.dataGridViewTop25.RowTemplate.DefaultCellStyle.Font = fontDialog1.Font;

                this.dataGridViewMusteriGrubu.ColumnHeadersDefaultCellStyle.Font = fontDialog1.Font;
                this.dataGridViewUrunSatis.ColumnHeadersDefaultCellStyle.Font = fontDialog1.Font;
                this.dataGridViewTop25.ColumnHeadersDefaultCellStyle.Font = fontDialog1.Font;



                this.textEditTotalDahilSatis.Font = fontDialog1.Font;
                this.textEditTotalNetsatis.Font = fontDialog1.Font;
                this.textEditTotalNokta.Font = fontDialog1.Font;
                this.textEditTotalUruncesidi.Font = fontDialog1.Font;
                this.labelControl4.Font = fontDialog1.Font;
                this.labelControl5.Font = fontDialog1.Font;
                this.labelControl6.Font = fontDialog1.Font;
                this.labelControl7.Font = fontDialog1.Font;


                // RowTemplate affects only rows added later, which is one reason the reports are
                // rerun after the change.
                this.dataGridViewMusteriGrubu.RowTemplate.Height = Convert.ToInt32(1.9 * fontDialog1.Font.Size);
                this.dataGridViewUrunSatis.RowTemplate.Height = Convert.ToInt32(1.9 * fontDialog1.Font.Size);
                this.dataGridViewTop25.RowTemplate.Height = Convert.ToInt32(1.9 * fontDialog1.Font.Size);

                // Yazı tipi kaydediyoruz Dosyaya

                try
                {
                    dosya_in.IniWriteValue("Font", "YoneticikonsSatisFontFamily", cr.Encrypt(fontDialog1.Font.FontFamily.Name.ToString(), true));
                    dosya_in.IniWriteValue("Font", "YoneticikonsSatisFontStyle", cr.Encrypt(Convert.ToInt32(fontDialog1.Font.Style).ToString(), true));
                    // Size is written with the current culture's number format, matching
                    // float.Parse used when the value is read back in Load.
                    dosya_in.IniWriteValue("Font", "YoneticikonsSatisFontSize", cr.Encrypt(fontDialog1.Font.Size.ToString(), true));


                }
                catch
                {

                }
                // Yazı tipi kaydediyoruz Dosyaya



                tumunuraporla();
            }

        }

        /// <summary>
        /// Opens a per-client breakdown for the selected product-sales row; rows without a value in
        /// column 4 are ignored.
        /// </summary>
        private void cariHesapDetayiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewUrunSatis.CurrentRow == null)
            {

                return;
            }
            if (dataGridViewUrunSatis.CurrentRow.Cells[4].Value == null)
            {
                return;
            }

            // Column 0 supplies the window title and column 5 the code used as a filter; single
            // quotes are doubled so the code stays inside its SQL literal.
            string formadi = dataGridViewUrunSatis.CurrentRow.Cells[0].Value.ToString();
            string formtagi = dataGridViewUrunSatis.CurrentRow.Cells[5].Value.ToString().Replace("'", "''");
            string squery = "";

           


            DateTime datestart = dateEdit1.DateTime.Date;

            DateTime dateend = dateEdit2.DateTime.Date;


            // Only TicariProgramTuru 1 and 2 build a query here; for other values squery stays
            // empty.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                squery = "select   ";
                squery += " [Cari Hesap Kodu]= (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ), ";
                squery += " [Cari Hesap Adı]= (SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ), ";
                // Within the allowed TRCODE set only 3 is negated: a client with a TRCODE 8 line
                // of 100 and a TRCODE 3 line of 30 shows Net 70.
                squery += "[Net]= sum (CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END) ,";
                squery += "[Ürün Sayisi]=count(DISTINCT T1.STOCKREF) ";
                squery += " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where ";
                squery += " T1.TRCODE IN(8,7,3) AND CANCELLED=0  AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51)  AND T1.LINETYPE  NOT IN(4,2)";
                // Lines belonging to invoices marked DEVIR=3 are left out of every total.
                squery += " AND T1.INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE DEVIR=3 )";
                squery += " AND T1.DATE_>=CONVERT(datetime,'" + datestart.Date.Day.ToString() + "-" + datestart.Date.Month.ToString() + "-" + datestart.Date.Year.ToString() + "',103)  AND T1.DATE_<=CONVERT(datetime,'" + dateend.Date.Day.ToString() + "-" + dateend.Date.Month.ToString() + "-" + dateend.Date.Year.ToString() + "',103)  ";

                // Anakatagorituru picks the item column matched against the code: "0" is
                // STGRPCODE, "1" is SPECODE, and "2" to "5" are SPECODE2 to SPECODE5. Any other
                // value adds no filter.
                if (FormMenu.Anakatagorituru == "0")
                {
                    squery += " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE STGRPCODE='" + formtagi + "'  ) ";
                }
                if (FormMenu.Anakatagorituru == "1")
                {
                    squery += " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE SPECODE='" + formtagi + "'  ) ";
                }
                if (FormMenu.Anakatagorituru == "2")
                {
                    squery += " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE SPECODE2='" + formtagi + "'  ) ";
                }
                if (FormMenu.Anakatagorituru == "3")
                {
                    squery += " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE SPECODE3='" + formtagi + "'  ) ";
                }
                if (FormMenu.Anakatagorituru == "4")
                {
                    squery += " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE SPECODE4='" + formtagi + "'  ) ";
                }
                if (FormMenu.Anakatagorituru == "5")
                {
                    squery += " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE SPECODE5='" + formtagi + "'  ) ";
                }
                // Grouping by client gives one row per client with its net amount and distinct
                // item count.
                squery += " GROUP BY T1.CLIENTREF ";
            }
            else
            { }







            DataTable Ktablo = new DataTable();

            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(Ktablo, squery);


            FormRaporlamaYoneticiDetayGoster screen1 = new FormRaporlamaYoneticiDetayGoster();
            screen1.GelenTablo = Ktablo;
            screen1.gelenformadi = formadi + " Satış Cari Hesap Detayları";
            screen1.gelentur = "8";
            try
            {
                // Setting MdiParent throws when the active form is not an MDI container; the error
                // is swallowed and the detail form opens on its own.
                screen1.MdiParent = Form.ActiveForm;
            }
            catch
            {


            }
            screen1.Show();




        }

        /// <summary>
        /// Same row checks and filters as the client breakdown, but grouped per item, giving each
        /// item's net amount and the number of distinct clients that bought it.
        /// </summary>
        private void ürünDetayıToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewUrunSatis.CurrentRow == null)
            {

                return;
            }
            if (dataGridViewUrunSatis.CurrentRow.Cells[4].Value == null)
            {
                return;
            }
            string formadi = dataGridViewUrunSatis.CurrentRow.Cells[0].Value.ToString();
            string formtagi = dataGridViewUrunSatis.CurrentRow.Cells[5].Value.ToString().Replace("'", "''");
            string squery = "";



            DateTime datestart = dateEdit1.DateTime.Date;

            DateTime dateend = dateEdit2.DateTime.Date;


            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                squery = "select   ";
                squery += " [Malzeme Kodu]= (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ), ";
                squery += " [Malzeme Adı]= (SELECT NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ), ";
                squery += "[Net]= sum (CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END) ,";
                squery += "[Nokta]=count(DISTINCT T1.CLIENTREF) ";
                squery += " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where ";
                squery += " T1.TRCODE IN(8,7,3)  AND CANCELLED=0 AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51)  AND T1.LINETYPE  NOT IN(4,2)";
                squery += " AND T1.INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE DEVIR=3 )";
                squery += " AND T1.DATE_>=CONVERT(datetime,'" + datestart.Date.Day.ToString() + "-" + datestart.Date.Month.ToString() + "-" + datestart.Date.Year.ToString() + "',103)  AND T1.DATE_<=CONVERT(datetime,'" + dateend.Date.Day.ToString() + "-" + dateend.Date.Month.ToString() + "-" + dateend.Date.Year.ToString() + "',103)  ";

                if (FormMenu.Anakatagorituru == "0")
                {
                    squery += " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE STGRPCODE='" + formtagi + "'  ) ";
                }
                if (FormMenu.Anakatagorituru == "1")
                {
                    squery += " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE SPECODE='" + formtagi + "'  ) ";
                }
                if (FormMenu.Anakatagorituru == "2")
                {
                    squery += " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE SPECODE2='" + formtagi + "'  ) ";
                }
                if (FormMenu.Anakatagorituru == "3")
                {
                    squery += " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE SPECODE3='" + formtagi + "'  ) ";
                }
                if (FormMenu.Anakatagorituru == "4")
                {
                    squery += " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE SPECODE4='" + formtagi + "'  ) ";
                }
                if (FormMenu.Anakatagorituru == "5")
                {
                    squery += " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE SPECODE5='" + formtagi + "'  ) ";
                }
                // One row per stock reference; code and name come from correlated lookups on the
                // items table.
                squery += " GROUP BY T1.STOCKREF ";

            }
            else
            { }









            DataTable Ktablo = new DataTable();

            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(Ktablo, squery);


            FormRaporlamaYoneticiDetayGoster screen1 = new FormRaporlamaYoneticiDetayGoster();
            screen1.GelenTablo = Ktablo;
            screen1.gelenformadi = formadi + " Satış Ürün Detayları";
            screen1.gelentur = "8";
            try
            {
                screen1.MdiParent = Form.ActiveForm;
            }
            catch
            {


            }
            // The detail form is shown modeless, so several detail windows can be open at once.
            screen1.Show();
        }
    }
}

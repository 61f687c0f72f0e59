/*
 * Copies item cards from an external SQL Server database into the local Malzemeler table, along
 * with each item's first barcode. The Bağlan button opens the shared baglanti connection, and
 * every listing query runs on it. A listing fills gridControlListe, and the transfer step reads
 * those rows back from gridViewliste by column alias. The active tab and its combo box choose
 * which query layout and which transfer routine run. Both layouts expose the aliases Kodu, Adı,
 * Brm1, Kdv, Barkod1, Fiziksel, Durumu and Turu. Local records are matched on DisProgramFiziksel
 * plus the current company, so a repeated transfer updates existing cards instead of adding
 * duplicates.
 */
using DevExpress.XtraEditors;
using SeltaNo;
using Kutuphanem;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LanneDex.ModulErp
{
    public partial class FormDisprogramImporting : DevExpress.XtraEditors.XtraForm
    {
        #region Nesneler

        /// <summary>
        /// Opened by simpleButtonBaglan_Click and reused by every listing query. It is null until
        /// that button runs, so listing before connecting fails in Fill and the error box is shown.
        /// </summary>
        SqlConnection baglanti;
        
        /// <summary>
        /// When the caller sets this to 1 before the form loads, Load connects at once with the
        /// prefilled values and switches to the second tab.
        /// </summary>
        public int gelentur = 0;
        #endregion Nesneler

        #region Olaylar

        public FormDisprogramImporting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Prefills the external connection fields and the firm and period boxes from FormMenu's
        /// static settings. It then loads the current company's departments into the lookup.
        /// </summary>
        private void FormExceldenImport_Load(object sender, EventArgs e)
        {
            // This switch is process-wide: it turns off the cross-thread check for every control,
            // not only this form's.
            Control.CheckForIllegalCrossThreadCalls = false;

            textEditSqlKullanici.Text = FormMenu.TicariSqlUserName;
            textEditSqlName.Text = FormMenu.TicariSqlName;
            textEditSqlParola.Text = FormMenu.TicariSqlUserPass;
            textEditSqlVeritabani.Text = FormMenu.TicariSqlDatabaseName;
            
            // The local company and department numbers serve as the default firm and period
            // numbers for the first tab.
            textEditLogoFirma.Text = FormMenu.SirketNo;
            textEditLogoDonem.Text = FormMenu.BolumNo;

            DataTable dt = new DataTable();
            // Single quotes in the company number are doubled so the SQL literal stays closed, and
            // a null SirketNo is treated as empty.
            Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, "SELECT ID,BolumKodu,Adi FROM  Bolumler  WHERE SirketKodu='" + (FormMenu.SirketNo ?? "").Replace("'", "''") + "' ORDER BY BolumKodu");
            gridLookUpEditBolum.Properties.DataSource = dt;
            gridLookUpEditBolum.Properties.DisplayMember = "Adi";
            gridLookUpEditBolum.Properties.ValueMember = "BolumKodu";
            try
            {
                // Preselects the first department by BolumKodu, which is column 1 and matches
                // ValueMember. When the company has no departments, Rows[0] throws and the catch
                // leaves the editor empty.
                gridLookUpEditBolum.EditValue = dt.Rows[0][1].ToString();
            }
            catch (Exception)
            {
            }

            // Connecting must come first: the tab switch and the combo selection only change what
            // later listing and transfer clicks do.
            if (gelentur == 1)
            {
                simpleButtonBaglan.PerformClick();
                xtraTabControl1.SelectedTabPageIndex = 1;
                comboBoxEditNetsisAktarilacakBilgiler.SelectedIndex = 3;
            }
        }

       
        #endregion Olaylar

        private void navBarItemCariKart_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
           
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
           
        }

        /// <summary>
        /// Builds the first tab's item query over the firm-numbered table set and binds the result
        /// to the grid. The aliases are exactly what MalzemeAktar reads by name, so renaming one
        /// breaks the transfer. The second-tab branch below is empty.
        /// </summary>
        private void MalzemeListele()
        {
            try
            {
                string sorgu = "";
                if (xtraTabControl1.SelectedTabPageIndex == 0)
                {
                    // The firm number is pasted into table names, so everything except letters and
                    // digits is stripped. For example, "0 01" becomes "001" and the table becomes
                    // LG_001_ITEMS.
                    string _sirketno = Regex.Replace(textEditLogoFirma.Text ?? "", "[^0-9A-Za-z]", "");
                    string _donemno = textEditLogoDonem.Text;
                    // CARDTYPE 10, 11 and 12 map to Turu 1, 2 and 3, and any other card type falls
                    // back to 1.
                    sorgu = "SELECT [Turu]=CASE CARDTYPE WHEN 10 THEN 1 WHEN 11 THEN  2 WHEN 12 THEN 3 ELSE 1 END ,[Kodu]=CODE,[Adı]=NAME,  ";
                    // Brm1 is the unit-set code of the item's unit entry with the highest
                    // MTRLPRIORITY. Ties are broken by the lowest LINENR.
                    sorgu += "[Brm1]=(SELECT CODE FROM LG_" + _sirketno + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + _sirketno + "_ITMUNITA WHERE ITEMREF=MAL.LOGICALREF ORDER BY MTRLPRIORITY DESC,LINENR ASC)), ";
                    sorgu += "[Carpan1]= (SELECT TOP 1  CONVFACT1*CONVFACT2 FROM LG_" + _sirketno + "_ITMUNITA WHERE LINENR=2 AND ITEMREF LIKE MAL.LOGICALREF),";
                    sorgu += "[Kdv]=MAL.VAT," ;
                    sorgu += "[Barkod1]= (SELECT TOP 1 BARCODE FROM LG_" + _sirketno + "_UNITBARCODE WHERE ITEMREF LIKE MAL.LOGICALREF AND LINENR=1),  ";
                    // LOGICALREF becomes DisProgramFiziksel on import and is the key that later
                    // transfers match on.
                    sorgu += "[Fiziksel]=LOGICALREF, ";
                    // MalzemeAktar treats a Durumu of "1" as inactive and any other value as
                    // active.
                    sorgu += "[Durumu]=ACTIVE, ";
                    sorgu += "[Carpan2]= (SELECT TOP 1  CONVFACT1*CONVFACT2 FROM LG_" + _sirketno + "_ITMUNITA WHERE LINENR=3 AND ITEMREF LIKE MAL.LOGICALREF) ,";
                    sorgu += "[Brm2]=(SELECT CODE FROM LG_" + _sirketno + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + _sirketno + "_ITMUNITA WHERE ITEMREF=MAL.LOGICALREF and LINENR=2 ORDER BY MTRLPRIORITY DESC,LINENR ASC)), ";
                    sorgu += "[Brm3]=(SELECT CODE FROM LG_" + _sirketno + "_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + _sirketno + "_ITMUNITA WHERE ITEMREF=MAL.LOGICALREF and LINENR=3 ORDER BY MTRLPRIORITY DESC,LINENR ASC)) ";
                    sorgu += "";
                    sorgu += "";
                    sorgu += "";
                    // Card types 20 and 22 are left out of the list.
                    sorgu += " FROM LG_" + _sirketno + "_ITEMS MAL WHERE CARDTYPE NOT IN(20,22) ORDER BY CODE ";


                    DataTable dt = new DataTable();
                    // Fill opens the connection itself only when it is closed. After Bağlan,
                    // baglanti is already open and is used as it is.
                    SqlDataAdapter vrDataAdapter = new SqlDataAdapter(sorgu, baglanti);
                    vrDataAdapter.Fill(dt);

                    gridControlListe.DataSource = dt;

                }
                else if (xtraTabControl1.SelectedTabPageIndex == 1)
                {
                }
            }
            catch (Exception e)
            {
                FormMesaj.ShowBox(e.ToString(), "Aktarım Hatası!", 999, FormMesaj.MesajTuru.Hata);
            }

        }

        /// <summary>
        /// Lists stock cards from TBLSTSABIT under the same aliases as MalzemeListele, so
        /// MalzemeAktarNetsis can read the rows the same way. Text columns go through the source
        /// database's DBO.TRK function.
        /// </summary>
        private void MalzemeListeleNetsis()
        {
            try
            {
                string sorgu = "";
                string _sirketno = textEditLogoFirma.Text;
                string _donemno = textEditLogoDonem.Text;
                sorgu = "SELECT [Turu]=0 ,[Kodu]=DBO.TRK(STOK_KODU),[Adı]=DBO.TRK(STOK_ADI),  ";
                sorgu += "[Brm1]=DBO.TRK(OLCU_BR1), ";
                // MalzemeAktarNetsis never reads Carpan1, because this layout carries only one
                // unit.
                sorgu += "[Carpan1]= (PAYDA_1/PAY_1),";
                sorgu += "[Kdv]=KDV_ORANI,";
                sorgu += "[Barkod1]= (BARKOD1),  ";
                // The stock code itself is the match key here. A card whose code changes in the
                // source is therefore imported as a new local record.
                sorgu += "[Fiziksel]=STOK_KODU, ";
                // Durumu is always 0 in this list, so every card it transfers is marked active.
                sorgu += "[Durumu]=0 ";
                sorgu += "";
                sorgu += "";
                sorgu += "";
               
                sorgu += " FROM TBLSTSABIT ";
                // The filter text is appended as written after WHERE, for example STOK_KODU LIKE
                // '02%' as the on-screen hint shows. An empty box lists every card.
                if (textEditNetsisSqlFiltre.Text != "")
                {
                    sorgu += " WHERE " + textEditNetsisSqlFiltre.Text;
                }
                sorgu += "  ORDER BY STOK_KODU ";
                DataTable dt = new DataTable();
                SqlDataAdapter vrDataAdapter = new SqlDataAdapter(sorgu, baglanti);
                vrDataAdapter.Fill(dt);

                gridControlListe.DataSource = dt;

            }
            catch (Exception e)
            {
                FormMesaj.ShowBox(e.ToString(), "Aktarım Hatası!", 999, FormMesaj.MesajTuru.Hata);
            }

        }

        /// <summary>
        /// Lists account cards from TBLCASABIT, using the same filter box and connection as the
        /// stock listing.
        /// </summary>
        private void CariListeleNetsis()
        {
            try
            {
                string sorgu = "";
                string _sirketno = textEditLogoFirma.Text;
                string _donemno = textEditLogoDonem.Text;

                // This list uses the alias Adi rather than Adı, so its rows do not carry the name
                // column the material transfers read.
                sorgu = "SELECT [Turu]=0 ,[Kodu]=DBO.TRK(CARI_KOD),[Adi]=DBO.TRK(CARI_ISIM),  ";
                sorgu += "[Adres]=DBO.TRK(CARI_ADRES), ";
                sorgu += "[Ilce]=DBO.TRK(CARI_ILCE), ";
                sorgu += "[Il]=DBO.TRK(CARI_IL), ";
                sorgu += "[VDaire]=DBO.TRK(VERGI_DAIRESI), ";
                sorgu += "[VNo]=DBO.TRK(VERGI_NUMARASI), ";
                // This correlated subquery raises a SQL error if TBLCASABITEK holds more than one
                // row for the same CARI_KOD, and the catch then shows it.
                sorgu += "[TckNo]=(SELECT TCKIMLIKNO FROM TBLCASABITEK WHERE CARI_KOD=TBLCASABIT.CARI_KOD ), ";
                sorgu += "[Tel]=DBO.TRK(CARI_TEL), ";
                sorgu += "[Fax]=DBO.TRK(FAX), ";
                sorgu += "[Email]=DBO.TRK(EMAIL)  ";
                sorgu += " FROM TBLCASABIT  ";
                if (textEditNetsisSqlFiltre.Text != "")
                {
                    sorgu += " WHERE " + textEditNetsisSqlFiltre.Text;
                }
                sorgu += "  ORDER BY CARI_KOD ";
                DataTable dt = new DataTable();
                SqlDataAdapter vrDataAdapter = new SqlDataAdapter(sorgu, baglanti);
                vrDataAdapter.Fill(dt);

                gridControlListe.DataSource = dt;

            }
            catch (Exception e)
            {
                FormMesaj.ShowBox(e.ToString(), "Aktarım Hatası!", 999, FormMesaj.MesajTuru.Hata);
            }

        }
        /// <summary>
        /// Dispatches by tab index and combo index. Only index 0 of each combo has a listing; any
        /// other selection does nothing.
        /// </summary>
        private void navBarItemListele_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {

            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                if(comboBoxEdit1.SelectedIndex==0)
                    MalzemeListele();
               
            }
            else if (xtraTabControl1.SelectedTabPageIndex == 1)
            {
                if (comboBoxEditNetsisAktarilacakBilgiler.SelectedIndex == 0)
                    MalzemeListeleNetsis();
               
            }
        }

        /// <summary>
        /// Transfers whatever the grid currently holds, so a listing on the same tab must come
        /// first. Only combo index 0 does anything.
        /// </summary>
        private void navBarItemAktar_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                if (comboBoxEdit1.SelectedIndex == 0)
                    MalzemeAktar();
                
            }
            else if (xtraTabControl1.SelectedTabPageIndex == 1)
            {
                if (comboBoxEditNetsisAktarilacakBilgiler.SelectedIndex == 0)
                    MalzemeAktarNetsis();
                
            }
        }

        /// <summary>
        /// Upserts each grid row into Malzemeler within one context. It saves after every row so
        /// that a new card has its MalzemeId before its barcode is inserted. An exception outside
        /// the inner try blocks stops the loop, but rows saved before it stay saved.
        /// </summary>
        private void MalzemeAktar()
        {
            // A constant 1, used as the kilogram weight of a kg base unit and as the multiplier of
            // the fourth unit.
            short _aptsayisi = 1;
            try
            {

                using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
                {
                    Malzemeler files;

                    // DataRowCount counts data rows only, so the new-item row at the bottom of the
                    // view is never visited.
                    for (int ii = 0; ii < gridViewliste.DataRowCount; ii++)
                    {
                        // A NULL LOGICALREF becomes an empty string, so all such rows share one
                        // match key.
                        string FizikselKod = gridViewliste.GetRowCellValue(ii, "Fiziksel").ToString();
                        // The key is the source reference plus the current company. The same
                        // reference under another company creates a separate record.
                        files = db.Malzemeler.Where(malz => malz.DisProgramFiziksel == FizikselKod && malz.SirketKodu == FormMenu.SirketNo).FirstOrDefault();
                        bool ekle = false;
                        // New cards always get code and name. Existing cards get them only when
                        // the matching check box is ticked.
                        if (files == null)
                        {
                            ekle = true;
                            files = new Malzemeler();
                            files.SirketKodu = FormMenu.SirketNo;
                            files.Kodu = gridViewliste.GetRowCellValue(ii, "Kodu").ToString();
                            files.Adi = gridViewliste.GetRowCellValue(ii, "Adı").ToString();

                        }
                        else
                        {
                            ekle = false;
                            if (checkEditKodlarGuncellensin.Checked)
                                files.Kodu = gridViewliste.GetRowCellValue(ii, "Kodu").ToString();
                            if (checkEditAciklamalarGuncellensin.Checked)
                                files.Adi = gridViewliste.GetRowCellValue(ii, "Adı").ToString();
                        }
                        // Any Durumu other than "1", including an empty cell, marks the card
                        // active.
                        if(gridViewliste.GetRowCellValue(ii, "Durumu").ToString()=="1")
                        {
                            files.Aktif = false;
                        }
                        else
                        {
                            files.Aktif = true;
                        }
                        
                        files.DisProgramFiziksel = FizikselKod;
                        try
                        {
                            // Turu falls back to 0 when the cell is empty or is not a 16-bit
                            // integer.
                            files.Turu = Convert.ToInt16(gridViewliste.GetRowCellValue(ii, "Turu").ToString());
                        }
                        catch { files.Turu = 0; }

                        files.Brm1 = gridViewliste.GetRowCellValue(ii, "Brm1").ToString();

                        try
                        {
                            // Only a base unit spelled KG, Kg or kg gets 1 kg net and gross. Other
                            // spellings, such as kG, get 0.
                            if (files.Brm1 == "KG" || files.Brm1 == "Kg" || files.Brm1 == "kg")
                            {
                                files.Brm1NetKg = _aptsayisi;
                                files.Brm1BrutKg = _aptsayisi;
                            }
                            else
                            {
                                files.Brm1NetKg =0;
                                files.Brm1BrutKg = 0;
                            }
                        }
                        catch { }
                        files.Brm1Hacim = 0;


                        try
                        {
                            // A NULL cell already becomes an empty string. The catch covers a grid
                            // that has no Brm2 column.
                            files.Brm2 = gridViewliste.GetRowCellValue(ii, "Brm2").ToString();
                        }
                        catch { files.Brm2 = ""; }
                        try
                        {
                            // A NULL Carpan1 gives an empty string, which fails to convert. The
                            // catch then leaves Brm2Carpan unchanged, so updates keep the stored
                            // value and new cards keep the entity default.
                            files.Brm2Carpan = Convert.ToDecimal(gridViewliste.GetRowCellValue(ii, "Carpan1").ToString());
                           

                        }
                        catch { }
                        files.Brm2BrutKg = 0;
                        files.Brm2Hacim = 0;
                        files.Brm2NetKg = 0;
                       
                        try
                        {
                            files.Brm3 = gridViewliste.GetRowCellValue(ii, "Brm3").ToString();
                        }
                        catch { files.Brm3 = ""; }
                        try
                        {
                            files.Brm3Carpan = Convert.ToDecimal(gridViewliste.GetRowCellValue(ii, "Carpan2").ToString());
                        }
                        catch { }
                        files.Brm3BrutKg = 0;
                        files.Brm3Hacim = 0;
                        files.Brm3NetKg = 0;

                        // The fourth unit is cleared with multiplier 1 on every transfer, which
                        // overwrites what an existing card held.
                        files.Brm4 = "";
                        files.Brm4Carpan = _aptsayisi;
                        files.Brm4BrutKg = 0;
                        files.Brm4Hacim = 0;
                        files.Brm4NetKg = 0;

                        // The stock-days, category and group fields are reset on every run,
                        // updates included.
                        files.StokDurmaGunSayisi = 0;
                        files.Kategorikodu = "";
                        files.AltKategorikodu = "";
                        files.GrupKodu = "";


                        try
                        {
                            // An empty or non-numeric VAT cell gives 0. The purchase VAT rate is
                            // then copied from the same value.
                            files.Kdv = Convert.ToDecimal(gridViewliste.GetRowCellValue(ii, "Kdv").ToString());
                        }
                        catch
                        {
                            files.Kdv =0;
                        }
                        files.AlisKdv = files.Kdv;
                        
                        

                        // Only new entities are added. An existing one is already tracked by the
                        // context, so SaveChanges writes its changed fields.
                        if (ekle)
                            db.Malzemeler.Add(files);
                        // Saving per row gives a new card its MalzemeId, which the barcode block
                        // below depends on.
                        db.SaveChanges();

                       

                       

                        // Adds the row's barcode at unit position 1 unless the card already has
                        // that exact barcode, so rerunning a transfer does not duplicate it. Blank
                        // barcodes are skipped.
                        MalzemeBarkodlari MemberOfRole = new MalzemeBarkodlari();
                        try
                        {
                            string _barkod = gridViewliste.GetRowCellValue(ii, "Barkod1").ToString();
                            var _malzemeId = files.MalzemeId;
                            if (_barkod.Trim() != "" && !db.MalzemeBarkodlari.Any(b => b.MalzemeId == _malzemeId && b.Barkod == _barkod))
                            {
                                MemberOfRole.Barkod = _barkod;
                                MemberOfRole.BirimSira = 1;
                                MemberOfRole.MalzemeId = files.MalzemeId;
                                MemberOfRole.SirketKodu = FormMenu.SirketNo;
                                db.MalzemeBarkodlari.Add(MemberOfRole);
                                db.SaveChanges();
                            }
                        }
                        catch
                        {
                            // If the barcode save fails, the pending entity is detached so that
                            // later SaveChanges calls do not retry it and fail again.
                            if (db.MalzemeBarkodlari.Local.Contains(MemberOfRole))
                                db.MalzemeBarkodlari.Remove(MemberOfRole);
                        }
                    }



                    // Flushes anything still pending. Normally each row has already been saved
                    // inside the loop.
                    db.SaveChanges();
                }

                FormMesaj.ShowBox("Malzemeler  Aktarıldı. ", "Aktarım Başarılı.", 1000, FormMesaj.MesajTuru.Ok);


            }
            catch (Exception ee)
            {
                FormMesaj.ShowBox(ee.ToString() + " \n" + ee.StackTrace + " \n" + ee.TargetSite, "Hata Oluştu!", 9999, FormMesaj.MesajTuru.Hata);
            }
        }

        /// <summary>
        /// Performs the same per-row upsert as MalzemeAktar on rows from MalzemeListeleNetsis.
        /// Existing cards never have their code changed, and their name changes only when the
        /// second tab's check box is ticked. Units 2 to 4 are cleared with multiplier 1 because
        /// this list carries only one unit.
        /// </summary>
        private void MalzemeAktarNetsis()
        {
            short _aptsayisi = 1;
            try
            {

                using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
                {
                    Malzemeler files;

                    for (int ii = 0; ii < gridViewliste.DataRowCount; ii++)
                    {
                        string FizikselKod = gridViewliste.GetRowCellValue(ii, "Fiziksel").ToString();
                        // The key here is the stock code that the listing put into Fiziksel,
                        // combined with the current company.
                        files = db.Malzemeler.Where(malz => malz.DisProgramFiziksel == FizikselKod && malz.SirketKodu == FormMenu.SirketNo).FirstOrDefault();
                        bool ekle = false;
                        if (files == null)
                        {
                            ekle = true;
                            files = new Malzemeler();
                            files.SirketKodu = FormMenu.SirketNo;
                            files.Kodu = gridViewliste.GetRowCellValue(ii, "Kodu").ToString();
                            files.Adi = gridViewliste.GetRowCellValue(ii, "Adı").ToString();

                        }
                        else
                        {
                            ekle = false;
                            if (checkEditNetsisAktarilanaKartlarinAciklamalariGuncellensin.Checked)
                                files.Adi = gridViewliste.GetRowCellValue(ii, "Adı").ToString();
                        }
                        // This list always sends Durumu 0, so every card ends up active.
                        if(gridViewliste.GetRowCellValue(ii, "Durumu").ToString()=="1")
                        {
                            files.Aktif = false;
                        }
                        else
                        {
                            files.Aktif = true;
                        }
                        files.DisProgramFiziksel = FizikselKod;
                        try
                        {
                            files.Turu = Convert.ToInt16(gridViewliste.GetRowCellValue(ii, "Turu").ToString());
                        }
                        catch { files.Turu = 0; }
                        files.Brm1 = gridViewliste.GetRowCellValue(ii, "Brm1").ToString();

                        files.Brm1 = gridViewliste.GetRowCellValue(ii, "Brm1").ToString();

                        try
                        {
                            if (files.Brm1 == "KG" || files.Brm1 == "Kg" || files.Brm1 == "kg")
                            {
                                files.Brm1NetKg = _aptsayisi;
                                files.Brm1BrutKg = _aptsayisi;
                            }
                            else
                            {
                                files.Brm1NetKg = 0;
                                files.Brm1BrutKg = 0;
                            }
                        }
                        catch { }
                        files.Brm1Hacim = 0;
                        // The grid carries no second or third unit here, so both are blanked on
                        // every run, updates included.
                        files.Brm2 = "";
                        files.Brm2Carpan =_aptsayisi;
                        files.Brm2BrutKg = 0;
                        files.Brm2Hacim = 0;
                        files.Brm2NetKg = 0;
                        files.Brm3 = "";
                        files.Brm3Carpan =_aptsayisi;
                        files.Brm3BrutKg = 0;
                        files.Brm3Hacim = 0;
                        files.Brm3NetKg = 0;
                        files.Brm4 = "";
                        files.Brm4Carpan = _aptsayisi;
                        files.Brm4BrutKg = 0;
                        files.Brm4Hacim = 0;
                        files.Brm4NetKg = 0;
                        files.StokDurmaGunSayisi = 0;
                        files.Kategorikodu = "";
                        files.AltKategorikodu = "";
                        files.GrupKodu = "";


                        try
                        {
                            files.Kdv = Convert.ToDecimal(gridViewliste.GetRowCellValue(ii, "Kdv").ToString());
                        }
                        catch
                        {
                            files.Kdv =0;
                        }
                        files.AlisKdv = files.Kdv;
                        
                        

                        if (ekle)
                            db.Malzemeler.Add(files);
                        db.SaveChanges();

                       
                        // Uses the same barcode rule as MalzemeAktar: blank barcodes and barcodes
                        // the card already has are skipped, and a failed insert is detached from
                        // the context.
                        MalzemeBarkodlari MemberOfRole = new MalzemeBarkodlari();
                        try
                        {
                            string _barkod = gridViewliste.GetRowCellValue(ii, "Barkod1").ToString();
                            var _malzemeId = files.MalzemeId;
                            if (_barkod.Trim() != "" && !db.MalzemeBarkodlari.Any(b => b.MalzemeId == _malzemeId && b.Barkod == _barkod))
                            {
                                MemberOfRole.Barkod = _barkod;
                                MemberOfRole.BirimSira = 1;
                                MemberOfRole.MalzemeId = files.MalzemeId;
                                MemberOfRole.SirketKodu = FormMenu.SirketNo;
                                db.MalzemeBarkodlari.Add(MemberOfRole);
                                db.SaveChanges();
                            }
                        }
                        catch
                        {
                            if (db.MalzemeBarkodlari.Local.Contains(MemberOfRole))
                                db.MalzemeBarkodlari.Remove(MemberOfRole);
                        }
                    }





                    db.SaveChanges();
                }

                FormMesaj.ShowBox("Malzemeler  Aktarıldı. ", "Aktarım Başarılı.", 1000, FormMesaj.MesajTuru.Ok);


            }
            catch (Exception ee)
            {
                FormMesaj.ShowBox(ee.ToString() + " \n" + ee.StackTrace + " \n" + ee.TargetSite, "Hata Oluştu!", 9999, FormMesaj.MesajTuru.Hata);
            }
        }
      

     

        

        /// <summary>
        /// Replaces baglanti with a new connection built from the four text boxes and opens it. The
        /// open connection is kept for all later listings.
        /// </summary>
        private void simpleButtonBaglan_Click(object sender, EventArgs e)
        {
            // Trusted_Connection=False makes the user id and password the credentials used.
            // MultipleActiveResultSets allows several open readers on the one connection, and
            // Connect Timeout=15 caps the wait at 15 seconds.
            baglanti = new SqlConnection("workstation id=Evrorel;packet size=4096;user id=" + textEditSqlKullanici.Text + ";password =" + textEditSqlParola.Text + ";data source=" + textEditSqlName.Text + ";persist security info=False;Trusted_Connection=False;initial catalog=" + textEditSqlVeritabani.Text + ";MultipleActiveResultSets=True;Connect Timeout=15");
            try
            {
                baglanti.Open();
                FormMesaj.ShowBox("Bağlantı Sağlandı.", "Bağlantı", 3, FormMesaj.MesajTuru.Ok);
            }
            catch (Exception ekle)
            {
                FormMesaj.ShowBox(ekle.ToString(), "Bağlantı Hatası!", 999, FormMesaj.MesajTuru.Hata);
            }
        }

        

        private void xtraTabPageCari_Paint(object sender, PaintEventArgs e)
        {

        }

        private void textEditSqlName_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void textEditSqlVeritabani_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void textEditSqlKullanici_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void textEditSqlParola_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks for confirmation, and a reply of "2" returns without starting.
        /// BackgroundWorker.RunWorkerAsync throws if this worker is still busy from a previous
        /// start.
        /// </summary>
        private void simpleButtonEnziraatVeriAl_Click(object sender, EventArgs e)
        {

            string sonuc = FormMesaj.ShowBox("Aktarım Başlansın mı?.", "Aktarım", 999, Color.Blue, "Başla", "İptal", FormMesaj.MesajTuru.Soru);
            if (sonuc == "2")
            {
                return;
            }
            backgroundWorkerEnziraat.RunWorkerAsync();
        }

        private void backgroundWorkerEnziraat_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {

        }

        private void backgroundWorkerEnziraat_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        { 
            

        }

        private void backgroundWorkerEnziraat_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            FormMesaj.ShowBox("Aktarım Tamamlandı", "Tamam", 99, FormMesaj.MesajTuru.Ok);
        }

        private void xtraTabControl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Uses the same confirmation flow as above, but starts backgroundWorkerAkinsoft, whose
        /// completion handler shows the finished message.
        /// </summary>
        private void simpleButtonAkinsoftVeriAl_Click(object sender, EventArgs e)
        {
            string sonuc = FormMesaj.ShowBox("Aktarım Başlansın mı?.", "Aktarım", 999, Color.Blue, "Başla", "İptal", FormMesaj.MesajTuru.Soru);
            if (sonuc == "2")
            {
                return;
            }
            backgroundWorkerAkinsoft.RunWorkerAsync();
        }

        private void backgroundWorkerAkinsoft_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
          


        }

        private void backgroundWorkerAkinsoft_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            FormMesaj.ShowBox("Aktarım Tamamlandı", "Tamam", 99, FormMesaj.MesajTuru.Ok);
        }

        private void textEditLogoFirma_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void textEditLogoDonem_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void textEditNetsisSqlFiltre_EditValueChanged(object sender, EventArgs e)
        {

        }


    }
}

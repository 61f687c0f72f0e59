/*
 * Shows every retail POS receipt from the local entity database in a read-only grid, and lets the
 * user post receipts to the trade program through lobject, flag them as cancelled or not posted,
 * open their detail lines, or send one to the cash register integration. Load fills the grid,
 * restores the saved layout and opens the lobject connection; FormClosing saves or deletes the
 * layout and closes that connection. The context-menu handlers read the focused row's Id and open
 * a short-lived entity context, change the receipt, and call listele to reload. Each nav bar link
 * forwards to the matching menu item with PerformClick, so both paths run the same code. Kaydet
 * builds one invoice per receipt and relies on the connection opened in Load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;//entityden linq sorgularını çalıştırmak için gerekli.
using System.Windows.Forms;
using SeltaNo;
using Kutuphanem;
using DevExpress.XtraEditors.Mask;

namespace LanneDex.Perakende
{
    public partial class FormPerakendePosSatisFisleri : Form
    {
        /// <summary>
        /// Trade-program connection used by Kaydet; it is created and connected in Load only when
        /// TicariProgramTuru is 1, and stays null otherwise.
        /// </summary>
        public SellaRix.LobjectYeni lobject;
        /// <summary>
        /// Focused row handle remembered by listele before the data source is replaced, so focus
        /// can be put back after a reload.
        /// </summary>
        int seciliindexsatiri = new int();
        /// <summary>
        /// Set only by the layout reset item; when true, FormClosing deletes the stored grid layout
        /// instead of saving the current one.
        /// </summary>
        bool formayarlarisilinsin = false;
        /// <summary>
        /// Parameter row with Turu equal to 1, loaded fresh each time a receipt is sent to the cash
        /// register.
        /// </summary>
        PerakendeParametre perakende;
        /// <summary>
        /// Looked up by form name when this form is constructed; the indexer gives null if no open
        /// form has that name.
        /// </summary>
        FormMenu frmana = (FormMenu)Application.OpenForms["FormMenu"];
        public FormPerakendePosSatisFisleri()
        {
            InitializeComponent();
            // Sets the UI culture of the current thread to Turkish, so culture-dependent text
            // produced on this thread follows it.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("tr");
        }
        /// <summary>
        /// Handles the grid layout in one of three modes: save wins if both flags are true, sil
        /// deletes the stored layout, and both false restores it. The active filter is cleared
        /// first when the user does not keep filters, whatever the mode.
        /// </summary>
        private void gridlayoutduzenle(bool save, bool sil)
        {
            if (FormMenu.AktifKullanici.FormFiltreleriSakla == false)
            {
                gridViewliste.ActiveFilter.Clear();
            }
            DevExpress.Utils.OptionsLayoutGrid _LayoutOptionsGrid = new DevExpress.Utils.OptionsLayoutGrid();
            _LayoutOptionsGrid.Reset();
            _LayoutOptionsGrid.Columns.StoreAllOptions = true;
            _LayoutOptionsGrid.Columns.StoreAppearance = true;
            _LayoutOptionsGrid.Columns.StoreLayout = true;
            _LayoutOptionsGrid.StoreAllOptions = true;
            _LayoutOptionsGrid.StoreAppearance = true;
            _LayoutOptionsGrid.StoreDataSettings = true;
            _LayoutOptionsGrid.StoreVisualOptions = true;
            // Registry key is per form name, so each form keeps its own column layout under the
            // same parent key.
            string layoutkey = "HKEY_CURRENT_USER\\Software\\" + "EvroRel\\OtomasyonSistemleri" + "\\GridReportLayout\\" + this.Name;
            if (save)
            {
                gridViewliste.SaveLayoutToRegistry(layoutkey, _LayoutOptionsGrid);
                Kutuphanem.Utilty.FormAyarlariniRegeditteSakla("EvroRel\\OtomasyonSistemleri", this, true);
            }
            else if (sil)
            {
                // Deletion takes the parent key and the form name separately, so only this form's
                // layout entry is targeted.
                regeditislem.regsil("Software\\" + "EvroRel\\OtomasyonSistemleri" + "\\GridReportLayout\\", this.Name);
            }
            else
            {
                gridViewliste.RestoreLayoutFromRegistry(layoutkey, _LayoutOptionsGrid);
                Kutuphanem.Utilty.FormAyarlariniRegedittenGetir("EvroRel\\OtomasyonSistemleri", this, true);
            }
        }
        private void FormFirmaKrediKarti_Load(object sender, EventArgs e)
        {
            // The grid is filled before the layout is restored, so the saved column settings apply
            // to columns that already exist.
            listele();
            // When column resetting is requested globally the saved layout is not applied and the
            // grid keeps the columns built from the data source.
            if (!FormMenu.GridKolonlarınıYenidenAyarla)
            {
                gridlayoutduzenle(false, false);
            }
            if (FormMenu.TicariProgramTuru == 1)
            {
                lobject = new SellaRix.LobjectYeni();
                // Company and period numbers come in as strings and are converted with
                // Convert.ToInt32, which throws on non-numeric text.
                lobject.Baglan(FormMenu.TicariProgramKullanici, FormMenu.TicariProgramSifre, Convert.ToInt32(FormMenu.SirketNo), Convert.ToInt32(FormMenu.BolumNo), false, true);
                // A failed connection only shows a warning; the form stays open and Kaydet will
                // still try to use lobject.
                if (!lobject.Baglandi) { FormMesaj.ShowBox("Logo İle Bağlantı Kurulamadı.", "Dikkat", 10, FormMesaj.MesajTuru.Hata); }
            }
        }
        /// <summary>
        /// Reloads the whole receipt table on each call and tries to keep the previously focused
        /// row in focus.
        /// </summary>
        public void listele()
        {
            try
            {
                seciliindexsatiri = gridViewliste.FocusedRowHandle;
            }
            catch
            {

            }
            using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
            {
                // No where clause: posted, unposted and cancelled receipts are all listed.
                var LinqToEntities = from satinalmafrm in entity.PerakendePosFisleri select satinalmafrm;
                DataTable gridtablo = new DataTable();
                gridtablo = Kutuphanem.EntityGerecleri.LINQToDataTable(LinqToEntities);
                // Replacing DataSource rebuilds the rows, which is why the saved focus handle is
                // reapplied right after.
                gridControlListe.DataSource = gridtablo;
                try
                {
                    // If setting the old handle throws, one row above is tried, and if that throws
                    // too the last row of the new table is focused.
                    gridViewliste.FocusedRowHandle = seciliindexsatiri;
                }
                catch
                {
                    try
                    {
                        //eğer birden fazla satır silindiyse
                        gridViewliste.FocusedRowHandle = seciliindexsatiri - 1;
                    }
                    catch
                    {
                        //en son satıra seçim yapılır
                        gridViewliste.FocusedRowHandle = gridtablo.Rows.Count - 1;
                    }
                }
                // Column widths are refitted to the content after every load; ColumnAutoWidth is
                // off in the designer, so these widths stay and the grid scrolls sideways when
                // needed.
                gridViewliste.BestFitColumns();
            }
        }
        private void gridViewliste_MouseUp(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Right)
            {
                // A right click outside a data cell hides the menu, so row actions are offered
                // only when a row is under the pointer.
                if (!info.InRowCell) contextMenuStrip1.Visible = false;
                else contextMenuStrip1.Visible = true;
            }
        }
        private void FormFirmaKrediKarti_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Deciding here means the reset item's flag is honoured even though the form is
            // closing through the normal path.
            if (formayarlarisilinsin)
            {
                //formda yapılan ufak tefek ayarlar silinir.
                gridlayoutduzenle(false, true);
            }
            else
            {
                //formda yapılan ufak tefek ayarlar kaydedilir.
                gridlayoutduzenle(true, false);
            }
            try
            {
                // The connection is only closed when it was opened in Load; any error while
                // disconnecting is swallowed so closing continues.
                if (FormMenu.TicariProgramTuru == 1)
                {
                    lobject.BaglantiKes();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Posts the focused receipt through Kaydet. Its bool result is not used and the grid is
        /// not reloaded, so the posted state shown changes only after the next listele.
        /// </summary>
        private void düzenleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Group rows and the new-item row have negative handles, so this keeps the action to
            // real data rows.
            if (gridViewliste.FocusedRowHandle > -1)
            {
                try
                {
                    int id = Convert.ToInt32(gridViewliste.GetRowCellValue(gridViewliste.FocusedRowHandle, "Id").ToString());
                    Kaydet(id);
                }
                catch
                {

                }
            }

        }

        private void navBarItemDuzenle_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            düzenleToolStripMenuItem.PerformClick();
        }

        private void navBarItemExcel_LinkPressed(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {

        }

        /// <summary>
        /// The nav bar export, PDF and print links simply trigger the context-menu items of the
        /// same job.
        /// </summary>
        private void navBarItemExcel_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            listeyiKaydetToolStripMenuItem.PerformClick();
        }

        private void navBarItemPdfKaydet_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            kaydetPdfToolStripMenuItem.PerformClick();
        }

        private void navBarItemYazdir_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            listeyiYazdırToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// Exports the grid as shown, with its current columns and filter, to an xlsx file.
        /// </summary>
        private void listeyiKaydetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Excel Dosyası (2007-2013) (*.xlsx)|*.xlsx";
            save.ShowDialog();
            save.Title = "Excel Dosyası (2007-2013 Formatı) Olarak Kaydet.";
            // On cancel FileName is an empty string rather than null, so the export is still
            // attempted and any exception it raises is reported with the cancelled message.
            if (save.FileName != null)
            {
                try
                {
                    gridControlListe.ExportToXlsx(save.FileName);
                }
                catch
                {
                    Kutuphanem.messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        private void kaydetPdfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Pdf Dosyası (Adobe Reader) (*.pdf)|*.pdf";
            save.ShowDialog();
            save.Title = "Pdf Dosyası (Adobe Reader) Olarak Kaydet.";
            if (save.FileName != null)
            {
                try
                {
                    gridControlListe.ExportToPdf(save.FileName);
                }
                catch
                {
                    Kutuphanem.messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        private void listeyiYazdırToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the grid's ribbon print preview, from which the user prints or exports.
            gridControlListe.ShowRibbonPrintPreview();
        }

        private void yenileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listele();
        }

        private void rehberDüzeniniSıfırlaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting the flag before Close makes FormClosing delete the stored layout, so the
            // next opening starts from the default grid.
            formayarlarisilinsin = true;
            Close();
        }

        private void navBarItemAktar_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            düzenleToolStripMenuItem.PerformClick();
        }

        private void navBarItemIncele_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            inceleToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// Loads every detail line whose FisId equals the focused receipt's Id and shows them in a
        /// modal FormIncele; nothing is changed.
        /// </summary>
        private void inceleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridViewliste.FocusedRowHandle > -1)
            {
                try
                {
                    int id = Convert.ToInt32(gridViewliste.GetRowCellValue(gridViewliste.FocusedRowHandle, "Id").ToString());
                    using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
                    {
                        var LinqToEntities = from fis in entity.PerakendePosDetaylari where fis.FisId == id select fis;
                        System.Data.DataTable gridtablo = new System.Data.DataTable();
                        gridtablo = Kutuphanem.EntityGerecleri.LINQToDataTable(LinqToEntities);
                        FormIncele frmincele = new FormIncele();
                        frmincele.GelenTablo = gridtablo;
                        frmincele.ShowDialog();
                    }
                }
                catch
                {

                }
            }
        }

        private void aktarılmayanlarınTümünüAktarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Row handles 0 to DataRowCount-1 are the data rows in the grid's current sort and
            // filter order. Every data row is posted, whether or not it is shown on screen. The
            // per-row catch keeps one failing receipt from stopping the rest.
            for (int i = 0; i != gridViewliste.DataRowCount; i++)
            {
                if (gridViewliste.IsDataRow(i))
                {
                    try
                    {
                        int id = Convert.ToInt32(gridViewliste.GetRowCellValue(i, "Id").ToString());
                        // Kaydet returns false for receipts whose Aktarildi is already true, so
                        // running this loop again does not post those receipts a second time. The
                        // grid is not reloaded afterwards.
                        Kaydet(id);
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Marks the focused receipt as cancelled and reloads the grid.
        /// </summary>
        private void iptalEtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridViewliste.FocusedRowHandle > -1)
            {
                try
                {
                    int id = Convert.ToInt32(gridViewliste.GetRowCellValue(gridViewliste.FocusedRowHandle, "Id").ToString());
                    using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
                    {
                        // SingleOrDefault throws if more than one receipt has this Id; that
                        // exception ends up in the empty catch and nothing is saved.
                        PerakendePosFisleri fis = entity.PerakendePosFisleri.Where(f => f.Id == id).SingleOrDefault();
                        if (fis != null)
                        {
                            fis.Iptal = true;
                        }
                        // SaveChanges runs even when no receipt was found; with nothing changed it
                        // writes nothing.
                        entity.SaveChanges();
                        listele();
                    }
                }
                catch
                {

                }
            }
        }

        private void navBarItemIptal_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            iptalEtToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// Clears the cancelled flag of the focused receipt; it is the reverse of
        /// iptalEtToolStripMenuItem_Click.
        /// </summary>
        private void iptaşlGeriAlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridViewliste.FocusedRowHandle > -1)
            {
                try
                {
                    int id = Convert.ToInt32(gridViewliste.GetRowCellValue(gridViewliste.FocusedRowHandle, "Id").ToString());
                    using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
                    {
                        PerakendePosFisleri fis = entity.PerakendePosFisleri.Where(f => f.Id == id).SingleOrDefault();
                        if (fis != null)
                        {
                            fis.Iptal = false;
                        }
                        entity.SaveChanges();
                        listele();
                    }
                }
                catch
                {

                }
            }
        }

        private void navBarItemTumunuAktar_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            aktarılmayanlarınTümünüAktarToolStripMenuItem.PerformClick();
        }
        /// <summary>
        /// Posts one receipt as an invoice and returns true only when the receipt exists, is not
        /// yet posted and FaturaKayitEkle succeeds. Exceptions are not caught here, so callers'
        /// catch blocks absorb them.
        /// </summary>
        private bool Kaydet(int id)
        {
            //eğer kayıt aktarılmadıysa
            using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
            {
                PerakendePosFisleri perakendefis = entity.PerakendePosFisleri.Where(f => f.Id == id).FirstOrDefault();
                if (perakendefis != null)
                {
                    // Null and false both count as not posted; only true stops a second posting.
                    if (perakendefis.Aktarildi != true)
                    {
                        SellaRix.LobjectYeni.Fatura lobject_fatura = new SellaRix.LobjectYeni.Fatura();

                        // Description is "Tur ", the long date, a space, the short time and then
                        // the receipt's own Aciklama with no separator, all using the current
                        // culture's date formats.
                        lobject_fatura.Aciklama = "Tur " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToShortTimeString() + perakendefis.Aciklama;
                        lobject_fatura.Ambar = 12;//12 depo
                        lobject_fatura.BelgeNo = "TUR";
                        lobject_fatura.CariHesapMuhasebeKodu = "";
                        lobject_fatura.CariKodu = perakendefis.CariKodu;
                        lobject_fatura.RaporDoviz = 1;//raporlama karşılığı
                        lobject_fatura.No = "~"; //Fatura No Otomatik fonksiyonu Kodu
                        lobject_fatura.OzelKodu = "YY";//Hesap Özel fonksiyonu Kodu YÜ/ YD/ YY
                        // Tarih.Value throws when the receipt has no date, which aborts the
                        // posting of this receipt.
                        lobject_fatura.Tarih = perakendefis.Tarih.Value;
                        //      kalemler ekleme >lobject_fatura.Kalemler
                        var satirlar = entity.PerakendePosDetaylari.Where(kal => kal.FisId == id);
                        foreach (PerakendePosDetaylari satir in satirlar.ToList())
                        {
                            // The defaults of 1 and 0 are kept only when the conversion throws; a
                            // value that converts succeeds and replaces them.
                            double miktar = 1;
                            try
                            {
                                miktar = Convert.ToDouble(satir.Miktar);
                            }
                            catch
                            {
                            }
                            double geneltutar = 0;
                            try
                            {
                                geneltutar = Convert.ToDouble(satir.GenelTutar);
                            }
                            catch
                            {
                            }
                            // Unit price is derived from the line total so that price times
                            // quantity gives back GenelTutar; for example GenelTutar 30 and Miktar
                            // 4 give 7.5.
                            double fiyat = geneltutar / miktar;
                            // A zero total gives 0, a zero quantity gives Infinity (30 / 0) or NaN
                            // (0 / 0); in all these cases the stored unit price BrmFiyat is used
                            // instead.
                            if (fiyat == 0 || Double.IsNaN(fiyat) || Double.IsInfinity(fiyat))
                            {
                                // This conversion has no catch of its own, so a failure here
                                // aborts the whole receipt.
                                fiyat = Convert.ToDouble(satir.BrmFiyat);
                            }
                            double kdvoran = 0;
                            try
                            {
                                kdvoran = Convert.ToDouble(satir.KdvOran);
                            }
                            catch
                            {
                            }
                            SellaRix.LobjectYeni.FaturaKalem fatlin = new SellaRix.LobjectYeni.FaturaKalem();
                            fatlin.MalzemeKodu = satir.MalzemeKodu;
                            fatlin.Aciklama = "";
                            fatlin.Ambar = 12;//12 depo
                            fatlin.Cevrim1 = 1;
                            fatlin.Cevrim2 = 1;
                            fatlin.Fiyat = fiyat;
                            fatlin.KdvOrani = kdvoran;
                            fatlin.Miktar = miktar;
                            // Reads the unit code of the item's first unit line (LINENR 1) from
                            // the company's tables, whose names are built from SirketNo; single
                            // quotes in the material code are doubled so they stay inside the SQL
                            // literal, and a null code becomes an empty literal.
                            fatlin.Birimkodu = SellaRix.sqlsorgularım_logo.sqloku_sorgu(@" SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + @"_UNITSETL WHERE LOGICALREF=(SELECT TOP 1 UNITLINEREF FROM LG_" + FormMenu.SirketNo + @"_ITMUNITA WHERE LINENR=1 AND ITEMREF=(select LOGICALREF FROM LG_" + FormMenu.SirketNo + @"_ITEMS WHERE CODE='" + (fatlin.MalzemeKodu ?? "").Replace("'", "''") + @"') ) ", true);
                            lobject_fatura.Kalemler.Add(fatlin);
                        }
                        // The result alone decides whether the receipt is marked as posted below.
                        bool sonuc = lobject.FaturaKayitEkle(lobject_fatura, 0, 0, 7, true);
                        if (sonuc)
                        {
                            // The receipt is still tracked by this context, so SaveChanges writes
                            // the posted flag and time together.
                            perakendefis.Aktarildi = true;
                            perakendefis.AktarimZamani = DateTime.Now;
                            entity.SaveChanges();
                        }
                        return sonuc;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Resets the posted flag of the focused receipt so Kaydet will post it again;
        /// AktarimZamani is left as it was.
        /// </summary>
        private void aktarılmadıYapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridViewliste.FocusedRowHandle > -1)
            {
                try
                {
                    int id = Convert.ToInt32(gridViewliste.GetRowCellValue(gridViewliste.FocusedRowHandle, "Id").ToString());
                    using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
                    {
                        PerakendePosFisleri perakendefis = entity.PerakendePosFisleri.Where(f => f.Id == id).FirstOrDefault();
                        if (perakendefis != null)
                        {
                            // A receipt that is not posted is left untouched and the grid is not
                            // reloaded.
                            if (perakendefis.Aktarildi == true)
                            {
                                //sadece aktarıldı durumu 1 ise geri alınır.
                                perakendefis.Aktarildi = false;
                                entity.SaveChanges();
                                listele();
                            }
                        }
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Sends the focused receipt's lines to the cash register integration form and marks the
        /// receipt's note. SingleOrDefault throws when several parameter rows have Turu 1, and a
        /// missing row makes the next property access throw; both end in the empty catch.
        /// </summary>
        private void yazarkasayaGönderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridViewliste.FocusedRowHandle > -1)
            {
                try
                {
                    int id = Convert.ToInt32(gridViewliste.GetRowCellValue(gridViewliste.FocusedRowHandle, "Id").ToString());
                    using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
                    {
                        perakende = entity.PerakendeParametre.Where(p => p.Turu == 1).SingleOrDefault();

                        #region kasaya satış
                        PerakendePosFisleri perakendefis = entity.PerakendePosFisleri.Where(f => f.Id == id).FirstOrDefault();
                        if (perakendefis != null)
                        {
                            // Only integration type 1 asks for payment and builds the product
                            // list; for any other type only the note below is written.
                            if (perakende.YazarkasaEntegrasyonuTuru == 1)
                            {
                                //bunun değeri bir ise online entegrasyon yazarkasaya gönderilir.
                                string sonuc = FormMesaj.ShowBox("Ödeme Şekli Nakit mi? Kredi Kartı mı ?", "Ödeme Türü Seçiniz!", 999, System.Drawing.Color.Black, "Nakit", "Kredi Kartı", FormMesaj.MesajTuru.Soru);

                                List<HuginUrun> urunler = new List<HuginUrun>();
                                var satirlar = entity.PerakendePosDetaylari.Where(kal => kal.FisId == id);
                                decimal toplamtutar = new decimal();
                                toplamtutar = 0;
                                foreach (PerakendePosDetaylari satir in satirlar.ToList())
                                {
                                    HuginUrun urun = new HuginUrun();
                                    urun.Barkod = satir.MalzemeKodu;
                                    try
                                    {
                                        // Register price is the unit price times UsdKuru, for
                                        // example 2.5 × 30 = 75; if either value is null, .Value
                                        // throws and the price is left unset.
                                        urun.Fiyat = satir.BrmFiyat.Value * perakende.UsdKuru.Value;
                                    }
                                    catch
                                    {

                                    }
                                    // Prices under 0.01 are raised to 0.01.
                                    if (urun.Fiyat < 0.01M)
                                    {
                                        urun.Fiyat = 0.01M;
                                    }
                                    // A null quantity throws here outside any inner catch, so the
                                    // whole send stops before the integration form is shown.
                                    urun.Miktar = satir.Miktar.Value;
                                    try
                                    {
                                        toplamtutar = toplamtutar + (urun.Fiyat * urun.Miktar);
                                    }
                                    catch
                                    {

                                    }
                                    // A whole quantity such as 2 marks a counted item, while a
                                    // fractional one such as 1.25 marks a weighed item.
                                    if (Math.Round(urun.Miktar) == urun.Miktar)
                                    {
                                        //tartılamaz
                                        urun.TartiliUrun = false;
                                    }
                                    else
                                    {
                                        //tartılır
                                        urun.TartiliUrun = true;
                                    }

                                    string malzemekodu = (satir.MalzemeKodu ?? "").Replace("'", "''");
                                    string urunadi = SellaRix.sqlsorgularım_logo.sqloku_sorgu(@" SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + @"_ITEMS WHERE  CODE='" + malzemekodu + @"'  ", true);
                                    double kdvorani = 0;
                                    try
                                    {
                                        // A failed lookup or a value that does not convert leaves
                                        // the rate at 0, which selects the rate 0 department.
                                        kdvorani = Convert.ToDouble(SellaRix.sqlsorgularım_logo.sqloku_sorgu(@" SELECT TOP 1 VAT FROM LG_" + FormMenu.SirketNo + @"_ITEMS WHERE  CODE='" + malzemekodu + @"'  ", true));
                                    }
                                    catch
                                    {

                                    }
                                    urun.UrunAdi = urunadi;
                                    // Rates 0, 1, 8 and 18 map to their own configured
                                    // departments; any other rate, such as 20, falls back to the
                                    // rate 1 department.
                                    if (kdvorani == 0)
                                    {
                                        urun.DepartmanNo = Convert.ToInt32(perakende.YazarkasaKdvDepertman0);
                                    }
                                    else if (kdvorani == 1)
                                    {
                                        urun.DepartmanNo = Convert.ToInt32(perakende.YazarkasaKdvDepertman1);
                                    }
                                    else if (kdvorani == 8)
                                    {
                                        urun.DepartmanNo = Convert.ToInt32(perakende.YazarkasaKdvDepertman8);
                                    }
                                    else if (kdvorani == 18)
                                    {
                                        urun.DepartmanNo = Convert.ToInt32(perakende.YazarkasaKdvDepertman18);
                                    }
                                    else
                                    {
                                        urun.DepartmanNo = Convert.ToInt32(perakende.YazarkasaKdvDepertman1);
                                    }
                                    // Only lines priced above 0.01 are sent, so a line held at the
                                    // 0.01 floor is not added to urunler.
                                    if (urun.Fiyat > 0.01M)
                                    {
                                        urunler.Add(urun);
                                    }
                                }
                                FormHuginOnlineEntegrasyon frmonlineent = new FormHuginOnlineEntegrasyon();
                                // The integration form is shown without blocking, and the sale is
                                // sent through it right after.
                                frmonlineent.Show();
                                // The first button of the question box, Nakit, returns "1"; any
                                // other answer is sent as a card payment.
                                if (sonuc == "1")
                                {
                                    frmonlineent.SatisYapJson(urunler, true, false, toplamtutar,true,false);
                                    perakendefis.OdemeSekliYazi = "Nakit";
                                }
                                else
                                {
                                    perakendefis.OdemeSekliYazi = "Kredi Kartı";
                                    frmonlineent.SatisYapJson(urunler, false, true, toplamtutar,true,false);
                                }
                               
                            }
                            // Runs for every receipt that was found, whether or not the
                            // integration branch ran, and replaces the note that Kaydet would put
                            // into the invoice description.
                            perakendefis.Aciklama = "YAZARKASAYENIDEN BASILDI";
                            entity.SaveChanges();
                        }
                        #endregion
                    }

                }
                catch
                {
                }
            }
        }
    }
}

/*
 * Handles the list grid's context menu, export and print, and two popups: a payment plan and a
 * bank/payment-method view for the document in the focused list row. Opening either popup reads
 * SiparisId and IhracatId from that row into form fields. A positive IhracatId takes precedence
 * over SiparisId in every branch that checks both. The plan popup lists DisTicaretOdemeTakibi rows
 * for that document, adds rows together with a DisTicaretOnayAkisi approval entry, and deletes
 * rows. Selecting a plan row stores its Id in OdemeHareketId and enables saving, which marks the
 * payment as received only once YonetimOnayladi is true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Kutuphanem;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using SeltaNo;
using System.Data.SqlClient;
using LanneDex.DisTicaret.Yeni;

namespace LanneDex.DisTicaret.Yeni
{
    public partial class FormOdemeTakibi : Form
    {
        /// <summary>
        /// On a right-click, the hit test decides visibility: the context menu is shown only over a
        /// data cell and hidden elsewhere. Other mouse buttons leave its visibility unchanged.
        /// </summary>
        private void gridViewliste_MouseUp(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Right)
            {
                if (!info.InRowCell)
                    contextMenuStrip1.Visible = false;
                else contextMenuStrip1.Visible = true;
            }
        }

        private void silToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs while the form is closing and passes true to gridlayoutduzenle; closing is never
        /// cancelled here.
        /// </summary>
        private void FormFirmaKrediKarti_FormClosing(object sender, FormClosingEventArgs e)
        {
            gridlayoutduzenle(true);
        }

        private void navBarItemExcel_LinkPressed(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {

        }

        /// <summary>
        /// The nav bar items call PerformClick on the matching menu items, so the nav bar and the
        /// context menu share one code path for each action.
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
        /// Exports everything bound to gridControlListe to an .xlsx file at the path chosen in the
        /// dialog. Any exception thrown by the export is caught and reported with a save-cancelled
        /// message instead of propagating.
        /// </summary>
        private void listeyiKaydetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Excel Dosyası (2007-2013) (*.xlsx)|*.xlsx";
            save.ShowDialog();
            save.Title = "Excel Dosyası (2007-2013 Formatı) Olarak Kaydet.";
            if (save.FileName != null)
            {
                try
                {
                    gridControlListe.ExportToXlsx(save.FileName);
                }
                catch
                {
                    messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        /// <summary>
        /// Same flow as the Excel export, but writes gridControlListe to a PDF file; export
        /// exceptions are caught and reported the same way.
        /// </summary>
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
                    messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        /// <summary>
        /// Opens the ribbon print preview for gridControlListe, from which the user can print or
        /// export.
        /// </summary>
        private void listeyiYazdırToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gridControlListe.ShowRibbonPrintPreview();
        }

        private void onaylaToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Binds the payment-plan grid for the current document. A positive IhracatId filters by
        /// IhracatFisiId; otherwise a positive SiparisId filters by UretimSiparisId. When neither
        /// is positive, an empty DataTable is bound, which clears gridControlOdemeler. The
        /// conversion runs inside the using block, while the context is still open.
        /// </summary>
        void OdemeDetayListele()
        {
            using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
            {
                DataTable listeson = new DataTable();
                if (this.IhracatId > 0)
                { 
                    var liste1 = db.DisTicaretOdemeTakibi.Where(od => od.IhracatFisiId == this.IhracatId);
                    listeson = EntityGerecleri.LINQToDataTable(liste1);
                }
                else if (this.SiparisId > 0)
                {
                    var liste2 = db.DisTicaretOdemeTakibi.Where(od => od.UretimSiparisId == this.SiparisId);
                    listeson = EntityGerecleri.LINQToDataTable(liste2); 
                }             
                gridControlOdemeler.DataSource = listeson;
            }
        }

        /// <summary>
        /// Reloads the main list through listele, the same call made after a plan row is added or
        /// deleted.
        /// </summary>
        private void yenileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listele();
        }

        /// <summary>
        /// Adds one payment-plan row for the current document. First the amount is parsed and the
        /// due date taken, then customer and currency data are copied from the source document. The
        /// row is saved, and an approval record that points at its new Id is saved after it. If
        /// neither id is positive or the source record is not found, the row is still inserted with
        /// only DovizTutar and Tarih set.
        /// </summary>
        private void simpleButtonPlanaEkle_Click(object sender, EventArgs e)
        {
            using( OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
            {
                DisTicaretOdemeTakibi yeni = new DisTicaretOdemeTakibi();
                try
                {
                    // DovizTutar is zeroed first. Text that Convert.ToDecimal cannot parse
                    // under the current culture is reported and stops the insert.
                    yeni.DovizTutar = 0;
                    yeni.DovizTutar = Convert.ToDecimal(textEditTutar.Text);
                }
                catch (Exception ex)
                {
                    FormMesaj.ShowBox("Hata Oluştu :" + ex.Message, "Hata Oluştu", 100, System.Drawing.Color.Red, FormMesaj.MesajTuru.Hata);
                    return;
                }
                // The due date comes straight from dateEditVade, which
                // ödemePlanıToolStripMenuItem_Click resets to today each time the popup opens.
                yeni.Tarih = dateEditVade.DateTime;
                // In this branch UretimSiparisId also takes SiparisId, which may be positive at
                // the same time. The order branch below always stores IhracatId as 0.
                if (this.IhracatId > 0)
                {
                    popupContainerControl1.Show();
                    var ihracat = db.DisTicaretIhracatFisleri.Where(i => i.Id == this.IhracatId).FirstOrDefault();
                    if ( ihracat != null)
                    {
                        yeni.CariAdi = ihracat.CariHesapAdi;
                        yeni.Aciklama = "";
                        yeni.CariKodu = ihracat.CariHesapKodu;
                        yeni.DovizKuru = ihracat.DovizKuru;
                        yeni.DovizTuruYazi = ihracat.DovizTuru;
                        yeni.IhracatFisiId = IhracatId;
                        yeni.UretimSiparisId = SiparisId;
                        yeni.OdemeGeldi = false;
                        yeni.TicariLogref = 0;
                        // A null or zero rate is treated as a lira amount, so the currency text is
                        // overwritten with "TRY". Example: DovizTutar 1000 and DovizKuru 32.5 give
                        // TlTutar 32500. DovizTutar 1000 and DovizKuru null give TlTutar 1000 and
                        // "TRY".
                        if( yeni.DovizKuru == 0 || yeni.DovizKuru == null)
                        {
                            yeni.TlTutar = yeni.DovizTutar;
                            yeni.DovizTuruYazi = "TRY";
                        }
                        else
                        {
                            yeni.TlTutar = yeni.DovizTutar * yeni.DovizKuru;
                        }
                        yeni.YonetimOnayladi = false;
                    }
                }
                else if (this.SiparisId > 0)
                {
                    popupContainerControl1.Show();
                    var ihracat = db.UretimSiparisi.Where(i => i.Id == this.SiparisId).FirstOrDefault();
                    if (ihracat != null)
                    {
                        yeni.CariAdi = ihracat.CariAdi;
                        yeni.Aciklama = "";
                        yeni.CariKodu = ihracat.CariKodu;
                        yeni.DovizKuru = ihracat.DovizKuru;
                        yeni.DovizTuruYazi = ihracat.DovizTuru;
                        yeni.IhracatFisiId = 0;
                        yeni.UretimSiparisId = SiparisId;
                        yeni.OdemeGeldi = false;
                        yeni.TicariLogref = 0;
                        // Same conversion rule as in the export branch: a missing or zero rate
                        // keeps the amount unchanged and marks it "TRY".
                        if (yeni.DovizKuru == 0 || yeni.DovizKuru == null)
                        {
                            yeni.TlTutar = yeni.DovizTutar;
                            yeni.DovizTuruYazi = "TRY";
                        }
                        else
                        {
                            yeni.TlTutar = yeni.DovizTutar * yeni.DovizKuru;
                        }
                        yeni.YonetimOnayladi = false;
                    }
                }
                db.DisTicaretOdemeTakibi.Add(yeni);
                // This first SaveChanges must run before the approval record is built, because it
                // is what fills yeni.Id, which becomes BelgeId.
                db.SaveChanges();

                // Approval entry for the new plan row, created unapproved with an empty approver
                // and stamped with the active user and the current time. Modul is fixed at 4 for
                // these entries.
                DisTicaretOnayAkisi onact = new DisTicaretOnayAkisi();
                onact.BelgeId = yeni.Id;
                onact.Modul = 4;
                onact.Onay = false;
                onact.OnayaGitmeZamani = DateTime.Now;
                onact.OnayaGonderen = FormMenu.AktifKullanici.AdiSoyadi;
                // The reason text follows the same IhracatId-first rule. If neither id is
                // positive, OnayGereksinimNedeni is left unset.
                if (this.IhracatId > 0)
                {
                    onact.OnayGereksinimNedeni = yeni.CariAdi + " Firmanın " + yeni.Aciklama + " İhracat Fişine Ödeme Planı Ekledim.";
                }
                else if (this.SiparisId > 0)
                {
                    onact.OnayGereksinimNedeni = yeni.CariAdi + " Firmaya " + yeni.Aciklama + " Sipariş Fişine Ödeme Planı Ekledim.";
                }
                onact.Onaylayan = "";
                db.DisTicaretOnayAkisi.Add(onact);
                db.SaveChanges();
                // Both grids are refreshed so the main list and the popup's plan list show the new
                // row.
                listele();
                OdemeDetayListele();

            }
        }

        /// <summary>
        /// Deletes the focused plan row after confirmation; only a dialog result of "1" removes it.
        /// Its Id is also stored in OdemeHareketId. A null or non-numeric Id cell fails in the
        /// outer try and is reported with ex.Message. Database errors are reported with the full
        /// ex.ToString() text.
        /// </summary>
        private void simpleButtonPlanSil_Click(object sender, EventArgs e)
        {
            if (gridViewodeme.FocusedRowHandle > -1)
            {
                try
                {
                    int id = Convert.ToInt32(gridViewodeme.GetRowCellValue(gridViewodeme.FocusedRowHandle, "Id").ToString());
                    OdemeHareketId = id;
                    try
                    {
                        OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities();
                        if (id > 0)
                        {
                            var silinecek = db.DisTicaretOdemeTakibi.Where(o => o.Id == id).FirstOrDefault();
                            string sonuc = FormMesaj.ShowBox(" Ödeme Takip Silinsinmi? ", "Dikkat ?", 100, System.Drawing.Color.Red, "Sil", "İptal", FormMesaj.MesajTuru.Soru);

                            // Any other dialog result leaves the row and both grids untouched.
                            if (sonuc == "1")
                            {
                                db.DisTicaretOdemeTakibi.Remove(silinecek);
                                db.SaveChanges();
                                listele();
                                OdemeDetayListele();
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        string sonuc = FormMesaj.ShowBox("Hata Oluştu :" + ex.ToString(), "Hata Oluştu", 100, System.Drawing.Color.Red, FormMesaj.MesajTuru.Hata);
                    }
                }
                catch (Exception ex)
                {
                    string a;
                    a = FormMesaj.ShowBox("Hata Oluştu :" + ex.Message, "Hata Oluştu", 100, System.Drawing.Color.Red, FormMesaj.MesajTuru.Hata);
                    if (a.Equals("1"))
                    {
                    }
                    if (a.Equals("2"))
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Stores the focused plan row's Id for simpleButtonodemeKaydet_Click. The lookup and save
        /// button are enabled whether or not a row is focused. If reading the Id fails or no row is
        /// focused, OdemeHareketId keeps its previous value, and the save acts on that earlier row.
        /// </summary>
        private void simpleButtonOdemeGeldi_Click(object sender, EventArgs e)
        {
            if (gridViewodeme.FocusedRowHandle > -1)
            {
                try
                {
                    int OdemeId = Convert.ToInt32(gridViewodeme.GetRowCellValue(gridViewodeme.FocusedRowHandle, "Id").ToString());
                    OdemeHareketId = OdemeId;
                }
                catch (Exception ex)
                {
                    string a;
                    a = FormMesaj.ShowBox("Hata Oluştu :" + ex.Message, "Hata Oluştu", 100, System.Drawing.Color.Red, FormMesaj.MesajTuru.Hata);
                    if (a.Equals("1"))
                    {
                    }
                    if (a.Equals("2"))
                    {
                    }
                }
            }
            gridLookUpEdit1.Enabled = true;
            simpleButtonodemeKaydet.Enabled = true; 
        }

        /// <summary>
        /// Marks the plan row in OdemeHareketId as paid and links it to a value from
        /// gridLookUpEdit1. An empty lookup shows a warning but does not stop the save. Nothing
        /// happens when OdemeHareketId is 0 or less.
        /// </summary>
        private void simpleButtonodemeKaydet_Click(object sender, EventArgs e)
        {
            if (gridLookUpEdit1.EditValue == null)
            {                
                string a = FormMesaj.ShowBox("Ticari Program Ödeme Seçimi Yapılmadan Devam Ettiniz.!", "Ticari Program Bağlantısı", 100, System.Drawing.Color.Red, FormMesaj.MesajTuru.Bilinmeyen);
            }
            try
            {
                OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities();
                if (OdemeHareketId > 0)
                {
                    var guncelle = db.DisTicaretOdemeTakibi.Where(o => o.Id == OdemeHareketId).FirstOrDefault();

                    if (guncelle != null)
                    {
                        // The comparison with true treats both null and false as not approved, so
                        // the user is told to request approval and nothing is saved.
                        if (guncelle.YonetimOnayladi != true)
                        {
                            FormMesaj.ShowBox("Ödeme Takip Planı İçin Yönetim Onayı Gerekli!", "Önce Onay İsteyiniz!", 999, FormMesaj.MesajTuru.Hata);                            
                            return;
                        }
                    }

                    guncelle.OdemeGeldi = true;                    
                    try
                    {
                        // The unboxing cast needs a boxed int. A null EditValue or any other type
                        // throws, and TicariLogref falls back to 0. Example: EditValue 1234 stores
                        // 1234; null stores 0.
                        guncelle.TicariLogref = (int)gridLookUpEdit1.EditValue;
                    }
                    catch
                    {
                        guncelle.TicariLogref = 0;
                    }
                    db.SaveChanges();                    
                }
            }
            catch (Exception ex)
            {
                string sonuc = FormMesaj.ShowBox("Hata Oluştu :" + ex.ToString(), "Hata Oluştu", 100, System.Drawing.Color.Red, FormMesaj.MesajTuru.Hata);
            }
        }

        /// <summary>
        /// Opens the payment-plan popup for the focused list row. It sets the document ids, shows
        /// the document number and customer in labelControlSiparisNo, resets the due date and loads
        /// the existing plan rows. The popup is shown at the end even when no row is focused, and
        /// then the ids from the last use are kept.
        /// </summary>
        private void ödemePlanıToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridViewliste.FocusedRowHandle > -1)
            {
                try
                {
                    // Each id is reset to 0 before parsing, so a null or non-numeric cell leaves 0
                    // rather than the previous row's value. The later "> 0" checks depend on this.
                    SiparisId = 0;                    
                    try
                    {
                        SiparisId = Convert.ToInt32(gridViewliste.GetRowCellValue(gridViewliste.FocusedRowHandle, "SiparisId").ToString());
                    }
                    catch { }
                    // A row can carry both ids; IhracatId is read second, but every branch below
                    // checks it first, so it takes precedence.
                    IhracatId = 0;
                    try
                    {
                        IhracatId = Convert.ToInt32(gridViewliste.GetRowCellValue(gridViewliste.FocusedRowHandle, "IhracatId").ToString());
                    }
                    catch { }
                    try
                    {
                        OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities();
                        if (this.IhracatId > 0)
                        {
                            popupContainerControl1.Show();
                            var ihracat = db.DisTicaretIhracatFisleri.Where(i => i.Id == this.IhracatId).FirstOrDefault();
                            if (ihracat != null)
                            {
                                labelControlSiparisNo.Text = ihracat.No + " " + ihracat.CariHesapAdi;
                            }
                        }
                        else if (this.SiparisId > 0)
                        {
                            popupContainerControl1.Show();
                            var ihracat = db.UretimSiparisi.Where(i => i.Id == this.SiparisId).FirstOrDefault();
                            if (ihracat != null)
                            {
                                labelControlSiparisNo.Text = ihracat.FisNo + " " + ihracat.CariAdi;
                            }
                        }                      
                        dateEditVade.DateTime = DateTime.Today;
                        // Loads the plan rows only after both ids are set, since OdemeDetayListele
                        // filters by them.
                        OdemeDetayListele();
                    }
                    catch (Exception ex)
                    {
                        string sonuc = FormMesaj.ShowBox("Hata Oluştu :" + ex.ToString(), "Hata Oluştu", 100, System.Drawing.Color.Red, FormMesaj.MesajTuru.Hata);
                    }
                }
                catch (Exception ex)
                {
                    string a;
                    a = FormMesaj.ShowBox("Hata Oluştu :" + ex.Message, "Hata Oluştu", 100, System.Drawing.Color.Red, FormMesaj.MesajTuru.Hata);
                    if (a.Equals("1"))
                    {
                    }
                    if (a.Equals("2"))
                    {
                    }
                }
            }
            popupContainerControl1.Show();
        }

        /// <summary>
        /// Forwards to the payment-plan menu item so both entry points run the same handler.
        /// </summary>
        private void navBarItem2_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ödemePlanıToolStripMenuItem.PerformClick();
        }

        private void simpleButtonPopupClose_Click(object sender, EventArgs e)
        {
            popupContainerControl1.Hide();
        }

        /// <summary>
        /// Fills the bank and payment-method fields from the source document of the focused list
        /// row, using the same id parsing and IhracatId-first rule as the payment-plan handler.
        /// popupContainerControl2 is shown at the end whether or not a row is focused.
        /// </summary>
        private void ödemeŞekliOnaylaBankaBilgisiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridViewliste.FocusedRowHandle > -1)
            {
                try
                {
                    SiparisId = 0;
                    try
                    {
                        SiparisId = Convert.ToInt32(gridViewliste.GetRowCellValue(gridViewliste.FocusedRowHandle, "SiparisId").ToString());
                    }
                    catch { }
                    IhracatId = 0;
                    try
                    {
                        IhracatId = Convert.ToInt32(gridViewliste.GetRowCellValue(gridViewliste.FocusedRowHandle, "IhracatId").ToString());
                    }
                    catch { }
                    try
                    {
                        OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities();
                        if (this.IhracatId > 0)
                        {
                            popupContainerControl1.Show();
                            var ihracat = db.DisTicaretIhracatFisleri.Where(i => i.Id == this.IhracatId).FirstOrDefault();
                            if (ihracat != null)
                            {
                                textEditBanka.Text = ihracat.BankaAdi;
                                textEditBankaIban.Text = ihracat.BankaIbanNo;
                                textEditBankaSwift.Text = ihracat.BankaSwiftCode;
                                textEditOdemeSekli.Text = ihracat.OdemeSekliDetayi;
                                memoEditBankaDigerNotlar.Text = ihracat.BankaDigerAciklama; 
                            }
                        }
                        else if (this.SiparisId > 0)
                        {
                            popupContainerControl2.Show();
                            var ihracat = db.UretimSiparisi.Where(i => i.Id == this.SiparisId).FirstOrDefault();
                            if (ihracat != null)
                            {
                                textEditBanka.Text = ihracat.BankaAdi;
                                textEditBankaIban.Text = ihracat.BankaIbanNo;
                                textEditBankaSwift.Text = ihracat.BankaSwiftCode;
                                textEditOdemeSekli.Text = ihracat.OdemeSekliDetayi;
                                memoEditBankaDigerNotlar.Text = ihracat.BankaDigerAciklama;
                                // Calling .Value on a null nullable bool throws
                                // InvalidOperationException. The empty catch then leaves the
                                // checkbox in its previous state instead of clearing it. In the
                                // export branch neither checkbox is touched.
                                try
                                {
                                    checkEditUretilebilir.Checked = ihracat.FinansUretilebilir.Value;
                                }
                                catch { }
                                try
                                {
                                    checkEditSevkEdilebilir.Checked = ihracat.FinansYuklenebilir.Value;
                                }
                                catch { }
                            }
                        }                        
                    }
                    catch (Exception ex)
                    {
                        string sonuc = FormMesaj.ShowBox("Hata Oluştu :" + ex.ToString(), "Hata Oluştu", 100, System.Drawing.Color.Red, FormMesaj.MesajTuru.Hata);
                    }
                }
                catch (Exception ex)
                {
                    string a;
                    a = FormMesaj.ShowBox("Hata Oluştu :" + ex.Message, "Hata Oluştu", 100, System.Drawing.Color.Red, FormMesaj.MesajTuru.Hata);
                    if (a.Equals("1"))
                    {
                    }
                    if (a.Equals("2"))
                    {
                    }
                }
            }
            popupContainerControl2.Show();
        }

        /// <summary>
        /// Forwards to the bank-information menu item so the nav bar and context menu behave the
        /// same.
        /// </summary>
        private void navBarItem1_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ödemeŞekliOnaylaBankaBilgisiToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// Closes the bank-information popup; its field values stay until the next open overwrites
        /// them.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            popupContainerControl2.Hide();
        }
    }
}

/*
 * Runs the menu, navigation-bar, keyboard and grid actions of the material list form. Each nav-bar
 * link calls PerformClick on a tool strip item, so every action lives in a single menu handler.
 * Most actions read MalzemeId from the focused grid row and either open another MDI child of
 * frmana or change the database through a short-lived OtomasyonSistemleriEntities context. When
 * buttonSecveKapat is visible, the form works as a picker: Enter and double-click choose the row,
 * and several actions close the list after opening their form. Category filtering fills the shared
 * malzemeler list recursively before handing it to listeleIc.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Kutuphanem;
using SeltaNo;
using System.Data.Entity;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
namespace LanneDex.MalzemeYonetimi
{
    public partial class FormMalzemeler : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Collects the ids of every material in class sinifid, and of everything nested under any
        /// Turu 5 row, then shows only those ids. Example: class 10 holds 11 (Turu 5) and 12, and
        /// class 11 holds 13 and 14; the list becomes 11, 13, 14, 12 in depth-first order.
        /// </summary>
        private void MainCategoryGetAll(int sinifid)
        {
            // Resetting is required because subCategoryGetList only appends; without it, ids from
            // the previously selected class would stay in the filter.
            malzemeler = new List<int>();
            // This context stays open while the recursive calls open their own contexts, one per
            // nesting level.
            using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
            {
                List<Malzemeler> malzemelerlist = db.Malzemeler.Where(x => x.MalzemeSinifId == sinifid).ToList();
                foreach (var item in malzemelerlist)
                {
                    malzemeler.Add(item.MalzemeId);
                    if (item.Turu == 5)
                    {
                        subCategoryGetList(item.MalzemeId);
                    }
                }

            }
            // The filter is applied once, after all levels have been gathered.
            listeleIc(malzemeler.ToArray());
        }

        /// <summary>
        /// Appends to malzemeler without clearing it, so it must only run after MainCategoryGetAll
        /// has reset the list. Recursion ends only when the Turu 5 rows form a tree that never
        /// leads back to a class already being visited.
        /// </summary>
        private void subCategoryGetList(int sinifid)
        {

            using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
            {
                List<Malzemeler> malzemelerlist = db.Malzemeler.Where(x => x.MalzemeSinifId == sinifid).ToList();
                foreach (var item in malzemelerlist)
                {
                    malzemeler.Add(item.MalzemeId);
                    if (item.Turu == 5)
                    {
                        subCategoryGetList(item.MalzemeId);
                    }
                }
            }
        }


        /// <summary>
        /// The grid layout is saved on close unless the reset handler has set
        /// GridLayoutKaydedilmeyecek. That flag keeps the layout row that was just deleted from
        /// being written again.
        /// </summary>
        private void FormCariler_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (GridLayoutKaydedilmeyecek == false)
            {
                gridlayoutduzenle(true);
            }
        }

        /// <summary>
        /// Nav-bar links go through the menu item's PerformClick, so a change to the menu handler
        /// applies to both entry points.
        /// </summary>
        private void navBarItemYeni_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {

            yeniToolStripMenuItem.PerformClick();
        }
        /// <summary>
        /// Opens the material editor with no gelenid, which makes it a new record. In picker mode
        /// the list closes afterwards, so the user leaves the selection screen.
        /// </summary>
        private void yeniToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMalzemeYeni yenimalzemeekrani = new FormMalzemeYeni();
            yenimalzemeekrani.MdiParent = frmana;
            yenimalzemeekrani.Show();
            yenimalzemeekrani.BringToFront();
            if (buttonSecveKapat.Visible == true)
            {
                Close();
            }
        }
        private void navBarItemDuzenle_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {

            düzenleToolStripMenuItem.PerformClick();
        }
        /// <summary>
        /// FocusedRowHandle &gt; -1 requires a focused row with a non-negative handle. The
        /// MalzemeId cell is converted through its text, and any failure in reading or opening is
        /// ignored without a message.
        /// </summary>
        private void düzenleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridViewliste.FocusedRowHandle > -1)
            {

                try
                {
                    int id = Convert.ToInt32(gridViewliste.GetRowCellValue(gridViewliste.FocusedRowHandle, "MalzemeId").ToString());
                    FormMalzemeYeni yenimalzemeekrani = new FormMalzemeYeni();
                    yenimalzemeekrani.gelenid = id;
                    yenimalzemeekrani.MdiParent = frmana;
                    yenimalzemeekrani.Show();
                }
                catch
                {


                }
            }
            // This closing check is outside the row test, so in picker mode the list closes even
            // when no row was focused.
            if (buttonSecveKapat.Visible == true)
            {
                Close();
            }
        }
        private void navBarItemSil_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            silToolStripMenuItem.PerformClick();
        }
        /// <summary>
        /// Deletion passes through gates in order: positive id, inactive material, no
        /// UretimReceteDetaylari rows that use it, then confirmation. Only after all of them does
        /// it remove the card along with its image, barcodes, properties and prices. Any exception
        /// is shown with its full text.
        /// </summary>
        private void silToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridViewliste.FocusedRowHandle > -1)
            {
                try
                {
                    int id = Convert.ToInt32(gridViewliste.GetRowCellValue(gridViewliste.FocusedRowHandle, "MalzemeId").ToString());
                    try
                    {
                        OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities();

                        // Ids of zero or below skip all processing silently.
                        if (id > 0)
                        {
                            Malzemeler sil = db.Malzemeler.Where(p => p.MalzemeId == id).SingleOrDefault();
                            // SingleOrDefault throws when more than one image row shares the id;
                            // that exception goes to the inner catch and is shown as an error.
                            MalzemeResimleri malzemeresimsil = db.MalzemeResimleri.Where(r => r.MalzemeId == id).SingleOrDefault();
                            // Active materials are refused, so the user must first mark the card
                            // inactive.
                            if (sil.Aktif == false)
                            {
                                var uretimreceteether = db.UretimReceteDetaylari.Where(h => h.MalzemeId == id);
                                // Any recipe detail that references the material blocks deletion.
                                // The count query runs again for the message text.
                                if (uretimreceteether.Count() == 0)
                                {
                                    var mesaj = FormMesaj.ShowBox(sil.Kodu + " Kodlu " + sil.Adi + " İsimli Malzeme Kartı Silinsinmi?", "Dikkat ?", 100, Color.Red, "Sil", "İptal", FormMesaj.MesajTuru.Soru);
                                    // "1" is compared as the result of the first button, which is
                                    // labelled "Sil".
                                    if (mesaj == "1")
                                    {
                                        db.Malzemeler.Remove(sil);
                                        if (malzemeresimsil != null)
                                        {
                                            db.MalzemeResimleri.Remove(malzemeresimsil);
                                        }
                                        // Barcodes, properties and prices are marked Deleted one
                                        // by one, so each related row is loaded before removal.
                                        var DetayBarkodu = db.MalzemeBarkodlari.Where(det => det.MalzemeId == id);

                                        foreach (var itemdet in DetayBarkodu.ToList())
                                        {
                                            db.Entry(itemdet).State = EntityState.Deleted;
                                        }


                                        var DetayOzellik = db.MalzemeOzellik.Where(det => det.MalzemeId == id);

                                        foreach (var itemdet in DetayOzellik.ToList())
                                        {
                                            db.Entry(itemdet).State = EntityState.Deleted;
                                        }

                                        var Fiyat = db.Fiyatlar.Where(det => det.MalzemeId == id);

                                        foreach (var itemdet in Fiyat.ToList())
                                        {
                                            db.Entry(itemdet).State = EntityState.Deleted;
                                        }
                                        // A single SaveChanges sends the material and all its
                                        // related removals together. A failure here leaves the
                                        // database unchanged and reaches the inner catch.
                                        db.SaveChanges();
                                        listele();
                                    }
                                }
                                else
                                {
                                    var mesaj4 = FormMesaj.ShowBox("Malzeme " + uretimreceteether.Count() + " Adet İşlem Ve Hareket Görmüş Silinemez!", "Malzeme Hareket Görmüş!", 100, Color.Red, FormMesaj.MesajTuru.Hata);
                                    listele();
                                    return;
                                }
                            }
                            else
                            {
                                var mesaj11 = FormMesaj.ShowBox("Malzeme Aktif Silinemez!Lütfen Aktif Değil Yapınız.", "Malzeme Aktif", 100, Color.Red, FormMesaj.MesajTuru.Hata);
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The result of the error box is read, but neither branch acts on it.
                        var reslt = FormMesaj.ShowBox("Hata Oluştu :" + ex.ToString(), "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
                        if (reslt.Equals("1"))
                        {

                        }
                        if (reslt.Equals("2"))
                        {

                        }
                    }
                }
                catch (Exception ex)
                {
                    // The outer catch covers the MalzemeId conversion; it reports the full
                    // exception text.
                    var mesaj11 = FormMesaj.ShowBox("Hata Oluştu :" + ex.ToString(), "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
                }
            }

        }
        private void yenileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listele();
        }
        private void navBarItemExcel_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {

            listeyiKaydetToolStripMenuItem.PerformClick();
        }
        /// <summary>
        /// Exports the visible grid to a PDF file chosen in the save dialog. Any exception during
        /// export is reported with the "save cancelled" message.
        /// </summary>
        private void kaydetPdfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog savefile = new SaveFileDialog();

            savefile.Filter = "Pdf Dosyası (Adobe Reader) (*.pdf)|*.pdf";
            savefile.ShowDialog();
            savefile.Title = "Pdf Dosyası (Adobe Reader) Olarak Kaydet.";
            if (savefile.FileName != null)
            {
                try
                {

                    gridControlListe.ExportToPdf(savefile.FileName);
                }
                catch
                {
                    messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }

        }
        /// <summary>
        /// Opens the grid's print preview, which shows the rows as they are currently filtered and
        /// sorted.
        /// </summary>
        private void listeyiYazdırToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gridControlListe.ShowPrintPreview();
        }
        /// <summary>
        /// Same pattern as the PDF export, writing an xlsx file from the grid.
        /// </summary>
        private void listeyiKaydetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.Filter = "Excel Dosyası (2007-2013) (*.xlsx)|*.xlsx";
            savefile.ShowDialog();
            savefile.Title = "Excel Dosyası (2007-2013 Formatı) Olarak Kaydet.";

            if (savefile.FileName != null)
            {
                try
                {

                    gridControlListe.ExportToXlsx(savefile.FileName);
                }
                catch
                {
                    messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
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
        /// Works like editing, but also sets gelenkopya = true, so the editor starts from the
        /// focused material's data. Here the picker-mode close only happens when a row is focused.
        /// </summary>
        private void kopyalaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridViewliste.FocusedRowHandle > -1)
            {
                try
                {
                    int id = Convert.ToInt32(gridViewliste.GetRowCellValue(gridViewliste.FocusedRowHandle, "MalzemeId").ToString());
                    FormMalzemeYeni yenimalzemeekrani = new FormMalzemeYeni();
                    yenimalzemeekrani.gelenid = id;

                    yenimalzemeekrani.MdiParent = frmana;
                    yenimalzemeekrani.gelenkopya = true;
                    yenimalzemeekrani.Show();
                }
                catch
                {


                }
                if (buttonSecveKapat.Visible == true)
                {
                    Close();
                }
            }
        }
        /// <summary>
        /// Styling applies only when FormMenu.Rehberlerde_RenkliSatirUygulamasiVar is set.
        /// </summary>
        private void gridViewliste_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (FormMenu.Rehberlerde_RenkliSatirUygulamasiVar)
            {


                GridView view = sender as GridView;
                // Negative row handles are skipped, so only data rows are styled.
                if (e.RowHandle >= 0)
                {
                    // Each rule sits in its own try, so a missing or null cell in one does not
                    // stop the other. Example: a null Aktif makes the bool cast throw, yet a Turu
                    // 5 row is still made bold.
                    try
                    {
                        // Inactive rows get an IndianRed to SeaShell background.
                        bool Aktif = (bool)view.GetRowCellValue(e.RowHandle, "Aktif");
                        if (Aktif == false)
                        {
                            e.Appearance.BackColor = Color.IndianRed;
                            e.Appearance.BackColor2 = Color.SeaShell;

                        }

                    }
                    catch
                    {
                    }
                    try
                    {
                        // Turu 5 rows, which MainCategoryGetAll treats as containers of further
                        // materials, are drawn in bold with the same family and size.
                        int Turu = Convert.ToInt32(view.GetRowCellValue(e.RowHandle, "Turu").ToString());
                        if (Turu == 5)
                        {
                            e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);

                        }

                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Enter picks the row in picker mode and opens the editor otherwise. Delete starts the
        /// delete handler, which still applies its gates and asks for confirmation.
        /// </summary>
        private void gridViewliste_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
            {
                if (buttonSecveKapat.Visible == true)
                {
                    buttonSecveKapat.PerformClick();

                }
                else
                {
                    düzenleToolStripMenuItem.PerformClick();
                }
            }

            if (e.KeyCode == Keys.Delete)
            {
                silToolStripMenuItem.PerformClick();
            }
        }

        /// <summary>
        /// Double-click follows the same branch as Enter. Exceptions from either click are ignored.
        /// </summary>
        private void gridViewliste_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (buttonSecveKapat.Visible == true)
                {
                    buttonSecveKapat.PerformClick();

                }
                else
                {
                    düzenleToolStripMenuItem.PerformClick();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the focused material to the caller through RehberDonenMalzemeid, then closes
        /// newMalzemeler.
        /// </summary>
        private void buttonSecveKapat_Click(object sender, EventArgs e)
        {


            if (gridViewliste.FocusedRowHandle > -1)
            {
                try
                {
                    // Turu is compared as text, so "5" refers to the same kind that is bolded in
                    // the grid and walked recursively in category filtering.
                    var tur = gridViewliste.GetRowCellValue(gridViewliste.FocusedRowHandle, "Turu").ToString();
                    if (tur == "5")
                    {
                        FormMesaj.ShowBox("Malzeme Türü Uygun Değil!", "Dikkat!", FormMesaj.MesajTuru.Hata);
                        return;
                    }
                    // The direct (int) cast requires the cell to hold a boxed int. Otherwise the
                    // exception is swallowed, and nothing is stored or closed.
                    RehberDonenMalzemeid = (int)gridViewliste.GetRowCellValue(gridViewliste.FocusedRowHandle, "MalzemeId");
                    newMalzemeler.Close();
                }
                catch
                {
                }


            }
        }

        /// <summary>
        /// Apart from the picker-mode close when a row is focused, this handler takes no action.
        /// </summary>
        private void hareketlerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridViewliste.FocusedRowHandle > -1)
            {
                try
                {
                }
                catch
                {
                }
                if (buttonSecveKapat.Visible == true)
                {
                    Close();
                }
            }
        }



        #region Etiket Yazdırma


        /// <summary>
        /// Opens the print designer for the focused material with hizliyazdir = false. If no row is
        /// focused, MalzemeId stays -1 and the designer still opens with that value.
        /// </summary>
        private void etiketYazdırmaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int MalzemeId = -1;


            if (gridViewliste.FocusedRowHandle > -1)
            {
                try
                {
                    MalzemeId = Convert.ToInt32(gridViewliste.GetRowCellValue(gridViewliste.FocusedRowHandle, "MalzemeId").ToString());



                }
                catch
                {
                    // A failed id conversion stops the handler, so the designer never opens with a
                    // partial value.
                    return;
                }

            }

            #region Barkod Yazdırma Kodları

            FormYazdirDizayn yazdirmaDizayn = new FormYazdirDizayn();
            yazdirmaDizayn.Gelenmodul = 1;
            yazdirmaDizayn.GelenTur = 1;
            yazdirmaDizayn.GelenYazdırilacakBelgeFisId = MalzemeId;
            yazdirmaDizayn.hizliyazdir = false;
            yazdirmaDizayn.MdiParent = frmana;

            yazdirmaDizayn.Show();

            #endregion

        }

        /// <summary>
        /// Identical to the handler above, except that hizliyazdir is true.
        /// </summary>
        private void hızlıEtiketVeBarkodYazdırmaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int MalzemeId = -1;


            if (gridViewliste.FocusedRowHandle > -1)
            {
                try
                {
                    MalzemeId = Convert.ToInt32(gridViewliste.GetRowCellValue(gridViewliste.FocusedRowHandle, "MalzemeId").ToString());



                }
                catch
                {
                    return;
                }

            }

            #region Barkod Yazdırma Kodları

            FormYazdirDizayn yazdirmaDizayn = new FormYazdirDizayn();
            yazdirmaDizayn.Gelenmodul = 1;
            yazdirmaDizayn.GelenTur = 1;
            yazdirmaDizayn.GelenYazdırilacakBelgeFisId = MalzemeId;
            yazdirmaDizayn.hizliyazdir = true;
            yazdirmaDizayn.MdiParent = frmana;

            yazdirmaDizayn.Show();

            #endregion
        }

        #endregion
        /// <summary>
        /// Changing the status filter reloads the list.
        /// </summary>
        private void comboBoxEditDurumu_SelectedIndexChanged(object sender, EventArgs e)
        {
            listele();
        }


        /// <summary>
        /// A right-click shows the context menu only when it lands on a data cell. Clicks on
        /// headers, empty space or other areas hide the menu.
        /// </summary>
        private void gridViewliste_MouseUp(object sender, MouseEventArgs e)
        {
            GridView grid = (GridView)sender;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = grid.CalcHitInfo(e.Location);

            if (e.Button == MouseButtons.Right)
            {
                if (!info.InRowCell)
                    contextMenuStrip1.Visible = false;
                else
                    contextMenuStrip1.Visible = true;
            }

        }

        /// <summary>
        /// Deletes the current user's saved layout for this form and grid, matched by form name,
        /// grid name and user id. It then sets GridLayoutKaydedilmeyecek so FormClosing does not
        /// write the layout back, and closes the form so the default layout is used when it
        /// reopens.
        /// </summary>
        private void rehberDüzeniSıfırlaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
            {
                try
                {
                    var Izin = db.KullaniciRehberGorunum.Where(kayit => kayit.FormName == this.Name && kayit.GridName == gridControlListe.Name && kayit.KullaniciId == FormMenu.AktifKullanici.ID).FirstOrDefault();
                    if (Izin != null)
                    {
                        db.KullaniciRehberGorunum.Remove(Izin);
                    }
                    // SaveChanges also runs when no layout row exists, in which case nothing is
                    // written.
                    db.SaveChanges();
                    GridLayoutKaydedilmeyecek = true;
                    FormMesaj.ShowBox("Rehber Sıfırlandı.Yeniden Başlatın.", "Rehber Sıfırlandı.", 99, FormMesaj.MesajTuru.Ok);
                    Close();
                }
                catch (Exception ex)
                {
                    // Errors are shown with the full exception text and the form stays open.
                    FormMesaj.ShowBox(ex.ToString(), "Hata oluştu ", 99, FormMesaj.MesajTuru.Hata);
                }
            }
        }

        private void ambarParametreleriToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Forwards to malzemeDurumuToolStripMenuItem through PerformClick.
        /// </summary>
        private void navBarItemdurumu_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            malzemeDurumuToolStripMenuItem.PerformClick();
        }

        private void malzemeDurumuToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The stored MalzemeSinifAgaciniGoster flag is inverted and saved. When it is then true,
        /// only Panel2 is shown and the class tree is hidden (as the Load handler reads it).
        /// Otherwise both panels are shown. The re-read user row then replaces
        /// FormMenu.AktifKullanici.
        /// </summary>
        private void malzemeSınıfAğacınıGösterGizleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
            {
                var kullanici = db.Kullanicilar.Where(kul => kul.ID == FormMenu.AktifKullanici.ID).FirstOrDefault();
                // Comparing with != true makes null count as false. Example: null becomes true,
                // true becomes false, and false becomes true.
                kullanici.MalzemeSinifAgaciniGoster = kullanici.MalzemeSinifAgaciniGoster != true;
                if (kullanici.MalzemeSinifAgaciniGoster == true)
                {
                    splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
                    db.SaveChanges();
                }
                else
                {
                    splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
                    db.SaveChanges();
                }
                FormMenu.AktifKullanici = kullanici;
            }
        }

        /// <summary>
        /// Choosing another node in the class tree reloads the list.
        /// </summary>
        private void treeListSinifAgaci_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            listele();
        }

        private void gridControlListe_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the import form as an MDI child of frmana. Any exception during creation or Show
        /// is ignored.
        /// </summary>
        private void navBarItemDisProgramImport_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                LanneDex.ModulErp.FormDisprogramImporting importing = new ModulErp.FormDisprogramImporting();

                importing.MdiParent = frmana;
                importing.Show();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Kullanılan tüm kaynakları temizleyin.
        /// </summary>
        /// <param name="disposing">yönetilen kaynaklar dispose edilmeliyse doğru; aksi halde, yanlış.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal. base.Dispose always
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

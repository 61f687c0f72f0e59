/*
 * Handles the user events of the material entry form. These cover loading, previewing, saving and
 * clearing its two pictures, picking category, subcategory and group values from lookup dialogs,
 * and deleting rows from the price, property and barcode grids. A grid delete first checks that a
 * row is focused. For a stored row it loads the record by its key in a short-lived data context,
 * asks for confirmation through FormMesaj, and removes it from both the database and the grid.
 * Keyboard shortcuts call PerformClick on existing buttons and menu items, so the same handlers
 * run as for mouse clicks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SeltaNo;
using LanneDex.MalzemeYonetimi;
using LanneDex.ModulErp;
using String = System.String;
using System.ServiceModel;


namespace LanneDex.MalzemeYonetimi
{
    public partial class FormMalzemeYeni : DevExpress.XtraEditors.XtraForm
    {
        private void buttonResim1FarkliKaydet_Click(object sender, EventArgs e)
        {
            try
            {
                // A cancelled dialog leaves without writing anything.
                if (this.save_resim.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                string path = this.save_resim.FileName;

                // ".bmp" is appended to the chosen name while the data is encoded as JPEG, so
                // "urun" becomes "urun.bmp". Any exception, including the one thrown when no
                // picture is loaded and Image is null, is swallowed by the empty catch below.
                pictureBox1.Image.Save(path + ".bmp", ImageFormat.Jpeg);
            }
            catch
            {

            }
        }

        private void buttonResim1Yukle_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked here, because the picture is set in
            // resimacfiledylg_FileOk, which runs only when the user confirms a file.
            resimacfiledylg.ShowDialog();
        }

        private void buttonResim1Sil_Click(object sender, EventArgs e)
        {
            // Only the displayed image is cleared; no file or record is touched here.
            pictureBox1.Image = null;
        }

        private void buttonResim2Yukle_Click(object sender, EventArgs e)
        {
            resimacfiledylg2.ShowDialog();
        }

        private void buttonResim2FarkliKaydet_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.save_resim.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                string path = this.save_resim.FileName;

                // Same save path as the first picture, with the same ".bmp" name and JPEG
                // encoding.
                pictureBox2.Image.Save(path + ".bmp", ImageFormat.Jpeg);
            }
            catch
            {

            }
        }

        private void buttonResim2Sil_Click(object sender, EventArgs e)
        {
            pictureBox2.Image = null;
        }

        private void resimacfiledylg_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Setting ImageLocation makes the PictureBox load the image from the chosen path.
            pictureBox1.ImageLocation = resimacfiledylg.FileName;
        }

        private void resimacfiledylg2_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            pictureBox2.ImageLocation = resimacfiledylg2.FileName;
        }


        private void buttonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // A null or empty result means nothing was picked, and the field then keeps its
            // current text.
            string gelendeger = FormMalzemeKategorileri.ShowBox("", true);

            if (gelendeger != null)
            {
                if (gelendeger != "")
                {
                    buttonEditKategori.Text = gelendeger;
                }
            }
        }

        private void buttonEditAltKategori_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Same pattern as the category picker: only a non-empty choice replaces the text.
            string gelendeger = FormMalzemeAltKategorileri.ShowBox("", true);
            if (gelendeger != null)
            {
                if (gelendeger != "")
                {
                    buttonEditAltKategori.Text = gelendeger;
                }
            }
        }

        private void buttonEditGrup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Same pattern again for the group field.
            string gelendeger = FormMalzemeGruplari.ShowBox("", true);

            if (gelendeger != null)
            {
                if (gelendeger != "")
                {
                    buttonEditGrup.Text = gelendeger;
                }
            }
        }

        private void buttonEditSatisOdemeKodu_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void xtraTabControl1_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The preview title is the material name with a suffix, so an empty name gives just "
            // Resimi ".
            FormResimOnizleme.ShowBox(pictureBox1.Image, textEditAdi.Text + " Resimi ");
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            FormResimOnizleme.ShowBox(pictureBox2.Image, textEditAdi.Text + " 2. Resimi ");
        }

        private void yeniNumaraVerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The counter is advanced first and the number is read afterwards. The code field
            // therefore shows the value after the increment, and 110 is passed unchanged to both
            // calls.
            Erp.YeniKayitNumaraArtir(Erp.Modul.Malzeme, 110);
            textEditKodu.Text = Erp.YeniKayitNumarasiGetir(Erp.Modul.Malzeme, 110);
        }

        private void diğerMalzemelereÖzellikleriKopyalaToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }


        private void gridControlKalemler_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Shift+Delete in the price grid runs the same delete path as the context menu item.
            if (e.Shift && e.KeyCode == Keys.Delete)
            {
                satırSilToolStripMenuItem.PerformClick();
            }
        }

        private void satırSilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, for example on the new-item row or a
            // group row, so there is nothing to delete.
            if (gridViewFiyatlar.FocusedRowHandle < 0)
            {
                return;
            }
            // An empty ID marks a row that has not been stored yet. The else branch removes such a
            // row from the grid only.
            if (gridViewFiyatlar.GetRowCellValue(gridViewFiyatlar.FocusedRowHandle, "ID").ToString() != "")
            {

                // The cast expects the ID cell to hold a boxed int.
                int id = (int)gridViewFiyatlar.GetRowCellValue(gridViewFiyatlar.FocusedRowHandle, "ID");
                Fiyatlar madde;
                using (OtomasyonSistemleriEntities data = new OtomasyonSistemleriEntities())
                {
                    // The price is loaded in the same context that later removes it, so Remove
                    // works on a tracked entity.
                    madde = data.Fiyatlar.Where(p => p.ID == id).SingleOrDefault();
                    string gelendeger = FormMesaj.ShowBox(madde.Fiyat + " Fiyat Kaydı Silinsinmi?", "Dikkat ?", 100, Color.Red, "Sil", "İptal", FormMesaj.MesajTuru.Soru);
                    // Only the answer "1" deletes; any other answer leaves both the database and
                    // the grid unchanged.
                    if (gelendeger == "1")
                    {
                        data.Fiyatlar.Remove(madde);
                        // The database delete comes before the grid delete. If SaveChanges throws,
                        // the row is still shown in the grid.
                        data.SaveChanges();

                        gridViewFiyatlar.DeleteRow(gridViewFiyatlar.FocusedRowHandle);

                    }
                }
            }
            else
            {
                gridViewFiyatlar.DeleteRow(gridViewFiyatlar.FocusedRowHandle);
            }
        }



        private void silToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (gridViewOzellik.FocusedRowHandle < 0)
            {
                return;
            }
            // Unlike the price and barcode handlers, this one has no else branch, so a property
            // row with an empty Id stays in the grid.
            if (gridViewOzellik.GetRowCellValue(gridViewOzellik.FocusedRowHandle, "Id").ToString() != "")
            {

                int id = (int)gridViewOzellik.GetRowCellValue(gridViewOzellik.FocusedRowHandle, "Id");
                MalzemeOzellik madde;
                using (OtomasyonSistemleriEntities data = new OtomasyonSistemleriEntities())
                {
                    // As with prices, the record is fetched by Id inside the context that will
                    // remove it.
                    madde = data.MalzemeOzellik.Where(p => p.Id == id).SingleOrDefault();
                    string gelendeger = FormMesaj.ShowBox(madde.Ozellik + "  Özellikli " + madde.OzellikDeger + "  Değerli Özellik Kaydı Silinsinmi?", "Dikkat ?", 100, Color.Red, "Sil", "İptal", FormMesaj.MesajTuru.Soru);
                    if (gelendeger == "1")
                    {
                        data.MalzemeOzellik.Remove(madde);
                        data.SaveChanges();

                        gridViewOzellik.DeleteRow(gridViewOzellik.FocusedRowHandle);

                    }
                }
            }
        }

        private void gridControlOzellikler_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.Shift && e.KeyCode == Keys.Delete)
            {
                // Shift+Delete in the property grid is routed to the property delete menu item.
                silToolStripMenuItem.PerformClick();
            }
        }

        private void FormMalzemeYeni_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every closing attempt, before the form is disposed.
            gridlayoutduzenle(true);
        }

        private void FormMalzemeYeni_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 triggers the save button and F3 the close button, so the shortcuts behave exactly
            // like clicks.
            if (e.KeyCode == Keys.F2)
            {
                simpleButtonKaydet.PerformClick();
            }
            else if (e.KeyCode == Keys.F3)
            {
                simpleButtonKapat.PerformClick();
            }
        }

        private void gridViewFiyatlar_MouseUp(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            // CalcHitInfo maps the mouse position to the grid element under it.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Right)
            {
                // On a right click, the price menu is shown only when the click lands on a data
                // cell; on headers or empty space it is hidden.
                if (!info.InRowCell)
                    contextMenuStripFiyat.Visible = false;
                else
                    contextMenuStripFiyat.Visible = true;
            }
        }

        private void gridControlFiyatlar_Click(object sender, EventArgs e)
        {
        }

        private void gridViewOzellik_MouseUp(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Right)
            {
                // This applies the same right-click rule to the property grid's menu.
                if (!info.InRowCell)
                    contextMenuStripOzellik.Visible = false;
                else
                    contextMenuStripOzellik.Visible = true;
            }
        }

        private void gridControl1_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
        }

        private void gridControl1_EmbeddedNavigator_CausesValidationChanged(object sender, EventArgs e)
        {
        }

        private void barkodSilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridViewBarkod.FocusedRowHandle < 0)
            {
                return;
            }
            if (gridViewBarkod.GetRowCellValue(gridViewBarkod.FocusedRowHandle, "ID").ToString() != "")
            {

                int id = (int)gridViewBarkod.GetRowCellValue(gridViewBarkod.FocusedRowHandle, "ID");
                MalzemeBarkodlari madde;
                using (OtomasyonSistemleriEntities data = new OtomasyonSistemleriEntities())
                {
                    madde = data.MalzemeBarkodlari.Where(p => p.ID == id).SingleOrDefault();
                    // The barcode text starts empty, so the confirmation prompt still appears even
                    // if reading madde.Barkod throws.
                    string ssd = "";
                    try
                    {
                        ssd = madde.Barkod;
                    }
                    catch
                    { }
                    string gelendeger = FormMesaj.ShowBox(ssd + " Barkod Kaydı Silinsinmi?", "Dikkat ?", 100, Color.Red, "Sil", "İptal", FormMesaj.MesajTuru.Soru);
                    if (gelendeger == "1")
                    {
                        data.MalzemeBarkodlari.Remove(madde);
                        data.SaveChanges();

                        gridViewBarkod.DeleteRow(gridViewBarkod.FocusedRowHandle);

                    }
                }
            }
            else
            {
                // An unsaved barcode row with an empty ID is removed from the grid only.
                gridViewBarkod.DeleteRow(gridViewBarkod.FocusedRowHandle);
            }
        }

        private void gridViewFiyatlar_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
        }

        private void gridLookUpEditMalzemeUstSinif_Popup(object sender, EventArgs e)
        {
        }

        private void SinifDoldur()
        {
            using (OtomasyonSistemleriEntities pDeger = new OtomasyonSistemleriEntities())
            {
                gridLookUpEditMalzemeUstSinif.Properties.ValueMember = "MalzemeId";
                gridLookUpEditMalzemeUstSinif.Properties.DisplayMember = "Adi";
                // The list holds the current company's active materials whose Turu is 5, excluding
                // the material being edited (gelenid) so that it cannot be chosen for itself.
                // ToList runs the query before the context is disposed at the end of the using
                // block.
                gridLookUpEditMalzemeUstSinif.Properties.DataSource = pDeger.Malzemeler.Where(malz =>
              malz.Turu == 5
              && malz.MalzemeId != gelenid
              && malz.SirketKodu == FormMenu.SirketNo
              && malz.Aktif == true).ToList();
            }
        }

        private void gridLookUpEditMalzemeUstSinif_Enter(object sender, EventArgs e)
        {
            // The list is rebuilt every time the lookup gains focus, so it reflects the current
            // database contents.
            SinifDoldur();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose call, not during
            // finalization, and base.Dispose always runs afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }
}

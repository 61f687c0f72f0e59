/*
 * Context-menu and settings handlers for the incoming-orders grid `gridViewSiparisler`. Most of
 * them act on that grid: they open the customer form or unlock the customer's account for the
 * focused row, export or print it, or zero the `Aktarilacak` column. The other handlers save
 * settings to the `SatisOtomasyon` ini section through `dosya_in`, and a popup reads and writes
 * three accounting codes there. Resetting the view deletes the saved layout registry keys built
 * from the form's `Name`, then closes the form.
 */
using DevExpress.XtraEditors;
using Kutuphanem;
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace LanneDex.SatisOtomasyonSistemi
{
    public partial class FormGelenSiparisler : XtraForm
    {
        private void cariHesapİnceleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Negative row handles do not refer to data rows, so the handler only acts when a data
            // row is focused.
            if (gridViewSiparisler.FocusedRowHandle > -1)
            {
                string seeHesapKodu = gridViewSiparisler.GetRowCellValue(gridViewSiparisler.FocusedRowHandle, "CariKod").ToString();

                FormMusteriIncele musteriinceleForm = new FormMusteriIncele();
                musteriinceleForm.carikodu = seeHesapKodu;
                musteriinceleForm.subekodu = FormMenu.BolumNo;
                musteriinceleForm.MdiParent = Form.ActiveForm;
                musteriinceleForm.Show();
            }
        }

        private void cariKilidiAçToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridViewSiparisler.FocusedRowHandle > -1)
            {
                string seeHesapKodu = gridViewSiparisler.GetRowCellValue(gridViewSiparisler.FocusedRowHandle, "CariKod").ToString();

                // Answering No returns before any database change, so only Yes reaches the update.
                if (MessageBox.Show(seeHesapKodu + " Kodlu Cari Kilidini Netsiste Açmak İstiyormusunuz ?", "Dikkat!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                // Sets `C_YEDEK1` to 'A' where `CARI_KOD` matches the code; single quotes are
                // doubled to stay inside the SQL literal, so O'NE becomes O''NE.
                if (!sqlsorgularım.sqlKomutCalistir_DurumGetir("UPDATE TBLCASABIT SET C_YEDEK1='A' WHERE CARI_KOD LIKE'" + seeHesapKodu.Replace("'", "''") + "'", true))
                {
                    // hata oldu.
                }
            }
        }

        private void exceleKaydetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog kaydetDialog = new SaveFileDialog();
            kaydetDialog.Filter = "Excel Dosyası (2007-2013) (*.xlsx)|*.xlsx";
            kaydetDialog.ShowDialog();
            kaydetDialog.Title = "Excel Dosyası (2007-2013 Formatı) Olarak Kaydet.";
            if (kaydetDialog.FileName != null)
            {
                try
                {
                    // `TextExportMode.Value` writes the cells' underlying values instead of their
                    // formatted display text.
                    DevExpress.XtraPrinting.XlsxExportOptions xlsxExportAyarlari = new DevExpress.XtraPrinting.XlsxExportOptions(DevExpress.XtraPrinting.TextExportMode.Value, false, true);
                    // `SingleFile` makes the export produce one file.
                    xlsxExportAyarlari.ExportMode = DevExpress.XtraPrinting.XlsxExportMode.SingleFile;
                    gridControlSiparisler.ExportToXlsx(kaydetDialog.FileName, xlsxExportAyarlari);
                }
                catch
                {
                    // Any exception from the export lands here and gets this same message.
                    messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        private void pdfKaydetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog kaydetDialog = new SaveFileDialog();
            kaydetDialog.Filter = "Pdf Dosyası (Adobe Reader) (*.pdf)|*.pdf";
            kaydetDialog.ShowDialog();
            kaydetDialog.Title = "Pdf Dosyası (Adobe Reader) Olarak Kaydet.";
            if (kaydetDialog.FileName != null)
            {
                try
                {
                    // Uses the grid's default PDF export settings.
                    gridControlSiparisler.ExportToPdf(kaydetDialog.FileName);
                }
                catch
                {
                    messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        private void yazdırToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the DevExpress ribbon print preview for the grid's current rows.
            gridControlSiparisler.ShowRibbonPrintPreview();
        }

        private void seçimiTemizleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Handles 0 to `DataRowCount` - 1 are the data rows in the view, so each one gets
            // `Aktarilacak` set to 0.
            for (int i = 0; i < gridViewSiparisler.DataRowCount; i++)
            {
                gridViewSiparisler.SetRowCellValue(i, "Aktarilacak", 0);
            }
        }

        private void görünümüÖndeğereDöndürToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // For a form named `FormGelenSiparisler`, the path ends in
            // `GridReportLayout\FormGelenSiparisler`.
            string regAddress = @"Software\EvroRel\OtomasyonSistemleri\" + "GridReportLayout" + @"\" + this.Name;
            // With false, a missing key is skipped, so this also works if no layout was ever saved.
            Registry.CurrentUser.DeleteSubKeyTree(regAddress, false);
            // Also removes the sibling key with the `Kalem` suffix, for example
            // `FormGelenSiparislerKalem`, so both saved layouts are cleared.
            Registry.CurrentUser.DeleteSubKeyTree(regAddress + "Kalem", false);
            this.Close();
        }

        private void checkEditOdemeSekliAciklamadaYaz_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the selected index as text, which is -1 when nothing is selected.
            dosya_in.IniWriteValue("SatisOtomasyon", "SiparisAktarimSiraTuru", comboBoxEditKalemSiralama.SelectedIndex.ToString());
        }

        private void checkBoxTahsilatlarOzelTarihAktarilsin_CheckedChanged(object sender, EventArgs e)
        {
            // The custom date can only be edited while the checkbox is ticked.
            if (checkBoxTahsilatlarOzelTarihAktarilsin.Checked)
            {
                dateEditOzelTarih.Enabled = true;
            }
            else
            {
                dateEditOzelTarih.Enabled = false;
            }
        }

        private void textEditOzelKod_EditValueChanged(object sender, EventArgs e)
        {
            // Runs on every edit, so each change to the text is written to the ini file
            // immediately.
            dosya_in.IniWriteValue("SatisOtomasyon", "OzelKod", textEditOzelKod.Text);
        }

        private void navBarItemLogoMuhasebeKodu_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Each read has its own try, so one failing key leaves the other fields loading and
            // the popup still opens.
            try
            {
                textEditLogoMuhasebeKodu1.Text = dosya_in.IniReadValue("SatisOtomasyon", "MuahasebeKodu1");
            }
            catch { }
            try
            {
                textEditLogoMuhasebeKodu8.Text = dosya_in.IniReadValue("SatisOtomasyon", "MuahasebeKodu8");
            }
            catch { }
            try
            {
                textEditLogoMuhasebeKodu18.Text = dosya_in.IniReadValue("SatisOtomasyon", "MuahasebeKodu18");
            }
            catch { }

            this.popupContainerControl1.Show();
        }

        private void simpleButtonKapat_Click(object sender, EventArgs e)
        {
            this.popupContainerControl1.Hide();
        }

        private void simpleButtonKaydet_Click(object sender, EventArgs e)
        {
            // Writes the same three keys that the popup reads, spelled identically, so saved
            // values come back on the next open; the popup stays visible.
            dosya_in.IniWriteValue("SatisOtomasyon", "MuahasebeKodu1", textEditLogoMuhasebeKodu1.Text);
            dosya_in.IniWriteValue("SatisOtomasyon", "MuahasebeKodu8", textEditLogoMuhasebeKodu8.Text);
            dosya_in.IniWriteValue("SatisOtomasyon", "MuahasebeKodu18", textEditLogoMuhasebeKodu18.Text);
        }

        protected override void Dispose(bool disposing)
        {
            // `components` holds the designer-created components and is null when none were
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

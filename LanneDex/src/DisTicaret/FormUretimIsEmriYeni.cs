/*
 * Lets the user pick a stage-5 machine, looks it up in the database, and shows its name and output
 * type on the form. Choosing an order in the lookup reloads that order's data. MakineAsama5 is
 * form-level state set here.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Kutuphanem;

namespace LanneDex.DisTicaret
{
    public partial class FormUretimIsEmriYeni : Form
    {
        private void simpleButtonMakineSec5_Click(object sender, EventArgs e)
        {
            int MakineId = LanneDex.Uretim.FormMakineler.ShowBox("Makine Seçiniz", true);
            using (SeltaNo.OtomasyonSistemleriEntities db = new SeltaNo.OtomasyonSistemleriEntities())
            {
                // If no machine has the returned id, FirstOrDefault yields null and the label
                // stays unchanged.
                MakineAsama5 = db.Makineler.Where(m => m.Id == MakineId).FirstOrDefault();
                if (MakineAsama5 != null)
                {
                    this.labelMakineAdi5.Text = "Makine : " + MakineAsama5.Adi;
                    // The output type id is used directly as the combo index; a null id or
                    // out-of-range index throws, and the catch keeps the current selection.
                    try { this.comboBoxEditCiktiTuruAsama5.SelectedIndex = MakineAsama5.CiktiTurId.Value; }
                    catch { }
                }
            }
        }

        private void işEmirleriniYazdırToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void gridLookUpEditSiparisler_EditValueChanged(object sender, EventArgs e)
        {
            // EditValue can be null or another type when cleared, so the cast runs only for an
            // int.
            if (!(gridLookUpEditSiparisler.EditValue is int)) return;
            int rowSifrele = (int)gridLookUpEditSiparisler.EditValue;
            ListeleSiparis(rowSifrele);
        }

        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created none.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Part of a production recipe form: a timer tick stops the timer and clicks the save button, which
 * calls Kaydet, and a helper loads the material chosen in the grid lookup and stores it as the
 * active material.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using System;
using System.Linq;
using System.Windows.Forms;


namespace LanneDex.ModulErp
{
    public partial class FormUretimRecetesiKg : DevExpress.XtraEditors.XtraForm
    {
        private void timerkapatici_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the programmatic save run once per timer start, not on every
            // interval.
            timerkapatici.Stop();
            simpleButtonKaydet.PerformClick();
        }

        private void timerKapaticiTick(object sender, EventArgs e)
        {
           
        }

        private void UretilecekMalzemeBirimleridoldurVeAktifMAlzemeAyarla()
        {
            using (SeltaNo.OtomasyonSistemleriEntities db = new SeltaNo.OtomasyonSistemleriEntities())
            {
                if (gridLookUpEditUretilecekMalzeme.EditValue != null)
                {
                    // EditValue is read as an integer id, so a non-numeric value throws here.
                    int _id = Convert.ToInt32(gridLookUpEditUretilecekMalzeme.EditValue.ToString());
                    var malzeme = from urun in db.Malzemeler
                                  where urun.MalzemeId == _id
                                  select urun;

                    // When no row matches, the previously active material stays unchanged.
                    if (malzeme.Count() > 0)
                    {
                        AktifUretilecekMalzeme = malzeme.First();
                    }
                }
            }
        }

        private void xtraTabControl2_Click(object sender, EventArgs e)
        {

        }

        private void simpleButtonKaydet_Click(object sender, EventArgs e)
        {
            Kaydet();
        }
    }
}

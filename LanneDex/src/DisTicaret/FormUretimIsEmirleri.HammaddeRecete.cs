/*
 * Handles two menu actions on the production order grid. Raw material analysis scales the focused
 * line's bound recipe to the line's quantity, refreshes and saves each recipe line's stock from
 * logo_rapor, then shows the lines in a popup. Recipe binding loads recipes for the line's
 * material code and opens another popup. Both first store the focused row's Id in the shared field
 * aktifdetayid, or 0 if it cannot be read.
 */
using SeltaNo;
using System;
using System.Data;
using System.Linq;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SellaRix;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Utils;
using CurrencyBox;

namespace LanneDex.DisTicaret
{
    public partial class FormUretimIsEmirleri : Form
    {
        private void hammaddeAnaliziYapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.gridViewSiparisler.FocusedRowHandle > -1)
            {
                aktifdetayid = 0;
                try
                {
                    // A missing or non-numeric Id throws here, and the empty catch leaves
                    // aktifdetayid at 0, which the check below treats as no selection.
                    aktifdetayid = Convert.ToInt32(gridViewSiparisler.GetRowCellValue(gridViewSiparisler.FocusedRowHandle, "Id").ToString());
                }
                catch (Exception)
                {

                }
                if (aktifdetayid > 0)
                {




                    using (var ems = new OtomasyonSistemleriEntities())
                    {
                        var detay = ems.UretimSiparisDetaylari.Where(det => det.Id == aktifdetayid).FirstOrDefault();
                        if (detay != null)
                        {
                            if (detay.BagliReceteId != null)
                            {
                                var AktifRecete= ems.UretimReceteleri.Where(r => r.ReceteId == detay.BagliReceteId).FirstOrDefault();
                                if(AktifRecete!=null)
                                {
                                    decimal has = AktifRecete.Miktar.Value;
                                    decimal mahs=0;
                                    try
                                    {
                                        // If the cast fails, mahs stays 0.
                                        mahs = (decimal)detay.Miktar;
                                    }
                                    catch (Exception ex)
                                    {
                                       
                                    }
                                    // oran scales recipe amounts to the order line. With recipe
                                    // Miktar 100 and line Miktar 250, oran is 2.5, so a recipe
                                    // line of 4 shows as Miktar 10 with AsilMiktar 4. Equal
                                    // amounts keep oran at 1.
                                    decimal oran = 1;
                                    if(mahs!= AktifRecete.Miktar)
                                    {
                                        oran = mahs / AktifRecete.Miktar.Value;
                                    }
                                    var rDetay = ems.UretimReceteDetaylari.Where(recet => recet.ReceteId == AktifRecete.ReceteId);
                                    // ToList loads the recipe lines first, so SaveChanges can run
                                    // inside the loop. Lines whose material or warehouse record is
                                    // missing keep their old StokTedarikStogu.
                                    foreach (var recdet in rDetay.ToList())
                                    {
                                        var mlz = ems.Malzemeler.Where(m => m.MalzemeId == recdet.MalzemeId).FirstOrDefault();
                                        var ambr = ems.MalzemeAmbarlari.Where(am => am.ID == recdet.AmbarId).FirstOrDefault();
                                        if(mlz!=null && ambr!=null)
                                        {
                                            // Stock for this material code and warehouse is
                                            // counted from 1 January 1990 to now, then converted
                                            // to decimal and saved at once, with one SaveChanges
                                            // per recipe line.
                                            double ssm = logo_rapor.stok_getir_adet_firma(mlz.Kodu, (FormMenu.SirketNo), (FormMenu.BolumNo), "xxxx", ambr.AmbarKodu, Convert.ToDateTime("01-01-1990"), DateTime.Now);
                                            recdet.StokTedarikStogu = (decimal)ssm;
                                            ems.SaveChanges();
                                        }


                                    }

                                    // Runs after the saves, so StokTedarikStogu holds the fresh
                                    // stock. Material code and name come from subqueries on
                                    // Malzemeler, and Miktar is multiplied by oran while
                                    // AsilMiktar keeps the recipe amount.
                                    var cr = (from recet in ems.UretimReceteDetaylari where recet.ReceteId==AktifRecete.ReceteId
                                              select new { recet.Brm,recet.FireMiktar,recet.FireOran , AsilMiktar = recet.Miktar, Miktar = recet.Miktar * oran, recet.Oran,recet.ID,recet.ReceteId,recet.MalzemeId,MalzemeKodu = ems.Malzemeler.Where(m=>m.MalzemeId== recet.MalzemeId).FirstOrDefault().Kodu, MalzemeAdi = ems.Malzemeler.Where(m=>m.MalzemeId==recet.MalzemeId).FirstOrDefault().Adi, recet.StokTedarikStogu }).ToList();
                                    gridControlTedarikStogu.DataSource = cr;

                                    popupContainerControlGerekliMalzemeler.Show();
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets aktifdetayid the same way as the analysis handler, then uses the focused row's
        /// material code to fill and show the recipe popup.
        /// </summary>
        private void reçeteBağlaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.gridViewSiparisler.FocusedRowHandle > -1)
            {
                aktifdetayid = 0;
                try
                {
                    aktifdetayid = Convert.ToInt32(gridViewSiparisler.GetRowCellValue(gridViewSiparisler.FocusedRowHandle, "Id").ToString());
                }
                catch (Exception)
                {

                }
                try
                {

                    // A null MalzemeKodu throws on ToString, and the catch then skips the popup
                    // entirely.
                    string mlz = gridViewSiparisler.GetRowCellValue(gridViewSiparisler.FocusedRowHandle, "MalzemeKodu").ToString();
                    receteleridoldur(mlz);
                   

                    popupContainerControlRecete.Show();
                }
                catch (Exception)
                {

                }
            }
        }
    }
}

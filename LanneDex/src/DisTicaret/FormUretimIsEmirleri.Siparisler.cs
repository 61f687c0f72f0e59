/*
 * Loads production order lines, each paired with its order header, optionally hides finished ones,
 * and binds the result to the orders grid. The query is built first, filtered by the checkbox,
 * then run and turned into a DataTable while the context is still open.
 */
using System.Linq;
using System.Windows.Forms;
using SeltaNo;

namespace LanneDex.DisTicaret
{
    public partial class FormUretimIsEmirleri : Form
    {
        void ListeleSiparis()
        {
            using (OtomasyonSistemleriEntities oto = new OtomasyonSistemleriEntities())
            {
                // The DefaultIfEmpty makes this a left join, so a line with no matching header is
                // still listed and its header columns come back empty.
                var query =
                from det in oto.UretimSiparisDetaylari
                from fis in oto.UretimSiparisi.Where(belge => belge.Id == det.UretimSiparisId).DefaultIfEmpty()
                select new
                {
                    det.Id,
                    det.Aciklama,
                    det.BirimFiyat,
                    det.Birimi,
                    det.Carpan,
                    det.DovizKuru,
                    det.DovizliGenel,
                    det.DovizliKdv,
                    det.DovizliNet,
                    det.DovizTuru,
                    det.Genel,
                    det.Kapandi,
                    det.Kdv,
                    det.KdvOrani,
                    det.MalzemeAdi,
                    det.MalzemeKodu,
                    det.MalzemeLogref,
                    det.Miktar,
                    det.Net,
                    det.Uretilen,
                    det.UretimSiparisId,
                    FisAciklama = fis.Aciklama,
                    fis.CariAdi,
                    fis.CariKodu,
                    fis.CariLogref,
                    fis.FisNo,
                    fis.OdemeSekli,
                    fis.OncelikDurum,
                    fis.Tarih,
                    fis.TerminTarihi,
                    fis.UretimDurumu,
                    fis.UretimPlanAciklamasi,
                    fis.UretimPlanlananBaslama,
                    fis.UretimPlanlananBitirme,
                };
                // A line stays when it is not closed or still short, e.g. Miktar 10 and Uretilen
                // 7; a closed line with Uretilen 10 is hidden.
                if (checkEditKapannlariGizle.Checked)
                {
                    //kapanmamış ya da üretimi tamamlanmamış kalemler
                    query = query.Where(belge => belge.Kapandi == false || belge.Kapandi == null
                        || belge.Miktar > belge.Uretilen
                        || belge.Uretilen == null);
                }
                // The query runs here, inside the using block, because enumerating it after the
                // context is disposed would fail.
                gridControlUretimSiparisleri.DataSource = Kutuphanem.EntityGerecleri.LINQToDataTable(query);
                gridViewSiparisler.BestFitColumns(true);
            }
        }
    }
}

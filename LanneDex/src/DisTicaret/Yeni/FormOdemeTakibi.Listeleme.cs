/*
 * Lists production orders that have not yet become exports, together with all export slips, each
 * with payment totals summed from the payment-tracking rows linked to it. Both queries project the
 * same anonymous shape, so they can be concatenated, turned into a DataTable and bound to the
 * grid. The focused grid row is saved before the reload and restored afterwards.
 */
namespace LanneDex.DisTicaret.Yeni
{
    using DevExpress.XtraGrid.Views.Base;
    using Kutuphanem;
    using SeltaNo;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FormOdemeTakibi : Form
    {
        /// <summary>
        /// Rebuilds the grid from the database on each call, keeping the user's focused row
        /// position across the refresh.
        /// </summary>
        public void listele()
        {
            try
            {
                // The handle is saved before the data source is replaced, because rebinding resets
                // focus.
                this.seciliindexsatiri = this.gridViewliste.FocusedRowHandle;
            }
            catch
            {
            }
            using (OtomasyonSistemleriEntities erp = new OtomasyonSistemleriEntities())
            {
                // Only orders with IhracatOlustu false appear. OdemeGeldi true rows count as
                // received (Gelen), false rows as still due (KalanTutar, KalanTL).
                var siparisler = from crm in erp.UretimSiparisi
                    where crm.IhracatOlustu == false
                    select new
                    {
                        // IhracatId is fixed at 0 here, and SiparisId at 0 in the export query, so
                        // each row shows which source it came from and both projections keep
                        // identical member names, order and types, as Concat requires.
                        SiparisId = crm.Id,
                        IhracatId = 0,
                        No = crm.FisNo,
                        Turu = "Sipariş",
                        Tarih = crm.Tarih,
                        CariAdi = crm.CariAdi,
                        CariKodu = crm.CariKodu,
                        DovizTuru = crm.DovizTuru,
                        Tutar = crm.DovizliGenelTutar,
                        DovizKuru = crm.DovizKuru,
                        GenelTutar = crm.GenelTutar,
                        OdemeSekli = crm.OdemeSekli,
                        Gelen = erp.DisTicaretOdemeTakibi.Where(f => f.UretimSiparisId == crm.Id && f.OdemeGeldi == true).Sum(s => s.DovizTutar),
                        KalanTutar = erp.DisTicaretOdemeTakibi.Where(f => f.UretimSiparisId == crm.Id && f.OdemeGeldi == false).Sum(s => s.DovizTutar),
                        KalanTL = erp.DisTicaretOdemeTakibi.Where(f => f.UretimSiparisId == crm.Id && f.OdemeGeldi == false).Sum(s => s.TlTutar),
                        PlanlanmamisTutar = crm.DovizliGenelTutar - (erp.DisTicaretOdemeTakibi.Where(f => f.UretimSiparisId == crm.Id).Sum(s => s.DovizTutar) == null ? 0 : erp.DisTicaretOdemeTakibi.Where(f => f.UretimSiparisId == crm.Id).Sum(s => s.DovizTutar)),
                        OdemeSekliDetayi = crm.OdemeSekliDetayi
                    };
                // Every export slip is included; its payments are matched by IhracatFisiId instead
                // of UretimSiparisId.
                var ihracatlar = from crm in erp.DisTicaretIhracatFisleri
                    select new
                    {
                        SiparisId = 0,
                        IhracatId = crm.Id,
                        No = crm.No,
                        Turu = "İhracat",
                        Tarih = crm.Tarih,
                        CariAdi = crm.CariHesapAdi,
                        CariKodu = crm.CariHesapKodu,
                        DovizTuru = crm.DovizTuru,
                        Tutar = crm.DovizliGenelTutar,
                        DovizKuru = crm.DovizKuru,
                        GenelTutar = crm.GenelTutar,
                        OdemeSekli = crm.OdemeSekli,
                        Gelen = erp.DisTicaretOdemeTakibi.Where(f => f.IhracatFisiId == crm.Id && f.OdemeGeldi == true).Sum(s => s.DovizTutar),
                        KalanTutar = erp.DisTicaretOdemeTakibi.Where(f => f.IhracatFisiId == crm.Id && f.OdemeGeldi == false).Sum(s => s.DovizTutar),
                        KalanTL = erp.DisTicaretOdemeTakibi.Where(f => f.IhracatFisiId == crm.Id && f.OdemeGeldi == false).Sum(s => s.TlTutar),
                        PlanlanmamisTutar = crm.DovizliGenelTutar - (erp.DisTicaretOdemeTakibi.Where(f => f.IhracatFisiId == crm.Id).Sum(s => s.DovizTutar) == null ? 0 : erp.DisTicaretOdemeTakibi.Where(f => f.IhracatFisiId == crm.Id).Sum(s => s.DovizTutar)),
                        OdemeSekliDetayi = crm.OdemeSekliDetayi
                    };
                // Concat appends export rows after order rows. The query runs only when
                // LINQToDataTable enumerates it, which is still inside the using block that keeps
                // the context open.
                var liste = siparisler.Concat(ihracatlar);
                DataTable tablo = new DataTable();
                tablo = EntityGerecleri.LINQToDataTable(liste);
                this.gridControlListe.DataSource = tablo;
                // If restoring the saved handle fails, the previous row is tried, then the table's
                // last row.
                try
                {
                    this.gridViewliste.FocusedRowHandle = this.seciliindexsatiri;
                }
                catch
                {
                    try
                    {
                        this.gridViewliste.FocusedRowHandle = this.seciliindexsatiri - 1;
                    }
                    catch
                    {
                        this.gridViewliste.FocusedRowHandle = tablo.Rows.Count - 1;
                    }
                }
            }
        }
    }
}

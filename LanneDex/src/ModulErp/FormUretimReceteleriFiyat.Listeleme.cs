using System.Linq;
using SeltaNo;

namespace LanneDex.ModulErp
{
    public partial class FormUretimReceteleriFiyat
    {
        /// <summary>
        /// Lists the company's cost recipes (ReceteTuru 2: those this screen creates; copying to production gives 1)
        /// with their product's code and name; the Aktif/Pasif boxes choose which recipes show. The focused row is kept.
        /// </summary>
        public void listele()
        {
            seciliindexsatiri = gridViewliste.FocusedRowHandle;
            bool aktif = checkBoxAktif.Checked, pasif = checkBoxPasif.Checked;
            using (var db = new OtomasyonSistemleriEntities())
            {
                var liste = (from r in db.UretimReceteleri
                             join m in db.Malzemeler on r.MalzemeId equals m.MalzemeId into mj
                             from m in mj.DefaultIfEmpty()
                             where r.SirketKodu == FormMenu.SirketNo && r.ReceteTuru == 2 && ((aktif && r.Aktif == true) || (pasif && r.Aktif != true))
                             orderby r.ReceteId descending
                             select new
                             {
                                 r.ReceteId, r.Tarih, r.No, r.Ozelkod, MKodu = m.Kodu, MAdi = m.Adi, r.Aciklama, r.Miktar, r.Brm, Aktif = r.Aktif == true,
                                 r.ToplamTutar, r.BrmMaliyet, r.BrmMaliyetDovizli, r.DovizliToplam, r.GuncellemeTarihi, r.Ekleyen, r.EkleyenAdiSoyadi,
                                 r.EklemeTarihi, r.Degistiren, r.DegistirenAdiSoyadi, r.DegistirmeTarihi, r.Kullanimda, r.DovizKuru, r.DovizTuru, r.Arsivlendi,
                                 r.Ozelkod2, r.Ozelkod3, r.Ozelkod4, r.GumrukOran, r.GumrukTutar, r.KomisyonOran, r.KomisyonTutar, r.Diger1Oran, r.Diger1Tutar,
                                 r.KarlilikOran, r.KarlilikTutar, r.FobMasrafOran, r.FobMasrafTutar, r.Diger2Oran, r.Diger2Tutar
                             }).ToList();
                gridControlListe.DataSource = Kutuphanem.EntityGerecleri.LINQToDataTable(liste);
            }
            if (seciliindexsatiri > -1 && seciliindexsatiri < gridViewliste.DataRowCount)
                gridViewliste.FocusedRowHandle = seciliindexsatiri;
        }
    }

    /// <summary>
    /// The recipe editor the lists open when advanced recipes (FormMenu.ReceteGelismisAktif) are off: the same
    /// recipes in the same editor; a new one is a cost recipe (ReceteTuru 2), the type the list shows.
    /// </summary>
    public class FormUretimRecetesiYeni : FormUretimRecetesiKg
    {
        public FormUretimRecetesiYeni()
        {
            gelenTur = 2;
        }
    }
}

/*
 * Holds one settings row as plain properties: server and database names, file paths, codes, two
 * exchange rates, switches as nullable bools and integer selectors. No defaults are set, so every
 * nullable flag starts as null until a caller or loader assigns it.
 */
namespace SeltaNo
{
    using System;
    
    public partial class PerakendeParametre
    {
        public int Id { get; set; }
        public Nullable<int> Turu { get; set; }
        public string Yol { get; set; }
        public string SqlName { get; set; }
        public string SqlDatabase1 { get; set; }
        public string SqlDatabase2 { get; set; }
        public string SqlUserName { get; set; }
        public string SqlUserPass { get; set; }
        public string TartiliUrunlerGrupKodu { get; set; }
        public Nullable<System.DateTime> SonPluAktarimZamani { get; set; }
        public string WincorPluYolu { get; set; }
        public string HizliSatisLogoKasaKodu { get; set; }
        public string HizliSatisLogoKrediKartiPos { get; set; }
        public string HizliSatisLogoFiyatGrupKodu { get; set; }
        public string HizliSatisLogoMusteriSorgusu { get; set; }
        /// <summary>
        /// UsdKuru and EuroKuru are stored as given; nothing here updates them or checks that they
        /// are positive.
        /// </summary>
        public Nullable<decimal> UsdKuru { get; set; }
        public Nullable<decimal> EuroKuru { get; set; }
        public string FiyatGrupKodu { get; set; }
        public string CariHesapKisitSorgusu { get; set; }
        public Nullable<int> BarkodOkuyucuTipi { get; set; }
        public Nullable<bool> OdemeAlmaEkraniKullanilmasin { get; set; }
        public Nullable<bool> AnlikLogoKaydi { get; set; }
        public Nullable<bool> GrupSatis { get; set; }
        public string NcrGiden { get; set; }
        public Nullable<bool> YeniSatistaCariSecimGetir { get; set; }
        public Nullable<int> YazarkasaEntegrasyonuTuru { get; set; }
        /// <summary>
        /// The four YazarkasaKdvDepertman strings use the same 0, 1, 8 and 18 suffixes as
        /// PerakendeFiyatFarkiParametre, each as a separate property.
        /// </summary>
        public string YazarkasaKdvDepertman0 { get; set; }
        public string YazarkasaKdvDepertman1 { get; set; }
        public string YazarkasaKdvDepertman8 { get; set; }
        public string YazarkasaKdvDepertman18 { get; set; }
    }
}

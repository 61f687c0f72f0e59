/*
 * Holds one material record as settable properties with no behavior: codes, rates, account strings
 * and four unit blocks. Only MalzemeId and Turu are non-nullable, so any other value may be absent
 * and readers must handle null.
 */
namespace SeltaNo
{
    public partial class Malzemeler
    {
        public int MalzemeId { get; set; }
        public string SirketKodu { get; set; }
        public string BolumKodu { get; set; }
        /// <summary>
        /// A short that is not nullable, so an unset value reads as 0 rather than null.
        /// </summary>
        public short Turu { get; set; }
        /// <summary>
        /// Has three states: a query on Aktif == true leaves out rows where it is null.
        /// </summary>
        public bool? Aktif { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public string Kategorikodu { get; set; }
        public string AltKategorikodu { get; set; }
        public string GrupKodu { get; set; }
        public string Ozelkod1 { get; set; }
        public string Ozelkod2 { get; set; }
        public string Ozelkod3 { get; set; }
        public string Ozelkod4 { get; set; }
        public string Ozelkod5 { get; set; }
        public decimal? Kdv { get; set; }
        public decimal? AlisKdv { get; set; }
        public string MuhasebeHesapAlis { get; set; }
        public string MuhasebeHesapSatis { get; set; }
        public string MuhasebeHesapAlisKdv { get; set; }
        public string MuhasebeHesapSatisKdv { get; set; }
        public string MuhasebeHesapDiger { get; set; }
        public string OdemeKodu { get; set; }
        public int? StokDurmaGunSayisi { get; set; }
        public string Brm1 { get; set; }
        public decimal? Brm1NetKg { get; set; }
        public decimal? Brm1BrutKg { get; set; }
        public decimal? Brm1Hacim { get; set; }
        public string Brm2 { get; set; }
        /// <summary>
        /// Lifted arithmetic applies: with a Brm2Carpan of 12, a quantity of 3 gives 36, but a null
        /// Brm2Carpan makes the product null rather than 0. Brm1 has no Carpan property at all.
        /// </summary>
        public decimal? Brm2Carpan { get; set; }
        public decimal? Brm2NetKg { get; set; }
        public decimal? Brm2BrutKg { get; set; }
        public decimal? Brm2Hacim { get; set; }
        public string Brm3 { get; set; }
        public decimal? Brm3Carpan { get; set; }
        public decimal? Brm3NetKg { get; set; }
        public decimal? Brm3BrutKg { get; set; }
        public decimal? Brm3Hacim { get; set; }
        public string Brm4 { get; set; }
        public decimal? Brm4Carpan { get; set; }
        public decimal? Brm4NetKg { get; set; }
        public decimal? Brm4BrutKg { get; set; }
        public decimal? Brm4Hacim { get; set; }
        public string Aciklama1 { get; set; }
        public string Aciklama2 { get; set; }
        public bool? TaritiliUrun { get; set; }
        public string DisProgramFiziksel { get; set; }
        public bool? TeknikServisTakipli { get; set; }
        public int? MalzemeSinifId { get; set; }
        public decimal? TevfikatSatisPay { get; set; }
        public decimal? TevfikatSatisPayda { get; set; }
        public decimal? TevfikatAlisPay { get; set; }
        public decimal? TevfikatAlisPayda { get; set; }
        /// <summary>
        /// Stored separately from the four Tevfikat amounts, and nothing here sets or checks it
        /// against them.
        /// </summary>
        public bool? TevfikatVar { get; set; }
        public int? DevirId { get; set; }
        /// <summary>
        /// The identifier contains a non-ASCII letter, so any code that matches it by string must
        /// use this exact spelling.
        /// </summary>
        public decimal? UretimKgDaKullanıilanAmbalaj { get; set; }
    }
}

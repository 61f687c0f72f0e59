/*
 * Holds one user's profile and permission switches as settable properties with no behavior. Most
 * flags are bool? and most links are int?, so each may be absent, and the code that reads them
 * decides what null means.
 */
namespace SeltaNo
{
    public partial class Kullanicilar
    {
        public int ID { get; set; }
        public string KullaniciAdi { get; set; }
        public string AdiSoyadi { get; set; }
        /// <summary>
        /// Null, false and true are all distinct here: a check written as AdminYetki == true grants
        /// nothing for null, while AdminYetki != false grants it, so choose the comparison
        /// deliberately.
        /// </summary>
        public bool? AdminYetki { get; set; }
        public string ParolaKey { get; set; }
        /// <summary>
        /// The getter returns the stored array itself, so writing into it changes this user's Resim
        /// without calling the setter.
        /// </summary>
        public byte[] Resim { get; set; }
        public string Adres { get; set; }
        public string Ilce { get; set; }
        public string Il { get; set; }
        public string Tel1 { get; set; }
        public string CepTel { get; set; }
        public string Tckno { get; set; }
        public string Not1 { get; set; }
        public bool? FormFiltreleriSakla { get; set; }
        public bool? GorevCalistirmaYetksi { get; set; }
        public string AktifSirket { get; set; }
        public string AktifBolum { get; set; }
        public bool? MobilKullanici { get; set; }
        public string TerminalAdi { get; set; }
        public bool? WebErisimYetki { get; set; }
        public string NetsisSube { get; set; }
        public string NetsisHizmetBedelDepoKodu { get; set; }
        public string NetsisHizmetBedelGrupKodu { get; set; }
        public bool? SiparisAktarimYetkisi { get; set; }
        public bool? TahsilatAktarimYetki { get; set; }
        public bool? KosulKampanyaOnayYetkisi { get; set; }
        public bool? FaturaAktarimYetki { get; set; }
        public string Depolari { get; set; }
        /// <summary>
        /// Defaults to null, not 0, so check HasValue before using it as an id.
        /// </summary>
        public int? PerakendeLokasyonId { get; set; }
        public string MalzemeFiltresi { get; set; }
        public bool? AcilistaKurGuncelle { get; set; }
        public bool? TumKullaniciKisayollariniGizle { get; set; }
        public string NetsisSatisAktarimSubesi { get; set; }
        public bool? SirketDegistirmeYetkisi { get; set; }
        public bool? MalzemeSinifAgaciniGoster { get; set; }
        public bool? SadeceKendiReceteleriniGorebilir { get; set; }
        public int? Depertman { get; set; }
        public bool? SadeceDisTicaretKullaniyor { get; set; }
        public string Email { get; set; }
        public bool? BildirimGoster { get; set; }
        public string CariHesapRaporFiltresiSql { get; set; }
    }
}

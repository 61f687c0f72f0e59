/*
 * Holds four strings and an int id. ayar_baslangic_deger and ayar_bitis_deger are text, so any
 * range check on them needs parsing first.
 */
namespace SeltaNo
{
    public partial class TBL_BILGI_GONDERME
    {
        public string satici_kod { get; set; }
        public string ayar_tur { get; set; }
        public string ayar_baslangic_deger { get; set; }
        public string ayar_bitis_deger { get; set; }
        public int id { get; set; }
    }
}

/*
 * Holds an integer ID and five text fields. Each field stays null until assigned.
 */
namespace SeltaNo
{
    public partial class TBL_MOBIL_YONETICIKULLANICI
    {
        public int ID { get; set; }
        public string ADI { get; set; }
        public string PAROLA { get; set; }
        public string ADMINYETKI { get; set; }
        public string ISIM { get; set; }
        public string DEPO { get; set; }
    }
}

/*
 * Holds one record of text fields keyed by an integer ID. Every string starts as null. Because the
 * class is partial, other declarations of TBL_MOBIL_KULLANICI in SeltaNo can add members alongside
 * these properties.
 */
namespace SeltaNo
{
    public partial class TBL_MOBIL_KULLANICI
    {
        public int ID { get; set; }
        public string KODU { get; set; }
        public string ADI { get; set; }
        public string TERMINAL { get; set; }
        public string PAROLA { get; set; }
        public string YETKI1 { get; set; }
        public string YETKI2 { get; set; }
        public string YETKI3 { get; set; }
        public string YETKI4 { get; set; }
        public string YETKI5 { get; set; }
        public string LOGOFIRMNR { get; set; }
        public string LOGODONEMNO { get; set; }
        public string DEPO { get; set; }
    }
}

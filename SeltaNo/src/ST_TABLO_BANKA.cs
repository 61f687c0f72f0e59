/*
 * Holds one record as plain auto-properties with no validation; TUR is a byte?, so when set it
 * lies between 0 and 255, and SUBEKODU is a string here.
 */
namespace SeltaNo
{
    public  class ST_TABLO_BANKA
    {
        public int ID { get; set; }
        public string KODU { get; set; }
        public string ADI { get; set; }
        public byte? TUR { get; set; }
        public int? VISAVADE { get; set; }
        public string VISAKASANO { get; set; }
        public string VISABANKAHESAPKODU { get; set; }
        public string SUBEKODU { get; set; }
        public string FIRMNR { get; set; }
    }
}

/*
 * Holds one record as auto-properties; the two byte? members hold 0 to 255 when set, and the
 * strings have no length check.
 */
namespace SeltaNo
{
    public  class ST_TABLO_CARIEK
    {
        public int ID { get; set; }
        public string CARIKODU { get; set; }
        public byte? RISKASIMLARINDAINSIYATIFLI { get; set; }
        public byte? GUNUGECMISLERDEINSIYATIFLI { get; set; }
        public string YONETICINOTU { get; set; }
        public string OZELVADE { get; set; }
        public string EMAIL1 { get; set; }
    }
}

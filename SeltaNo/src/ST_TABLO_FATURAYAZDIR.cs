/*
 * Holds one record as auto-properties; LOGREF is a string rather than a number, and YAZDIRILDI is
 * a byte? that stays null until assigned.
 */
namespace SeltaNo
{
    public  class ST_TABLO_FATURAYAZDIR
    {
        public int ID { get; set; }
        public string FATURANO { get; set; }
        public string CARI { get; set; }
        public string LOGREF { get; set; }
        public string STKODU { get; set; }
        public byte? YAZDIRILDI { get; set; }
    }
}

/*
 * Holds one record as auto-properties; KOTA and SATIS are separate decimal? values, and nothing
 * here compares them or updates SATIS.
 */
namespace SeltaNo
{
    public  class ST_TABLO_KAMPANYAPLASIYERKOTA
    {
        public int ID { get; set; }
        public int? KAMPANYAID { get; set; }
        public string FIRMANR { get; set; }
        public string DONEMNR { get; set; }
        public string PLASIYERKODU { get; set; }
        public decimal? KOTA { get; set; }
        public decimal? SATIS { get; set; }
    }
}

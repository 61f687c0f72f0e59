/*
 * Holds one record as auto-properties; KAMPANYAID, URUNLOGREF and ANAKALEMNO are int? and stay
 * null until assigned.
 */
namespace SeltaNo
{
    public  class ST_TABLO_KAMPANYAALTERNATIFKALEM
    {
        public int ID { get; set; }
        public int? KAMPANYAID { get; set; }
        public string URUNKODU { get; set; }
        public int? URUNLOGREF { get; set; }
        public int? ANAKALEMNO { get; set; }
    }
}

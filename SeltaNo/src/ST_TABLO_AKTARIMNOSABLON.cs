/*
 * Holds one record as auto-properties with no logic; every member except the int ID can hold null
 * and stays null until it is assigned.
 */
namespace SeltaNo
{
    public  class ST_TABLO_AKTARIMNOSABLON
    {
        public int ID { get; set; }
        public string PLASIYERKODU { get; set; }
        public string ONEK { get; set; }
        public int? SONSAYI { get; set; }
        public int? UZUNLUK { get; set; }
        public string SUBEKODU { get; set; }
        public short? MODULNO { get; set; }
    }
}

/*
 * Holds one CARIKODU string and one nullable KAMPANYAID per object.
 */
namespace SeltaNo
{
    public  class ST_TABLO_KAMPANYACARILER
    {
        public int ID { get; set; }
        public string CARIKODU { get; set; }
        public int? KAMPANYAID { get; set; }
    }
}

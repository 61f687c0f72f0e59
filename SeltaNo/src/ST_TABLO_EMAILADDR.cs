/*
 * Holds four strings, EMAIL1 to EMAIL4, as auto-properties with no validation; CARILOGOLOGICALREF
 * is an int? that may be null.
 */
namespace SeltaNo
{
    public  class ST_TABLO_EMAILADDR
    {
        public int ID { get; set; }
        public string CARIKOD { get; set; }
        public int? CARILOGOLOGICALREF { get; set; }
        public string EMAIL1 { get; set; }
        public string EMAIL2 { get; set; }
        public string EMAIL3 { get; set; }
        public string EMAIL4 { get; set; }
    }
}

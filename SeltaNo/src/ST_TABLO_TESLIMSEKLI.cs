/*
 * Holds an ID and two strings. VADEGUN is text here, so it must be parsed before any arithmetic.
 */
namespace SeltaNo
{
    public partial class ST_TABLO_TESLIMSEKLI
    {
        public int ID { get; set; }
        public string TESLIMSEKLI { get; set; }
        public string VADEGUN { get; set; }
    }
}

/*
 * Holds an ID and two strings, BOLGEADI and BOLGEILCELERI, with no parsing or validation.
 */
namespace SeltaNo
{
    public partial class ST_TABLO_YUKLEMEBOLGELERI
    {
        public int ID { get; set; }
        public string BOLGEADI { get; set; }
        public string BOLGEILCELERI { get; set; }
    }
}

/*
 * Holds an integer ID and three text values: KODU, ADI and FIRMNR.
 */
namespace SeltaNo
{
    public partial class TBL_MOBIL_YUKLEMEBOLGE
    {
        public int ID { get; set; }
        public string KODU { get; set; }
        public string ADI { get; set; }
        public string FIRMNR { get; set; }
    }
}

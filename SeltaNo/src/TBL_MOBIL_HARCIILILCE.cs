/*
 * Plain settable record of ID and two strings, IL and ILCE.
 */
namespace SeltaNo
{
    public partial class TBL_MOBIL_HARCIILILCE
    {
        public int ID { get; set; }
        public string IL { get; set; }
        public string ILCE { get; set; }
    }
}

/*
 * Holds an integer ID and two text values, KODU and ADI.
 */
namespace SeltaNo
{
    public partial class TBL_RAPOR_CARI_BOLGE
    {
        public int ID { get; set; }
        public string KODU { get; set; }
        public string ADI { get; set; }
    }
}

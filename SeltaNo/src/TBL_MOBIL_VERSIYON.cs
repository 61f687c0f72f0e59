/*
 * Holds an integer ID and a single text value, VERSIYON.
 */
namespace SeltaNo
{
    public partial class TBL_MOBIL_VERSIYON
    {
        public int ID { get; set; }
        public string VERSIYON { get; set; }
    }
}

/*
 * Holds an integer ID and five text values. No links to other classes are enforced here.
 */
namespace SeltaNo
{
    public partial class TBL_RAPOR_CARIILISKI
    {
        public int ID { get; set; }
        public string KODU { get; set; }
        public string BOLGE { get; set; }
        public string ALTBOLGE { get; set; }
        public string TICARIGRUP { get; set; }
        public string FIRMA { get; set; }
    }
}

/*
 * Holds an int ID plus three strings, LOGO_DEPO, DATAKOD_DEPO and FIRMA, side by side, with no
 * lookup or validation.
 */
namespace SeltaNo
{
    public partial class TBL_DATAKOD_AKTARIM_DEPO
    {
        public int ID { get; set; }
        public string LOGO_DEPO { get; set; }
        public string DATAKOD_DEPO { get; set; }
        public string FIRMA { get; set; }
    }
}

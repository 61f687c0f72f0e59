/*
 * Holds the LOGO_KOD, DATAKOD_KOD and FIRMA strings and an int ID, with no behaviour or checks.
 */
namespace SeltaNo
{
    public partial class TBL_DATAKOD_AKTARIM_STES
    {
        public string LOGO_KOD { get; set; }
        public string DATAKOD_KOD { get; set; }
        public int ID { get; set; }
        public string FIRMA { get; set; }
    }
}

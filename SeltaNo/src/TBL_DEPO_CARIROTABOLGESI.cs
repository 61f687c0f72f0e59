/*
 * Holds a single BOLGEADI string and declares no ID property.
 */
namespace SeltaNo
{
    public partial class TBL_DEPO_CARIROTABOLGESI
    {
        public string BOLGEADI { get; set; }
    }
}

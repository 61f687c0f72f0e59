/*
 * Pairs an IL string with an ILHARITA string in one row keyed by an int ID.
 */
namespace SeltaNo
{
    public partial class REPORT_HARITAILESLESTIRME
    {
        public int ID { get; set; }
        public string IL { get; set; }
        public string ILHARITA { get; set; }
    }
}

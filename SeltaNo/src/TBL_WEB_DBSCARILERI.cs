/*
 * Holds an integer ID and one text value, CARIKODU.
 */
namespace SeltaNo
{
    public partial class TBL_WEB_DBSCARILERI
    {
        public int ID { get; set; }
        public string CARIKODU { get; set; }
    }
}

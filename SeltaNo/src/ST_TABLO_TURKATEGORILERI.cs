/*
 * Holds an ID and two strings, KATEGORI and KATEGORISORGU, with no behaviour or validation.
 */
namespace SeltaNo
{
    public partial class ST_TABLO_TURKATEGORILERI
    {
        public int ID { get; set; }
        public string KATEGORI { get; set; }
        public string KATEGORISORGU { get; set; }
    }
}

/*
 * Holds an ID, a MARKAKODU string, a RESIM byte array that starts as null, and a RESIMYAZI string.
 */
namespace SeltaNo
{
    public partial class ST_TABLO_URUNMARKARESIMLERI
    {
        public int ID { get; set; }
        public string MARKAKODU { get; set; }
        public byte[] RESIM { get; set; }
        public string RESIMYAZI { get; set; }
    }
}

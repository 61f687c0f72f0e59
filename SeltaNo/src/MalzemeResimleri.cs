/*
 * Holds up to three image byte arrays for one MalzemeId, and each one may be null on its own.
 */
namespace SeltaNo
{
   public class MalzemeResimleri
    {
        public int ID { get; set; }
        public int MalzemeId { get; set; }
        public string SirketKodu { get; set; }
        public byte[] img1 { get; set; }
        public byte[] img2 { get; set; }
        public byte[] img3 { get; set; }
    }
}

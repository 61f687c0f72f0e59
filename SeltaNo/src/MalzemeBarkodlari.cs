/*
 * Ties a barcode string to MalzemeId and BirimSira. Both are non-nullable, so they read as 0 when
 * unset.
 */
namespace SeltaNo
{
   public class MalzemeBarkodlari
    {
        public int ID { get; set; }
        public int MalzemeId { get; set; }
        public string SirketKodu { get; set; }
        public string Barkod { get; set; }
        public int BirimSira { get; set; }
    }
}

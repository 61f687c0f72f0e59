/*
 * Pairs an optional user id with a Sirket and Bolum, plus a YetkiVar flag that has three states,
 * so null is not the same as false.
 */
namespace SeltaNo
{
   public class KullaniciBolumYetki
    {
        public int Id { get; set; }
        public int? KullaniciId { get; set; }
        public string Sirket { get; set; }
        public string Bolum { get; set; }
        public bool? YetkiVar { get; set; }
    }
}

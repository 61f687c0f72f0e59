/*
 * A Kodu and Adi pair with an optional SorumluKullaniciId, and no logic.
 */
namespace SeltaNo
{
   public class KullaniciDepertmanlari
    {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public int? SorumluKullaniciId { get; set; }
    }
}

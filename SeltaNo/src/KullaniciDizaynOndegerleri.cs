/*
 * Holds KullId, Modul, Tur and DizaynId as nullable ints beside a non-nullable Id.
 */
namespace SeltaNo
{
   public class KullaniciDizaynOndegerleri
    {
        public int Id { get; set; }
        public int? KullId { get; set; }
        public int? Modul { get; set; }
        public int? Tur { get; set; }
        public int? DizaynId { get; set; }
    }
}

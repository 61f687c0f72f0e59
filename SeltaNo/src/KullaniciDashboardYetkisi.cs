/*
 * Stores a per-user flag for a folder name, with KlasorSeviye and YetkiVar both null until set.
 */
namespace SeltaNo
{
    public class KullaniciDashboardYetkisi
    {
        public int Id { get; set; }
        public int? KullaniciId { get; set; }
        public string DashboardKlasorAdi { get; set; }
        public bool? YetkiVar { get; set; }
        public int? KlasorSeviye { get; set; }
    }
}

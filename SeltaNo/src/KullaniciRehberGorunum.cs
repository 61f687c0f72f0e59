/*
 * Holds LayoutStream bytes with KullaniciId, GridName, FormName and Versiyon. The getter returns
 * the stored array itself, not a copy.
 */
namespace SeltaNo
{
    public partial class KullaniciRehberGorunum
    {
        public int Id { get; set; }
        public int? KullaniciId { get; set; }
        public string GridName { get; set; }
        public string FormName { get; set; }
        public byte[] LayoutStream { get; set; }
        public string Versiyon { get; set; }
    }
}

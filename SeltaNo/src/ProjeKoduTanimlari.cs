/*
 * Holds a ProjeKodu string with its ProjeAciklamasi text and an int Id.
 */
namespace SeltaNo
{
    public partial class ProjeKoduTanimlari
    {
        public int Id { get; set; }
        public string ProjeKodu { get; set; }
        public string ProjeAciklamasi { get; set; }
    }
}

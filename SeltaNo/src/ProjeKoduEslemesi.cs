/*
 * Pairs a StokKodu string with a ProjeKodu string in one row with an int Id.
 */
namespace SeltaNo
{
    public partial class ProjeKoduEslemesi
    {
        public int Id { get; set; }
        public string StokKodu { get; set; }
        public string ProjeKodu { get; set; }
    }
}

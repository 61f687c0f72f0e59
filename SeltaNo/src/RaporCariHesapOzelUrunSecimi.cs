/*
 * Pairs a CariKodu with a StokKodu and its StokAdi in one row with an int Id.
 */
namespace SeltaNo
{
    public partial class RaporCariHesapOzelUrunSecimi
    {
        public int Id { get; set; }
        public string StokKodu { get; set; }
        public string CariKodu { get; set; }
        public string StokAdi { get; set; }
    }
}

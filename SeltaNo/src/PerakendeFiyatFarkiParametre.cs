/*
 * Holds four service code strings, one for each of the suffixes 0, 1, 8 and 18, the same suffixes
 * used by the FarkTutariKdvOran properties of PerakendeFiyatFarklari.
 */
namespace SeltaNo
{
    public partial class PerakendeFiyatFarkiParametre
    {
        public int Id { get; set; }
        public string FiyatFarki0HizmetKodu { get; set; }
        public string FiyatFarki1HizmetKodu { get; set; }
        public string FiyatFarki8HizmetKodu { get; set; }
        public string FiyatFarki18HizmetKodu { get; set; }
    }
}

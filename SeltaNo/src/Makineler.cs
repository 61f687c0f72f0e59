/*
 * Holds settings with no behavior. The three date and barcode flags mirror MakineCiktiTuru, but
 * nothing here keeps them in step with the type that CiktiTurId refers to.
 */
namespace SeltaNo
{
    public partial class Makineler
    {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public decimal? KapasiteDegeriGunluk { get; set; }
        public string KapasiteBirimi { get; set; }
        public int? UretimHattiId { get; set; }
        public int? CiktiTurId { get; set; }
        public bool? UretimTarihVar { get; set; }
        public bool? SonKulTarihVar { get; set; }
        public bool? BarkodVar { get; set; }
        public int? MakineGrupId { get; set; }
        public int? GuncelDurum { get; set; }
    }
}

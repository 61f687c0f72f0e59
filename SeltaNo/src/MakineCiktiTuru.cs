/*
 * Describes a type with three nullable yes-or-no flags and a nullable MiktarTuru code. Makineler
 * repeats the same three flags.
 */
namespace SeltaNo
{
   public class MakineCiktiTuru
    {
        public int Id { get; set; }
        public string Aciklama { get; set; }
        public bool? UretimTarihVar { get; set; }
        public bool? SonKulTarihVar { get; set; }
        public bool? BarkodVar { get; set; }
        public int? MiktarTuru { get; set; }
    }
}

/*
 * Holds one shortcut entry as settable properties with no behavior. Id is a plain int that
 * defaults to 0, while the nullable ints and bools stay unset until something assigns them.
 */
namespace SeltaNo
{
   public class Kisayollar
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ModuleNo { get; set; }
        public string NameProgram { get; set; }
        public byte[] Image { get; set; }
        public string GrupAdi { get; set; }
        public int? BoyutTuru { get; set; }
        public int? ArkaplanRengi { get; set; }
        public int? YaziRengi { get; set; }
        public int? KullaniciId { get; set; }
        public string DosyaKonumu { get; set; }
        public bool? Dasboard { get; set; }
        public bool? Excel { get; set; }
    }
}

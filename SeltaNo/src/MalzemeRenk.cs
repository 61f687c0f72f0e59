/*
 * Holds Kodu, Adi and four nullable ints beside a non-nullable RenkId. Nothing here derives one of
 * the ints from the others.
 */
namespace SeltaNo
{
   public partial class MalzemeRenk
    {
        public int RenkId { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public int? R { get; set; }
        public int? G { get; set; }
        public int? B { get; set; }
        public int? Renk { get; set; }
    }
}

/*
 * A company-scoped code and name pair with an optional RehberSira that is null until assigned.
 */
namespace SeltaNo
{
   public class MalzemeAmbarlari
    {
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        public string AmbarKodu { get; set; }
        public string Adi { get; set; }
        public int? RehberSira { get; set; }
    }
}

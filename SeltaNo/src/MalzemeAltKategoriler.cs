/*
 * A company-scoped code and name pair with a non-nullable int ID.
 */
namespace SeltaNo
{
   public class MalzemeAltKategoriler
    {
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        public string AltKategorikodu { get; set; }
        public string Adi { get; set; }
    }
}

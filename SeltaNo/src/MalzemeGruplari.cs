/*
 * A company-scoped GrupKodu and Adi pair beside an int ID.
 */
namespace SeltaNo
{
   public class MalzemeGruplari
    {
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        public string GrupKodu { get; set; }
        public string Adi { get; set; }
    }
}

/*
 * Stores an Onek, a current No and a Uzunluk for each company, module and type. Nothing in this
 * class builds or increments a number from them.
 */
namespace SeltaNo
{
   public class NumaraSablonu
    {
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        public int? ModulNo { get; set; }
        public int? Islemtipi { get; set; }
        public string Aciklama { get; set; }
        public string Onek { get; set; }
        public int? No { get; set; }
        public int? Uzunluk { get; set; }
    }
}

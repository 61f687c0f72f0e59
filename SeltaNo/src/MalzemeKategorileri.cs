/*
 * Same shape as MalzemeGruplari, with Kategorikodu in place of GrupKodu.
 */
namespace SeltaNo
{
  public class MalzemeKategorileri
    {
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        public string Kategorikodu { get; set; }
        public string Adi { get; set; }
    }
}

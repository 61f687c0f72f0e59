/*
 * Links an optional MakineGrubuId to a material by code, name and a nullable MalzemeLogref.
 */
namespace SeltaNo
{
   public class MakineGrubuMalzemeleri
    {
        public int Id { get; set; }
        public int? MakineGrubuId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAdi { get; set; }
        public int? MalzemeLogref { get; set; }
    }
}

/*
 * Pairs an optional MakineId with a SiparisDetayId and a nullable decimal Miktar.
 */
namespace SeltaNo
{
   public class MakineGrupdaFazlaSiparisDetayEsleme
    {
        public int Id { get; set; }
        public int? MakineId { get; set; }
        public int? SiparisDetayId { get; set; }
        public decimal? Miktar { get; set; }
    }
}

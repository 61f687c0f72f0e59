/*
 * Holds a Name, five nullable parameter strings, a SirketNo and an optional SorguId. Kullanilacak
 * == true evaluates to false when the flag is null.
 */
namespace SeltaNo
{
   public partial class MobilRaporSorguOzelFonksiyon
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Param1 { get; set; }
        public string Param2 { get; set; }
        public string Param3 { get; set; }
        public string Param4 { get; set; }
        public bool? Kullanilacak { get; set; }
        public string SirketNo { get; set; }
        public string Param5 { get; set; }
        public int? SorguId { get; set; }
    }
}

/*
 * Keeps a material code and name beside three extra name strings, each null until set, linked by
 * an optional MalzemeLogref.
 */
namespace SeltaNo
{
    public partial class MalzemelerCokluDiller
    {
        public int Id { get; set; }
        public int? MalzemeLogref { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAdi { get; set; }
        public string EngName { get; set; }
        public string RusName { get; set; }
        public string ArName { get; set; }
    }
}

/*
 * Holds an Id with name, group and SirketNo strings, and has no logic.
 */
namespace SeltaNo
{
    public partial class DinamikKonsolMainList
    {
        public int Id { get; set; }
        public string Adi { get; set; }
        public string Grubu { get; set; }
        public string SirketNo { get; set; }
    }
}

/*
 * Holds an Id and ten separate string properties, ColonName1 to ColonName10, each starting as
 * null. They are not a collection, so looping over them means spelling out every name or using
 * reflection.
 */
namespace SeltaNo
{
    public partial class SubeKonsolMainEtiketler
    {
        public int Id { get; set; }
        public string ColonName1 { get; set; }
        public string ColonName2 { get; set; }
        public string ColonName3 { get; set; }
        public string ColonName4 { get; set; }
        public string ColonName5 { get; set; }
        public string ColonName6 { get; set; }
        public string ColonName7 { get; set; }
        public string ColonName8 { get; set; }
        public string ColonName9 { get; set; }
        public string ColonName10 { get; set; }
    }
}

/*
 * Holds Kodu, Adi, Vardiyasi and Tel as strings for one row, with an int Id.
 */
namespace SeltaNo
{
    public partial class Personeller
    {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public string Vardiyasi { get; set; }
        public string Tel { get; set; }
    }
}

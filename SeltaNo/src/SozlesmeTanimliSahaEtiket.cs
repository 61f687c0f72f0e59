/*
 * Holds twenty strings, Etiket1 to Etiket20, plus an int Id, as auto-properties with no logic.
 * Sozlesmeler has the same count of string properties, KullTSaha1 to KullTSaha20, so the two
 * classes share the numbering 1 to 20, but nothing in this class links one to the other.
 */
namespace SeltaNo
{
    public  class SozlesmeTanimliSahaEtiket
    {
        public int Id { get; set; }
        /// <summary>
        /// Each Etiket property is an ordinary string with no length check, and it starts as null.
        /// </summary>
        public string Etiket1 { get; set; }
        public string Etiket2 { get; set; }
        public string Etiket3 { get; set; }
        public string Etiket4 { get; set; }
        public string Etiket5 { get; set; }
        public string Etiket6 { get; set; }
        public string Etiket7 { get; set; }
        public string Etiket8 { get; set; }
        public string Etiket9 { get; set; }
        public string Etiket10 { get; set; }
        public string Etiket11 { get; set; }
        public string Etiket12 { get; set; }
        public string Etiket13 { get; set; }
        public string Etiket14 { get; set; }
        public string Etiket15 { get; set; }
        public string Etiket16 { get; set; }
        public string Etiket17 { get; set; }
        public string Etiket18 { get; set; }
        public string Etiket19 { get; set; }
        public string Etiket20 { get; set; }
    }
}

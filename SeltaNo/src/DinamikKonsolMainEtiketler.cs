/*
 * Holds ten ColonName strings and a DinamikKonsolMainLisId. The count of ten is fixed by the
 * properties themselves; an unused name stays null, and nothing checks that names are unique or
 * filled in order.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DinamikKonsolMainEtiketler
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
        public Nullable<int> DinamikKonsolMainLisId { get; set; }
    }
}

/*
 * Holds a Kodu string, an optional int No and an Adi string; nothing here ties Kodu to No.
 */
namespace SeltaNo
{
    using System;
    
    public partial class PerakendeKasiyerler
    {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public Nullable<int> No { get; set; }
        public string Adi { get; set; }
    }
}

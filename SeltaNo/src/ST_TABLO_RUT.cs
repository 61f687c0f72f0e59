/*
 * Holds one record's values as plain settable properties with no logic; the nullable ints accept
 * any value or null without a check.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_RUT
    {
        public int ID { get; set; }
        public string STKOD { get; set; }
        public string CARIKOD { get; set; }
        public Nullable<int> GUNNO { get; set; }
        public Nullable<int> HAFTA1 { get; set; }
        public Nullable<int> HAFTA2 { get; set; }
        public Nullable<int> HAFTA3 { get; set; }
        public Nullable<int> HAFTA4 { get; set; }
    }
}

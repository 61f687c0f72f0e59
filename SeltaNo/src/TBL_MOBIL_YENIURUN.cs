/*
 * Holds an ID, a nullable short TUR, text fields, a nullable int URUNLOGREF, a nullable date, and
 * two nullable decimals, KOLIICI and MIKTAR, each set independently.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_YENIURUN
    {
        public int ID { get; set; }
        public Nullable<short> TUR { get; set; }
        public string BARKOD { get; set; }
        public string NOT_ { get; set; }
        public Nullable<int> URUNLOGREF { get; set; }
        public string FIRMNR { get; set; }
        public string KULLANICI { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<decimal> KOLIICI { get; set; }
        public Nullable<decimal> MIKTAR { get; set; }
        public string AMBAR { get; set; }
    }
}

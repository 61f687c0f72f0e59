/*
 * Holds one record that combines FIS_LOGREF, FISNO, CARIKOD and CARIAD with per-line values:
 * LINELOGREF, product text, two barcodes and three nullable decimals.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_SEVKDENDONEN
    {
        public int ID { get; set; }
        public Nullable<int> FIS_LOGREF { get; set; }
        public string FISNO { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string FIRMANO { get; set; }
        public string CARIKOD { get; set; }
        public string CARIAD { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<int> LINELOGREF { get; set; }
        public string URUNKOD { get; set; }
        public string URUNAD { get; set; }
        public string BARKOD1 { get; set; }
        public string BARKOD2 { get; set; }
        /// <summary>
        /// MIKTAR, CARPAN and ALINANMIKTAR are independent nullable decimals. With C# lifted
        /// arithmetic, MIKTAR * CARPAN is null when either side is null; for example, 5 * null
        /// gives null.
        /// </summary>
        public Nullable<decimal> MIKTAR { get; set; }
        public Nullable<decimal> CARPAN { get; set; }
        public Nullable<decimal> ALINANMIKTAR { get; set; }
        public string KULLANICI { get; set; }
    }
}

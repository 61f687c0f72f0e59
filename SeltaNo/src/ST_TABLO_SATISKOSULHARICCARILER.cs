/*
 * Holds one record's values as settable properties, carrying the same ISK1 to ISK6 nullable
 * decimals as ST_TABLO_SATISKOSULDETAY.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_SATISKOSULHARICCARILER
    {
        public int ID { get; set; }
        public Nullable<int> KOSULID { get; set; }
        public string FIRMANR { get; set; }
        public string DONEMNR { get; set; }
        public string CARIKODU { get; set; }
        /// <summary>
        /// Each ISK value may be null on its own; no default or range is applied.
        /// </summary>
        public Nullable<decimal> ISK1 { get; set; }
        public Nullable<decimal> ISK2 { get; set; }
        public Nullable<decimal> ISK3 { get; set; }
        public Nullable<decimal> ISK4 { get; set; }
        public Nullable<decimal> ISK5 { get; set; }
        public Nullable<decimal> ISK6 { get; set; }
    }
}

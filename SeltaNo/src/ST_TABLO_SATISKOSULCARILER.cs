/*
 * Holds one record's values as settable properties; KOSULID may be null, and ID is 0 until
 * assigned.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_SATISKOSULCARILER
    {
        public int ID { get; set; }
        public Nullable<int> KOSULID { get; set; }
        public string FIRMANR { get; set; }
        public string DONEMNR { get; set; }
        public string CARIKODU { get; set; }
    }
}

/*
 * Partial class `ST_TABLO_MOBILVERITABANGUNCELLEME`, holding a single integer `ID` property.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_MOBILVERITABANGUNCELLEME
    {
        public int ID { get; set; }
    }
}

/*
 * Partial class `ST_TABLO_ODEMESEKLI`, holding a single integer `ID` property.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_ODEMESEKLI
    {
        public int ID { get; set; }
    }
}

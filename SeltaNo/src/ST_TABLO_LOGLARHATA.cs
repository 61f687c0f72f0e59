/*
 * Partial class `ST_TABLO_LOGLARHATA`, holding a single integer `ID` property.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_LOGLARHATA
    {
        public int ID { get; set; }
    }
}

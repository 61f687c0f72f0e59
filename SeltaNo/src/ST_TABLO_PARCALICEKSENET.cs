/*
 * Partial class `ST_TABLO_PARCALICEKSENET`, holding a single integer `ID` property.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_PARCALICEKSENET
    {
        public int ID { get; set; }
    }
}

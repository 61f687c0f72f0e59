/*
 * Partial class `ST_TABLO_MESAJALICILAR`, holding a single integer `ID` property.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_MESAJALICILAR
    {
        public int ID { get; set; }
    }
}

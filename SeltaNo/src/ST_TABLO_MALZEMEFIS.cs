/*
 * Partial class `ST_TABLO_MALZEMEFIS`, holding a single integer `ID` property.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_MALZEMEFIS
    {
        public int ID { get; set; }
    }
}

/*
 * Partial class `ST_TABLO_MALZEMEFISDETAY`, holding a single integer `ID` property.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_MALZEMEFISDETAY
    {
        public int ID { get; set; }
    }
}

/*
 * Partial class `ST_TABLO_MESAJ`, holding a single integer `ID` property.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_MESAJ
    {
        public int ID { get; set; }
    }
}

/*
 * Holds one record's ID, GRUPADI and CUMLE as plain settable properties.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_RAPOR_URUNGRUP
    {
        public int ID { get; set; }
        public string GRUPADI { get; set; }
        public string CUMLE { get; set; }
    }
}

namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_RAPOR_URUNGRUP
    {
        public int ID { get; set; }
    }
}

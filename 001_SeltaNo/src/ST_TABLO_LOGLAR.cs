namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_LOGLAR
    {
        public int ID { get; set; }
    }
}

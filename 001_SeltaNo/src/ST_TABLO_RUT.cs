namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_RUT
    {
        public int ID { get; set; }
    }
}

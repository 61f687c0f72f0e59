namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_SATISKOSULDETAY
    {
        public int ID { get; set; }
    }
}

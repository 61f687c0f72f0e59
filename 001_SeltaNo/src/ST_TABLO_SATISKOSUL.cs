namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_SATISKOSUL
    {
        public int ID { get; set; }
    }
}

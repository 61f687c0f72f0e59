namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_SATISKOSULHARICCARILER
    {
        public int ID { get; set; }
    }
}

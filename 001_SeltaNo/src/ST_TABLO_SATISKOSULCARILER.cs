namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_SATISKOSULCARILER
    {
        public int ID { get; set; }
    }
}

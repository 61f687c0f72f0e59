/*
 * Holds a single int ID, which is 0 until assigned.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_SIPARISALAMAMANEDEN
    {
        public int ID { get; set; }
    }
}

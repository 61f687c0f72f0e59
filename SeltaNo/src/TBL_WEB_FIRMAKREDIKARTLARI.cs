/*
 * Holds a single int ID, which is 0 until assigned.
 */
namespace SeltaNo
{
    using System;
    
    public partial class TBL_WEB_FIRMAKREDIKARTLARI
    {
        public int ID { get; set; }
    }
}

/*
 * Holds an ID, two strings and a nullable TARIH timestamp, with no behaviour or validation.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_LOTURETIMLERI
    {
        public int ID { get; set; }
        public string URETIMACIKLAMASI { get; set; }
        public string URETIMIYAPAN { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
    }
}

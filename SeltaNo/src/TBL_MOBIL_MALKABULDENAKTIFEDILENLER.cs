/*
 * Stores an ID, a nullable date and two strings. LOGICALREF is kept as text here, not as an int.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_MALKABULDENAKTIFEDILENLER
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string URUNKODU { get; set; }
        public string LOGICALREF { get; set; }
    }
}

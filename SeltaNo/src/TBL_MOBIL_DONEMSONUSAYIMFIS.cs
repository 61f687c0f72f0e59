/*
 * Plain settable record; TARIHBAS and TARIHBIT are independent nullable dates, and NOT_ has a
 * trailing underscore that callers must use as written.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_DONEMSONUSAYIMFIS
    {
        public int ID { get; set; }
        public Nullable<short> DURUM { get; set; }
        public Nullable<int> SAYIMNO { get; set; }
        public Nullable<System.DateTime> TARIHBAS { get; set; }
        public Nullable<System.DateTime> TARIHBIT { get; set; }
        public string NOT_ { get; set; }
        public string AMBAR { get; set; }
        public string FIRMNR { get; set; }
    }
}

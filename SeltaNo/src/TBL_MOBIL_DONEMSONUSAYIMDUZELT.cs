/*
 * Plain settable record; DUZELTME is a nullable decimal, so a zero correction and a missing one
 * are different values.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_DONEMSONUSAYIMDUZELT
    {
        public int ID { get; set; }
        public Nullable<int> SAYIMNO { get; set; }
        public string URUNLOGREF { get; set; }
        public Nullable<decimal> DUZELTME { get; set; }
    }
}

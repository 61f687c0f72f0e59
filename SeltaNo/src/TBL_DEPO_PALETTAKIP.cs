/*
 * Plain settable record with separate nullable CIKAN and GIREN decimals; the class keeps no
 * running balance, so any net figure, such as GIREN 5 minus CIKAN 3 giving 2, is computed by
 * callers.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_PALETTAKIP
    {
        public int ID { get; set; }
        public string FIRMNR { get; set; }
        public string DONEMNO { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<int> PALETID { get; set; }
        public Nullable<int> SEVKIYATID { get; set; }
        public Nullable<decimal> CIKAN { get; set; }
        public Nullable<decimal> GIREN { get; set; }
        public string ACIKLAMA { get; set; }
    }
}

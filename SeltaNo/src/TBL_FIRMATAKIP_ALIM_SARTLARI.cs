/*
 * Plain settable record of twenty-seven properties with no logic. CARILOG is a string, unlike the
 * int references used on similar types.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_FIRMATAKIP_ALIM_SARTLARI
    {
        public int ID { get; set; }
        public string CARILOG { get; set; }
        public string URUN_GRUBU { get; set; }
        public Nullable<decimal> FAT_ALTI_ISK { get; set; }
        public string VADE { get; set; }
        /// <summary>
        /// BASTARIH and BITTARIH are independent nullable dates; nothing orders them, so a start
        /// after the end can be stored.
        /// </summary>
        public Nullable<System.DateTime> BASTARIH { get; set; }
        public Nullable<System.DateTime> BITTARIH { get; set; }
        /// <summary>
        /// There are twenty fixed IADE_TARIHI slots rather than a collection: code scanning them
        /// must name all twenty, a twenty-first date has no slot, and unused slots are null and may
        /// sit between filled ones, for example with 1 and 3 set and 2 null.
        /// </summary>
        public Nullable<System.DateTime> IADE_TARIHI1 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI2 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI3 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI4 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI5 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI6 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI7 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI8 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI9 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI10 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI11 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI12 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI13 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI14 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI15 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI16 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI17 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI18 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI19 { get; set; }
        public Nullable<System.DateTime> IADE_TARIHI20 { get; set; }
    }
}

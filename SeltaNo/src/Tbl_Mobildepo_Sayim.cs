/*
 * Plain settable record of twenty properties; the casing of the file name differs from the class
 * name TBL_MOBILDEPO_SAYIM, which C# allows.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBILDEPO_SAYIM
    {
        public int ID { get; set; }
        public string URUN_LOGREF { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string TERMINAL { get; set; }
        public string DEPO { get; set; }
        /// <summary>
        /// SAYIM_ANABRMTOP is stored on its own; this class does not compute it from the KL and AD
        /// fields, so keeping them consistent is up to callers.
        /// </summary>
        public Nullable<decimal> SAYIM_ANABRMTOP { get; set; }
        public Nullable<decimal> SAYIM_KL1 { get; set; }
        public Nullable<decimal> SAYIM_KL2 { get; set; }
        public Nullable<decimal> SAYIM_KL3 { get; set; }
        public Nullable<decimal> SAYIM_KL4 { get; set; }
        public Nullable<decimal> SAYIM_KL5 { get; set; }
        public Nullable<decimal> SAYIM_AD1 { get; set; }
        public Nullable<decimal> SAYIM_AD2 { get; set; }
        public Nullable<decimal> SAYIM_AD3 { get; set; }
        public Nullable<decimal> SAYIM_AD4 { get; set; }
        public Nullable<decimal> SAYIM_AD5 { get; set; }
        /// <summary>
        /// Nullable bool: null is distinct from false.
        /// </summary>
        public Nullable<bool> LOGO_KAYDEDILDI { get; set; }
        public string KATEGORI { get; set; }
        public Nullable<decimal> KAYDEDILEN_FARK { get; set; }
        public string FIRMNR { get; set; }
    }
}

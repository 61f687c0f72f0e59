/*
 * Holds per-period totals: nullable int YIL and AY, text identity fields, and paired nullable
 * decimal and int values for BA and BS and their DUZELTME counterparts.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_RAPOR_BABS
    {
        public int ID { get; set; }
        public Nullable<int> YIL { get; set; }
        public Nullable<int> AY { get; set; }
        public string CARIKOD { get; set; }
        public Nullable<int> CARILOGREF { get; set; }
        public string CARIAD { get; set; }
        public string VD { get; set; }
        public string VNO { get; set; }
        public string TCKNO { get; set; }
        public Nullable<decimal> BATUTAR { get; set; }
        public Nullable<int> BAADET { get; set; }
        public Nullable<decimal> BSTUTAR { get; set; }
        public Nullable<int> BSADET { get; set; }
        public Nullable<decimal> DUZELTMEBATUTAR { get; set; }
        public Nullable<int> DUZELTMEBAADET { get; set; }
        public Nullable<decimal> DUZELTMEBSTUTAR { get; set; }
        public Nullable<int> DUZELTMEBSADET { get; set; }
        /// <summary>
        /// MUTABIK is text and MUTABIKD is a nullable bool. Nothing here keeps them or
        /// MUTABIKDURUMUYAZI in step, so each must be set on its own.
        /// </summary>
        public string MUTABIK { get; set; }
        public Nullable<bool> MUTABIKD { get; set; }
        public string MUTABIKDURUMUYAZI { get; set; }
        public string FIRMNR { get; set; }
    }
}

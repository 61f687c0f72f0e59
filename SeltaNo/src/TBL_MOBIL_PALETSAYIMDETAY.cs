/*
 * Holds per-line values: a nullable int PALETID, text codes and five nullable decimal quantities.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_PALETSAYIMDETAY
    {
        public int ID { get; set; }
        /// <summary>
        /// PALETID is Nullable&lt;int&gt;, so an instance may carry no value here. A comparison
        /// such as PALETID == 5 evaluates to false when it is null.
        /// </summary>
        public Nullable<int> PALETID { get; set; }
        public string MALZEMEKODU { get; set; }
        public string BARKOD { get; set; }
        public Nullable<decimal> ANABRMMIKTAR { get; set; }
        public string MALZEMELOGREF { get; set; }
        public string MALZEMEADI { get; set; }
        public Nullable<decimal> KOLIMIKTARMIKTAR { get; set; }
        public Nullable<decimal> ADETMIKTAR { get; set; }
        public Nullable<decimal> DUZELTMEMIKTAR { get; set; }
        public Nullable<decimal> STOKMIKTAR { get; set; }
    }
}

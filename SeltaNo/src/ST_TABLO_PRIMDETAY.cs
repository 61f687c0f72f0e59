/*
 * Partial class for per-person bonus detail rows. Each row holds a nullable integer `PRIMID`, the
 * `STKODU` and `STADI` strings, and a nullable type code with its name. It also carries a product
 * group, a description, and nullable decimal target, actual, realization, rate and amount values,
 * plus a nullable calculation timestamp. No link to `ST_TABLO_PRIM` is enforced inside this class.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_PRIMDETAY
    {
        public int ID { get; set; }
        public Nullable<int> PRIMID { get; set; }
        public string STKODU { get; set; }
        public string STADI { get; set; }
        public Nullable<int> TUR { get; set; }
        public string TURADI { get; set; }
        public string URUN_GRUP { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<decimal> HEDEF { get; set; }
        public Nullable<decimal> GERCEK { get; set; }
        public Nullable<decimal> REALIZE { get; set; }
        public Nullable<decimal> PRIMORANI { get; set; }
        public Nullable<decimal> PRIMORANI2 { get; set; }
        public Nullable<decimal> PRIMTUTARI { get; set; }
        public Nullable<decimal> INSIYATIFLITUTAR { get; set; }
        public Nullable<System.DateTime> HESAPLAMAZAMANI { get; set; }
    }
}

/*
 * Holds one row with ADI, URUN_GRUP, HEDEF_TUR, a decimal HEDEF_TOP, a date range and a PRIMID;
 * TAKIPTE, LISTE_DISI and ANA_HEDEF are nullable shorts, not bools.
 */
namespace SeltaNo
{
    using System;
    
    public partial class REPORT_TBL_RAPORHEDEF
    {
        public int ID { get; set; }
        public string ADI { get; set; }
        public string URUN_GRUP { get; set; }
        public string HEDEF_TUR { get; set; }
        public Nullable<decimal> HEDEF_TOP { get; set; }
        public Nullable<short> TAKIPTE { get; set; }
        public Nullable<short> LISTE_DISI { get; set; }
        public Nullable<short> ANA_HEDEF { get; set; }
        /// <summary>
        /// Nothing here checks that TARIH_BAS comes before TARIH_BIT, or that either of them is
        /// set.
        /// </summary>
        public Nullable<System.DateTime> TARIH_BAS { get; set; }
        public Nullable<System.DateTime> TARIH_BIT { get; set; }
        public Nullable<int> PRIMID { get; set; }
        public string SIRKETNO { get; set; }
    }
}

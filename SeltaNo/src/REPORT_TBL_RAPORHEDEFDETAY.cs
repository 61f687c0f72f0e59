/*
 * Holds one detail row whose int? HEDEF_REF matches the type of REPORT_TBL_RAPORHEDEF.ID, with a
 * ST_KOD string, a decimal HEDEF and two int? ids.
 */
namespace SeltaNo
{
    using System;
    
    public partial class REPORT_TBL_RAPORHEDEFDETAY
    {
        public int ID { get; set; }
        public Nullable<int> HEDEF_REF { get; set; }
        public string ST_KOD { get; set; }
        public Nullable<decimal> HEDEF { get; set; }
        public Nullable<int> PRIMID { get; set; }
        public Nullable<int> PRIMDETAYID { get; set; }
    }
}

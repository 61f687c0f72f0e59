/*
 * Holds a nullable YETKIVAR flag, a RAPORNO string and an int? KULID whose type matches
 * REPORT_TBL_KULLANICI.ID.
 */
namespace SeltaNo
{
    using System;
    
    public partial class REPORT_TBL_KULLANICIYETKI
    {
        public int ID { get; set; }
        public Nullable<bool> YETKIVAR { get; set; }
        public string RAPORNO { get; set; }
        public Nullable<int> KULID { get; set; }
    }
}

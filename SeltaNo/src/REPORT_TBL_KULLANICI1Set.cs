/*
 * Declares the same six properties with the same types as REPORT_TBL_KULLANICI, yet is its own
 * class.
 */
namespace SeltaNo
{
    using System;
    
    public partial class REPORT_TBL_KULLANICI1Set
    {
        public int ID { get; set; }
        public string KULAD { get; set; }
        public string SIFRE { get; set; }
        public string SUBELER { get; set; }
        public Nullable<short> ADMIN { get; set; }
        public string ISIM { get; set; }
    }
}

/*
 * Plain settable record with the same fields as TBL_MOBIL_HARCIILILCE plus a nullable int SIRANO.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_ILILCESIRANO
    {
        public int ID { get; set; }
        public string IL { get; set; }
        public string ILCE { get; set; }
        public Nullable<int> SIRANO { get; set; }
    }
}

/*
 * Plain settable record; SIRANO is a nullable int with no uniqueness or range rule here.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_CARIROTA
    {
        public int ID { get; set; }
        public string CARIKODU { get; set; }
        public Nullable<int> SIRANO { get; set; }
        public string IL { get; set; }
        public string ILCE { get; set; }
    }
}

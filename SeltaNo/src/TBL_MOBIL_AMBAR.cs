/*
 * Plain settable record; NO is a nullable int kept separate from the string KODU.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_AMBAR
    {
        public int ID { get; set; }
        public Nullable<int> NO { get; set; }
        public string KODU { get; set; }
        public string ADI { get; set; }
        public string FIRMNR { get; set; }
    }
}

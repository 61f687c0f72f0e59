/*
 * Plain settable record with three nullable decimal measures, HACIM, AGIRLIK and METREKUP, which
 * the class neither relates nor checks against one another.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_ARACLAR
    {
        public int ID { get; set; }
        public string PLAKA { get; set; }
        public string ADI { get; set; }
        public Nullable<decimal> HACIM { get; set; }
        public Nullable<decimal> AGIRLIK { get; set; }
        public string FIRMNR { get; set; }
        public Nullable<decimal> METREKUP { get; set; }
    }
}

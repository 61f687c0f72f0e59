/*
 * Plain settable record that pairs a nullable SAYIMNO with a string URUNLOGREF.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_DONEMSONUSAYIMYENIDENSAYILACAK
    {
        public int ID { get; set; }
        public Nullable<int> SAYIMNO { get; set; }
        public string URUNLOGREF { get; set; }
    }
}

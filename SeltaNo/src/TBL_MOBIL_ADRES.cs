/*
 * Plain settable record: ID, a nullable int TUR and a string ADI.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_ADRES
    {
        public int ID { get; set; }
        public Nullable<int> TUR { get; set; }
        public string ADI { get; set; }
    }
}

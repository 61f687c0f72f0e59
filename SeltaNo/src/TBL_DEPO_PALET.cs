/*
 * Plain settable record; FIYAT is a nullable decimal, so an unset price is null rather than 0.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_PALET
    {
        public int ID { get; set; }
        public string KODU { get; set; }
        public string ADI { get; set; }
        public Nullable<decimal> FIYAT { get; set; }
    }
}

/*
 * Plain settable record; URUNLOGREF is a nullable int here but a string on
 * TBL_MOBIL_DONEMSONUSAYIMDETAYLOTLAR, so joining the two needs conversion.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_DONEMSONUSAYIMDETAY
    {
        public int ID { get; set; }
        public Nullable<int> SAYIMFISNO { get; set; }
        public string FIRMNR { get; set; }
        public Nullable<int> URUNLOGREF { get; set; }
        public string URUNKOD { get; set; }
        public string URUNAD { get; set; }
        public string KATEGORI { get; set; }
        public Nullable<decimal> CARPAN { get; set; }
        public Nullable<decimal> SAYIM { get; set; }
        public string KULADI { get; set; }
        /// <summary>
        /// AKTIF is a nullable byte, not a bool, so any value from 0 to 255 fits.
        /// </summary>
        public Nullable<byte> AKTIF { get; set; }
    }
}

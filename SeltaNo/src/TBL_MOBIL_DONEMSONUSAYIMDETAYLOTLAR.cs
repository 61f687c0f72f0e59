/*
 * Plain settable record of twelve properties; URUNLOGREF is a string here, so a value like "123"
 * must be parsed before it can match the nullable int on TBL_MOBIL_DONEMSONUSAYIMDETAY.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_DONEMSONUSAYIMDETAYLOTLAR
    {
        public int ID { get; set; }
        public Nullable<int> SAYIMFISNO { get; set; }
        public string FIRMNR { get; set; }
        public string URUNLOGREF { get; set; }
        public string URUNKOD { get; set; }
        public string URUNAD { get; set; }
        public string LOTNO { get; set; }
        public Nullable<decimal> CARPAN { get; set; }
        public Nullable<decimal> SAYIM { get; set; }
        public string KULADI { get; set; }
        public Nullable<byte> AKTIF { get; set; }
        /// <summary>
        /// ADRES is a single string, unlike the separate location fields on other types.
        /// </summary>
        public string ADRES { get; set; }
    }
}

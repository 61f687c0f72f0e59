/*
 * Holds one record with a nullable date, text values, three nullable decimals (HACIM, BRUTKG and
 * TUTAR) and a nullable byte DURUMU.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_YUKLEMEEMIRLERI
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string NO { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<decimal> HACIM { get; set; }
        public Nullable<decimal> BRUTKG { get; set; }
        public Nullable<decimal> TUTAR { get; set; }
        /// <summary>
        /// DURUMU holds 0 to 255 or null. Assigning an int to it needs an explicit cast, such as
        /// (byte)3.
        /// </summary>
        public Nullable<byte> DURUMU { get; set; }
        public string ARAC { get; set; }
        public string SOFOR { get; set; }
        public string GIDECEGIBOLGE { get; set; }
        public string FIRMNR { get; set; }
    }
}

/*
 * Holds one record of strings, nullable ints, a nullable timestamp, two nullable byte flags and a
 * nullable bool IRSALIYE, with no logic.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_DONENFATURALAR
    {
        public int ID { get; set; }
        public string FIRMNR { get; set; }
        public string DONEMNR { get; set; }
        public Nullable<int> TUR { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<int> SEVKIYATID { get; set; }
        public Nullable<int> SEVKIYATDETAYID { get; set; }
        public Nullable<int> FATURALOGREF { get; set; }
        public string NEDEN { get; set; }
        public string ACIKLAMA { get; set; }
        public string SONUC { get; set; }
        /// <summary>
        /// The three YERINEDUZENLENENFATURALOGREF properties are fixed nullable int slots. A caller
        /// that wants every set value must check each one for null.
        /// </summary>
        public Nullable<int> YERINEDUZENLENENFATURALOGREF { get; set; }
        public Nullable<int> YERINEDUZENLENENFATURALOGREF2 { get; set; }
        public Nullable<int> YERINEDUZENLENENFATURALOGREF3 { get; set; }
        public Nullable<byte> MAILGONDERMEDURUM { get; set; }
        public Nullable<byte> MAILGONDERMEDURUMSONUC { get; set; }
        /// <summary>
        /// IRSALIYE is a nullable bool with three states: true, false and null.
        /// </summary>
        public Nullable<bool> IRSALIYE { get; set; }
    }
}

/*
 * Holds one record's values as settable properties with no validation. The values are strings, one
 * nullable decimal amount, nullable dates and nullable short flags.
 */
using System;

namespace SeltaNo
{
    public partial class ST_TABLO_TAHSILATDETAY
    {
        public int ID { get; set; }
        /// <summary>
        /// FISID is a nullable int, so a row can exist without a value here. Code that groups by it
        /// must decide where nulls go.
        /// </summary>
        public Nullable<int> FISID { get; set; }
        public string TUR { get; set; }
        public string TURKOD { get; set; }
        public Nullable<System.DateTime> VADE { get; set; }
        /// <summary>
        /// TUTAR is a nullable decimal. LINQ Sum over these skips nulls rather than failing on
        /// them.
        /// </summary>
        public Nullable<decimal> TUTAR { get; set; }
        public string ODEMEYER { get; set; }
        public string BANKA { get; set; }
        public string BANKAKOD { get; set; }
        public string HESAPNO { get; set; }
        public string SERINO { get; set; }
        public string NETSISFISNO { get; set; }
        public Nullable<System.DateTime> NETSISAKTARIMZAMAN { get; set; }
        public string NETSISAKTARIMYAPAN { get; set; }
        public Nullable<short> NETSISAKTARIM { get; set; }
        public Nullable<short> SENEDEIST { get; set; }
        public string SENETNO { get; set; }
        public string VISAONAYKODU { get; set; }
    }
}

/*
 * Plain settable record of twenty properties with no logic; the setters store any string or value
 * as given, with no trimming, encoding or range check.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_GENELPARAMETRE
    {
        public int ID { get; set; }
        public Nullable<byte> KONTROLVAR { get; set; }
        public Nullable<byte> YUKLEMESEKLI { get; set; }
        /// <summary>
        /// TICARIPRGTURU and the other byte fields hold 0 to 255 or null; this class does not
        /// define what their values mean.
        /// </summary>
        public Nullable<byte> TICARIPRGTURU { get; set; }
        public string BIRIMSETITERSOZELKODU { get; set; }
        public Nullable<int> KOLIBIRIM { get; set; }
        public Nullable<int> ANAKATEGORITURU { get; set; }
        public Nullable<int> ALTKATEGORITURU { get; set; }
        public Nullable<int> SINIFTURU { get; set; }
        public string TICARIPRGKULADI { get; set; }
        public string DEPOIADEKABULCARISI { get; set; }
        public string TICARIPROGRAMPAROLA { get; set; }
        public string TICARISQLKULADI { get; set; }
        public string TICARISQLADI { get; set; }
        public string TICARISQKULSIFRE { get; set; }
        public string TICARIFIRMANO { get; set; }
        public string TICARISUBEDONEM { get; set; }
        public string TICARISQLVERITABANI { get; set; }
        /// <summary>
        /// Both LOGOYUKLEMEDURUMU fields are nullable shorts rather than bools.
        /// </summary>
        public Nullable<short> LOGOYUKLEMEDURUMUSIPARISACIKLAMAKAYDET { get; set; }
        public Nullable<short> LOGOYUKLEMEDURUMUFATURAACIKLAMAKAYDET { get; set; }
    }
}

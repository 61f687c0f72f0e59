/*
 * Holds one header record with CARILOGREF, CARIKODU, a nullable decimal TUTAR, nullable ints
 * TAKSITSAYISI, ERTELEMESAYISI and KARTID, text fields, and an ONAYREDDURUM byte with its user and
 * time.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_WEB_FIRMAKREDIKARTFISI
    {
        public int ID { get; set; }
        public Nullable<int> CARILOGREF { get; set; }
        public string CARIKODU { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<decimal> TUTAR { get; set; }
        /// <summary>
        /// TBL_WEB_FIRMAKREDIKARTFISIDETAY has a nullable int FISID, but no navigation property
        /// ties it to this class.
        /// </summary>
        public Nullable<int> TAKSITSAYISI { get; set; }
        public Nullable<int> ERTELEMESAYISI { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<int> KARTID { get; set; }
        public string LOGOFISNO { get; set; }
        public string CARIADI { get; set; }
        public string DONUSACIKLAMASI { get; set; }
        public Nullable<byte> ONAYREDDURUM { get; set; }
        public string ONAYLAYAN { get; set; }
        public Nullable<System.DateTime> ONAYZAMANI { get; set; }
    }
}

/*
 * Holds one record with a nullable int KASALOGICALREF, nullable decimals TUTAR, BORC, ALACAK and
 * DONULENTUTAR, an ONAY byte with its time and approver, and TICARIPRG reference fields.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_WEB_DONUSTAKIP
    {
        public int ID { get; set; }
        public Nullable<int> KASALOGICALREF { get; set; }
        public string FIRMNR { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<decimal> TUTAR { get; set; }
        /// <summary>
        /// BORC and ALACAK are stored apart from TUTAR. A difference such as BORC - ALACAK is null
        /// if either operand is null; for example, 100 - null gives null.
        /// </summary>
        public Nullable<decimal> BORC { get; set; }
        public Nullable<decimal> ALACAK { get; set; }
        public string YONETICIACIKLAMA { get; set; }
        public Nullable<byte> ONAY { get; set; }
        public Nullable<System.DateTime> ONAYZAMAN { get; set; }
        public string ONAYLAYAN { get; set; }
        public Nullable<int> TICARIPRGFISLOGREF { get; set; }
        public string TICARIPRGACIKLAMA { get; set; }
        public string TICARIPRGSIRKET { get; set; }
        public string TICARIPRGDONEM { get; set; }
        public Nullable<decimal> DONULENTUTAR { get; set; }
    }
}

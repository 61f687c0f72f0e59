/*
 * Holds one detail record with a nullable int FISID, a nullable date VADE, a nullable decimal
 * TUTAR, TAKSITNO, text, KARTID and a nullable byte ODENDI.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_WEB_FIRMAKREDIKARTFISIDETAY
    {
        public int ID { get; set; }
        public Nullable<int> FISID { get; set; }
        public Nullable<System.DateTime> VADE { get; set; }
        public Nullable<decimal> TUTAR { get; set; }
        public Nullable<int> TAKSITNO { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<int> KARTID { get; set; }
        public Nullable<byte> ODENDI { get; set; }
    }
}

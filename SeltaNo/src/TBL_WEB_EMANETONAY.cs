/*
 * Declares the same first eleven properties as TBL_WEB_DONUSTAKIP, followed by a TARIH date. It is
 * a separate class with no shared base type, so moving values between the two means assigning each
 * property.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_WEB_EMANETONAY
    {
        public int ID { get; set; }
        public Nullable<int> KASALOGICALREF { get; set; }
        public string FIRMNR { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<decimal> TUTAR { get; set; }
        public Nullable<decimal> BORC { get; set; }
        public Nullable<decimal> ALACAK { get; set; }
        public string YONETICIACIKLAMA { get; set; }
        public Nullable<byte> ONAY { get; set; }
        public Nullable<System.DateTime> ONAYZAMAN { get; set; }
        public string ONAYLAYAN { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
    }
}

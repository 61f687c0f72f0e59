/*
 * Holds an ID, two nullable dates (BASLANGICTARIHI and BITISTARIHI), a nullable decimal TUTAR and
 * text fields. Nothing here requires the first date to fall before the second.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_WEB_BANKAONAYLITUTAR
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> BASLANGICTARIHI { get; set; }
        public Nullable<System.DateTime> BITISTARIHI { get; set; }
        public Nullable<decimal> TUTAR { get; set; }
        public string ONAYLAYAN { get; set; }
        public string ACIKLAMA { get; set; }
        public string FIRMANR { get; set; }
    }
}

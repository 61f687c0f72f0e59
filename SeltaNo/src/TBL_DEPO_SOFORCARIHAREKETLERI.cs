/*
 * Plain settable record with separate nullable BORC and ALACAK amounts; no balance is derived
 * here, so a net such as BORC 100 less ALACAK 40 giving 60 is left to callers.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_SOFORCARIHAREKETLERI
    {
        public int ID { get; set; }
        public string FIRMNR { get; set; }
        public string DONEMNR { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<int> SOFORID { get; set; }
        public string TURU { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<decimal> BORC { get; set; }
        public Nullable<decimal> ALACAK { get; set; }
        public Nullable<int> SEVKIYATFISID { get; set; }
    }
}

/*
 * Plain settable record; its nullable BOLUMID, BLOKID, RAFID and KATID also appear on
 * TBL_DEPO_LOTURUNYERI, though nothing here links the two types.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_LOTYERLERI
    {
        public int ID { get; set; }
        public Nullable<int> BOLUMID { get; set; }
        public Nullable<int> BLOKID { get; set; }
        public Nullable<int> RAFID { get; set; }
        public Nullable<int> KATID { get; set; }
        public Nullable<byte> DURUM { get; set; }
        public string ACIKLAMA { get; set; }
    }
}

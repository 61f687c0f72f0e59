/*
 * Holds an ID, a nullable TARIH, a URUNKODU string, a nullable decimal ANAMIKTAR and a LOTNO
 * string. Nothing here checks the sign of ANAMIKTAR.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_BEKLEYENLOT
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string URUNKODU { get; set; }
        public Nullable<decimal> ANAMIKTAR { get; set; }
        public string LOTNO { get; set; }
    }
}

/*
 * Holds one record of nullable ints, strings, a nullable short TUR, a nullable decimal ANAMIKTAR
 * and a nullable byte YUKLEMEFISTURU, with no logic.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_LOTHAREKET
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<int> YUKLEMEID { get; set; }
        public Nullable<int> LOTURUNYERIID { get; set; }
        public string LOTNO { get; set; }
        /// <summary>
        /// TUR is a nullable short, and this class places no limit on which values it may take.
        /// </summary>
        public Nullable<short> TUR { get; set; }
        public string URUNKODU { get; set; }
        public Nullable<decimal> ANAMIKTAR { get; set; }
        public string CIKISYUKLEMENO { get; set; }
        public string EKACIKLAMA { get; set; }
        /// <summary>
        /// URETILENLOTNO and URETILENLOTURUNYERIID have the same types as LOTNO and LOTURUNYERIID.
        /// Both pairs can be filled independently of each other.
        /// </summary>
        public string URETILENLOTNO { get; set; }
        public Nullable<int> URETILENLOTURUNYERIID { get; set; }
        public Nullable<int> URETIMNO { get; set; }
        public Nullable<byte> YUKLEMEFISTURU { get; set; }
    }
}

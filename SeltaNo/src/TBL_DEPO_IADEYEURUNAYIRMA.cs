/*
 * Holds one record of strings, a nullable TARIH, a nullable int URUNLOGREF and a nullable decimal
 * ANAMIKTAR. FIRMNR and DONEMNR are strings here, as they are on TBL_DEPO_DONENFATURALAR.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_IADEYEURUNAYIRMA
    {
        public int ID { get; set; }
        public string FIRMNR { get; set; }
        public string DONEMNR { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string FISNO { get; set; }
        public Nullable<int> URUNLOGREF { get; set; }
        public Nullable<decimal> ANAMIKTAR { get; set; }
        public string NEDEN { get; set; }
        public string SONUC { get; set; }
    }
}

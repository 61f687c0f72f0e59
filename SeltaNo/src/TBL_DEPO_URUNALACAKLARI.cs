/*
 * Plain settable record of eighteen properties with no logic; its FIRMNR-to-ANAMIKTAR fields match
 * TBL_DEPO_URUNBORCLARI in name and type, but the two types are unrelated in code.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_URUNALACAKLARI
    {
        public int ID { get; set; }
        public string FIRMNR { get; set; }
        public string DONEMNR { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<int> SEVKIYATID { get; set; }
        public Nullable<int> SEVKIYATDETAYID { get; set; }
        public Nullable<int> FATURALOGREF { get; set; }
        public Nullable<int> CARILOGREF { get; set; }
        public Nullable<int> URUNLOGREF { get; set; }
        public Nullable<decimal> ANAMIKTAR { get; set; }
        public string ACIKLAMA { get; set; }
        public string NEDEN { get; set; }
        public string MUSTERIDENSEVKSONUCU { get; set; }
        /// <summary>
        /// Both DURUMU fields are nullable shorts, and this class defines no fixed set of values
        /// for them.
        /// </summary>
        public Nullable<short> MUSTERIDENSEVKDURUMU { get; set; }
        public Nullable<int> MUSTERIDENALINMASEVKID { get; set; }
        public Nullable<int> MUSTERIYEDUZENLENEFATURALOGREF { get; set; }
        public string BIRIMI { get; set; }
        public Nullable<short> MUSTERIYESEVKDURUMU { get; set; }
    }
}

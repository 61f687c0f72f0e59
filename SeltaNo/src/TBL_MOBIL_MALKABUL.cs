/*
 * Holds one record that mixes nullable int references, dates, text codes and several nullable
 * decimal quantities. Every property is set directly, with no validation.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_MALKABUL
    {
        public int ID { get; set; }
        public Nullable<int> TAKIPNO { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<System.DateTime> KABUL_TARIH { get; set; }
        public string KABUL_TUR { get; set; }
        public Nullable<int> FATURA_LOGREF { get; set; }
        public string FRM_NO { get; set; }
        public string DEPO { get; set; }
        public Nullable<int> URUN_LOGREF { get; set; }
        public string URUN_KOD { get; set; }
        /// <summary>
        /// MIKTAR and FATURAMIKTAR are separate decimals. Nothing in this class computes EKSIK,
        /// FAZLA or HASARLI from them, so callers set each of the five independently.
        /// </summary>
        public Nullable<decimal> MIKTAR { get; set; }
        public Nullable<decimal> FATURAMIKTAR { get; set; }
        public string TERMINAL { get; set; }
        public string TERMINALTKNO { get; set; }
        public string KULLANICI { get; set; }
        public string NOT_ { get; set; }
        public Nullable<decimal> EKSIK { get; set; }
        public Nullable<decimal> FAZLA { get; set; }
        public Nullable<decimal> HASARLI { get; set; }
        public string DUZENLENENFATURALAR { get; set; }
    }
}

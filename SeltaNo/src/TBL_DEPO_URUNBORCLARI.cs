/*
 * Plain settable record of twenty-one properties with no logic or validation.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_URUNBORCLARI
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
        public string SONUC { get; set; }
        /// <summary>
        /// MUSTERIBORCUMUZ is a nullable short, not a bool, so it may carry more than two non-null
        /// values.
        /// </summary>
        public Nullable<short> MUSTERIBORCUMUZ { get; set; }
        public string MUSTERIYESEVKSONUCU { get; set; }
        public Nullable<short> MUSTERIYESEVKDURUMU { get; set; }
        public Nullable<int> MUSTERIYESEVKEDILENSEVKID { get; set; }
        public Nullable<int> MUSTERIDENALINANIADEFATURASILOGREF { get; set; }
        /// <summary>
        /// Nullable int; the class enforces no link to any other record.
        /// </summary>
        public Nullable<int> ARACFAZLACIKANDANGELENID { get; set; }
        public string BIRIMI { get; set; }
        /// <summary>
        /// The two MAILGONDERMEDURUM flags are nullable bools; a check like == true treats null the
        /// same as false.
        /// </summary>
        public Nullable<bool> MAILGONDERMEDURUM_EKSIKCIKTI { get; set; }
        public Nullable<bool> MAILGONDERMEDURUM_MUSTERIBORC { get; set; }
    }
}

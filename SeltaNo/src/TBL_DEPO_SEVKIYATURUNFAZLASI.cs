/*
 * Plain settable record; this type uses DONEMNR, while TBL_DEPO_PALETTAKIP and
 * TBL_DEPO_SEVKIYATLARDETAY use DONEMNO, so code mapping between these types must use each name as
 * it stands.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_SEVKIYATURUNFAZLASI
    {
        public int ID { get; set; }
        public string FIRMNR { get; set; }
        public string DONEMNR { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<int> SEVKIYATID { get; set; }
        public Nullable<int> SEVKIYATDETAYID { get; set; }
        public Nullable<int> URUNLOGREF { get; set; }
        public Nullable<decimal> ANAMIKTAR { get; set; }
        public string ACIKLAMA { get; set; }
        public string SONUC { get; set; }
        /// <summary>
        /// CARIHESAP is a nullable int here but a string on TBL_DEPO_LOTURUNYERI.
        /// </summary>
        public Nullable<int> CARIHESAP { get; set; }
        public Nullable<int> YERINEDUZENLENENFATURALOGREF2 { get; set; }
        public Nullable<int> YERINEDUZENLENENFATURALOGREF3 { get; set; }
        public string BIRIMI { get; set; }
    }
}

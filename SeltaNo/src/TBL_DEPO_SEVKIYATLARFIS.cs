/*
 * Plain settable record of twenty-six properties with no logic or validation.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_SEVKIYATLARFIS
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string NO { get; set; }
        public Nullable<int> BOLGEKODU { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<byte> DURUM { get; set; }
        public Nullable<System.DateTime> KAYITTARIHI { get; set; }
        public string ARAC { get; set; }
        /// <summary>
        /// The SOFOR, MUAVIN and KONTROLEDEN slots are fixed, numbered nullable ints rather than a
        /// collection, so code handling them must name each one, and a fourth MUAVIN has no slot.
        /// </summary>
        public Nullable<int> SOFOR1 { get; set; }
        public Nullable<int> SOFOR2 { get; set; }
        public Nullable<int> MUAVIN1 { get; set; }
        public Nullable<int> MUAVIN2 { get; set; }
        public Nullable<int> MUAVIN3 { get; set; }
        public Nullable<int> KONTROLEDEN1 { get; set; }
        public Nullable<int> KONTROLEDEN2 { get; set; }
        public Nullable<int> KONTROLEDEN3 { get; set; }
        public string NOT1 { get; set; }
        public string NOT2 { get; set; }
        public string NOT3 { get; set; }
        /// <summary>
        /// PALETSAYISI and KKGERIGELENPALET are nullable decimals, so fractional counts can be
        /// stored; the class does not relate the two values to each other.
        /// </summary>
        public Nullable<decimal> PALETSAYISI { get; set; }
        public Nullable<decimal> KKGERIGELENPALET { get; set; }
        public Nullable<decimal> SEVKIYATHARCI { get; set; }
        public string KKSEVKIYATARACHASARI { get; set; }
        public Nullable<System.DateTime> SONUCTARIHI { get; set; }
        public string DUZENLEYEN { get; set; }
        /// <summary>
        /// Nullable bool: null, false and true are distinct states.
        /// </summary>
        public Nullable<bool> MESAJGONDERILDI { get; set; }
    }
}

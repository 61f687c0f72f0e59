/*
 * Carries one row of values as public auto-properties with no behaviour, so any arithmetic among
 * the amounts is done by whatever code fills or reads an instance. Every numeric property apart
 * from ID is a nullable type, and a null there is a separate state from zero.
 */
using System;

namespace SeltaNo
{
    public partial class ST_TABLO_SIPARISDETAY
    {
        /// <summary>
        /// ID is a plain int, so a new instance starts at 0 rather than null.
        /// </summary>
        public int ID { get; set; }
        public Nullable<int> FISID { get; set; }
        public string STOKKOD { get; set; }
        public Nullable<decimal> MIKTAR { get; set; }
        public string BRM { get; set; }
        public Nullable<int> BRMSIRA { get; set; }
        public Nullable<decimal> CARPAN { get; set; }
        public Nullable<decimal> BRMFIYAT { get; set; }
        public Nullable<decimal> BRUT { get; set; }
        public Nullable<decimal> ISKTUT { get; set; }
        public Nullable<decimal> NET { get; set; }
        public Nullable<decimal> KDV { get; set; }
        public Nullable<decimal> TOPLAM { get; set; }
        /// <summary>
        /// ISK1 to ISK6 are six separate nullable decimals. Nothing here ties them to ISKTUT, NET
        /// or TOPLAM, and totalling them needs a null check on each one.
        /// </summary>
        public Nullable<decimal> ISK1 { get; set; }
        public Nullable<decimal> ISK2 { get; set; }
        public Nullable<decimal> ISK3 { get; set; }
        public Nullable<decimal> ISK4 { get; set; }
        public Nullable<decimal> ISK5 { get; set; }
        public Nullable<decimal> ISK6 { get; set; }
        public Nullable<int> VADEGUN { get; set; }
        public Nullable<short> SUBEKODU { get; set; }
        public Nullable<int> LOGOSIPARISLOGREF { get; set; }
        public Nullable<byte> SILINDI { get; set; }
        public string ESKIKOD { get; set; }
        public Nullable<byte> KAMPANYA { get; set; }
        public Nullable<int> KAMPANYAID { get; set; }
        public Nullable<int> KAMPANYASATIRNO { get; set; }
        public string SATIRACIKLAMA { get; set; }
        public Nullable<byte> BELGELI { get; set; }
    }
}

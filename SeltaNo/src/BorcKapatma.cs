/*
 * Holds one entry as mutable auto-properties: slip number, dates, Tutar and KapatanTutar, the
 * account's logref, code and name, and currency fields. It also carries Kapali and Borc flags and
 * Turu and Module strings. There is no logic here, so any balance arithmetic happens wherever
 * these values are set.
 */
namespace SeltaNo
{
    using System;
    
    public partial class BorcKapatma
    {
        public int Id { get; set; }
        public string FisNo { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public Nullable<System.DateTime> Vade { get; set; }
        public Nullable<decimal> Tutar { get; set; }
        public Nullable<decimal> KapatanTutar { get; set; }
        public string Aciklama { get; set; }
        public Nullable<int> CariLogref { get; set; }
        public string CariKodu { get; set; }
        public string CariAdi { get; set; }
        /// <summary>
        /// DovizliTutar, DovizKuru and Tutar are set independently, so a currency amount of 100 at
        /// a rate of 30 does not fill Tutar with 3000.
        /// </summary>
        public Nullable<decimal> DovizliTutar { get; set; }
        public Nullable<int> DovizTuru { get; set; }
        /// <summary>
        /// The currency is held both as the int DovizTuru and as this text, and nothing checks that
        /// they match.
        /// </summary>
        public string DovizTuruYazi { get; set; }
        public Nullable<decimal> DovizKuru { get; set; }
        public Nullable<int> CariHareketId { get; set; }
        public Nullable<bool> Kapali { get; set; }
        public Nullable<bool> Borc { get; set; }
        public string Turu { get; set; }
        public string Module { get; set; }
    }
}

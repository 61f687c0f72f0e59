/*
 * Holds one header row with account, audit, approval and three special-code fields plus a decimal
 * Tutar; nothing here sums the Tutar values of SatinalmaFormDetaylari rows into it.
 */
namespace SeltaNo
{
    using System;
    
    public partial class SatinalmaFormlari
    {
        public int Id { get; set; }
        public string CariKodu { get; set; }
        public string CariAdi { get; set; }
        public string Aciklama { get; set; }
        public Nullable<System.DateTime> KayitTarihi { get; set; }
        public string KayitYapan { get; set; }
        public string Duzenleyen { get; set; }
        public Nullable<System.DateTime> DuzeltmeTarihi { get; set; }
        public string FirmaNo { get; set; }
        /// <summary>
        /// Onay, Onaylayan and OnayTarihi are separate properties; setting one leaves the others
        /// untouched.
        /// </summary>
        public Nullable<bool> Onay { get; set; }
        public string Onaylayan { get; set; }
        public Nullable<System.DateTime> OnayTarihi { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string Ozelkod1 { get; set; }
        public string Ozelkod2 { get; set; }
        public string Ozelkod3 { get; set; }
        public Nullable<decimal> Tutar { get; set; }
    }
}

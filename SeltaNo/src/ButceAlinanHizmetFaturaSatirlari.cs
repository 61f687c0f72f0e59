/*
 * Holds one numbered line under a FaturaId as mutable auto-properties. It carries service
 * identifiers, line amounts with tax, and figures for a counterpart firm and period. It also
 * records check fields: a flag, a time, an amount, notes and who checked it. There is no logic or
 * validation, so totals and differences are whatever the caller stores.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ButceAlinanHizmetFaturaSatirlari
    {
        public int Id { get; set; }
        public Nullable<int> FaturaId { get; set; }
        public Nullable<int> HizmetKartiId { get; set; }
        public string HizmetKodu { get; set; }
        public string HizmetAdi { get; set; }
        public Nullable<int> SatirNo { get; set; }
        public string SatırAciklama { get; set; }
        public Nullable<decimal> Tutar { get; set; }
        public Nullable<decimal> KdvOrani { get; set; }
        public Nullable<decimal> KdvTutari { get; set; }
        /// <summary>
        /// GenelTutar is not derived, so Tutar 100 with KdvOrani 18 leaves KdvTutari and GenelTutar
        /// untouched, possibly null, until they are set.
        /// </summary>
        public Nullable<decimal> GenelTutar { get; set; }
        public Nullable<int> TicariProgramReferansId { get; set; }
        public string KarsiFirmaNo { get; set; }
        public string KarsiDonemNo { get; set; }
        public Nullable<decimal> KarsiSirketTutari { get; set; }
        public Nullable<int> KarsiBorcReferansId { get; set; }
        public Nullable<int> KarsiBorcCariHesapID { get; set; }
        /// <summary>
        /// FarkTutari is stored as given; Tutar 100 and KarsiSirketTutari 90 do not produce a
        /// difference of 10 here.
        /// </summary>
        public Nullable<decimal> FarkTutari { get; set; }
        /// <summary>
        /// Both flags are nullable, so code that tests them must decide how null counts.
        /// </summary>
        public Nullable<bool> ButceAktarildi { get; set; }
        public Nullable<bool> KontrolEdildiKayitli { get; set; }
        public Nullable<System.DateTime> KontrolZamani { get; set; }
        public Nullable<decimal> ButcedekiKontrolTutari { get; set; }
        public string KontrolAciklamasi { get; set; }
        public string KarsiCariKodu { get; set; }
        public string KarsiCariAdi { get; set; }
        public string KontrolEdildiAciklamasi { get; set; }
        public string KontrolEden { get; set; }
    }
}

/*
 * Holds one record of amounts, an invoice reference, approval and audit fields as settable
 * properties with no logic. TicariFaturaId is a string here, and PerakendeFiyatFarklariDetaylari
 * carries the same string TicariFaturaId, while that class's int? PerakendeFiyatFarklariId matches
 * the type of this class's int Id.
 */
namespace SeltaNo
{
    using System;
    
    public partial class PerakendeFiyatFarklari
    {
        public int Id { get; set; }
        public string TicariFaturaId { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public Nullable<decimal> FiyatFarki { get; set; }
        public Nullable<int> KesilenFiyatFarkiId { get; set; }
        public Nullable<decimal> KesilenFiyatFarkiTutar { get; set; }
        public string Aciklama { get; set; }
        public Nullable<System.DateTime> OlusturmaTarihi { get; set; }
        public string Olusturan { get; set; }
        public Nullable<bool> DonusYapildi { get; set; }
        public string FisNo { get; set; }
        public string CariKodu { get; set; }
        public string CariAdi { get; set; }
        public Nullable<decimal> FaturaTutari { get; set; }
        public string FiyatFarkiNo { get; set; }
        public string FirmaNo { get; set; }
        public Nullable<bool> Onay { get; set; }
        public Nullable<System.DateTime> OnayTarihi { get; set; }
        public string Onaylayan { get; set; }
        /// <summary>
        /// The four FarkTutariKdvOran amounts, suffixed 8, 1, 18 and 0, are stored independently,
        /// and nothing here makes them add up to FiyatFarki or FaturaTutari.
        /// </summary>
        public Nullable<decimal> FarkTutariKdvOran8 { get; set; }
        public Nullable<decimal> FarkTutariKdvOran1 { get; set; }
        public Nullable<decimal> FarkTutariKdvOran18 { get; set; }
        public Nullable<decimal> FarkTutariKdvOran0 { get; set; }
    }
}

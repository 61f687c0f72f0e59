/*
 * Holds one record as mutable auto-properties, with no logic: a stock code and name, a date range,
 * quantities and amounts, a nullable flag, and an invoice-number string.
 */
namespace SeltaNo
{
    using System;
    
    public partial class AdetBasiDonusTakibi
    {
        public int Id { get; set; }
        public string StokKodu { get; set; }
        public Nullable<System.DateTime> TarihBas { get; set; }
        public Nullable<System.DateTime> TarihBit { get; set; }
        public Nullable<decimal> Miktar { get; set; }
        public Nullable<decimal> AdetBasiTutar { get; set; }
        /// <summary>
        /// ToplamTutar is stored, not computed, so Miktar 10 and AdetBasiTutar 5 leave it at
        /// whatever was last set, which may be null.
        /// </summary>
        public Nullable<decimal> ToplamTutar { get; set; }
        public Nullable<bool> DonusYapildi { get; set; }
        public string DonusYapilanFaturaNo { get; set; }
        public string StokAdi { get; set; }
        public Nullable<decimal> KotaMiktari { get; set; }
    }
}

/*
 * Holds one detail line with a quantity, two prices and their differences; the int?
 * PerakendeFiyatFarklariId matches the type of PerakendeFiyatFarklari.Id and may be null.
 */
namespace SeltaNo
{
    using System;
    
    public partial class PerakendeFiyatFarklariDetaylari
    {
        public int Id { get; set; }
        public Nullable<int> PerakendeFiyatFarklariId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAdi { get; set; }
        public Nullable<decimal> Miktar { get; set; }
        public Nullable<decimal> OlmasiGerekenNetFiyat { get; set; }
        public Nullable<decimal> FaturadakiFiyat { get; set; }
        /// <summary>
        /// BirimFarki and ToplamFark are plain stored values; nothing here recomputes them when
        /// Miktar or either price changes.
        /// </summary>
        public Nullable<decimal> BirimFarki { get; set; }
        public Nullable<decimal> ToplamFark { get; set; }
        public string TicariFaturaId { get; set; }
        public string TicariFaturaDetayId { get; set; }
    }
}

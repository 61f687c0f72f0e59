/*
 * Holds one line with a quantity, prices, a tax rate, profit values and AlinanMiktar; FormId is an
 * int? matching the type of PerakendeSatinalmaFormlari.Id. It repeats the fields of
 * SatinalmaFormDetaylari and adds AlinanMiktar, AmbarNo and Tarih.
 */
namespace SeltaNo
{
    using System;
    
    public partial class PerakendeSatinalmaFormDetaylari
    {
        public int Id { get; set; }
        public Nullable<int> FormId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAdi { get; set; }
        public Nullable<decimal> Miktar { get; set; }
        public Nullable<decimal> Fiyat { get; set; }
        public Nullable<decimal> SatisFiyati { get; set; }
        public Nullable<decimal> Tutar { get; set; }
        public string Birimi { get; set; }
        public string Barkodu { get; set; }
        public Nullable<decimal> KdvOrani { get; set; }
        public Nullable<decimal> Kar { get; set; }
        /// <summary>
        /// Kar and KarlilikOrani are stored values; nothing here recomputes them from Fiyat and
        /// SatisFiyati.
        /// </summary>
        public Nullable<decimal> KarlilikOrani { get; set; }
        public Nullable<decimal> AlinanMiktar { get; set; }
        public Nullable<int> AmbarNo { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
    }
}

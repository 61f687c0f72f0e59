/*
 * Holds one line with Miktar, Fiyat, SatisFiyati, Tutar, a unit, a barcode, KdvOrani, Kar and
 * KarlilikOrani; FormId is an int? matching the type of SatinalmaFormlari.Id.
 */
namespace SeltaNo
{
    using System;
    
    public partial class SatinalmaFormDetaylari
    {
        public int Id { get; set; }
        public Nullable<int> FormId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAdi { get; set; }
        public Nullable<decimal> Miktar { get; set; }
        public Nullable<decimal> Fiyat { get; set; }
        public Nullable<decimal> SatisFiyati { get; set; }
        /// <summary>
        /// Tutar is stored as given and is not recomputed here from Miktar and Fiyat.
        /// </summary>
        public Nullable<decimal> Tutar { get; set; }
        public string Birimi { get; set; }
        public string Barkodu { get; set; }
        public Nullable<decimal> KdvOrani { get; set; }
        public Nullable<decimal> Kar { get; set; }
        public Nullable<decimal> KarlilikOrani { get; set; }
    }
}

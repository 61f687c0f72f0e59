/*
 * Holds one row of barcode, product, price and print status data as settable properties; every
 * value-type field except Id is nullable, so a row can exist with only Id set.
 */
namespace SeltaNo
{
    using System;
    
    public partial class PerakendeEtiketBasim
    {
        public int Id { get; set; }
        public Nullable<int> LokasyonId { get; set; }
        public string Barkod { get; set; }
        /// <summary>
        /// Nullable bool, so readers see null as well as true and false and must decide what null
        /// means.
        /// </summary>
        public Nullable<bool> BasimDurum { get; set; }
        public Nullable<System.DateTime> BasimZamani { get; set; }
        public string UrunAdi { get; set; }
        public Nullable<decimal> Fiyat { get; set; }
        public string BasimYapan { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string UrunKodu { get; set; }
        public Nullable<decimal> KdvOrani { get; set; }
        public string UreticiKodu { get; set; }
    }
}

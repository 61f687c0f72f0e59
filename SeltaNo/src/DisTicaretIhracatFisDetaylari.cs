/*
 * Holds one line under a FisId as mutable auto-properties. It carries material identifiers and
 * three name strings, quantity, unit, price and Carpan, currency and rate, and net, tax and gross
 * amounts in both plain and Dovizli forms. It also has dimensions, total weight and a
 * SiparisDetayId. No field is computed from another.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DisTicaretIhracatFisDetaylari
    {
        public int Id { get; set; }
        public Nullable<int> FisId { get; set; }
        public Nullable<int> MalzemeLogref { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAdi { get; set; }
        public string MalzemeAdiEng { get; set; }
        /// <summary>
        /// Miktar and BirimFiyat do not produce Net here, so 10 at 30 leaves Net as set, not 300.
        /// </summary>
        public Nullable<decimal> Miktar { get; set; }
        public string Birimi { get; set; }
        public Nullable<decimal> BirimFiyat { get; set; }
        public Nullable<decimal> Carpan { get; set; }
        public string DovizTuru { get; set; }
        public Nullable<decimal> DovizKuru { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// Net, Kdv and Genel are stored apart from their Dovizli versions, so Net 3000 at
        /// DovizKuru 30 does not fill DovizliNet with 100.
        /// </summary>
        public Nullable<decimal> Net { get; set; }
        public Nullable<decimal> Kdv { get; set; }
        public Nullable<decimal> KdvOrani { get; set; }
        public Nullable<decimal> Genel { get; set; }
        public Nullable<decimal> DovizliNet { get; set; }
        public Nullable<decimal> DovizliKdv { get; set; }
        public Nullable<decimal> DovizliGenel { get; set; }
        public Nullable<decimal> BirimEn { get; set; }
        public Nullable<decimal> BirimBoy { get; set; }
        public Nullable<decimal> BirimYukseklik { get; set; }
        /// <summary>
        /// ToplamAgirlikKg is not derived from Miktar or from the BirimEn, BirimBoy and
        /// BirimYukseklik sizes.
        /// </summary>
        public Nullable<decimal> ToplamAgirlikKg { get; set; }
        public Nullable<int> SiparisDetayId { get; set; }
    }
}

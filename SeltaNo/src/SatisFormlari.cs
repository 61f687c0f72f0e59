/*
 * Declares the same properties with the same types as SatinalmaFormlari, in a different order, as
 * a separate class; Tutar is stored as given and is not summed here from SatisFormDetaylari.
 */
namespace SeltaNo
{
    using System;
    
    public partial class SatisFormlari
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string CariKodu { get; set; }
        public string CariAdi { get; set; }
        public string Aciklama { get; set; }
        public Nullable<System.DateTime> KayitTarihi { get; set; }
        public string KayitYapan { get; set; }
        public string Duzenleyen { get; set; }
        public Nullable<System.DateTime> DuzeltmeTarihi { get; set; }
        public string FirmaNo { get; set; }
        /// <summary>
        /// Onay is three-valued (null, true or false), so readers must handle null on their own.
        /// </summary>
        public Nullable<bool> Onay { get; set; }
        public string Onaylayan { get; set; }
        public Nullable<System.DateTime> OnayTarihi { get; set; }
        public string Ozelkod1 { get; set; }
        public string Ozelkod2 { get; set; }
        public string Ozelkod3 { get; set; }
        public Nullable<decimal> Tutar { get; set; }
    }
}

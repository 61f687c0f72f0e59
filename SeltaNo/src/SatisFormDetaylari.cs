/*
 * Has the line fields of SatinalmaFormDetaylari plus BirimSira and BrmCarpani; FormId is an int?
 * matching the type of SatisFormlari.Id.
 */
namespace SeltaNo
{
    using System;
    
    public partial class SatisFormDetaylari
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
        public Nullable<decimal> KarlilikOrani { get; set; }
        public Nullable<int> BirimSira { get; set; }
        /// <summary>
        /// BrmCarpani is a decimal here, while the similar BrmCarpan in PerakendePosDetaylari is an
        /// int, so values moved between them may need conversion.
        /// </summary>
        public Nullable<decimal> BrmCarpani { get; set; }
    }
}

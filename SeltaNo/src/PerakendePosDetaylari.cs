/*
 * Holds one line with a quantity, unit data, a price, a tax rate and three amounts; the int? FisId
 * matches the type of PerakendePosFisleri.Id, and every numeric field except Id may be null.
 */
namespace SeltaNo
{
    using System;
    
    public partial class PerakendePosDetaylari
    {
        public int Id { get; set; }
        public Nullable<int> FisId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAdi { get; set; }
        public string Barkod { get; set; }
        public Nullable<decimal> Miktar { get; set; }
        public Nullable<int> BrmSira { get; set; }
        public Nullable<int> BrmCarpan { get; set; }
        public Nullable<decimal> BrmFiyat { get; set; }
        public Nullable<decimal> KdvOran { get; set; }
        /// <summary>
        /// Tutar, KdvTutar and GenelTutar are stored side by side and are never derived here from
        /// Miktar, BrmFiyat or KdvOran.
        /// </summary>
        public Nullable<decimal> Tutar { get; set; }
        public Nullable<decimal> KdvTutar { get; set; }
        public Nullable<decimal> GenelTutar { get; set; }
        public string Ambar { get; set; }
        public string Aciklama { get; set; }
        public string Birimkodu { get; set; }
    }
}

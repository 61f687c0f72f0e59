/*
 * Holds one counted line with material identifiers, a counted quantity, who counted it and when, a
 * barcode and AmbarNo; SayimFisId is an int? matching the type of PerakendeSayimFisleri.Id.
 */
namespace SeltaNo
{
    using System;
    
    public partial class PerakendeSayimDetaylari
    {
        public int Id { get; set; }
        public Nullable<int> SayimFisId { get; set; }
        /// <summary>
        /// MalzemeId is a string here, unlike the int Id fields elsewhere.
        /// </summary>
        public string MalzemeId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAdi { get; set; }
        public Nullable<decimal> SayimAnaMiktar { get; set; }
        public string SayimYapan { get; set; }
        public Nullable<System.DateTime> SayimTarihi { get; set; }
        public string Barkodu { get; set; }
        public string AmbarNo { get; set; }
    }
}

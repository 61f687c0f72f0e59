/*
 * Holds one material line under a BelgeId: material identifiers, Miktar in Birim, a Carpan and a
 * KarsilananAnaMiktar.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DisTicaretDibBelgeDetaylari
    {
        public int Id { get; set; }
        public Nullable<int> BelgeId { get; set; }
        public string MalzemeKodu { get; set; }
        public Nullable<int> MalzemeLogref { get; set; }
        public string MalzemeAdi { get; set; }
        /// <summary>
        /// No conversion runs here, so Miktar 5 with Carpan 12 does not set any base quantity of
        /// 60.
        /// </summary>
        public Nullable<decimal> Miktar { get; set; }
        public string Birim { get; set; }
        public Nullable<decimal> Carpan { get; set; }
        public Nullable<decimal> KarsilananAnaMiktar { get; set; }
    }
}

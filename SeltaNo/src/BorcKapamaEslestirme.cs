/*
 * Pairs a BorcKapamaBorcId with a BorcKapamaAlacakId and a TL amount. The currency appears twice,
 * as DovizTuru text and DovizTuruInt, and nothing keeps the two in agreement.
 */
namespace SeltaNo
{
    using System;
    
    public partial class BorcKapamaEslestirme
    {
        public int Id { get; set; }
        public Nullable<int> BorcKapamaBorcId { get; set; }
        public Nullable<int> BorcKapamaAlacakId { get; set; }
        public Nullable<decimal> TLTutar { get; set; }
        public Nullable<decimal> DovizKuru { get; set; }
        public string DovizTuru { get; set; }
        public Nullable<int> DovizTuruInt { get; set; }
    }
}

/*
 * Holds one row of account codes, file paths and payment code pairs as plain strings, plus
 * nullable No and KasaTuru ints.
 */
namespace SeltaNo
{
    using System;
    
    public partial class PerakendeKasalar
    {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public Nullable<int> No { get; set; }
        public string Adi { get; set; }
        public string CariKodu { get; set; }
        public string NakitKasaKodu { get; set; }
        public string KrediKartiKodu { get; set; }
        public string AmbarKodu { get; set; }
        public string NcrDosyaYolu { get; set; }
        public string LogoIsyeriNo { get; set; }
        public string LogEncoding { get; set; }
        public Nullable<int> KasaTuru { get; set; }
        /// <summary>
        /// OdemeKodu1 and OdemeKodu2 each have a matching Muhasebe string; the pairs are separate
        /// properties, so adding a third pair means adding both members.
        /// </summary>
        public string OdemeKodu1 { get; set; }
        public string OdemeKodu1Muhasebe { get; set; }
        public string OdemeKodu2 { get; set; }
        public string OdemeKodu2Muhasebe { get; set; }
        public string GidenDosyaYolu { get; set; }
    }
}

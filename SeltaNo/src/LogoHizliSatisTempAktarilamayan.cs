/*
 * Holds one line with a nullable quantity and price plus customer, date and company codes. Lifted
 * arithmetic applies, so Miktar 3 times a null Fiyat gives null, not 0.
 */
using System;

namespace SeltaNo
{
   public class LogoHizliSatisTempAktarilamayan
    {
        public int Id { get; set; }
        public string MalzemeKodu { get; set; }
        public decimal? Miktar { get; set; }
        public decimal? Fiyat { get; set; }
        public string CariKodu { get; set; }
        public int? FisNo { get; set; }
        public DateTime? Tarih { get; set; }
        public string Aciklama { get; set; }
        public string SirketKodu { get; set; }
    }
}

/*
 * Holds nullable cash and card amounts with customer, account and company codes. Lifted addition
 * means a NakitTutar of 100 plus a null KrediKartTutar gives null, so use GetValueOrDefault when
 * totalling.
 */
using System;

namespace SeltaNo
{
   public class LogoHizliTahsilatTempAktarilamayan
    {
        public int Id { get; set; }
        public decimal? NakitTutar { get; set; }
        public decimal? KrediKartTutar { get; set; }
        public string CariKodu { get; set; }
        public int? FisNo { get; set; }
        public DateTime? Tarih { get; set; }
        public string Aciklama { get; set; }
        public string KasaKodu { get; set; }
        public string BankaHesapKodu { get; set; }
        public string SirketKodu { get; set; }
    }
}

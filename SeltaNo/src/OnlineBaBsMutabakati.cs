/*
 * Holds one record of customer and contact data, stored files with their names and types, reported
 * and control amounts and counts, status times, and web and mail tracking. It has no behavior, so
 * every change to these fields comes from the code that writes them.
 */
using System;

namespace SeltaNo
{
   public partial class OnlineBaBsMutabakati
    {
        public int Id { get; set; }
        public DateTime? MutabakatTarihi { get; set; }
        public DateTime? GonderimZamani { get; set; }
        public DateTime? LinkTiklamaZamani { get; set; }
        public bool? LinkTiklandi { get; set; }
        /// <summary>
        /// A nullable short whose values are not defined here; null stays distinct from 0.
        /// </summary>
        public short? OnayRedDurum { get; set; }
        public DateTime? OnayRedZamani { get; set; }
        public string OnayRedAciklamasi { get; set; }
        /// <summary>
        /// Each file is held as three parallel properties (bytes, name and type) that nothing here
        /// keeps in step. The Extre and Onayli groups repeat this pattern.
        /// </summary>
        public byte[] MutabakatDosya { get; set; }
        public string MutabakatDosyaAdi { get; set; }
        public string MutabakatDosyaTuru { get; set; }
        public string CariKodu { get; set; }
        public string CariAdi { get; set; }
        public string VergiNo { get; set; }
        public string Email { get; set; }
        public byte[] ExtreDosya { get; set; }
        public string ExtreDosyaAdi { get; set; }
        public string ExtreDosyaTuru { get; set; }
        public string MutabakatMailKey { get; set; }
        public DateTime? SonYanitlamaZamani { get; set; }
        public bool? Kilitlendi { get; set; }
        public string ErisimIp { get; set; }
        public string ErisimUser { get; set; }
        public string ErisimHost { get; set; }
        /// <summary>
        /// Lifted equality applies when this is compared with KontrolBaTutar: two nulls compare
        /// equal, but a null on only one side compares unequal.
        /// </summary>
        public decimal? MutabakatBaTutar { get; set; }
        public decimal? MutabakatBsTutar { get; set; }
        public decimal? MutabakatBaAdet { get; set; }
        public decimal? MutabakatBsAdet { get; set; }
        public string FirmaNo { get; set; }
        public string MailHatasi { get; set; }
        public bool? ExtreGorebilsin { get; set; }
        public string EmailAciklama { get; set; }
        public bool? MailIleMutabakatIste { get; set; }
        public string CariAdres { get; set; }
        public string VergiDairesi { get; set; }
        /// <summary>
        /// Month and year are strings, so they sort as text; for example, "10" orders before "9".
        /// </summary>
        public string BaBsAy { get; set; }
        public string BaBsYil { get; set; }
        public string TckNo { get; set; }
        public decimal? KontrolBaTutar { get; set; }
        public decimal? KontrolBsTutar { get; set; }
        public decimal? KontrolBaAdet { get; set; }
        public decimal? KontrolBsAdet { get; set; }
        public DateTime? BaBsGuncellemeZamani { get; set; }
        public byte[] MutabakatDosyaOnayli { get; set; }
        public string MutabakatDosyaAdiOnayli { get; set; }
        public string MutabakatDosyaTuruOnayli { get; set; }
        public string Tel { get; set; }
        public bool? WebeGonderildi { get; set; }
        public string WebGlobalId { get; set; }
        public bool? MutabakatDosyaZorunlu { get; set; }
        public bool? MutabikDegilseExtreZorunlu { get; set; }
        /// <summary>
        /// Starts as null, not 0, so MailgonderimSayisi++ on a new object stays null; set it to 0
        /// first.
        /// </summary>
        public int? MailgonderimSayisi { get; set; }
    }
}

/*
 * Holds one record as public auto-implemented properties with no methods, validation or defaults,
 * so every value is whatever the caller assigns. Dates, flags and the short status are Nullable,
 * so an unset value stays null instead of taking a default. The string fields also start as null.
 */
using System;

namespace SeltaNo
{
    public class OnlineButceHesapMutabakati
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> MutabakatTarihi { get; set; }
        public Nullable<System.DateTime> GonderimZamani { get; set; }
        public Nullable<System.DateTime> LinkTiklamaZamani { get; set; }
        public Nullable<bool> LinkTiklandi { get; set; }
        public Nullable<short> OnayRedDurum { get; set; }
        public Nullable<System.DateTime> OnayRedZamani { get; set; }
        public string OnayRedAciklamasi { get; set; }
        /// <summary>
        /// These are raw file bytes, kept beside the name and type strings in the next two
        /// properties. Nothing here ties the three together, so callers must keep them consistent.
        /// </summary>
        public byte[] MutabakatDosya { get; set; }
        public string MutabakatDosyaAdi { get; set; }
        public string MutabakatDosyaTuru { get; set; }
        public string CariKodu { get; set; }
        public string CariAdi { get; set; }
        public string VergiNo { get; set; }
        public string Email { get; set; }
        public string MutabakatMailKey { get; set; }
        public Nullable<System.DateTime> SonYanitlamaZamani { get; set; }
        public Nullable<bool> Kilitlendi { get; set; }
        public string ErisimIp { get; set; }
        public string ErisimUser { get; set; }
        public string ErisimHost { get; set; }
        public string FirmaNo { get; set; }
        public string MailHatasi { get; set; }
        public string EmailAciklama { get; set; }
    }
}

/*
 * Holds one record as public auto-properties with no methods or validation, so it carries data
 * only and enforces no relation between fields. It has three file slots (MutabakatDosya,
 * ExtreDosya, MutabakatDosyaOnayli), each a byte array paired with its own name and type strings.
 * It also has two decimal amounts and a set of nullable flags and timestamps. Every Nullable
 * member, including the bools, has three states, so callers testing a flag must handle null
 * separately from false.
 */
using System;

namespace SeltaNo
{
    public class OnlineCariHesapMutabakati
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> MutabakatTarihi { get; set; }
        public Nullable<System.DateTime> GonderimZamani { get; set; }
        public Nullable<System.DateTime> LinkTiklamaZamani { get; set; }
        public Nullable<bool> LinkTiklandi { get; set; }
        public Nullable<short> OnayRedDurum { get; set; }
        public Nullable<System.DateTime> OnayRedZamani { get; set; }
        public string OnayRedAciklamasi { get; set; }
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
        public Nullable<System.DateTime> SonYanitlamaZamani { get; set; }
        public Nullable<bool> Kilitlendi { get; set; }
        public string ErisimIp { get; set; }
        public string ErisimUser { get; set; }
        public string ErisimHost { get; set; }
        /// <summary>
        /// This is a nullable decimal, so an amount of zero and an amount never set can be told
        /// apart.
        /// </summary>
        public Nullable<decimal> MutabakatBakiye { get; set; }
        public string FirmaNo { get; set; }
        public string MailHatasi { get; set; }
        public Nullable<bool> ExtreGorebilsin { get; set; }
        public string EmailAciklama { get; set; }
        public Nullable<bool> MailIleMutabakatIste { get; set; }
        public string CariAdres { get; set; }
        public string VergiDairesi { get; set; }
        public Nullable<decimal> GuncelBakiye { get; set; }
        public Nullable<System.DateTime> BakiyeGuncellemeZamani { get; set; }
        public Nullable<bool> KontrolYapildi { get; set; }
        /// <summary>
        /// This is a third file slot, separate from MutabakatDosya, and setting one leaves the
        /// other untouched.
        /// </summary>
        public byte[] MutabakatDosyaOnayli { get; set; }
        public string MutabakatDosyaAdiOnayli { get; set; }
        public string MutabakatDosyaTuruOnayli { get; set; }
        public string Tel { get; set; }
        public Nullable<bool> WebeGonderildi { get; set; }
        public string WebGlobalId { get; set; }
        public Nullable<bool> MutabakatDosyaZorunlu { get; set; }
        public Nullable<bool> MutabikDegilseExtreZorunlu { get; set; }
        /// <summary>
        /// A null count is distinct from 0. Incrementing it needs null handled first, because in C#
        /// null plus one stays null.
        /// </summary>
        public Nullable<int> MailgonderimSayisi { get; set; }
    }
}

/*
 * Holds one account entry: account and slip identifiers, Borc and Alacak amounts, currency and
 * rate, and approval flags with approver names. It also keeps freight, agreement and invoice
 * figures in currency and TL, Prim rate, rate, amount and payment details, notes, and mail fields.
 * There is no logic, so every difference and Prim figure is stored exactly as set.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DisTicaretCariHesapOzelBakiyeTakibi
    {
        public int Id { get; set; }
        public string CariKodu { get; set; }
        public string CariAdi { get; set; }
        public Nullable<int> CariLogref { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string FisNo { get; set; }
        public Nullable<int> FisLogref { get; set; }
        /// <summary>
        /// Borc and Alacak are separate nullable amounts, and nothing stops both being set on the
        /// same entry.
        /// </summary>
        public Nullable<decimal> Borc { get; set; }
        public Nullable<decimal> Alacak { get; set; }
        public string Aciklama { get; set; }
        public string Aciklama2 { get; set; }
        public string DovizTuru { get; set; }
        public Nullable<decimal> DovizKuru { get; set; }
        public Nullable<bool> NakliyeOnayi { get; set; }
        public string NakliyeOnaylayan { get; set; }
        public Nullable<bool> PrimOnayi { get; set; }
        public string PrimOnaylayan { get; set; }
        public Nullable<decimal> YansitilanNavlun { get; set; }
        public Nullable<decimal> Toplamanlasma { get; set; }
        public Nullable<decimal> GelenFatura { get; set; }
        /// <summary>
        /// Fark is stored, not computed, so Toplamanlasma 1000 with GelenFatura 800 leaves Fark as
        /// set, not 200.
        /// </summary>
        public Nullable<decimal> Fark { get; set; }
        public Nullable<decimal> YansitilanSonrasiFark { get; set; }
        public string GenelDipnotlar { get; set; }
        public Nullable<decimal> ToplamanlasmaTL { get; set; }
        public Nullable<decimal> GelenFaturaTL { get; set; }
        /// <summary>
        /// The TL figures are not derived from the currency ones through DovizKuru; each is stored
        /// on its own.
        /// </summary>
        public Nullable<decimal> FarkTL { get; set; }
        public Nullable<decimal> PrimOrani { get; set; }
        public Nullable<decimal> PrimKuru { get; set; }
        /// <summary>
        /// PrimTutari is not derived from PrimOrani and PrimKuru, so a rate of 5 on an amount of
        /// 1000 does not fill in 50 here.
        /// </summary>
        public Nullable<decimal> PrimTutari { get; set; }
        public Nullable<bool> PrimOdendi { get; set; }
        /// <summary>
        /// PrimOdenenTutar may differ from PrimTutari, and nothing here compares them or sets
        /// PrimOdendi.
        /// </summary>
        public Nullable<decimal> PrimOdenenTutar { get; set; }
        public Nullable<System.DateTime> PrimOdemeTarihi { get; set; }
        public Nullable<decimal> PrimOdenenTutarTL { get; set; }
        public string PrimDekontNo { get; set; }
        public string MailNotu { get; set; }
        public Nullable<bool> MailGonderildi { get; set; }
    }
}

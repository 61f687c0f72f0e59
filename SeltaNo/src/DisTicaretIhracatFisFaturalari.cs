/*
 * Holds one invoice under an IhracarFisId: number, date, amount, currency as both int and text, a
 * currency amount, a note and the invoice logref. It also has Prim fields for rate, amount, paid
 * flag, receipt number, date, paid amount and rate, plus a freight figure and check fields.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DisTicaretIhracatFisFaturalari
    {
        public int Id { get; set; }
        public Nullable<int> IhracarFisId { get; set; }
        public string FaturaNo { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public Nullable<decimal> Tutar { get; set; }
        public Nullable<int> DovizTuru { get; set; }
        public string DovizCinsi { get; set; }
        /// <summary>
        /// DovizTutari is stored, not computed, so Tutar 3000 does not fill it in from any rate.
        /// </summary>
        public Nullable<decimal> DovizTutari { get; set; }
        public string Aciklama { get; set; }
        public Nullable<int> FaturaLogref { get; set; }
        public Nullable<decimal> PrimOrani { get; set; }
        /// <summary>
        /// PrimTutari is not derived from PrimOrani; a rate of 2 on a Tutar of 1000 does not set 20
        /// here.
        /// </summary>
        public Nullable<decimal> PrimTutari { get; set; }
        public Nullable<bool> PrimOdendi { get; set; }
        public string PrimDekontNo { get; set; }
        public Nullable<System.DateTime> PrimOdemeTarihi { get; set; }
        public Nullable<decimal> PrimOdenenTutar { get; set; }
        public Nullable<decimal> PrimKuru { get; set; }
        public Nullable<decimal> YansitilanNavlun { get; set; }
        /// <summary>
        /// A null KontrolEdildi reads as false when tested with == true, and KontrolEden and
        /// KontrolZamani are not kept in step with it.
        /// </summary>
        public Nullable<bool> KontrolEdildi { get; set; }
        public string KontrolEden { get; set; }
        public Nullable<System.DateTime> KontrolZamani { get; set; }
    }
}

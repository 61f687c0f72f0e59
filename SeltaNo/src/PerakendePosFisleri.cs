/*
 * Holds one header row with dates, user, payment, transfer and cancel fields. Its int Id matches
 * the type of PerakendePosDetaylari.FisId, and GrupId and GrupOturumId match the Id types of
 * PerakendeGrupTanimlari and PerakendeGrupOturumlari.
 */
namespace SeltaNo
{
    using System;
    
    public partial class PerakendePosFisleri
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string PosAdi { get; set; }
        public string Kullanici { get; set; }
        /// <summary>
        /// OdemeSekli is an int and OdemeSekliYazi is a separate string; nothing here keeps the two
        /// in step.
        /// </summary>
        public Nullable<int> OdemeSekli { get; set; }
        public string OdemeSekliYazi { get; set; }
        public Nullable<bool> Aktarildi { get; set; }
        public string AktarimNo { get; set; }
        public Nullable<System.DateTime> AktarimZamani { get; set; }
        public string Aciklama { get; set; }
        public string Ambar { get; set; }
        public string CariKodu { get; set; }
        public Nullable<int> RaporDoviz { get; set; }
        public string OzelKodu { get; set; }
        public Nullable<decimal> OdenenTutar { get; set; }
        public string CariAdi { get; set; }
        public Nullable<System.DateTime> UzunTarih { get; set; }
        public Nullable<int> GrupId { get; set; }
        public Nullable<int> GrupOturumId { get; set; }
        public Nullable<bool> Iptal { get; set; }
    }
}

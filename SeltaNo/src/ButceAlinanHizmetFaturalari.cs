/*
 * Holds one header record: date, number, account, amounts, a note, who entered it and when, and
 * firm, period and reference strings tied to a commercial program. It also has a counterpart
 * amount, control flags and an open amount. Silindi is only a nullable flag, and the class itself
 * deletes nothing.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ButceAlinanHizmetFaturalari
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string FaturaNo { get; set; }
        public string CariKodu { get; set; }
        public string CariUnvani { get; set; }
        public Nullable<decimal> Tutar { get; set; }
        public Nullable<decimal> KdvTutar { get; set; }
        /// <summary>
        /// GenelTutar is not computed from Tutar and KdvTutar, so 100 and 18 do not yield 118
        /// unless a caller stores it.
        /// </summary>
        public Nullable<decimal> GenelTutar { get; set; }
        public string Aciklama { get; set; }
        public string KayitEden { get; set; }
        public Nullable<System.DateTime> KayitTarihi { get; set; }
        public string TicariFirmaNo { get; set; }
        public string TicariDonemNo { get; set; }
        public string TicariReferansNo { get; set; }
        public Nullable<decimal> KarsiTutar { get; set; }
        public string KontrolEden { get; set; }
        /// <summary>
        /// GirisTuru is a nullable short, and no allowed values for it are defined or checked here.
        /// </summary>
        public Nullable<short> GirisTuru { get; set; }
        public Nullable<bool> TicariProgramdaKontrol { get; set; }
        public string KarsiDonem { get; set; }
        public string KarsiSirket { get; set; }
        public Nullable<bool> Silindi { get; set; }
        public Nullable<decimal> TicariKapatilmamisTutar { get; set; }
    }
}

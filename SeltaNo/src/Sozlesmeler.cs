/*
 * Holds one record as a flat set of plain auto-properties with no methods, constructor or
 * validation. Amounts and counts are decimal?, dates are DateTime? and free text is string, so
 * every member except Id can be null and reads null until assigned. Nothing here derives one value
 * from another; for example, TeshirBedeli is not computed from TeshirHaftaSayisi or
 * TeshirAySayisi.
 */
using System;

namespace SeltaNo
{
    public  class Sozlesmeler
    {
        /// <summary>
        /// Id is a non-nullable int and reads 0 on a new object until it is assigned.
        /// </summary>
        public int Id { get; set; }
        public string CariUnvani { get; set; }
        public string CariKodu { get; set; }
        public int? CariLogicalref { get; set; }
        public string Adresi { get; set; }
        public string Yetkili { get; set; }
        public string UrunGrubu { get; set; }
        public string UreticiFirma { get; set; }
        public string UreticiFirmaYetkilisi { get; set; }
        public string VergiDairesiNo { get; set; }
        public string Telefon { get; set; }
        public string Email { get; set; }
        public string BankaBilgisi { get; set; }
        public decimal? FaturaAltiIsk { get; set; }
        public decimal? PesinIsk { get; set; }
        public string Vade { get; set; }
        /// <summary>
        /// DonemsonuIskAylik, DonemsonuIsk3Aylik and DonemsonuIskYillik are three independent
        /// decimal? values; none of them is derived from the others here.
        /// </summary>
        public decimal? DonemsonuIskAylik { get; set; }
        public decimal? DonemsonuIsk3Aylik { get; set; }
        public decimal? DonemsonuIskYillik { get; set; }
        public decimal? DonemsonuHedefKarlilik { get; set; }
        public decimal? DonemsonuIadePrimi { get; set; }
        public decimal? KatilimBedeli { get; set; }
        public decimal? YeniSubeKatilimBedeli { get; set; }
        public decimal? InsertBedeliKare { get; set; }
        /// <summary>
        /// Counts such as TeshirHaftaSayisi and GondolAySayisi are decimal? rather than int, so
        /// fractional values such as 2.5 are accepted.
        /// </summary>
        public decimal? TeshirHaftaSayisi { get; set; }
        public decimal? TeshirAySayisi { get; set; }
        public decimal? GondolAySayisi { get; set; }
        public decimal? GondolHaftaSayisi { get; set; }
        public decimal? TeshirBedeli { get; set; }
        public decimal? GondolBedeli { get; set; }
        public string UlusalKanaldaDistiribitorRolu { get; set; }
        public string IadeProseduru { get; set; }
        public string ElemanYakitAracKatilimlari { get; set; }
        public decimal? TasinacakStokTutari { get; set; }
        public decimal? TeminatDbsTutari { get; set; }
        public string GenelAciklama1 { get; set; }
        public string GenelAciklama2 { get; set; }
        public string GenelAciklama3 { get; set; }
        /// <summary>
        /// BaslangicTarihi and BitisTarihi are not checked against each other, so nothing here
        /// requires the second to fall after the first.
        /// </summary>
        public DateTime? BaslangicTarihi { get; set; }
        public DateTime? BitisTarihi { get; set; }
        public string KayitYapan { get; set; }
        /// <summary>
        /// Duzenleyen is a byte array, unlike the string KayitYapan next to it, so it holds raw
        /// bytes and can be null or empty.
        /// </summary>
        public byte[] Duzenleyen { get; set; }
        public DateTime? DuzeltmeTarihi { get; set; }
        public DateTime? KayitTarihi { get; set; }
        public decimal? Hedef { get; set; }
        public string FirmaNo { get; set; }
        /// <summary>
        /// KullTSaha1 to KullTSaha20 are twenty plain strings with no length check.
        /// </summary>
        public string KullTSaha1 { get; set; }
        public string KullTSaha2 { get; set; }
        public string KullTSaha3 { get; set; }
        public string KullTSaha4 { get; set; }
        public string KullTSaha5 { get; set; }
        public string KullTSaha6 { get; set; }
        public string KullTSaha7 { get; set; }
        public string KullTSaha8 { get; set; }
        public string KullTSaha9 { get; set; }
        public string KullTSaha10 { get; set; }
        public string KullTSaha11 { get; set; }
        public string KullTSaha12 { get; set; }
        public string KullTSaha13 { get; set; }
        public string KullTSaha14 { get; set; }
        public string KullTSaha15 { get; set; }
        public string KullTSaha16 { get; set; }
        public string KullTSaha17 { get; set; }
        public string KullTSaha18 { get; set; }
        public string KullTSaha19 { get; set; }
        public string KullTSaha20 { get; set; }
    }
}

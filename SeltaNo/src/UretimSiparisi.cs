/*
 * Holds the header of one production order or quote as a plain set of properties. The form's save
 * handler fills it from its controls and the ERP tables, then stores it through the UretimSiparisi
 * set of the entity context. Properties the handler does not assign keep null on a newly inserted
 * row.
 */
namespace SeltaNo
{
    using System;
    
    public partial class UretimSiparisi
    {
        /// <summary>
        /// Read by the save handler right after the first insert to build FisNo and to link detail
        /// lines, requested documents and the approval record.
        /// </summary>
        public int Id { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        /// <summary>
        /// For new rows it is the prefix joined with the padded Id, set after the first save. For
        /// edited rows it comes from the text box.
        /// </summary>
        public string FisNo { get; set; }
        public string CariAdi { get; set; }
        public string CariKodu { get; set; }
        public string Ilce { get; set; }
        public string Sehir { get; set; }
        public string Ulke { get; set; }
        public string Adres { get; set; }
        public Nullable<decimal> KdvOrani { get; set; }
        public Nullable<decimal> KdvTutar { get; set; }
        public Nullable<decimal> GenelTutar { get; set; }
        public Nullable<decimal> NetTutar { get; set; }
        public Nullable<decimal> GenelIndirimOrani { get; set; }
        public Nullable<decimal> GenelIndirimTutar { get; set; }
        public Nullable<decimal> SigortaTutari { get; set; }
        public Nullable<decimal> NavlunTutar { get; set; }
        public Nullable<decimal> MasrafTutar { get; set; }
        /// <summary>
        /// Set to false only when a new header is created; an edit leaves it as stored.
        /// </summary>
        public Nullable<bool> IhracatOlustu { get; set; }
        /// <summary>
        /// The handler always leaves exactly one of these two flags true, based on whether a quote
        /// or an order is being saved.
        /// </summary>
        public Nullable<bool> TeklifDurumunda { get; set; }
        public Nullable<bool> SiparisDurumunda { get; set; }
        public Nullable<System.DateTime> OlusturmaTarihi { get; set; }
        public string OlusturanDepartmanAdi { get; set; }
        public Nullable<int> OlusturanKullaniciId { get; set; }
        public Nullable<int> OlusturulduguBereId { get; set; }
        /// <summary>
        /// Holds the currency of the last grid row that had a material reference.
        /// </summary>
        public string DovizTuru { get; set; }
        public string BankaAdi { get; set; }
        /// <summary>
        /// Both branch properties receive the same Sube value from the matching bank record.
        /// </summary>
        public string BankaSubesi { get; set; }
        public string BankaSubeNo { get; set; }
        public string BankaSwiftCode { get; set; }
        public string BankaIbanNo { get; set; }
        public string BankaHesapNo { get; set; }
        public string BankaDigerAciklama { get; set; }
        /// <summary>
        /// The handler fills name, address, country, tax number and phone for delivery, but not
        /// TeslimCariKodu, TeslimIlce or TeslimSehir.
        /// </summary>
        public string TeslimCariAdi { get; set; }
        public string TeslimCariKodu { get; set; }
        public string TeslimAdres { get; set; }
        public string TeslimIlce { get; set; }
        public string TeslimSehir { get; set; }
        public string TeslimUlke { get; set; }
        public Nullable<decimal> DovizliKdvTutar { get; set; }
        public Nullable<decimal> DovizliGenelTutar { get; set; }
        public Nullable<decimal> DovizliNetTutar { get; set; }
        public Nullable<decimal> DovizliMasrafTutar { get; set; }
        public Nullable<decimal> DovizliGenelİndirimTutar { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// Receives the same combo text as OdemeTipi, while OdemeTipiId holds the combo's item
        /// position.
        /// </summary>
        public string OdemeSekli { get; set; }
        public Nullable<int> OdemeGunu { get; set; }
        public Nullable<int> SiparisOnaylanduMu { get; set; }
        public string UretimDurumu { get; set; }
        public string UretimDurumuAciklama { get; set; }
        public string KargoYazismaNo { get; set; }
        public string OncelikDurum { get; set; }
        public string FaturaLogo { get; set; }
        public Nullable<System.DateTime> TerminTarihi { get; set; }
        public string OdemeSekliDetayi { get; set; }
        public string OzelKodu { get; set; }
        /// <summary>
        /// When true, the customer was typed in by hand, CariLogref is 0 and CariKodu is "Yeni
        /// Cari".
        /// </summary>
        public Nullable<bool> YeniCariHesap { get; set; }
        public Nullable<decimal> DolulukYuzde { get; set; }
        public Nullable<decimal> AracKg { get; set; }
        public Nullable<decimal> AracM3 { get; set; }
        public Nullable<decimal> ToplamKg { get; set; }
        public Nullable<decimal> ToplamM3 { get; set; }
        public string TasimaSekliAciklama { get; set; }
        public Nullable<int> TasimaSekli { get; set; }
        public Nullable<int> TeslimatSekli { get; set; }
        public string TeslimatSekliAciklama { get; set; }
        public Nullable<System.DateTime> IstenilenTeslimTarihi { get; set; }
        public string TeslimEdilecekGumrukKapisi { get; set; }
        /// <summary>
        /// Filled only for hand-entered customers; ERP customers get an empty string.
        /// </summary>
        public string PostaKodu { get; set; }
        public Nullable<int> OncelikDurumTuru { get; set; }
        public Nullable<int> OdemeTipiId { get; set; }
        public Nullable<int> PlasiyerId { get; set; }
        public string PlasiyerAdi { get; set; }
        public string PlasiyerKodu { get; set; }
        public Nullable<bool> PlasiyerKariAktarildi { get; set; }
        public Nullable<int> AracId { get; set; }
        public string OdemeTipi { get; set; }
        public string VergiNo { get; set; }
        public Nullable<int> TeslimatFirmaId { get; set; }
        public Nullable<int> OncelikSira { get; set; }
        public Nullable<int> UretimDurumTuru { get; set; }
        public string Tel { get; set; }
        /// <summary>
        /// Holds the ERP LOGICALREF used in the customer query. It is 0 for hand-entered customers
        /// or when the lookup value does not convert.
        /// </summary>
        public Nullable<int> CariLogref { get; set; }
        public Nullable<int> MusteriTemsilcisiIletisimOlusturulacakId { get; set; }
        public Nullable<bool> MusteriTemsilcisiIletisimOlusturuldu { get; set; }
        public Nullable<bool> UretimNotAktarıldı { get; set; }
        public Nullable<int> TahsIlatTuru { get; set; }
        public string TahsIlatAciklamasi { get; set; }
        public Nullable<int> PesinatOdemeTuru { get; set; }
        public string PesinatOdemeAciklamasi { get; set; }
        public Nullable<decimal> TahsIlatGunlukCari { get; set; }
        public Nullable<decimal> TahsilatGecikmeGunlukCari { get; set; }
        public Nullable<int> OdemeProvizyonTuru { get; set; }
        public string OdemeProvizyonAciklama { get; set; }
        public Nullable<System.DateTime> SonOnayTarihi { get; set; }
        public string SonOnaylayan { get; set; }
        /// <summary>
        /// Reset to false only when a new header is sent to the approval flow.
        /// </summary>
        public Nullable<bool> YonetimOnayladi { get; set; }
        public Nullable<int> SatisSiparisIrsaliyeCevrildi { get; set; }
        public Nullable<int> IrsaliyeBeklemeDurum { get; set; }
        public string TeslimTelNo { get; set; }
        public string TeslimVergiNo { get; set; }
        public Nullable<System.DateTime> OnayaGitmeZamani { get; set; }
        public Nullable<int> OncelikSeviyesiDurumTakipId { get; set; }
        public string OncelikSeviyesiDurum { get; set; }
        public Nullable<bool> SevkIrsaliyelendi { get; set; }
        public string Teklifteseçiliailer { get; set; }
        public string SiparisteSecilenIliskiliBelgeler { get; set; }
        public string TeslimEdilecekYer { get; set; }
        public string BagliIrsaliyeler { get; set; }
        public string BagliTeklifler { get; set; }
        public string BagliSiparisler { get; set; }
        public string BagliSevkIrsaliyeleri { get; set; }
        public Nullable<decimal> DovizKuru { get; set; }
        public Nullable<bool> OdemeOnayladi { get; set; }
        public string OdemeOnaylayan { get; set; }
        public Nullable<System.DateTime> OdemeOnayZamani { get; set; }
        public Nullable<bool> FinansUretilebilir { get; set; }
        public Nullable<bool> FinansYuklenebilir { get; set; }
        public string YonetimOnaylayan { get; set; }
        public string YurtDisiSevkiyatFirması { get; set; }
        public Nullable<decimal> YurtDisiSevkiyatTutari { get; set; }
        public string TeslimAciklamasi { get; set; }
        public string UretimPlanAciklamasi { get; set; }
        public Nullable<System.DateTime> UretimPlanlananBaslama { get; set; }
        public Nullable<System.DateTime> UretimPlanlananBitirme { get; set; }
    }
}

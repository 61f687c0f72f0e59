/*
 * Declares plain data classes that each hold one record's values as public auto-properties, with
 * no methods, validation or computed members. Many carry integer properties whose names echo
 * another class's key, such as a detail row's header id, but no navigation properties or checks
 * link them. Keeping those values consistent falls to the code that fills them. Most value
 * properties are Nullable, so null stays distinct from zero or false. Each class is partial, so
 * other declarations of it in the same assembly can add members.
 */
namespace SeltaNo {
    using System;

    public partial class ExcelSiparisAktarimHavuzDetayi {
        /// <summary>
        /// Id is a non-nullable int, so a newly created instance holds 0 until it is assigned; only
        /// the Nullable properties can hold null.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Holds the Id of an ExcelSiparisAktarimHavuzKaydi by name only; nothing here checks that
        /// such a record exists, and null leaves the row with no header value.
        /// </summary>
        public Nullable<int> ExcelSiparisAktarimHavuzKaydiId { get; set; }
        public Nullable<System.DateTime> GununTarihi { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAdi { get; set; }
        /// <summary>
        /// Multiplying Miktar by BrmFiyat uses C# lifted operators: 4 times 2.50 gives 10.00, but
        /// if either is null the product is null rather than 0. Totals built from these fields must
        /// therefore handle null explicitly, for example with GetValueOrDefault.
        /// </summary>
        public Nullable<decimal> Miktar { get; set; }
        public Nullable<decimal> BrmFiyat { get; set; }
        /// <summary>
        /// The five Isk values are independent nullable fields; this class sets no rule for how
        /// they combine or in what order, and any one may be null while the others hold values.
        /// </summary>
        public Nullable<decimal> Isk1 { get; set; }
        public Nullable<decimal> Isk2 { get; set; }
        public Nullable<decimal> Isk3 { get; set; }
        public Nullable<decimal> Isk4 { get; set; }
        public Nullable<decimal> Isk5 { get; set; }
        /// <summary>
        /// Vade is a plain string rather than a date or number, so no format or range is enforced
        /// when it is set.
        /// </summary>
        public string Vade { get; set; }
        public string SubeAdi { get; set; }
        /// <summary>
        /// SiparisNo holds a single string per row, while the header class keeps SiparisNolari as
        /// one string; nothing here keeps the two in step.
        /// </summary>
        public string SiparisNo { get; set; }
    }

    public partial class ExcelSiparisAktarimHavuzKaydi {
        public int Id { get; set; }
        public string Sube { get; set; }
        public Nullable<System.DateTime> GununTarihi { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// SiparisNolari, DosyaAdlari and SiparisTarihleri each keep their content in one string.
        /// No separator or parsing is defined here, so code that splits them must agree with the
        /// code that writes them.
        /// </summary>
        public string SiparisNolari { get; set; }
        public string DosyaAdlari { get; set; }
        public string SiparisTarihleri { get; set; }
        public string StKodu { get; set; }
        public string CariKodu { get; set; }
        /// <summary>
        /// Aktarildi has three states: true, false and null. A test such as Aktarildi == true
        /// treats null the same as false, while reading Aktarildi.Value when it is null throws
        /// InvalidOperationException.
        /// </summary>
        public Nullable<bool> Aktarildi { get; set; }
        /// <summary>
        /// AktarilanNo is set independently of Aktarildi; nothing requires one to be filled when
        /// the other is.
        /// </summary>
        public string AktarilanNo { get; set; }
        public Nullable<int> TurKodu { get; set; }
    }

    public partial class FavoriDashboards {
        public int Id { get; set; }
        /// <summary>
        /// Nothing in this class prevents two instances with the same KullaniciAdi and ReportName;
        /// any uniqueness must come from the code that stores them.
        /// </summary>
        public string KullaniciAdi { get; set; }
        public string ReportName { get; set; }
        public string ReportYolu { get; set; }
    }

    public partial class FifoMaliyet {
        public int Id { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAdi { get; set; }
        /// <summary>
        /// A C# member cannot share its enclosing type's name, so no property here can be called
        /// FifoMaliyet. FifoMaliyet1 and FifoMaliyet2 are independent nullable decimals with no
        /// rule linking them.
        /// </summary>
        public Nullable<decimal> FifoMaliyet1 { get; set; }
        public Nullable<decimal> StokMiktar { get; set; }
        /// <summary>
        /// Tarih is nullable, so code that picks the latest row by date must decide where null rows
        /// sort.
        /// </summary>
        public Nullable<System.DateTime> Tarih { get; set; }
        public Nullable<decimal> FifoMaliyet2 { get; set; }
    }

    public partial class FinansYonetimiBankaHesaplari {
        public int Id { get; set; }
        /// <summary>
        /// KasaId is a nullable int held apart from the non-nullable Id key, so several rows may
        /// carry the same KasaId or none at all.
        /// </summary>
        public Nullable<int> KasaId { get; set; }
        public string BankaKodu { get; set; }
        public string BankaAdi { get; set; }
        public Nullable<decimal> Devir { get; set; }
        public Nullable<decimal> GelenHavale { get; set; }
        public Nullable<decimal> GidenHavale { get; set; }
        public Nullable<decimal> GirecekCek { get; set; }
        public Nullable<decimal> GirenCek { get; set; }
        public Nullable<decimal> GirecekSenet { get; set; }
        public Nullable<decimal> GirenSenet { get; set; }
        public Nullable<decimal> GirecekPos { get; set; }
        public Nullable<decimal> GirenPos { get; set; }
        public Nullable<decimal> NakitYatan { get; set; }
        public Nullable<decimal> NakitCekilen { get; set; }
        public Nullable<decimal> OdenecekKKart { get; set; }
        public Nullable<decimal> OdenmisKKart { get; set; }
        public Nullable<decimal> OdenecekCek { get; set; }
        public Nullable<decimal> OdenmisCek { get; set; }
        public Nullable<decimal> BankaGider { get; set; }
        /// <summary>
        /// GirenToplam, CikanToplam, Kalan and KapanisDevri are stored values, not computed ones.
        /// Setting GelenHavale or any other inflow or outflow field leaves them unchanged until
        /// calling code assigns them.
        /// </summary>
        public Nullable<decimal> GirenToplam { get; set; }
        public Nullable<decimal> CikanToplam { get; set; }
        public Nullable<decimal> Kalan { get; set; }
        public Nullable<decimal> KapanisDevri { get; set; }
        /// <summary>
        /// BaslangicTarihi and BitisTarihi are not checked against each other; either may be null,
        /// and a start after the end is accepted as is.
        /// </summary>
        public Nullable<System.DateTime> BaslangicTarihi { get; set; }
        public Nullable<System.DateTime> BitisTarihi { get; set; }
    }

    public partial class FinansYonetimiBankaParametreleri {
        public int Id { get; set; }
        public string BankaKodu { get; set; }
        public string BankaAdi { get; set; }
        /// <summary>
        /// VisaBlokajGunu accepts any int or null, since this class applies no range check.
        /// </summary>
        public Nullable<int> VisaBlokajGunu { get; set; }
    }

    public partial class FinansYonetimiNakitVeEvrakKontrolu {
        public int Id { get; set; }
        public Nullable<int> KasaId { get; set; }
        public Nullable<System.DateTime> BaslangicTarihi { get; set; }
        public Nullable<System.DateTime> BitisTarihi { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        /// <summary>
        /// Nakit, Visa, Cek and Senet are four separate nullable amounts; a sum such as Nakit +
        /// Visa becomes null if either is null.
        /// </summary>
        public Nullable<decimal> Nakit { get; set; }
        public Nullable<decimal> Visa { get; set; }
        public Nullable<decimal> Cek { get; set; }
        public Nullable<decimal> Senet { get; set; }
    }

    public partial class FinansYonetimKasa {
        public int Id { get; set; }
        /// <summary>
        /// KasaId is nullable while Id is not, so an instance can exist with no KasaId at all.
        /// </summary>
        public Nullable<int> KasaId { get; set; }
        public Nullable<System.DateTime> BaslangicTarihi { get; set; }
        public Nullable<System.DateTime> BitisTarihi { get; set; }
        public string KasaKodu { get; set; }
        public string KasaAdi { get; set; }
        public Nullable<decimal> OnayliNakit { get; set; }
        public Nullable<decimal> NakitG { get; set; }
        public Nullable<decimal> NakitC { get; set; }
        public Nullable<decimal> BankaNakitCekilen { get; set; }
        public Nullable<decimal> BankaNakitYatan { get; set; }
        public Nullable<decimal> AlinanHizmet { get; set; }
        public Nullable<decimal> VerilenHizmet { get; set; }
        /// <summary>
        /// KapanisDevri is assigned, not derived from OnayliNakit, NakitG, NakitC or the other
        /// amounts, so changing them does not update it.
        /// </summary>
        public Nullable<decimal> KapanisDevri { get; set; }
    }
    public partial class FirmaKarlilikTablosu {
        public int Id { get; set; }
        public Nullable<int> FirmaId { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public Nullable<System.DateTime> Baslangic { get; set; }
        public Nullable<System.DateTime> Bitis { get; set; }
        /// <summary>
        /// BrutKar, BrutKarlilik, NetKar and NetKarlilik are all stored values. Any ratio computed
        /// from them elsewhere gets null when a nullable operand is null, and DivideByZeroException
        /// when a decimal divisor is 0.
        /// </summary>
        public Nullable<decimal> BrutKar { get; set; }
        public Nullable<decimal> Gider { get; set; }
        public Nullable<decimal> BrutKarlilik { get; set; }
        public Nullable<decimal> NetKar { get; set; }
        public Nullable<decimal> NetKarlilik { get; set; }
        public Nullable<decimal> KesilenFatura { get; set; }
        public Nullable<decimal> AlinanHizmetFatura { get; set; }
        /// <summary>
        /// GuncellemeTarihi changes only when a caller assigns it; setting the other properties
        /// does not touch it.
        /// </summary>
        public Nullable<System.DateTime> GuncellemeTarihi { get; set; }
        public Nullable<decimal> NetCiro { get; set; }
        public Nullable<decimal> SatilanMalinMaliyeti { get; set; }
    }

    public partial class FirmaKonsolDetay {
        public int Id { get; set; }
        public Nullable<int> FirmaId { get; set; }
        /// <summary>
        /// The suffixes 1 to 7 recur across the Adi, Sorgu, RaporTuru and Desing groups. This class
        /// does not tie same-numbered members together, so any pairing comes from the code that
        /// reads them.
        /// </summary>
        public string Adi1 { get; set; }
        public string Adi2 { get; set; }
        public string Adi3 { get; set; }
        public string Adi4 { get; set; }
        public string Adi5 { get; set; }
        public string Adi6 { get; set; }
        public string Adi7 { get; set; }
        public string Sorgu1 { get; set; }
        public string Sorgu2 { get; set; }
        public string Sorgu3 { get; set; }
        public string Sorgu4 { get; set; }
        public string Sorgu5 { get; set; }
        public string Sorgu6 { get; set; }
        public string Sorgu7 { get; set; }
        public Nullable<int> RaporTuru1 { get; set; }
        public Nullable<int> RaporTuru2 { get; set; }
        public Nullable<int> RaporTuru3 { get; set; }
        public Nullable<int> RaporTuru4 { get; set; }
        public Nullable<int> RaporTuru5 { get; set; }
        public Nullable<int> RaporTuru6 { get; set; }
        public Nullable<int> RaporTuru7 { get; set; }
        /// <summary>
        /// Each Desing property holds a byte array, which is a reference type. Assigning one
        /// instance's array to another shares the same array, so changing its elements through
        /// either reference shows through both.
        /// </summary>
        public byte[] Desing1 { get; set; }
        public byte[] Desing2 { get; set; }
        public byte[] Desing3 { get; set; }
        public byte[] Desing4 { get; set; }
        public byte[] Desing5 { get; set; }
        public byte[] Desing6 { get; set; }
        public byte[] Desing7 { get; set; }
    }

    public partial class FirmaKonsolMainEtiketler {
        public int Id { get; set; }
        /// <summary>
        /// Ten fixed string slots stand in for a list; reading or writing an eleventh value would
        /// need a new property.
        /// </summary>
        public string ColonName1 { get; set; }
        public string ColonName2 { get; set; }
        public string ColonName3 { get; set; }
        public string ColonName4 { get; set; }
        public string ColonName5 { get; set; }
        public string ColonName6 { get; set; }
        public string ColonName7 { get; set; }
        public string ColonName8 { get; set; }
        public string ColonName9 { get; set; }
        public string ColonName10 { get; set; }
    }

    public partial class FirmaKonsolMainSorguParametre {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// Type and Deger are both strings and no conversion happens here, so interpreting Deger
        /// according to Type is left to the code that reads them.
        /// </summary>
        public string Type { get; set; }
        public string Deger { get; set; }
    }

    public partial class Firmalar {
        public int Id { get; set; }
        public string FirmaAdi { get; set; }
        public string CariKodu { get; set; }
        public string KisaAdi { get; set; }
        /// <summary>
        /// Resim is a byte array that starts null, so readers must check for null before reading
        /// Length or copying it.
        /// </summary>
        public byte[] Resim { get; set; }
        public string DetayAciklama { get; set; }
        public string AlanSorgu1 { get; set; }
        public string AlanSorgu2 { get; set; }
        public string AlanSorgu3 { get; set; }
        public string AlanSorgu4 { get; set; }
        public string AlanSorgu5 { get; set; }
        public string AlanSorgu6 { get; set; }
        public string AlanSorgu7 { get; set; }
        /// <summary>
        /// GenelGiderPayi is a nullable decimal with no range check; null and 0 are distinct values
        /// here.
        /// </summary>
        public Nullable<decimal> GenelGiderPayi { get; set; }
        public Nullable<int> SubeId { get; set; }
        public string StokKodSorgusu { get; set; }
        public string DatabaseName { get; set; }
        public string SubeKoduNetsis { get; set; }
        public string DepoKodu { get; set; }
        public Nullable<bool> LogoGiderKullan { get; set; }
        public string VerilenHizmetSorgu { get; set; }
        public string AlinanHizmetSorgu { get; set; }
        public string GenelGiderSorgusu { get; set; }
        public string GiderSorgusu { get; set; }
    }

    public partial class FiyatFarkiFaturalari {
        public int Id { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string FaturaNo { get; set; }
        public string CariKodu { get; set; }
        public string CariUnvani { get; set; }
        /// <summary>
        /// Tutar, KdvTutar and GenelTutar are set separately. Assigning Tutar 100 and KdvTutar 18
        /// leaves GenelTutar at whatever was last assigned, not 118.
        /// </summary>
        public Nullable<decimal> Tutar { get; set; }
        public Nullable<decimal> KdvTutar { get; set; }
        public Nullable<decimal> GenelTutar { get; set; }
        public string Aciklama { get; set; }
        public string KayitEden { get; set; }
        public Nullable<System.DateTime> KayitTarihi { get; set; }
        public string TicariFirmaNo { get; set; }
        public string TicariDonemNo { get; set; }
        public string TicariReferansNo { get; set; }
        public string KontrolEden { get; set; }
        public Nullable<short> GirisTuru { get; set; }
        public Nullable<bool> TicariProgramdaKontrol { get; set; }
        /// <summary>
        /// Silindi is three-state. A filter written as Silindi != true keeps rows where it is null,
        /// while Silindi == false drops them, so the two filters return different sets.
        /// </summary>
        public Nullable<bool> Silindi { get; set; }
        public Nullable<decimal> TicariKapatilmamisTutar { get; set; }
        public string PlasiyerKodu { get; set; }
        /// <summary>
        /// Gelir and Tur also appear on the line class; nothing here makes a line's values match
        /// its header's.
        /// </summary>
        public Nullable<bool> Gelir { get; set; }
        public Nullable<int> Tur { get; set; }
        public Nullable<bool> TicariProgramdan { get; set; }
        public Nullable<int> SubeId { get; set; }
    }

    public partial class FiyatFarkiFaturaSatirlari {
        public int Id { get; set; }
        /// <summary>
        /// FaturaId names a FiyatFarkiFaturalari Id by convention only; no check ties the row to an
        /// existing header.
        /// </summary>
        public Nullable<int> FaturaId { get; set; }
        public Nullable<int> HizmetKartiId { get; set; }
        public string HizmetKodu { get; set; }
        public string HizmetAdi { get; set; }
        public Nullable<int> SatirNo { get; set; }
        /// <summary>
        /// This identifier contains the dotless letter ı, so references must spell it exactly; an
        /// all-ASCII spelling will not compile against this property.
        /// </summary>
        public string SatırAciklama { get; set; }
        public Nullable<decimal> Tutar { get; set; }
        /// <summary>
        /// KdvOrani, KdvTutari and GenelTutar are independent. Setting Tutar and KdvOrani fills
        /// neither KdvTutari nor GenelTutar.
        /// </summary>
        public Nullable<decimal> KdvOrani { get; set; }
        public Nullable<decimal> KdvTutari { get; set; }
        public Nullable<decimal> GenelTutar { get; set; }
        public Nullable<int> TicariProgramReferansId { get; set; }
        public Nullable<decimal> FarkTutari { get; set; }
        public Nullable<bool> KontrolEdildiKayitli { get; set; }
        public Nullable<System.DateTime> KontrolZamani { get; set; }
        /// <summary>
        /// ButcedekiKontrolTutari, FarkTutari, FirmaTutar and HekedisTutar are further standalone
        /// nullable amounts with no relation defined between them here.
        /// </summary>
        public Nullable<decimal> ButcedekiKontrolTutari { get; set; }
        public Nullable<int> FirmaId { get; set; }
        public string YansitilanUrunKodu { get; set; }
        public Nullable<decimal> YansitilanTutar { get; set; }
        public Nullable<bool> Gelir { get; set; }
        public Nullable<int> Tur { get; set; }
        public Nullable<decimal> FirmaTutar { get; set; }
        public Nullable<decimal> HekedisTutar { get; set; }
        public Nullable<System.DateTime> TicariTarih { get; set; }
        public string TicariPrgNo { get; set; }
        public string CariKodu { get; set; }
    }
    public partial class Fiyatlar {
        /// <summary>
        /// The key here is spelled ID, unlike the Id used by the other classes, so name-based
        /// access must match this casing exactly.
        /// </summary>
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        public string BolumKodu { get; set; }
        public Nullable<short> Turu { get; set; }
        public string No { get; set; }
        public Nullable<int> MalzemeId { get; set; }
        public string CariKodu { get; set; }
        public string CariGrupKodu { get; set; }
        public string CariAltGrupKodu { get; set; }
        /// <summary>
        /// BaslangicTarihi and BitisTarihi are nullable and unordered. A date-range lookup must
        /// choose how to treat a null bound, for example as open-ended or as excluded.
        /// </summary>
        public Nullable<System.DateTime> BaslangicTarihi { get; set; }
        public Nullable<System.DateTime> BitisTarihi { get; set; }
        public Nullable<bool> Aktif { get; set; }
        public Nullable<decimal> Fiyat { get; set; }
        public Nullable<short> DovizTuru { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// KayıtTarihi uses the dotless ı, while FiyatFarkiFaturalari and GiderKayitlari spell
        /// KayitTarihi in ASCII, so the same-looking name differs between classes.
        /// </summary>
        public Nullable<System.DateTime> KayıtTarihi { get; set; }
        public Nullable<System.DateTime> DuzenlemeTarihi { get; set; }
        public Nullable<bool> KdvDahil { get; set; }
        public string OzelKodu { get; set; }
    }

    public partial class FiyatListesi {
        public int Id { get; set; }
        public string StokKodu { get; set; }
        public string StokAdi { get; set; }
        public Nullable<decimal> Fiyat { get; set; }
        /// <summary>
        /// As in Fiyatlar, Baslangic, Bitis and Aktif are not checked against each other, so a row
        /// can be marked active with a range that has already ended.
        /// </summary>
        public Nullable<System.DateTime> Baslangic { get; set; }
        public Nullable<System.DateTime> Bitis { get; set; }
        public Nullable<bool> Aktif { get; set; }
        public string OzelKodu { get; set; }
        public string Firma { get; set; }
    }

    public partial class GiderAracTanimlari {
        public int Id { get; set; }
        public string AracPlaka { get; set; }
        public string MarkaModel { get; set; }
        public string TicariFirma { get; set; }
        public string TicariSube { get; set; }
        /// <summary>
        /// Fifteen slots hold GiderKalemleri Ids by name. Any may be null, and nothing stops the
        /// same Id from appearing in more than one slot.
        /// </summary>
        public Nullable<int> GiderKalem1Id { get; set; }
        public Nullable<int> GiderKalem2Id { get; set; }
        public Nullable<int> GiderKalem3Id { get; set; }
        public Nullable<int> GiderKalem4Id { get; set; }
        public Nullable<int> GiderKalem5Id { get; set; }
        public Nullable<int> GiderKalem6Id { get; set; }
        public Nullable<int> GiderKalem7Id { get; set; }
        public Nullable<int> GiderKalem8Id { get; set; }
        public Nullable<int> GiderKalem9Id { get; set; }
        public Nullable<int> GiderKalem10Id { get; set; }
        public Nullable<int> GiderKalem11Id { get; set; }
        public Nullable<int> GiderKalem12Id { get; set; }
        public Nullable<int> GiderKalem13Id { get; set; }
        public Nullable<int> GiderKalem14Id { get; set; }
        public Nullable<int> GiderKalem15Id { get; set; }
    }
    public partial class GiderBirimTanimlari {
        public int Id { get; set; }
        public string BirimAdi { get; set; }
        public string TicariFirma { get; set; }
        public string TicariSube { get; set; }
    }

    public partial class GiderKalemleri {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public string TicariFirma { get; set; }
        public string TicariSube { get; set; }
        /// <summary>
        /// Genel is three-state, so code that splits general from specific items must decide which
        /// group null falls into.
        /// </summary>
        public Nullable<bool> Genel { get; set; }
        public Nullable<int> FirmaId { get; set; }
        public string Grubu { get; set; }
        public string TicariStokKodu { get; set; }
    }

    public partial class GiderKayitDetaylari {
        public int Id { get; set; }
        /// <summary>
        /// GiderKayitId refers to a GiderKayitlari Id by name only. PersonelId, AracId and FirmaId
        /// are all nullable, and no rule here says which of them must be set.
        /// </summary>
        public Nullable<int> GiderKayitId { get; set; }
        public Nullable<int> GiderKalemId { get; set; }
        public Nullable<int> PersonelId { get; set; }
        public Nullable<int> AracId { get; set; }
        public Nullable<int> FirmaId { get; set; }
        public Nullable<bool> Genel { get; set; }
        /// <summary>
        /// Miktar, Tutar, Kdv and GenelTutar are stored values; for example, Tutar 50 with KdvOrani
        /// set does not fill Kdv or GenelTutar.
        /// </summary>
        public Nullable<decimal> Miktar { get; set; }
        public Nullable<decimal> Tutar { get; set; }
        public Nullable<decimal> Kdv { get; set; }
        public Nullable<decimal> GenelTutar { get; set; }
        public string Aciklama { get; set; }
        public Nullable<bool> TicariProgramdan { get; set; }
        public Nullable<decimal> KdvOrani { get; set; }
        public string TicariPrgTur { get; set; }
        public string TicariPrgNo { get; set; }
        public string TicariHesapKodu { get; set; }
        public string TicariKodu { get; set; }
        public string TicariHesapAdi { get; set; }
        public Nullable<System.DateTime> TicariTarih { get; set; }
        public string TicariKayitEden { get; set; }
    }

    public partial class GiderKayitlari {
        public int Id { get; set; }
        public string BelgeNo { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// These header totals are not summed from GiderKayitDetaylari rows, so adding or changing
        /// a detail line leaves them unchanged until calling code updates them.
        /// </summary>
        public Nullable<decimal> TutarKdvHaric { get; set; }
        public Nullable<decimal> TutarKdv { get; set; }
        public Nullable<decimal> TutarGenel { get; set; }
        public string KayitEden { get; set; }
        public Nullable<System.DateTime> KayitTarihi { get; set; }
        public string TicariProgramKodu { get; set; }
        public Nullable<int> SubeId { get; set; }
    }

    public partial class GiderPersonelTanimlari {
        public int Id { get; set; }
        public string AdiSoyadi { get; set; }
        public string TckNo { get; set; }
        public Nullable<System.DateTime> DogumTarihi { get; set; }
        /// <summary>
        /// The slot names here put the number after Id (GiderKalemId1), while GiderAracTanimlari
        /// puts it before (GiderKalem1Id). Code written for one class will not match the other's
        /// property names.
        /// </summary>
        public Nullable<int> GiderKalemId1 { get; set; }
        public Nullable<int> GiderKalemId2 { get; set; }
        public Nullable<int> GiderKalemId3 { get; set; }
        public Nullable<int> GiderKalemId4 { get; set; }
        public Nullable<int> GiderKalemId5 { get; set; }
        public Nullable<int> GiderKalemId6 { get; set; }
        public Nullable<int> GiderKalemId7 { get; set; }
        public Nullable<int> GiderKalemId8 { get; set; }
        public Nullable<int> GiderKalemId9 { get; set; }
        public Nullable<int> GiderKalemId10 { get; set; }
        public Nullable<int> GiderKalemId11 { get; set; }
        public Nullable<int> GiderKalemId12 { get; set; }
        public Nullable<int> GiderKalemId13 { get; set; }
        public Nullable<int> GiderKalemId14 { get; set; }
        public Nullable<int> GiderKalemId15 { get; set; }
        public string TicariFirma { get; set; }
        public string TicariSube { get; set; }
        public string TicariPlasiyerKodu { get; set; }
        /// <summary>
        /// IseGirisTarihi and CikisTarihi are independent nullable dates, and no ordering between
        /// them is enforced.
        /// </summary>
        public Nullable<System.DateTime> IseGirisTarihi { get; set; }
        public Nullable<System.DateTime> CikisTarihi { get; set; }
        public string PlasiyerKodu { get; set; }
        public string PlasiyerDatabaseName { get; set; }
    }

    public partial class Gorevler {
        public int Id { get; set; }
        /// <summary>
        /// OlusturanKullaniciId, GorevlendirilenKullaniciId and TakipEdenKullaniciId are separate
        /// nullable ints, and any of them may hold the same value.
        /// </summary>
        public Nullable<int> OlusturanKullaniciId { get; set; }
        public Nullable<int> GorevlendirilenKullaniciId { get; set; }
        public Nullable<int> TakipEdenKullaniciId { get; set; }
        public string Konu { get; set; }
        public string Aciklama { get; set; }
        public Nullable<int> Oncelik { get; set; }
        /// <summary>
        /// Durum and Coplated are two separate nullable ints; setting one does not change the
        /// other.
        /// </summary>
        public Nullable<int> Durum { get; set; }
        public Nullable<int> Coplated { get; set; }
        /// <summary>
        /// Baslangic, Bitis and Animsatma are unordered nullable dates, so no check ensures a start
        /// falls before an end.
        /// </summary>
        public Nullable<System.DateTime> Baslangic { get; set; }
        public Nullable<System.DateTime> Bitis { get; set; }
        public Nullable<System.DateTime> Animsatma { get; set; }
    }

    public partial class HizliUretim {
        public int Id { get; set; }
        public string No { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string Aciklama { get; set; }
        public string UretimiYapan { get; set; }
        public string UretilenUrunKodu { get; set; }
        public string UretilenUrunAdi { get; set; }
        public Nullable<int> UretilenUrunLogicalref { get; set; }
        public Nullable<int> ReceteId { get; set; }
        public Nullable<decimal> Miktar { get; set; }
        public string TicariPrgFisnoSarf { get; set; }
        public string TicariPrgFisnoUretimdenGiris { get; set; }
        public string TicariPrgFisnoFire { get; set; }
        /// <summary>
        /// Aktarildi is three-state and is not tied to the three TicariPrgFisno strings, so any of
        /// them can be filled while Aktarildi is null or false.
        /// </summary>
        public Nullable<bool> Aktarildi { get; set; }
        public string Durumlogu { get; set; }
        public string AmbarKodu { get; set; }
        public string Birim { get; set; }
        public string UretimdenGirisAmbarKodu { get; set; }
        public Nullable<System.DateTime> BaslangicTarihi { get; set; }
        public Nullable<System.DateTime> BitisTarihi { get; set; }
        /// <summary>
        /// BrmCarpani and AnaMiktari are stored, not derived. A product such as Miktar 3 times
        /// BrmCarpani 12 gives 36, but it becomes null if either factor is null.
        /// </summary>
        public Nullable<decimal> BrmCarpani { get; set; }
        public Nullable<int> BrmSira { get; set; }
        public Nullable<decimal> AnaMiktari { get; set; }
        /// <summary>
        /// IsEmriId matches the key name of HizliUretimIsEmirleri, but nothing here checks that
        /// such a work order exists.
        /// </summary>
        public Nullable<int> IsEmriId { get; set; }
        public Nullable<short> Durumu { get; set; }
    }

    public partial class HizliUretimDetaylari {
        public int Id { get; set; }
        /// <summary>
        /// UretimId holds a HizliUretim Id by name only; rows with null are not attached to any
        /// header.
        /// </summary>
        public Nullable<int> UretimId { get; set; }
        public Nullable<int> SatirNo { get; set; }
        public string UrunKodu { get; set; }
        public string UrunAdi { get; set; }
        public Nullable<int> UrunLogref { get; set; }
        public Nullable<decimal> Miktar { get; set; }
        public Nullable<decimal> KullanilanMiktar { get; set; }
        public Nullable<decimal> FireMiktari { get; set; }
        public string Birimi { get; set; }
        /// <summary>
        /// SarfAmbar is a nullable int, while HizliUretim keeps AmbarKodu as a string, so matching
        /// the two needs an explicit conversion.
        /// </summary>
        public Nullable<int> SarfAmbar { get; set; }
        public Nullable<decimal> BrmCarpani { get; set; }
        public Nullable<int> BrmSira { get; set; }
        public Nullable<decimal> AnaMiktari { get; set; }
        /// <summary>
        /// Oran and FireOran are standalone nullable decimals; neither is recomputed from Miktar,
        /// KullanilanMiktar or FireMiktari.
        /// </summary>
        public Nullable<decimal> Oran { get; set; }
        public Nullable<decimal> FireOran { get; set; }
        public string Aciklama { get; set; }
    }

    public partial class HizliUretimIsEmirleri {
        /// <summary>
        /// The key of this class is named IsEmriId rather than Id, so code that looks for an Id
        /// property will not find one here.
        /// </summary>
        public int IsEmriId { get; set; }
        public string SirketKodu { get; set; }
        public string BolumKodu { get; set; }
        /// <summary>
        /// Durumu is a nullable short with no allowed values defined in this class.
        /// </summary>
        public Nullable<short> Durumu { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string BelgeNo { get; set; }
        public string No { get; set; }
        public string Ozelkod { get; set; }
        public Nullable<System.DateTime> PlanlananBaslangicTarihi { get; set; }
        public Nullable<System.DateTime> PlanlananBitisTarihi { get; set; }
        public Nullable<int> MalzemeId { get; set; }
        public Nullable<decimal> Miktar { get; set; }
        public string Brm { get; set; }
        public Nullable<decimal> BrmCarpani { get; set; }
        public Nullable<int> BrmSira { get; set; }
        public Nullable<decimal> AnaMiktari { get; set; }
        public Nullable<int> ReceteId { get; set; }
        public string Aciklama { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAdi { get; set; }
    }

    public partial class KaliteKontrolAlimlar {
        public int Id { get; set; }
        public string UrunKodu { get; set; }
        public string UrunAdi { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public Nullable<decimal> Miktar { get; set; }
        public Nullable<decimal> Fiyat { get; set; }
        public string CariHesapKodu { get; set; }
        public string CariHesapAdi { get; set; }
        public string KabulEden { get; set; }
        public Nullable<System.DateTime> KabulZamani { get; set; }
        public string BelgeNo { get; set; }
        public string LotNo { get; set; }
        /// <summary>
        /// LotOlustu and Onaylandi are three-state. Onaylayan and OnayZamani are not required to be
        /// set when Onaylandi is true, nor cleared when it is false.
        /// </summary>
        public Nullable<bool> LotOlustu { get; set; }
        public Nullable<bool> Onaylandi { get; set; }
        public string Onaylayan { get; set; }
        public Nullable<System.DateTime> OnayZamani { get; set; }
        public string OnayAciklama { get; set; }
        public string Brm { get; set; }
        public Nullable<int> UrunLogref { get; set; }
    }
}

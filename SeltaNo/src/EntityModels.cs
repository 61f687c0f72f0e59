/*
 * Declares plain data classes made only of public auto-properties with getters and setters: no
 * constructors, methods, validation, or properties typed as another of these classes. Every value
 * is stored exactly as assigned and read back unchanged. Cross-class links exist only as integer
 * or string fields, and nothing here checks that such a value matches any instance. Most
 * value-type fields are Nullable, so a new instance starts with those fields, every string and
 * every byte array null, and each non-nullable field at zero. Any totals, rates or flags must be
 * computed and kept consistent by whatever code fills these objects.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DisTicaretIhracatFisleri
    {
        /// <summary>
        /// Id is a non-nullable int, so a fresh instance reads 0 here, never null, until a value is
        /// assigned.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Nullable date: null means no date was set. HasValue should be checked before reading
        /// Value, which throws InvalidOperationException when the field is null.
        /// </summary>
        public Nullable<System.DateTime> Tarih { get; set; }
        public string No { get; set; }
        public string OzelKod { get; set; }
        /// <summary>
        /// TeslimatSekli and TeslimatSekliAciklama are set independently, so changing the number
        /// leaves the text as it was. TasimaSekli and TasimaSekliAciklama below behave the same
        /// way.
        /// </summary>
        public Nullable<int> TeslimatSekli { get; set; }
        public string TeslimatSekliAciklama { get; set; }
        public Nullable<int> TasimaSekli { get; set; }
        public string TasimaSekliAciklama { get; set; }
        /// <summary>
        /// Three-state flag: true, false or null. A bare if (Kapandi) does not compile, so use
        /// Kapandi == true; note that null == false is also false, so null counts as neither.
        /// </summary>
        public Nullable<bool> Kapandi { get; set; }
        public Nullable<int> CariHesapLogref { get; set; }
        public string CariHesapKodu { get; set; }
        public string CariHesapAdi { get; set; }
        public string TeslimUlkesi { get; set; }
        public string Aciklama1 { get; set; }
        public string Aciklama2 { get; set; }
        public string Aciklama3 { get; set; }
        public string Aciklama4 { get; set; }
        /// <summary>
        /// The setter stores the array reference it is given, so later changes to that array made
        /// through another reference show up here; null means no content.
        /// </summary>
        public byte[] HtmlYazi { get; set; }
        public Nullable<System.DateTime> TerminTarihi { get; set; }
        public string OdemeSekli { get; set; }
        /// <summary>
        /// decimal? arithmetic is lifted, so any null operand makes the result null.
        /// DovizliNetTutar 100 plus DovizliKdvTutar 18 gives 118, but 100 plus null gives null.
        /// Nothing here computes these totals or checks them against each other.
        /// </summary>
        public Nullable<decimal> DovizliGenelTutar { get; set; }
        public Nullable<decimal> DovizliKdvTutar { get; set; }
        public Nullable<decimal> DovizliNetTutar { get; set; }
        /// <summary>
        /// No conversion with DovizKuru happens here. With DovizliNetTutar 100 and DovizKuru 30,
        /// NetTutar keeps whatever was assigned rather than becoming 3000.
        /// </summary>
        public Nullable<decimal> NetTutar { get; set; }
        public Nullable<decimal> KdvTutar { get; set; }
        public Nullable<decimal> GenelTutar { get; set; }
        public string PlasiyerKodu { get; set; }
        public Nullable<int> AracId { get; set; }
        public string BankaAdi { get; set; }
        public string BankaSubesi { get; set; }
        public string BankaHesapNo { get; set; }
        public string BankaSubeNo { get; set; }
        public string BankaIbanNo { get; set; }
        public string BankaSwiftCode { get; set; }
        public string CariHesapAdresi { get; set; }
        public string SevkBilgileri { get; set; }
        /// <summary>
        /// Here DovizTuru is a string, while the DovizTuru fields of Dovizturleri, DovizKurlari and
        /// DisTicaretOdemeTakibi are numeric, so matching against them needs an explicit
        /// conversion.
        /// </summary>
        public string DovizTuru { get; set; }
        public Nullable<decimal> DovizKuru { get; set; }
        /// <summary>
        /// Each approval flag here pairs with a name string and a DateTime? time: OdemeOnaylayan
        /// and OdemeOnayZamani, and YonetimOnaylayan and YonetimOnayZamani. Setting the flag alone
        /// leaves its name and time null.
        /// </summary>
        public Nullable<bool> OdemeOnayladi { get; set; }
        public string OdemeOnaylayan { get; set; }
        public Nullable<bool> YonetimOnayladi { get; set; }
        public string YonetimOnaylayan { get; set; }
        public Nullable<System.DateTime> YonetimOnayZamani { get; set; }
        public Nullable<System.DateTime> OdemeOnayZamani { get; set; }
        /// <summary>
        /// The last letter of this identifier is the dotless ı, as in YurtDisiSevkiyatFirması
        /// below. C# compares identifiers by exact characters, so spelling it with a plain i names
        /// an undeclared member, and name-based mapping must use the same character.
        /// </summary>
        public string YurtIciSevkiyatFirması { get; set; }
        public Nullable<decimal> YurtIciSevkiyatTutari { get; set; }
        public string YurtDisiSevkiyatFirması { get; set; }
        public Nullable<decimal> YurtDisiSevkiyatTutari { get; set; }
        public Nullable<System.DateTime> PlanlananDepoCikisZamani { get; set; }
        public Nullable<System.DateTime> PlanlananGumrukCikisZamani { get; set; }
        public string SevkPlanlayan { get; set; }
        /// <summary>
        /// Declared as string, while the other time fields here are DateTime?, so any date read
        /// from it has to be parsed by the caller; no format is enforced.
        /// </summary>
        public string SevkPlanlamaZamani { get; set; }
        public string TeslimEdilecekGumrukKapisi { get; set; }
        public string OdemeTipi { get; set; }
        /// <summary>
        /// OdemeGunu, OdemeTipi and OdemeTipiId are separate values. Nothing here fills them from a
        /// DisTicaretOdemeTipi instance or keeps them equal to its Gun, Aciklama or Id.
        /// </summary>
        public Nullable<int> OdemeGunu { get; set; }
        public Nullable<int> OdemeTipiId { get; set; }
        public string TicariProgramFisno { get; set; }
        public Nullable<int> TicariProgramFisLogref { get; set; }
        /// <summary>
        /// KontrolEdildi, KontrolEden and KontrolZamani are independent, so the flag can be true
        /// while the name and time are still null.
        /// </summary>
        public Nullable<bool> KontrolEdildi { get; set; }
        public string KontrolEden { get; set; }
        public Nullable<System.DateTime> KontrolZamani { get; set; }
        /// <summary>
        /// PrimTutari and PrimOdenenTutar are not derived from PrimOrani or from each other; each
        /// keeps whatever value was last assigned, and PrimOdendi is not set by them.
        /// </summary>
        public Nullable<decimal> PrimOrani { get; set; }
        public Nullable<decimal> PrimTutari { get; set; }
        public Nullable<bool> PrimOdendi { get; set; }
        public string PrimDekontNo { get; set; }
        public Nullable<System.DateTime> PrimOdemeTarihi { get; set; }
        public Nullable<decimal> PrimOdenenTutar { get; set; }
        public Nullable<decimal> YansitilanNavlun { get; set; }
        public Nullable<decimal> PrimKuru { get; set; }
        public string TeslimEdilecekYer { get; set; }
        public string OdemeSekliDetayi { get; set; }
        public string BankaDigerAciklama { get; set; }
    }
    public partial class DisTicaretIhracatFisleriMasrafDagilimi
    {
        public int Id { get; set; }
        /// <summary>
        /// FisId, FaturaLogref and FaturaDetayLogref are plain nullable ints, not object
        /// references, so nothing checks that they match an existing instance; null means unset.
        /// </summary>
        public Nullable<int> FisId { get; set; }
        public Nullable<int> FaturaLogref { get; set; }
        public Nullable<int> FaturaDetayLogref { get; set; }
        public Nullable<decimal> Tutar { get; set; }
        public string Sirket { get; set; }
        public string FisNo { get; set; }
        public string CariHesap { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
    }
    public partial class DisTicaretOdemeTakibi
    {
        public int Id { get; set; }
        /// <summary>
        /// UretimSiparisId and IhracatFisiId are independent nullable ints, so the class allows
        /// both, one or neither to be set.
        /// </summary>
        public Nullable<int> UretimSiparisId { get; set; }
        public Nullable<int> IhracatFisiId { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public Nullable<decimal> DovizTutar { get; set; }
        public Nullable<decimal> DovizKuru { get; set; }
        /// <summary>
        /// The numeric DovizTuru and the text DovizTuruYazi are not kept in sync. Comparing this
        /// int? with the short Dovizturleri.DovizTuru works through implicit widening and lifted
        /// equality, and returns false when this side is null.
        /// </summary>
        public Nullable<int> DovizTuru { get; set; }
        public string DovizTuruYazi { get; set; }
        public Nullable<bool> OdemeGeldi { get; set; }
        public string Aciklama { get; set; }
        public string CariKodu { get; set; }
        public string CariAdi { get; set; }
        /// <summary>
        /// TlTutar is not computed from DovizTutar and DovizKuru: with 100 and 30 it does not
        /// become 3000 unless assigned. Computing DovizTutar * DovizKuru gives null if either
        /// operand is null.
        /// </summary>
        public Nullable<decimal> TlTutar { get; set; }
        public Nullable<int> TicariLogref { get; set; }
        public Nullable<bool> YonetimOnayladi { get; set; }
        public string YonetimOnaylayan { get; set; }
        public Nullable<System.DateTime> YonetimOnayZamani { get; set; }
    }
    public partial class DisTicaretOdemeTipi
    {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// No range check: zero or negative values are stored as assigned, and null is allowed.
        /// </summary>
        public Nullable<int> Gun { get; set; }
        public string DetayAciklama { get; set; }
        public string EngDetails { get; set; }
    }
    public partial class DisTicaretOnayAkisi
    {
        public int Id { get; set; }
        /// <summary>
        /// Modul and BelgeId are independent nullable ints with no checks; an instance with both
        /// null is still accepted by this class.
        /// </summary>
        public Nullable<int> Modul { get; set; }
        public Nullable<int> BelgeId { get; set; }
        /// <summary>
        /// Onay has three states, so callers that branch on it must handle null separately; Onay ==
        /// false is false when Onay is null.
        /// </summary>
        public Nullable<bool> Onay { get; set; }
        public string Onaylayan { get; set; }
        public Nullable<System.DateTime> OnayZamani { get; set; }
        public string OnayGereksinimNedeni { get; set; }
        public string OnayaGonderen { get; set; }
        public Nullable<System.DateTime> OnayaGitmeZamani { get; set; }
    }
    public partial class DisTicaretPackingDetails
    {
        public int Id { get; set; }
        public Nullable<int> UretimSiparisId { get; set; }
        public Nullable<int> DetayId { get; set; }
        public string PaketDetayi { get; set; }
        /// <summary>
        /// PaletSayisi is decimal?, so fractional counts such as 2.5 are accepted. Nothing
        /// multiplies it by PalettekiBirimMiktari: with 2 and 50, no total of 100 is stored.
        /// </summary>
        public Nullable<decimal> PaletSayisi { get; set; }
        public string PaletDetayi { get; set; }
        public string Birim { get; set; }
        public Nullable<decimal> PalettekiBirimMiktari { get; set; }
        public string ConteinerNo { get; set; }
        /// <summary>
        /// No order is enforced between UretimTarihi and SktTarihi, so a UretimTarihi later than
        /// SktTarihi is accepted.
        /// </summary>
        public Nullable<System.DateTime> UretimTarihi { get; set; }
        public Nullable<System.DateTime> SktTarihi { get; set; }
        public string BatchNo { get; set; }
        /// <summary>
        /// No check keeps NetAgirlik at or below BrutAgirlik; each holds whatever was assigned.
        /// </summary>
        public Nullable<decimal> NetAgirlik { get; set; }
        public Nullable<decimal> BrutAgirlik { get; set; }
    }
    public partial class DisTicaretSevkGiderKalemleri
    {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        /// <summary>
        /// When sorted by Sira with LINQ OrderBy, null entries come first, because the default
        /// comparer for Nullable&lt;int&gt; ranks null below any value.
        /// </summary>
        public Nullable<int> Sira { get; set; }
    }
    public partial class DisTicaretSevkGiderTakibi
    {
        public int Id { get; set; }
        /// <summary>
        /// GiderId, TeklifId, SiparisId and IhracatFisId are independent nullable ints, so any
        /// combination, including all null, can be stored.
        /// </summary>
        public Nullable<int> GiderId { get; set; }
        public Nullable<int> TeklifId { get; set; }
        public Nullable<int> SiparisId { get; set; }
        public Nullable<int> IhracatFisId { get; set; }
        public string CariHesap { get; set; }
        /// <summary>
        /// The Anlasma and Fatura amount triples are separate, and nothing here computes a total or
        /// a difference. AnlasmaToplam stays null when AnlasmaNet is 100 and AnlasmaKdv is 18,
        /// until a value is assigned.
        /// </summary>
        public Nullable<decimal> AnlasmaNet { get; set; }
        public Nullable<decimal> AnlasmaKdv { get; set; }
        public Nullable<decimal> AnlasmaToplam { get; set; }
        public Nullable<decimal> FaturaNet { get; set; }
        public Nullable<decimal> FaturaKdv { get; set; }
        public Nullable<decimal> FaturaGenel { get; set; }
        public Nullable<int> CariId { get; set; }
        public string FaturaNo { get; set; }
        public Nullable<System.DateTime> FaturaTarihi { get; set; }
        public Nullable<int> FaturaLogref { get; set; }
        public string SirketNo { get; set; }
        public Nullable<int> IhracatFaturaId { get; set; }
        public Nullable<int> CariOzelBakiyeTakipId { get; set; }
        public string DovizTuruYazi { get; set; }
        public Nullable<decimal> DovizKuru { get; set; }
    }
    public partial class DisTicaretTasimaTipi
    {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Aciklama { get; set; }
    }
    public partial class DisTicaretTeslimSekli
    {
        public int Id { get; set; }
        public string Aciklama { get; set; }
        public string Kodu { get; set; }
    }
    public partial class DisTicaretUretimAnalizSertifikalari
    {
        /// <summary>
        /// Shares most of its properties with DokumanYonetimBelgeleri, but the two are unrelated
        /// types, so an instance of one cannot be assigned to the other; copying means setting each
        /// property.
        /// </summary>
        public int Id { get; set; }
        public Nullable<int> SiparisDetayId { get; set; }
        public string Aciklama { get; set; }
        public Nullable<int> BelgeTuru { get; set; }
        public string BelgeTuruYazi { get; set; }
        /// <summary>
        /// Belge holds the content as a byte array reference. DosyaAdi, DosyaTuru and Uzanti are
        /// stored separately and not derived from it or from each other, so a DosyaAdi can end in
        /// an extension that differs from Uzanti.
        /// </summary>
        public byte[] Belge { get; set; }
        public string DosyaAdi { get; set; }
        public string DosyaTuru { get; set; }
        public string Uzanti { get; set; }
        public string YuklemeKonumu { get; set; }
        /// <summary>
        /// Stored as assigned; nothing here resolves it to an instance or checks it.
        /// </summary>
        public Nullable<int> EskiVersiYonId { get; set; }
    }
    public partial class DokumanYonetimBelgeleri
    {
        public int Id { get; set; }
        /// <summary>
        /// Modul and ModulNo are separate int? fields, so setting one does not set the other.
        /// </summary>
        public Nullable<int> Modul { get; set; }
        public string Aciklama { get; set; }
        public Nullable<int> BelgeTuru { get; set; }
        public string BelgeTuruYazi { get; set; }
        public byte[] Belge { get; set; }
        public string DosyaAdi { get; set; }
        public string DosyaTuru { get; set; }
        public string Uzanti { get; set; }
        public string YuklemeKonumu { get; set; }
        public Nullable<int> EskiVersiYonId { get; set; }
        public Nullable<int> KlasorId { get; set; }
        public Nullable<int> ModulNo { get; set; }
    }
    public partial class DokumanYonetimKlasorler
    {
        public int Id { get; set; }
        public string KlasorAdi { get; set; }
        /// <summary>
        /// Nothing checks UstKlasorId against any Id, so a value equal to the instance's own Id, or
        /// a longer cycle, is accepted; code that walks these values upward needs its own stop
        /// condition.
        /// </summary>
        public Nullable<int> UstKlasorId { get; set; }
        public Nullable<int> ModulNo { get; set; }
    }
    public partial class DovizKurlari
    {
        /// <summary>
        /// This class and Dovizturleri name the key ID in capitals. C# is case-sensitive, so code
        /// written against Id for the other classes does not compile against these two.
        /// </summary>
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        /// <summary>
        /// A short holds only -32768 to 32767, so assigning from an int needs an explicit cast. In
        /// an unchecked context that cast wraps, so 40000 becomes -25536.
        /// </summary>
        public Nullable<short> DovizTuru { get; set; }
        /// <summary>
        /// The four rates are independent; no relation between them, such as SatisKuru being above
        /// AlisKuru, is enforced.
        /// </summary>
        public Nullable<decimal> AlisKuru { get; set; }
        public Nullable<decimal> SatisKuru { get; set; }
        public Nullable<decimal> EfektAlis { get; set; }
        public Nullable<decimal> EfektSatis { get; set; }
        /// <summary>
        /// Spelled with a dotted i here, while Dovizturleri declares MerkezBankasıKodu with a
        /// dotless ı. They are different identifiers, so matching properties by name will not pair
        /// them.
        /// </summary>
        public string MerkezBankasiKodu { get; set; }
        public Nullable<System.DateTime> GuncellemeZamani { get; set; }
    }
    public partial class Dovizturleri
    {
        public int ID { get; set; }
        /// <summary>
        /// Non-nullable, so it reads 0 on a fresh instance. Comparing it with
        /// DovizKurlari.DovizTuru, a short?, uses lifted equality and yields false when that side
        /// is null.
        /// </summary>
        public short DovizTuru { get; set; }
        public string Aciklama { get; set; }
        public string MerkezBankasıKodu { get; set; }
    }
    public partial class EmailEngine
    {
        /// <summary>
        /// EmailEngine and EmailEngineEvent share many properties but are separate types.
        /// EmailEngineEvent has no MailYazisiHtml and EmailEngine has no MailBCC, so copying
        /// between them cannot be field for field.
        /// </summary>
        public int Id { get; set; }
        public string GorevAdi { get; set; }
        public string GorevAciklamasi { get; set; }
        public string MailAlici { get; set; }
        public string Gonderen { get; set; }
        public string MailCC { get; set; }
        public string Tanimlayan { get; set; }
        public Nullable<System.DateTime> TanimlamaZamani { get; set; }
        public byte[] MailYazisiHtml { get; set; }
        public string MailKonu { get; set; }
        public string SonLog { get; set; }
        public Nullable<int> EmailSorguId { get; set; }
        /// <summary>
        /// AcikKuyrukta and AcilisKuyrukZamani are set independently; the flag does not stamp the
        /// time.
        /// </summary>
        public Nullable<bool> AcikKuyrukta { get; set; }
        public Nullable<System.DateTime> AcilisKuyrukZamani { get; set; }
        /// <summary>
        /// A bare nullable number; no enum or range check constrains it here.
        /// </summary>
        public Nullable<int> RaporCiktiTuru { get; set; }
        public Nullable<System.DateTime> SonCalismaZaman { get; set; }
        public string SirketNo { get; set; }
    }
    public partial class EmailEngineEvent
    {
        public int Id { get; set; }
        public string GorevAdi { get; set; }
        public string GorevAciklamasi { get; set; }
        public string MailAlici { get; set; }
        /// <summary>
        /// The class stores both the fixed MailAlici and the MailAliciDegisken and MailAliciField
        /// pair, with no logic choosing between them. The same holds for MailKonu, MailKonuDegisken
        /// and MailKonuField.
        /// </summary>
        public Nullable<bool> MailAliciDegisken { get; set; }
        public string MailAliciField { get; set; }
        public string Gonderen { get; set; }
        public string MailCC { get; set; }
        public string MailBCC { get; set; }
        public string Tanimlayan { get; set; }
        public Nullable<System.DateTime> TanimlamaZamani { get; set; }
        public string MailKonu { get; set; }
        public Nullable<bool> MailKonuDegisken { get; set; }
        public string MailKonuField { get; set; }
        public string SonLog { get; set; }
        public Nullable<int> EmailSorguId { get; set; }
        public Nullable<int> RaporCiktiTuru { get; set; }
        public Nullable<System.DateTime> SonCalismaZaman { get; set; }
        public string TetiklemeSorgusu { get; set; }
        public string TetiklemeIndexField { get; set; }
        public Nullable<bool> AcikKuyrukta { get; set; }
        public Nullable<System.DateTime> AcilisKuyrukZamani { get; set; }
        public Nullable<int> Turu { get; set; }
        public string TetiklemeIndexField2 { get; set; }
        public string MailOnYazisi { get; set; }
        public string SirketNo { get; set; }
    }
    public partial class EmailEngineEventIndexTakip
    {
        public int Id { get; set; }
        /// <summary>
        /// EmailEngineEventId is a nullable int, not a reference, so nothing here ties an instance
        /// to an EmailEngineEvent object.
        /// </summary>
        public Nullable<int> EmailEngineEventId { get; set; }
        public string EventIndex { get; set; }
        public Nullable<System.DateTime> GonderimZamani { get; set; }
        /// <summary>
        /// Gonderildi and GonderimZamani are independent, so a time can be present while the flag
        /// is null or false.
        /// </summary>
        public Nullable<bool> Gonderildi { get; set; }
        public string AliciEmail { get; set; }
        public string SonLog { get; set; }
        public string Aciklama1 { get; set; }
        public string Aciklama2 { get; set; }
        public string Aciklama3 { get; set; }
        public string Aciklama4 { get; set; }
        public string Aciklama5 { get; set; }
        public string EmailKonusu { get; set; }
        public string EventIndex2 { get; set; }
        public string DerlenmisOnYazi { get; set; }
    }
    public partial class EmailEngineEventSorguParametre
    {
        /// <summary>
        /// Has the same property list as EmailEngineSorguParametre, but the two are distinct types;
        /// a list of one cannot be passed where the other is expected without copying.
        /// </summary>
        public int Id { get; set; }
        public Nullable<int> EmailEngineId { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// Type and Deger are both strings. Nothing here converts Deger to the type named by Type,
        /// so any parsing and its failures are left to the caller.
        /// </summary>
        public string Type { get; set; }
        public string Deger { get; set; }
        public Nullable<int> EmailRaporId { get; set; }
    }
    public partial class EmailEngineSorguParametre
    {
        public int Id { get; set; }
        public Nullable<int> EmailEngineId { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Type { get; set; }
        public string Deger { get; set; }
        public Nullable<int> EmailRaporId { get; set; }
    }
    public partial class EmailEngineTimer
    {
        public int Id { get; set; }
        public Nullable<int> EmailEngineId { get; set; }
        /// <summary>
        /// ZamanSaat and ZamanDakika are int? with no range check, so 25 or 75 is stored as given.
        /// ZamanDegeri and ZamanGun are free strings.
        /// </summary>
        public Nullable<int> ZamanPeryodi { get; set; }
        public string ZamanDegeri { get; set; }
        public string ZamanGun { get; set; }
        public Nullable<int> ZamanSaat { get; set; }
        public Nullable<int> ZamanDakika { get; set; }
        public string Aciklama { get; set; }
        public Nullable<System.DateTime> SonBasariliZamani { get; set; }
    }
    public partial class EmailHesaplari
    {
        public int Id { get; set; }
        /// <summary>
        /// EmailAdres1, EmailAdres2 and EmailAdresiBaBs are free strings with no format check, and
        /// any of them may be null or empty.
        /// </summary>
        public string CariKodu { get; set; }
        public string EmailAdres1 { get; set; }
        public string CariAdi { get; set; }
        public string VergiNo { get; set; }
        public string VergiDairesi { get; set; }
        public string EmailAdres2 { get; set; }
        public string EmailAdresiBaBs { get; set; }
    }
    public partial class EmailParametre
    {
        /// <summary>
        /// Unlike every other class here, EmailParametre declares no Id or ID property.
        /// </summary>
        public string EmailAdres { get; set; }
        public string EmailSunucu { get; set; }
        /// <summary>
        /// No range check, and a null port is allowed here, so any default must come from the
        /// caller.
        /// </summary>
        public Nullable<int> EmailPort { get; set; }
        public string EmailParola { get; set; }
        public Nullable<bool> EmailSslKullan { get; set; }
        public Nullable<bool> UseDefaultCredentials { get; set; }
        public Nullable<bool> Aktif { get; set; }
        /// <summary>
        /// Both interval fields are int? with no lower bound, so zero, negative or null values are
        /// stored unchanged.
        /// </summary>
        public Nullable<int> EventEmailServisKontrolSikligiSaniye { get; set; }
        public Nullable<int> EmailServisKontrolSikligiSaniye { get; set; }
        public string SmsPostaGuverciniKuladi { get; set; }
        public string SmsPostaGuverciniSifre { get; set; }
        public Nullable<int> KurukZamanAsimiDakika { get; set; }
        public Nullable<int> ProgressZamanAsimiDakika { get; set; }
        public string SirketNo { get; set; }
    }
    public partial class EmailRaporSorgu
    {
        public int Id { get; set; }
        public string Sorgu { get; set; }
        public string SorguAdi { get; set; }
        public string Ekleyen { get; set; }
        public Nullable<System.DateTime> EklemeTarihi { get; set; }
        public string RaporGrubu { get; set; }
        public string Aciklama { get; set; }
        public string Duzenleyen { get; set; }
        public Nullable<System.DateTime> DuzenlemeTarihi { get; set; }
        /// <summary>
        /// Stored as a raw byte array; nothing here checks its content or ties it to ReportTuru.
        /// </summary>
        public byte[] ReporDesingLayout { get; set; }
        public Nullable<int> ReportTuru { get; set; }
        /// <summary>
        /// DataMember is a bool? flag here and in both ExcelReportEngine function classes, not a
        /// string name.
        /// </summary>
        public Nullable<bool> DataMember { get; set; }
        /// <summary>
        /// Sorgu, Sorgu2 and Sorgu3 are independent strings, and any of them can be null.
        /// </summary>
        public string Sorgu2 { get; set; }
        public string Sorgu3 { get; set; }
        public string SirketNo { get; set; }
    }
    public partial class EmailRaporSorguOzelFonksiyon
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Param1 through Param5 are untyped strings, so any conversion is left to the caller.
        /// </summary>
        public string Param1 { get; set; }
        public string Param2 { get; set; }
        public string Param3 { get; set; }
        public string Param4 { get; set; }
        public Nullable<int> EmailRaporId { get; set; }
        /// <summary>
        /// Kullanilacak has three states; null is not treated as false by anything here.
        /// </summary>
        public Nullable<bool> Kullanilacak { get; set; }
        public string SirketNo { get; set; }
        public string Param5 { get; set; }
    }
    public partial class EmailRaporSorguParametre
    {
        public int Id { get; set; }
        public Nullable<int> EmailRaporId { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Type { get; set; }
        public string Deger { get; set; }
    }
    public partial class EmanetFaturaDetaylari
    {
        public int Id { get; set; }
        /// <summary>
        /// Tutar, IskTutar, NetTutar, KdvTutar and GenelTutar are not computed from Miktar, Carpan
        /// or BirimFiyat. With Miktar 10 and BirimFiyat 5, Tutar stays null unless 50, or any other
        /// value, is assigned.
        /// </summary>
        public Nullable<int> EmanetFaturaId { get; set; }
        public Nullable<int> MalzemeLogref { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAdi { get; set; }
        public Nullable<decimal> Miktar { get; set; }
        public string Birim { get; set; }
        public Nullable<decimal> Carpan { get; set; }
        public Nullable<decimal> BirimFiyat { get; set; }
        public Nullable<decimal> Tutar { get; set; }
        public Nullable<decimal> IskTutar { get; set; }
        public Nullable<decimal> NetTutar { get; set; }
        public Nullable<decimal> KdvTutar { get; set; }
        public Nullable<decimal> GenelTutar { get; set; }
        public string SatirAciklama { get; set; }
        /// <summary>
        /// This line-level Kapandi is not derived from, or passed on to, EmanetFaturalari.Kapandi.
        /// </summary>
        public Nullable<bool> Kapandi { get; set; }
    }
    public partial class EmanetFaturalari
    {
        public int Id { get; set; }
        public Nullable<int> FaturaReferans { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string FisNo { get; set; }
        public string CariKodu { get; set; }
        public string CariAdi { get; set; }
        public string Aciklama { get; set; }
        public Nullable<decimal> Tutar { get; set; }
        /// <summary>
        /// Here the tax amount is named Kdv, not KdvTutar as in the detail classes.
        /// </summary>
        public Nullable<decimal> Kdv { get; set; }
        public Nullable<decimal> GenelTutar { get; set; }
        public Nullable<bool> Kapandi { get; set; }
        public string FirmaNo { get; set; }
        public string EmanetAciklamasi { get; set; }
    }
    public partial class EmanetSevk
    {
        public int Id { get; set; }
        public string No { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string CariKodu { get; set; }
        public string CariAdi { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// A bare nullable number with no enum or range check.
        /// </summary>
        public Nullable<int> YuklemeDurumu { get; set; }
    }
    public partial class EmanetSevkDetaylari
    {
        public int Id { get; set; }
        /// <summary>
        /// Carries three separate links: EmanetFaturaId, EmanetFaturaDetayId and EmanetSevkId. None
        /// is checked against other instances, so the copied MalzemeKodu can differ from that of
        /// the EmanetFaturaDetaylari whose Id matches.
        /// </summary>
        public Nullable<int> EmanetFaturaId { get; set; }
        public Nullable<int> EmanetFaturaDetayId { get; set; }
        public Nullable<int> MalzemeLogref { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAdi { get; set; }
        public Nullable<decimal> Miktar { get; set; }
        public string Birim { get; set; }
        public Nullable<decimal> Carpan { get; set; }
        public Nullable<decimal> BirimFiyat { get; set; }
        public Nullable<decimal> Tutar { get; set; }
        public Nullable<decimal> IskTutar { get; set; }
        public Nullable<decimal> NetTutar { get; set; }
        public Nullable<decimal> KdvTutar { get; set; }
        public Nullable<decimal> GenelTutar { get; set; }
        public string SatirAciklama { get; set; }
        public string DepoYuklemeAciklama { get; set; }
        public Nullable<int> EmanetSevkId { get; set; }
    }
    public partial class ExcelReportEngineListeFonksiyonlar
    {
        /// <summary>
        /// Has every property of ExcelReportEngineOzelFonksiyonlar plus ListeBaslangicHucresi, yet
        /// the two are unrelated types.
        /// </summary>
        public int Id { get; set; }
        public string Adi { get; set; }
        public string Aciklama { get; set; }
        public string Sorgu { get; set; }
        public string Ekleyen { get; set; }
        public Nullable<System.DateTime> EklemeTarihi { get; set; }
        public string Duzenleyen { get; set; }
        public Nullable<System.DateTime> DuzenlemeTarihi { get; set; }
        public Nullable<bool> DataMember { get; set; }
        public string Sorgu2 { get; set; }
        public string Sorgu3 { get; set; }
        public string VeriTipi { get; set; }
        /// <summary>
        /// A free string with no format check.
        /// </summary>
        public string ListeBaslangicHucresi { get; set; }
    }
    public partial class ExcelReportEngineListeFonksiyonParametre
    {
        public int Id { get; set; }
        /// <summary>
        /// ExcelReportEngineOzelFonksiyonId and ExcelReportEngineListeFonksiyonId are independent
        /// int? fields, so either, both or neither can be set.
        /// </summary>
        public Nullable<int> ExcelReportEngineOzelFonksiyonId { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string YardimAciklamasi { get; set; }
        public string Type { get; set; }
        public string Deger { get; set; }
        /// <summary>
        /// Zorunlu and SqlIcParametre have three states, and null is not the same as false. Nothing
        /// here checks that Deger is filled when Zorunlu is true.
        /// </summary>
        public Nullable<bool> Zorunlu { get; set; }
        public Nullable<bool> SqlIcParametre { get; set; }
        public Nullable<int> ExcelReportEngineListeFonksiyonId { get; set; }
    }
    public partial class ExcelReportEngineOzelFonksiyonlar
    {
        public int Id { get; set; }
        public string Adi { get; set; }
        public string Aciklama { get; set; }
        public string Sorgu { get; set; }
        public string Ekleyen { get; set; }
        public Nullable<System.DateTime> EklemeTarihi { get; set; }
        public string Duzenleyen { get; set; }
        public Nullable<System.DateTime> DuzenlemeTarihi { get; set; }
        public Nullable<bool> DataMember { get; set; }
        public string Sorgu2 { get; set; }
        public string Sorgu3 { get; set; }
        public string VeriTipi { get; set; }
    }
    public partial class ExcelReportEngineOzelFonksiyonParametre
    {
        /// <summary>
        /// Matches the list parameter class except that it lacks ExcelReportEngineListeFonksiyonId;
        /// the two types are not interchangeable.
        /// </summary>
        public int Id { get; set; }
        public Nullable<int> ExcelReportEngineOzelFonksiyonId { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string YardimAciklamasi { get; set; }
        public string Type { get; set; }
        public string Deger { get; set; }
        public Nullable<bool> Zorunlu { get; set; }
        public Nullable<bool> SqlIcParametre { get; set; }
    }
}

/*
 * Plain data classes that only hold values: each private field is read and written through a
 * matching get/set property with no validation, conversion or side effects. Nothing is computed,
 * so every total and amount keeps whatever the caller assigns, and a new object holds type
 * defaults: null strings, 0 numbers, false booleans and DateTime.MinValue dates. TXmlSiparis,
 * TXmlFatura and TXmlCariHesapFis each own a List of line objects, which their constructors create
 * empty. The lines added to that list are the only state an object shares with anything else. Two
 * byte-backed enums give named numeric codes that the int Type and Tur fields can be compared
 * against after a cast.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace SellaRix
{
    /// <summary>
    /// A flat record of nineteen fields, each with one property. A new instance has Cardtype 0 and
    /// every string null until the caller sets it.
    /// </summary>
    public class TXmlCari
    {
        /// <summary>
        /// Stored as any int; no range is checked, so negative or unlisted values are kept as
        /// given.
        /// </summary>
        private int cardtype;
        private string kodu;
        private string adi;
        private string ozelkodu;
        private string ozelkodu2;
        private string ozelkodu3;
        private string grupkodu;
        private string yetkikodu;
        private string adres;
        private string ilce;
        private string ilcekodu;
        private string il;
        private string ilkodu;
        private string ulke;
        private string ulkekodu;
        private string tel;
        private string fax;
        /// <summary>
        /// Kept as a string, so a value such as "007" keeps its leading zeros, which an int would
        /// drop.
        /// </summary>
        private string vergino;
        private string vergidairesi;

        public int Cardtype
        {
            get { return cardtype; }
            set { cardtype = value; }
        }

        /// <summary>
        /// Property names differ in casing from their fields in several places (GrupKodu, IlKodu,
        /// UlkeKodu, VergiDairesi). Reflection lookups by name are case-sensitive by default, so
        /// they must use the property spelling.
        /// </summary>
        public string Kodu
        {
            get { return kodu; }
            set { kodu = value; }
        }

        public string Adi
        {
            get { return adi; }
            set { adi = value; }
        }

        public string Ozelkodu
        {
            get { return ozelkodu; }
            set { ozelkodu = value; }
        }

        public string Ozelkodu2
        {
            get { return ozelkodu2; }
            set { ozelkodu2 = value; }
        }

        public string Ozelkodu3
        {
            get { return ozelkodu3; }
            set { ozelkodu3 = value; }
        }

        public string GrupKodu
        {
            get { return grupkodu; }
            set { grupkodu = value; }
        }

        public string Yetkikodu
        {
            get { return yetkikodu; }
            set { yetkikodu = value; }
        }

        public string Adres
        {
            get { return adres; }
            set { adres = value; }
        }

        public string Ilce
        {
            get { return ilce; }
            set { ilce = value; }
        }

        /// <summary>
        /// Property order here differs from field order (Il before Ilcekodu), which has no effect
        /// on what each property stores.
        /// </summary>
        public string Il
        {
            get { return il; }
            set { il = value; }
        }

        public string Ilcekodu
        {
            get { return ilcekodu; }
            set { ilcekodu = value; }
        }

        public string IlKodu
        {
            get { return ilkodu; }
            set { ilkodu = value; }
        }

        public string Ulke
        {
            get { return ulke; }
            set { ulke = value; }
        }

        public string UlkeKodu
        {
            get { return ulkekodu; }
            set { ulkekodu = value; }
        }

        public string Tel
        {
            get { return tel; }
            set { tel = value; }
        }

        public string Fax
        {
            get { return fax; }
            set { fax = value; }
        }

        public string Vergino
        {
            get { return vergino; }
            set { vergino = value; }
        }

        public string VergiDairesi
        {
            get { return vergidairesi; }
            set { vergidairesi = value; }
        }
    }

    /// <summary>
    /// A flat record whose unit data comes in three parallel blocks (Birim1_, Birim2_, Birim3_) of
    /// ten fields each. Numeric fields start at 0.0 and strings at null, so an unused unit block
    /// simply stays at those defaults.
    /// </summary>
    public class TXmlMalzeme
    {
        private int cardtype;
        private string kodu;
        private string adi;
        private string ozelkodu;
        private string ozelkodu2;
        private string ozelkodu3;
        private string grupkodu;
        /// <summary>
        /// Three independent doubles: setting Kdv does not change SatisKdv or Aliskdv, and nothing
        /// here keeps them equal.
        /// </summary>
        private double kdv;
        private double satiskdv;
        private double aliskdv;
        /// <summary>
        /// A single string shared by all three unit blocks; it is not checked against the
        /// Birim1_kodu to Birim3_kodu values.
        /// </summary>
        private string birimsetikodu;
        /// <summary>
        /// Start of the first unit block; each measure double (hacim, agirlik) is paired with a
        /// string code field (hacimkodu, agirlikkodu) that the class never links or validates.
        /// </summary>
        private string birim1_kodu;
        private double birim1_hacim;
        private double birim1_agirlik;
        private double birim1_bruthacim;
        private double birim1_brutagirlik;
        private string birim1_hacimkodu;
        private string birim1_agirlikkodu;
        private string birim1_barkodu;
        /// <summary>
        /// The two conversion values are stored as a separate pair and never combined here; both
        /// start at 0.0 until assigned.
        /// </summary>
        private double birim1_cevrim1;
        private double birim1_cevrim2;
        /// <summary>
        /// The second block repeats the first field for field. Adding a fourth unit means writing
        /// the same ten fields and ten properties by hand.
        /// </summary>
        private string birim2_kodu;
        private double birim2_hacim;
        private double birim2_agirlik;
        private double birim2_bruthacim;
        private double birim2_brutagirlik;
        private string birim2_hacimkodu;
        private string birim2_agirlikkodu;
        private string birim2_barkodu;
        private double birim2_cevrim1;
        private double birim2_cevrim2;
        /// <summary>
        /// The third and last unit block, identical in shape to the first two.
        /// </summary>
        private string birim3_kodu;
        private double birim3_hacim;
        private double birim3_agirlik;
        private double birim3_bruthacim;
        private double birim3_brutagirlik;
        private string birim3_hacimkodu;
        private string birim3_agirlikkodu;
        private string birim3_barkodu;
        private double birim3_cevrim1;
        private double birim3_cevrim2;

        public int Cardtype
        {
            get { return cardtype; }
            set { cardtype = value; }
        }

        public string Kodu
        {
            get { return kodu; }
            set { kodu = value; }
        }

        public string Adi
        {
            get { return adi; }
            set { adi = value; }
        }

        public string Ozelkodu
        {
            get { return ozelkodu; }
            set { ozelkodu = value; }
        }

        public string Ozelkodu2
        {
            get { return ozelkodu2; }
            set { ozelkodu2 = value; }
        }

        public string Ozelkodu3
        {
            get { return ozelkodu3; }
            set { ozelkodu3 = value; }
        }

        public string GrupKodu
        {
            get { return grupkodu; }
            set { grupkodu = value; }
        }

        /// <summary>
        /// Like every numeric property here, this stores the double exactly as given, with no
        /// rounding or percentage scaling.
        /// </summary>
        public double Kdv
        {
            get { return kdv; }
            set { kdv = value; }
        }

        public double SatisKdv
        {
            get { return satiskdv; }
            set { satiskdv = value; }
        }

        public double Aliskdv
        {
            get { return aliskdv; }
            set { aliskdv = value; }
        }

        public string Birimsetikodu
        {
            get { return birimsetikodu; }
            set { birimsetikodu = value; }
        }

        /// <summary>
        /// Birim1_ properties map one-to-one onto the birim1_ fields; each later block follows the
        /// same pattern.
        /// </summary>
        public string Birim1_kodu
        {
            get { return birim1_kodu; }
            set { birim1_kodu = value; }
        }

        public double Birim1_hacim
        {
            get { return birim1_hacim; }
            set { birim1_hacim = value; }
        }

        public double Birim1_agirlik
        {
            get { return birim1_agirlik; }
            set { birim1_agirlik = value; }
        }

        public double Birim1_bruthacim
        {
            get { return birim1_bruthacim; }
            set { birim1_bruthacim = value; }
        }

        public double Birim1_brutagirlik
        {
            get { return birim1_brutagirlik; }
            set { birim1_brutagirlik = value; }
        }

        public string Birim1_hacimkodu
        {
            get { return birim1_hacimkodu; }
            set { birim1_hacimkodu = value; }
        }

        public string Birim1_agirlikkodu
        {
            get { return birim1_agirlikkodu; }
            set { birim1_agirlikkodu = value; }
        }

        public string Birim1_barkodu
        {
            get { return birim1_barkodu; }
            set { birim1_barkodu = value; }
        }

        /// <summary>
        /// Returns the stored value only; no ratio between Birim1_cevrim1 and Birim1_cevrim2 is
        /// derived.
        /// </summary>
        public double Birim1_cevrim1
        {
            get { return birim1_cevrim1; }
            set { birim1_cevrim1 = value; }
        }

        public double Birim1_cevrim2
        {
            get { return birim1_cevrim2; }
            set { birim1_cevrim2 = value; }
        }

        public string Birim2_kodu
        {
            get { return birim2_kodu; }
            set { birim2_kodu = value; }
        }

        public double Birim2_hacim
        {
            get { return birim2_hacim; }
            set { birim2_hacim = value; }
        }

        public double Birim2_agirlik
        {
            get { return birim2_agirlik; }
            set { birim2_agirlik = value; }
        }

        public double Birim2_bruthacim
        {
            get { return birim2_bruthacim; }
            set { birim2_bruthacim = value; }
        }

        public double Birim2_brutagirlik
        {
            get { return birim2_brutagirlik; }
            set { birim2_brutagirlik = value; }
        }

        public string Birim2_hacimkodu
        {
            get { return birim2_hacimkodu; }
            set { birim2_hacimkodu = value; }
        }

        public string Birim2_agirlikkodu
        {
            get { return birim2_agirlikkodu; }
            set { birim2_agirlikkodu = value; }
        }

        public string Birim2_barkodu
        {
            get { return birim2_barkodu; }
            set { birim2_barkodu = value; }
        }

        public double Birim2_cevrim1
        {
            get { return birim2_cevrim1; }
            set { birim2_cevrim1 = value; }
        }

        public double Birim2_cevrim2
        {
            get { return birim2_cevrim2; }
            set { birim2_cevrim2 = value; }
        }

        public string Birim3_kodu
        {
            get { return birim3_kodu; }
            set { birim3_kodu = value; }
        }

        public double Birim3_hacim
        {
            get { return birim3_hacim; }
            set { birim3_hacim = value; }
        }

        public double Birim3_agirlik
        {
            get { return birim3_agirlik; }
            set { birim3_agirlik = value; }
        }

        public double Birim3_bruthacim
        {
            get { return birim3_bruthacim; }
            set { birim3_bruthacim = value; }
        }

        public double Birim3_brutagirlik
        {
            get { return birim3_brutagirlik; }
            set { birim3_brutagirlik = value; }
        }

        public string Birim3_hacimkodu
        {
            get { return birim3_hacimkodu; }
            set { birim3_hacimkodu = value; }
        }

        public string Birim3_agirlikkodu
        {
            get { return birim3_agirlikkodu; }
            set { birim3_agirlikkodu = value; }
        }

        public string Birim3_barkodu
        {
            get { return birim3_barkodu; }
            set { birim3_barkodu = value; }
        }

        public double Birim3_cevrim1
        {
            get { return birim3_cevrim1; }
            set { birim3_cevrim1 = value; }
        }

        public double Birim3_cevrim2
        {
            get { return birim3_cevrim2; }
            set { birim3_cevrim2 = value; }
        }
    }

    /// <summary>
    /// A seven-field record that links one MalzemeKodu and Birimkodu to a price and a date range.
    /// </summary>
    public class TXmlFiyat
    {
        private string kodu;
        private string malzemekodu;
        /// <summary>
        /// A binary double, so a value such as 0.1 is held approximately and sums of many prices
        /// can differ slightly in the last digits.
        /// </summary>
        private double fiyat;
        /// <summary>
        /// Defaults to false on a new instance.
        /// </summary>
        private bool kdvdahil;
        private string birimkodu;
        /// <summary>
        /// DateTime is a value type, so unset dates read as DateTime.MinValue rather than null.
        /// Nothing checks that Bitistarihi falls after Baslangictarihi.
        /// </summary>
        private DateTime baslangictarihi;
        private DateTime bitistarihi;

        public string Kodu
        {
            get { return kodu; }
            set { kodu = value; }
        }

        public string MalzemeKodu
        {
            get { return malzemekodu; }
            set { malzemekodu = value; }
        }

        public double Fiyat
        {
            get { return fiyat; }
            set { fiyat = value; }
        }

        public bool KdvDahil
        {
            get { return kdvdahil; }
            set { kdvdahil = value; }
        }

        public string Birimkodu
        {
            get { return birimkodu; }
            set { birimkodu = value; }
        }

        public DateTime Baslangictarihi
        {
            get { return baslangictarihi; }
            set { baslangictarihi = value; }
        }

        public DateTime Bitistarihi
        {
            get { return bitistarihi; }
            set { bitistarihi = value; }
        }
    }

    /// <summary>
    /// A header record with a list of SiparisKalem lines. ToplamTutar is stored as given and never
    /// recomputed from the lines, so adding a line leaves it unchanged.
    /// </summary>
    public class TXmlSiparis
    {
        private string no;
        private DateTime tarih;
        private string belgeno;
        private string ozelkod;
        private string carikod;
        private string stkod;
        /// <summary>
        /// Ambar is an int while StKodu is a string. Each SiparisKalem has its own Ambar and Stkod,
        /// and nothing copies the header values into the lines.
        /// </summary>
        private int ambar;
        private double toplamtutar;
        private string odemekodu;
        private string aciklama;
        private bool rezerve;
        private int durumu;
        /// <summary>
        /// Created empty in the constructor so Kalemler is non-null on a new object. Only the
        /// setter can make it null.
        /// </summary>
        private List<SiparisKalem> kalemler;
        private string carimuhasebekodu;
        private string genelvade;

        /// <summary>
        /// The only constructor. It ensures callers can Add lines straight away without creating
        /// the list first.
        /// </summary>
        public TXmlSiparis()
        {
            kalemler = new List<SiparisKalem>();
        }

        /// <summary>
        /// Exposed as SiparisNo although the field is no; TXmlFatura exposes its matching field as
        /// No.
        /// </summary>
        public string SiparisNo
        {
            get { return no; }
            set { no = value; }
        }

        public string BelgeNo
        {
            get { return belgeno; }
            set { belgeno = value; }
        }

        public DateTime Tarih
        {
            get { return tarih; }
            set { tarih = value; }
        }

        public string OzelKodu
        {
            get { return ozelkod; }
            set { ozelkod = value; }
        }

        public string CariKodu
        {
            get { return carikod; }
            set { carikod = value; }
        }

        public string StKodu
        {
            get { return stkod; }
            set { stkod = value; }
        }

        public int Ambar
        {
            get { return ambar; }
            set { ambar = value; }
        }

        public double ToplamTutar
        {
            get { return toplamtutar; }
            set { toplamtutar = value; }
        }

        public string OdemeKodu
        {
            get { return odemekodu; }
            set { odemekodu = value; }
        }

        public string Aciklama
        {
            get { return aciklama; }
            set { aciklama = value; }
        }

        /// <summary>
        /// Reads and writes the rezerve field under the property name Rezerver.
        /// </summary>
        public bool Rezerver
        {
            get { return rezerve; }
            set { rezerve = value; }
        }

        /// <summary>
        /// A plain int with no enum attached; any value is stored unchanged.
        /// </summary>
        public int Durum
        {
            get { return durumu; }
            set { durumu = value; }
        }

        /// <summary>
        /// The getter returns the same List instance, so items a caller adds through it belong to
        /// this header. The setter replaces the reference outright, and the old list is no longer
        /// held.
        /// </summary>
        public List<SiparisKalem> Kalemler
        {
            get { return kalemler; }
            set { kalemler = value; }
        }

        public string CariHesapMuhasebeKodu
        {
            get { return carimuhasebekodu; }
            set { carimuhasebekodu = value; }
        }

        public string GenelVade
        {
            get { return genelvade; }
            set { genelvade = value; }
        }
    }

    /// <summary>
    /// One line of a TXmlSiparis. Amount fields are stored, not derived. For example, setting
    /// Miktar 3 and Fiyat 10 on a new line leaves Brut, KdvTutari and GenelTutar at 0 until they
    /// are set explicitly.
    /// </summary>
    public class SiparisKalem
    {
        private string malzemeKodu;
        private double miktar;
        private double fiyat;
        private double brut;
        private double isktutar;
        private double netTutar;
        private double kdvTutar;
        private double genelTutar;
        /// <summary>
        /// KdvOrani is a stored rate and KdvTutari a stored amount; neither is calculated from the
        /// other.
        /// </summary>
        private double kdvOrani;
        private string birimkodu;
        private string satirodememkodu;
        /// <summary>
        /// A per-line copy of conversion values, independent of the unit blocks on TXmlMalzeme.
        /// </summary>
        private double cevrim1;
        private double cevrim2;
        private string stkod;
        private int ambar;
        private string aciklama;
        /// <summary>
        /// Six independent doubles; the class applies none of them to Fiyat or Brut and imposes no
        /// order between them.
        /// </summary>
        private double isk1;
        private double isk2;
        private double isk3;
        private double isk4;
        private double isk5;
        private double isk6;
        /// <summary>
        /// The two account strings are exposed under different names: MalzemeMuhasebeHesabi and
        /// MalzemeKdvHesabi.
        /// </summary>
        private string urunmuhasebeHesap;
        private string urunKdvHesap;

        public string MalzemeKodu
        {
            get { return malzemeKodu; }
            set { malzemeKodu = value; }
        }

        public double Miktar
        {
            get { return miktar; }
            set { miktar = value; }
        }

        public double Fiyat
        {
            get { return fiyat; }
            set { fiyat = value; }
        }

        public double Brut
        {
            get { return brut; }
            set { brut = value; }
        }

        public double KdvOrani
        {
            get { return kdvOrani; }
            set { kdvOrani = value; }
        }

        public double Isk1
        {
            get { return isk1; }
            set { isk1 = value; }
        }

        public double Isk2
        {
            get { return isk2; }
            set { isk2 = value; }
        }

        public double Isk3
        {
            get { return isk3; }
            set { isk3 = value; }
        }

        public double Isk4
        {
            get { return isk4; }
            set { isk4 = value; }
        }

        public double Isk5
        {
            get { return isk5; }
            set { isk5 = value; }
        }

        public double Isk6
        {
            get { return isk6; }
            set { isk6 = value; }
        }

        public string MalzemeMuhasebeHesabi
        {
            get { return urunmuhasebeHesap; }
            set { urunmuhasebeHesap = value; }
        }

        public string MalzemeKdvHesabi
        {
            get { return urunKdvHesap; }
            set { urunKdvHesap = value; }
        }

        public double KdvTutari
        {
            get { return kdvTutar; }
            set { kdvTutar = value; }
        }

        public double GenelTutar
        {
            get { return genelTutar; }
            set { genelTutar = value; }
        }

        public string Birimkodu
        {
            get { return birimkodu; }
            set { birimkodu = value; }
        }

        public string Aciklama
        {
            get { return aciklama; }
            set { aciklama = value; }
        }

        public string Stkod
        {
            get { return stkod; }
            set { stkod = value; }
        }

        /// <summary>
        /// Backs a field spelled satirodememkodu; the property spelling is SatirOdemeKodu.
        /// </summary>
        public string SatirOdemeKodu
        {
            get { return satirodememkodu; }
            set { satirodememkodu = value; }
        }

        public double Cevrim1
        {
            get { return cevrim1; }
            set { cevrim1 = value; }
        }

        public double Cevrim2
        {
            get { return cevrim2; }
            set { cevrim2 = value; }
        }

        public int Ambar
        {
            get { return ambar; }
            set { ambar = value; }
        }
    }

    /// <summary>
    /// Same header shape as TXmlSiparis plus Tur. Its number property is called No rather than
    /// SiparisNo, so code that handles both types must map that field by hand.
    /// </summary>
    public class TXmlFatura
    {
        private string no;
        private DateTime tarih;
        private string belgeno;
        private string ozelkod;
        private string carikod;
        private string stkod;
        private int ambar;
        private double toplamtutar;
        private string odemekodu;
        private string aciklama;
        /// <summary>
        /// An int rather than LogoFaturatur. Values 1 to 3 coincide with that enum's first three
        /// members, so comparing needs a cast, as in (LogoFaturatur)f.Tur, and an out-of-range int
        /// is stored without complaint.
        /// </summary>
        private int turu; //1: Alış 2: Perakende Satış/iade 3: Toptan Satış/iade
        private int durumu;
        private List<FaturaKalem> kalemler;
        private string carimuhasebekodu;
        private string genelvade;
        /// <summary>
        /// Creates the empty line list so Kalemler can be used right after construction.
        /// </summary>
        public TXmlFatura()
        {
            kalemler = new List<FaturaKalem>();
        }

        public string No
        {
            get { return no; }
            set { no = value; }
        }

        public string BelgeNo
        {
            get { return belgeno; }
            set { belgeno = value; }
        }

        public DateTime Tarih
        {
            get { return tarih; }
            set { tarih = value; }
        }

        public string OzelKodu
        {
            get { return ozelkod; }
            set { ozelkod = value; }
        }

        public string CariKodu
        {
            get { return carikod; }
            set { carikod = value; }
        }

        public string StKodu
        {
            get { return stkod; }
            set { stkod = value; }
        }

        public int Ambar
        {
            get { return ambar; }
            set { ambar = value; }
        }

        public double ToplamTutar
        {
            get { return toplamtutar; }
            set { toplamtutar = value; }
        }

        public string OdemeKodu
        {
            get { return odemekodu; }
            set { odemekodu = value; }
        }

        public string Aciklama
        {
            get { return aciklama; }
            set { aciklama = value; }
        }

        public int Tur
        {
            get { return turu; }
            set { turu = value; }
        }

        public int Durum
        {
            get { return durumu; }
            set { durumu = value; }
        }

        /// <summary>
        /// Returns the live list; lines added through it stay with this invoice until the setter
        /// replaces the list.
        /// </summary>
        public List<FaturaKalem> Kalemler
        {
            get { return kalemler; }
            set { kalemler = value; }
        }

        public string CariHesapMuhasebeKodu
        {
            get { return carimuhasebekodu; }
            set { carimuhasebekodu = value; }
        }

        public string GenelVade
        {
            get { return genelvade; }
            set { genelvade = value; }
        }
    }

    /// <summary>
    /// Field for field the same as SiparisKalem but a separate type with no shared base. Moving an
    /// order line onto an invoice therefore means copying each property into a new FaturaKalem.
    /// </summary>
    public class FaturaKalem
    {
        private string malzemeKodu;
        private double miktar;
        private double fiyat;
        private double brut;
        private double isktutar;
        private double netTutar;
        private double kdvTutar;
        private double genelTutar;
        private double kdvOrani;
        private string birimkodu;
        private string satirodememkodu;
        private double cevrim1;
        private double cevrim2;
        private string stkod;
        private int ambar;
        private string aciklama;
        private double isk1;
        private double isk2;
        private double isk3;
        private double isk4;
        private double isk5;
        private double isk6;
        private string urunmuhasebeHesap;
        private string urunKdvHesap;

        public string MalzemeKodu
        {
            get { return malzemeKodu; }
            set { malzemeKodu = value; }
        }

        public double Miktar
        {
            get { return miktar; }
            set { miktar = value; }
        }

        public double Fiyat
        {
            get { return fiyat; }
            set { fiyat = value; }
        }

        public double Brut
        {
            get { return brut; }
            set { brut = value; }
        }

        public double KdvOrani
        {
            get { return kdvOrani; }
            set { kdvOrani = value; }
        }

        public double Isk1
        {
            get { return isk1; }
            set { isk1 = value; }
        }

        public double Isk2
        {
            get { return isk2; }
            set { isk2 = value; }
        }

        public double Isk3
        {
            get { return isk3; }
            set { isk3 = value; }
        }

        public double Isk4
        {
            get { return isk4; }
            set { isk4 = value; }
        }

        public double Isk5
        {
            get { return isk5; }
            set { isk5 = value; }
        }

        public double Isk6
        {
            get { return isk6; }
            set { isk6 = value; }
        }

        public string MalzemeMuhasebeHesabi
        {
            get { return urunmuhasebeHesap; }
            set { urunmuhasebeHesap = value; }
        }

        public string MalzemeKdvHesabi
        {
            get { return urunKdvHesap; }
            set { urunKdvHesap = value; }
        }

        public double KdvTutari
        {
            get { return kdvTutar; }
            set { kdvTutar = value; }
        }

        public double GenelTutar
        {
            get { return genelTutar; }
            set { genelTutar = value; }
        }

        public string Birimkodu
        {
            get { return birimkodu; }
            set { birimkodu = value; }
        }

        public string Aciklama
        {
            get { return aciklama; }
            set { aciklama = value; }
        }

        public string Stkod
        {
            get { return stkod; }
            set { stkod = value; }
        }

        public string SatirOdemeKodu
        {
            get { return satirodememkodu; }
            set { satirodememkodu = value; }
        }

        public double Cevrim1
        {
            get { return cevrim1; }
            set { cevrim1 = value; }
        }

        public double Cevrim2
        {
            get { return cevrim2; }
            set { cevrim2 = value; }
        }

        public int Ambar
        {
            get { return ambar; }
            set { ambar = value; }
        }
    }

    /// <summary>
    /// Byte-backed, so every value must fit in 0 to 255. Casting a larger int wraps in an unchecked
    /// context; for example, 300 becomes 44. No member has value 0, so default(LogoFaturatur)
    /// matches no name.
    /// </summary>
    public enum LogoFaturatur : byte
    {
        /// <summary>
        /// Only this member is given a value. Each later member takes the previous value plus one,
        /// so PerakendeSatışİadeFat is 2, ToptanSatışİadeFat is 3 and the last, VerilenHizmetFat,
        /// is 9.
        /// </summary>
        MalAlımFat = 1,
        PerakendeSatışİadeFat,
        ToptanSatışİadeFat,
        AlınanHizmetFat,
        AlınanProformaFat,
        AlımİadeFat,
        PerakendeSatışFat,
        ToptanSatışFat,
        VerilenHizmetFat,
    }

    /// <summary>
    /// A header record with a list of CariHesapFisKalemi. ToplamBorc and ToplamAlacak are stored
    /// fields, not sums. For example, two lines with ToplamBorc 100 and 50 leave the header's
    /// ToplamBorc at 0 until set.
    /// </summary>
    public class TXmlCariHesapFis
    {
        private List<CariHesapFisKalemi> kalemler;
        /// <summary>
        /// A plain int. It can hold a LogoTahsilatTur value after a cast, but nothing enforces
        /// that.
        /// </summary>
        private int type;
        private string no;
        private string aciklama;
        private DateTime tarih;
        private double borc;
        private double alacak;
        /// <summary>
        /// Backs ToplamDovizliBorc; the field name is used only inside this class.
        /// </summary>
        private double brapordoviziborcorc;
        private string carikodu;
        private string bankakodu;
        private string bankamuhasebekodu;
        private string carimuhasebekodu;
        private string plasiyerKodu;
        private string makbuzno;
        /// <summary>
        /// Starts every instance with an empty line list so Kalemler is non-null.
        /// </summary>
        public TXmlCariHesapFis()
        {
            kalemler = new List<CariHesapFisKalemi>();
        }

        public List<CariHesapFisKalemi> Kalemler
        {
            get { return kalemler; }
            set { kalemler = value; }
        }

        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        public string PlasiyerKodu
        {
            get { return plasiyerKodu; }
            set { plasiyerKodu = value; }
        }

        public string MakbuzNo
        {
            get { return makbuzno; }
            set { makbuzno = value; }
        }

        public string No
        {
            get { return no; }
            set { no = value; }
        }

        public string Aciklama
        {
            get { return aciklama; }
            set { aciklama = value; }
        }

        public double ToplamBorc
        {
            get { return borc; }
            set { borc = value; }
        }

        public double ToplamAlacak
        {
            get { return alacak; }
            set { alacak = value; }
        }

        public double ToplamDovizliBorc
        {
            get { return brapordoviziborcorc; }
            set { brapordoviziborcorc = value; }
        }

        public string CariKodu
        {
            get { return carikodu; }
            set { carikodu = value; }
        }

        public string Bankakodu
        {
            get { return bankakodu; }
            set { bankakodu = value; }
        }

        public string BankaMuhasebekodu
        {
            get { return bankamuhasebekodu; }
            set { bankamuhasebekodu = value; }
        }

        public string CariMuhasebeKodu
        {
            get { return carimuhasebekodu; }
            set { carimuhasebekodu = value; }
        }

        public DateTime Tarih
        {
            get { return tarih; }
            set { tarih = value; }
        }
    }
    
    /// <summary>
    /// One line of a TXmlCariHesapFis. It holds its own Carikodu and Bankakodu, which are
    /// independent of the header's CariKodu and Bankakodu.
    /// </summary>
    public class CariHesapFisKalemi
    {
        private string carikodu;
        private string belgeno;
        private double borc;
        private double brapordoviziborcorc;
        private string bankakodu;
        /// <summary>
        /// Exposed as OdemePlanKodu even though the field is named odemePlanNo.
        /// </summary>
        private string odemePlanNo;
        public string Carikodu
        {
            get { return carikodu; }
            set { carikodu = value; }
        }

        public string BelgeNo
        {
            get { return belgeno; }
            set { belgeno = value; }
        }

        public double ToplamDovizliBorc
        {
            get { return brapordoviziborcorc; }
            set { brapordoviziborcorc = value; }
        }

        public double ToplamBorc
        {
            get { return borc; }
            set { borc = value; }
        }

        public string OdemePlanKodu
        {
            get { return odemePlanNo; }
            set { odemePlanNo = value; }
        }

        public string Bankakodu
        {
            get { return bankakodu; }
            set { bankakodu = value; }
        }
    }

    /// <summary>
    /// A single flat record with no line list. Tutar, CariKodu, BelgeNo and SatirAciklamasi sit on
    /// the object itself, so one instance carries exactly one amount.
    /// </summary>
    public class TXmlKasaFisi
    {
        /// <summary>
        /// A plain int. Comparing it with LogoTahsilatTur values such as NakitTahsilat (1) or
        /// NakitOdeme (2) needs a cast.
        /// </summary>
        private int type;
        private string kasakodu;
        private string kasamuhasebekodu;
        private string carimuhasebekodu;
        private DateTime tarih;
        private string no;
        private string aciklama;
        private string makbuzno;
        /// <summary>
        /// One double for the whole record; there is no separate debit and credit pair as on
        /// TXmlCariHesapFis.
        /// </summary>
        private double tutar;
        private string carikodu;
        private string belgeno;
        private string satiraciklama;
        private string plasiyerkodu;

        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Kasakodu
        {
            get { return kasakodu; }
            set { kasakodu = value; }
        }

        public string PlasiyerKodu
        {
            get { return plasiyerkodu; }
            set { plasiyerkodu = value; }
        }

        public string Kasamuhasebekodu
        {
            get { return kasamuhasebekodu; }
            set { kasamuhasebekodu = value; }
        }

        public string CariMuhasebeKodu
        {
            get { return carimuhasebekodu; }
            set { carimuhasebekodu = value; }
        }

        public DateTime Tarih
        {
            get { return tarih; }
            set { tarih = value; }
        }

        public string No
        {
            get { return no; }
            set { no = value; }
        }

        public string Makbuzno
        {
            get { return makbuzno; }
            set { makbuzno = value; }
        }

        public string Aciklama
        {
            get { return aciklama; }
            set { aciklama = value; }
        }

        public string CariKodu
        {
            get { return carikodu; }
            set { carikodu = value; }
        }

        public string BelgeNo
        {
            get { return belgeno; }
            set { belgeno = value; }
        }

        public string SatirAciklamasi
        {
            get { return satiraciklama; }
            set { satiraciklama = value; }
        }

        public double Tutar
        {
            get { return tutar; }
            set { tutar = value; }
        }
    }

    /// <summary>
    /// Byte-backed, with explicit values that restart the count in several places. This leaves
    /// gaps: an int such as 6 or 30 casts to an unnamed value for which Enum.IsDefined returns
    /// false.
    /// </summary>
    public enum LogoTahsilatTur : byte
    {
        /// <summary>
        /// Counts up from here: NakitOdeme is 2, BorçDekontu 3, AlacakDekontu 4 and VirmanFişi 5.
        /// </summary>
        NakitTahsilat = 1,
        NakitOdeme,
        BorçDekontu,
        AlacakDekontu,
        VirmanFişi,
        /// <summary>
        /// The count jumps to 20, so GönderilenHavale is 21.
        /// </summary>
        GelenHavale = 20,
        GönderilenHavale,
        /// <summary>
        /// Jumps to 61; the next three members are 62, 63 and 64.
        /// </summary>
        ÇekGirişi = 61,
        SenetGirişi,
        ÇekÇıkışıCariHesaba,
        SenetÇıkışıCariHesaba,
        /// <summary>
        /// A lone explicit 70, and the last member.
        /// </summary>
        KredikartıTahsilatı = 70,
    }
}

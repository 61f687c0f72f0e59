/*
 * Tests SellaRix's document-posting jobs with no SQL connection: orders, dispatches, invoices,
 * cash and credit card slips, material and bank slips, material cards, and two XML exports. Each
 * test connects a fresh lobjectsdll or LobjectYeni through BagliLogo or BagliLobject and passes
 * rows as an untyped DataTable, whose values go in column by column. It then reads what the host
 * session recorded from its Kayitlar list, reached through the private "unity" field, and checks
 * the fields and lines. MesajKutulari brackets a call and reports in Sayi what it counted while it
 * was open. The shared "SellaRix" collection keeps xUnit from running these tests at the same time
 * as LogoSqlTests, which sets the same static mytype_logo values.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using SellaRix;
using UnityObjects;
using Xunit;

namespace LanneDex.Tests.LogoNesneleri
{
    /// <summary>
    /// SellaRix's document jobs against the Logo objects stand-in (stubs/UnityObjects), with no SQL
    /// server: every lookup of sqlsorgularım_logo then gives null, as for a code missing in Logo.
    /// </summary>
    [Collection("SellaRix")]
    public class LogoBelgeleriTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this reset runs before each one. A null
        /// SqlBaglanti keeps any connection left by another class from reaching these tests.
        /// </summary>
        public LogoBelgeleriTests()
        {
            mytype_logo.Sirketno = "001";
            mytype_logo.Donemno = "01";
            mytype_logo.SqlBaglanti = null;
        }

        // The host session of a lobjectsdll / LobjectYeni, to read what it recorded.
        static UnityApplication Uygulama(object nesne) =>
            (UnityApplication)nesne.GetType().GetField("unity", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(nesne);

        /// <summary>
        /// The value comes back boxed, so Assert.Equal(11, ...) also checks the stored type: an 11
        /// stored as a double would not equal the int 11.
        /// </summary>
        static object Alan(DataFields alanlar, string ad) => alanlar.FieldByName(ad).Value;

        /// <summary>
        /// Connects as user "LOGO" with an empty password to firm 1, with workplace and division 0.
        /// Each call gives its own session, so Kayitlar.Single() sees only the records of the
        /// current test.
        /// </summary>
        static lobjectsdll BagliLogo()
        {
            var logo = new lobjectsdll { isyeri = 0, bolum = 0 };
            logo.baglanti_kurma("LOGO", "", 1, false);
            return logo;
        }

        [Fact]
        public void SatisSiparisi_IkiSatir_SatirIskontolariZincirlenirGenelIskontoTekSatir()
        {
            var logo = BagliLogo();
            var dt = new DataTable();
            // The job reads each row by column position, so the 14 columns only need distinct
            // names. K0 is the item code, K1 the quantity, K2 the price, K3 the line payment code
            // and K4–K8 the line discounts.
            for (int i = 0; i < 14; i++) dt.Columns.Add("K" + i, typeof(object));
            dt.Rows.Add("M001", 10, 5.0, "", 10, 5, 0, 0, 0, "AD", 1, 1, 0, "not");
            // Trace: M001 is 10 × 5 = 50; 10 % of that is 5; 5 % of the remaining 45 is 2.25,
            // which leaves 42.75. M002 is 2 × 100 = 200.
            dt.Rows.Add("M002", 2, 100.0, "P1", 0, 0, 0, 0, 0, "AD", 1, 1, 0, "");

            // The 10 after "false, 4, \"\"" is the general discount: 10 % of 42.75 + 200 gives the
            // 24.275 checked on the last line.
            Assert.True(logo.satis_siparis_ekle_birimli("S001", "B1", new DateTime(2024, 3, 5, 10, 20, 30), "", "120.001", "P01", 0, 0, 0, "deneme", dt,
                false, 4, "", 10, 0, "", "", ""));

            // The number given to the call, "S001", is the one reported back.
            Assert.Equal("S001", logo.LastSavedNumber_satis_siparis_ekle_birimli);
            Data siparis = Uygulama(logo).Kayitlar.Single();
            Assert.Equal(DataObjectType.doSalesOrderSlip, siparis.Tur);
            Assert.Equal("120.001", Alan(siparis.DataFields, "ARP_CODE"));
            Lines satirlar = siparis.DataFields.FieldByName("TRANSACTIONS").Lines;
            // M001, its 10 % and 5 % discounts, M002, then the general 10 % discount as one line.
            Assert.Equal(5, satirlar.Count);
            Assert.Equal(50d, (double)Alan(satirlar[0], "TOTAL"), 6);
            Assert.Equal(5d, (double)Alan(satirlar[1], "TOTAL"), 6);
            Assert.Equal(2.25d, (double)Alan(satirlar[2], "TOTAL"), 6);
            Assert.Equal(200d, (double)Alan(satirlar[3], "TOTAL"), 6);
            Assert.Equal("P1", Alan(satirlar[3], "PAYMENT_CODE"));
            Assert.Equal(1, Alan(satirlar[4], "DETAIL_LEVEL"));
            // DETAIL_LEVEL 1 marks the general discount line, which comes after every item line.
            Assert.Equal(4.275d + 20d, (double)Alan(satirlar[4], "TOTAL"), 6);
        }

        [Fact]
        public void NakitTahsilat_KasaFisiKaydedilirNumarasiDoner()
        {
            var logo = BagliLogo();
            Assert.True(logo.nakit_tahsilat_ekleme_retkont(new DateTime(2024, 3, 5), "B7", "", "120.001", "K01", 250d, "", "P01"));

            Data fis = Uygulama(logo).Kayitlar.Single();
            // The reported number must equal the NUMBER recorded on the slip, and the next line
            // checks that it is not the bare "~" mark.
            Assert.Equal(fis.DataFields.FieldByName("NUMBER").Value, logo.SonKayitEdilenNakitTahsNo);
            Assert.NotEqual("~", logo.SonKayitEdilenNakitTahsNo);
            Assert.Equal(11, Alan(fis.DataFields, "TYPE"));
            DataFields cari = fis.DataFields.FieldByName("ATTACHMENT_ARP").Lines[0];
            Assert.Equal("120.001", Alan(cari, "ARP_CODE"));
            // The collected amount is booked as a credit on the customer line attached to the
            // slip.
            Assert.Equal(250d, Alan(cari, "CREDIT"));
        }

        /// <summary>
        /// Builds the same 14-column layout as the first test. Called with no rows, it gives an
        /// empty table, which the line-less order test uses.
        /// </summary>
        static DataTable SiparisSatirlari(params object[][] satirlar)
        {
            var dt = new DataTable();
            for (int i = 0; i < 14; i++) dt.Columns.Add("K" + i, typeof(object));
            foreach (object[] satir in satirlar) dt.Rows.Add(satir);
            return dt;
        }

        [Fact]
        public void SatisSiparisiAnabirim_IskontolarKalanTutaraZincirlenir()
        {
            var logo = BagliLogo();
            var dt = new DataTable();
            // The anabirim variant reads only 9 columns, with no unit, conversion or note fields.
            for (int i = 0; i < 9; i++) dt.Columns.Add("K" + i, typeof(object));
            dt.Rows.Add("M001", 1, 100.0, "P1", 10, 10, 10, 0, 0);
            using (var kutular = new MesajKutulari())
            {
                Assert.True(logo.satis_siparis_ekle_lobject_anabirim("S004", "MOBİL_P01", DateTime.Today, "", "120.001", "P01", 0, 0, 0, "", dt, false));
                // A Sayi of 0 means the post went through without anything being counted.
                Assert.Equal(0, kutular.Sayi);
            }
            Lines satirlar = Uygulama(logo).Kayitlar.Single().DataFields.FieldByName("TRANSACTIONS").Lines;
            // 100 less 10 %, then 10 % of 90, then 10 % of 81.
            Assert.Equal(new[] { 100d, 10d, 9d, 8.1d }, Enumerable.Range(0, 4).Select(i => Math.Round(Convert.ToDouble(Alan(satirlar[i], "TOTAL")), 6)));
        }

        [Fact]
        public void AlimIadeIrsaliyesi_KesirliMiktarKalirIskontolarKalanTutaraZincirlenir()
        {
            var logo = BagliLogo();
            var dt = new DataTable();
            for (int i = 0; i < 9; i++) dt.Columns.Add("K" + i, typeof(object));
            // The quantity 2.5 is fractional on purpose: the line must keep it as 2.5 and not
            // round it.
            dt.Rows.Add("M001", 2.5, 40.0, "P1", 10, 10, 10, 0, 0);
            using (new MesajKutulari())
            {
                Assert.True(logo.AlimIadeIrsaliyeEklemeLobjectAnabirim_RetKont("I001", new DateTime(2024, 3, 5), "B1", "", "320.001", 0, 0, 0, "", dt));
            }
            Lines satirlar = Uygulama(logo).Kayitlar.Single().DataFields.FieldByName("TRANSACTIONS").Lines;
            Assert.Equal(2.5d, Alan(satirlar[0], "QUANTITY"));
            // 2.5 at 40 is 100; less 10 %, then 10 % of 90, then 10 % of 81.
            Assert.Equal(new[] { 100d, 10d, 9d, 8.1d }, Enumerable.Range(0, 4).Select(i => Math.Round(Convert.ToDouble(Alan(satirlar[i], "TOTAL")), 6)));
        }

        // The sales dispatch, the purchase dispatch without an order and the purchase invoice each chain
        // 10/10/10 % on 100 from what the earlier discounts left: 10, then 10 % of 90, then 10 % of 81.
        [Fact]
        public void IrsaliyeVeFaturaIskontolariKalanTutaraZincirlenir()
        {
            // Builds one 100-priced row with 10/10/10 % discounts. Take trims the row to the
            // column count, so the same values serve the 14-column birimli layout and the 9-column
            // anabirim one.
            DataTable Satirlar(int kolon)
            {
                var dt = new DataTable();
                for (int i = 0; i < kolon; i++) dt.Columns.Add("K" + i, typeof(object));
                dt.Rows.Add(new object[] { "M001", 1, 100.0, "P1", 10, 10, 10, 0, 0, "AD", 1, 1, "", 0 }.Take(kolon).ToArray());
                return dt;
            }
            // The three jobs are delegates so that the same assertions run on each document type.
            var belgeler = new Func<lobjectsdll, bool>[]
            {
                l => l.Satis_Irsaliyesi_Ekle_birimli("I002", "B1", "", new DateTime(2024, 3, 5), "", "120.001", "P01", 0, 0, "", "", Satirlar(14), false, "", "", ""),
                l => l.AlimIrsaliyeEklemeLobjectAnabirim_RetKont("I003", new DateTime(2024, 3, 5), "B1", "", "320.001", 0, 0, 0, false, 0, "", Satirlar(9)),
                l => l.AlimfaturaEklemeLobjectAnabirim_RetKont("AF001", new DateTime(2024, 3, 5), "B1", "", "320.001", 0, 0, 0, false, 0, "", Satirlar(9)),
            };
            foreach (var belge in belgeler)
            {
                // A new connection for each job keeps the records of one job out of the next job's
                // Kayitlar.
                var logo = BagliLogo();
                using (new MesajKutulari())
                {
                    Assert.True(belge(logo));
                }
                Lines satirlar = Uygulama(logo).Kayitlar.Single().DataFields.FieldByName("TRANSACTIONS").Lines;
                Assert.Equal(new[] { 100d, 10d, 9d, 8.1d }, Enumerable.Range(0, 4).Select(i => Math.Round(Convert.ToDouble(Alan(satirlar[i], "TOTAL")), 6)));
            }
        }

        [Fact]
        public void SatisSiparisi_SatirsizPostReddedilirHataDoner()
        {
            var logo = BagliLogo();
            using (var kutular = new MesajKutulari())
            {
                // An empty row table makes the host refuse the post. The job then returns false,
                // and the host's error text, which names MASTER_CODE, is kept in donen_bilgi_hata.
                Assert.False(logo.satis_siparis_ekle_birimli("S002", "B1", DateTime.Today, "", "120.001", "P01", 0, 0, 0, "", SiparisSatirlari(),
                    false, 4, "", 0, 0, "", "", ""));
                Assert.Equal(1, kutular.Sayi);
            }
            Assert.Contains("MASTER_CODE", logo.donen_bilgi_hata);
            // After a failed post the last-saved number stays empty and nothing is recorded.
            Assert.Equal("", logo.LastSavedNumber_satis_siparis_ekle_birimli);
            Assert.Empty(Uygulama(logo).Kayitlar);
        }

        [Fact]
        public void SatisSiparisi_SifirMiktarBirOlurSatirHatasiYazilir()
        {
            var logo = BagliLogo();
            using (new MesajKutulari())
            {
                Assert.True(logo.satis_siparis_ekle_birimli("S003", "B1", DateTime.Today, "", "120.001", "P01", 0, 0, 0, "",
                    SiparisSatirlari(new object[] { "M001", 0, 4.0, "", 0, 0, 0, 0, 0, "AD", 1, 1, 0, "" }), false, 4, "", 0, 0, "", "", ""));
            }
            DataFields satir = Uygulama(logo).Kayitlar.Single().DataFields.FieldByName("TRANSACTIONS").Lines[0];
            Assert.Equal(1d, Alan(satir, "QUANTITY"));
            Assert.Equal(4d, Alan(satir, "TOTAL"));
            Assert.Contains("Miktarı Hatalı", logo.donene_satir_hatasi);
        }

        [Fact]
        public void KrediKartiFisi_MuhasebeHesabiYoksaUyarirFisiKaydeder()
        {
            var logo = BagliLogo();
            using (var kutular = new MesajKutulari())
            {
                // With no SQL connection the accounting-account lookup returns null. This gives
                // one counted message, yet the slip is still posted; LogoSqlTests shows the case
                // where the account is found.
                Assert.True(logo.kredi_karti_fisi_ekleme_retkont(new DateTime(2024, 3, 5, 14, 0, 0), "B8", "", "120.001", "BANKA01", 300d, "V1", "", "P01"));
                Assert.Equal(1, kutular.Sayi);
            }
            Data fis = Uygulama(logo).Kayitlar.Single();
            Assert.Equal(DataObjectType.doARAPVoucher, fis.Tur);
            Assert.Equal(fis.DataFields.FieldByName("NUMBER").Value, logo.SonKayitEdilenKrediKartFisNo);
            DataFields satir = fis.DataFields.FieldByName("TRANSACTIONS").Lines[0];
            Assert.Equal("BANKA01", Alan(satir, "BANKACC_CODE"));
            Assert.Equal(300d, Alan(satir, "CREDIT"));
        }

        [Fact]
        public void BaglantiKes_SonrakiTahsilatReddedilir()
        {
            var logo = BagliLogo();
            // Once baglanti_kes has run, the next collection returns false, counts one message and
            // leaves the number empty.
            logo.baglanti_kes();
            using (var kutular = new MesajKutulari())
            {
                Assert.False(logo.nakit_tahsilat_ekleme_retkont(DateTime.Today, "B7", "", "120.001", "K01", 250d, "", "P01"));
                Assert.Equal(1, kutular.Sayi);
            }
            Assert.Equal("", logo.SonKayitEdilenNakitTahsNo);
        }

        static LobjectYeni BagliLobject()
        {
            var lobject = new LobjectYeni();
            // Connects as "LOGO" with an empty password to firm 1; the remaining arguments are
            // given as they stand.
            lobject.Baglan("LOGO", "", 1, 1, false, false);
            return lobject;
        }

        [Theory]
        [InlineData("LOGO", 1, true)]
        [InlineData("", 1, false)]
        [InlineData("LOGO", 0, false)]
        public void Baglan_KullaniciVeFirmaVerilinceBaglanir(string kullanici, int firma, bool baglanir)
        {
            var lobject = new LobjectYeni();
            lobject.Baglan(kullanici, "", firma, 1, false, false);
            Assert.Equal(baglanir, lobject.Baglandi);
            // A failed connection, from an empty user or a firm of 0, must leave text in
            // SonHataMesajı, and a successful one must leave it empty.
            Assert.Equal(baglanir, string.IsNullOrEmpty(lobject.SonHataMesajı));
        }

        [Fact]
        public void BaglantiKes_SonrakiKayitReddedilir()
        {
            var lobject = BagliLobject();
            Assert.True(lobject.MalzemeEkleme(1, "M100", "Malzeme", "", 18, "", "05", false));
            lobject.BaglantiKes();
            Assert.False(lobject.Baglandi);
            // The same call that saved M100 while connected is refused after BaglantiKes, and
            // Baglandi reads false.
            Assert.False(lobject.MalzemeEkleme(1, "M101", "Malzeme", "", 18, "", "05", false));
        }

        static LobjectYeni.Fatura Fatura()
        {
            var fatura = new LobjectYeni.Fatura { No = "F001", BelgeNo = "B1", Tarih = new DateTime(2024, 3, 5, 9, 0, 0), CariKodu = "120.001", Aciklama = "", GenelVade = "", StKodu = "P01" };
            // The first item is 1 × 100 with 10/10/10 % discounts, so its discount lines are 10, 9
            // and 8.1.
            fatura.Kalemler.Add(new LobjectYeni.FaturaKalem { MalzemeKodu = "M001", Miktar = 1, Fiyat = 100, Brut = 100, Isk1 = 10, Isk2 = 10, Isk3 = 10, Birimkodu = "AD", KdvOrani = 18, Cevrim1 = 1, Cevrim2 = 1, Stkod = "P01" });
            fatura.Kalemler.Add(new LobjectYeni.FaturaKalem { MalzemeKodu = "M002", Miktar = 2, Fiyat = 50, Brut = 100, Birimkodu = "AD", KdvOrani = 18, Cevrim1 = 1, Cevrim2 = 1, Stkod = "P01" });
            // The general discount line is asserted to carry this Tutar, 8.5, as its TOTAL and not
            // a value worked out from the 5 % rate.
            fatura.GenelIndirimler.Add(new LobjectYeni.FaturaGenelIndirimleri { Oran = 5, Tutar = 8.5 });
            return fatura;
        }

        /// <summary>
        /// A faturaturu of 8 records a sales invoice and a faturaturu of 1 a purchase invoice.
        /// </summary>
        [Theory]
        [InlineData(8, DataObjectType.doSalesInvoice)]
        [InlineData(1, DataObjectType.doPurchInvoice)]
        public void FaturaKayitEkle_IskontolarKalanTutaraZincirlenir(int faturaturu, DataObjectType tur)
        {
            var lobject = BagliLobject();
            Assert.True(lobject.FaturaKayitEkle(Fatura(), 0, 0, faturaturu, false));

            Assert.Equal("F001", lobject.KayitNo);
            Data fatura = Uygulama(lobject).Kayitlar.Single();
            Assert.Equal(tur, fatura.Tur);
            Lines satirlar = fatura.DataFields.FieldByName("TRANSACTIONS").Lines;
            // 100 less 10 %, then 10 % of 90, then 10 % of 81.
            Assert.Equal(new[] { 10d, 9d, 8.1d }, new[] { 1, 2, 3 }.Select(i => Math.Round((double)Alan(satirlar[i], "TOTAL"), 6)));
            // Line layout: 0 is M001, 1–3 are its discounts, 4 is M002 and 5 is the general
            // discount.
            Assert.Equal("M002", Alan(satirlar[4], "MASTER_CODE"));
            Assert.Equal(8.5, Alan(satirlar[5], "TOTAL"));
            Assert.Equal(1, Alan(satirlar[5], "DETAIL_LEVEL"));
        }

        [Fact]
        public void FaturaKayitEkle_SatirsizFaturaReddedilirHataDoner()
        {
            var lobject = BagliLobject();
            var fatura = Fatura();
            fatura.Kalemler.Clear();
            fatura.GenelIndirimler.Clear();
            Assert.False(lobject.FaturaKayitEkle(fatura, 0, 0, 8, false));
            // An invoice with no items and no discounts is refused. The host's MASTER_CODE error
            // goes to FaturaKayıtEkleHatasi and no number is set.
            Assert.Contains("MASTER_CODE", lobject.FaturaKayıtEkleHatasi);
            Assert.Equal("", lobject.KayitNo);
            Assert.Empty(Uygulama(lobject).Kayitlar);
        }

        [Fact]
        public void FaturaIptalEt_KayitliFaturaIptalOlurBilinmeyenReferansHataVerir()
        {
            var lobject = BagliLobject();
            Assert.True(lobject.FaturaKayitEkle(Fatura(), 0, 0, 8, false));
            // The reference the host gave the posted invoice is what FaturaIptalEt looks up.
            int referans = (int)Alan(Uygulama(lobject).Kayitlar.Single().DataFields, "INTERNAL_REFERENCE");

            Assert.True(lobject.FaturaIptalEt(referans, false));
            // The cancellation updates the existing record in place: there is still a single
            // record, now with CANCELLED 1 and its number unchanged.
            DataFields iptal = Uygulama(lobject).Kayitlar.Single().DataFields;
            Assert.Equal(1, Alan(iptal, "CANCELLED"));
            Assert.Equal("F001", Alan(iptal, "NUMBER"));
            using (var kutular = new MesajKutulari())
            {
                // A reference that was never posted returns false with one counted message. The
                // error lands in the same FaturaKayıtEkleHatasi field that adding uses.
                Assert.False(lobject.FaturaIptalEt(referans + 1, true));
                Assert.Equal(1, kutular.Sayi);
            }
            Assert.Contains("Ana Hata", lobject.FaturaKayıtEkleHatasi);
        }

        [Fact]
        public void MalzemeFisiEkleme_MalzemeKoduluSatirlaKaydedilir()
        {
            var lobject = BagliLobject();
            var kalemler = new System.Collections.Generic.List<LobjectYeni.MalzemeFisiKalem> { new LobjectYeni.MalzemeFisiKalem { MalzemeKodu = "M001", Miktar = 3, Fiyat = 10, Cevrim1 = 1, Cevrim2 = 1 } };
            Assert.True(lobject.MalzemeFisiEkleme(11, 0, 0, new DateTime(2024, 3, 5), "B1", "", 0, "", kalemler, false, false));

            Data fis = Uygulama(lobject).Kayitlar.Single();
            Assert.Equal(fis.DataFields.FieldByName("NUMBER").Value, lobject.MalzemeFisiEklemeKayitNo);
            // The line total is quantity × price: 3 × 10 = 30.
            Assert.Equal(30d, Alan(fis.DataFields.FieldByName("TRANSACTIONS").Lines[0], "TOTAL"));
        }

        [Fact]
        public void BankaFisiEkleme_SatirIslemNumarasiFisNumarasidir()
        {
            var lobject = BagliLobject();
            var kalemler = new System.Collections.Generic.List<LobjectYeni.BankaFisKalemi> { new LobjectYeni.BankaFisKalemi { Tarih = new DateTime(2024, 3, 5), Trcode = 3, Modulenr = 7, HesapKodu = "B01", Debit = 50, Tutar = 50 } };
            Assert.True(lobject.BankaFisiEkleme(3, 0, 0, new DateTime(2024, 3, 5), "", "", "", kalemler, false, false));

            // The line carries the slip's number as given before posting: "~", the auto-number mark.
            Assert.Equal("~", Alan(Uygulama(lobject).Kayitlar.Single().DataFields.FieldByName("TRANSACTIONS").Lines[0], "TRANNO"));
        }

        [Fact]
        public void SatisFiyatXml_BitisTarihiBaslangicGibiYazilir()
        {
            string klasor = Path.Combine(Path.GetTempPath(), "sellarix_fiyat_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(klasor);
            // For this export, Dosyayol is a folder and the file is created inside it as
            // SatisFiyat.xml.
            var yazici = new LogoXmlWriter { Dosyayol = klasor };
            yazici.Ekle_AktarilacakSatisFiyati(new TXmlFiyat { Kodu = "F1", MalzemeKodu = "M001", Fiyat = 10, Birimkodu = "AD", Baslangictarihi = new DateTime(2024, 1, 2), Bitistarihi = new DateTime(2024, 12, 31) });
            try
            {
                yazici.writeXmlSatisFiyat();

                XElement fiyat = XDocument.Load(Path.Combine(klasor, "SatisFiyat.xml")).Root.Element("PRICE_RECORD");
                Assert.Equal("01.02.2024", (string)fiyat.Element("DATE_STARTED"));
                // Both dates use month.day.year: 2 January 2024 is written as "01.02.2024" and 31
                // December 2024 as "12.31.2024".
                Assert.Equal("12.31.2024", (string)fiyat.Element("DATE_ENDED"));
            }
            finally
            {
                // The temporary folder is removed even when an assertion fails.
                Directory.Delete(klasor, true);
            }
        }

        [Theory]
        [InlineData("M100", true)]
        [InlineData("", false)]
        public void MalzemeEkleme_KodluKartKaydedilirKodsuzReddedilir(string kod, bool kaydedilir)
        {
            var lobject = BagliLobject();
            Assert.Equal(kaydedilir, lobject.MalzemeEkleme(1, kod, "Malzeme", "", 8, "", "05", false));
            if (kaydedilir)
            {
                // A saved card reports its own code as the record number, and the VAT rate passed
                // in (8) is stored as SELVAT.
                Assert.Equal(kod, lobject.MalzemeEklemeKayitNo);
                Assert.Equal(8d, Alan(Uygulama(lobject).Kayitlar.Single().DataFields, "SELVAT"));
            }
            else
            {
                // An empty code is refused, and the host's error, which names CODE, is kept in
                // MalzemeEklemeHatasi.
                Assert.Contains("CODE", lobject.MalzemeEklemeHatasi);
            }
        }

        [Fact]
        public void SatisSiparisiXml_YazilanDosyaGeriOkunur()
        {
            string yol = Path.Combine(Path.GetTempPath(), "sellarix_siparis_" + Guid.NewGuid().ToString("N") + ".xml");
            // Unlike the price export, this Dosyayol is the full path of the file to write.
            var yazici = new LogoXmlWriter { Dosyayol = yol };
            var siparis = new TXmlSiparis { SiparisNo = "S9", BelgeNo = "B9", Tarih = new DateTime(2024, 3, 5), CariKodu = "120.001", StKodu = "P01", OzelKodu = "", OdemeKodu = "", GenelVade = "", Aciklama = "mobil", CariHesapMuhasebeKodu = "" };
            siparis.Kalemler.Add(new SiparisKalem { MalzemeKodu = "M001", Miktar = 10, Fiyat = 10, Brut = 100, Isk1 = 10, Isk2 = 5, Birimkodu = "AD", SatirOdemeKodu = "", Stkod = "P01", Cevrim1 = 1, Cevrim2 = 12 });
            siparis.Kalemler.Add(new SiparisKalem { MalzemeKodu = "M002", Miktar = 1, Fiyat = 7.5, Brut = 7.5, Birimkodu = "AD", SatirOdemeKodu = "", Stkod = "P01", Cevrim1 = 1, Cevrim2 = 1 });
            // An Ekle result of 0 is what a successfully queued order returns here.
            Assert.Equal(0, yazici.Ekle_AktarilacakSatisSiparisi(siparis));
            try
            {
                yazici.writeXmlSatisSiparisi(true);

                XElement fis = XDocument.Load(yol).Root.Element("ORDER_SLIP");
                Assert.Equal("S9", (string)fis.Element("NUMBER"));
                // Unlike the price file, the order date is day.month.year: 5 March 2024 gives
                // "05.03.2024".
                Assert.Equal("05.03.2024", (string)fis.Element("DATE"));
                // The notes are written upper-cased with the current culture.
                Assert.Equal("mobil".ToUpper(System.Globalization.CultureInfo.CurrentCulture), (string)fis.Element("NOTES1"));
                var satirlar = fis.Element("TRANSACTIONS").Elements("TRANSACTION").ToList();
                Assert.Equal(new[] { "0", "2", "2", "0" }, satirlar.Select(s => (string)s.Element("TYPE")));
                // Trace: M001 is 10 × 10 = 100; 10 % gives 10.00; 5 % of the remaining 90 gives
                // 4.50; M002 is 7.50. Totals have two decimals.
                Assert.Equal(new[] { "100.00", "10.00", "4.50", "7.50" }, satirlar.Select(s => (string)s.Element("TOTAL")));
                // The two discount lines, TYPE 2, carry "1" and "2" as their MASTER_CODE.
                Assert.Equal(new[] { "1", "2" }, satirlar.Skip(1).Take(2).Select(s => (string)s.Element("MASTER_CODE")));
                // Cevrim2 = 12 on the first item is written as UNIT_CONV2 "12.00".
                Assert.Equal("12.00", (string)satirlar[0].Element("UNIT_CONV2"));
            }
            finally
            {
                File.Delete(yol);
            }
        }
    }
}

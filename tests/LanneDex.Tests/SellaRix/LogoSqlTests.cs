/*
 * Tests SellaRix jobs and report functions that read item, unit, account, stock-line and invoice
 * data from the LG_001 tables. Every test instance loads the Veriler script into a new in-process
 * TDS server on a port picked at start, and points the static mytype_logo connection at it. Some
 * tests add tables or rows with LoadScript before they act. The posting jobs are checked through
 * the session's Kayitlar, as in LogoBelgeleriTests, while the logo_rapor functions are static and
 * return their values directly. Dispose closes and clears the shared connection before stopping
 * the server.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using SellaRix;
using SqlServerStandIn;
using UnityObjects;
using Xunit;

namespace LanneDex.Tests.LogoNesneleri
{
    /// <summary>
    /// SellaRix's jobs whose values come from the Logo tables (LG_001_*), read through the SQL
    /// Server stand-in with a small company database made here.
    /// </summary>
    [Collection("SellaRix")]
    public class LogoSqlTests : IDisposable
    {
        const string Veriler = @"
CREATE TABLE LG_001_ITEMS (LOGICALREF INT IDENTITY(1,1) PRIMARY KEY, CODE VARCHAR(25), VAT FLOAT, UNITSETREF INT, TRACKTYPE INT, SPECODE VARCHAR(25));
INSERT INTO LG_001_ITEMS (CODE, VAT, UNITSETREF) VALUES ('M001', 8, 1);
CREATE TABLE LG_001_UNITSETL (LOGICALREF INT IDENTITY(1,1) PRIMARY KEY, UNITSETREF INT, CODE VARCHAR(25), MAINUNIT INT, LINENR INT);
INSERT INTO LG_001_UNITSETL (UNITSETREF, CODE, MAINUNIT, LINENR) VALUES (1, 'AD.', 1, 1);
INSERT INTO LG_001_UNITSETL (UNITSETREF, CODE, MAINUNIT, LINENR) VALUES (1, 'KL.', 0, 2);
CREATE TABLE LG_001_ITMUNITA (LOGICALREF INT IDENTITY(1,1) PRIMARY KEY, ITEMREF INT, LINENR INT, CONVFACT1 FLOAT, CONVFACT2 FLOAT);
INSERT INTO LG_001_ITMUNITA (ITEMREF, LINENR, CONVFACT1, CONVFACT2) VALUES (1, 2, 24, 1);
CREATE TABLE LG_001_EMUHACC (LOGICALREF INT IDENTITY(1,1) PRIMARY KEY, CODE VARCHAR(25));
INSERT INTO LG_001_EMUHACC (CODE) VALUES ('102.01');
CREATE TABLE LG_001_BANKACC (LOGICALREF INT IDENTITY(1,1) PRIMARY KEY, CODE VARCHAR(25), CARDTYPE INT);
INSERT INTO LG_001_BANKACC (CODE, CARDTYPE) VALUES ('BANKA01', 5);
CREATE TABLE LG_001_CRDACREF (LOGICALREF INT IDENTITY(1,1) PRIMARY KEY, CARDREF INT, ACCOUNTREF INT, TRCODE INT, TYP INT);
INSERT INTO LG_001_CRDACREF (CARDREF, ACCOUNTREF, TRCODE, TYP) VALUES (1, 1, 18, 8);
CREATE TABLE LG_001_01_STLINE (LOGICALREF INT IDENTITY(1,1) PRIMARY KEY, INVOICEREF INT, STOCKREF INT, IOCODE INT, TRCODE INT, LINETYPE INT, CANCELLED INT,
  SOURCEINDEX INT, DATE_ DATETIME, AMOUNT FLOAT, UINFO1 FLOAT, UINFO2 FLOAT, VATMATRAH FLOAT, CLIENTREF INT);
CREATE TABLE LG_001_CLCARD (LOGICALREF INT IDENTITY(1,1) PRIMARY KEY, CODE VARCHAR(25));
INSERT INTO LG_001_CLCARD (CODE) VALUES ('120.001');
INSERT INTO LG_001_01_STLINE (STOCKREF, IOCODE, TRCODE, LINETYPE, CANCELLED, SOURCEINDEX, DATE_, AMOUNT, UINFO1, UINFO2, VATMATRAH) VALUES (1, 1, 1, 0, 0, 0, '2024-01-10', 8, 1, 1, 32);
INSERT INTO LG_001_01_STLINE (STOCKREF, IOCODE, TRCODE, LINETYPE, CANCELLED, SOURCEINDEX, DATE_, AMOUNT, UINFO1, UINFO2, VATMATRAH) VALUES (1, 1, 1, 0, 0, 0, '2024-02-10', 6, 1, 1, 30);
INSERT INTO LG_001_01_STLINE (STOCKREF, IOCODE, TRCODE, LINETYPE, CANCELLED, SOURCEINDEX, DATE_, AMOUNT, UINFO1, UINFO2, VATMATRAH) VALUES (1, 4, 8, 0, 0, 0, '2024-03-10', 4, 1, 1, 60);
INSERT INTO LG_001_01_STLINE (STOCKREF, IOCODE, TRCODE, LINETYPE, CANCELLED, SOURCEINDEX, DATE_, AMOUNT, UINFO1, UINFO2, VATMATRAH) VALUES (1, 4, 8, 0, 1, 0, '2024-03-11', 5, 1, 1, 60);
INSERT INTO LG_001_01_STLINE (STOCKREF, IOCODE, TRCODE, LINETYPE, CANCELLED, SOURCEINDEX, DATE_, AMOUNT, UINFO1, UINFO2, VATMATRAH) VALUES (1, 1, 1, 0, 0, 1, '2024-02-10', 2, 1, 12, 30);
INSERT INTO LG_001_01_STLINE (INVOICEREF, STOCKREF, CANCELLED) SELECT 1, 2, 0 UNION ALL SELECT 2, 2, 0 UNION ALL SELECT 3, 2, 0 UNION ALL SELECT 4, 2, 0 UNION ALL SELECT 5, 2, 0 UNION ALL SELECT 6, 2, 0;
CREATE TABLE LG_001_01_INVOICE (LOGICALREF INT IDENTITY(1,1) PRIMARY KEY, CLIENTREF INT, TRCODE INT, CANCELLED INT, DATE_ DATETIME, SALESMANREF INT);
INSERT INTO LG_001_01_INVOICE (CLIENTREF, TRCODE, CANCELLED, DATE_) VALUES (1, 8, 0, '2024-03-06');
INSERT INTO LG_001_01_INVOICE (CLIENTREF, TRCODE, CANCELLED, DATE_) VALUES (2, 8, 0, '2024-03-02');
INSERT INTO LG_001_01_INVOICE (CLIENTREF, TRCODE, CANCELLED, DATE_) VALUES (1, 7, 0, '2024-03-03');
INSERT INTO LG_001_01_INVOICE (CLIENTREF, TRCODE, CANCELLED, DATE_) VALUES (3, 3, 0, '2024-03-04');
INSERT INTO LG_001_01_INVOICE (CLIENTREF, TRCODE, CANCELLED, DATE_) VALUES (4, 8, 1, '2024-03-05');
INSERT INTO LG_001_01_INVOICE (CLIENTREF, TRCODE, CANCELLED, DATE_) VALUES (5, 8, 0, '2024-05-01');
";

        /// <summary>
        /// Each test instance gets its own server, so no data carries from one test to the next.
        /// </summary>
        readonly TdsServer sunucu = new TdsServer(null);

        public LogoSqlTests()
        {
            sunucu.LoadScript("LOGO", Veriler);
            // Port 0 lets the server pick a free port, which is then read back from sunucu.Port on
            // the next lines.
            sunucu.Start(0);
            mytype_logo.Sirketno = "001";
            mytype_logo.Donemno = "01";
            mytype_logo.sqlbaglantiayarla("127.0.0.1," + sunucu.Port, "sa", "x", "LOGO");
        }

        public void Dispose()
        {
            // The static connection is closed and nulled before the server stops, so no later test
            // finds it pointing at a stopped server.
            mytype_logo.SqlBaglanti.Close();
            mytype_logo.SqlBaglanti = null;
            sunucu.Dispose();
        }

        static UnityApplication Uygulama(object nesne) =>
            (UnityApplication)nesne.GetType().GetField("unity", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(nesne);

        static lobjectsdll BagliLogo()
        {
            // Unlike the no-SQL tests, workplace and division are left at their defaults.
            var logo = new lobjectsdll();
            logo.baglanti_kurma("LOGO", "", 1, false);
            return logo;
        }

        // With no multiplier the AD unit takes the item's second-unit factor (24); "KL." stays 1:1;
        // another unit puts the row's multiplier on the second unit.
        [Theory]
        [InlineData("AD.", 1d, 24, 1d)]
        [InlineData("KL.", 24d, 1, 1d)]
        [InlineData("PK.", 24d, 1, 24d)]
        public void SatisSiparisi_BirimCevrimleriMalzemeninBirimSetindenGelir(string birim, double carpan, int cevrim1, double cevrim2)
        {
            var logo = BagliLogo();
            var dt = new DataTable();
            for (int i = 0; i < 14; i++) dt.Columns.Add("K" + i, typeof(object));
            // Column K9 holds the unit and K11 the multiplier. VAT_RATE is checked as 8 because it
            // comes from the item's VAT in LG_001_ITEMS.
            dt.Rows.Add("M001", 2, 10.0, "P1", 0, 0, 0, 0, 0, birim, 1, carpan, 0, "");
            Assert.True(logo.satis_siparis_ekle_birimli("S010", "B1", DateTime.Today, "", "120.001", "P01", 0, 0, 0, "", dt, false, 4, "", 0, 0, "", "", ""));

            DataFields satir = Uygulama(logo).Kayitlar.Single().DataFields.FieldByName("TRANSACTIONS").Lines[0];
            Assert.Equal(8, satir.FieldByName("VAT_RATE").Value);
            Assert.Equal(cevrim1, Convert.ToInt32(satir.FieldByName("UNIT_CONV1").Value));
            Assert.Equal(cevrim2, Convert.ToDouble(satir.FieldByName("UNIT_CONV2").Value));
        }

        // An invoice row matched to an open purchase order line with 10/10/10 % order discounts: 1000, then 100, 90 and 81.
        [Fact]
        public void AlimFaturasi_SiparisIskontolariSiparisSatirindanZincirlenir()
        {
            // Adds a purchase order: one line of 10 units totalling 1000, then three 10 % discount
            // lines. The expected invoice totals 1000, 100, 90 and 81 are this order's TOTAL
            // column.
            sunucu.LoadScript("LOGO", @"CREATE TABLE LG_001_PAYPLANS (LOGICALREF INT IDENTITY(1,1) PRIMARY KEY, CODE VARCHAR(25));
CREATE TABLE LG_001_01_ORFLINE (LOGICALREF INT IDENTITY(1,1) PRIMARY KEY, ORDFICHEREF INT, LINENO_ INT, TRCODE INT, LINETYPE INT, STOCKREF INT,
  AMOUNT FLOAT, SHIPPEDAMOUNT FLOAT, UINFO1 FLOAT, UINFO2 FLOAT, TOTAL FLOAT, DISCPER FLOAT, GLOBTRANS INT, PAYDEFREF INT);
INSERT INTO LG_001_01_ORFLINE (ORDFICHEREF, LINENO_, TRCODE, LINETYPE, STOCKREF, AMOUNT, SHIPPEDAMOUNT, UINFO1, UINFO2, TOTAL, DISCPER, GLOBTRANS, PAYDEFREF)
  VALUES (1, 1, 2, 0, 1, 10, 0, 1, 1, 1000, 0, 0, 0), (1, 2, 2, 2, 0, 0, 0, 1, 1, 100, 10, 0, 0), (1, 3, 2, 2, 0, 0, 0, 1, 1, 90, 10, 0, 0), (1, 4, 2, 2, 0, 0, 0, 1, 1, 81, 10, 0, 0);");
            var logo = BagliLogo();
            var dt = new DataTable();
            for (int i = 0; i < 9; i++) dt.Columns.Add("K" + i, typeof(object));
            dt.Rows.Add("M001", 10, 100.0, "P1", 0, 0, 0, 0, 0);
            using (new MesajKutulari())
            {
                // The true argument is what makes the job match the invoice row to the order line
                // here.
                Assert.True(logo.AlimfaturaEklemeLobjectAnabirim_RetKont("AF002", new DateTime(2024, 3, 5), "B1", "", "320.001", 0, 0, 0, true, 0, "", dt));
            }
            Lines satirlar = Uygulama(logo).Kayitlar.Single().DataFields.FieldByName("TRANSACTIONS").Lines;
            Assert.Equal(new[] { 1000d, 100d, 90d, 81d }, Enumerable.Range(0, 4).Select(i => Math.Round(Convert.ToDouble(satirlar[i].FieldByName("TOTAL").Value), 6)));
        }

        // A lot-tracked item's three lots, given with the line (no FIFO lookup), each get their own detail line.
        [Fact]
        public void FaturaLotlu_HerLotKendiDetaySatirinaYazilir()
        {
            // TRACKTYPE is set before connecting, so M001 is already lot-tracked when the invoice
            // is built.
            sunucu.LoadScript("LOGO", "UPDATE LG_001_ITEMS SET TRACKTYPE=1 WHERE CODE='M001';");
            var lobject = new LobjectYeni();
            lobject.Baglan("LOGO", "", 1, 1, false, false);
            var fatura = new LobjectYeni.Fatura { No = "F020", BelgeNo = "B1", Tarih = new DateTime(2024, 3, 5, 9, 0, 0), CariKodu = "120.001", Aciklama = "", GenelVade = "", StKodu = "P01" };
            var kalem = new LobjectYeni.FaturaKalem { MalzemeKodu = "M001", Miktar = 6, Fiyat = 10, Brut = 60, Birimkodu = "AD", KdvOrani = 8, Cevrim1 = 1, Cevrim2 = 1, Stkod = "P01" };
            // Three lots of 2 add up to the line quantity of 6.
            foreach (string lot in new[] { "L1", "L2", "L3" }) kalem.Lotlar.Add(new LobjectYeni.KalemLot { LotKodu = lot, Miktar = 2 });
            fatura.Kalemler.Add(kalem);

            Assert.True(lobject.FaturaKayitEkleLotlu(fatura, 0, 0, 8, false, false));

            Lines lotlar = Uygulama(lobject).Kayitlar.Single().DataFields.FieldByName("TRANSACTIONS").Lines[0].FieldByName("SL_DETAILS").Lines;
            Assert.Equal(new[] { "L1", "L2", "L3" }, Enumerable.Range(0, lotlar.Count).Select(i => (string)lotlar[i].FieldByName("SL_CODE").Value));
        }

        // The AD unit takes the factor of the row's unit line with its fraction: 0.5 × 3.
        [Fact]
        public void GenelFatura_KesirliBirimCevrimiSatiraYazilir()
        {
            sunucu.LoadScript("LOGO", "INSERT INTO LG_001_ITMUNITA (ITEMREF, LINENR, CONVFACT1, CONVFACT2) VALUES (1, 3, 0.5, 3);");
            var logo = BagliLogo();
            var dt = new DataTable();
            for (int i = 0; i < 14; i++) dt.Columns.Add("K" + i, typeof(object));
            // Column K10 is 3 here, the same as the LINENR of the unit line added above. Its
            // factors 0.5 and 3 give the 1.5 checked below.
            dt.Rows.Add("M001", 2, 10.0, "P1", 0, 0, 0, 0, 0, "AD.", 3, 1, "", 0);
            using (new MesajKutulari())
            {
                Assert.True(logo.Genel_Fatura_Ekle_birimli("F010", "B1", DateTime.Today, "", "", "120.001", "P01", 0, 0, "", "", dt, false, "", "", 0, "", 8, false));
            }
            DataFields satir = Uygulama(logo).Kayitlar.Single().DataFields.FieldByName("TRANSACTIONS").Lines[0];
            Assert.Equal(1.5d, Convert.ToDouble(satir.FieldByName("UNIT_CONV1").Value));
        }

        [Fact]
        public void KrediKartiFisi_BankaMuhasebeHesabiSatiraYazilir()
        {
            var logo = BagliLogo();
            using (var kutular = new MesajKutulari())
            {
                Assert.True(logo.kredi_karti_fisi_ekleme_retkont(new DateTime(2024, 3, 5), "B8", "", "120.001", "BANKA01", 300d, "V1", "", "P01"));
                // Account 102.01 is found through CRDACREF, so nothing is counted, unlike the
                // no-SQL test's single message.
                Assert.Equal(0, kutular.Sayi);
            }
            Data fis = Uygulama(logo).Kayitlar.Single();
            Assert.Equal("102.01", fis.DataFields.FieldByName("TRANSACTIONS").Lines[0].FieldByName("BANK_GL_CODE").Value);
        }

        // Distinct customers on uncancelled invoices of the given types in March; none when the item
        // query leaves out the item sold.
        [Theory]
        [InlineData("8,7", "", 2)]
        [InlineData("8,3", "", 3)]
        [InlineData("8,7", "SELECT 1", 0)]
        public void NoktaSayisi_FisTurleriVeMalzemeSorgusunaGoreSayilir(string fisturleri, string stoksorgusu, double beklenen)
        {
            // Trace against Veriler: "8,7" matches clients 1, 2 and 1 in March, which is 2
            // distinct; "8,3" matches clients 1, 2 and 3, which is 3. The cancelled client-4
            // invoice and the May client-5 invoice never count. "SELECT 1" selects item 1, but
            // every invoice line is on item 2, so the result is 0.
            Assert.Equal(beklenen, logo_rapor.nokta_sayisi_getir_firma("001", "01", "", "", "", "", "", "", new DateTime(2024, 3, 1), new DateTime(2024, 3, 31),
                "", "", fisturleri, false, stoksorgusu, "", ""));
        }

        // Entries 8 @ 4 and then 6 @ 5, an exit of 4 (a cancelled exit does not count): stock 10,
        // priced from the newest entry back: (6*5 + 4*4) / 10. Warehouse 1 holds 2 boxes of 12.
        [Fact]
        public void StokVeFifoMaliyeti_AmbarVeIptalSatirlariAyrilir()
        {
            DateTime son = new DateTime(2024, 12, 31);
            // Main warehouse "0": 8 + 6 − 4 = 10, with the cancelled line of 5 left out.
            Assert.Equal(10d, logo_rapor.stok_getir_anabrm("M001", "0", new DateTime(2024, 1, 1), son, false), 6);
            // Adding warehouse 1 brings in 2 × 12 = 24 (UINFO2 12), which gives 34.
            Assert.Equal(34d, logo_rapor.stok_getir_anabrm("M001", "0,1", new DateTime(2024, 1, 1), son, false), 6);
            // The unit prices come from VATMATRAH ÷ AMOUNT on the entries: 32 / 8 = 4 and 30 / 6 =
            // 5. The 10 in stock cost (6 × 5 + 4 × 4) / 10 = 4.6.
            Assert.Equal(4.6d, logo_rapor.MaliyetBulAnabrm_Fifo("0", son, false, "M001", false), 6);
        }

        // A return priced from the customer's first dispatch, with no dispatch of the item to find: the line keeps price 0
        // and the missing price is reported, as when the price list has none.
        [Fact]
        public void SatisIadeFaturasi_IlkGidistenFiyatBulunamazsaBildirilir()
        {
            var logo = BagliLogo();
            var dt = new DataTable();
            for (int i = 0; i < 10; i++) dt.Columns.Add("K" + i, typeof(object));
            // Ten columns, with a price of 0.0, so the price has to be looked up.
            dt.Rows.Add("M001", 1, 0.0, "P1", 0, 0, 0, 0, 0, 0);
            using (new MesajKutulari())
            {
                // The call's result is not checked here; only the line error text is.
                logo.IadefaturaeklemeLobjectAnabirim("R001", new DateTime(2024, 3, 5), "B1", "", "120.001", "", 0, 0, 0, "", true, dt);
                Assert.Contains("Malzeme Fiyatı Logoda Bulunamayan", logo.donene_satir_hatasi);
            }
        }
    }
}

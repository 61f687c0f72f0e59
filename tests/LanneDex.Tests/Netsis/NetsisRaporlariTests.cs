/*
 * Runs NetsisRaporlari's reports and the sqlsorgularım helpers on the fixture's NETSIS database
 * and compares their results with numbers worked out from the rows each test inserts. The
 * constructor points mytype's connection at the fixture. Kart and Hareket insert a stock card and
 * its movements through Calistir, all keyed by the instance's random stock code. Dispose deletes
 * the card, movement, order-line and invoice rows under that code and closes the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using LanneDex.Tests.SqlServer;
using Netsis_Kutuphanesi;
using Xunit;

namespace LanneDex.Tests.NetsisIslemleri
{
    /// <summary>
    /// NetsisRaporlari's SQL reports as 004 calls them, on the SQL Server stand-in's NETSIS database
    /// (schema stubs/SqlServer/Sql/NETSIS.sql); each test writes its own rows under fresh codes.
    /// </summary>
    [Collection("SqlSunucu")]
    public class NetsisRaporlariTests : IDisposable
    {
        /// <summary>
        /// The report date falls after all three movements of StokHareketleri, the last being on 20
        /// February, so reports at this date see them all.
        /// </summary>
        static readonly DateTime Tarih = new DateTime(2024, 3, 1);
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own code: "T" plus the
        /// first 10 of the Guid's 32 hex digits.
        /// </summary>
        readonly string stok = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);

        public NetsisRaporlariTests(SqlSunucuFixture sql)
        {
            // The server is given in SQL Server's "host,port" form so the connection reaches the
            // port the fixture listens on.
            mytype.sqlbaglantiayarla("127.0.0.1," + sql.Sunucu.Port, "sa", "NETSIS", "x");
        }

        public void Dispose()
        {
            // The LIKE prefix also removes the invoices numbered stok+1, stok+2 and stok+3 from
            // the point-count test.
            foreach (string tablo in new[] { "TBLSTHAR", "TBLSIPATRA", "TBLSTSABIT" }) Calistir("DELETE FROM " + tablo + " WHERE STOK_KODU=@P0", stok);
            Calistir("DELETE FROM TBLFATUIRS WHERE FATIRS_NO LIKE @P0", stok + "%");
            mytype.SqlBaglanti.Close();
        }

        static void Calistir(string sql, params object[] degerler)
        {
            SqlCommand komut = new SqlCommand(sql);
            for (int i = 0; i < degerler.Length; i++) komut.Parameters.AddWithValue("@P" + i, degerler[i]);
            Assert.True(sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(komut, false), sql);
        }

        void Kart(string kod1 = "", double agirlik = 0)
        {
            Calistir("INSERT INTO TBLSTSABIT (STOK_KODU,STOK_ADI,DEPO_KODU,KOD_1,BIRIM_AGIRLIK) VALUES (@P0,'Vida',1,@P1,@P2)", stok, kod1, agirlik);
        }

        void Hareket(string stokkodu, double miktar, double fiyat, string gc, DateTime tarih, string fisno = "", string cari = "")
        {
            Calistir("INSERT INTO TBLSTHAR (STOK_KODU,STHAR_GCMIK,STHAR_NF,STHAR_GCKOD,STHAR_HTUR,STHAR_TARIH,DEPO_KODU,SUBE_KODU,FISNO,STHAR_ACIKLAMA,STHAR_FTIRSIP,STHAR_BGTIP) VALUES (@P0,@P1,@P2,@P3,'J',@P4,1,0,@P5,@P6,'1','F')",
                stokkodu, miktar, fiyat, gc, tarih, fisno, cari);
        }

        /// <summary>
        /// In 8 at 4 on 10 January, in 6 at 5 on 10 February, out 4 at 9 on 20 February: 10 on hand
        /// from then on.
        /// </summary>
        void StokHareketleri()
        {
            Kart();
            Hareket(stok, 8, 4, "G", new DateTime(2024, 1, 10));
            Hareket(stok, 6, 5, "G", new DateTime(2024, 2, 10));
            Hareket(stok, 4, 9, "C", new DateTime(2024, 2, 20));
        }

        [Fact]
        public void MaliyetBulAnabrmFifo_StoktakiMiktariEnYeniGirislerdenFiyatlar()
        {
            // FIFO takes the 4 out of the oldest entry, leaving 4 at 4 and 6 at 5: (16 + 30) / 10
            // = 4.6. The outgoing price 9 plays no part.
            StokHareketleri();
            // stock 10: 6 at 5, then 4 of the 8 at 4
            Assert.Equal(4.6, NetsisRaporlari.MaliyetBulAnabrm_Fifo("0", "1", Tarih, true, stok, false, false), 6);
        }

        [Fact]
        public void StokDurumuGetirMiktarAnaBrm_GirisleriEkleyipCikislariDuser()
        {
            StokHareketleri();
            // At 1 March the stock is 8 + 6 - 4 = 10; at 31 January only the first entry counts,
            // giving 8.
            Assert.Equal(10, NetsisRaporlari.StokDurumuGetirMiktarAnaBrm("0", "1", Tarih, true, stok), 6);
            Assert.Equal(8, NetsisRaporlari.StokDurumuGetirMiktarAnaBrm("0", "1", new DateTime(2024, 1, 31), true, stok), 6);
        }

        [Fact]
        public void NoktaSayisiGetirSatisFaturasi_GruptakiStoklariAlanCarileriSayar()
        {
            Kart("GRP" + stok);
            int n = 0;
            // Three invoices, each with one outgoing movement of the grouped card; C2 appears
            // twice, so only 2 distinct customers buy.
            foreach (string cari in new[] { "C1", "C2", "C2" })
            {
                string fisno = stok + (++n);
                Calistir("INSERT INTO TBLFATUIRS (FATIRS_NO,CARI_KODU,FTIRSIP,TIPI,TARIH,SUBE_KODU,PLA_KODU) VALUES (@P0,@P1,'1',2,@P2,0,'S1')", fisno, cari, Tarih);
                Hareket(stok, 1, 10, "C", Tarih, fisno, cari);
            }
            // FormMobilRaporGoruntuleyici: the stock list is a subquery with the firm's tables
            string grup = "SELECT STOK_KODU FROM TBLSTSABIT WHERE KOD_1='GRP" + stok + "'";
            // The invoices carry PLA_KODU 'S1'. With S1 as the last two arguments they count 2
            // customers (C1 and C2); with S2 none match.
            Assert.Equal(2, NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi("0", "", "", "", Tarih, Tarih, "", "", false, grup.Replace("TBL", "NETSIS.DBO.TBL"), "S1", "S1"));
            Assert.Equal(0, NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi("0", "", "", "", Tarih, Tarih, "", "", false, grup.Replace("TBL", "NETSIS.DBO.TBL"), "S2", "S2"));
        }

        [Fact]
        public void SiparisKgBul_SiparisSatirlariniBirimAgirlikIleToplar()
        {
            // Unit weight 2.5. Both order lines use the code as FISNO and STOK_KODU, with account
            // 120.01, so (3 + 1) x 2.5 = 10 and account 120.02 finds no line.
            Kart("", 2.5);
            foreach (double miktar in new[] { 3.0, 1.0 })
                Calistir("INSERT INTO TBLSIPATRA (FISNO,STHAR_ACIKLAMA,STOK_KODU,STHAR_GCMIK) VALUES (@P0,'120.01',@P0,@P1)", stok, miktar);
            Assert.Equal(10, NetsisRaporlari.SiparisKgBul(stok, "120.01"), 6);
            Assert.Equal(0, NetsisRaporlari.SiparisKgBul(stok, "120.02"), 6);
        }

        [Fact]
        public void SqlokuSorgu_SatirYoksaNullVerir()
        {
            Kart();
            Assert.Equal("Vida", sqlsorgularım.sqloku_sorgu("SELECT STOK_ADI FROM TBLSTSABIT WHERE STOK_KODU='" + stok + "'", false));
            // A query that finds no row gives null, not an empty string.
            Assert.Null(sqlsorgularım.sqloku_sorgu("SELECT STOK_ADI FROM TBLSTSABIT WHERE STOK_KODU='yok" + stok + "'", false));
        }

        // A partial collection against a note aligns the ledger dates of its own day only: a 121 entry of another day keeps its date.
        [Fact]
        public void SenedeIstParcaliTahsilatKaydet_BaskaGunun121KaydininTarihiniDegistirmez()
        {
            // These are static fields, so the values stay set for later tests. SirketAc must
            // succeed before the note and collection calls.
            NetOpenIslemleri.netsisVeritabani = "NETSIS";
            NetOpenIslemleri.netsiskulad = "NETSIS";
            NetOpenIslemleri.netsissifre = "x";
            NetOpenIslemleri.netsisSube = 0;
            Assert.True(NetOpenIslemleri.SirketAc(false), MyType.Hata_Mesaj);
            DataTable senetler = new DataTable();
            // Five columns of type object. The row holds a due date one month after Tarih, the
            // amount 500 and three text values.
            for (int i = 0; i < 5; i++) senetler.Columns.Add("K" + i, typeof(object));
            senetler.Rows.Add(Tarih.AddMonths(1), 500, "Banka", "İzmir", "Konak");
            NetOpenIslemleri.MusteriSenediKaydet("120.01", "P1", Tarih, senetler, "");
            // The account is built from this test's code, so its ledger row is the only one the
            // final query reads.
            string hesap = "121." + stok;
            // Ledger date 3 January and document date 2 January, both on another day than the
            // collection date of 1 March.
            Calistir("INSERT INTO TBLMUHAGEC (KOD,TARIH,EVRAKTARIHI) VALUES (@P0,@P1,@P2)", hesap, new DateTime(2024, 1, 3), new DateTime(2024, 1, 2));
            Assert.Equal("000000000000001", NetOpenIslemleri.SenedeIstParcaliTahsilatKaydet("120.01", "Müşteri", "K1", "P1", 200, "000000000000001", Tarih));
            DateTime tarih = Convert.ToDateTime(sqlsorgularım.sqloku_sorgu("SELECT TARIH FROM TBLMUHAGEC WHERE KOD='" + hesap + "'", false));
            // The row is deleted before the assert because Dispose does not touch TBLMUHAGEC; if
            // the date check fails, no row is left behind.
            Calistir("DELETE FROM TBLMUHAGEC WHERE KOD=@P0", hesap);
            Assert.Equal(new DateTime(2024, 1, 3), tarih);
        }
    }
}

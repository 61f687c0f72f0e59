/*
 * Drives NetOpenIslemleri's static document and card jobs through the NetOpenX50 kernel and reads
 * the results back with the kernel's own Fatura and Kasa objects. xUnit builds a new instance for
 * each test, so the constructor resets the shared static login fields and SirketAc runs every
 * time. Tests check both the returned number or flag and the error text the library leaves, either
 * in MyType.Hata_Mesaj or in a per-job field such as faturaKaydetRapor.
 */
using System;
using System.Data;
using NetOpenX50;
using Netsis_Kutuphanesi;
using Xunit;

namespace LanneDex.Tests.NetsisIslemleri
{
    /// <summary>
    /// NetOpenIslemleri's jobs against the NetOpenX50 stand-in; each test opens a fresh company. In the
    /// SQL collection because the library's connection (mytype) is shared with NetsisRaporlariTests.
    /// </summary>
    [Collection("SqlSunucu")]
    public class NetOpenIslemleriTests
    {
        static readonly DateTime Tarih = new DateTime(2024, 3, 5);

        public NetOpenIslemleriTests()
        {
            NetOpenIslemleri.netsisVeritabani = "NETSIS";
            NetOpenIslemleri.netsiskulad = "NETSIS";
            NetOpenIslemleri.netsissifre = "x";
            NetOpenIslemleri.netsisSube = 0;
            // The error text is the assertion message, so a failed open shows its cause.
            Assert.True(NetOpenIslemleri.SirketAc(false), MyType.Hata_Mesaj);
        }

        /// <summary>Grid rows as the document methods read them: 0 stock, 1 quantity, 3 factor, 4 unit, 5 price, 6-11 discounts, 12 due days, 13 warehouse.</summary>
        static DataTable Tablo(params object[][] satirlar)
        {
            // All 14 columns are object-typed and rows may carry fewer values. DataTable fills the
            // rest with DBNull, which is how the second invoice row leaves discounts, due days and
            // warehouse empty.
            DataTable dt = new DataTable();
            for (int i = 0; i < 14; i++) dt.Columns.Add("K" + i, typeof(object));
            foreach (object[] s in satirlar) dt.Rows.Add(s);
            return dt;
        }

        static FatUst Oku(TFaturaTip tip, string no, string cari)
        {
            // Reads the header and then the lines of a saved document, found by number and
            // account, so the returned header carries the document's totals.
            Fatura f = NetOpenIslemleri.kernel.yeniFatura(NetOpenIslemleri.sirket, tip);
            f.OkuUst(no, cari);
            f.OkuKalem();
            return f.Ust();
        }

        static string SatisFaturasi(string cari, string fatno, string serino, DataTable tablo, double genisk1 = 0)
        {
            // Fixes every argument except account, number, series, grid and the first general
            // discount, so all sales invoices in these tests differ only in those.
            return NetOpenIslemleri.faturaKaydet(cari, Tarih, Tarih, "", fatno, serino, "P1", "", 1, tablo, genisk1, 0, 0, "", "", true, false, false, true);
        }

        [Fact]
        public void SirketKapat_KerneliSerbestBirakir_SonraBelgeYazilmaz()
        {
            NetOpenIslemleri.SirketKapat(true);
            Assert.False(MyType.Hata, MyType.Hata_Mesaj);
            // After SirketKapat(true) the save returns an empty number and reports the released
            // kernel; the next test's constructor opens the company again.
            Assert.Equal("", SatisFaturasi("C1", "", "", Tablo(new object[] { "ST1", 1, "", 1, 1, 10 })));
            Assert.Contains("serbest", NetOpenIslemleri.faturaKaydetRapor);
        }

        [Fact]
        public void SirketAc_SirketAdiYoksa_HataBildirir()
        {
            NetOpenIslemleri.netsisVeritabani = "";
            Assert.False(NetOpenIslemleri.SirketAc(false));
            Assert.True(MyType.Hata);
            Assert.Contains("Şirket adı", MyType.Hata_Mesaj);
        }

        [Fact]
        public void SiparisKaydetUrunDepo_GelenSiparislerinGonderdigiSatirlarlaSiparisYazar()
        {
            // FormGelenSiparisler: STOKKOD, MIKTAR, BRM, CARPAN, BRMSIRA, BRMFIYAT, ISK1..6, VADEGUN
            DataTable dt = new DataTable();
            foreach (string k in "STOKKOD,MIKTAR,BRM,CARPAN,BRMSIRA,BRMFIYAT,ISK1,ISK2,ISK3,ISK4,ISK5,ISK6,VADEGUN".Split(',')) dt.Columns.Add(k, typeof(object));
            dt.Rows.Add("ST1", 3, "KOLI", 12, 2, 120, 10, 0, 0, 0, 0, 0, 30);
            // This row has an empty stock code and is left out: the totals below come from the
            // first row alone.
            dt.Rows.Add("", 1, "AD", 1, 1, 5, 0, 0, 0, 0, 0, 0, 0);
            // The number is the series text followed by a zero-padded counter, 15 characters in
            // all: AKTARIM plus 00000001.
            string no = NetOpenIslemleri.siparisKaydetUrunDepo("120.01", DateTime.Now, Tarih, "", "", "AKTARIM", "P1", "Peşin", dt, 5, false, false, "genel", "", "", "", "");
            Assert.Equal("AKTARIM00000001", no);
            FatUst ust = Oku(TFaturaTip.ftSSip, no, "120.01");
            Assert.Equal(5, ust.TopDepo);
            Assert.Equal("genel", ust.EKACK1);
            Assert.Equal(360, ust.BRUTTUTAR, 6);    // 3 boxes × 12 = 36 at 120 / 12 = 10
            Assert.Equal(324, ust.GENELTOPLAM, 6);  // less 10 %
        }

        [Fact]
        public void FaturaKaydet_SatisFaturasiYazar()
        {
            // The first row comes to 2 × 100 less its own 10 % = 180 before the general discount.
            DataTable dt = Tablo(new object[] { "ST1", 2, "", 1, 1, 100, 10, 0, 0, 0, 0, 0, 30, 1 },
                                 new object[] { "ST2", 1, "", 1, 1, 50 });
            string no = SatisFaturasi("120.01", "", "", dt, 20);
            Assert.Equal("AK0000000000001", no);
            Assert.Equal(184, Oku(TFaturaTip.ftSFat, no, "120.01").GENELTOPLAM, 6);  // (180 + 50) less 20 %
        }

        [Theory]
        [InlineData("", "", "AK0000000000001")]
        [InlineData("", "B", "B00000000000001")]
        [InlineData("F-9", "B", "F-9")]
        public void FaturaKaydet_NumaraKurali_AcikNumaraSonraSeriSonraAK(string fatno, string serino, string beklenen)
        {
            // A given number is kept as is. Otherwise the series is padded with zeros to 15
            // characters, and with no series the prefix AK is used.
            Assert.Equal(beklenen, SatisFaturasi("C1", fatno, serino, Tablo(new object[] { "ST1", 1, "", 1, 1, 10 })));
        }

        [Theory]
        [InlineData("", "ST1", "Cari kodu")]
        [InlineData("C1", "", "kalem yok")]
        public void FaturaKaydet_HostunIstedigiAlanEksikse_BosDonerHatayiYazar(string cari, string stok, string hata)
        {
            // A missing account, or a row without a stock code, makes the save return the empty
            // string; the cause goes into faturaKaydetRapor, not an exception.
            Assert.Equal("", SatisFaturasi(cari, "", "", Tablo(new object[] { stok, 1, "", 1, 1, 10 })));
            Assert.Contains(hata, NetOpenIslemleri.faturaKaydetRapor);
        }

        [Fact]
        public void FaturaKaydet_AyniNumaraIkinciKez_Reddedilir()
        {
            Assert.Equal("F1", SatisFaturasi("C1", "F1", "", Tablo(new object[] { "ST1", 1, "", 1, 1, 10 })));
            // A number already in use is refused the same way, with an empty return.
            Assert.Equal("", SatisFaturasi("C1", "F1", "", Tablo(new object[] { "ST1", 1, "", 1, 1, 10 })));
            Assert.Contains("zaten kayıtlı", NetOpenIslemleri.faturaKaydetRapor);
        }

        [Fact]
        public void SatisfaturaSilme_KayitliFaturayiSiler()
        {
            string no = SatisFaturasi("C1", "", "", Tablo(new object[] { "ST1", 1, "", 1, 1, 10 }));
            Assert.True(NetOpenIslemleri.SatisfaturaSilme("C1", no));
            // After deletion, reading the invoice throws a COMException rather than returning an
            // empty header.
            Assert.Throws<System.Runtime.InteropServices.COMException>(() => Oku(TFaturaTip.ftSFat, no, "C1"));
        }

        [Fact]
        public void Stokkaydet_KartYazar_KdvOraniFaturadaKullanilir()
        {
            Assert.Equal("ST1", NetOpenIslemleri.Stokkaydet("ST1", "Vida", 18, 18, 50, 40, 1, 1, 1, 1, "AD", "KOLI", "", "869", "", 0, 1, ""));
            string no = SatisFaturasi("C1", "", "", Tablo(new object[] { "ST1", 2, "", 1, 1, 50 }));
            // The header's KDV of 18 on the 2 × 50 = 100 line matches the 18 given to Stokkaydet,
            // so the invoice takes its tax from the card.
            Assert.Equal(18, Oku(TFaturaTip.ftSFat, no, "C1").KDV, 6);
        }

        [Fact]
        public void CariHesapkaydet_KartYazar_AyniKodIkinciKezReddedilir()
        {
            Assert.Equal("120.01", NetOpenIslemleri.CariHesapkaydet("A", "120.01", "Müşteri", "", "", "", "TR", "", "", "", "", "", "", "", "", false));
            // A second card with the same code returns the empty string and leaves the first card
            // in place.
            Assert.Equal("", NetOpenIslemleri.CariHesapkaydet("A", "120.01", "Başka", "", "", "", "TR", "", "", "", "", "", "", "", "", false));
        }

        [Fact]
        public void CariHesapTahsilatKaydet_FisNumarasiVerir_KasaSilmeIptalEder()
        {
            string fis = NetOpenIslemleri.CariHesapTahsilatKaydet("120.01", "Müşteri", "K1", "P1", 250, "", Tarih, false);
            // The first receipt gets number 1, padded to 15 digits.
            Assert.Equal("000000000000001", fis);
            Assert.True(NetOpenIslemleri.KasaTahsilatOdemeSilme("120.01", fis, "K1"));
            Kasa kasa = NetOpenIslemleri.kernel.yeniKasa(NetOpenIslemleri.sirket);
            Assert.False(kasa.kayitOku(TOkumaTipi.otAc, "FISNO='" + fis + "'"));
        }

        [Fact]
        public void CariHesapTahsilatKaydet_KasaKoduYoksa_BosDonerHatayiYazar()
        {
            Assert.Equal("", NetOpenIslemleri.CariHesapTahsilatKaydet("120.01", "Müşteri", "", "P1", 250, "", Tarih, false));
            // Cash receipts keep their error in CariHesapTahsilatKaydetLastError, not in
            // faturaKaydetRapor.
            Assert.Contains("Kasa kodu", NetOpenIslemleri.CariHesapTahsilatKaydetLastError);
        }

        [Fact]
        public void AmbarTransferKaydet_DepolarArasiFisYazar()
        {
            string no = NetOpenIslemleri.AmbarTransferKaydet("", Tarih, "", "T", "P1", "", 2, 1, Tablo(new object[] { "ST1", 4, "", 1, 1, 7.5 }), "", "");
            Assert.Equal("T00000000000001", no);
            // 4 units at 7.5 give 30, and the transfer is read back as an ftLokalDepo document
            // with no account.
            Assert.Equal(30, Oku(TFaturaTip.ftLokalDepo, no, "").GENELTOPLAM, 6);
        }

        [Fact]
        public void DekontKaydet_NumarasizdaSeridekiSiradakiNumarayiAlir()
        {
            // With -1 as the number, each voucher of series A takes the next free number, 1 and
            // then 2; a given number such as 7 is kept as is.
            Assert.Equal("1", NetOpenIslemleri.DekontKaydet("A", Tarih, Tarih.AddDays(3), -1, 100, "120.01", "C", "B", "", "P1", ""));
            Assert.Equal("2", NetOpenIslemleri.DekontKaydet("A", Tarih, Tarih, -1, 100, "100.01", "M", "A", "", "P1", ""));
            Assert.Equal("7", NetOpenIslemleri.DekontKaydet("A", Tarih, Tarih, 7, 100, "100.01", "M", "A", "", "P1", ""));
        }

        [Fact]
        public void MusteriCekiKaydet_CeklerTekBordroyaYazilir()
        {
            DataTable cekler = new DataTable();
            for (int i = 0; i < 6; i++) cekler.Columns.Add("K" + i, typeof(object));
            cekler.Rows.Add(Tarih.AddMonths(1), 500, "İzmir", "Banka", "123", "TR00");
            cekler.Rows.Add(Tarih.AddMonths(2), 700, "İzmir", "Banka", "124", "TR00");
            Assert.Equal("000000000000001", NetOpenIslemleri.MusteriCekiKaydet("120.01", "P1", Tarih, cekler, false));
            // Both cheques in the table go on one slip, so each call uses one slip number, not one
            // per cheque.
            Assert.Equal("000000000000002", NetOpenIslemleri.MusteriCekiKaydet("120.01", "P1", Tarih, cekler, false));
        }

        [Fact]
        public void KurKaydet_AyniGunIkinciKurHostHatasiylaCagirana_Ulasir()
        {
            NetOpenIslemleri.KurKaydet(Tarih, 1, 30.1, 30.3);
            NetOpenIslemleri.KurKaydet(Tarih.AddDays(1), 1, 30.2, 30.4);
            // Rates on two different dates are accepted. A second rate for the same currency on
            // the same date, here five hours later, throws a COMException out of KurKaydet.
            Assert.Throws<System.Runtime.InteropServices.COMException>(() => NetOpenIslemleri.KurKaydet(Tarih.AddHours(5), 1, 31, 31));
        }

        [Theory]
        [InlineData("120.01", true, "")]
        [InlineData("", false, "Cari kodu")]
        public void CariDevirKaydet_CariKoduGerekir(string cari, bool beklenen, string hata)
        {
            // With an empty account code the method returns false and leaves the cause in
            // CariDevirKaydetLastError.
            Assert.Equal(beklenen, NetOpenIslemleri.CariDevirKaydet(cari, Tarih, "D1", -250, false));
            Assert.Contains(hata, NetOpenIslemleri.CariDevirKaydetLastError);
        }
    }
}

/*
 * Tests the incoming-orders screen FormGelenSiparisler. Each test writes a mobile order through
 * Siparis, opens the screen with Ekran.Ac, focuses that order's row and runs the transfer, cancel
 * or line-delete handler. It then checks the result for the TicariProgramTuru chosen (5, 3, 4, 1
 * or 2) and the fiche number written back to NETSISFISNO. Rows of ST_TABLO_AKTARIMNOSABLON give a
 * rep's prefix, last number and total length, and ST_TABLO_KULLANICI gives the rep's AKTARIMDEPO.
 * FormMenu switches are static and outlive a test, so the split-transfer flag is reset in a
 * finally.
 */
using System;
using System.IO;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using LanneDex.SatisOtomasyonSistemi;
using LanneDex.Tests.Start;
using Xunit;
using static LanneDex.Tests.Start.Yansima;

namespace LanneDex.Tests.ScreensSatis
{
    /// <summary>
    /// Shares the "Start" fixture with the other screen tests; they run one after another over the
    /// same databases.
    /// </summary>
    [Collection("Start")]
    public class GelenSiparislerTests
    {
        readonly BaslangicFixture fx;

        public GelenSiparislerTests(BaslangicFixture fx)
        {
            this.fx = fx;
            fx.Ayarla();
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            // Every test starts with the active user allowed to transfer orders.
            FormMenu.AktifKullanici.SiparisAktarimYetkisi = true;
        }

        /// <summary>
        /// Writes an order header with fiche number M1, DURUMU 1 and fixed totals (net 100), then
        /// one line per stock code with quantity 2, unit price 50 and net 100. A code given twice
        /// makes two lines, and the header id from SCOPE_IDENTITY is returned.
        /// </summary>
        int Siparis(string plasiyer, string cari, params string[] stoklar)
        {
            int id = Convert.ToInt32(fx.Deger("OtomasyonSistemleri", "INSERT INTO ST_TABLO_SIPARISFIS (TARIH,FISNO,STKOD,CARIKOD,BRUT,NET,KDV,GENELTOP,ACIKLAMA,DURUMU) " +
                "VALUES (GETDATE(),'M1','" + plasiyer + "','" + cari + "',100,100,18,118,'mobil',1); SELECT SCOPE_IDENTITY()"));
            foreach (string s in stoklar)
                fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_SIPARISDETAY (FISID,STOKKOD,MIKTAR,BRM,BRMSIRA,CARPAN,BRMFIYAT,BRUT,ISKTUT,NET,KDV,TOPLAM,ISK1,ISK2,ISK3,ISK4,ISK5,ISK6,VADEGUN) VALUES (" + id + ",'" + s + "',2,'AD',1,1,50,100,0,100,18,118,0,0,0,0,0,0,0)");
            return id;
        }

        /// <summary>
        /// Finds the grid row whose Id is the order's id; First throws InvalidOperationException
        /// when the order is not listed.
        /// </summary>
        static int Satir(GridView v, int id) => Enumerable.Range(0, v.DataRowCount).First(i => Convert.ToInt32(v.GetRowCellValue(i, "Id")) == id);

        /// <summary>
        /// Opens the screen, focuses the order and returns its row handle; the form comes back
        /// through out so the caller disposes it.
        /// </summary>
        int Ac(out FormGelenSiparisler f, int id)
        {
            f = Ekran.Ac<FormGelenSiparisler>("Gelen Siparişler");
            var v = Alan<GridView>(f, "gridViewSiparisler");
            return v.FocusedRowHandle = Satir(v, id);
        }

        // Vega: the listed order is transferred under the rep's number template and marked transferred; the list then drops it.
        [Fact]
        public void SiparisListelenirVeVegayaAktarilir()
        {
            FormMenu.TicariProgramTuru = 5;
            // Template prefix V, last number 5 and length 6 give the next number 6 padded to
            // V00006; the rep's AKTARIMDEPO 3 is the branch checked below.
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_AKTARIMNOSABLON (PLASIYERKODU,ONEK,SONSAYI,UZUNLUK) VALUES ('10','V',5,6); INSERT INTO ST_TABLO_KULLANICI (KODU,KULLAD,AD,AKTARIMDEPO) VALUES ('10','p10','Plasiyer','3')");
            int id = Siparis("10", "C1", "S1", "S2");
            using (var f = Ekran.Ac<FormGelenSiparisler>("Gelen Siparişler"))
            {
                var v = Alan<GridView>(f, "gridViewSiparisler");
                v.FocusedRowHandle = Satir(v, id);
                // Focusing the order fills the lines grid with its two lines, S1 and S2.
                Assert.Equal(2, Alan<GridView>(f, "gridViewKalemler").DataRowCount);
                Olay(f, "aktarToolStripMenuItem_Click");
                // Last is the order just transferred; FisNo, SubeNo 3 and its two lines are
                // checked.
                var sip = VegaLibrary.VegaInsert.Siparisler.Last();
                Assert.Equal("V00006", sip.FisNo);
                Assert.Equal(3, sip.SubeNo);
                Assert.Equal(2, sip.Kalemler.Rows.Count);
                Assert.Equal("V00006", fx.Deger("OtomasyonSistemleri", "SELECT NETSISFISNO FROM ST_TABLO_SIPARISFIS WHERE ID=" + id));
                // The template's last number moves from 5 to 6, so the next transfer takes V00007.
                Assert.Equal(6, Convert.ToInt32(fx.Deger("OtomasyonSistemleri", "SELECT SONSAYI FROM ST_TABLO_AKTARIMNOSABLON WHERE PLASIYERKODU='10'")));
                Assert.DoesNotContain(Enumerable.Range(0, v.DataRowCount), i => Convert.ToInt32(v.GetRowCellValue(i, "Id")) == id);
            }
        }
    
        // Netsis: the order goes through NetOpenX as one sales order; its number is written back.
        [Fact]
        public void SiparisNetsiseAktarilir()
        {
            FormMenu.TicariProgramTuru = 3;
            // Branch 0 is the Netsis branch for sales transfers in this test.
            FormMenu.AktifKullanici.NetsisSatisAktarimSubesi = "0";
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_KULLANICI (KODU,KULLAD,AD,AKTARIMDEPO) VALUES ('N1','n1','Plasiyer','1')");
            int id = Siparis("N1", "120.01", "S1");
            using (var m = new Mesajlar())
            {
                Ac(out FormGelenSiparisler f, id);
                // using disposes the form right after the transfer handler has run.
                using (f) Olay(f, "aktarToolStripMenuItem_Click");
                Assert.Empty(m.Metinler);
            }
            // Success is checked on the mobile table: NETSISAKTARIM 1 and a non-empty fiche
            // number.
            Assert.Equal(1, Convert.ToInt32(fx.Deger("OtomasyonSistemleri", "SELECT NETSISAKTARIM FROM ST_TABLO_SIPARISFIS WHERE ID=" + id)));
            Assert.NotEqual("", fx.Deger("OtomasyonSistemleri", "SELECT NETSISFISNO FROM ST_TABLO_SIPARISFIS WHERE ID=" + id).ToString());
        }

        // Netsis, split by the stock's group: the selector's prompt text left as the delivery account reaches the order as
        // no account, as on the whole-order path.
        [Fact]
        public void NetsisParcaliAktarimdaSevkiyatSecimMetniCariOlmaz()
        {
            FormMenu.TicariProgramTuru = 3;
            FormMenu.SirketNo = FormMenu.TicariSqlDatabaseName = "NETSIS";
            FormMenu.BaglantilariAyarla();
            FormMenu.AktifKullanici.NetsisSatisAktarimSubesi = "0";
            // KOD_1 G1 gives the stock a group, so the split transfer has a group to split by.
            fx.Sql("NETSIS", "INSERT INTO TBLSTSABIT (STOK_KODU,STOK_ADI,KOD_1) VALUES ('SP1','Parçalı','G1')");
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_KULLANICI (KODU,KULLAD,AD,AKTARIMDEPO) VALUES ('N2','n2','Plasiyer','1')");
            int id = Siparis("N2", "120.01", "SP1");
            // TESLIMCARI holds the selector's prompt text, not an account code.
            fx.Sql("OtomasyonSistemleri", "UPDATE ST_TABLO_SIPARISFIS SET TESLIMCARI='Sevkiyat Hesabı Seçiniz' WHERE ID=" + id);
            FormMenu.SatisSiparisiParcalanipAktarilsin = 1;
            try
            {
                Ac(out FormGelenSiparisler f, id);
                using (f) Olay(f, "aktarToolStripMenuItem_Click");
            }
            finally { FormMenu.SatisSiparisiParcalanipAktarilsin = 0; }
            // The order is read back through the NetOpenX kernel by the number written back and
            // account 120.01; its CARI_KOD2 must be empty.
            var siparis = Netsis_Kutuphanesi.NetOpenIslemleri.kernel.yeniFatura(Netsis_Kutuphanesi.NetOpenIslemleri.sirket, NetOpenX50.TFaturaTip.ftSSip);
            siparis.OkuUst(fx.Deger("OtomasyonSistemleri", "SELECT NETSISFISNO FROM ST_TABLO_SIPARISFIS WHERE ID=" + id).ToString(), "120.01");
            Assert.Equal("", siparis.Ust().CARI_KOD2);
        }

        // Logo by SQL: a slip with one line per item is written to ORFICHE/ORFLINE and its net total summed from the lines.
        [Fact]
        public void SiparisLogoyaSqlIleAktarilir()
        {
            FormMenu.TicariProgramTuru = 4;
            // Item LS1 uses unit set 7, whose ADET line is the unit a written order line can refer
            // to.
            fx.Sql("LOGO", "INSERT INTO LG_001_CLCARD (CODE,DEFINITION_) VALUES ('L1','Logo Cari'); INSERT INTO LG_001_ITEMS (CODE,NAME,CARDTYPE,UNITSETREF) VALUES ('LS1','Malzeme',1,7); INSERT INTO LG_001_UNITSETL (CODE,UNITSETREF,LINENR) VALUES ('ADET',7,1)");
            // Prefix LS, last number 0 and length 6 give LS plus 4 digits, LS0001.
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_AKTARIMNOSABLON (PLASIYERKODU,ONEK,SONSAYI,UZUNLUK) VALUES ('L9','LS',0,6)");
            // LS1 given twice gives two lines of net 100 each, while the header's net is 100.
            int id = Siparis("L9", "L1", "LS1", "LS1");
            Ac(out FormGelenSiparisler f, id);
            using (f) Olay(f, "aktarToolStripMenuItem_Click");
            int fis = Convert.ToInt32(fx.Deger("LOGO", "SELECT LOGICALREF FROM LG_001_01_ORFICHE WHERE FICHENO='LS0001'"));
            Assert.Equal(2, fx.Sql("LOGO", "SELECT * FROM LG_001_01_ORFLINE WHERE ORDFICHEREF=" + fis + " AND LINETYPE=0").Rows.Count);
            // TRNET 200 is the sum of the two line nets, not the header's 100.
            Assert.Equal(200.0, Convert.ToDouble(fx.Deger("LOGO", "SELECT TRNET FROM LG_001_01_ORFICHE WHERE LOGICALREF=" + fis)));
            Assert.Equal("LS0001", fx.Deger("OtomasyonSistemleri", "SELECT NETSISFISNO FROM ST_TABLO_SIPARISFIS WHERE ID=" + id));
        }

        // Logo by SQL: an order with an item unknown to Logo writes no slip, so the next attempt can take the same number.
        [Fact]
        public void LogoyaSqlIleBilinmeyenUrunluSiparisFisYazmaz()
        {
            FormMenu.TicariProgramTuru = 4;
            // LS2 exists in the LOGO item table; YOK2, used as the second line below, does not.
            fx.Sql("LOGO", "INSERT INTO LG_001_CLCARD (CODE,DEFINITION_) VALUES ('L2','Logo Cari 2'); INSERT INTO LG_001_ITEMS (CODE,NAME,CARDTYPE,UNITSETREF) VALUES ('LS2','Malzeme',1,7)");
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_AKTARIMNOSABLON (PLASIYERKODU,ONEK,SONSAYI,UZUNLUK) VALUES ('L8','LU',0,6)");
            int id = Siparis("L8", "L2", "LS2", "YOK2");
            using (var m = new Mesajlar())
            {
                Ac(out FormGelenSiparisler f, id);
                using (f) Olay(f, "aktarToolStripMenuItem_Click");
                // The message names the unknown item code.
                Assert.Contains(m.Metinler, s => s.Contains("YOK2"));
            }
            // No slip carries LU0001, so the number stays free for the next attempt.
            Assert.Equal(0, fx.Sql("LOGO", "SELECT * FROM LG_001_01_ORFICHE WHERE FICHENO='LU0001'").Rows.Count);
        }

        // Cancelling hides the order from the list; restoring makes it valid again; a line deleted after the confirmation leaves the lines.
        [Fact]
        public void SiparisIptalEdilirGeriAlinirKalemSilinir()
        {
            FormMenu.TicariProgramTuru = 5;
            int id = Siparis("10", "C1", "S1", "S2");
            using (new Mesajlar())
            {
                int satir = Ac(out FormGelenSiparisler f, id);
                using (f)
                {
                    var kalemler = Alan<GridView>(f, "gridViewKalemler");
                    // Focuses the first of the two lines before deleting it; one line remains.
                    kalemler.FocusedRowHandle = 0;
                    Olay(f, "simpleButtonKalemsil_Click");
                    Assert.Equal(1, kalemler.DataRowCount);
                    // Cancelling sets DURUMU to 0 in the mobile table.
                    Olay(f, "iptalEtToolStripMenuItem_Click");
                    Assert.Equal(0, Convert.ToInt32(fx.Deger("OtomasyonSistemleri", "SELECT DURUMU FROM ST_TABLO_SIPARISFIS WHERE ID=" + id)));
                    // Cancelled orders are listed only with this box ticked and after a refresh,
                    // so the order can be focused again.
                    Alan<DevExpress.XtraEditors.CheckEdit>(f, "checkEditIptalleridelistele").Checked = true;
                    Olay(f, "yenileToolStripMenuItem_Click");
                    var v = Alan<GridView>(f, "gridViewSiparisler");
                    v.FocusedRowHandle = Satir(v, id);
                    // The cancelled row shows İptal in its Durumu column.
                    Assert.Equal("İptal", v.GetFocusedRowCellValue("Durumu"));
                    // Restoring sets DURUMU back to 1.
                    Olay(f, "iptaldenGeriAlToolStripMenuItem_Click");
                    Assert.Equal(1, Convert.ToInt32(fx.Deger("OtomasyonSistemleri", "SELECT DURUMU FROM ST_TABLO_SIPARISFIS WHERE ID=" + id)));
                }
            }
        }

        // A cancelled order is not transferred: the single transfer says why.
        [Fact]
        public void IptalSiparisAktarilmaz()
        {
            FormMenu.TicariProgramTuru = 5;
            int id = Siparis("10", "C1", "S1");
            fx.Sql("OtomasyonSistemleri", "UPDATE ST_TABLO_SIPARISFIS SET DURUMU=0 WHERE ID=" + id);
            // The count of Vega orders before the attempt; it must be unchanged at the end.
            int once = VegaLibrary.VegaInsert.Siparisler.Count;
            using (var m = new Mesajlar())
            {
                FormGelenSiparisler f = Ekran.Ac<FormGelenSiparisler>("Gelen Siparişler");
                using (f)
                {
                    // The box is ticked and the list refreshed so the cancelled order can be
                    // focused at all.
                    Alan<DevExpress.XtraEditors.CheckEdit>(f, "checkEditIptalleridelistele").Checked = true;
                    Olay(f, "yenileToolStripMenuItem_Click");
                    var v = Alan<GridView>(f, "gridViewSiparisler");
                    v.FocusedRowHandle = Satir(v, id);
                    Olay(f, "aktarToolStripMenuItem_Click");
                }
                Assert.Contains(m.Metinler, t => t.Contains("İptal Edilmiş Sipariş Aktarılamaz"));
            }
            Assert.Equal(once, VegaLibrary.VegaInsert.Siparisler.Count);
        }
    
        // Logo objects: the order is posted as a sales order through the ERP's object API under the rep's number.
        [Fact]
        public void SiparisLogoNesneleriyleAktarilir()
        {
            FormMenu.TicariProgramTuru = 1;
            // Account with ACCEPTEINV 0 and item with VAT 18 and unit set 7 for the object-based
            // transfer.
            fx.Sql("LOGO", "INSERT INTO LG_001_CLCARD (CODE,DEFINITION_,ACCEPTEINV) VALUES ('L2','Logo Cari 2',0); INSERT INTO LG_001_ITEMS (CODE,NAME,CARDTYPE,UNITSETREF,VAT) VALUES ('LO1','Nesne Malzeme',1,7,18)");
            // Prefix LO, last number 4 and length 6 give LO0005; the rep's warehouse is 2.
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_AKTARIMNOSABLON (PLASIYERKODU,ONEK,SONSAYI,UZUNLUK) VALUES ('O1','LO',4,6); INSERT INTO ST_TABLO_KULLANICI (KODU,KULLAD,AD,AKTARIMDEPO) VALUES ('O1','o1','Plasiyer','2')");
            int id = Siparis("O1", "L2", "LO1");
            using (var m = new Mesajlar())
            {
                Ac(out FormGelenSiparisler f, id);
                using (f) Olay(f, "aktarToolStripMenuItem_Click");
                Assert.Empty(m.Metinler);
            }
            Assert.Equal("LO0005", fx.Deger("OtomasyonSistemleri", "SELECT NETSISFISNO FROM ST_TABLO_SIPARISFIS WHERE ID=" + id));
        }

        // Logo objects: a rep with no transfer warehouse gets the message and the order stays untransferred; with the
        // lines sorted by item name the order goes out with its line.
        [Fact]
        public void LogoNesneleriAktarimDeposuVeAdaGoreSiralama()
        {
            FormMenu.TicariProgramTuru = 1;
            fx.Sql("LOGO", "INSERT INTO LG_001_CLCARD (CODE,DEFINITION_,ACCEPTEINV) VALUES ('L3','Logo Cari 3',0); INSERT INTO LG_001_ITEMS (CODE,NAME,CARDTYPE,UNITSETREF,VAT) VALUES ('LO3','Sıralı Malzeme',1,7,18)");
            // O3 has a number template but no ST_TABLO_KULLANICI row, so no transfer warehouse; O4
            // has warehouse 2 and prefix LE.
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_AKTARIMNOSABLON (PLASIYERKODU,ONEK,SONSAYI,UZUNLUK) VALUES ('O3','LD',0,6),('O4','LE',0,6); INSERT INTO ST_TABLO_KULLANICI (KODU,KULLAD,AD,AKTARIMDEPO) VALUES ('O4','o4','Plasiyer','2')");
            int depsuz = Siparis("O3", "L3", "LO3"), sirali = Siparis("O4", "L3", "LO3");
            using (var m = new Mesajlar())
            {
                Ac(out FormGelenSiparisler f, depsuz);
                using (f) Olay(f, "aktarToolStripMenuItem_Click");
                Assert.Contains(m.Metinler, t => t.Contains("Kullanıcı Aktarım Deposu Tanımlanmamış"));
                // Cleared so the check after the second transfer sees only its own messages.
                m.Metinler.Clear();
                // f is reused for a new form; the first one was already disposed by its using.
                Ac(out f, sirali);
                Alan<DevExpress.XtraEditors.ComboBoxEdit>(f, "comboBoxEditKalemSiralama").SelectedIndex = 2;
                using (f) Olay(f, "aktarToolStripMenuItem_Click");
                Assert.Empty(m.Metinler);
            }
            // ISNULL maps a never-set flag to 0, so an untouched order reads as untransferred.
            Assert.Equal(0, Convert.ToInt32(fx.Deger("OtomasyonSistemleri", "SELECT ISNULL(NETSISAKTARIM,0) FROM ST_TABLO_SIPARISFIS WHERE ID=" + depsuz)));
            // O4's first number, last number 0 plus one padded to LE0001.
            Assert.Equal("LE0001", fx.Deger("OtomasyonSistemleri", "SELECT NETSISFISNO FROM ST_TABLO_SIPARISFIS WHERE ID=" + sirali));
        }

        // Logo XML: a fractional quantity (a weight) reaches the order line as given.
        [Fact]
        public void LogoXmlSiparisindeKesirliMiktarKorunur()
        {
            FormMenu.TicariProgramTuru = 2;
            // The XmlOut folder under the startup path is created before the transfer.
            Directory.CreateDirectory(Path.Combine(System.Windows.Forms.Application.StartupPath, "XmlOut"));
            fx.Sql("LOGO", "INSERT INTO LG_001_CLCARD (CODE,DEFINITION_) VALUES ('L4','Logo Cari 4'); INSERT INTO LG_001_ITEMS (CODE,NAME,CARDTYPE,UNITSETREF,VAT) VALUES ('LX1','Tartılı',1,7,18)");
            fx.Sql("OtomasyonSistemleri", "INSERT INTO ST_TABLO_AKTARIMNOSABLON (PLASIYERKODU,ONEK,SONSAYI,UZUNLUK) VALUES ('X1','LX',0,6); INSERT INTO ST_TABLO_KULLANICI (KODU,KULLAD,AD,AKTARIMDEPO) VALUES ('X1','x1','Plasiyer','1')");
            int id = Siparis("X1", "L4", "LX1");
            // The helper writes quantity 2; it is raised to 2.5 afterwards to give a fractional
            // quantity.
            fx.Sql("OtomasyonSistemleri", "UPDATE ST_TABLO_SIPARISDETAY SET MIKTAR=2.5 WHERE FISID=" + id);
            using (var m = new Mesajlar())
            {
                Ac(out FormGelenSiparisler f, id);
                using (f)
                {
                    Olay(f, "aktarToolStripMenuItem_Click");
                    // The writer held in the form's Logoxml field keeps the orders in
                    // aktarilacakSiparisler; the single line's Miktar must be 2.5.
                    var siparisler = Alan<System.Collections.Generic.List<SellaRix.TXmlSiparis>>(Alan<SellaRix.LogoXmlWriter>(f, "Logoxml"), "aktarilacakSiparisler");
                    Assert.Equal(2.5, siparisler.Single().Kalemler.Single().Miktar);
                }
            }
        }

        // The orders grid gets its room under the filter bar, the lines grid the larger part beside the results box.
        [Fact]
        public void SiparisIzgarasiGorunur()
        {
            using (var f = Ekran.Ac<FormGelenSiparisler>("Gelen Siparişler"))
            {
                // The orders grid must be over 150 pixels high, and the lines grid more than twice
                // as wide as groupControl1.
                Assert.True(Alan<DevExpress.XtraGrid.GridControl>(f, "gridControlSiparisler").Height > 150);
                Assert.True(Alan<DevExpress.XtraGrid.GridControl>(f, "gridControlKalemler").Width > 2 * Alan<System.Windows.Forms.Control>(f, "groupControl1").Width);
            }
        }
    }
}

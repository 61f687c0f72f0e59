using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using LanneDex.ExceldenSiparisAktarim;
using LanneDex.Perakende;
using LanneDex.Tests.Start;
using Xunit;
using static LanneDex.Tests.Start.Yansima;

namespace LanneDex.Tests.ScreensSatis
{
    [Collection("Start")]
    public class PerakendeTests
    {
        readonly BaslangicFixture fx;

        public PerakendeTests(BaslangicFixture fx)
        {
            this.fx = fx;
            fx.Ayarla();
            FormMenu.AktifKullanici = fx.Kullanici("ali");
        }

        // The fiscal register (at the IP box's 127.0.0.1): a cash sale is printed and closed; the Z report is printed from a new window, as the sales screen opens one per job.
        [Fact]
        public void HuginSatisVeZRaporu()
        {
            using (var m = new Mesajlar())
            using (var f = Ekran.Ac<FormHuginOnlineEntegrasyon>("Hugin Yeni Nesil Araçlar"))
            {
                Assert.Equal("127.0.0.1", Alan<TextBox>(f, "txtTCPIP").Text);
                f.SatisYap(new List<HuginUrun> { new HuginUrun { Barkod = "869", UrunAdi = "Su", DepartmanNo = 1, Fiyat = 2.5m, Miktar = 4 } }, true, false, 10m, false);
                Assert.StartsWith("FİŞ KAPAT", f.Printer.GetLastLog());
                Assert.EndsWith("|0|0|1", f.Printer.GetLastLog());
            }
            using (var z = Ekran.Ac<FormHuginOnlineEntegrasyon>("Hugin Yeni Nesil Araçlar"))
            {
                z.ZRaporAl(true);
                Assert.StartsWith("Z RAPORU", z.Printer.GetLastLog());
            }
        }

        // Excel order import: the layout settings are written to the settings file (the OLE DB mapping store is absent under Mono).
        [Fact]
        public void ExcelAktarimAyarlariKaydedilir()
        {
            using (var f = Ekran.Ac<Frm_aktarim2>("Sipariş Aktarım 2-Dorteria"))
            {
                Alan<TextBox>(f, "textBoxKalembaslangici").Text = "7";
                Alan<TextBox>(f, "textBoxMagaza").Text = "B3";
                Olay(f, "buttonKaydet_Click");
            }
            var ini = new Kutuphanem.IniFile { path = FormMenu.inifile_path };
            Assert.Equal("7", ini.IniReadValue("Siparisparam2", "kalembaslangic"));
            Assert.Equal("B3", ini.IniReadValue("Siparisparam2", "magaza"));
        }
    
        // An order workbook's numeric cells reach the detail grid as numbers: the unit price shows in N2, the quantity is a number.
        // The screen's load stops at the OLE DB mapping store (absent under Mono) before it reads the cell parameters; the test
        // lets the screen live on past that error, as the program's error dialog does, and sets the parameters itself.
        [Fact]
        public void ExcelSiparisDetayiSayilariBicimler()
        {
            string klasor = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(klasor);
            using (var z = new Ionic.Zip.ZipFile())
            {
                z.AddEntry("xl/workbook.xml", "<workbook xmlns='http://schemas.openxmlformats.org/spreadsheetml/2006/main' xmlns:r='http://schemas.openxmlformats.org/officeDocument/2006/relationships'><sheets><sheet name='S' sheetId='1' r:id='r1'/></sheets></workbook>");
                z.AddEntry("xl/_rels/workbook.xml.rels", "<Relationships xmlns='http://schemas.openxmlformats.org/package/2006/relationships'><Relationship Id='r1' Target='worksheets/sheet1.xml'/></Relationships>");
                z.AddEntry("xl/worksheets/sheet1.xml", "<worksheet xmlns='http://schemas.openxmlformats.org/spreadsheetml/2006/main'><sheetData><row r='1'><c r='A1' t='inlineStr'><is><t>Şube</t></is></c></row>"
                    + "<row r='2'><c r='A2' t='inlineStr'><is><t>K1</t></is></c><c r='C2'><v>2.5</v></c><c r='E2'><v>12.3456</v></c></row></sheetData></worksheet>");
                z.Save(Path.Combine(klasor, "siparis.xlsx"));
            }
            System.Threading.ThreadExceptionEventHandler devam = (s, e) => { };
            Application.ThreadException += devam;
            try
            {
                using (var m = new Mesajlar())
                using (var f = Ekran.Ac<Frm_aktarim2>("Sipariş Aktarım 2-Dorteria"))
                {
                    AlanYaz(f, "ParamKalemBaslangici", 2);
                    AlanYaz(f, "ParammagazAlani", "A1");
                    AlanYaz(f, "ParamSiparisNo", "B1");
                    AlanYaz(f, "ParamTarihAlan", "C1");
                    AlanYaz(f, "Paramsutunlar", new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 });
                    Frm_aktarim2.siparis_klasor_yol = klasor;
                    Cagir(f, "klasorlistele");
                    var liste = Alan<DataGridView>(f, "dataGrid_liste");
                    liste.CurrentCell = liste.Rows[0].Cells[0];
                    Olay(f, "dataGrid_liste_SelectionChanged");
                    var detay = Alan<DataGridView>(f, "dataGrid_detay");
                    Assert.Equal(12.3456.ToString("N2"), detay.Rows[0].Cells[4].FormattedValue);
                    Assert.IsType<double>(detay.Rows[0].Cells[2].Value);
                }
            }
            finally
            {
                Application.ThreadException -= devam;
                Directory.Delete(klasor, true);
            }
        }

        // Wincor: the day's POS sales of a register are posted to Logo as one retail invoice of the register's customer; when the
        // day's invoice stands twice in Logo, "Mükerrerleri Sil" cancels the later one.
        [Fact]
        public void WincorSatislariLogoyaAktarilir()
        {
            string gun = System.DateTime.Today.ToString("yyyy-MM-dd");
            fx.Sql("WINCORPOS", "INSERT INTO POS_TRAN_HEADERS (BRANCH_CODE,TRANSACTION_DATE,POS_ID,DOC_PTR) VALUES (1,'" + gun + "',9,1); INSERT INTO POS_TRAN_ITEMS (BRANCH_CODE,TRANSACTION_DATE,POS_ID,DOC_PTR,ITEM_CODE,QUANTITY,NET_VALUE_VAT) VALUES (1,'" + gun + "',9,1,'869W',3,30)");
            WincorParametresi();
            fx.Sql("OtomasyonSistemleri", "INSERT INTO PerakendeKasalar (No,Adi,Kodu,CariKodu,AmbarKodu) VALUES (9,'Kasa 9','K9','120.9','0')");
            fx.Sql("LOGO", "INSERT INTO LG_001_ITEMS (CODE,NAME,CARDTYPE) VALUES ('WM1','Kasa Malzeme',1)");
            fx.Sql("LOGO", "INSERT INTO LG_001_UNITBARCODE (BARCODE,ITEMREF) VALUES ('869W',(SELECT MAX(LOGICALREF) FROM LG_001_ITEMS))");
            using (var m = new Mesajlar())
            using (var f = Ekran.Ac<FormWincorAktarim>("Wincor Kasa Aktarım"))
            {
                var aktar = Alan<DevExpress.XtraEditors.SimpleButton>(f, "simpleButtonAktar");
                Olay(f, "simpleButtonAktar_Click");
                for (int i = 0; i < 200 && !aktar.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                var sonuc = Alan<ListBox>(f, "listBoxSonuc").Items.Cast<string>().ToList();
                Assert.Contains("W9" + System.DateTime.Today.ToString("yyyyMMdd") + " Logoya aktarıldı.", sonuc);
                var satis = (System.Data.DataTable)Alan<DevExpress.XtraGrid.GridControl>(f, "gridControlKasa").DataSource;
                Assert.Equal("WM1", satis.Rows[0]["MalzemeKodu"]);

                // The transfer again (Logo's invoice table had no row for it yet), then both invoices as Logo lists them.
                int ilk = Referans(f);
                Olay(f, "simpleButtonAktar_Click");
                for (int i = 0; i < 200 && !aktar.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                int ikinci = Referans(f);
                string belge = "W9" + System.DateTime.Today.ToString("yyyyMMdd");
                fx.Sql("LOGO", "INSERT INTO LG_001_01_INVOICE (LOGICALREF,CANCELLED,DATE_,DOCODE) VALUES (" + ilk + ",0,'" + gun + "','" + belge + "'),(" + ikinci + ",0,'" + gun + "','" + belge + "')");
                var sil = Alan<DevExpress.XtraEditors.SimpleButton>(f, "simpleButtonsil");
                Olay(f, "simpleButtonsil_Click");
                for (int i = 0; i < 200 && !sil.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.Contains(belge + " mükerrer fatura iptal edildi.", Alan<ListBox>(f, "listBoxSonuc").Items.Cast<string>());
                var iptal = Unity(f).NewDataObject(UnityObjects.DataObjectType.doSalesInvoice);
                Assert.True(iptal.Read(ikinci));
                Assert.Equal(1, iptal.DataFields.FieldByName("CANCELLED").Value);
            }
        }

        // The form's last Logo session, and the reference of the invoice it posted.
        static UnityObjects.UnityApplication Unity(FormWincorAktarim f) => Alan<UnityObjects.UnityApplication>(Alan<SellaRix.LobjectYeni>(f, "lobject"), "unity");

        static int Referans(FormWincorAktarim f) => (int)Unity(f).Kayitlar.Last().DataFields.FieldByName("INTERNAL_REFERENCE").Value;

        // The Wincor parameters name the stand-in's WINCOR (main) and WINCORPOS (transactions) databases.
        void WincorParametresi()
        {
            if (fx.Sql("OtomasyonSistemleri", "SELECT Id FROM PerakendeParametre WHERE Turu=1").Rows.Count == 0)
                fx.Sql("OtomasyonSistemleri", "INSERT INTO PerakendeParametre (Turu,SqlName,SqlDatabase1,SqlDatabase2,SqlUserName,SqlUserPass) VALUES (1,'127.0.0.1," + fx.Sunucu.Port + "','WINCOR','WINCORPOS','sa','x')");
        }

        // Wincor: a Logo item changed since the last transfer becomes a POS stock card (VAT group from OPERATION_PARAMS, price ×100);
        // the day's POS payments are summed per register and pay type, and the POS report sums the day's receipts.
        [Fact]
        public void WincorMalzemeTahsilatVeKasaRaporu()
        {
            string gun = "'" + System.DateTime.Today.ToString("yyyy-MM-dd") + "'";
            fx.Sql("LOGO", "INSERT INTO LG_001_ITEMS (CODE,NAME,CARDTYPE,VAT,ACTIVE,CAPIBLOCK_CREADEDDATE) VALUES ('WM2','Kasa Malı 2',1,18,0,'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            fx.Sql("LOGO", "INSERT INTO LG_001_UNITBARCODE (BARCODE,ITEMREF,LINENR) VALUES ('869M',(SELECT MAX(LOGICALREF) FROM LG_001_ITEMS),1)");
            fx.Sql("LOGO", "INSERT INTO LG_001_PRCLIST (CARDREF,PTYPE,PRICE,INCVAT) VALUES ((SELECT MAX(LOGICALREF) FROM LG_001_ITEMS),2,12.5,1)");
            fx.Sql("WINCOR", "INSERT INTO OPERATION_PARAMS (VAT_0,VAT_1,VAT_2) VALUES (0,8,18); INSERT INTO CODE_CASHTRAN_CATEGORY (TYPE,EXPLAIN) VALUES (0,'Nakit')");
            fx.Sql("WINCORPOS", "INSERT INTO POS_TRAN_HEADERS (BRANCH_CODE,TRANSACTION_DATE,POS_ID,DOC_PTR,CASHIER_ID,TOT_NET_VALUE,TOTAL_VAT,TOT_GROSS_VALUE_VAT,LINE_DISCOUNTS_VAT) VALUES (1," + gun + ",7,1,3,100,18,120,2);" +
                "INSERT INTO POS_TRAN_PAYMENTS (BRANCH_CODE,TRANSACTION_DATE,POS_ID,DOC_PTR,PAY_TYPE,PAY_AMOUNT) VALUES (1," + gun + ",7,1,0,118)");
            WincorParametresi();
            using (var m = new Mesajlar())
            using (var f = Ekran.Ac<FormWincorAktarim>("Wincor Kasa Aktarım"))
            {
                var sonuc = Alan<ListBox>(f, "listBoxSonuc");
                Olay(f, "simpleButtonListele_Click");
                for (int i = 0; i < 200 && !sonuc.Items.Cast<string>().Any(s => s.EndsWith("malzeme kartı kasaya aktarıldı.")); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                var kart = fx.Sql("WINCOR", "SELECT EXPLAIN,SELL_VAT_GRP,CURRENCY_SELL_PRICE,VAT_INCLUDED_FLAGS FROM STOCK_CARDS WHERE CODE='869M'");
                Assert.True(kart.Rows.Count == 1, string.Join(" ", m.Metinler));
                Assert.Equal("Kasa Malı 2", kart.Rows[0]["EXPLAIN"]);
                Assert.Equal(2, System.Convert.ToInt32(kart.Rows[0]["SELL_VAT_GRP"]));
                Assert.Equal(1250.0, System.Convert.ToDouble(kart.Rows[0]["CURRENCY_SELL_PRICE"]));

                Olay(f, "simpleButtonTahsilatListele_Click");
                var tahsilat = ((System.Data.DataTable)Alan<DevExpress.XtraGrid.GridControl>(f, "gridControlKasaTahsilatlari").DataSource).Select("PosId=7").Single();
                Assert.Equal("Nakit", tahsilat["Ödeme Türü Yazı"]);
                Assert.Equal(118.0, System.Convert.ToDouble(tahsilat["Tutar"]));

                Olay(f, "simpleButtonRaporla_Click");
                var rapor = ((System.Data.DataTable)Alan<DevExpress.XtraGrid.GridControl>(f, "gridControlKasaRAporwincor").DataSource).Select("Pos='7'").Single();
                Assert.Equal(100.0, System.Convert.ToDouble(rapor["Net Toplam"]));
                Assert.Equal(118.0, System.Convert.ToDouble(rapor["Genel Toplam"]));
            }
        }
    }
}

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
    
        // Wincor: the day's POS sales of a register are posted to Logo as one retail invoice of the register's customer.
        [Fact]
        public void WincorSatislariLogoyaAktarilir()
        {
            fx.Sunucu.LoadScript("WINCORPOS", "CREATE TABLE [dbo].[POS_TRAN_HEADERS] ([BRANCH_CODE] int NULL, [TRANSACTION_DATE] datetime NULL, [POS_ID] int NULL, [DOC_PTR] int NULL)\nGO\n" +
                "CREATE TABLE [dbo].[POS_TRAN_ITEMS] ([BRANCH_CODE] int NULL, [TRANSACTION_DATE] datetime NULL, [POS_ID] int NULL, [DOC_PTR] int NULL, [ITEM_CODE] nvarchar(50) NULL, [QUANTITY] float NULL, [NET_VALUE_VAT] float NULL)");
            string gun = System.DateTime.Today.ToString("yyyy-MM-dd");
            fx.Sql("WINCORPOS", "INSERT INTO POS_TRAN_HEADERS VALUES (1,'" + gun + "',9,1); INSERT INTO POS_TRAN_ITEMS VALUES (1,'" + gun + "',9,1,'869W',3,30)");
            if (fx.Sql("OtomasyonSistemleri", "SELECT Id FROM PerakendeParametre WHERE Turu=1").Rows.Count == 0)
                fx.Sql("OtomasyonSistemleri", "INSERT INTO PerakendeParametre (Turu,SqlName,SqlDatabase1,SqlDatabase2,SqlUserName,SqlUserPass) VALUES (1,'127.0.0.1," + fx.Sunucu.Port + "','WINCOR','WINCORPOS','sa','x')");
            fx.Sql("OtomasyonSistemleri", "INSERT INTO PerakendeKasalar (No,Adi,Kodu,CariKodu,AmbarKodu) VALUES (9,'Kasa 9','K9','120.9','0')");
            fx.Sql("LOGO", "INSERT INTO LG_001_ITEMS (CODE,NAME,CARDTYPE) VALUES ('WM1','Kasa Malzeme',1)");
            fx.Sql("LOGO", "INSERT INTO LG_001_UNITBARCODE (BARCODE,ITEMREF) VALUES ('869W',(SELECT MAX(LOGICALREF) FROM LG_001_ITEMS))");
            fx.Sunucu.LoadScript("WINCOR", "CREATE TABLE [dbo].[STOCK_CARDS] ([ID] int NULL, [CODE] nvarchar(50) NULL)");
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
            }
        }
    }
}

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LanneDex.GiderTakipleriFirmaKonsolu;
using LanneDex.OnlineMutabakat;
using LanneDex.Tests.Start;
using SeltaNo;
using Xunit;
using static LanneDex.Tests.Start.Yansima;

namespace LanneDex.Tests.ScreensOzelRapor
{
    /// <summary>The firm console on a firm whose field query and detail query read the test sales table; the reconciliation settings.</summary>
    [Collection("Start")]
    public class FirmaKonsoluTests : IDisposable
    {
        public FirmaKonsoluTests(BaslangicFixture fx)
        {
            fx.Ayarla();
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            RaporMotoruTests.TestTablosu();
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) if (f.Name.StartsWith("Form")) f.Dispose();
        }

        const string AylikSorgu = "SELECT Tutar FROM TestRaporSatis WHERE Tarih BETWEEN @bas AND @bit";

        static int Firma(string ad, string veritabani = null)
        {
            DateTime aybasi = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            using (var c = new OtomasyonSistemleriEntities())
            {
                if (!c.FirmaKonsolMainSorguParametre.Any())
                {
                    c.FirmaKonsolMainSorguParametre.Add(new FirmaKonsolMainSorguParametre { Name = "bas", Type = "System.DateTime", Deger = "A1" });
                    c.FirmaKonsolMainSorguParametre.Add(new FirmaKonsolMainSorguParametre { Name = "bit", Type = "System.DateTime", Deger = "A2" });
                }
                var f = c.Firmalar.Add(new Firmalar { FirmaAdi = ad, AlanSorgu1 = AylikSorgu, StokKodSorgusu = "", SubeKoduNetsis = "", DepoKodu = "", DatabaseName = veritabani, SubeId = 0 });
                c.SaveChanges();
                c.FirmaKarlilikTablosu.Add(new FirmaKarlilikTablosu { FirmaId = f.Id, Baslangic = aybasi, Bitis = aybasi.AddMonths(1).AddDays(-1), NetKar = 123, BrutKar = 200 });
                c.FirmaKonsolDetay.Add(new FirmaKonsolDetay { FirmaId = f.Id, Adi1 = "Satışlar", Sorgu1 = AylikSorgu, RaporTuru1 = 0 });
                c.SaveChanges();
                return f.Id;
            }
        }

        // The console shows each firm's stored monthly profit and its field query's total for the month; the first
        // detail button, clicked on the form, runs the firm's detail query in a report window.
        [Fact]
        public void KonsolFirmaninAyliklariniGosterirVeDetayRaporunuAcar()
        {
            Firma("Alfa Ltd");
            var f = new FormFirmalarMain();
            f.Show();
            DataTable t = (DataTable)Alan<DevExpress.XtraGrid.GridControl>(f, "gridControl1").DataSource;
            int satir = t.Rows.IndexOf(t.Rows.Cast<DataRow>().Single(r => r["FirmaAdi"].ToString() == "Alfa Ltd"));
            Assert.Equal(350m, t.Rows[satir]["Alan1"]);
            Assert.Equal(123m, t.Rows[satir]["NetKar"]);

            Alan<DevExpress.XtraGrid.Views.Layout.LayoutView>(f, "layoutView").FocusedRowHandle = satir;
            // The detail buttons sit in a strip on the form, captioned after the focused firm's details.
            f.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(b => b.Text == "Satışlar").PerformClick();
            var rapor = Application.OpenForms.OfType<RaporlamaSistemi.FormReporDataView>().Last();
            Assert.Equal(2, ((DataTable)Alan<DevExpress.XtraGrid.GridControl>(rapor, "gridControl1").DataSource).Rows.Count);
        }

        // "Profitability for all firms" runs each firm's net profitability for the month (Logo or Netsis sales) and
        // stores it in FirmaKarlilikTablosu, each window closing itself.
        [Theory]
        [InlineData(1, "001")]
        [InlineData(3, "NETSIS")]
        public void TumFirmalarKarlilikHesabiAyinSatiriniYazar(int ticariProgramTuru, string sirket)
        {
            int id = Firma("Karlılık " + sirket, ticariProgramTuru == 3 ? sirket : "LOGO");
            FormMenu.TicariProgramTuru = ticariProgramTuru;
            FormMenu.SirketNo = sirket;
            using (new Onaylayici())
            using (var f = new FormFirmalarMain()) Cagir(f, "navBarItemKarlilikAnaliziTum_LinkClicked", null, null);
            DateTime aybasi = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            using (var c = new OtomasyonSistemleriEntities())
                Assert.NotNull(c.FirmaKarlilikTablosu.Where(k => k.FirmaId == id && k.Baslangic == aybasi).Select(k => k.GuncellemeTarihi).Single());
        }

        // The definition editor lists the firms with their queries and the console's parameter rows.
        [Fact]
        public void TanimEkraniFirmalariVeSorgulariniListeler()
        {
            Firma("Gama AŞ");
            var f = new FormFirmalarDesinger();
            f.Show();
            DataTable t = (DataTable)Alan<DevExpress.XtraGrid.GridControl>(f, "gridControlKonsol").DataSource;
            Assert.Equal(AylikSorgu, t.Rows.Cast<DataRow>().Single(r => r["FirmaAdi"].ToString() == "Gama AŞ")["AlanSorgu1"]);
            DataTable p = (DataTable)Alan<DevExpress.XtraGrid.GridControl>(f, "gridControlParametre").DataSource;
            Assert.Contains(p.Rows.Cast<DataRow>(), r => r["Name"].ToString() == "bas" && r["Deger"].ToString() == "A1");
        }

        // Reconciliation settings of a type are saved and read back; type 1 shows the current-account letter only.
        [Fact]
        public void MutabakatParametreleriKaydedilirVeOkunur()
        {
            var f = new FormOnlineMutabakatParametreleri { GelenTur = 1 };
            f.Show();
            Alan<TextEdit>(f, "textEditMailServer").Text = "127.0.0.1";
            Alan<TextEdit>(f, "textEditPort").Text = "25";
            Alan<TextEdit>(f, "textEditMailYaziAna").Text = "Sayın {0}, bakiyeniz ektedir.";
            Olay(f, "simpleButtonKaydet_Click");
            using (var c = new OtomasyonSistemleriEntities()) Assert.Equal("25", c.OnlineMutabakatParametreleri.Single(p => p.Turu == 1).MailPort);

            var g = new FormOnlineMutabakatParametreleri { GelenTur = 1 };
            g.Show();
            Assert.Equal("127.0.0.1", Alan<TextEdit>(g, "textEditMailServer").Text);
            Assert.Equal("Sayın {0}, bakiyeniz ektedir.", Alan<TextEdit>(g, "textEditMailYaziAna").Text);
            Assert.False(Alan<TextEdit>(g, "textEditMailYaziAnaBaBs").Visible);
        }

        // The settings as the menu opens them (type 0), saved a second time, are still read back on the next opening.
        [Fact]
        public void MutabakatParametreleriIkinciKayittanSonraDaOkunur()
        {
            var f = new FormOnlineMutabakatParametreleri();
            f.Show();
            Alan<TextEdit>(f, "textEditPort").Text = "587";
            Olay(f, "simpleButtonKaydet_Click");

            var g = new FormOnlineMutabakatParametreleri();
            g.Show();
            Alan<TextEdit>(g, "textEditPort").Text = "465";
            Olay(g, "simpleButtonKaydet_Click");

            var h = new FormOnlineMutabakatParametreleri();
            h.Show();
            Assert.Equal("465", Alan<TextEdit>(h, "textEditPort").Text);
        }
    }
}

/*
 * Drives the reporting screens against rows seeded into the LOGO and OtomasyonSistemleri
 * databases, then checks what each screen bound to its grid, table or labels. Each test seeds its
 * data, opens a screen with Ekran.Ac by its menu caption, and sets inputs through private fields
 * reached by name with Yansima. It then runs the report through a named handler or method and
 * asserts on the resulting DataTable, DataGridView or text. Screens that finish their work later
 * are polled with Application.DoEvents, at most 400 times 50 ms (about 20 seconds), before
 * asserting. The "Start" collection makes xUnit run these tests one after another, and the
 * constructor and Dispose wrap every test.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;
using LanneDex.Raporlama_Sistemi;
using LanneDex.Tests.ScreensSatis;
using LanneDex.Tests.Start;
using Xunit;

namespace LanneDex.Tests.ScreensRaporlama
{
    /// <summary>Screens on the Logo company (the shipped settings): receivables aging and the stock console's saved filters.</summary>
    [Collection("Start")]
    public class LogoRaporlariTests : IDisposable
    {
        readonly BaslangicFixture fx;

        /// <summary>
        /// xUnit builds a new instance for every test, so these steps run before each one. Because
        /// AktifKullanici is static, the "brut" user set by the gross profit test goes back to
        /// "ali" for the next test.
        /// </summary>
        public LogoRaporlariTests(BaslangicFixture fx)
        {
            this.fx = fx;
            fx.Ayarla();
            FormMenu.AktifKullanici = fx.Kullanici("ali");
        }

        public void Dispose()
        {
            // xUnit calls this after each test. The namespace match is exact, so only forms in the
            // same namespace as FormRaporlamaFiltre are closed, and forms in any other namespace,
            // sub-namespaces included, stay open. ToArray copies the list first, because closing a
            // form changes Application.OpenForms while it is being enumerated.
            foreach (Form f in Application.OpenForms.OfType<Form>().Where(f => f.GetType().Namespace == typeof(FormRaporlamaFiltre).Namespace).ToArray()) f.Close();
        }

        /// <summary>Open debts by due date: 0-30 days 100, 31-60 days 60 (80 less 20 paid), older than 180 days 30; offset against the balance newest first when asked.</summary>
        [Theory]
        [InlineData(false, 190, 100, 60, 30)]
        [InlineData(true, 120, 100, 20, 0)]
        public void Yaslandirma_VadeTarihineGoreGunDilimleri(bool bakiyeyeGoreKapat, double bakiye, double d30, double d60, double eski)
        {
            // Each case gets its own code, YS1 without offsetting and YS2 with it, so the Single
            // lookup below finds exactly one card per case.
            string kod = "YS" + (bakiyeyeGoreKapat ? 2 : 1);
            fx.Sql("LOGO", "INSERT INTO LG_001_CLCARD(CODE,DEFINITION_,ACTIVE,CARDTYPE) VALUES('" + kod + "','Yaşlı Cari',0,3)");
            int refNo = Convert.ToInt32(fx.Deger("LOGO", "SELECT LOGICALREF FROM LG_001_CLCARD WHERE CODE='" + kod + "'"));
            // Turns "days ago" into an ISO date string, for example gun(45) is today minus 45
            // days, used for both DATE_ and PROCDATE.
            Func<int, string> gun = g => DateTime.Today.AddDays(-g).ToString("yyyy-MM-dd");
            // Three SIGN 0 debts fall into distinct buckets: 100 at 10 days, 80 with 20 paid (60
            // open) at 45 days, and 30 at 200 days. The 500 row with SIGN 1 at 5 days appears in
            // no expected bucket. GNTOTCL carries the balance as a debit. With bakiye 120 and
            // offsetting on, the newest debt takes 100 of it, the 45-day debt takes the remaining
            // 20, and nothing is left for the 200-day debt, giving 100, 20, 0.
            fx.Sql("LOGO", "INSERT INTO LG_001_01_PAYTRANS(CARDREF,SIGN,CANCELLED,TOTAL,PAID,DATE_,PROCDATE) VALUES(" +
                refNo + ",0,0,100,0,'" + gun(10) + "','" + gun(10) + "'),(" + refNo + ",0,0,80,20,'" + gun(45) + "','" + gun(45) + "'),(" + refNo + ",0,0,30,0,'" + gun(200) + "','" + gun(200) + "')," +
                "(" + refNo + ",1,0,500,0,'" + gun(5) + "','" + gun(5) + "');" +
                "INSERT INTO LV_001_01_GNTOTCL(CARDREF,TOTTYP,DEBIT,CREDIT) VALUES(" + refNo + ",1," + bakiye + ",0)");
            FormYaslandirmaAnalizi form = Ekran.Ac<FormYaslandirmaAnalizi>("Cari Hesap Yaşlandırma Analizi");
            // Selecting the due-date option makes the days count from the debt dates seeded above.
            Yansima.Alan<RadioButton>(form, "radioButtonvade").Checked = true;
            Yansima.Alan<DevExpress.XtraEditors.CheckEdit>(form, "checkEditKapanmamisKapat").Checked = bakiyeyeGoreKapat;
            Yansima.Olay(form, "simpleButtonRaporla_Click");
            DataTable t = (DataTable)Yansima.Alan<DevExpress.XtraGrid.GridControl>(form, "gridControl1").DataSource;
            // The row is matched by card code, so cards left by other data in the report do not
            // matter.
            DataRow r = t.Rows.Cast<DataRow>().Single(x => (string)x["CariKodu"] == kod);
            // The columns are compared in order. The 61-90, 91-120 and 121-180 buckets must be 0
            // because no debt is 61 to 180 days old (the debts are 10, 45 and 200 days old).
            Assert.Equal(new[] { d30, d60, 0, 0, 0, eski }, new[] { "0-30 Gün", "31-60 Gün", "61-90 Gün", "91-120 Gün", "121-180 Gün", "180 Günden Eski" }.Select(k => Convert.ToDouble(r[k])));
            // The button must be enabled again once the click handler has returned.
            Assert.True(Yansima.Alan<DevExpress.XtraEditors.SimpleButton>(form, "simpleButtonRaporla").Enabled);
        }

        /// <summary>The bank console's three panels, each set to firm 1 period 1 on its settings tab, show a bank's balance (500 in less
        /// 200 out) and its credit (10,000 drawn less 2,500 repaid).</summary>
        [Fact]
        public void BankaKonsolu_PanellerBankaBakiyesiniGosterir()
        {
            string bugun = "'" + DateTime.Today.ToString("yyyy-MM-dd") + "'";
            // Firm 1 and period 1 are seeded so that the panels' company and period lookups can
            // take the value 1 below.
            fx.Sql("LOGO", "INSERT INTO L_CAPIFIRM(NR,NAME) VALUES(1,'Banka Firma');INSERT INTO L_CAPIPERIOD(NR,FIRMNR,ACTIVE) VALUES(1,1,1);" +
                "INSERT INTO LG_001_BNCARD(CODE,DEFINITION_,ACTIVE) VALUES('BNK1','Konsol Bankası',0)");
            object banka = fx.Deger("LOGO", "SELECT LOGICALREF FROM LG_001_BNCARD WHERE CODE='BNK1'");
            // The CARDTYPE 1 account gets a 500 line with SIGN 0 and a 200 line with SIGN 1. Its
            // expected Bakiye is 500 - 200 = 300.
            fx.Sql("LOGO", "INSERT INTO LG_001_BANKACC(CODE,CARDTYPE,BANKREF) VALUES('BNK1-H',1," + banka + ")");
            object hesap = fx.Deger("LOGO", "SELECT LOGICALREF FROM LG_001_BANKACC WHERE CODE='BNK1-H'");
            fx.Sql("LOGO", "INSERT INTO LG_001_01_BNFLINE(AMOUNT,SIGN,TRANSTYPE,CANCELLED,DATE_,CAPIBLOCK_CREADEDDATE,BNACCREF) VALUES" +
                "(500,0,1,0," + bugun + "," + bugun + "," + hesap + "),(200,1,1,0," + bugun + "," + bugun + "," + hesap + ")");
            // The CARDTYPE 2 account holds the credit: 10,000 with SIGN 0 and TRANSTYPE 2, and
            // 2,500 with SIGN 1 and TRANSTYPE 1. Its expected Kredi Bakiye is 10,000 - 2,500 =
            // 7,500.
            fx.Sql("LOGO", "INSERT INTO LG_001_BANKACC(CODE,CARDTYPE,BANKREF) VALUES('BNK1-K',2," + banka + ")");
            object kredi = fx.Deger("LOGO", "SELECT LOGICALREF FROM LG_001_BANKACC WHERE CODE='BNK1-K'");
            fx.Sql("LOGO", "INSERT INTO LG_001_01_BNFLINE(AMOUNT,SIGN,TRANSTYPE,CANCELLED,DATE_,CAPIBLOCK_CREADEDDATE,BNACCREF) VALUES" +
                "(10000,0,2,0," + bugun + "," + bugun + "," + kredi + "),(2500,1,1,0," + bugun + "," + bugun + "," + kredi + ")");
            FormRaporlamaYoneticiFinansBankaKonsolu form = Ekran.Ac<FormRaporlamaYoneticiFinansBankaKonsolu>("Yönetici Konsolu Banka Durum Raporu");
            // Each of the three panels is set up on its own and must show the same bank row.
            foreach (string panel in new[] { "userControlFinansBankaDurumu1", "userControlFinansBankaDurumu2", "userControlFinansBankaDurumu3" })
            {
                UserControl p = Yansima.Alan<UserControl>(form, panel);
                Yansima.Alan<DevExpress.XtraEditors.GridLookUpEdit>(p, "gridLookUpEditAktifSirket").EditValue = 1;
                Yansima.Alan<DevExpress.XtraEditors.GridLookUpEdit>(p, "gridLookUpEditAktifBolum").EditValue = 1;
                // The grid is read straight after this handler with no further report call, so the
                // rows must be in place when it returns.
                Yansima.Olay(p, "simpleButtonKaydet_Click");
                DataTable t = (DataTable)Yansima.Alan<DevExpress.XtraGrid.GridControl>(p, "gridControl1").DataSource;
                DataRow satir = t.Rows.Cast<DataRow>().Single(r => (string)r["Banka Kodu"] == "BNK1");
                // Both figures are compared as one tuple, (300, 7500), so a mismatch in either
                // fails the panel.
                Assert.Equal((300.0, 7500.0), ((double)satir["Bakiye"], (double)satir["Kredi Bakiye"]));
            }
        }

        /// <summary>With a cut-off date in last year, the bank console's three panels show that year's balance (500 in less 200 out, both last year).</summary>
        [Fact]
        public void BankaKonsolu_GecenYilTarihindeGecenYilBakiyesi()
        {
            // Both bank lines are dated exactly one year before today.
            string gecen = "'" + DateTime.Today.AddYears(-1).ToString("yyyy-MM-dd") + "'";
            fx.Sql("LOGO", "INSERT INTO L_CAPIFIRM(NR,NAME) VALUES(1,'Banka Firma');INSERT INTO L_CAPIPERIOD(NR,FIRMNR,ACTIVE) VALUES(1,1,1);" +
                "INSERT INTO LG_001_BNCARD(CODE,DEFINITION_,ACTIVE) VALUES('BNK2','Geçen Yıl Bankası',0)");
            object banka = fx.Deger("LOGO", "SELECT LOGICALREF FROM LG_001_BNCARD WHERE CODE='BNK2'");
            fx.Sql("LOGO", "INSERT INTO LG_001_BANKACC(CODE,CARDTYPE,BANKREF) VALUES('BNK2-H',1," + banka + ")");
            object hesap = fx.Deger("LOGO", "SELECT LOGICALREF FROM LG_001_BANKACC WHERE CODE='BNK2-H'");
            fx.Sql("LOGO", "INSERT INTO LG_001_01_BNFLINE(AMOUNT,SIGN,TRANSTYPE,CANCELLED,DATE_,CAPIBLOCK_CREADEDDATE,BNACCREF) VALUES" +
                "(500,0,1,0," + gecen + "," + gecen + "," + hesap + "),(200,1,1,0," + gecen + "," + gecen + "," + hesap + ")");
            FormRaporlamaYoneticiFinansBankaKonsolu form = Ekran.Ac<FormRaporlamaYoneticiFinansBankaKonsolu>("Yönetici Konsolu Banka Durum Raporu");
            foreach (string panel in new[] { "userControlFinansBankaDurumu1", "userControlFinansBankaDurumu2", "userControlFinansBankaDurumu3" })
            {
                UserControl p = Yansima.Alan<UserControl>(form, panel);
                Yansima.Alan<DevExpress.XtraEditors.GridLookUpEdit>(p, "gridLookUpEditAktifSirket").EditValue = 1;
                Yansima.Alan<DevExpress.XtraEditors.GridLookUpEdit>(p, "gridLookUpEditAktifBolum").EditValue = 1;
                Yansima.Olay(p, "simpleButtonKaydet_Click");
                // The cut-off is one day after the seeded lines, so both fall on or before it. It
                // is set after saving the panel settings, and then Raporla reruns the report with
                // it. The expected balance is again 500 - 200 = 300.
                Yansima.Alan<DevExpress.XtraEditors.DateEdit>(p, "dateEdit1").DateTime = DateTime.Today.AddYears(-1).AddDays(1);
                Yansima.Cagir(p, "Raporla");
                DataTable t = (DataTable)Yansima.Alan<DevExpress.XtraGrid.GridControl>(p, "gridControl1").DataSource;
                Assert.Equal(300.0, (double)t.Rows.Cast<DataRow>().Single(r => (string)r["Banka Kodu"] == "BNK2")["Bakiye"]);
            }
        }

        /// <summary>The stock console keeps its warehouse and item-code filters in the settings file, encrypted, and reads them back on opening.</summary>
        [Fact]
        public void StokKonsolu_FiltrelerAyarDosyasindaSifreliSaklanirVeGeriOkunur()
        {
            FormRaporlamaYoneticiKonsoluStokLogo form = Ekran.Ac<FormRaporlamaYoneticiKonsoluStokLogo>("Yönetici Konsolu Stok Durum Raporu");
            // A warehouse list and an item-code start value are typed in, and closing the form
            // must store them.
            Yansima.Alan<DevExpress.XtraEditors.TextEdit>(form, "textEditambarlar").Text = "3,5";
            Yansima.Alan<DevExpress.XtraEditors.TextEdit>(form, "textEditKodbaslangici").Text = "M001";
            form.Close();
            // The settings file is read right after Close, so the values must already be written
            // when the form closes.
            string ayarlar = File.ReadAllText(fx.AyarDosyasi);
            Assert.Contains("YoneticikonsStokAmbarlar=", ayarlar);
            // The key must be present but not followed by the typed text, so the value is not
            // stored as plain "3,5".
            Assert.DoesNotContain("YoneticikonsStokAmbarlar=3,5", ayarlar);
            // A fresh form must restore both fields from the stored values when it opens.
            form = Ekran.Ac<FormRaporlamaYoneticiKonsoluStokLogo>("Yönetici Konsolu Stok Durum Raporu");
            Assert.Equal("3,5", Yansima.Alan<DevExpress.XtraEditors.TextEdit>(form, "textEditambarlar").Text);
            Assert.Equal("M001", Yansima.Alan<DevExpress.XtraEditors.TextEdit>(form, "textEditKodbaslangici").Text);
        }

        /// <summary>The stock console opens with a 25-minute refresh: its first second's tick shows " 24:59 ".</summary>
        [Fact]
        public void StokKonsolu_YenilemeSayaciDakikaVeSaniyeGosterir()
        {
            FormRaporlamaYoneticiKonsoluStokLogo form = Ekran.Ac<FormRaporlamaYoneticiKonsoluStokLogo>("Yönetici Konsolu Stok Durum Raporu");
            // The timer is stopped first so that it cannot tick again on its own. The single
            // manual Tick then moves the countdown from 25:00 to 24:59, shown with a space on each
            // side.
            Yansima.Alan<Timer>(form, "timer2").Stop();
            Yansima.Olay(form, "timer2_Tick");
            Assert.Equal(" 24:59 ", Yansima.Alan<TextBox>(form, "textBoxGuncelleme").Text);
        }

        /// <summary>The stock console on group SKG1 (SK1 unsold for 30 days, 5 at 12; SK2) and SKG2 (SK3 unsold, 10 at 20; SK4, SK5): each Raporla
        /// lists the five items in "İlk 100", the first group's not-moved items total its one item, and the second group's stock detail lists all three.</summary>
        [Fact]
        public void StokKonsolu_Ilk100GrupHareketGormeyenToplamiVeStokDetayi()
        {
            // The subquery r takes the highest LOGICALREF in ITEMS. Each batch below inserts the
            // item before its lines, so this relies on the new item getting the largest reference.
            string bugun = DateTime.Today.ToString("yyyy-MM-dd"), once = DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd"), r = "(SELECT MAX(LOGICALREF) FROM LG_001_ITEMS)";
            fx.Sql("LOGO", "INSERT INTO LG_001_SPECODES(SPECODE,DEFINITION_,CODETYPE,SPECODETYPE) VALUES('SKG1','Stok Grup Bir',4,0),('SKG2','Stok Grup İki',4,0)");
            // Each tuple is code, group, incoming amount, average value and the date of the one
            // outgoing unit. SK1 gets 6 in and 1 out 30 days ago, leaving 5 at 12 = 60. SK3 gets
            // 11 in and 1 out 30 days ago, leaving 10 at 20. SK2, SK4 and SK5 each have their
            // outgoing line dated today.
            foreach (var m in new[] { ("SK1", "SKG1", 6, 12, once), ("SK2", "SKG1", 3, 1, bugun), ("SK3", "SKG2", 11, 20, once), ("SK4", "SKG2", 3, 1, bugun), ("SK5", "SKG2", 3, 1, bugun) })
                fx.Sql("LOGO", "INSERT INTO LG_001_ITEMS(CODE,NAME,CARDTYPE,ACTIVE,STGRPCODE) VALUES('" + m.Item1 + "','Malzeme " + m.Item1 + "',1,0,'" + m.Item2 + "');" +
                    "INSERT INTO LG_001_01_STLINE(STOCKREF,IOCODE,TRCODE,LINETYPE,CANCELLED,SOURCEINDEX,AMOUNT,UINFO1,UINFO2,DATE_) VALUES(" + r + ",1,1,0,0,0," + m.Item3 + ",1,1,'" + once + "'),(" + r + ",4,8,0,0,0,1,1,1,'" + m.Item5 + "');" +
                    "INSERT INTO LV_001_01_STINVTOT(STOCKREF,TRANSFERRED,PURAMNT,ACTPRODIN,ACTOTHERIN,ACTWHOUSEIN,AVGVALUE,DATE_,INVENNO) VALUES(" + r + ",0,1,0,0,0," + m.Item4 + ",'" + once + "',0)");
            FormRaporlamaYoneticiKonsoluStokLogo form = Ekran.Ac<FormRaporlamaYoneticiKonsoluStokLogo>("Yönetici Konsolu Stok Durum Raporu");
            var durum = Yansima.Alan<DevExpress.XtraEditors.MarqueeProgressBarControl>(form, "marqueeProgressBarControl1").Properties;
            // Polls until the progress bar reports Stopped, for at most about 20 seconds. It does
            // not fail by itself, so a timeout shows up in the asserts that follow.
            Action bekle = () => { for (int i = 0; i < 400 && !durum.Stopped; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); } };
            // The load started when the form opened must finish before the filters are changed.
            bekle();
            // Clearing the warehouse list drops any list restored from the settings file, so all
            // warehouses count.
            Yansima.Alan<DevExpress.XtraEditors.TextEdit>(form, "textEditambarlar").Text = "";
            Yansima.Alan<DevExpress.XtraEditors.TextEdit>(form, "textEditKodbaslangici").Text = "SK1";
            Yansima.Alan<DevExpress.XtraEditors.TextEdit>(form, "textEditkodbitisi").Text = "SK5";
            DataGridView gruplar = Yansima.Alan<DataGridView>(form, "dataGridViewUrunStogu"), hareketsiz = Yansima.Alan<DataGridView>(form, "dataGridViewhareketgormeyenler");
            // The report runs twice and must list five rows each time, so a second run must not
            // add to the first run's rows.
            for (int i = 0; i < 2; i++)
            {
                Yansima.Olay(form, "simpleButtonYeniRaporla_Click");
                bekle();
                Assert.Equal(5, Yansima.Alan<DataGridView>(form, "dataGridViewtop100").Rows.Count);
            }
            // Finds the group row by the text in its first cell. Single throws if the name is
            // missing or appears twice.
            Func<string, DataGridViewCell> grup = ad => gruplar.Rows.Cast<DataGridViewRow>().Single(x => Convert.ToString(x.Cells[0].Value) == ad).Cells[0];
            gruplar.CurrentCell = grup("Stok Grup Bir");
            Yansima.Olay(form, "buÜrününHareketGörmeyenleriToolStripMenuItem_Click");
            // The last row of the not-moved grid is taken as the total. For SKG1 only SK1
            // qualifies, so it must show quantity 5 and value 5 × 12 = 60.
            DataGridViewRow toplam = hareketsiz.Rows[hareketsiz.Rows.Count - 1];
            Assert.Equal((5.0, 60.0), (Convert.ToDouble(toplam.Cells[1].Value), Convert.ToDouble(toplam.Cells[2].Value)));
            gruplar.CurrentCell = grup("Stok Grup İki");
            string[] detay = null;
            // The stock detail handler is called while this timer runs. Every 100 ms the timer
            // looks for a visible detail form, copies column 1 of its grid and closes the form. If
            // the handler shows the form modally, the Tick still fires inside that dialog's
            // message loop, so the handler can return.
            using (var kapatici = new Timer { Interval = 100 })
            {
                kapatici.Tick += (s, e) =>
                {
                    foreach (FormRaporlamaYoneticiDetayGoster f in Application.OpenForms.OfType<FormRaporlamaYoneticiDetayGoster>().Where(f => f.Visible).ToArray())
                    {
                        detay = ((DataTable)Yansima.Alan<DevExpress.XtraGrid.GridControl>(f, "gridControl1").DataSource).Rows.Cast<DataRow>().Select(x => (string)x[1]).ToArray();
                        f.Close();
                    }
                };
                kapatici.Start();
                Yansima.Olay(form, "buÜrününStokDetayıToolStripMenuItem_Click");
            }
            // Sorting makes the check independent of the grid's row order. All three SKG2 items
            // are expected, not only the unsold SK3.
            Assert.Equal(new[] { "SK3", "SK4", "SK5" }, detay.OrderBy(k => k));
        }

        /// <summary>The finance balance with only the other payments and receivables chosen: both their rows come from the program's own table, in the date range.</summary>
        [Fact]
        public void FinansDenge_DigerOdemeVeAlacaklarSatirlari()
        {
            // Rows go into the program's own table through the entity context. The payment (100)
            // is dated in 3 days and the receivable (40) in 4 days. "Sonra" is dated 3 months
            // ahead, and no row for it is expected.
            using (var c = new SeltaNo.OtomasyonSistemleriEntities())
            {
                c.DigerOdemeVeAlacaklar.Add(new SeltaNo.DigerOdemeVeAlacaklar { Tarih = DateTime.Today.AddDays(3), Aciklama = "Kira", Odeme = 100, Alacak = 0 });
                c.DigerOdemeVeAlacaklar.Add(new SeltaNo.DigerOdemeVeAlacaklar { Tarih = DateTime.Today.AddDays(4), Aciklama = "Hibe", Odeme = 0, Alacak = 40 });
                c.DigerOdemeVeAlacaklar.Add(new SeltaNo.DigerOdemeVeAlacaklar { Tarih = DateTime.Today.AddMonths(3), Aciklama = "Sonra", Odeme = 7, Alacak = 7 });
                c.SaveChanges();
            }
            FormYoneticiKonsoluFinansDenge form = Ekran.Ac<FormYoneticiKonsoluFinansDenge>("Yönetici Konsolu Finans Denge Raporu");
            // Every private CheckEdit on the form is visited. Only checkEditDigerOdemeler ends up
            // checked, so the form's default choices cannot add other rows.
            foreach (var secim in form.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Where(a => a.FieldType == typeof(DevExpress.XtraEditors.CheckEdit)))
                ((DevExpress.XtraEditors.CheckEdit)secim.GetValue(form)).Checked = secim.Name == "checkEditDigerOdemeler";
            Yansima.Cagir(form, "Raporla");
            DataTable t = (DataTable)Yansima.Alan<DevExpress.XtraGrid.GridControl>(form, "gridControl1").DataSource;
            Assert.Equal(new[] { "Diğer Ödemeler", "Diğer Alacaklar" }, t.Rows.Cast<DataRow>().Select(r => (string)r["Turu"]));
            // The payment is expected as a negative Denge (-100) and the receivable as a positive
            // one (40), in that row order.
            Assert.Equal(new[] { -100.0, 40.0 }, t.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["Denge"])));
        }

        /// <summary>Open-account payables from payment tracking count the cards of the payables (Alacak) code range: 70 open to supplier FDS1, not the 500 of customer FDA1.</summary>
        [Fact]
        public void FinansDenge_BorcTakibindenBorclarimizAlacakKodAraligindan()
        {
            // Two cards are created: FDA1 with CARDTYPE 1 and FDS1 with CARDTYPE 2.
            fx.Sql("LOGO", "INSERT INTO LG_001_CLCARD(CODE,DEFINITION_,ACTIVE,CARDTYPE) VALUES('FDA1','Denge Alıcı',0,1),('FDS1','Denge Satıcı',0,2)");
            object alici = fx.Deger("LOGO", "SELECT LOGICALREF FROM LG_001_CLCARD WHERE CODE='FDA1'"), satici = fx.Deger("LOGO", "SELECT LOGICALREF FROM LG_001_CLCARD WHERE CODE='FDS1'");
            string bugun = "'" + DateTime.Today.ToString("yyyy-MM-dd") + "'";
            // Both lines have SIGN 1. FDS1 owes 100 with 30 paid, leaving 70 open, and FDA1 has
            // 500 open.
            fx.Sql("LOGO", "INSERT INTO LG_001_01_PAYTRANS(CARDREF,SIGN,CANCELLED,TOTAL,PAID,DATE_,PROCDATE) VALUES(" +
                satici + ",1,0,100,30," + bugun + "," + bugun + "),(" + alici + ",1,0,500,0," + bugun + "," + bugun + ")");
            FormYoneticiKonsoluFinansDenge form = Ekran.Ac<FormYoneticiKonsoluFinansDenge>("Yönetici Konsolu Finans Denge Raporu");
            // Only the open-account payables choice and the payment-tracking source are checked,
            // and every other CheckEdit is cleared.
            foreach (var secim in form.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Where(a => a.FieldType == typeof(DevExpress.XtraEditors.CheckEdit)))
                ((DevExpress.XtraEditors.CheckEdit)secim.GetValue(form)).Checked = secim.Name == "checkEditAcikHesaplarBorclar" || secim.Name == "checkEditBorcTakiptenRaporla";
            // The Borc range covers only FDA1 and the Alacak range only FDS1. The expected 70 (100
            // - 30) therefore comes from the Alacak range, and FDA1's 500 must not be counted.
            foreach (var kod in new[] { ("textEditBorcKodbas", "FDA1"), ("textEditBorcKodbit", "FDA1"), ("textEditAlacakKodbas", "FDS1"), ("textEditAlacakKodbit", "FDS1") })
                Yansima.Alan<DevExpress.XtraEditors.TextEdit>(form, kod.Item1).Text = kod.Item2;
            // The range runs from yesterday to tomorrow, so the lines dated today fall inside it.
            Yansima.Alan<DevExpress.XtraEditors.DateEdit>(form, "dateEdit1").DateTime = DateTime.Today.AddDays(-1);
            Yansima.Alan<DevExpress.XtraEditors.DateEdit>(form, "dateEdit2").DateTime = DateTime.Today.AddDays(1);
            Yansima.Cagir(form, "Raporla");
            DataTable t = (DataTable)Yansima.Alan<DevExpress.XtraGrid.GridControl>(form, "gridControl1").DataSource;
            Assert.Equal(70.0, Convert.ToDouble(t.Rows.Cast<DataRow>().Single(r => (string)r["Turu"] == "Açık Hesap Borçlarımız")["Borçlarımız"]));
        }

        /// <summary>A saved pivot layout of the dynamic report is listed and opened: the pivot takes its fields and the label its name.</summary>
        [Fact]
        public void DinamikRapor_KayitliDizaynListelenirVeAcilir()
        {
            // A pivot with a single "Kategori" field in the row area is built only to produce a
            // layout, which is saved into a memory stream.
            var kaynak = new DevExpress.XtraPivotGrid.PivotGridControl();
            kaynak.Fields.Add(new DevExpress.XtraPivotGrid.PivotGridField("Kategori", DevExpress.XtraPivotGrid.PivotArea.RowArea));
            var akis = new MemoryStream();
            kaynak.SaveLayoutToStream(akis, new DevExpress.XtraPivotGrid.PivotGridOptionsLayout());
            // The layout bytes go straight into ReportsPivotLayout on the test server's port, as
            // parameter @d in the Desing column, under the name the list is expected to show.
            using (var c = new System.Data.SqlClient.SqlConnection("Data Source=127.0.0.1," + fx.Sunucu.Port + ";Initial Catalog=OtomasyonSistemleri;User ID=sa;Password=x"))
            {
                var k = new System.Data.SqlClient.SqlCommand("INSERT INTO ReportsPivotLayout(Adi,Modul,Tur,Desing,KayitTarihi) VALUES('Kategori Satis',3,1,@d,@t)", c);
                k.Parameters.AddWithValue("@d", akis.ToArray());
                k.Parameters.AddWithValue("@t", DateTime.Now);
                c.Open();
                k.ExecuteNonQuery();
            }
            FormRaporlamaDinamikReport form = Ekran.Ac<FormRaporlamaDinamikReport>("Dinamik Satış-Alım Raporu");
            ListView liste = Yansima.Alan<ListView>(form, "listView1");
            // Single requires exactly one list item with this name, and selecting it picks the
            // layout for the Aç button.
            ListViewItem oge = liste.Items.Cast<ListViewItem>().Single(i => i.Text == "Kategori Satis");
            oge.Selected = true;
            Yansima.Olay(form, "simpleButtonAc_Click");
            Assert.Equal("Aktfi Rapor :Kategori Satis", Yansima.Alan<Label>(form, "labelAktifRapor").Text);
            // The field must come back in the row area, so the stored layout was applied to the
            // form's pivot.
            var alan = Yansima.Alan<DevExpress.XtraPivotGrid.PivotGridControl>(form, "pivotGridControl1").Fields["Kategori"];
            Assert.Equal(DevExpress.XtraPivotGrid.PivotArea.RowArea, alan.Area);
        }

        /// <summary>A user made with plain SQL (as the README shows) runs the gross profit console: today's sales line is listed with its net amount.</summary>
        [Fact]
        public void BrutKarlilik_SqlIleEklenenKullaniciylaRaporlanir()
        {
            // The user is inserted with plain SQL and then made active for this test. The next
            // test's constructor switches back to "ali".
            fx.Sql("OtomasyonSistemleri", "INSERT INTO Kullanicilar(KullaniciAdi, AdiSoyadi, ParolaKey, AdminYetki) VALUES('brut','Brüt Kullanıcı','1',1)");
            FormMenu.AktifKullanici = fx.Kullanici("brut");
            fx.Sql("LOGO", "INSERT INTO LG_001_ITEMS(CODE,NAME,CARDTYPE) VALUES('BK1','Brüt Malı',1)");
            // A TRCODE 8 line dated today: 4 units, TOTAL 100, VATMATRAH 100, VATAMNT 18. The
            // expected Net Tutar is 100.
            fx.Sql("LOGO", "INSERT INTO LG_001_01_STLINE(STOCKREF,TRCODE,CANCELLED,LINETYPE,DATE_,AMOUNT,TOTAL,VATMATRAH,VATAMNT,UINFO1,UINFO2) VALUES((SELECT MAX(LOGICALREF) FROM LG_001_ITEMS),8,0,0,'" +
                DateTime.Today.ToString("yyyy-MM-dd") + "',4,100,100,18,1,1)");
            using (var m = new Mesajlar())
            {
                var form = Ekran.Ac<Raporlama_Sistemi.Konsollar.FormBrutKarlilikRaporu>("Brüt Karlılık Konsolu");
                var raporla = Yansima.Alan<DevExpress.XtraEditors.SimpleButton>(form, "simpleButtonRaporla");
                Yansima.Olay(form, "simpleButtonRaporla_Click");
                // The report counts as finished when the Raporla button is enabled again, polled
                // for at most about 20 seconds.
                for (int i = 0; i < 400 && !raporla.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                // The Metinler collection must stay empty for the whole run.
                Assert.Empty(m.Metinler);
                DataTable t = (DataTable)Yansima.Alan<DevExpress.XtraPivotGrid.PivotGridControl>(form, "pivotGridControlMalzemeOzet").DataSource;
                Assert.Equal(100.0, Convert.ToDouble(t.Rows.Cast<DataRow>().Single(x => (string)x["Malzeme Kodu"] == "BK1")["Net Tutar"]));
            }
        }

        /// <summary>The sales listing on Logo with only "Kullanımda" ticked lists today's sale of the item in use (SD1), not that of the item out of use (SD2).</summary>
        [Fact]
        public void SatisHareketleriDokumu_MalzemeDurumuFiltresi()
        {
            string bugun = "'" + DateTime.Today.ToString("yyyy-MM-dd") + "'";
            // The two items differ only in ACTIVE (0 for SD1, 1 for SD2), and both get an
            // identical sale line dated today.
            fx.Sql("LOGO", "INSERT INTO LG_001_ITEMS(CODE,NAME,CARDTYPE,ACTIVE) VALUES('SD1','Kullanılan',1,0),('SD2','Kullanılmayan',1,1)");
            foreach (string kod in new[] { "SD1", "SD2" })
                fx.Sql("LOGO", "INSERT INTO LG_001_01_STLINE(STOCKREF,TRCODE,CANCELLED,LINETYPE,DATE_,AMOUNT,TOTAL,VATMATRAH,VATAMNT,UINFO1,UINFO2,INVOICEREF,TRCURR,SOURCEINDEX) VALUES(" +
                    "(SELECT LOGICALREF FROM LG_001_ITEMS WHERE CODE='" + kod + "'),8,0,0," + bugun + ",2,50,50,9,1,1,0,0,0)");
            FormRaporlamaFiltre form = Ekran.Ac<FormRaporlamaFiltre>("Satış Hareketleri Dökümü");
            // The code range SD1 to SD2 takes in both items, so only the status filter can leave
            // SD2 out.
            MultiEditorRow kodlar = Yansima.Alan<MultiEditorRow>(form, "rowMalzemeKodAraligi");
            kodlar.PropertiesCollection[0].Value = "SD1";
            kodlar.PropertiesCollection[1].Value = "SD2";
            ((RepositoryItemCheckedComboBoxEdit)Yansima.Alan<EditorRow>(form, "rowMalzemeDurumu").Properties.RowEdit).Items[0].CheckState = CheckState.Checked;
            Yansima.Cagir(form, "simpleButtonRaporla_Click", null, EventArgs.Empty);
            // Lets the report form open. Last takes the most recently opened report form, in case
            // earlier ones are still open.
            Application.DoEvents();
            DataTable t = Application.OpenForms.OfType<FormRaporlamaRaporGoster>().Last().gelentablo;
            Assert.Equal(new[] { "SD1" }, t.Rows.Cast<DataRow>().Select(r => (string)r["Malzeme Kodu"]));
        }

        /// <summary>A return line of a reverse-unit-set item whose second unit has a zero factor: the second quantity is the
        /// amount taken as in that unit (factor read as 1) and negated, as for a sale, and the report still opens.</summary>
        [Fact]
        public void SatisHareketleriDokumu_SifirCarpanliIadeSatiri()
        {
            // The special-code list is a quoted SQL literal, so 'TERS' matches the SPECODE given
            // to SC1 below.
            FormMenu.BirimSetiTersMalzemeOzelKodlari = "'TERS'";
            fx.Sql("LOGO", "INSERT INTO LG_001_ITEMS(CODE,NAME,CARDTYPE,ACTIVE,SPECODE) VALUES('SC1','Ters Birimli',1,0,'TERS')");
            fx.Sql("LOGO", "INSERT INTO LG_001_ITMUNITA(ITEMREF,LINENR,CONVFACT1,CONVFACT2) VALUES((SELECT LOGICALREF FROM LG_001_ITEMS WHERE CODE='SC1'),2,0,1)");
            // A TRCODE 3 line of 5 units with UINFO1 2 and UINFO2 1.
            fx.Sql("LOGO", "INSERT INTO LG_001_01_STLINE(STOCKREF,TRCODE,CANCELLED,LINETYPE,DATE_,AMOUNT,TOTAL,VATMATRAH,VATAMNT,UINFO1,UINFO2,INVOICEREF,TRCURR,SOURCEINDEX) VALUES(" +
                "(SELECT LOGICALREF FROM LG_001_ITEMS WHERE CODE='SC1'),3,0,0,'" + DateTime.Today.ToString("yyyy-MM-dd") + "',5,50,50,9,2,1,0,0,0)");
            FormRaporlamaFiltre form = Ekran.Ac<FormRaporlamaFiltre>("Satış Hareketleri Dökümü");
            MultiEditorRow kodlar = Yansima.Alan<MultiEditorRow>(form, "rowMalzemeKodAraligi");
            kodlar.PropertiesCollection[0].Value = "SC1";
            kodlar.PropertiesCollection[1].Value = "SC1";
            Yansima.Cagir(form, "simpleButtonRaporla_Click", null, EventArgs.Empty);
            Application.DoEvents();
            DataTable t = Application.OpenForms.OfType<FormRaporlamaRaporGoster>().Last().gelentablo;
            // Trace: the amount 5 is taken as being in unit 2 with the factor read as 1, giving 5,
            // and negated gives -5. The Single lookup also requires the report to open with this
            // line.
            Assert.Equal(-5.0, (double)t.Rows.Cast<DataRow>().Single(r => (string)r["Malzeme Kodu"] == "SC1")["MiktarBrm2"]);
        }

        /// <summary>The comparison console on Logo with its comparison company cleared: the product group report tells why it
        /// stopped, and the reports after it still run, so the top list closes again with its total.</summary>
        [Fact]
        public void MukayeseKonsolu_UrunGrubuHatasiGosterilirSonrakiRaporlarSurer()
        {
            using (var m = new Mesajlar())
            {
                FormRaporlamaYoneticiKonsoluSatisMukayese form = Ekran.Ac<FormRaporlamaYoneticiKonsoluSatisMukayese>("Satış Geçen Yıl Mukayese Konsolu");
                DataGridView ilk = Yansima.Alan<DataGridView>(form, "dataGridViewTop25");
                // A "Genel Toplam" row in the first cell marks that the top list has been filled
                // and closed with its total.
                Func<bool> bitti = () => ilk.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells[0].Value) == "Genel Toplam");
                // Waits for the run started when the form opened, so that its output is cleared
                // before the rerun.
                for (int i = 0; i < 400 && !bitti(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                // Clearing the rows and the collected messages leaves only the rerun's output for
                // the checks below.
                ilk.Rows.Clear();
                m.Metinler.Clear();
                // Clearing the comparison company sets up the failure that the product group
                // report must report.
                Yansima.Alan<DevExpress.XtraEditors.GridLookUpEdit>(form, "gridLookUpEdit1").EditValue = null;
                Yansima.Cagir(form, "UrunGrupSatishesaplaLogo");
                for (int i = 0; i < 400 && !bitti(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                // At least one message must be collected, and the top list must again end with its
                // total row, so the reports after the failing one still ran.
                Assert.NotEmpty(m.Metinler);
                Assert.True(bitti());
            }
        }
    }
}

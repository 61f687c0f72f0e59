/*
 * Runs stored special, mobile and e-mail reports end to end against a small sales table and a
 * local SMTP server started for each test. The constructor resets the fixture, turns the
 * mail-sender task off, starts the server and makes sure the table exists. Each test stores its
 * report definition through the entity context, runs it from its list screen with Ac (or calls the
 * send step directly), and checks the shown grid, the saved HTML, the captured mails or the stored
 * log fields. Dispose closes the windows the reports opened and stops the server, so neither
 * carries into the next test.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanneDex.MailEngine;
using LanneDex.MobilRaporSistemi;
using LanneDex.OzelRaporGelistirme;
using LanneDex.QueryDesing;
using LanneDex.Tests.Start;
using SeltaNo;
using Xunit;
using static LanneDex.Tests.Start.Yansima;

namespace LanneDex.Tests.ScreensOzelRapor
{
    /// <summary>Stored special / mobile / e-mail reports run from their list screens on rows of a test table.</summary>
    [Collection("Start")]
    public class RaporMotoruTests : IDisposable
    {
        /// <summary>
        /// Static, so the table is created once per test run and shared with the other test classes
        /// that call TestTablosu; a second CREATE TABLE on the existing table would fail.
        /// </summary>
        static bool tabloVar;
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own server;
        /// EpostaAyari points the mail settings at its Port, read after Start.
        /// </summary>
        readonly SmtpSunucu.SmtpSunucusu smtp = new SmtpSunucu.SmtpSunucusu();

        public RaporMotoruTests(BaslangicFixture fx)
        {
            fx.Ayarla();
            FormMenu.MailGondericiGorevi = false;
            smtp.Start(0);
            TestTablosu();
        }

        /// <summary>The test sales table: two rows in this month (1: 100, 2: 250), one before it, one after it.</summary>
        public static void TestTablosu()
        {
            // The flag is set before the inserts, so a later call never repeats the CREATE or the
            // inserts, even if one of them failed.
            if (tabloVar) return;
            tabloVar = true;
            Kutuphanem.sqlsorgularım.sqlkomutcalistir("CREATE TABLE TestRaporSatis (Id INT, Tarih DATETIME, Tutar FLOAT, Email NVARCHAR(50), Tag1 NVARCHAR(50))");
            // Rows 1 and 2 fall on the month's first day and on today, inside any month-bounded
            // query; row 3 is the day before the month and row 4 the first day of the next, each
            // 999 so a leak shows in any total or text.
            DateTime bugun = DateTime.Today, aybasi = new DateTime(bugun.Year, bugun.Month, 1);
            // The invariant culture writes an amount with a dot as decimal separator, which SQL
            // reads, whatever the machine's culture; dates go in as yyyy-MM-dd.
            foreach (var (id, t, tutar) in new[] { (1, aybasi, 100.0), (2, bugun, 250.0), (3, aybasi.AddDays(-1), 999.0), (4, aybasi.AddMonths(1), 999.0) })
                Kutuphanem.sqlsorgularım.sqlkomutcalistir($"INSERT INTO TestRaporSatis VALUES ({id}, '{t:yyyy-MM-dd}', {tutar.ToString(System.Globalization.CultureInfo.InvariantCulture)}, 'musteri{id}@firma.local', 'Fatura {id}')");
        }

        public void Dispose()
        {
            // ToArray copies the list first, because disposing a form removes it from OpenForms
            // during the loop; only report, mail and viewer windows are disposed.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) if (f is RaporGosterimFormu || f.Name.StartsWith("FormMail") || f.Name.EndsWith("Goruntuleyici")) f.Dispose();
            smtp.Stop();
        }

        /// <summary>
        /// ORDER BY Id fixes the row order that the special report test compares with 1, 2.
        /// </summary>
        const string AylikSorgu = "SELECT Id, Tutar FROM TestRaporSatis WHERE Tarih BETWEEN @bas AND @bit ORDER BY Id";

        /// <summary>
        /// Last picks the latest form of that type in OpenForms, the one the preceding Ac call
        /// showed.
        /// </summary>
        static T SonForm<T>() where T : Form => Application.OpenForms.OfType<T>().Last();

        /// <summary>A single-part mail's body, base64 decoded when so sent.</summary>
        static string Govde(string icerik)
        {
            // Headers end at the first blank line; without one IndexOf gives -1 and Substring
            // throws, so the message is expected to contain it.
            int i = icerik.IndexOf("\r\n\r\n");
            string baslik = icerik.Substring(0, i), govde = icerik.Substring(i + 4);
            // If any header mentions base64, the body's line breaks are stripped and the rest
            // decoded as UTF-8; otherwise the body is returned as sent.
            return baslik.IndexOf("base64", StringComparison.OrdinalIgnoreCase) < 0 ? govde : System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(string.Concat(govde.Where(ch => !char.IsWhiteSpace(ch)))));
        }

        static DataTable Gosterilen(Form f) => (DataTable)Alan<DevExpress.XtraGrid.GridControl>(f, "gridControl1").DataSource;

        // The special report runs its query with A1/A2 (month start/end), shows the month's rows and logs the run.
        [Fact]
        public void OzelRaporAylikSorguyuCalistirirGosterirVeLoglar()
        {
            int id;
            using (var c = new OtomasyonSistemleriEntities())
            {
                var r = c.OzelRaporSorgu.Add(new OzelRaporSorgu { SorguAdi = "Aylık Satış", Sorgu = AylikSorgu, ReportTuru = 0, SirketNo = FormMenu.SirketNo });
                // The first SaveChanges gives the query its Id, which the parameter rows need as
                // SorguRaporId; the same two-step save recurs in the tests below.
                c.SaveChanges();
                id = r.Id;
                c.OzelRaporSorguParametre.Add(new OzelRaporSorguParametre { SorguRaporId = id, Name = "bas", Type = "System.DateTime", Deger = "A1" });
                c.OzelRaporSorguParametre.Add(new OzelRaporSorguParametre { SorguRaporId = id, Name = "bit", Type = "System.DateTime", Deger = "A2" });
                c.SaveChanges();
            }
            // Ac runs the stored report by its Id and opens the result window, which stays open
            // after the list form is disposed.
            using (var liste = new FormOzelRaporlar()) liste.Ac(id);

            DataTable t = Gosterilen(SonForm<FormOzelReportQueryDesingerSnap>());
            // Rows 3 and 4 lie outside the month, so only 1 and 2 remain, in Id order.
            Assert.Equal(new[] { 1, 2 }, t.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Id"])));
            using (var c = new OtomasyonSistemleriEntities()) Assert.NotNull(c.OzelRaporSorgu.Single(r => r.Id == id).SonCalismaZamani);
            // The log name joins year, month and day as plain integers, without zero padding, so a
            // ninth day ends in _9.txt.
            string log = Application.StartupPath + "\\OzelRapor\\LoglarGonderici\\OzelRaporEngine_Log_Status_" + DateTime.Today.Year + "_" + DateTime.Today.Month + "_" + DateTime.Today.Day + ".txt";
            Assert.Contains("Aylık Satış Görev Çalışmak İçin Hazılanıyor", File.ReadAllText(log));
        }

        // The mobile report runs the same way and keeps its HTML in MobilRaporlar.YazisiHtml.
        [Fact]
        public void MobilRaporHtmliniKaydeder()
        {
            int id;
            using (var c = new OtomasyonSistemleriEntities())
            {
                var s = c.MobilRaporSorgu.Add(new MobilRaporSorgu { SorguAdi = "Aylık", Sorgu = AylikSorgu, ReportTuru = 0 });
                c.SaveChanges();
                // HazırlanmaGerekli starts true; the run is expected to clear it after writing the
                // HTML.
                var r = c.MobilRaporlar.Add(new MobilRaporlar { RaporAdi = "Mobil Aylık", SorguId = s.Id, HazırlanmaGerekli = true });
                c.SaveChanges();
                id = r.Id;
                c.MobilRaporParametre.Add(new MobilRaporParametre { MobilRaporId = id, Name = "bas", Type = "System.DateTime", Deger = "A1" });
                c.MobilRaporParametre.Add(new MobilRaporParametre { MobilRaporId = id, Name = "bit", Type = "System.DateTime", Deger = "A2" });
                c.SaveChanges();
            }
            using (var liste = new FormMobilRaporlar()) liste.Ac(id);

            using (var c = new OtomasyonSistemleriEntities())
            {
                MobilRaporlar r = c.MobilRaporlar.Single(x => x.Id == id);
                string html = System.Text.Encoding.UTF8.GetString(r.YazisiHtml);
                // 250 is row 2's amount; 999 would appear only if a row outside the month got into
                // the report.
                Assert.Contains("250", html);
                Assert.DoesNotContain("999", html);
                Assert.False(r.HazırlanmaGerekli);
            }
        }

        void EpostaAyari()
        {
            using (var c = new OtomasyonSistemleriEntities())
            {
                // Every other address is switched off, so the one found by its key or added here
                // is the only active sender.
                foreach (var e in c.EmailParametre.ToList()) e.Aktif = false;
                EmailParametre p = c.EmailParametre.Find("rapor@firma.local") ?? c.EmailParametre.Add(new EmailParametre { EmailAdres = "rapor@firma.local" });
                p.Aktif = true; p.SirketNo = FormMenu.SirketNo; p.EmailSunucu = "127.0.0.1"; p.EmailPort = smtp.Port; p.EmailSslKullan = false; p.UseDefaultCredentials = false;
                p.EmailParola = "x"; p.SmsPostaGuverciniKuladi = "k"; p.SmsPostaGuverciniSifre = "s";
                c.SaveChanges();
            }
        }

        // A scheduled e-mail job builds its report (type 3: the table as the mail's HTML body) and mails it.
        [Fact]
        public void ZamanlanmisMailRaporuGonderilir()
        {
            EpostaAyari();
            int timerId, engineId;
            using (var c = new OtomasyonSistemleriEntities())
            {
                var s = c.EmailRaporSorgu.Add(new EmailRaporSorgu { SorguAdi = "Aylık", Sorgu = AylikSorgu, ReportTuru = 0 });
                c.SaveChanges();
                var e = c.EmailEngine.Add(new EmailEngine { GorevAdi = "Aylık Satış Maili", EmailSorguId = s.Id, MailAlici = "mudur@firma.local", MailKonu = "Aylık Satış", RaporCiktiTuru = 3, SirketNo = FormMenu.SirketNo });
                c.SaveChanges();
                engineId = e.Id;
                c.EmailEngineSorguParametre.Add(new EmailEngineSorguParametre { EmailEngineId = e.Id, Name = "bas", Type = "System.DateTime", Deger = "A1" });
                c.EmailEngineSorguParametre.Add(new EmailEngineSorguParametre { EmailEngineId = e.Id, Name = "bit", Type = "System.DateTime", Deger = "A2" });
                // The timer row is what FormMailGorevleri.Ac runs, so its Id, not the job's, is
                // passed below.
                var t = c.EmailEngineTimer.Add(new EmailEngineTimer { EmailEngineId = e.Id });
                c.SaveChanges();
                timerId = t.Id;
            }
            using (var liste = new FormMailGorevleri()) liste.Ac(timerId);

            // Single also fails if the job sent more than one mail.
            var mail = smtp.Mailler.Single();
            Assert.Equal("mudur@firma.local", mail.Alicilar.Single());
            // Govde decodes the body first, in case it was sent base64 encoded; 250 is row 2's
            // amount.
            Assert.Contains("250", Govde(mail.Icerik));
            using (var c = new OtomasyonSistemleriEntities())
            {
                Assert.NotNull(c.EmailEngineTimer.Single(x => x.Id == timerId).SonBasariliZamani);
                Assert.StartsWith("Başarılı Gönderildi.", c.EmailEngine.Single(x => x.Id == engineId).SonLog);
            }
        }

        // A scheduled job with no recipient sends nothing, logs the failure on the job and takes it out of the queue.
        [Fact]
        public void AlicisizMailGoreviHatasiniLoglarKuyruktanCikar()
        {
            EpostaAyari();
            int timerId, engineId;
            using (var c = new OtomasyonSistemleriEntities())
            {
                // The job has no query and an empty recipient and starts queued (AcikKuyrukta
                // true), so the test can see it taken out of the queue.
                var e = c.EmailEngine.Add(new EmailEngine { GorevAdi = "Alıcısız", MailAlici = "", MailKonu = "Boş", RaporCiktiTuru = 3, SirketNo = FormMenu.SirketNo, AcikKuyrukta = true });
                c.SaveChanges();
                engineId = e.Id;
                var t = c.EmailEngineTimer.Add(new EmailEngineTimer { EmailEngineId = e.Id });
                c.SaveChanges();
                timerId = t.Id;
            }
            // The send step is called directly, with a new empty temporary file as the prepared
            // report, so no report build comes before it.
            FormMailGonderici.MailRaporuHazirlandiGonder(engineId, timerId, Path.GetTempFileName());

            Assert.Empty(smtp.Mailler);
            using (var c = new OtomasyonSistemleriEntities())
            {
                EmailEngine e = c.EmailEngine.Single(x => x.Id == engineId);
                Assert.False(e.AcikKuyrukta);
                Assert.False(string.IsNullOrEmpty(e.SonLog));
            }
        }

        // A trigger job mails each new row of its trigger query once (recipient and text from the row) and records it.
        [Fact]
        public void TetiklemeliMailHerYeniSatiraBirKezGider()
        {
            EpostaAyari();
            int eventId;
            using (var c = new OtomasyonSistemleriEntities())
            {
                var s = c.EmailRaporSorgu.Add(new EmailRaporSorgu { SorguAdi = "Satır", Sorgu = "SELECT Id, Tutar FROM TestRaporSatis WHERE Id = @Id", ReportTuru = 1 });
                c.SaveChanges();
                // Each trigger row gives its Id as index, its Email as recipient and its Tag1 into
                // the #[Tag1]# placeholder of the opening text; the subject stays fixed.
                var e = c.EmailEngineEvent.Add(new EmailEngineEvent { GorevAdi = "Fatura Bildirimi", EmailSorguId = s.Id, TetiklemeSorgusu = "SELECT Id, Email, Tutar, Tag1 FROM TestRaporSatis WHERE Id IN (1,2) ORDER BY Id", TetiklemeIndexField = "Id", MailAliciDegisken = true, MailAliciField = "Email", MailKonuDegisken = false, MailKonu = "Faturanız", MailOnYazisi = "Sayın müşterimiz, #[Tag1]#", Turu = 0, RaporCiktiTuru = 1 });
                c.SaveChanges();
                eventId = e.Id;
                // INDX binds @Id to the triggering row's index, so each mail's report covers only
                // that row.
                c.EmailEngineEventSorguParametre.Add(new EmailEngineEventSorguParametre { EmailEngineId = e.Id, Name = "Id", Type = "System.Int32", Deger = "INDX" });
                c.SaveChanges();
            }
            // The second run finds both indexes already recorded in EmailEngineEventIndexTakip and
            // sends nothing, so the server holds only two mails.
            using (var liste = new FormMailTetiklemeliGorevleri()) { liste.Ac(eventId); liste.Ac(eventId); }

            // The mails arrive in the trigger query's Id order, row 1's address first.
            Assert.Equal(new[] { "musteri1@firma.local", "musteri2@firma.local" }, smtp.Mailler.Select(m => m.Alicilar.Single()));
            // Row 2's Tag1 replaces the placeholder in the second mail.
            Assert.Contains("Fatura 2", smtp.Mailler[1].Icerik);
            using (var c = new OtomasyonSistemleriEntities())
                Assert.All(c.EmailEngineEventIndexTakip.Where(x => x.EmailEngineEventId == eventId).ToList(), x => Assert.True(x.Gonderildi));
        }
        // The mail service is not installed on this machine: the setup screen offers only "install".
        [Fact]
        public void KurulmamisMailServisindeSadeceKurmaAcik()
        {
            var f = new FormMailServiceSetup();
            f.Show();
            Assert.True(Alan<Control>(f, "buttonKur").Enabled);
            Assert.False(Alan<Control>(f, "buttonSil").Enabled);
            Assert.False(Alan<Control>(f, "buttonBaslat").Enabled);
            f.Dispose();
        }
    }
}

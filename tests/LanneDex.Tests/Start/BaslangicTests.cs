using System;
using System.Linq;
using System.Windows.Forms;
using LanneDex;
using LanneDex.DepoOtomasyonSistemi;
using LanneDex.Raporlama_Sistemi;
using SeltaNo;
using Xunit;

namespace LanneDex.Tests.Start
{
    [Collection("Start")]
    public class BaslangicTests
    {
        readonly BaslangicFixture fx;

        public BaslangicTests(BaslangicFixture fx)
        {
            this.fx = fx;
            fx.Ayarla();
        }

        // Sign-in: the user name and password as Kullanicilar stores them; anything else is refused.
        [Theory]
        [InlineData("ali", "1234", true)]
        [InlineData("ali", "12345", false)]
        [InlineData("ali", "", false)]
        [InlineData("yok", "1234", false)]
        public void GirisKayitliKullaniciVeParolaIleKabulEdilir(string ad, string parola, bool kabul)
        {
            Kullanicilar k = FormMenu.GirisYap(ad, parola);
            Assert.Equal(kabul, k != null);
            if (kabul) Assert.Equal("Ali Yönetici", k.AdiSoyadi);
        }

        // The shipped settings file fills the static settings the screens read (Turkish key names included).
        [Fact]
        public void AyarDosyasiStatikAyarlariDoldurur()
        {
            Assert.Equal(fx.AyarDosyasi, FormMenu.inifile_path);
            Assert.Equal("OtomasyonSistemleri", FormMenu.SqlDatabaseName);
            Assert.Equal("LOGO", FormMenu.TicariSqlDatabaseName);
            Assert.Equal("001", FormMenu.SirketNo);
            Assert.Equal("01", FormMenu.BolumNo);
            Assert.Equal(1, FormMenu.TicariProgramTuru);
            Assert.True(FormMenu.ModulDepoısleyisAktif);
            Assert.False(FormMenu.AktarimRezerve);
        }

        // Report permission: only a row with YETKIVAR true grants; a missing row or false refuses.
        [Fact]
        public void YetkiVarYokYalnizcaAcikYetkiyiKabulEder()
        {
            var veli = fx.Kullanici("veli");
            using (var c = new OtomasyonSistemleriEntities())
            {
                c.REPORT_TBL_KULLANICIYETKI.Add(new REPORT_TBL_KULLANICIYETKI { KULID = veli.ID, RAPORNO = "9001", YETKIVAR = true });
                c.REPORT_TBL_KULLANICIYETKI.Add(new REPORT_TBL_KULLANICIYETKI { KULID = veli.ID, RAPORNO = "9002", YETKIVAR = false });
                c.SaveChanges();
            }
            FormMenu.AktifKullanici = veli;
            Func<string, bool> yetki = no => (bool)typeof(FormMenu).Assembly.GetType("LanneDex.Ortak").GetMethod("YetkiVarYok").Invoke(null, new object[] { no });
            Assert.True(yetki("9001"));
            Assert.False(yetki("9002"));
            Assert.False(yetki("9003"));
        }

        // The start: FormMenu (signed in) opens the main menu inside itself, and a caption joined to a present
        // screen under another name opens that screen as its MDI child.
        [Fact]
        public void MenuyeGitBirlestirilmisEkraniAcar()
        {
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            FormMenu.inifile_path = fx.AyarDosyasi;
            using (var menu = new FormMenu())
            {
                menu.Show();
                Application.DoEvents();
                Assert.Same(menu, Application.OpenForms["FormMenu"]);
                Assert.Contains(menu.MdiChildren, f => f is FormYeniAnaMenu);
                object ortak = Activator.CreateInstance(typeof(FormMenu).Assembly.GetType("LanneDex.Ortak"), true);
                ortak.GetType().GetMethod("MenuyeGit").Invoke(ortak, new object[] { "Yönetici Konsolu Cari Hesap Bakiye" });
                Assert.Contains(menu.MdiChildren, f => f is FormRaporlamaFinansBakiyeKonsolu);
                menu.Close();
            }
        }

        // "Yükleme Emirleri" lists the loading orders; the chosen one opens FormAracYukleme for that order.
        [Fact]
        public void YuklemeEmirleriSecilenEmriAracYuklemedeAcar()
        {
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            FormMenu.inifile_path = fx.AyarDosyasi;
            var emir = new TBL_MOBIL_YUKLEMEEMIRLERI { NO = "Y1", ACIKLAMA = "Sabah" };
            using (var c = new OtomasyonSistemleriEntities()) { c.TBL_MOBIL_YUKLEMEEMIRLERI.Add(emir); c.SaveChanges(); }
            using (var menu = new FormMenu())
            {
                menu.Show();
                object ortak = Activator.CreateInstance(typeof(FormMenu).Assembly.GetType("LanneDex.Ortak"), true);
                ortak.GetType().GetMethod("MenuyeGit").Invoke(ortak, new object[] { "Yükleme Emirleri" });
                // The case opens it under Form.ActiveForm, which Xvfb (no window manager) leaves empty.
                var liste = Application.OpenForms.OfType<FormYuklemeEmirleri>().Single();
                Assert.Equal(emir.ID, liste.SeciliId);
                liste.Ac(liste.SeciliId);
                var yukleme = Application.OpenForms.OfType<FormAracYukleme>().Single();
                Assert.Equal(emir.ID, yukleme.gelenemirid);
                yukleme.Close();
                liste.Close();
                menu.Close();
            }
        }
    }
}

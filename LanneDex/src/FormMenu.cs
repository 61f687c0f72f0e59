/*
 * Main MDI window. It loads ini settings into its public static fields by reflection, then sets up
 * the database connections from them. Next it repeats a login dialog until a user matches or the
 * dialog is cancelled, and then opens the main menu as a child. Other screens read these statics,
 * so AyarlariOku and BaglantilariAyarla run first in Load. An admin-only menu item opens the same
 * menu in permission mode for another user.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Kutuphanem;
using SeltaNo;

namespace LanneDex
{
    /// <summary>
    /// Ana MDI pencere. Ekranlar ayarları buradaki statik alanlardan okur ve pencereyi
    /// Application.OpenForms["FormMenu"] ile bulur.
    /// </summary>
    public partial class FormMenu : Form
    {
        /// <summary>
        /// Defaults to Ayarlar.ini next to the executable; AyarlariOku replaces it with whatever
        /// path it is given.
        /// </summary>
        public static string inifile_path = Path.Combine(Application.StartupPath, "Ayarlar.ini");
        /// <summary>
        /// Stays null until a login succeeds; the Load loop and the permission menu item both test
        /// it.
        /// </summary>
        public static Kullanicilar AktifKullanici;

        // Sql ve ticari paket bağlantısı
        public static string SqlDatabaseName;
        /// <summary>
        /// Each public static field's name is also its ini key, so renaming a field changes which
        /// setting it reads.
        /// </summary>
        public static string TicariSqlName, TicariSqlUserName, TicariSqlUserPass, TicariSqlDatabaseName, TicariSqlDatabaseNameSystem;
        public static string DepoOtomasyonSistemiSqlDatabase, SirketNo, BolumNo, TicariProgramKullanici, TicariProgramSifre, ProjeKodu;
        public static int TicariProgramTuru, TicariProgramLogoTuru;

        // Modüller
        public static bool ModulSatinalmaSistemiAktif, ModulFirmaKrediKartiAktif, ModulRaporlamaAktif, ModulDepoOtomasyonAktif,
            ModulSatisOtomasyonAktif, ModulDepoısleyisAktif, ModulEmutabakatAktif, ModulEmailAktif, ModulAraclarAktif, ModulButceAktif,
            ModulFinansYonetimiAktif, ModulPerakendeAktif, ModulSatisSistemiAktif, ModulUretimAktif;

        // Parametreler
        public static string Anakatagorituru, BirimSetiTersMalzemeOzelKodlari, NetsisHizmetKartKod5leri, YoneticiKonsHizmetbedelFfGrubu,
            YoneticiKonsHizmetbedelFfdeposu, OtomatikOlarakYukleninceToplandiYapilacakUrunFiltre, MalzemeLogoKoliBrmSira,
            Bicim_GenelToplamlarVirguldenSonrakiBasamak, AktarimDepo, LogoSiparisYuklemeDurumu, LogoFaturaSiparisGenelOdemeKodu, VisaOdemeKodu;
        public static int SatisSiparisiParcalanipAktarilsin, NetsisAciklamaNereye, YuklemeSekli, LogoSiparisAktarimDurumu;
        public static bool NetsisSiparisKdvDahilAktarilacak, GridKolonlarınıYenidenAyarla, FiyatlarGunceFiyatIleAktarilsin, ReceteGelismisAktif,
            MailGondericiGorevi, EmanetUygulamasiVar, AktarimDepoSabit, Rehberlerde_RenkliSatirUygulamasiVar, AnaBrmUZerindenAktarim,
            AktarimRezerve, SiparislerAktarimTarihineKayit, StoktaolamayanToplanmayacak, BirimHacimAgirlikBilgileriniAnaBrmGoreHesapla_BasitDuzen,
            IskontoLogoSiraUygulamasi, NetsisTeslimCarilerAnaCariyeAktarilsin, TeslimCariBosIseAnaKoduTeslimCariyeAta;

        /// <summary>Ayar dosyasında bu bölümlerde, anahtar adı alan adıyla aynı tutulur.</summary>
        static readonly string[] AyarBolumleri = { "Sql", "Ticari", "Moduller", "Parametreler" };

        public FormMenu()
        {
            Name = "FormMenu";
            Text = "LanneDex";
            IsMdiContainer = true;
            WindowState = FormWindowState.Maximized;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            var menuStrip = new MenuStrip();
            var yetki = new ToolStripMenuItem("Kullanıcı Yetkileri", null, kullaniciYetkileriToolStripMenuItem_Click) { Name = "kullaniciYetkileriToolStripMenuItem" };
            menuStrip.Items.Add(yetki);
            MainMenuStrip = menuStrip;
            Controls.Add(menuStrip);
            Load += FormMenu_Load;
        }

        /// <summary>
        /// Ayar dosyasındaki her değeri aynı adlı statik alana yazar; dosyada olmayan anahtar alanı
        /// boş/0/false bırakır.
        /// </summary>
        public static void AyarlariOku(string dosya)
        {
            inifile_path = dosya;
            IniFile ini = new IniFile();
            ini.path = dosya;
            foreach (FieldInfo alan in typeof(FormMenu).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (alan.Name == nameof(inifile_path) || alan.Name == nameof(AktifKullanici)) continue;
                string deger = "";
                foreach (string bolum in AyarBolumleri)
                {
                    // Sections are tried in AyarBolumleri order and the first non-empty value
                    // wins. A key present in both Sql and Ticari therefore takes the Sql value.
                    deger = ini.IniReadValue(bolum, alan.Name) ?? "";
                    if (deger != "") break;
                }
                // Strings are stored as read. For ints, "" gives 0 and anything else goes through
                // Convert.ToInt32, which throws on non-numeric text and leaves the remaining
                // fields unread. A bool is true only for "1" or "true" in any letter case, so
                // "yes" gives false.
                if (alan.FieldType == typeof(string)) alan.SetValue(null, deger);
                else if (alan.FieldType == typeof(int)) alan.SetValue(null, deger == "" ? 0 : Convert.ToInt32(deger));
                else if (alan.FieldType == typeof(bool)) alan.SetValue(null, deger == "1" || deger.Equals("true", StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Programın, Kutuphanem'in ve iki ERP kütüphanesinin sql bağlantılarını ayarlardan kurar.
        /// Programın kendi tabloları üç parçalı adla (SqlDatabaseName.DBO.X) okunduğu için ortak
        /// bağlantılar ticari paketin veritabanına açılır.
        /// </summary>
        public static void BaglantilariAyarla()
        {
            // Kutuphanem.mytype, Netsis_Kutuphanesi.mytype ile aynı bağlantıyı kurar.
            mytype.sqlbaglantiayarla(TicariSqlName, TicariSqlUserName, TicariSqlDatabaseName, TicariSqlUserPass);
            SellaRix.mytype_logo.Sirketno = SirketNo;
            SellaRix.mytype_logo.Donemno = BolumNo;
            // The argument order differs from the call above: here the password comes before the
            // database name.
            SellaRix.mytype_logo.sqlbaglantiayarla(TicariSqlName, TicariSqlUserName, TicariSqlUserPass, TicariSqlDatabaseName);
        }

        /// <summary>
        /// Kullanıcıyı Kullanicilar tablosundaki adı ve ParolaKey değeriyle karşılaştırır; eşleşmezse null döner.
        /// </summary>
        public static Kullanicilar GirisYap(string kullaniciAdi, string parola)
        {
            // The context is disposed when the method returns, and the returned user object
            // outlives it.
            using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
            {
                // Takes the first row with exactly this name; no ordering is applied if a name
                // appears twice.
                Kullanicilar k = entity.Kullanicilar.Where(x => x.KullaniciAdi == kullaniciAdi).FirstOrDefault();
                // A null on either side is compared as an empty string; an unknown name or a
                // mismatch returns null.
                if (k == null || (k.ParolaKey ?? "") != (parola ?? "")) return null;
                return k;
            }
        }

        private void FormMenu_Load(object sender, EventArgs e)
        {
            // A settings or connection failure is only shown in a message, and the login dialog
            // still opens afterwards.
            try
            {
                AyarlariOku(inifile_path);
                BaglantilariAyarla();
            }
            catch (Exception ex)
            {
                FormMesaj.ShowBox(ex.Message, "Ayarlar / Bağlantı Hatası", 100, FormMesaj.MesajTuru.Hata);
            }
            // The same dialog instance serves every attempt; its Shown handler clears the password
            // each time it reappears.
            using (FormGiris giris = new FormGiris())
            {
                while (AktifKullanici == null)
                {
                    // Cancelling or closing the dialog closes the main window and leaves Load
                    // before the menu is created.
                    if (giris.ShowDialog(this) != DialogResult.OK)
                    {
                        Close();
                        return;
                    }
                    AktifKullanici = GirisYap(giris.KullaniciAdi, giris.Parola);
                    if (AktifKullanici == null)
                        FormMesaj.ShowBox("Kullanıcı adı veya parola hatalı.", "Giriş Reddedildi", 100, FormMesaj.MesajTuru.Hata);
                }
            }
            Text = "LanneDex - " + AktifKullanici.AdiSoyadi;
            // The main menu is created only after a successful login, as an MDI child of this
            // window.
            FormYeniAnaMenu anamenu = new FormYeniAnaMenu { MdiParent = this, WindowState = FormWindowState.Maximized };
            anamenu.Show();
        }

        /// <summary>
        /// Yönetici, başka bir kullanıcının menü yetkilerini FormYeniAnaMenu'nun yetki modunda düzenler.
        /// </summary>
        private void kullaniciYetkileriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // AdminYetki is compared with true, so a null value counts as not admin.
            if (AktifKullanici == null || AktifKullanici.AdminYetki != true)
            {
                FormMesaj.ShowBox("Yetkileriniz Yetersiz!", "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
                return;
            }
            string kullanici = Microsoft.VisualBasic.Interaction.InputBox("Kullanıcı adı giriniz.", "Kullanıcı Yetkileri");
            // InputBox returns an empty string on Cancel, so cancelling and an empty entry both
            // stop here.
            if (kullanici == "") return;
            // Opens a non-modal permission window for the typed name; the name is not checked
            // against the user table here.
            FormYeniAnaMenu yetkiler = new FormYeniAnaMenu { YetkiModu = true, KullaniciAdi = kullanici, MdiParent = this };
            yetkiler.Show();
        }
    }

    /// <summary>Kullanıcı adı ve parola soran giriş penceresi.</summary>
    public class FormGiris : Form
    {
        readonly TextBox textBoxKullanici = new TextBox { Name = "textBoxKullanici", Location = new Point(110, 15), Width = 160 };
        readonly TextBox textBoxParola = new TextBox { Name = "textBoxParola", Location = new Point(110, 45), Width = 160, UseSystemPasswordChar = true };
        public string KullaniciAdi => textBoxKullanici.Text;
        public string Parola => textBoxParola.Text;

        public FormGiris()
        {
            Text = "Giriş";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(290, 115);
            // The DialogResult on each button closes the modal dialog with that result without a
            // click handler; AcceptButton and CancelButton map Enter and Esc to these buttons.
            Button tamam = new Button { Text = "Giriş", DialogResult = DialogResult.OK, Location = new Point(110, 78) };
            Button iptal = new Button { Text = "İptal", DialogResult = DialogResult.Cancel, Location = new Point(195, 78) };
            Controls.AddRange(new Control[] { new Label { Text = "Kullanıcı Adı", Location = new Point(10, 18), AutoSize = true }, textBoxKullanici,
                new Label { Text = "Parola", Location = new Point(10, 48), AutoSize = true }, textBoxParola, tamam, iptal });
            AcceptButton = tamam;
            CancelButton = iptal;
            // Shown fires on every ShowDialog, so each retry clears the password and focuses the
            // user name, which keeps the name typed before.
            Shown += (s, e) => { textBoxParola.Text = ""; textBoxKullanici.Focus(); };
        }
    }
}

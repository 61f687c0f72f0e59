using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanneDex;
using SeltaNo;
using SqlServerStandIn;
using Xunit;

namespace LanneDex.Tests.Start
{
    /// <summary>
    /// The SQL Server stand-in with the program's, Logo's and the warehouse's scripts; the shipped settings file with its
    /// server pointed at the stand-in's port; the program's connection string (App.config) pointed there too; two users.
    /// </summary>
    public sealed class BaslangicFixture : IDisposable
    {
        public readonly TdsServer Sunucu = new TdsServer();
        public readonly string AyarDosyasi;

        public BaslangicFixture()
        {
            string kok = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(kok, "LanneDex.sln"))) kok = Path.GetDirectoryName(kok.TrimEnd(Path.DirectorySeparatorChar));
            Sunucu.LoadScripts(Path.Combine(kok, "SeltaNo", "Sql"), Path.Combine(kok, "stubs", "SqlServer", "Sql"));
            Sunucu.Start(0);
            string sunucu = "127.0.0.1," + Sunucu.Port;

            // App.config is read-only once loaded; the test lifts that flag to point EF at the stand-in's port.
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["OtomasyonSistemleriEntities"];
            typeof(ConfigurationElement).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .First(f => f.FieldType == typeof(bool) && f.Name.ToLowerInvariant().Contains("readonly")).SetValue(cs, false);
            cs.ConnectionString = cs.ConnectionString.Replace("data source=127.0.0.1;", "data source=" + sunucu + ";");

            AyarDosyasi = Path.Combine(Path.GetTempPath(), "LanneDexStart" + Sunucu.Port + ".ini");
            File.WriteAllText(AyarDosyasi, File.ReadAllText(Path.Combine(kok, "LanneDex", "Ayarlar.ini"))
                .Replace("TicariSqlName=127.0.0.1", "TicariSqlName=" + sunucu));
            Ayarla();
            // The shipped program carries its log folders beside the exe: it writes into them and never makes them.
            foreach (string klasor in new[] { "MailEngine", "OzelRapor", "MobilRapor" })
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, klasor, "LoglarGonderici"));
            using (var c = new OtomasyonSistemleriEntities())
            {
                c.Kullanicilar.Add(new Kullanicilar { KullaniciAdi = "ali", AdiSoyadi = "Ali Yönetici", ParolaKey = "1234", AdminYetki = true, TumKullaniciKisayollariniGizle = false });
                c.Kullanicilar.Add(new Kullanicilar { KullaniciAdi = "veli", AdiSoyadi = "Veli Kullanıcı", ParolaKey = "abc", AdminYetki = false, TumKullaniciKisayollariniGizle = false });
                c.SaveChanges();
            }
        }

        /// <summary>The settings and connections as FormMenu sets them at start.</summary>
        public void Ayarla()
        {
            FormMenu.AyarlariOku(AyarDosyasi);
            FormMenu.BaglantilariAyarla();
        }

        public Kullanicilar Kullanici(string ad)
        {
            using (var c = new OtomasyonSistemleriEntities()) return c.Kullanicilar.Single(k => k.KullaniciAdi == ad);
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
            Sunucu.Dispose();
            File.Delete(AyarDosyasi);
        }
    }

    [CollectionDefinition("Start")]
    public sealed class BaslangicKoleksiyonu : ICollectionFixture<BaslangicFixture> { }

    /// <summary>Reflection on the forms' private members (the tests drive the handlers the designer wires).</summary>
    static class Yansima
    {
        const BindingFlags Her = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>The member in the object's own type or, failing that, in the types it derives from.</summary>
        static T Bul<T>(object o, Func<Type, T> uye) where T : class
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType) if (uye(t) is T m) return m;
            return null;
        }

        public static T Alan<T>(object o, string ad) => (T)Bul(o, t => t.GetField(ad, Her)).GetValue(o);

        public static void AlanYaz(object o, string ad, object deger) => Bul(o, t => t.GetField(ad, Her)).SetValue(o, deger);

        public static object Cagir(object o, string ad, params object[] a) => Bul(o, t => t.GetMethod(ad, Her)).Invoke(o, a);

        public static object Olay(object o, string ad) => Cagir(o, ad, null, EventArgs.Empty);
    }

    /// <summary>While alive, answers every FormMesaj question with its first button ("1").</summary>
    sealed class Onaylayici : IDisposable
    {
        readonly Timer zamanlayici = new Timer { Interval = 100 };
        static readonly FieldInfo Kapandi = typeof(Form).GetField("closed", BindingFlags.Instance | BindingFlags.NonPublic);

        public Onaylayici()
        {
            zamanlayici.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f is Kutuphanem.FormMesaj && f.AcceptButton is Button b) b.PerformClick();
                    else if (f.Modal && f.Visible && Kapandi?.GetValue(f) is true) f.Close(); // Mono let a Close() of a modal form go by
            };
            zamanlayici.Start();
        }

        public void Dispose() { zamanlayici.Dispose(); }
    }
}

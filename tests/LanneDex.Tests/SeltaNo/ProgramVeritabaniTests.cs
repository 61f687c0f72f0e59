using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using SeltaNo;
using SqlServerStandIn;
using Xunit;

namespace LanneDex.Tests.Model
{
    // The SQL Server stand-in on a free port, holding the program database built from SeltaNo/Sql.
    public sealed class ProgramVeritabaniFixture : IDisposable
    {
        /// <summary>
        /// Owned by the fixture and stopped in Dispose, so one server and its data last for every
        /// test in the class.
        /// </summary>
        readonly TdsServer sunucu = new TdsServer(null);

        public ProgramVeritabaniFixture()
        {
            // Walks up from the output directory until a folder holding SeltaNo/Sql is found;
            // nothing stops the walk at the filesystem root, so that folder must exist above the
            // test binaries.
            var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(d.FullName, "SeltaNo", "Sql"))) d = d.Parent;
            // The scripts are loaded before Start, so the schema is in place before any test
            // connects.
            sunucu.LoadScripts(Path.Combine(d.FullName, "SeltaNo", "Sql"));
            // The port actually taken is read back through sunucu.Port when Baglam builds each
            // connection string.
            sunucu.Start(0);
        }

        // The program's own connection string (App.config), pointed at the stand-in's port.
        public OtomasyonSistemleriEntities Baglam()
        {
            // Each call returns a new context that the caller owns and must dispose, as the test's
            // using blocks do.
            var ctx = new OtomasyonSistemleriEntities();
            ctx.Database.Connection.ConnectionString = new SqlConnectionStringBuilder(ctx.Database.Connection.ConnectionString) { DataSource = "127.0.0.1," + sunucu.Port }.ConnectionString;
            return ctx;
        }

        public void Dispose() { sunucu.Dispose(); }
    }

    /// <summary>
    /// xUnit creates the fixture once for all tests of this class, so rows written by one test stay
    /// visible to the others.
    /// </summary>
    public class ProgramVeritabaniTests : IClassFixture<ProgramVeritabaniFixture>
    {
        readonly ProgramVeritabaniFixture db;
        public ProgramVeritabaniTests(ProgramVeritabaniFixture db) { this.db = db; }

        // The rows the main menu works with: the signed-in user, its shortcut tiles and its menu permissions.
        [Fact]
        public void AnaMenuKayitlariKaydedilipGeriOkunur()
        {
            int id;
            using (var ctx = db.Baglam())
            {
                var k = new Kullanicilar { KullaniciAdi = "ali", AdiSoyadi = "Ali Veli", AdminYetki = true };
                ctx.Kullanicilar.Add(k);
                // This first SaveChanges is needed before k.ID is read, because the key is
                // assigned by the database when the insert runs.
                ctx.SaveChanges();
                id = k.ID;
                ctx.Kisayollar.Add(new Kisayollar { Name = "Stok", GrupAdi = "Raporlar", KullaniciId = id, Image = new byte[] { 1, 2, 3 }, Dasboard = false });
                ctx.REPORT_TBL_KULLANICIYETKI.Add(new REPORT_TBL_KULLANICIYETKI { KULID = id, RAPORNO = "101", YETKIVAR = true });
                ctx.SaveChanges();
            }
            // A positive id shows that the generated key came back from the server into the
            // entity.
            Assert.True(id > 0);
            // A new context, so the user row is queried from the server rather than taken from the
            // first context's tracked entities.
            using (var ctx = db.Baglam())
            {
                var krdm = ctx.Kullanicilar.Where(kul => kul.KullaniciAdi == "ali").FirstOrDefault();
                Assert.Equal(id, krdm.ID);
                Assert.Equal("Ali Veli", krdm.AdiSoyadi);
                // Same query shape the menu uses: shortcuts shared with everyone (KullaniciId -1)
                // or owned by the user, grouped by group name; only one row exists here, so
                // exactly one group is expected.
                var gruplar = ctx.Kisayollar.Where(v => v.KullaniciId == -1 || v.KullaniciId == krdm.ID).GroupBy(v => v.GrupAdi).Select(g => new { name = g.Key }).ToList();
                Assert.Equal("Raporlar", gruplar.Single().name);
                // The byte array must round-trip unchanged through the image column.
                Assert.Equal(new byte[] { 1, 2, 3 }, ctx.Kisayollar.Single(v => v.KullaniciId == krdm.ID).Image);
                var yetki = ctx.REPORT_TBL_KULLANICIYETKI.Where(yet => yet.KULID == krdm.ID && yet.RAPORNO == "101").FirstOrDefault();
                Assert.True(yetki.YETKIVAR.Value);
                // The entity is tracked by this context, so changing the property and calling
                // SaveChanges sends an UPDATE for that row.
                yetki.YETKIVAR = false;
                ctx.SaveChanges();
            }
            // A third context confirms that the update was stored and not only changed in memory.
            using (var ctx = db.Baglam())
                Assert.False(ctx.REPORT_TBL_KULLANICIYETKI.Single(yet => yet.KULID == id && yet.RAPORNO == "101").YETKIVAR.Value);
        }
    }
}

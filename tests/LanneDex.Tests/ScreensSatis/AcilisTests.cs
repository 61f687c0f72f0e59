/*
 * Opens each screen listed in a set of menu captions through the program's own menu routine. It
 * checks that the screen comes up visible and raises no message box. The constructor runs for
 * every theory case and prepares the fixture, the active user and the parameter row and table that
 * the cash-register transfer screens read. Each case therefore starts from the same database
 * state. The theory then sets the commercial program type before it opens the screen.
 */
using System;
using System.Windows.Forms;
using LanneDex.Tests.Start;
using Xunit;

namespace LanneDex.Tests.ScreensSatis
{
    [Collection("Start")]
    public class AcilisTests
    {
        public AcilisTests(BaslangicFixture fx)
        {
            fx.Ayarla();
            FormMenu.AktifKullanici = fx.Kullanici("ali");
            FormMenu.AktifKullanici.NetsisSatisAktarimSubesi = "0";
            // The parameter row of Turu 1 is inserted only when it is absent, so running the
            // constructor once per case adds no duplicates. Its SqlName points at the fixture
            // server's own port.
            if (fx.Sql("OtomasyonSistemleri", "SELECT ID FROM PerakendeParametre WHERE Turu=1").Rows.Count == 0)
                fx.Sql("OtomasyonSistemleri", "INSERT INTO PerakendeParametre (Turu,SqlName,SqlDatabase1,SqlDatabase2,SqlUserName,SqlUserPass) VALUES (1,'127.0.0.1," + fx.Sunucu.Port + "','WINCOR','WINCORPOS','sa','x')");
            // This script runs on every construction, before any screen opens, and gives the
            // WINCOR database a STOCK_CARDS table.
            fx.Sunucu.LoadScript("WINCOR", "CREATE TABLE [dbo].[STOCK_CARDS] ([ID] int NULL, [CODE] nvarchar(50) NULL)");
        }

        // Each menu caption of these folders opens its screen, which loads without an error (Logo and Netsis settings).
        [Theory]
        [InlineData("Gelen Siparişler", 1)]
        [InlineData("Gelen Siparişler", 3)]
        [InlineData("Hedef Raporları", 1)]
        [InlineData("Satıcı Bilgi Ekranı", 1)]
        [InlineData("Yönetici Konsolu Sipariş", 1)]
        [InlineData("Satış Temsilcisi Taımları Ve Parametreler", 1)]
        [InlineData("Satış Koşulları", 1)]
        [InlineData("Prim Tanımları", 1)]
        [InlineData("Prim Raporu", 1)]
        [InlineData("Dinamik Yükleme Raporu", 1)]
        [InlineData("Dönen Satış Faturaları", 1)]
        [InlineData("Araçta Eksik Çıkan Ürün Tutanakları", 1)]
        [InlineData("Hugin Yeni Nesil Araçlar", 1)]
        [InlineData("Wincor Kasa Aktarım", 1)]
        [InlineData("Ncr Kasa Aktarım", 1)]
        public void MenudenAcilir(string menu, int ticariProgramTuru)
        {
            // FormMenu.TicariProgramTuru is static. Each case sets it before the screen opens, and
            // the value stays in place for later tests in the same collection.
            FormMenu.TicariProgramTuru = ticariProgramTuru;
            using (var m = new Mesajlar())
            using (Form f = Ekran.Ac<Form>(menu))
            {
                Assert.True(f.Visible);
                // Mesajlar answers and records every message box while it is alive, so an empty
                // list means the screen opened without showing any.
                Assert.Empty(m.Metinler);
            }
        }
    }
}

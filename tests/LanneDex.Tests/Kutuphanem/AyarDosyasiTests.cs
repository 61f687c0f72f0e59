/*
 * Checks the two pieces the settings screens combine: _CryptoEngine's round trip between plain and
 * encrypted text, and IniFile's section and key storage on disk. Each test instance gets its own
 * temporary file path, and Dispose deletes that file, so the INI tests start with no file and
 * never see each other's values.
 */
using System;
using System.IO;
using Kutuphanem;
using Xunit;

namespace LanneDex.Tests.Yardimcilar
{
    /// <summary>The settings file: INI values, encrypted by _CryptoEngine, as the settings screens write and read them.</summary>
    public class AyarDosyasiTests : IDisposable
    {
        /// <summary>
        /// The GUID in the name keeps repeated or parallel runs from sharing a file, and xUnit
        /// builds a new instance for every test, so each test gets a fresh path.
        /// </summary>
        readonly string yol = Path.Combine(Path.GetTempPath(), "kutuphanem_" + Guid.NewGuid().ToString("N") + ".ini");

        public void Dispose() => File.Delete(yol);

        [Theory]
        [InlineData("sa", true)]
        [InlineData("Şirket İÇİ ğüşöç 001", true)]
        [InlineData("12,5", false)]
        [InlineData("", true)]
        public void Sifreleme_gidis_donus(string deger, bool hash)
        {
            var cr = new _CryptoEngine("anahtar-1");
            string sifreli = cr.Encrypt(deger, hash);
            // The empty-string case must also come out changed, so Encrypt("") may not return the
            // empty string.
            Assert.NotEqual(deger, sifreli);
            Assert.Equal(deger, cr.Decrypt(sifreli, hash, false));
        }

        [Fact]
        public void Baska_anahtarla_ya_da_bos_deger_cozulmez()
        {
            string sifreli = new _CryptoEngine("anahtar-1").Encrypt("gizli", true);
            // A wrong key must give back something other than the plain text without throwing,
            // because an exception here would fail the test.
            Assert.NotEqual("gizli", new _CryptoEngine("anahtar-2").Decrypt(sifreli, true, false));
            Assert.Equal("", new _CryptoEngine("anahtar-1").Decrypt("", true));
        }

        [Fact]
        public void Ini_yaz_sonra_oku()
        {
            var ini = new IniFile { path = yol };
            Assert.Equal("", ini.IniReadValue("Baglanti", "Sunucu")); // no file yet
            ini.IniWriteValue("Baglanti", "Sunucu", "127.0.0.1");
            ini.IniWriteValue("Font", "Boyut", "9");
            ini.IniWriteValue("Baglanti", "Kullanici", "sa");
            ini.IniWriteValue("Baglanti", "Sunucu", "127.0.0.1,1433"); // overwritten in place

            var oku = new IniFile { path = yol };
            Assert.Equal("127.0.0.1,1433", oku.IniReadValue("Baglanti", "Sunucu"));
            Assert.Equal("sa", oku.IniReadValue("baglanti", "KULLANICI")); // names match without case
            Assert.Equal("9", oku.IniReadValue("Font", "Boyut"));
            Assert.Equal("", oku.IniReadValue("Font", "Sunucu"));
            // Counting '[' shows that the later Baglanti keys and the rewrite of Sunucu reused the
            // existing section, leaving two sections (Baglanti and Font) rather than three.
            Assert.Equal(2, File.ReadAllText(yol).Split('[').Length - 1);
        }

        [Fact]
        public void Sifreli_ayar_dosyadan_okunur()
        {
            var cr = new _CryptoEngine("CRYPTO_KEY_PLACEHOLDER");
            var ini = new IniFile { path = yol };
            ini.IniWriteValue("BankaKonsol", "Sirket1", cr.Encrypt("001=2", true));
            // The read side uses new IniFile and _CryptoEngine objects, as a screen reading the
            // setting later would, so nothing held by the writing objects is relied on.
            Assert.Equal("001=2", new _CryptoEngine().Decrypt(new IniFile { path = yol }.IniReadValue("BankaKonsol", "Sirket1"), true, false));
        }
    }
}

/*
 * Pins down the date arithmetic of tarihsaatisle and the text helpers of stringislem with worked
 * cases. The bounds of months, quarters, weeks and years are compared as whole dates. The edge
 * cases covered are February in leap and century years, January's previous month, Sunday as the
 * last day of a Monday-based week, a week that crosses the year's end, and separators that are
 * missing or repeated.
 */
using System;
using Kutuphanem;
using Xunit;

namespace LanneDex.Tests.Yardimcilar
{
    /// <summary>The date ranges and text helpers the report screens build their filters from.</summary>
    public class TarihVeYaziTests
    {
        [Theory]
        [InlineData("2024-02-10", "2024-02-01", "2024-02-29")] // leap year
        [InlineData("2023-02-28", "2023-02-01", "2023-02-28")]
        [InlineData("2100-02-15", "2100-02-01", "2100-02-28")] // century, not leap
        [InlineData("2024-12-31", "2024-12-01", "2024-12-31")]
        public void Ay_basi_ve_sonu(string tarih, string bas, string bit)
        {
            DateTime t = DateTime.Parse(tarih);
            Assert.Equal(DateTime.Parse(bas), tarihsaatisle.belirli_tarihin_aybas_tarihi(t));
            Assert.Equal(DateTime.Parse(bit), tarihsaatisle.belirli_tarihin_aybitis_tarihi(t));
            // The (month, year) overload must give the same month end as the DateTime overload.
            Assert.Equal(DateTime.Parse(bit), tarihsaatisle.belirli_tarihin_aybitis_tarihi(t.Month, t.Year));
        }

        [Theory]
        [InlineData(1, 2024, "2023-12-01", "2023-12-31")] // January gives the year before
        [InlineData(3, 2024, "2024-02-01", "2024-02-29")]
        [InlineData(3, 2023, "2023-02-01", "2023-02-28")]
        public void Gecen_ay(int ay, int yil, string bas, string bit)
        {
            // Month 1 gives December of the year before: (1, 2024) yields 2023-12-01 to
            // 2023-12-31, so the year is lowered along with the month.
            Assert.Equal(DateTime.Parse(bas), tarihsaatisle.belirli_tarihin_gecenaybas_tarihi(ay, yil));
            Assert.Equal(DateTime.Parse(bit), tarihsaatisle.belirli_tarihin_gecenaybitis_tarihi(ay, yil));
        }

        [Theory]
        [InlineData("2024-01-01", "2024-01-01", "2024-03-31")]
        [InlineData("2024-03-31", "2024-01-01", "2024-03-31")]
        [InlineData("2024-04-01", "2024-04-01", "2024-06-30")]
        [InlineData("2024-09-30", "2024-07-01", "2024-09-30")]
        [InlineData("2024-12-31", "2024-10-01", "2024-12-31")]
        public void Ceyrek(string tarih, string bas, string bit)
        {
            // Quarters are fixed calendar blocks starting in January, April, July and October;
            // 2024-09-30 falls in July to September and 2024-04-01 opens the second quarter.
            Assert.Equal(DateTime.Parse(bas), tarihsaatisle.belirli_tarihin_quarter_bas_tarihi(DateTime.Parse(tarih)));
            Assert.Equal(DateTime.Parse(bit), tarihsaatisle.belirli_tarihin_quarter_bitis_tarihi(DateTime.Parse(tarih)));
        }

        [Theory]
        [InlineData("2024-06-03 15:30", "2024-06-03", "2024-06-09", 1)] // Monday
        [InlineData("2024-06-09", "2024-06-03", "2024-06-09", 7)] // Sunday belongs to the week before it
        [InlineData("2024-01-03", "2024-01-01", "2024-01-07", 3)]
        [InlineData("2025-01-01", "2024-12-30", "2025-01-05", 3)] // week across the year's end
        public void Hafta_pazartesiden_pazara(string tarih, string ptesi, string pazar, int gun)
        {
            DateTime t = DateTime.Parse(tarih);
            // The 15:30 case shows that the week bounds drop the time of day.
            Assert.Equal(DateTime.Parse(ptesi), tarihsaatisle.belirli_tarihin_haftabasi_ptesi_tarihi(t));
            Assert.Equal(DateTime.Parse(pazar), tarihsaatisle.belirli_tarihin_haftasonu_pazar_tarihi(t));
            // Days count from Monday as 1 to Sunday as 7, so 2024-06-09, a Sunday, gives 7 and its
            // week starts on 2024-06-03.
            Assert.Equal(gun, tarihsaatisle.HaftaninKacinciGunuTarih(t));
        }

        [Fact]
        public void Yil_ve_ay_adlari()
        {
            Assert.Equal(new DateTime(2024, 1, 1), tarihsaatisle.belirli_YilinYilBasi_tarihi(2024));
            Assert.Equal(new DateTime(2024, 12, 31), tarihsaatisle.belirli_YilinYilSonu_tarihi(2024));
            Assert.Equal("Ocak", tarihsaatisle.ayı_yazilisina_dondur(1));
            Assert.Equal("Ağustos", tarihsaatisle.ayı_yazilisina_dondur(8));
            // Unlike ayı_yazilisina_dondur, this form puts the month number and a hyphen before
            // the Turkish name.
            Assert.Equal("12-Aralık", tarihsaatisle.ayı_yazilisina_dondurNoKisaltmali(12));
        }

        [Theory]
        [InlineData("0005", 3, "005", "000")]
        [InlineData("5", 3, "5", "5")] // shorter than asked: the whole text
        [InlineData("00012", 2, "12", "00")]
        public void Sagdan_soldan(string yazi, int uzunluk, string sag, string sol)
        {
            // Sagdan keeps the last uzunluk characters and Soldan the first, so "0005" with 3
            // gives "005" and "000". A text shorter than uzunluk comes back whole instead of
            // failing.
            Assert.Equal(sag, stringislem.Sagdan(yazi, uzunluk));
            Assert.Equal(sol, stringislem.Soldan(yazi, uzunluk));
        }

        [Theory]
        [InlineData("5-1", '-', "5", "1")]
        [InlineData("120.CARI;Ad Soyad", ';', "120.CARI", "Ad Soyad")]
        [InlineData("1-03-x", '-', "1", "03-x")] // the first separator splits
        [InlineData("ABC", '-', "ABC", "ABC")] // no separator: the whole text both before and after it
        public void Karaktere_kadar_ve_sonrasi(string yazi, char ayrac, string once, string sonra)
        {
            Assert.Equal(once, stringislem.karekterekadar(yazi, ayrac));
            // Only the first separator splits, so "1-03-x" gives "1" and "03-x". With no separator
            // both methods return the whole text.
            Assert.Equal(sonra, stringislem.karakterdensonrası(yazi, ayrac));
        }

        [Fact]
        public void Kopyalanan_tablo_yazisi_tabloya_doner()
        {
            // Lines split on CRLF and fields on tabs. The blank line makes no row, and "120.03"
            // with no tab still makes a third row in the two-column table.
            var tablo = stringislem.yazıyı_DataTableDonustur("120.01\tBir\r\n120.02\tİki\r\n\r\n120.03\r\n");
            Assert.Equal(3, tablo.Rows.Count);
            Assert.Equal(2, tablo.Columns.Count);
            Assert.Equal("120.02", tablo.Rows[1][0]);
            Assert.Equal("İki", tablo.Rows[1][1]);
            Assert.Equal("120.03", tablo.Rows[2][0]);
        }
    }
}

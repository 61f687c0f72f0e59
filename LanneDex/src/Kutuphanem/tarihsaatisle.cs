using System;

namespace Kutuphanem
{
    /// <summary>Date ranges of the reports: month, previous month, quarter, week (Monday to Sunday) and year; month names.</summary>
    public class tarihsaatisle
    {
        static readonly string[] aylar = { "Ocak", "Şubat", "Mart", "Nisan", "Mayıs", "Haziran", "Temmuz", "Ağustos", "Eylül", "Ekim", "Kasım", "Aralık" };

        public static DateTime belirli_tarihin_aybas_tarihi(DateTime tarih) => new DateTime(tarih.Year, tarih.Month, 1);

        public static DateTime belirli_tarihin_aybas_tarihi(int ay, int yil) => new DateTime(yil, ay, 1);

        public static DateTime belirli_tarihin_aybitis_tarihi(DateTime tarih) => new DateTime(tarih.Year, tarih.Month, DateTime.DaysInMonth(tarih.Year, tarih.Month));

        public static DateTime belirli_tarihin_aybitis_tarihi(int ay, int yil) => new DateTime(yil, ay, DateTime.DaysInMonth(yil, ay));

        /// <summary>First day of the month before the given month of the given year (January gives December of the year before).</summary>
        public static DateTime belirli_tarihin_gecenaybas_tarihi(int ay, int yil) => new DateTime(yil, ay, 1).AddMonths(-1);

        public static DateTime belirli_tarihin_gecenaybitis_tarihi(int ay, int yil) => new DateTime(yil, ay, 1).AddDays(-1);

        public static DateTime belirli_tarihin_haftabasi_ptesi_tarihi(DateTime tarih) => tarih.Date.AddDays(1 - HaftaninKacinciGunuTarih(tarih));

        public static DateTime belirli_tarihin_haftasonu_pazar_tarihi(DateTime tarih) => tarih.Date.AddDays(7 - HaftaninKacinciGunuTarih(tarih));

        public static DateTime belirli_tarihin_quarter_bas_tarihi(DateTime tarih) => new DateTime(tarih.Year, (tarih.Month - 1) / 3 * 3 + 1, 1);

        public static DateTime belirli_tarihin_quarter_bitis_tarihi(DateTime tarih) => belirli_tarihin_quarter_bas_tarihi(tarih).AddMonths(3).AddDays(-1);

        public static DateTime belirli_YilinYilBasi_tarihi(int yil) => new DateTime(yil, 1, 1);

        public static DateTime belirli_YilinYilSonu_tarihi(int yil) => new DateTime(yil, 12, 31);

        /// <summary>Turkish name of the month: 1 gives "Ocak".</summary>
        public static string ayı_yazilisina_dondur(int ay) => aylar[ay - 1];

        /// <summary>The month with its two-digit number in front, as the reports' [Ay] column writes it: 1 gives "01-Ocak".</summary>
        public static string ayı_yazilisina_dondurNoKisaltmali(int ay) => ay.ToString("00") + "-" + aylar[ay - 1];

        /// <summary>Today's day of the week, Monday 1 to Sunday 7.</summary>
        public static int HaftaninKacinciGunu() => HaftaninKacinciGunuTarih(DateTime.Today);

        public static int HaftaninKacinciGunuTarih(DateTime tarih) => tarih.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)tarih.DayOfWeek;
    }
}

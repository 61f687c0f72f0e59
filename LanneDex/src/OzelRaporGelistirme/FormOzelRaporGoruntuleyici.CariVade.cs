/*
 * Computes aging figures for one account code from the TBLCAHAR table of a company database chosen
 * by the caller. The three figures are a weighted average of overdue days, an average due date,
 * and the share of the open balance that comes from recent rows. Each public method first reads
 * the net balance SUM(BORC-ALACAK), then loads the account's rows newest first and spends that
 * balance across their BORC amounts, so the open balance is laid on the most recent debit rows.
 * Every value put into the SQL text passes through SqlAd or SqlMetin. The methods share no state
 * and need no call order.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;

namespace LanneDex.OzelRaporGelistirme
{
    public partial class FormOzelRaporGoruntuleyici : XtraForm
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside one quoted SQL literal; a null value
        /// stays null, and the string concatenation then leaves the literal empty.
        /// </summary>
        private static string SqlMetin(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }

        /// <summary>
        /// Wraps the name in square brackets and doubles any closing bracket, so the whole name is
        /// read as one identifier; null is treated as an empty name.
        /// </summary>
        private static string SqlAd(string ad)
        {
            return "[" + (ad ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns the amount-weighted average number of days that the still-open part of the
        /// balance is past its due date, for one account and project. A negative or zero balance,
        /// or no rows, gives 0.
        /// </summary>
        public static double OzelFonksiyonCariHesapGunuGecGunNetsis(string Param1CariKodu, string sirket, string Projekodu)
        {
            // 1.ADIM Ana Ödemem Gereken Toplam tutari nedir

            double OdemeGerekenTutar = 0;
            string Sorgu1 = "SELECT SUM(BORC-ALACAK) FROM " + SqlAd(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetin(Param1CariKodu) + "' AND PROJE_KODU='" + SqlMetin(Projekodu) + "'  ";

            double ToplamBakiye = 0;
            // Any failure here, including a result that cannot convert, is swallowed and leaves
            // the balance at 0, which makes the loop skip every row.
            try
            {
                ToplamBakiye = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(Sorgu1, false));

            }
            catch
            {

            }

            // Rows come newest first, so the balance is matched against the latest debits before
            // older ones.
            string Sorgu2 = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + SqlAd(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetin(Param1CariKodu) + "'  AND PROJE_KODU='" + SqlMetin(Projekodu) + "'  order by TARIH DESC ";
            DataTable AloodemesiBekleyenFaturalat = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(AloodemesiBekleyenFaturalat, Sorgu2);

            DateTime BugununTarih = DateTime.Today.Date;
            Double SilineceklerToplam = 0;
            foreach (DataRow row in AloodemesiBekleyenFaturalat.Rows)
            {

                // Once the balance is used up, the remaining older rows are ignored.
                if (ToplamBakiye > 0)// bu toplam bakiyenin sifirlamadim mi kontrolu
                {
                    double FaturaTutar = 0;
                    try
                    {
                        // A BORC value that cannot be parsed counts as 0 and consumes nothing from
                        // the balance.
                        FaturaTutar = Convert.ToDouble(row[2].ToString());
                    }
                    catch
                    {

                    }
                    DateTime VadeTarih = DateTime.Today;
                    try
                    {
                        // An unreadable due date falls back to today, which places the row in the
                        // not-overdue branch.
                        VadeTarih = Convert.ToDateTime(row[1].ToString());
                    }
                    catch
                    {

                    }
                    if (VadeTarih.Date < DateTime.Today)
                    {
                        TimeSpan Fark = BugununTarih - VadeTarih.Date;


                        // Example: balance 150; the newest row has BORC 100 and is 10 days late,
                        // so weighted 1000, paid 100, balance 50. The next row has BORC 100 and is
                        // 30 days late, so only 50 is taken: weighted 2500, paid 150, result about
                        // 16.67 days.
                        if (ToplamBakiye > FaturaTutar)
                        {
                            SilineceklerToplam = SilineceklerToplam + FaturaTutar * Fark.TotalDays;
                            OdemeGerekenTutar = OdemeGerekenTutar + FaturaTutar;
                            ToplamBakiye = ToplamBakiye - FaturaTutar;


                        }
                        else
                        {


                            OdemeGerekenTutar = OdemeGerekenTutar + ToplamBakiye;
                            SilineceklerToplam = SilineceklerToplam + ToplamBakiye * Fark.TotalDays;


                            ToplamBakiye = 0;
                        }

                    }
                    else
                    {
                        // Rows not yet due still use up balance but add nothing to the average.
                        if (ToplamBakiye > FaturaTutar)
                        {

                            ToplamBakiye = ToplamBakiye - FaturaTutar;


                        }
                        else
                        {

                            ToplamBakiye = 0;
                        }


                    }


                }


            }

            // When nothing overdue was found, both sums are 0; 0/0 gives NaN, which is turned into
            // 0.
            double OrtalamaVade = SilineceklerToplam / OdemeGerekenTutar;
            if (double.IsNaN(OrtalamaVade))
                OrtalamaVade = 0;


            return OrtalamaVade;
        }
        
/// <summary>
/// Like the method above but without a project filter and without the overdue test. Every row
/// inside the balance is weighted by its days since due, and the method returns a date instead of a
/// day count.
/// </summary>
public static DateTime OzelFonksiyonCariHesapBakiyeOrtalamVadeNetsis(string Param1CariKodu, string sirket)
        {
            // 1.ADIM Ana Ödemem Gereken Toplam tutari nedir

            double OdemeGerekenTutar = 0;
            string Sorgu1 = "SELECT SUM(BORC-ALACAK) FROM " + SqlAd(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetin(Param1CariKodu) + "' ";

            double ToplamBakiye = 0;
            try
            {
                ToplamBakiye = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(Sorgu1, false));

            }
            catch
            {

            }

            string Sorgu2 = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + SqlAd(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetin(Param1CariKodu) + "'  order by TARIH DESC ";
            DataTable AloodemesiBekleyenFaturalat = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(AloodemesiBekleyenFaturalat, Sorgu2);

            DateTime BugununTarih = DateTime.Today.Date;
            Double SilineceklerToplam = 0;
            foreach (DataRow row in AloodemesiBekleyenFaturalat.Rows)
            {

                if (ToplamBakiye > 0)// bu toplam bakiyenin sifirlamadim mi kontrolu
                {
                    double FaturaTutar = 0;
                    try
                    {
                        FaturaTutar = Convert.ToDouble(row[2].ToString());
                    }
                    catch
                    {

                    }
                    DateTime VadeTarih = DateTime.Today;
                    try
                    {
                        VadeTarih = Convert.ToDateTime(row[1].ToString());
                    }
                    catch
                    {

                    }
                    // For a due date in the future this difference is negative, so future rows
                    // pull the average down and can push the returned date past today.
                    TimeSpan Fark = BugununTarih - VadeTarih.Date;


                    if (ToplamBakiye > FaturaTutar)
                    {
                        SilineceklerToplam = SilineceklerToplam + FaturaTutar * Fark.TotalDays;
                        OdemeGerekenTutar = OdemeGerekenTutar + FaturaTutar;
                        ToplamBakiye = ToplamBakiye - FaturaTutar;


                    }
                    else
                    {


                        OdemeGerekenTutar = OdemeGerekenTutar + ToplamBakiye;
                        SilineceklerToplam = SilineceklerToplam + ToplamBakiye * Fark.TotalDays;


                        ToplamBakiye = 0;
                    }




                }


            }

            // The same NaN rule applies; a non-positive balance therefore yields today's date.
            double OrtalamaVade = SilineceklerToplam / OdemeGerekenTutar;
            if (double.IsNaN(OrtalamaVade))
                OrtalamaVade = 0;


            // The weighted days are subtracted from today; a result of 0 returns today itself.
            return BugununTarih.AddDays(-OrtalamaVade);
        }
        
        /// <summary>
        /// Returns how much of the open balance falls on rows whose TARIH is within the last
        /// gunsayisi days, walking the balance newest first as above.
        /// </summary>
        public static double OzelFonksiyonCariHesapKapanmamisIslemxGeriGunNetsisTutarGetir(string Param1CariKodu, int gunsayisi, string sirket)
        {
            // 1.ADIM Ana Ödemem Gereken Toplam tutari nedir

            double OdemeGerekenTutar = 0;
            string Sorgu1 = "SELECT SUM(BORC-ALACAK) FROM " + SqlAd(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetin(Param1CariKodu) + "' ";

            double ToplamBakiye = 0;
            try
            {
                ToplamBakiye = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(Sorgu1, false));

            }
            catch
            {

            }

            string Sorgu2 = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + SqlAd(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetin(Param1CariKodu) + "'  order by TARIH DESC ";
            DataTable AloodemesiBekleyenFaturalat = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(AloodemesiBekleyenFaturalat, Sorgu2);




            foreach (DataRow row in AloodemesiBekleyenFaturalat.Rows)
            {

                if (ToplamBakiye > 0)// bu toplam bakiyenin sifirlamadim mi kontrolu
                {
                    double FaturaTutar = 0;
                    try
                    {
                        FaturaTutar = Convert.ToDouble(row[2].ToString());
                    }
                    catch
                    {

                    }
                    DateTime FaturaTarihi = DateTime.Today;
                    try
                    {
                        // This uses the document date in column 0, not the due date; an unreadable
                        // value becomes today and counts as recent whenever gunsayisi is positive.
                        FaturaTarihi = Convert.ToDateTime(row[0].ToString());
                    }
                    catch
                    {

                    }

                    // Example: with gunsayisi 30, a row counts only if its date is strictly after
                    // today minus 30 days. With gunsayisi 0 no row qualifies.
                    if (FaturaTarihi.Date > DateTime.Today.AddDays(gunsayisi * -1))
                    {
                        if (ToplamBakiye > FaturaTutar)
                        {
                            OdemeGerekenTutar = OdemeGerekenTutar + FaturaTutar;
                            ToplamBakiye = ToplamBakiye - FaturaTutar;
                        }
                        else
                        {
                            OdemeGerekenTutar = OdemeGerekenTutar + ToplamBakiye;
                            ToplamBakiye = 0;
                        }
                    }
                    else
                    {
                        // Older rows still consume balance, so an old debit can absorb balance
                        // that a recent row would otherwise have claimed.
                        if (ToplamBakiye > FaturaTutar)
                        {
                            ToplamBakiye = ToplamBakiye - FaturaTutar;
                        }
                        else
                        {

                            ToplamBakiye = 0;
                        }
                    }



                }


            }



            // Returns 0 when the balance is zero or negative, when the balance query fails, or
            // when every row inside the balance is older than the cutoff.
            return OdemeGerekenTutar;
        }
        
/// <summary>
/// An overload of the method above that adds a PROJE_KODU filter to both queries, so the balance
/// and the walked rows come from the same project only.
/// </summary>
public static double OzelFonksiyonCariHesapKapanmamisIslemxGeriGunNetsisTutarGetir(string Param1CariKodu, int gunsayisi, string sirket, string Projekodu)
        {
            // 1.ADIM Ana Ödemem Gereken Toplam tutari nedir

            double OdemeGerekenTutar = 0;
            string Sorgu1 = "SELECT SUM(BORC-ALACAK) FROM " + SqlAd(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetin(Param1CariKodu) + "'  AND PROJE_KODU='" + SqlMetin(Projekodu) + "'  ";

            double ToplamBakiye = 0;
            try
            {
                ToplamBakiye = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(Sorgu1, false));

            }
            catch
            {

            }

            string Sorgu2 = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + SqlAd(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetin(Param1CariKodu) + "'   AND PROJE_KODU='" + SqlMetin(Projekodu) + "'  order by TARIH DESC ";
            DataTable AloodemesiBekleyenFaturalat = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(AloodemesiBekleyenFaturalat, Sorgu2);




            foreach (DataRow row in AloodemesiBekleyenFaturalat.Rows)
            {

                if (ToplamBakiye > 0)// bu toplam bakiyenin sifirlamadim mi kontrolu
                {
                    double FaturaTutar = 0;
                    try
                    {
                        FaturaTutar = Convert.ToDouble(row[2].ToString());
                    }
                    catch
                    {

                    }
                    DateTime FaturaTarihi = DateTime.Today;
                    try
                    {
                        FaturaTarihi = Convert.ToDateTime(row[0].ToString());
                    }
                    catch
                    {

                    }

                    if (FaturaTarihi.Date > DateTime.Today.AddDays(gunsayisi * -1))
                    {
                        if (ToplamBakiye > FaturaTutar)
                        {
                            OdemeGerekenTutar = OdemeGerekenTutar + FaturaTutar;
                            ToplamBakiye = ToplamBakiye - FaturaTutar;
                        }
                        else
                        {
                            OdemeGerekenTutar = OdemeGerekenTutar + ToplamBakiye;
                            ToplamBakiye = 0;
                        }
                    }
                    else
                    {
                        if (ToplamBakiye > FaturaTutar)
                        {
                            ToplamBakiye = ToplamBakiye - FaturaTutar;
                        }
                        else
                        {

                            ToplamBakiye = 0;
                        }
                    }



                }


            }



            return OdemeGerekenTutar;
        }
    }
}

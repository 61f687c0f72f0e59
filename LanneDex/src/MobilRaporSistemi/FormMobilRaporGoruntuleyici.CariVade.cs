/*
 * Works out aging figures for one current account from the TBLCAHAR movement table of a given
 * company database: an average number of days overdue, a balance-weighted average due date, and
 * the part of the open balance created within the last N days. Each method first reads the net
 * balance (debits minus credits). It then walks the account's debit rows newest first, handing the
 * balance to them until it is used up, so the open balance is treated as made of the most recent
 * debits. Company name, account code and project code reach the SQL text only through the two
 * escaping helpers. Read and parse failures are swallowed and leave the default value in place.
 */
using System;
using System.Data;

namespace LanneDex.MobilRaporSistemi
{
    public partial class FormMobilRaporGoruntuleyici : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; null stays
        /// null, which string concatenation then turns into an empty literal ''.
        /// </summary>
        private static string SqlTirnakKacir(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles any closing bracket inside it, so a]b
        /// becomes [a]]b]; null returns null and the name part of the query is then empty.
        /// </summary>
        private static string SqlAdKacir(string ad)
        {
            return ad == null ? null : "[" + ad.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns the balance-weighted average number of days by which the open balance of one
        /// account within one project is past its due date, or 0 when nothing overdue is matched or
        /// the balance is not positive.
        /// </summary>
        public static double OzelFonksiyonCariHesapGunuGecGunNetsis(String Param1CariKodu,String sirket,String Projekodu)
        {
            double OrtalamaGun = 0;
            double ToplamGunKalantutar = 0;

            // Net balance for the account in this project; only a positive result starts the
            // allocation below.
            String sorgu = "SELECT SUM(BORC-ALACAK) FROM "+SqlAdKacir(sirket)+".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlTirnakKacir(Param1CariKodu) + "' AND PROJE_KODU='" + SqlTirnakKacir(Projekodu) + "'  ";

            double BakiyeKalan = 0;
            try
            {
                // If the query throws or its result cannot be converted, the balance stays 0, the
                // loop assigns nothing and the method returns 0.
                BakiyeKalan = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(sorgu, false));
            }
            catch
            {
            }


            // Newest rows come first, so the balance is matched against the latest debits; the
            // column order TARIH, VADE_TARIHI, BORC is what the indexes 0, 1 and 2 below rely on.
            sorgu = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + SqlAdKacir(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlTirnakKacir(Param1CariKodu) + "'  AND PROJE_KODU='" + SqlTirnakKacir(Projekodu) + "'  order by TARIH DESC ";
            DataTable CariKarmasikExFaturalar = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(CariKarmasikExFaturalar, sorgu);

            //Bugunun Tarihi
            DateTime TodayTime = DateTime.Today.Date;
            double ToplamGunKalantutarGecmis = 0;
            //Faturaları Tek Tek Gez
            foreach (DataRow item in CariKarmasikExFaturalar.Rows)
            {
                // Once the balance reaches 0 the remaining, older rows are skipped.
                if (BakiyeKalan > 0)
                {

                    //Fatura Bakiyesi
                    double FaturaBakiyesi = 0;
                    try
                    {
                        // An empty or non-numeric BORC, such as on a credit-only row, leaves 0, so
                        // the row consumes nothing.
                        FaturaBakiyesi = Convert.ToDouble(item[2].ToString()); ;
                    }
                    catch
                    {
                    }

                    //Esas Vade Tarihini Bulalım
                    DateTime faturasorgutarihi = DateTime.Today;
                    try
                    {
                        // An unreadable due date falls back to today, which counts as not overdue.
                        faturasorgutarihi = Convert.ToDateTime(item[1].ToString());
                    }
                    catch
                    {
                    }

                    // Only due dates strictly before today count; a row due today is handled like
                    // a future one.
                    if (faturasorgutarihi.Date< DateTime.Today)
                    {
                        TimeSpan difference = TodayTime - faturasorgutarihi.Date;


                        // If the whole debit fits in the remaining balance, its full amount is
                        // weighted by its overdue days; otherwise only the remaining balance is
                        // weighted and the balance is used up.
                        if (BakiyeKalan > FaturaBakiyesi)
                        {
                            ToplamGunKalantutarGecmis += (FaturaBakiyesi * difference.TotalDays);
                            ToplamGunKalantutar += FaturaBakiyesi;
                            BakiyeKalan -= FaturaBakiyesi;

                        }
                        else
                        {
                            ToplamGunKalantutar += BakiyeKalan;
                            ToplamGunKalantutarGecmis += (BakiyeKalan * difference.TotalDays);
                            BakiyeKalan = 0;

                        }
                    }
                    else
                    {
                        // Rows not yet due still consume balance, so an older overdue debit only
                        // counts for what is left after the newer ones.
                        if (BakiyeKalan > FaturaBakiyesi)
                        {
                           
                            BakiyeKalan -= FaturaBakiyesi;
                            
                        }
                        else
                        {
                           
                            BakiyeKalan = 0;

                        }

                    }
                }

            }

            // Example: balance 1000, newest row a debit of 600 due 10 days ago, next a debit of
            // 700 due 30 days ago; the first adds 600×10 = 6000 and leaves 400, the second adds
            // 400×30 = 12000, giving 18000/1000 = 18 days.
            OrtalamaGun = ToplamGunKalantutarGecmis / ToplamGunKalantutar;
            // 0/0 gives NaN when no overdue amount was matched; that case is reported as 0.
            if (Double.IsNaN(OrtalamaGun) == true)
            {
                OrtalamaGun = 0;
            }

            return OrtalamaGun;
        }
        /// <summary>
        /// Same matching across all projects of the account, but every matched row is weighted,
        /// including rows not yet due. Those give negative days, so the result is today minus the
        /// average and can fall before or after today.
        /// </summary>
        public static DateTime OzelFonksiyonCariHesapBakiyeOrtalamVadeNetsis(String Param1CariKodu, String sirket)
        {
            
            double ToplamGunKalantutar = 0;

            // Balance over all projects of the account, unlike the previous method.
            String sorgu = "SELECT SUM(BORC-ALACAK) FROM " + SqlAdKacir(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlTirnakKacir(Param1CariKodu) + "' ";

            double BakiyeKalan = 0;
            try
            {
                BakiyeKalan = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(sorgu, false));
            }
            catch
            {
            }


            sorgu = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + SqlAdKacir(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlTirnakKacir(Param1CariKodu) + "'  order by TARIH DESC ";
            DataTable CariKarmasikExFaturalar = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(CariKarmasikExFaturalar, sorgu);
            //Bugunun Tarihi
            DateTime TodayTime = DateTime.Today.Date;
            double ToplamGunKalantutarGecmis = 0;
            //Faturaları Tek Tek Gez
            foreach (DataRow item in CariKarmasikExFaturalar.Rows)
            {
                if (BakiyeKalan > 0)
                {

                    //Fatura Bakiyesi
                    double FaturaBakiyesi = 0;
                    try
                    {
                        FaturaBakiyesi = Convert.ToDouble(item[2].ToString()); ;
                    }
                    catch
                    {
                    }

                    //Esas Vade Tarihini Bulalım
                    DateTime faturasorgutarihi = DateTime.Today;
                    try
                    {
                        // The fallback to today gives 0 days for that row, pulling the average
                        // toward today.
                        faturasorgutarihi = Convert.ToDateTime(item[1].ToString());
                    }
                    catch
                    {
                    }

                
                        // Example: balance 500 made of one debit due 10 days from now; difference
                        // is −10, the weighted sum is −5000, the average is −10, and the returned
                        // date is today plus 10 days.
                        TimeSpan difference = TodayTime - faturasorgutarihi.Date;


                        if (BakiyeKalan > FaturaBakiyesi)
                        {
                            ToplamGunKalantutarGecmis += (FaturaBakiyesi * difference.TotalDays);
                            ToplamGunKalantutar += FaturaBakiyesi;
                            BakiyeKalan -= FaturaBakiyesi;

                        }
                        else
                        {
                            ToplamGunKalantutar += BakiyeKalan;
                            ToplamGunKalantutarGecmis += (BakiyeKalan * difference.TotalDays);
                            BakiyeKalan = 0;

                        }
                    

                }
            }

            double OrtalamaGun = ToplamGunKalantutarGecmis / ToplamGunKalantutar;
            if (Double.IsNaN(OrtalamaGun) == true)
            {
                // With nothing matched the average is 0, so today itself is returned.
                OrtalamaGun = 0;
            }
            return TodayTime.AddDays(-OrtalamaGun);
        }


        /// <summary>
        /// Returns how much of the account's open balance, across all projects, is made up of
        /// debits dated within the last gunsayisi days.
        /// </summary>
        public static double OzelFonksiyonCariHesapKapanmamisIslemxGeriGunNetsisTutarGetir(String Param1CariKodu,int gunsayisi,String sirket)
        {
            double donecekTutar = 0;
            String sorgu = "SELECT SUM(BORC-ALACAK) FROM "+SqlAdKacir(sirket)+".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlTirnakKacir(Param1CariKodu) + "' ";

            double BakiyeKalan = 0;
            try
            {
                BakiyeKalan = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(sorgu, false));
            }
            catch
            {
            }


            // Rows come newest first, so recent debits claim the balance before older ones.
            sorgu = "SELECT TARIH,VADE_TARIHI,BORC  FROM "+SqlAdKacir(sirket)+".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlTirnakKacir(Param1CariKodu) + "'  order by TARIH DESC ";
            DataTable CariKarmasikExFaturalar = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(CariKarmasikExFaturalar, sorgu);

            //Faturaları Tek Tek Gez
            foreach (DataRow item in CariKarmasikExFaturalar.Rows)
            {
                if (BakiyeKalan > 0)
                {

                    //Fatura Bakiyesi
                    double FaturaBakiyesi = 0;
                    try
                    {
                        FaturaBakiyesi = Convert.ToDouble(item[2].ToString()); ;
                    }
                    catch
                    {
                    }

                    //Esas Vade Tarihini Bulalım
                    DateTime faturasorgutarihi = DateTime.Today;
                    try
                    {
                        // The window test uses TARIH at index 0, the movement date, not the due
                        // date at index 1; an unreadable date becomes today.
                        faturasorgutarihi = Convert.ToDateTime(item[0].ToString());
                    }
                    catch
                    {
                    }

                    // Strictly later than today minus gunsayisi: with gunsayisi 30, a row dated
                    // exactly 30 days ago falls outside; with gunsayisi 0, only rows dated after
                    // today qualify.
                    if (faturasorgutarihi.Date > DateTime.Today.AddDays(gunsayisi * -1))
                    {
                        if (BakiyeKalan > FaturaBakiyesi)
                        {

                            donecekTutar += FaturaBakiyesi;
                            BakiyeKalan -= FaturaBakiyesi;

                        }
                        else
                        {

                            // Only the part of the debit still covered by the balance is counted;
                            // a balance of 300 against a debit of 500 adds 300.
                            donecekTutar += BakiyeKalan;

                            BakiyeKalan = 0;

                        }
                    }
                    else
                    {
                        if (BakiyeKalan > FaturaBakiyesi)
                        {

                            BakiyeKalan -= FaturaBakiyesi;

                        }
                        else
                        {

                            BakiyeKalan = 0;

                        }

                    }
                }

            }

            // Example: gunsayisi 30, balance 1000, rows dated 5 days ago (400), 20 days ago (800)
            // and 60 days ago (500); the result is 400 + 600 = 1000, and the oldest row is never
            // reached.
            return donecekTutar;

        }
        /// <summary>
        /// Same computation restricted to one project: both the balance and the rows are filtered
        /// by PROJE_KODU.
        /// </summary>
        public static double OzelFonksiyonCariHesapKapanmamisIslemxGeriGunNetsisTutarGetir(String Param1CariKodu, int gunsayisi, String sirket, String Projekodu)
        {
            double donecekTutar = 0;
            String sorgu = "SELECT SUM(BORC-ALACAK) FROM " + SqlAdKacir(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlTirnakKacir(Param1CariKodu) + "'  AND PROJE_KODU='" + SqlTirnakKacir(Projekodu) + "'  ";

            double BakiyeKalan = 0;
            try
            {
                BakiyeKalan = Convert.ToDouble(Netsis_Kutuphanesi.sqlsorgularım.sqloku_sorgu(sorgu, false));
            }
            catch
            {
            }


            // The project filter must match the balance query above, or the balance would be
            // spread over rows it did not come from.
            sorgu = "SELECT TARIH,VADE_TARIHI,BORC  FROM " + SqlAdKacir(sirket) + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlTirnakKacir(Param1CariKodu) + "'   AND PROJE_KODU='" + SqlTirnakKacir(Projekodu) + "'  order by TARIH DESC ";
            DataTable CariKarmasikExFaturalar = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(CariKarmasikExFaturalar, sorgu);

            //Faturaları Tek Tek Gez
            foreach (DataRow item in CariKarmasikExFaturalar.Rows)
            {
                if (BakiyeKalan > 0)
                {

                    //Fatura Bakiyesi
                    double FaturaBakiyesi = 0;
                    try
                    {
                        FaturaBakiyesi = Convert.ToDouble(item[2].ToString()); ;
                    }
                    catch
                    {
                    }

                    //Esas Vade Tarihini Bulalım
                    DateTime faturasorgutarihi = DateTime.Today;
                    try
                    {
                        faturasorgutarihi = Convert.ToDateTime(item[0].ToString());
                    }
                    catch
                    {
                    }

                    // Same window rule as the all-project overload: TARIH strictly later than
                    // today minus gunsayisi.
                    if (faturasorgutarihi.Date > DateTime.Today.AddDays(gunsayisi * -1))
                    {
                        if (BakiyeKalan > FaturaBakiyesi)
                        {

                            donecekTutar += FaturaBakiyesi;
                            BakiyeKalan -= FaturaBakiyesi;

                        }
                        else
                        {

                            donecekTutar += BakiyeKalan;

                            BakiyeKalan = 0;

                        }
                    }
                    else
                    {
                        if (BakiyeKalan > FaturaBakiyesi)
                        {

                            BakiyeKalan -= FaturaBakiyesi;

                        }
                        else
                        {

                            BakiyeKalan = 0;

                        }

                    }
                }

            }

            return donecekTutar;

        }
    }
}

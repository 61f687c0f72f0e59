/*
 * Builds a per-account aging report of unpaid payment amounts. It covers ten due months, from five
 * months back to four months ahead, plus one bucket for earlier amounts and one for later amounts.
 * Month names, month numbers and years are derived from today's month and spliced into one SQL
 * query, which has one correlated subquery per bucket and is optionally narrowed by the user's
 * filter. Each result row is copied into a new typed DataTable. When checkEditKapanmamisKapat is
 * checked, the account's net balance is first spread over the buckets from the latest due date
 * backwards. The table is then bound to gridControl1 with N2 formatting and footer sums, and
 * progress is reported row by row through backgroundWorker1.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using Kutuphanem;
using LanneDex.Raporlama_Sistemi;
namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormYaslandirmaAnalizi : XtraForm
    {
        /// <summary>
        /// Takes no arguments and rebuilds everything on each call. Its inputs are DateTime.Today,
        /// FormMenu's company, section and active user, and the checkbox state. Its outputs are the
        /// grid contents, the progress bar maximum and the report button's enabled state.
        /// </summary>
        private void VadeTarihiRaporla6Aylik()
        {
            // Month texts run from oldest to newest in this order: ay4, ay3, ay2, ay1, ayr1, ayr2,
            // ayr3, ayr4, ayr5, ayr6. Offsets are -5 to -2 for ay4 to ay1, -1 for ayr1, 0 (the
            // current month) for ayr2, and +1 to +4 for ayr3 to ayr6. Each variable ending in yil
            // holds the matching year.
            string ay4 = "";
            string ay3 = "";
            string ay2 = "";
            string ay1 = "";
            string ayr1 = "";
            string ayr2 = "";
            string ayr3 = "";
            string ayr4 = "";
            string ayr5 = "";
            string ayr6 = "";
            string ay4yil = "";
            string ay3yil = "";
            string ay2yil = "";
            string ay1yil = "";
            string ayr1yil = "";
            string ayr2yil = "";
            string ayr3yil = "";
            string ayr4yil = "";
            string ayr5yil = "";
            string ayr6yil = "";

            // This is the 16th of the current month, and every offset below is taken from this
            // single anchor. The 16th exists in every month, so AddMonths never has to shorten the
            // day. For example, with the current month 2, offset -5 gives month 9 of the previous
            // year and +4 gives month 6.
            DateTime aysort = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today).AddDays(15);
            // These texts are used in the column headers and in the two Convert.ToDateTime calls
            // below. Their form therefore has to parse inside "01-text-year" under the current
            // culture.
            ayr6 = tarihsaatisle.ayı_yazilisina_dondur(aysort.AddMonths(4).Month);
            ayr5 = tarihsaatisle.ayı_yazilisina_dondur(aysort.AddMonths(3).Month);
            ayr4 = tarihsaatisle.ayı_yazilisina_dondur(aysort.AddMonths(2).Month);
            ayr3 = tarihsaatisle.ayı_yazilisina_dondur(aysort.AddMonths(1).Month);
            ayr2 = tarihsaatisle.ayı_yazilisina_dondur(aysort.AddMonths(0).Month);
            ayr1 = tarihsaatisle.ayı_yazilisina_dondur(aysort.AddMonths(-1).Month);
            ay1 = tarihsaatisle.ayı_yazilisina_dondur(aysort.AddMonths(-2).Month);
            ay2 = tarihsaatisle.ayı_yazilisina_dondur(aysort.AddMonths(-3).Month);
            ay3 = tarihsaatisle.ayı_yazilisina_dondur(aysort.AddMonths(-4).Month);
            ay4 = tarihsaatisle.ayı_yazilisina_dondur(aysort.AddMonths(-5).Month);


            // Numeric months go into the SQL DATEPART(month, DATE_) comparisons, kept apart from
            // the texts that are used for headers and parsing.
            string ayr6ay = aysort.AddMonths(4).Month.ToString();
            string ayr5ay = aysort.AddMonths(3).Month.ToString();
            string ayr4ay = aysort.AddMonths(2).Month.ToString();
            string ayr3ay = aysort.AddMonths(1).Month.ToString();
            string ayr2ay = aysort.AddMonths(0).Month.ToString();
            string ayr1ay = aysort.AddMonths(-1).Month.ToString();
            string ay1ay = aysort.AddMonths(-2).Month.ToString();
            string ay2ay = aysort.AddMonths(-3).Month.ToString();
            string ay3ay = aysort.AddMonths(-4).Month.ToString();
            string ay4ay = aysort.AddMonths(-5).Month.ToString();

            // Each year is read from the shifted date, not from today. A window that crosses a
            // year boundary therefore pairs every month with its own year in both the SQL and the
            // headers.
            ayr6yil = aysort.AddMonths(4).Year.ToString();
            ayr5yil = aysort.AddMonths(3).Year.ToString();
            ayr4yil = aysort.AddMonths(2).Year.ToString();
            ayr3yil = aysort.AddMonths(1).Year.ToString();
            ayr2yil = aysort.AddMonths(0).Year.ToString();
            ayr1yil = aysort.AddMonths(-1).Year.ToString();
            ay1yil = aysort.AddMonths(-2).Year.ToString();
            ay2yil = aysort.AddMonths(-3).Year.ToString();
            ay3yil = aysort.AddMonths(-4).Year.ToString();
            ay4yil = aysort.AddMonths(-5).Year.ToString();

            // First day of the oldest month. Payments dated before it fall into the Onceki bucket.
            // This parse and the next run before the try block, so an exception from them is not
            // handled by its catch.
            DateTime onctarih = Convert.ToDateTime("01-" + ay4 + "-" + ay4yil);
            // Upper bound of the window, taken from belirli_tarihin_aybitis_tarihi applied to the
            // first of the newest month. Payments dated strictly after it fall into the Sonraki
            // bucket.
            DateTime sonctarih = tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-" + ayr6 + "-" + ayr6yil));

            try
            {
                // Result column indexes are: 0 code, 1 name, 2 parent card name, 3 Bakiye, 4 to 13
                // Ay1 to Ay10 (months -5 to +4), 14 Onceki, 15 Sonraki, 16 to 18 special codes.
                // The loop reads by index, so adding or reordering a subquery shifts every later
                // index. Bakiye sums DEBIT-CREDIT over TOTTYP=1 rows of the GNTOTCL view, matched
                // by card CODE. Each bucket sums TOTAL-PAID over non-cancelled SIGN=0 PAYTRANS
                // rows of this card that are still partly open, filtered by month and year or by
                // date bound. A card with no matching rows yields NULL.
                string sorgu = " SELECT [Kodu]=CODE,[Adi]=DEFINITION_ ," +
                       " [Grup Sirketi]=(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE  LOGICALREF =CAR.PARENTCLREF ),"

                       + "[Bakiye]=(SELECT SUM(GNCLTOT.DEBIT-GNCLTOT.CREDIT) FROM LG_" + FormMenu.SirketNo + "_CLCARD CLNTC WITH(NOLOCK) , LV_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_GNTOTCL GNCLTOT WITH(NOLOCK)  WHERE  (GNCLTOT.TOTTYP = 1)  AND (GNCLTOT.CARDREF = CLNTC.LOGICALREF) AND  " +
                        " CLNTC.ACTIVE=0 AND " +
                       " CLNTC.CODE=CAR.CODE ),"
                + " [Ay1]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
                " AND  DATEPART(month, DATE_)=" + ay4ay + "   " +
                " AND	 DATEPART(year, DATE_)=" + ay4yil + " " +
                " AND (TOTAL>PAID )" +
                " and CARDREF IN  (CAR.LOGICALREF )   ) , "

                + " [Ay2]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
                "  AND  DATEPART(month, DATE_)=" + ay3ay + "   " +
                " AND	 DATEPART(year, DATE_)=" + ay3yil + " " +
                "  AND (TOTAL>PAID )" +
                "  and CARDREF IN  (CAR.LOGICALREF )   ) , "

                + " [Ay3]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
                "  AND  DATEPART(month, DATE_)=" + ay2ay + "   " +
                " AND	 DATEPART(year, DATE_)=" + ay2yil + " " +
                "  AND (TOTAL>PAID )" +
                "  and CARDREF IN  (CAR.LOGICALREF )   ) , "


                + " [Ay4]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
                "  AND  DATEPART(month, DATE_)=" + ay1ay + "   " +
                " AND	 DATEPART(year, DATE_)=" + ay1yil + " " +
                "  AND (TOTAL>PAID )" +
                "  and CARDREF IN  (CAR.LOGICALREF )   ) , "


                + " [Ay5]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
                "  AND  DATEPART(month, DATE_)=" + ayr1ay + "   " +
                " AND	 DATEPART(year, DATE_)=" + ayr1yil + " " +
                "  AND (TOTAL>PAID )" +
                "  and CARDREF IN  (CAR.LOGICALREF )   ) , "

                + " [Ay6]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
                "  AND  DATEPART(month, DATE_)=" + ayr2ay + "   " +
                " AND	 DATEPART(year, DATE_)=" + ayr2yil + " " +
                "  AND (TOTAL>PAID )" +
                "  and CARDREF IN  (CAR.LOGICALREF )   ) , "

                + " [Ay7]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
                "  AND  DATEPART(month, DATE_)=" + ayr3ay + "   " +
                " AND	 DATEPART(year, DATE_)=" + ayr3yil + " " +
                "  AND (TOTAL>PAID )" +
                "  and CARDREF IN  (CAR.LOGICALREF )   ) , "

                + " [Ay8]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
                "  AND  DATEPART(month, DATE_)=" + ayr4ay + "   " +
                " AND	 DATEPART(year, DATE_)=" + ayr4yil + " " +
                "  AND (TOTAL>PAID )" +
                "  and CARDREF IN  (CAR.LOGICALREF )   ) , "

                + " [Ay9]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
                "  AND  DATEPART(month, DATE_)=" + ayr5ay + "   " +
                " AND	 DATEPART(year, DATE_)=" + ayr5yil + " " +
                "  AND (TOTAL>PAID )" +
                "  and CARDREF IN  (CAR.LOGICALREF )   ) , "

                + " [Ay10]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
                "  AND  DATEPART(month, DATE_)=" + ayr6ay + "   " +
                " AND	 DATEPART(year, DATE_)=" + ayr6yil + " " +
                "  AND (TOTAL>PAID )" +
                "  and CARDREF IN  (CAR.LOGICALREF )   ) , "

                + " [Onceki]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
                "    AND   DATE_ < Convert(datetime,'" + onctarih.Day.ToString() + "-" + onctarih.Month.ToString() + "-" + onctarih.Year.ToString() + "',103)   AND (TOTAL>PAID )" +
                "  and CARDREF IN  (CAR.LOGICALREF )   ) , "

                + " [Sonraki]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0   " +
                "    AND   DATE_ > Convert(datetime,'" + sonctarih.Day.ToString() + "-" + sonctarih.Month.ToString() + "-" + sonctarih.Year.ToString() + "',103)   AND (TOTAL>PAID )" +
                "  and CARDREF IN  (CAR.LOGICALREF )   ) ,"
                + " [Özel Kodu]=(CAR.SPECODE), "
                + " [Özel Kodu4Adi]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE   CODETYPE=1 AND SPECODETYPE =26 AND SPETYP4=1 AND SPECODE =CAR.SPECODE4 ), "
                + " [Özel Kodu5Adi]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE   CODETYPE=1 AND SPECODETYPE =26 AND SPETYP5=1 AND SPECODE =CAR.SPECODE5 )  "
                + " from LG_" + FormMenu.SirketNo + "_CLCARD CAR	WHERE ACTIVE =0 AND CARDTYPE <>22   ";


                // Admins get every card. Other users get their filter appended as raw SQL after an
                // AND. A null filter and an empty filter both leave the query unchanged.
                if (FormMenu.AktifKullanici.AdminYetki != true)
                {
                    if (FormMenu.AktifKullanici.CariHesapRaporFiltresiSql != null)
                    {
                        if (FormMenu.AktifKullanici.CariHesapRaporFiltresiSql != "")
                        {
                            sorgu += " AND " + FormMenu.AktifKullanici.CariHesapRaporFiltresiSql;
                        }
                    }
                }

                // ORDER BY has to come after the optional filter, because the filter extends the
                // still-open outer WHERE clause.
                sorgu += " ORDER BY CODE ";
                DataTable dt5 = new DataTable();
                // Runs the finished query and loads all of its rows into dt5.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt5, sorgu, true);
                // The maximum equals the row count, so the indexes 0 to n-1 passed to
                // ReportProgress in the loop stay within range.
                progressBarControl1.Properties.Maximum = dt5.Rows.Count;
                DataTable dt1 = new DataTable();

               
                // The output table has 20 columns: three text columns, then fourteen decimal
                // columns (balance, earlier, ten months, later, total), then three special-code
                // text columns. This order must match the object array in Rows.Add and the grid
                // column indexes 3 to 16 used below.
                dt1.Columns.Add("CariKodu");
                dt1.Columns.Add("CariAdi");
                dt1.Columns.Add("GrupSirketi-Plasiyer");
                dt1.Columns.Add("Bakiyesi", Type.GetType("System.Decimal"));
                dt1.Columns.Add("DahaGeçmiş", Type.GetType("System.Decimal"));
                // Headers read "year-month text". They run from the oldest month (offset -5) to
                // the newest (+4), between DahaGeçmiş and DahaGelecek.
                dt1.Columns.Add(ay4yil + "-" + ay4, Type.GetType("System.Decimal"));
                dt1.Columns.Add(ay3yil + "-" + ay3, Type.GetType("System.Decimal"));
                 dt1.Columns.Add(ay2yil + "-" + ay2, Type.GetType("System.Decimal"));
                 dt1.Columns.Add(ay1yil + "-" + ay1, Type.GetType("System.Decimal"));
                 dt1.Columns.Add(ayr1yil + "-" + ayr1, Type.GetType("System.Decimal"));
                dt1.Columns.Add(ayr2yil + "-" + ayr2, Type.GetType("System.Decimal"));
                dt1.Columns.Add(ayr3yil + "-" + ayr3, Type.GetType("System.Decimal"));
                dt1.Columns.Add(ayr4yil + "-" + ayr4, Type.GetType("System.Decimal"));
                dt1.Columns.Add(ayr5yil + "-" + ayr5, Type.GetType("System.Decimal"));
                dt1.Columns.Add(ayr6yil + "-" + ayr6, Type.GetType("System.Decimal"));
                dt1.Columns.Add("DahaGelecek", Type.GetType("System.Decimal"));
                dt1.Columns.Add("Toplam", Type.GetType("System.Decimal"));
                  dt1.Columns.Add("Özel Kodu");
                 dt1.Columns.Add("Özel Kod4 Açıklaması");
                 dt1.Columns.Add("Özel Kod5 Açıklaması");

                 // One output row is produced per account row of dt5, in CODE order.
                 for (int i = 0; i < dt5.Rows.Count; i++)
                {
                    // Reports the current index, which the progress bar set up above is scaled to.
                    backgroundWorker1.ReportProgress(i);
                    string cari_kodu = dt5.Rows[i][0].ToString();
                    string cari_adi = dt5.Rows[i][1].ToString();
                    string grup_sirketi = dt5.Rows[i][2].ToString();

                        // Indexes 16 to 18 are the card's special code and the descriptions looked
                        // up for special codes 4 and 5. Each lookup takes only the TOP 1 match.
                        string kod = dt5.Rows[i][16].ToString();
                        string koda = dt5.Rows[i][17].ToString();
                        string kodb = dt5.Rows[i][18].ToString();
                    


                    // A NULL sum arrives as DBNull, whose ToString() is an empty string.
                    // Convert.ToDecimal then throws FormatException, the empty catch swallows it,
                    // and the value stays 0. Every amount read below relies on this same pattern.
                    decimal bakiye = 0;
                    try
                    {
                        bakiye = Convert.ToDecimal(dt5.Rows[i][3].ToString());
                    }
                    catch
                    {
                    }
                    
                    // ay1t to ay6t read query columns Ay1 to Ay6, which are months -5 to 0.
                    decimal ay1t = 0;
                    try
                    {
                        ay1t = Convert.ToDecimal(dt5.Rows[i][4].ToString());
                    }
                    catch
                    {
                    }
                    decimal ay2t = 0;
                    try
                    {
                        ay2t = Convert.ToDecimal(dt5.Rows[i][5].ToString());
                    }
                    catch
                    {
                    }
                    decimal ay3t = 0;
                    try
                    {
                        ay3t = Convert.ToDecimal(dt5.Rows[i][6].ToString());
                    }
                    catch
                    {
                    }
                    decimal ay4t = 0;
                    try
                    {
                        ay4t = Convert.ToDecimal(dt5.Rows[i][7].ToString());
                    }
                    catch
                    {
                    }
                    decimal ay5t = 0;
                    try
                    {
                        ay5t = Convert.ToDecimal(dt5.Rows[i][8].ToString());
                    }
                    catch
                    {
                    }
                    decimal ay6t = 0;
                    try
                    {
                        ay6t = Convert.ToDecimal(dt5.Rows[i][9].ToString());
                    }
                    catch
                    {
                    }

                    // ay1ts to ay4ts read Ay7 to Ay10, which are months +1 to +4. ay5ts reads
                    // Onceki (before the window) and ay6ts reads Sonraki (after it).
                    decimal ay1ts = 0;
                    try
                    {
                        ay1ts = Convert.ToDecimal(dt5.Rows[i][10].ToString());
                    }
                    catch
                    {
                    }
                    decimal ay2ts = 0;
                    try
                    {
                        ay2ts = Convert.ToDecimal(dt5.Rows[i][11].ToString());
                    }
                    catch
                    {
                    }
                    decimal ay3ts = 0;
                    try
                    {
                        ay3ts = Convert.ToDecimal(dt5.Rows[i][12].ToString());
                    }
                    catch
                    {
                    }
                    decimal ay4ts = 0;
                    try
                    {
                        ay4ts = Convert.ToDecimal(dt5.Rows[i][13].ToString());
                    }
                    catch
                    {
                    }
                    decimal ay5ts = 0;
                    try
                    {
                        ay5ts = Convert.ToDecimal(dt5.Rows[i][14].ToString());
                    }
                    catch
                    {
                    }
                    decimal ay6ts = 0;
                    try
                    {
                        ay6ts = Convert.ToDecimal(dt5.Rows[i][15].ToString());
                    }
                    catch
                    {
                    }


                    // genel keeps the balance before any allocation and is written to both
                    // Bakiyesi and Toplam. The allocation below changes only bakiye and the bucket
                    // variables.
                    decimal genel = bakiye;

                    // When this is unchecked, every bucket shows its full open amount, whatever
                    // the account balance is.
                    if (checkEditKapanmamisKapat.Checked == true)
                    {
                        // A positive balance is consumed from the latest due date to the earliest:
                        // Sonraki, months +4 to +1, months 0 to -5, then Onceki. When the
                        // remainder exceeds a bucket, the bucket keeps its value and the remainder
                        // shrinks. Otherwise the bucket becomes the remainder and the remainder
                        // becomes 0, which cuts every older bucket to 0. Example: balance 500,
                        // month +4 = 200, month 0 = 100, month -1 = 400, others 0. The remainder
                        // goes 500 → 300 → 200, month -1 shows 200, and everything older shows 0.
                        if (bakiye > 0)
                        {


                            // Sonraki comes first, so amounts due after the window are covered
                            // before any in-window month.
                            if (bakiye > ay6ts)
                            {
                                bakiye = bakiye - ay6ts;
                            }
                            else
                            {
                                ay6ts = bakiye;
                                bakiye = 0;
                            }


                            // From here the order steps back one month at a time through the ahead
                            // months, ending at +1.
                            if (bakiye > ay4ts)
                            {
                                bakiye = bakiye - ay4ts;
                            }
                            else
                            {
                                ay4ts = bakiye;
                                bakiye = 0;
                            }

                            if (bakiye > ay3ts)
                            {
                                bakiye = bakiye - ay3ts;
                            }
                            else
                            {
                                ay3ts = bakiye;
                                bakiye = 0;
                            }

                            if (bakiye > ay2ts)
                            {
                                bakiye = bakiye - ay2ts;
                            }
                            else
                            {
                                ay2ts = bakiye;
                                bakiye = 0;
                            }
                            if (bakiye > ay1ts)
                            {
                                bakiye = bakiye - ay1ts;
                            }
                            else
                            {
                                ay1ts = bakiye;
                                bakiye = 0;
                            }
                            // Month 0 follows the ahead months. The in-window past months come
                            // after it, newest first.
                            if (bakiye > ay6t)
                            {
                                bakiye = bakiye - ay6t;
                            }
                            else
                            {
                                ay6t = bakiye;
                                bakiye = 0;
                            }
                            if (bakiye > ay5t)
                            {
                                bakiye = bakiye - ay5t;
                            }
                            else
                            {
                                ay5t = bakiye;
                                bakiye = 0;
                            }

                            if (bakiye > ay4t)
                            {
                                bakiye = bakiye - ay4t;
                            }
                            else
                            {
                                ay4t = bakiye;
                                bakiye = 0;
                            }

                            if (bakiye > ay3t)
                            {
                                bakiye = bakiye - ay3t;
                            }
                            else
                            {
                                ay3t = bakiye;
                                bakiye = 0;
                            }

                            if (bakiye > ay2t)
                            {
                                bakiye = bakiye - ay2t;
                            }
                            else
                            {
                                ay2t = bakiye;
                                bakiye = 0;
                            }


                            // Month -5 is the oldest in-window month, so it is reduced only after
                            // every newer bucket has been covered.
                            if (bakiye > ay1t)
                            {
                                bakiye = bakiye - ay1t;
                            }
                            else
                            {
                                ay1t = bakiye;
                                bakiye = 0;
                            }

                            // Onceki is handled last. The oldest open amounts are the first to be
                            // cut, and any balance still left after this step is not placed in any
                            // bucket.
                            if (bakiye > ay5ts)
                            {
                                bakiye = bakiye - ay5ts;
                            }
                            else
                            {
                                ay5ts = bakiye;
                                bakiye = 0;
                            }
                        }
                        else
                        {
                            // A zero or negative balance leaves nothing to allocate, so every
                            // positive bucket is cleared. The subqueries only sum rows where
                            // TOTAL>PAID and missing values default to 0, so this shows all
                            // buckets as 0.
                            if (ay6t > 0) { ay6t = 0; }
                            if (ay5t > 0) { ay5t = 0; }
                            if (ay4t > 0) { ay4t = 0; }
                            if (ay3t > 0) { ay3t = 0; }
                            if (ay2t > 0) { ay2t = 0; }
                            if (ay1t > 0) { ay1t = 0; }
                            if (ay1ts > 0) { ay1ts = 0; }
                            if (ay2ts > 0) { ay2ts = 0; }
                            if (ay3ts > 0) { ay3ts = 0; }
                            if (ay4ts > 0) { ay4ts = 0; }
                            if (ay5ts > 0) { ay5ts = 0; }
                            if (ay6ts > 0) { ay6ts = 0; }
                        }
                    }
                    // Values are placed by position. ay5ts (Onceki) fills DahaGeçmiş, ay1t to ay6t
                    // and ay1ts to ay4ts fill the ten month columns in order, and ay6ts (Sonraki)
                    // fills DahaGelecek. genel fills both Bakiyesi and Toplam.
                    dt1.Rows.Add(new object[] { cari_kodu, cari_adi, grup_sirketi, genel, ay5ts, ay1t, ay2t, ay3t, ay4t, ay5t, ay6t, ay1ts, ay2ts, ay3ts, ay4ts, ay6ts, genel,kod,koda,kodb });
                }

                // Binding replaces any previous report. Grid column indexes below assume the grid
                // columns follow dt1's column order.
                gridControl1.DataSource = dt1;
                // Indexes 3 to 16 are exactly the decimal columns, from Bakiyesi through Toplam.
                // Each one gets N2 display and a footer Sum over its own field.
                gridView1.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//formatlarıç
                gridView1.Columns[3].DisplayFormat.FormatString = "N2";
                gridView1.Columns[3].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[3].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[3].SummaryItem.FieldName = gridView1.Columns[3].FieldName; ;
                

                // Index 4 is DahaGeçmiş, the amounts due before the ten-month window.
                gridView1.Columns[4].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//formatlarıç
                gridView1.Columns[4].DisplayFormat.FormatString = "N2";
                gridView1.Columns[4].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[4].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[4].SummaryItem.FieldName = gridView1.Columns[4].FieldName;


                // Indexes 5 to 14 are the ten month columns, from the oldest month to the newest.
                gridView1.Columns[5].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//formatlarıç
                gridView1.Columns[5].DisplayFormat.FormatString = "N2";
                gridView1.Columns[5].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[5].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[5].SummaryItem.FieldName = gridView1.Columns[5].FieldName;

                gridView1.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//formatlarıç
                gridView1.Columns[6].DisplayFormat.FormatString = "N2";
                gridView1.Columns[6].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[6].SummaryItem.FieldName = gridView1.Columns[6].FieldName;
                gridView1.Columns[6].SummaryItem.DisplayFormat = "{0:N2}";



                gridView1.Columns[7].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//formatlarıç
                gridView1.Columns[7].DisplayFormat.FormatString = "N2";
                gridView1.Columns[7].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[7].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[7].SummaryItem.FieldName = gridView1.Columns[7].FieldName;
                gridView1.Columns[8].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//formatlarıç
                gridView1.Columns[8].DisplayFormat.FormatString = "N2";
                gridView1.Columns[8].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[8].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[8].SummaryItem.FieldName = gridView1.Columns[8].FieldName;

                gridView1.Columns[9].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//formatlarıç
                gridView1.Columns[9].DisplayFormat.FormatString = "N2";
                gridView1.Columns[9].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[9].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[9].SummaryItem.FieldName = gridView1.Columns[9].FieldName;

                gridView1.Columns[10].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//formatlarıç
                gridView1.Columns[10].DisplayFormat.FormatString = "N2";
                gridView1.Columns[10].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[10].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[10].SummaryItem.FieldName = gridView1.Columns[10].FieldName;
                gridView1.Columns[11].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//formatlarıç
                gridView1.Columns[11].DisplayFormat.FormatString = "N2";
                gridView1.Columns[11].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[11].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[11].SummaryItem.FieldName = gridView1.Columns[11].FieldName;

                gridView1.Columns[12].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//formatlarıç
                gridView1.Columns[12].DisplayFormat.FormatString = "N2";
                gridView1.Columns[12].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[12].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[12].SummaryItem.FieldName = gridView1.Columns[12].FieldName;

                gridView1.Columns[13].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//formatlarıç
                gridView1.Columns[13].DisplayFormat.FormatString = "N2";
                gridView1.Columns[13].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[13].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[13].SummaryItem.FieldName = gridView1.Columns[13].FieldName;
                gridView1.Columns[14].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//formatlarıç
                gridView1.Columns[14].DisplayFormat.FormatString = "N2";
                gridView1.Columns[14].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[14].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[14].SummaryItem.FieldName = gridView1.Columns[14].FieldName;
                gridView1.Columns[15].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//formatlarıç
                gridView1.Columns[15].DisplayFormat.FormatString = "N2";
                gridView1.Columns[15].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[15].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[15].SummaryItem.FieldName = gridView1.Columns[15].FieldName;
                // Index 16 is Toplam. It repeats the unallocated balance, so its footer sum equals
                // the Bakiyesi footer.
                gridView1.Columns[16].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//formatlarıç
                gridView1.Columns[16].DisplayFormat.FormatString = "N2";
                gridView1.Columns[16].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[16].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[16].SummaryItem.FieldName = gridView1.Columns[16].FieldName;


                // Recomputes footer sums after the summary settings above, then sizes the columns
                // to the new headers and data.
                gridView1.UpdateSummary();
                gridView1.BestFitColumns();
                // The button is re-enabled only when the whole report succeeds. The catch path
                // leaves it unchanged.
                simpleButtonRaporla.Enabled = true;
            }
            catch (Exception ex)
            {
                // Shows the full exception text, including the stack, in the application's error
                // message box.
                FormMesaj.ShowBox(ex.ToString(), "Hata", 99, FormMesaj.MesajTuru.Hata);
            }
        }
    }
}

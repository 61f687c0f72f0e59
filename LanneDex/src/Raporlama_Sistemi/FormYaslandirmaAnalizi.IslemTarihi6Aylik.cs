/*
 * Builds a per-account aging table of open payment amounts over the ten calendar months ending
 * with the current one, plus one bucket for anything older and one for anything later. One SQL
 * string is assembled with a correlated subquery per bucket, optionally narrowed by the current
 * user's filter, and its result is read into a DataTable. Each source row is parsed and, when the
 * checkbox is ticked, its buckets are trimmed against the account balance. The row is then copied
 * into a second table whose month columns are titled by year and month. That table is bound to
 * gridControl1, columns 3 to 16 get two-decimal formatting and sum footers, and the report button
 * is enabled again.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormYaslandirmaAnalizi : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Takes no parameters. It reads today's date, FormMenu's company, period and user settings
        /// and the checkbox, and writes the grid, progress bar and button.
        /// </summary>
        void IslemTarihiRaporla6Aylik()
        {
            // Suffixes count months backward: 0 is the current month and 9 is the month nine
            // before it.
            string ayAdi9 = "";
            string ayAdi8 = "";
            string ayAdi7 = "";
            string ayAdi6 = "";
            string ayAdi5 = "";
            string ayAdi4 = "";
            string ayAdi3 = "";
            string ayAdi2 = "";
            string ayAdi1 = "";
            string ayAdi0 = "";
            string yil9 = "";
            string yil8 = "";
            string yil7 = "";
            string yil6 = "";
            string yil5 = "";
            string yil4 = "";
            string yil3 = "";
            string yil2 = "";
            string yil1 = "";
            string yil0 = "";

            // Anchoring on day 16 (month start plus 15 days) keeps AddMonths from clamping, since
            // every month has a day 16. Each step back therefore keeps the intended month and
            // year. For example, current month 3 gives month 6 for index 9, with a year one lower.
            System.DateTime carpildi = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today).AddDays(15);

            // These names serve both as column titles and as input to the date parsing below, so
            // each returned text must be a month that Convert.ToDateTime accepts in the current
            // culture.
            ayAdi0 = Kutuphanem.tarihsaatisle.ayı_yazilisina_dondur(carpildi.AddMonths(0).Month);
            ayAdi1 = Kutuphanem.tarihsaatisle.ayı_yazilisina_dondur(carpildi.AddMonths(-1).Month);
            ayAdi2 = Kutuphanem.tarihsaatisle.ayı_yazilisina_dondur(carpildi.AddMonths(-2).Month);
            ayAdi3 = Kutuphanem.tarihsaatisle.ayı_yazilisina_dondur(carpildi.AddMonths(-3).Month);
            ayAdi4 = Kutuphanem.tarihsaatisle.ayı_yazilisina_dondur(carpildi.AddMonths(-4).Month);
            ayAdi5 = Kutuphanem.tarihsaatisle.ayı_yazilisina_dondur(carpildi.AddMonths(-5).Month);
            ayAdi6 = Kutuphanem.tarihsaatisle.ayı_yazilisina_dondur(carpildi.AddMonths(-6).Month);
            ayAdi7 = Kutuphanem.tarihsaatisle.ayı_yazilisina_dondur(carpildi.AddMonths(-7).Month);
            ayAdi8 = Kutuphanem.tarihsaatisle.ayı_yazilisina_dondur(carpildi.AddMonths(-8).Month);
            ayAdi9 = Kutuphanem.tarihsaatisle.ayı_yazilisina_dondur(carpildi.AddMonths(-9).Month);

            // Numeric months feed the SQL DATEPART comparisons, where a month name would not
            // match.
            string ayNo0 = carpildi.AddMonths(0).Month.ToString();
            string ayNo1 = carpildi.AddMonths(-1).Month.ToString();
            string ayNo2 = carpildi.AddMonths(-2).Month.ToString();
            string ayNo3 = carpildi.AddMonths(-3).Month.ToString();
            string ayNo4 = carpildi.AddMonths(-4).Month.ToString();
            string ayNo5 = carpildi.AddMonths(-5).Month.ToString();
            string ayNo6 = carpildi.AddMonths(-6).Month.ToString();
            string ayNo7 = carpildi.AddMonths(-7).Month.ToString();
            string ayNo8 = carpildi.AddMonths(-8).Month.ToString();
            string ayNo9 = carpildi.AddMonths(-9).Month.ToString();

            // The year rolls back across January. With current month 2, index 2 is month 12 of the
            // previous year.
            yil0 = carpildi.AddMonths(0).Year.ToString();
            yil1 = carpildi.AddMonths(-1).Year.ToString();
            yil2 = carpildi.AddMonths(-2).Year.ToString();
            yil3 = carpildi.AddMonths(-3).Year.ToString();
            yil4 = carpildi.AddMonths(-4).Year.ToString();
            yil5 = carpildi.AddMonths(-5).Year.ToString();
            yil6 = carpildi.AddMonths(-6).Year.ToString();
            yil7 = carpildi.AddMonths(-7).Year.ToString();
            yil8 = carpildi.AddMonths(-8).Year.ToString();
            yil9 = carpildi.AddMonths(-9).Year.ToString();

            // Day 1 of the oldest month; items dated before it fall into Onceki. These two lines
            // run before the try, so a parse failure here is not handled by the catch below.
            DateTime oncekiSinir = System.Convert.ToDateTime("01-" + ayAdi9 + "-" + yil9);
            // Sonraki sums items dated strictly after whatever this helper returns for day 1 of
            // the current month.
            DateTime sonrakiSinir = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(System.Convert.ToDateTime("01-" + ayAdi0 + "-" + yil0));
            try
            {

                // The loop reads the result by position. 0 is code, 1 name, 2 group, 3 balance,
                // 4–13 Ay1..Ay10, 14 Onceki, 15 Sonraki and 16–18 the special codes, so inserting
                // or moving a column shifts every index used later.
                string sorgu = " SELECT [Kodu]=CODE,[Adi]=DEFINITION_ ,";

                // Group text is the DEFINITION_ of the parent card and is NULL when no parent
                // matches. Every table name is built from FormMenu.SirketNo, and the period tables
                // also use BolumNo.
                sorgu += " [Grup Sirketi]=(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE "+
                    " LOGICALREF =CAR.PARENTCLREF )," +
                    "[Bakiye]=(SELECT SUM(GNCLTOT.DEBIT-GNCLTOT.CREDIT) FROM LG_"+FormMenu.SirketNo+
                    "_CLCARD CLNTC WITH(NOLOCK) , LV_"+FormMenu.SirketNo+"_"+FormMenu.BolumNo+"_GNTOTCL GNCLTOT WITH(NOLOCK) "+
                    " WHERE " +
                    " (GNCLTOT.TOTTYP = 1) "+
                    " AND (GNCLTOT.CARDREF = CLNTC.LOGICALREF) AND  ";
                // The balance sums DEBIT minus CREDIT over TOTTYP 1 totals of active cards whose
                // CODE equals the outer card's CODE. The match is on code, not LOGICALREF.
                sorgu += " CLNTC.ACTIVE=0 AND " +
                    " CLNTC.CODE=CAR.CODE ),";
                // Ay1 is the oldest month (ayNo9/yil9). Each month subquery sums the unpaid part
                // TOTAL-PAID of non-cancelled SIGN 0 lines of this card dated in that month.
                // TOTAL>PAID keeps only lines with a remainder, so a sum is positive, or NULL when
                // nothing matches.
                sorgu +=" [Ay1]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  "+
                    "WHERE"+
                    "  (SIGN=0) AND CANCELLED=0 "+
                    "   AND  DATEPART(month, PROCDATE)=" + ayNo9 + 
                    "    AND	 DATEPART(year, PROCDATE)=" + yil9 + "" +
                    "  AND (TOTAL>PAID ) and CARDREF IN  (CAR.LOGICALREF )   ) , ";
                sorgu += " [Ay2]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  " +
                    "WHERE" +
                    "  (SIGN=0) AND CANCELLED=0 " +
                    "   AND  DATEPART(month, PROCDATE)=" + ayNo8 +
                    "    AND	 DATEPART(year, PROCDATE)=" + yil8 + "" +
                    "  AND (TOTAL>PAID ) and CARDREF IN  (CAR.LOGICALREF )   ) , ";
                sorgu += " [Ay3]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  " +
                    "WHERE" +
                    "  (SIGN=0) AND CANCELLED=0 " +
                    "   AND  DATEPART(month, PROCDATE)=" + ayNo7 +
                    "    AND	 DATEPART(year, PROCDATE)=" + yil7 + "" +
                    "  AND (TOTAL>PAID ) and CARDREF IN  (CAR.LOGICALREF )   ) , ";
                sorgu += " [Ay4]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  " +
                    "WHERE" +
                    "  (SIGN=0) AND CANCELLED=0 " +
                    "   AND  DATEPART(month, PROCDATE)=" + ayNo6 +
                    "    AND	 DATEPART(year, PROCDATE)=" + yil6 + "" +
                    "  AND (TOTAL>PAID ) and CARDREF IN  (CAR.LOGICALREF )   ) , ";
                sorgu += " [Ay5]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  " +
                    "WHERE" +
                    "  (SIGN=0) AND CANCELLED=0 " +
                    "   AND  DATEPART(month, PROCDATE)=" + ayNo5 +
                    "    AND	 DATEPART(year, PROCDATE)=" + yil5 + "" +
                    "  AND (TOTAL>PAID ) and CARDREF IN  (CAR.LOGICALREF )   ) , ";
                sorgu += " [Ay6]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  " +
                    "WHERE" +
                    "  (SIGN=0) AND CANCELLED=0 " +
                    "   AND  DATEPART(month, PROCDATE)=" + ayNo4 +
                    "    AND	 DATEPART(year, PROCDATE)=" + yil4 + "" +
                    "  AND (TOTAL>PAID ) and CARDREF IN  (CAR.LOGICALREF )   ) , ";
                sorgu += " [Ay7]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  " +
                    "WHERE" +
                    "  (SIGN=0) AND CANCELLED=0 " +
                    "   AND  DATEPART(month, PROCDATE)=" + ayNo3 +
                    "    AND	 DATEPART(year, PROCDATE)=" + yil3 + "" +
                    "  AND (TOTAL>PAID ) and CARDREF IN  (CAR.LOGICALREF )   ) , ";
                sorgu += " [Ay8]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  " +
                    "WHERE" +
                    "  (SIGN=0) AND CANCELLED=0 " +
                    "   AND  DATEPART(month, PROCDATE)=" + ayNo2 +
                    "    AND	 DATEPART(year, PROCDATE)=" + yil2 + "" +
                    "  AND (TOTAL>PAID ) and CARDREF IN  (CAR.LOGICALREF )   ) , ";
                sorgu += " [Ay9]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  " +
                    "WHERE" +
                    "  (SIGN=0) AND CANCELLED=0 " +
                    "   AND  DATEPART(month, PROCDATE)=" + ayNo1 +
                    "    AND	 DATEPART(year, PROCDATE)=" + yil1 + "" +
                    "  AND (TOTAL>PAID ) and CARDREF IN  (CAR.LOGICALREF )   ) , ";
                // Ay10 uses index 0, the current month; Ay2 through Ay9 step forward one month
                // each from Ay1.
                sorgu += " [Ay10]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  " +
                    "WHERE" +
                    "  (SIGN=0) AND CANCELLED=0 " +
                    "   AND  DATEPART(month, PROCDATE)=" + ayNo0 +
                    "    AND	 DATEPART(year, PROCDATE)=" + yil0 + "" +
                    "  AND (TOTAL>PAID ) and CARDREF IN  (CAR.LOGICALREF )   ) , ";
                // The boundary is written as day-month-year and converted with style 103, which
                // reads it day first regardless of the server's date language.
                sorgu += " [Onceki]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  " +
                    "WHERE" +
                    "  (SIGN=0) AND CANCELLED=0 " +
                    "   AND " +
                    "   PROCDATE < Convert(datetime,'"+oncekiSinir.Day.ToString()+"-"+oncekiSinir.Month.ToString()+"-"+oncekiSinir.Year.ToString()+ "',103)"+

                    "  AND (TOTAL>PAID ) and CARDREF IN  (CAR.LOGICALREF )   ) , ";
                // Same conversion as Onceki, but with a strict greater-than. The trailing comma is
                // needed because more columns follow.
                sorgu += " [Sonraki]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  " +
                    "WHERE" +
                    "  (SIGN=0) AND CANCELLED=0 " +
                    "   AND " +
                    "   PROCDATE > Convert(datetime,'" + sonrakiSinir.Day.ToString()+ "-" + sonrakiSinir.Month.ToString()  + "-" + sonrakiSinir.Year.ToString()  + "',103)" +

                    "  AND (TOTAL>PAID ) and CARDREF IN  (CAR.LOGICALREF )   ) , ";

                // The card's SPECODE is passed through as is; the next two columns look up
                // descriptive text for SPECODE4 and SPECODE5.
                sorgu +=" [Özel Kodu]=(CAR.SPECODE), ";


                // TOP 1 keeps each lookup scalar if several SPECODES rows match. No match yields
                // NULL, which the loop turns into an empty string.
                sorgu +=" [Özel Kodu4Adi]=(SELECT TOP 1 DEFINITION_ "+
                    "FROM LG_"+FormMenu.SirketNo+"_SPECODES WHERE "+
                    "  CODETYPE=1 AND SPECODETYPE =26 AND SPETYP4=1 AND SPECODE =CAR.SPECODE4 ), "+
                    " [Özel Kodu5Adi]=(SELECT TOP 1 DEFINITION_ "+
                    "FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE " +
                    "  CODETYPE=1 AND SPECODETYPE =26 AND SPETYP5=1 AND SPECODE =CAR.SPECODE5 )  ";
                // Outer rows are active cards other than CARDTYPE 22. This WHERE must stay last in
                // the select, because the user filter is appended with AND and ORDER BY follows
                // it.
                sorgu += " from LG_" + FormMenu.SirketNo + "_CLCARD CAR" +

                    "	WHERE ACTIVE =0 AND CARDTYPE <>22    ";


                // This instance is replaced before use, so only the second assignment matters.
                System.Data.DataTable kaynak = new System.Data.DataTable();


                // Admins see every card. Other users get their stored filter text appended
                // verbatim as an extra AND condition, but only when it is neither null nor empty,
                // so it must be valid against the outer CLCARD CAR query.
                if (FormMenu.AktifKullanici.AdminYetki != true)
                {
                    if (FormMenu.AktifKullanici.CariHesapRaporFiltresiSql != null)
                    {
                        if (FormMenu.AktifKullanici.CariHesapRaporFiltresiSql != "")
                        {
                            sorgu += " AND "+FormMenu.AktifKullanici.CariHesapRaporFiltresiSql;
                        }
                        
                    }

                }
                // ORDER BY has to come after the optional filter, or the appended AND would land
                // after it.
                sorgu += " ORDER BY CODE ";
                kaynak = new System.Data.DataTable();


              
                // After this call the loop reads kaynak as the result of sorgu; the third argument
                // is passed through unchanged.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(kaynak, sorgu, true);

                // ReportProgress below sends zero-based row indexes, so the last report is Count
                // minus 1.
                progressBarControl1.Properties.Maximum = kaynak.Rows.Count;

                // Output layout: 0–2 text, 3 Bakiyesi, 4 DahaGeçmiş, 5–14 the ten months oldest
                // first, 15 DahaGelecek, 16 Toplam, 17–19 text. The grid formatting at the end
                // addresses columns 3–16 by these positions.
                System.Data.DataTable rapor = new System.Data.DataTable();
                rapor.Columns.Add("CariKodu");
                rapor.Columns.Add("CariAdi");
                rapor.Columns.Add("GrupSirketi-Plasiyer");
                rapor.Columns.Add("Bakiyesi",System.Type.GetType("System.Decimal"));
                rapor.Columns.Add("DahaGeçmiş", System.Type.GetType("System.Decimal"));
                // Titles read "year-monthname". They are unique because ten consecutive months
                // differ, and the row assignments below must build exactly the same strings.
                rapor.Columns.Add(yil9 + "-" + ayAdi9, System.Type.GetType("System.Decimal"));
                rapor.Columns.Add(yil8 + "-" + ayAdi8, System.Type.GetType("System.Decimal"));
                rapor.Columns.Add(yil7 + "-" + ayAdi7, System.Type.GetType("System.Decimal"));
                rapor.Columns.Add(yil6 + "-" + ayAdi6, System.Type.GetType("System.Decimal"));
                rapor.Columns.Add(yil5 + "-" + ayAdi5, System.Type.GetType("System.Decimal"));
                rapor.Columns.Add(yil4 + "-" + ayAdi4, System.Type.GetType("System.Decimal"));
                rapor.Columns.Add(yil3 + "-" + ayAdi3, System.Type.GetType("System.Decimal"));
                rapor.Columns.Add(yil2 + "-" + ayAdi2, System.Type.GetType("System.Decimal"));
                rapor.Columns.Add(yil1 + "-" + ayAdi1, System.Type.GetType("System.Decimal"));
                rapor.Columns.Add(yil0 + "-" + ayAdi0, System.Type.GetType("System.Decimal"));
                rapor.Columns.Add("DahaGelecek", System.Type.GetType("System.Decimal"));
                rapor.Columns.Add("Toplam", System.Type.GetType("System.Decimal"));
                rapor.Columns.Add("Özel Kodu");
                rapor.Columns.Add("Özel Kod4 Açıklaması");
                rapor.Columns.Add("Özel Kod5 Açıklaması");

                // Declared outside the loop but assigned on every iteration before it is read.
                decimal tutarOnceki;
                for (int satir = 0; satir < kaynak.Rows.Count; satir++)
                {

                    backgroundWorker1.ReportProgress(satir);

                    // NULL cells turn into empty strings through ToString.
                    string cariKodu = kaynak.Rows[satir][0].ToString();
                    string cariAdi = kaynak.Rows[satir][1].ToString();
                    string grupSirketi = kaynak.Rows[satir][2].ToString();
                    string ozelKodu = kaynak.Rows[satir][16].ToString();
                    string ozelKod4Adi = kaynak.Rows[satir][17].ToString();
                    string ozelKod5Adi = kaynak.Rows[satir][18].ToString();
                    // bakiye keeps the full balance for output, while kalanBakiye is consumed by
                    // the trimming below.
                    decimal bakiye, kalanBakiye, tutarAy1, tutarAy2, tutarAy3, tutarAy4, tutarAy5, tutarAy6, tutarAy7, tutarAy8, tutarAy9, tutarAy10, tutarSonraki;
                    // Each number is parsed from its string form in the current culture. A NULL
                    // sum gives an empty string, Convert.ToDecimal throws, and the catch
                    // substitutes 0.
                    try
                    {
                        kalanBakiye = Convert.ToDecimal(kaynak.Rows[satir][3].ToString());

                    }
                    catch { kalanBakiye = 0; }
                    try
                    {
                        tutarAy1 = Convert.ToDecimal(kaynak.Rows[satir][4].ToString());
                    }
                    catch {tutarAy1 = 0;}
                    try
                    {
                        tutarAy2 = Convert.ToDecimal(kaynak.Rows[satir][5].ToString());
                    }
                    catch { tutarAy2 = 0; }
                    try
                    {
                        tutarAy3 = Convert.ToDecimal(kaynak.Rows[satir][6].ToString());
                    }
                    catch { tutarAy3 = 0; }
                    try
                    {
                        tutarAy4 = Convert.ToDecimal(kaynak.Rows[satir][7].ToString());
                    }
                    catch { tutarAy4 = 0; }
                    try
                    {
                        tutarAy5 = Convert.ToDecimal(kaynak.Rows[satir][8].ToString());
                    }
                    catch { tutarAy5 = 0; }
                    try
                    {
                        tutarAy6 = Convert.ToDecimal(kaynak.Rows[satir][9].ToString());
                    }
                    catch { tutarAy6 = 0; }
                    try
                    {
                        tutarAy7 = Convert.ToDecimal(kaynak.Rows[satir][10].ToString());
                    }
                    catch { tutarAy7 = 0; }
                    try
                    {
                        tutarAy8 = Convert.ToDecimal(kaynak.Rows[satir][11].ToString());
                    }
                    catch { tutarAy8 = 0; }
                    try
                    {
                        tutarAy9 = Convert.ToDecimal(kaynak.Rows[satir][12].ToString());
                    }
                    catch { tutarAy9 = 0; }
                    try
                    {
                        tutarAy10 = Convert.ToDecimal(kaynak.Rows[satir][13].ToString());
                    }
                    catch { tutarAy10 = 0; }
                    try
                    {
                        tutarOnceki = Convert.ToDecimal(kaynak.Rows[satir][14].ToString());
                    }
                    catch { tutarOnceki = 0; }
                    try
                    {
                        tutarSonraki = Convert.ToDecimal(kaynak.Rows[satir][15].ToString());
                    }
                    catch { tutarSonraki = 0; }

                    // Captured before trimming so that Bakiyesi and Toplam show the original
                    // balance even when buckets are reduced.
                    bakiye = kalanBakiye; 
                  
                    // Unchecked, the buckets keep their raw SQL sums; checked, they are capped so
                    // that together they do not exceed the balance.
                    if (checkEditKapanmamisKapat.Checked == true)
                    {
                        // Walks from Sonraki back to Onceki. A bucket keeps its amount while the
                        // remainder strictly exceeds it; otherwise it takes the remainder and the
                        // remainder becomes 0, which zeroes every older bucket. Example: balance
                        // 1000 with Sonraki 0, Ay10 300, Ay9 500, Ay8 400 leaves 1000, then 700,
                        // then 200, so Ay8 becomes 200 and Ay7 through Onceki become 0.
                        if (kalanBakiye > 0)
                        {
                            // On equality the else branch runs: the bucket keeps the same value
                            // and the remainder drops to 0.
                            if (kalanBakiye > tutarSonraki)
                            {
                                kalanBakiye -= tutarSonraki;
                            }
                            else
                            {
                                tutarSonraki = kalanBakiye;
                                kalanBakiye = 0;
                            }
                            if (kalanBakiye > tutarAy10)
                            {
                                kalanBakiye -= tutarAy10;
                            }
                            else
                            {
                                tutarAy10 = kalanBakiye;
                                kalanBakiye = 0;
                            }
                            if (kalanBakiye > tutarAy9)
                            {
                                kalanBakiye -= tutarAy9;
                            }
                            else
                            {
                                tutarAy9 = kalanBakiye;
                                kalanBakiye = 0;
                            }
                            if (kalanBakiye > tutarAy8)
                            {
                                kalanBakiye -= tutarAy8;
                            }
                            else
                            {
                                tutarAy8 = kalanBakiye;
                                kalanBakiye = 0;
                            }
                            if (kalanBakiye > tutarAy7)
                            {
                                kalanBakiye -= tutarAy7;
                            }
                            else
                            {
                                tutarAy7 = kalanBakiye;
                                kalanBakiye = 0;
                            }
                            if (kalanBakiye > tutarAy6)
                            {
                                kalanBakiye -= tutarAy6;
                            }
                            else
                            {
                                tutarAy6 = kalanBakiye;
                                kalanBakiye = 0;
                            }
                            if (kalanBakiye > tutarAy5)
                            {
                                kalanBakiye -= tutarAy5;
                            }
                            else
                            {
                                tutarAy5 = kalanBakiye;
                                kalanBakiye = 0;
                            }
                            if (kalanBakiye > tutarAy4)
                            {
                                kalanBakiye -= tutarAy4;
                            }
                            else
                            {
                                tutarAy4 = kalanBakiye;
                                kalanBakiye = 0;
                            }
                            if (kalanBakiye > tutarAy3)
                            {
                                kalanBakiye -= tutarAy3;
                            }
                            else
                            {
                                tutarAy3 = kalanBakiye;
                                kalanBakiye = 0;
                            }
                            if (kalanBakiye > tutarAy2)
                            {
                                kalanBakiye -= tutarAy2;
                            }
                            else
                            {
                                tutarAy2 = kalanBakiye;
                                kalanBakiye = 0;
                            }
                            if (kalanBakiye > tutarAy1)
                            {
                                kalanBakiye -= tutarAy1;
                            }
                            else
                            {
                                tutarAy1 = kalanBakiye;
                                kalanBakiye = 0;
                            }
                            // If the balance exceeds the total of all buckets, the leftover stays
                            // in kalanBakiye and is written to no column.
                            if (kalanBakiye > tutarOnceki)
                            {
                                kalanBakiye -= tutarOnceki;
                            }
                            else
                            {
                                tutarOnceki = kalanBakiye;
                                kalanBakiye = 0;
                            }


                        }
                        else
                        {
                            // With a zero or negative balance, every positive bucket is cleared.
                            // Buckets cannot be negative here, because the sums require TOTAL>PAID
                            // and parse failures become 0, so all end at 0.
                            if (tutarOnceki > 0)
                            {
                                tutarOnceki = 0;
                            }
                            if (tutarAy1 > 0)
                            {
                                tutarAy1 = 0;
                            }
                            if (tutarAy2 > 0)
                            {
                                tutarAy2 = 0;
                            }
                            if (tutarAy3 > 0)
                            {
                                tutarAy3 = 0;
                            }
                            if (tutarAy4 > 0)
                            {
                                tutarAy4 = 0;
                            }
                            if (tutarAy5 > 0)
                            {
                                tutarAy5 = 0;
                            }
                            if (tutarAy6 > 0)
                            {
                                tutarAy6 = 0;
                            }
                            if (tutarAy7 > 0)
                            {
                                tutarAy7 = 0;
                            }
                            if (tutarAy8 > 0)
                            {
                                tutarAy8 = 0;
                            }
                            if (tutarAy9 > 0)
                            {
                                tutarAy9 = 0;
                            }
                            if (tutarAy10 > 0)
                            {
                                tutarAy10 = 0;
                            }
                            if (tutarSonraki > 0)
                            {
                                tutarSonraki = 0;
                            }
                        }

                    }

                    // Keys must match the titles given in rapor.Columns.Add exactly. An unknown
                    // key throws, and the outer catch reports it.
                    DataRow drFatura = rapor.NewRow();
                    drFatura["CariKodu"] = cariKodu;
                    drFatura["CariAdi"] = cariAdi;
                    drFatura["GrupSirketi-Plasiyer"] = grupSirketi;
                    drFatura["Bakiyesi"] =bakiye;
                    drFatura["DahaGeçmiş"] = tutarOnceki;
                    // The index pairs run in opposite directions: tutarAy1 (SQL Ay1, the oldest)
                    // goes to the yil9 column and tutarAy10 to the yil0 column.
                    drFatura[yil9 + "-" + ayAdi9] = tutarAy1;
                    drFatura[yil8 + "-" + ayAdi8] = tutarAy2;
                    drFatura[yil7 + "-" + ayAdi7] = tutarAy3;
                    drFatura[yil6 + "-" + ayAdi6] = tutarAy4;
                    drFatura[yil5 + "-" + ayAdi5] = tutarAy5;
                    drFatura[yil4 + "-" + ayAdi4] = tutarAy6;
                    drFatura[yil3 + "-" + ayAdi3] = tutarAy7;
                    drFatura[yil2 + "-" + ayAdi2] = tutarAy8;
                    drFatura[yil1 + "-" + ayAdi1] = tutarAy9;
                    drFatura[yil0 + "-" + ayAdi0] = tutarAy10;
                    drFatura["DahaGelecek"] = tutarSonraki;
                    // Toplam repeats the original balance; it is not the sum of the bucket
                    // columns.
                    drFatura["Toplam"] = bakiye;
                    drFatura["Özel Kodu"] = ozelKodu;
                    drFatura["Özel Kod4 Açıklaması"] = ozelKod4Adi;
                    drFatura["Özel Kod5 Açıklaması"] = ozelKod5Adi;
                    rapor.Rows.Add(drFatura);


                }

                // The column indexes below assume gridView1's columns follow rapor's order, so 3
                // is Bakiyesi and 16 is Toplam.
                gridControl1.DataSource = rapor;

                // Each of columns 3 through 16 gets N2 display and a Sum footer. Setting FieldName
                // ties each footer to its own column. The order of the property sets inside each
                // block varies but does not matter.
                gridView1.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns[3].DisplayFormat.FormatString = "N2";
                gridView1.Columns[3].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[3].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[3].SummaryItem.FieldName = gridView1.Columns[3].FieldName;
                gridView1.Columns[4].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns[4].DisplayFormat.FormatString = "N2";
                gridView1.Columns[4].SummaryItem.FieldName = gridView1.Columns[4].FieldName;
                gridView1.Columns[4].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[4].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[5].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns[5].DisplayFormat.FormatString = "N2";
                gridView1.Columns[5].SummaryItem.FieldName = gridView1.Columns[5].FieldName;
                gridView1.Columns[5].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[5].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns[6].DisplayFormat.FormatString = "N2";
                gridView1.Columns[6].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[6].SummaryItem.FieldName = gridView1.Columns[6].FieldName;
                gridView1.Columns[6].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[7].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns[7].DisplayFormat.FormatString = "N2";
                gridView1.Columns[7].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[7].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[7].SummaryItem.FieldName = gridView1.Columns[7].FieldName;
                gridView1.Columns[8].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns[8].DisplayFormat.FormatString = "N2";
                gridView1.Columns[8].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[8].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[8].SummaryItem.FieldName = gridView1.Columns[8].FieldName;
                gridView1.Columns[9].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns[9].DisplayFormat.FormatString = "N2";
                gridView1.Columns[9].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[9].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[9].SummaryItem.FieldName = gridView1.Columns[9].FieldName;
                gridView1.Columns[10].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns[10].DisplayFormat.FormatString = "N2";
                gridView1.Columns[10].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[10].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[10].SummaryItem.FieldName = gridView1.Columns[10].FieldName;
                gridView1.Columns[11].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns[11].DisplayFormat.FormatString = "N2";
                gridView1.Columns[11].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[11].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[11].SummaryItem.FieldName = gridView1.Columns[11].FieldName;
                gridView1.Columns[12].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns[12].DisplayFormat.FormatString = "N2";
                gridView1.Columns[12].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[12].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[12].SummaryItem.FieldName = gridView1.Columns[12].FieldName;
                gridView1.Columns[13].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns[13].DisplayFormat.FormatString = "N2";
                gridView1.Columns[13].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[13].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[13].SummaryItem.FieldName = gridView1.Columns[13].FieldName;
                gridView1.Columns[14].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns[14].DisplayFormat.FormatString = "N2";
                gridView1.Columns[14].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[14].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[14].SummaryItem.FieldName = gridView1.Columns[14].FieldName;
                gridView1.Columns[15].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns[15].DisplayFormat.FormatString = "N2";
                gridView1.Columns[15].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[15].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[15].SummaryItem.FieldName = gridView1.Columns[15].FieldName;
                gridView1.Columns[16].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns[16].DisplayFormat.FormatString = "N2";
                gridView1.Columns[16].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.Columns[16].SummaryItem.DisplayFormat = "{0:N2}";
                gridView1.Columns[16].SummaryItem.FieldName = gridView1.Columns[16].FieldName;


                // Recomputes the footers now that all summary items are configured.
                gridView1.UpdateSummary();


                // Runs after data and formats are set, so widths fit the formatted text.
                gridView1.BestFitColumns();

                // Reached only when everything above succeeded; the catch path leaves the button
                // as it was.
                simpleButtonRaporla.Enabled = true;

            }
            catch (Exception ex)
            {
                // Shows the full exception text, including the stack trace; the 99 argument is
                // passed through unchanged.
                FormMesaj.ShowBox(ex.ToString(), "Hata", 99, FormMesaj.MesajTuru.Hata);
            }


        }
    }
}

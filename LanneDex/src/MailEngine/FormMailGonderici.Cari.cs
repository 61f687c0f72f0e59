/*
 * Builds report data from SQL Server queries that are assembled as strings and run through helper
 * libraries. The first method reads one row per active account from the LG_-prefixed tables: its
 * balance, and its open payment amounts split into due-date windows. It can cap those windows so
 * they never add up to more than the balance, then copies everything into a new DataTable with
 * fixed column names. The other two methods build one sales query grouped by stock code over the
 * TBLSTHAR and TBLFATUIRS tables of the database named by sirket. Each returns a single column
 * total from that result: Net in one, GenelTut in the other. All company, branch and database
 * prefixes are joined straight into table names, so callers must pass them in SQL-ready form.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LanneDex.MailEngine
{
    public partial class FormMailGonderici
    {
        /// <summary>
        /// Returns one aging row per active account whose card type is not 22, filtered by up to
        /// two special codes. When otomatikkapat is true, the open-amount windows are trimmed so
        /// that they fit within a positive balance, and they are all cleared when the balance is
        /// zero or negative.
        /// </summary>
        public static DataTable OzelFonksiyonCariHesapTutarIslemTarihibazLogoGuneGore(string Param1CariOzelkod1, string Param1CariOzelkod2, Boolean otomatikkapat)
        {
            string sorgu = "";
            // The loop below reads these columns by position (0–12), not by alias, so the order of
            // the SELECT list must stay as it is.
            sorgu = sorgu + " SELECT [Kodu]=CODE,[Adi]=DEFINITION_ ,";
            // Column 2 is the name of the parent card found through PARENTCLREF; it is NULL when
            // the account has no parent.
            sorgu = sorgu + " [Grup Sirketi]=(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo +
                            "_CLCARD WHERE  LOGICALREF =CAR.PARENTCLREF ),";
            // Column 3 is the sum of DEBIT minus CREDIT from the GNTOTCL totals view with TOTTYP
            // 1, whose name is built from both SirketNo and BolumNo.
            sorgu = sorgu + "[Bakiye]=(SELECT SUM(GNCLTOT.DEBIT-GNCLTOT.CREDIT) FROM LG_" + FormMenu.SirketNo +
                            "_CLCARD CLNTC WITH(NOLOCK) , LV_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo +
                            "_GNTOTCL GNCLTOT WITH(NOLOCK)  WHERE  (GNCLTOT.TOTTYP = 1)  AND (GNCLTOT.CARDREF = CLNTC.LOGICALREF) AND  ";
            // Matches the totals to the outer card by CODE and ACTIVE=0, not by LOGICALREF.
            sorgu += " CLNTC.ACTIVE=0 AND  CLNTC.CODE=CAR.CODE ),";

            // Column 4 holds open amounts (TOTAL greater than PAID, not cancelled, SIGN 0) whose
            // DATE_ is after today. For example, an item due in 3 days gives DATEDIFF 3, which is
            // greater than 0.
            sorgu += " [Gün Gelmemis]=(SELECT SUM(TOTAL-PAID)  FROM LG_" + FormMenu.SirketNo +
                     "_" + FormMenu.BolumNo +
                     "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0  AND (TOTAL>PAID ) AND  DATEDIFF(dd,Getdate(),DATE_)>0 AND (TOTAL>PAID ) and CARDREF IN (CAR.LOGICALREF )  ) ,  ";
            // Column 5 counts days past DATE_ from 0 through 15, so items due today fall here. For
            // example, an item due 10 days ago gives 10.
            sorgu += " [0-15]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo +
                     "_" + FormMenu.BolumNo +
                     "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0  AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>=0  AND  DATEDIFF(dd,DATE_,Getdate())<16  AND (TOTAL>PAID )   and CARDREF IN (CAR.LOGICALREF )  ) ,  ";
            // Column 6 covers 16 to 30 days past due.
            sorgu += " [16-30]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo +
                     "_" + FormMenu.BolumNo +
                     "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0  AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>15  AND\tDATEDIFF(dd,DATE_,Getdate())<31  AND (TOTAL>PAID ) and CARDREF IN (CAR.LOGICALREF ) ) , ";
            // Column 7 covers 31 to 45 days past due.
            sorgu += " [31-45]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo +
                     "_" + FormMenu.BolumNo +
                     "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0 AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>30  AND DATEDIFF(dd,DATE_,Getdate())<46  AND (TOTAL>PAID ) and   CARDREF IN (CAR.LOGICALREF )  ) , ";
            // Column 8 covers 46 to 60 days past due; its alias has no effect because the code
            // reads it by position.
            sorgu += " [31-45]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo +
                     "_" + FormMenu.BolumNo +
                     "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0  AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>45  AND DATEDIFF(dd,DATE_,Getdate())<61  AND (TOTAL>PAID ) and  CARDREF IN (CAR.LOGICALREF )  ) , ";
            // Column 9 covers 61 to 75 days past due.
            sorgu += " [46-60 Gün Açık]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo +
                     "_" + FormMenu.BolumNo +
                     "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0 AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>60  AND DATEDIFF(dd,DATE_,Getdate())<76  AND (TOTAL>PAID ) and CARDREF IN (CAR.LOGICALREF )  ) ,";
            // Column 10 covers 76 to 90 days past due.
            sorgu += " [61-90 Gün Açık]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo +
                     "_" + FormMenu.BolumNo +
                     "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0 AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>75  AND DATEDIFF(dd,DATE_,Getdate())<91  AND (TOTAL>PAID ) and CARDREF IN (CAR.LOGICALREF )  ) ,";
            // Column 11 covers everything more than 90 days past due, with no upper bound.
            sorgu += " [90 Ve Yukarısı]=(SELECT SUM(TOTAL-PAID)  FROM LG_" + FormMenu.SirketNo +
                     "_" + FormMenu.BolumNo +
                     "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0 AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>90  AND (TOTAL>PAID )   and CARDREF IN (CAR.LOGICALREF )  ) ,  ";
            // Column 12 is the SPECODE of the same parent card; the loop uses it as the label when
            // the parent name is empty.
            sorgu += " [Özel Kodu]=(SELECT SPECODE FROM LG_" + FormMenu.SirketNo +
                     "_CLCARD WHERE  LOGICALREF =CAR.PARENTCLREF ) ";
            // Only active cards (ACTIVE=0) are listed, and every card type except 22 is kept.
            sorgu += " from LG_" + FormMenu.SirketNo + "_CLCARD CAR\tWHERE ACTIVE =0 AND CARDTYPE <>22   ";
            // A null or empty code adds no filter, so passing neither code lists every matching
            // account.
            if (Param1CariOzelkod1 != "" && Param1CariOzelkod1 != null)
            {
                // Single quotes are doubled so the value stays inside the SQL string literal.
                sorgu += " AND SPECODE='" + Param1CariOzelkod1.Replace("'", "''") + "'";
            }

            if (Param1CariOzelkod2 != "" && Param1CariOzelkod2 != null)
            {
                sorgu += " AND SPECODE2='" + Param1CariOzelkod2.Replace("'", "''") + "'";
            }

            // Output rows follow the account code order because the loop keeps the row order.
            sorgu += " ORDER BY CODE";

            DataTable tablo1 = new DataTable();
            // Fills tablo1 with the query result through the Kutuphanem helper.
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo1, sorgu, true);


            // The output table has 13 columns; the balance and every window column are typed as
            // decimal.
            DataTable pivottablo = new DataTable();
            pivottablo.Columns.Add("CariKodu");
            pivottablo.Columns.Add("CariAdi");
            pivottablo.Columns.Add("GrupSirketi-Plasiyer");
            pivottablo.Columns.Add("Bakiyesi", Type.GetType("System.Decimal"));
            pivottablo.Columns.Add("Günü Gelmemiş", Type.GetType("System.Decimal"));
            pivottablo.Columns.Add("0-15 Gün", Type.GetType("System.Decimal"));
            pivottablo.Columns.Add("16-30 Gün", Type.GetType("System.Decimal"));
            pivottablo.Columns.Add("31-45 Gün", Type.GetType("System.Decimal"));
            pivottablo.Columns.Add("46-60 Gün", Type.GetType("System.Decimal"));
            pivottablo.Columns.Add("61-75 Gün", Type.GetType("System.Decimal"));
            pivottablo.Columns.Add("76-90 Gün", Type.GetType("System.Decimal"));
            pivottablo.Columns.Add("91 Gün Üstü", Type.GetType("System.Decimal"));
            pivottablo.Columns.Add("Toplam", Type.GetType("System.Decimal"));


            // One output row is built for each query row.
            for (int i = 0; i < tablo1.Rows.Count; i++)
            {
                string carikodu = tablo1.Rows[i][0].ToString();
                string cariadi = tablo1.Rows[i][1].ToString();
                string grupsirketi = tablo1.Rows[i][2].ToString();
                // Falls back to column 12 when the account has no parent name.
                if (grupsirketi == "" || grupsirketi == null)
                    grupsirketi = tablo1.Rows[i][12].ToString();
                decimal bakiye = 0;
                // A window with no matching items sums to NULL, which becomes an empty string.
                // Convert.ToDecimal then throws, the catch swallows it, and the value stays 0. The
                // same pattern repeats for every window.
                try
                {
                    bakiye = Convert.ToDecimal(tablo1.Rows[i][3].ToString());
                }
                catch
                {
                }
                decimal gunugelmemis = 0;
                try
                {
                    gunugelmemis = Convert.ToDecimal(tablo1.Rows[i][4].ToString());
                }
                catch
                {
                }

                decimal birbesgun = 0;
                try
                {
                    birbesgun = Convert.ToDecimal(tablo1.Rows[i][5].ToString());
                }
                catch
                {
                }
                decimal onaltiotuzgun = 0;
                try
                {
                    onaltiotuzgun = Convert.ToDecimal(tablo1.Rows[i][6].ToString());
                }
                catch
                {
                }
                decimal otuzaltikircbesgun = 0;
                try
                {
                    otuzaltikircbesgun = Convert.ToDecimal(tablo1.Rows[i][7].ToString());
                }
                catch
                {
                }
                decimal kirkaltikircisgun = 0;
                try
                {
                    kirkaltikircisgun = Convert.ToDecimal(tablo1.Rows[i][8].ToString());
                }
                catch
                {
                }
                decimal altmisyetmisbesgun = 0;
                try
                {
                    altmisyetmisbesgun = Convert.ToDecimal(tablo1.Rows[i][9].ToString());
                }
                catch
                {
                }
                decimal yetmisaltinacyirmidort = 0;
                try
                {
                    yetmisaltinacyirmidort = Convert.ToDecimal(tablo1.Rows[i][10].ToString());
                }
                catch
                {
                }
                // Despite its name, this variable holds column 11, the window over 90 days, not a
                // total.
                decimal toplam = 0;
                try
                {
                    toplam = Convert.ToDecimal(tablo1.Rows[i][11].ToString());
                }
                catch
                {
                }
                // kalan keeps the unmodified balance; it is written to both the Bakiyesi and
                // Toplam columns, while bakiye is used up below.
                decimal kalan = bakiye;

                // When otomatikkapat is false, every window keeps the amount the query returned.
                if (otomatikkapat)
                {
                    // The balance is used up window by window, from not yet due to oldest. Each
                    // window either takes its full amount from the balance, or is cut to whatever
                    // remains, which leaves the balance at 0 and therefore sets every later window
                    // to 0. Example: balance 1000, not yet due 300, 0–15 days 500, 16–30 days 400.
                    // That gives 700, then 200; the 16–30 window becomes 200 and all older windows
                    // become 0.
                    if (bakiye > 0)
                    {
                        if (bakiye > gunugelmemis)
                            bakiye = bakiye - gunugelmemis;
                        else
                        {
                            gunugelmemis = bakiye;
                            bakiye = 0;
                        }
                        if (bakiye > birbesgun)
                            bakiye = bakiye - birbesgun;
                        else
                        {
                            birbesgun = bakiye;
                            bakiye = 0;
                        }
                        if (bakiye > onaltiotuzgun)
                            bakiye = bakiye - onaltiotuzgun;
                        else
                        {
                            onaltiotuzgun = bakiye;
                            bakiye = 0;
                        }
                        if (bakiye > otuzaltikircbesgun)
                            bakiye = bakiye - otuzaltikircbesgun;
                        else
                        {
                            otuzaltikircbesgun = bakiye;
                            bakiye = 0;
                        }
                        if (bakiye > kirkaltikircisgun)
                            bakiye = bakiye - kirkaltikircisgun;
                        else
                        {
                            kirkaltikircisgun = bakiye;
                            bakiye = 0;
                        }
                        if (bakiye > altmisyetmisbesgun)
                            bakiye = bakiye - altmisyetmisbesgun;
                        else
                        {
                            altmisyetmisbesgun = bakiye;
                            bakiye = 0;
                        }
                        if (bakiye > yetmisaltinacyirmidort)
                            bakiye = bakiye - yetmisaltinacyirmidort;
                        else
                        {
                            yetmisaltinacyirmidort = bakiye;
                            bakiye = 0;
                        }
                        // Any balance left after the window over 90 days is dropped; only kalan
                        // carries it to the output.
                        if (bakiye > toplam)
                            bakiye = bakiye - toplam;
                        else
                        {
                            toplam = bakiye;
                            bakiye = 0;
                        }
                    }
                    else
                    {
                        // With a balance of zero or less, each window is cleared; because the sums
                        // only include TOTAL greater than PAID, this sets all of them to 0.
                        if (gunugelmemis > 0)
                        {
                            gunugelmemis = 0;
                        }
                        if (birbesgun > 0)
                        {
                            birbesgun = 0;
                        }
                        if (onaltiotuzgun > 0)
                        {
                            onaltiotuzgun = 0;
                        }
                        if (otuzaltikircbesgun > 0)
                        {
                            otuzaltikircbesgun = 0;
                        }
                        if (kirkaltikircisgun > 0)
                        {
                            kirkaltikircisgun = 0;
                        }
                        if (altmisyetmisbesgun > 0)
                        {
                            altmisyetmisbesgun = 0;
                        }
                        if (yetmisaltinacyirmidort > 0)
                        {
                            yetmisaltinacyirmidort = 0;
                        }
                        if (toplam > 0)
                        {
                            toplam = 0;
                        }
                    }
                }

                // The values follow the column order of pivottablo: kalan fills both Bakiyesi
                // (index 3) and Toplam (index 12), and the variable named toplam fills the column
                // for over 91 days.
                pivottablo.Rows.Add(new object[]
                {
                    carikodu, cariadi, grupsirketi, kalan, gunugelmemis, birbesgun, onaltiotuzgun,
                    otuzaltikircbesgun,
                    kirkaltikircisgun, altmisyetmisbesgun, yetmisaltinacyirmidort, toplam, kalan
                });
            }

            return pivottablo;
        }

        /// <summary>
        /// Builds a per-stock sales summary for one salesperson, branch list, date range and
        /// optional group codes, then returns the total of its Net column. The salesperson filter
        /// is always applied, so an empty or null code only matches an empty PLA_KODU.
        /// </summary>
        public static double OzelFonksiyonToplamPlasiyerNetSatisGetirNetsis(string PlasiyerKodu, string subeno,
            DateTime tar_bas, DateTime tar_bit, string malzemegrupkodu, string sirket)
        {
            string sorgu = "SELECT  ";
            // ADET
            sorgu = sorgu + "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu = sorgu + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu = sorgu + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu = sorgu + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
            // The quantity is STHAR_GCMIK, except that a zero quantity on an 'E' line counts as 1
            // so that the line still has an effect.
            sorgu += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            // KOLİ
            sorgu += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            // Koli divides the signed quantity by the stock's PAYDA_1/PAY_1 ratio, where a null or
            // zero side becomes 1. For example, PAYDA_1 12 with PAY_1 1 turns 24 units into 2.
            sorgu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
            // The correlated subquery uses TBLSTHAR.STOK_KODU, which is allowed because the query
            // groups by that column.
            sorgu = sorgu + " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM " +
                    sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
            //BRÜT
            sorgu += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            // Brüt is the signed absolute gross unit price STHAR_BF times the quantity.
            sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            // NETTUT
            sorgu += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            // Net (result column 3, the value this method returns) is the signed absolute net
            // price STHAR_NF times the quantity.
            sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            // KDVTUT
            sorgu += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
            // KdvTut takes the tax as net price divided by 100 times the STHAR_KDV rate. For
            // example, a net price of 200 at a rate of 18 gives 36 per unit.
            sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            //GENELTUT
            sorgu += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            // GenelTut is the net price plus that tax, which gives 236 per unit in the same
            // example.
            sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            // 3BRM
            sorgu += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sorgu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
            // 3Brm is the quantity divided by the PAYDA2/PAY2 ratio, with the same null and zero
            // handling as Koli.
            sorgu = sorgu + " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM " +
                    sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";


            // FROM TABLLOERI BİTTTİ
            sorgu = sorgu + " FROM " + sirket + ".DBO.TBLSTHAR  WITH (NOLOCK)  ,  " + sirket +
                    ".DBO.TBLFATUIRS  WITH (NOLOCK)  ";
            // join TABLO BİTTİ
            sorgu += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
            // Lines are matched to documents by document type, account code, branch and document
            // number.
            sorgu += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            // subeno is inserted as written, so it must already be an SQL list such as 1,2.
            sorgu = sorgu + " AND (TBLFATUIRS.SUBE_KODU IN(" + subeno + "))  ";
            sorgu += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
            sorgu += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            // Only lines with BGTIP 'F' are kept, and lines with HTUR 'N' are left out.
            sorgu += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
            sorgu += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
            sorgu += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
            // Only type 1 documents, or type 2 documents with TIPI 4 or 5, remain. With the sign
            // CASE above, a type 2 document with TIPI 4 reaches ELSE and counts negative.
            sorgu +=
                " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";


            // An empty group code adds no filter; otherwise the value is inserted as written, so
            // quoted codes need their own quotes, as in 'A','B'.
            if (malzemegrupkodu != "")
            {
                sorgu = sorgu + " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket +
                        ".DBO.TBLSTSABIT WHERE GRUP_KODU IN(" + malzemegrupkodu + ") ))";
            }
            // Dates are written as day-month-year and parsed with style 103, so the server reads
            // them in day-first order. The time of day in tar_bas and tar_bit is dropped, and both
            // ends are inclusive.
            sorgu = sorgu + " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + tar_bas.Day.ToString() + "-" +
                    tar_bas.Month.ToString() + "-" + tar_bas.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" +
                    tar_bit.Day.ToString() + "-" + tar_bit.Month.ToString() + "-" + tar_bit.Year.ToString() +
                    "',103) ) ";
            // LIKE compares against the quoted code, so % or _ inside PlasiyerKodu act as
            // wildcards.
            sorgu = sorgu + " AND ( TBLFATUIRS.PLA_KODU LIKE'" + (PlasiyerKodu ?? "").Replace("'", "''") + "'  )  ";
            // Grouping by stock code gives one row per item.
            sorgu += " GROUP BY TBLSTHAR.STOK_KODU  ";

            DataTable tablo = new DataTable();
            // Fills the table through the Netsis_Kutuphanesi helper rather than Kutuphanem.
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, sorgu);
            double miktar = 0;
            // Passes index 3, the Net column, to datatable_sutun_alttopla and returns what it
            // gives.
            miktar = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(tablo, 3);
            return miktar;
        }

        /// <summary>
        /// Builds the same per-stock query as the Net variant, with an optional KOD_2 filter added,
        /// and returns the GenelTut column instead. The salesperson filter here is only added when
        /// the code is not an empty string.
        /// </summary>
        public static double OzelFonksiyonToplamPlasiyerGenelSatisGetirNetsis(string PlasiyerKodu, string subeno,
            DateTime tar_bas, DateTime tar_bit, string malzemegrupkodu, string malzemekod2, string sirket)
        {
            string sorgu = "SELECT  ";
            // ADET
            sorgu = sorgu + "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu = sorgu + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu = sorgu + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu = sorgu + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
            sorgu += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            // KOLİ
            sorgu += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            sorgu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
            sorgu = sorgu + " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM " +
                    sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
            //BRÜT
            sorgu += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            // NETTUT
            sorgu += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            // KDVTUT
            sorgu += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
            sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            //GENELTUT
            sorgu += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            // 3BRM
            sorgu += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sorgu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
            sorgu = sorgu + " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM " +
                    sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";


            // FROM TABLLOERI BİTTTİ
            sorgu = sorgu + " FROM " + sirket + ".DBO.TBLSTHAR  WITH (NOLOCK)  ,  " + sirket +
                    ".DBO.TBLFATUIRS  WITH (NOLOCK)  ";
            // join TABLO BİTTİ
            sorgu += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
            sorgu += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            sorgu = sorgu + " AND (TBLFATUIRS.SUBE_KODU IN(" + subeno + "))  ";
            sorgu += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
            sorgu += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            sorgu += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
            sorgu += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
            sorgu += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
            sorgu +=
                " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";


            if (malzemegrupkodu != "")
            {
                sorgu = sorgu + " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket +
                        ".DBO.TBLSTSABIT WHERE GRUP_KODU IN(" + malzemegrupkodu + ") ))";
            }
            // An empty malzemekod2 adds no filter; otherwise it is inserted as written against
            // KOD_2, in the same form as the group code list.
            if (malzemekod2 != "")
            {
                sorgu = sorgu + " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket +
                        ".DBO.TBLSTSABIT WHERE KOD_2 IN(" + malzemekod2 + ") ))";
            }

            sorgu = sorgu + " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + tar_bas.Day.ToString() + "-" +
                    tar_bas.Month.ToString() + "-" + tar_bas.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" +
                    tar_bit.Day.ToString() + "-" + tar_bit.Month.ToString() + "-" + tar_bit.Year.ToString() +
                    "',103) ) ";
            // An empty code adds no salesperson filter; a null code still passes this test and
            // becomes LIKE ''.
            if (PlasiyerKodu != "")
            {
                sorgu = sorgu + " AND ( TBLFATUIRS.PLA_KODU LIKE'" + (PlasiyerKodu ?? "").Replace("'", "''") + "'  )  ";
            }
            sorgu += " GROUP BY TBLSTHAR.STOK_KODU  ";

            DataTable tablo = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, sorgu);
            double miktar = 0;
            // Index 5 is GenelTut, so this result includes tax, unlike the Net variant.
            miktar = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(tablo, 5);
            return miktar;
        }
    }
}

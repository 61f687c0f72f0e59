/*
 * Builds report tables and totals directly from SQL text. The first method ages each account
 * card's open payment lines into day buckets and reads the result by column position. It can also
 * spread the card's balance over those buckets, starting with the lines not yet due. The other two
 * methods sum signed invoice lines per stock code in the database named by sirket. Each then hands
 * one column of that grouped result to datatable_sutun_alttopla: Net in the first case and
 * GenelTut in the second. Every filter value is spliced into the command text, so list parameters
 * must arrive already written as SQL IN lists.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Repository;
using System.Drawing.Drawing2D;

namespace LanneDex.MobilRaporSistemi
{
    public partial class FormMobilRaporGoruntuleyici : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Returns one row per card with ACTIVE 0 and a CARDTYPE other than 22, holding its balance
        /// and its open amounts by age. The rows are narrowed by SPECODE and SPECODE2 when those
        /// are non-empty. With otomatikkapat the balance is spread over the buckets; without it the
        /// raw bucket sums are returned.
        /// </summary>
        public static System.Data.DataTable OzelFonksiyonCariHesapTutarIslemTarihibazLogoGuneGore(string Param1CariOzelkod1, string Param1CariOzelkod2,bool otomatikkapat)
        {
            // Table names embed FormMenu.SirketNo, and the payment and totals tables also embed
            // FormMenu.BolumNo, so both must be set before calling.
            string komut = " SELECT [Kodu]=CODE,[Adi]=DEFINITION_ ,";
            // Grup Sirketi is the DEFINITION_ of the parent card found through PARENTCLREF. Bakiye
            // sums DEBIT minus CREDIT over the TOTTYP 1 totals of the card with the same CODE
            // whose ACTIVE is 0.
            komut += " [Grup Sirketi]=(SELECT DEFINITION_ FROM LG_" + LanneDex.FormMenu.SirketNo + "_CLCARD WHERE  LOGICALREF =CAR.PARENTCLREF )," +
                "[Bakiye]=(SELECT SUM(GNCLTOT.DEBIT-GNCLTOT.CREDIT) FROM LG_" + LanneDex.FormMenu.SirketNo + "_CLCARD CLNTC WITH(NOLOCK) , LV_" + LanneDex.FormMenu.SirketNo + "_" + LanneDex.FormMenu.BolumNo + "_GNTOTCL GNCLTOT WITH(NOLOCK) " +
                " WHERE  (GNCLTOT.TOTTYP = 1)  AND (GNCLTOT.CARDREF = CLNTC.LOGICALREF) AND  ";
            // Every bucket sums TOTAL minus PAID over this card's payment lines that have SIGN 0,
            // are not cancelled and are not fully paid. The lines are split by the DATEDIFF
            // between DATE_ and today. Gün Gelmemis takes lines dated after today. The later
            // columns take 0–15, 16–30, 31–45, 46–60, 61–75, 76–90 and over 90 days, in that
            // order, whatever their aliases say. A line dated 20 days ago therefore falls in the
            // third bucket, 16–30.
            komut += " CLNTC.ACTIVE=0 AND  CLNTC.CODE=CAR.CODE )," +
                " [Gün Gelmemis]=(SELECT SUM(TOTAL-PAID)  FROM LG_" + LanneDex.FormMenu.SirketNo + "_" + LanneDex.FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0  AND (TOTAL>PAID ) AND  DATEDIFF(dd,Getdate(),DATE_)>0 AND (TOTAL>PAID ) and CARDREF IN (CAR.LOGICALREF )  ) ,  " +
                " [0-15]=(SELECT SUM(TOTAL-PAID) FROM LG_" + LanneDex.FormMenu.SirketNo + "_" + LanneDex.FormMenu.BolumNo + "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0  AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>=0  AND  DATEDIFF(dd,DATE_,Getdate())<16  AND (TOTAL>PAID )   and CARDREF IN (CAR.LOGICALREF )  ) ,  " +
                " [16-30]=(SELECT SUM(TOTAL-PAID) FROM LG_" + LanneDex.FormMenu.SirketNo + "_" + LanneDex.FormMenu.BolumNo + "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0  AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>15  AND" +
                "	DATEDIFF(dd,DATE_,Getdate())<31  AND (TOTAL>PAID ) and CARDREF IN (CAR.LOGICALREF ) ) , " +
                " [31-45]=(SELECT SUM(TOTAL-PAID) FROM LG_" + LanneDex.FormMenu.SirketNo + "_" + LanneDex.FormMenu.BolumNo + "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0 AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>30  AND DATEDIFF(dd,DATE_,Getdate())<46  AND (TOTAL>PAID ) and " +
                "  CARDREF IN (CAR.LOGICALREF )  ) , " +
                " [31-45]=(SELECT SUM(TOTAL-PAID) FROM LG_" + LanneDex.FormMenu.SirketNo + "_" + LanneDex.FormMenu.BolumNo + "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0  AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>45  AND DATEDIFF(dd,DATE_,Getdate())<61  AND (TOTAL>PAID ) and " +
                " CARDREF IN (CAR.LOGICALREF )  ) , " +
                " [46-60 Gün Açık]=(SELECT SUM(TOTAL-PAID) FROM LG_" + LanneDex.FormMenu.SirketNo + "_" + LanneDex.FormMenu.BolumNo + "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0 AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>60  AND DATEDIFF(dd,DATE_,Getdate())<76  AND (TOTAL>PAID ) and CARDREF IN (CAR.LOGICALREF )  ) ," +
                " [61-90 Gün Açık]=(SELECT SUM(TOTAL-PAID) FROM LG_" + LanneDex.FormMenu.SirketNo + "_" + LanneDex.FormMenu.BolumNo + "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0 AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>75  AND DATEDIFF(dd,DATE_,Getdate())<91  AND (TOTAL>PAID ) and CARDREF IN (CAR.LOGICALREF )  ) ," +
                " [90 Ve Yukarısı]=(SELECT SUM(TOTAL-PAID)  FROM LG_" + LanneDex.FormMenu.SirketNo + "_" + LanneDex.FormMenu.BolumNo + "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0 AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>90  AND (TOTAL>PAID )   and CARDREF IN (CAR.LOGICALREF )  ) ,  " +
                " [Özel Kodu]=(SELECT SPECODE FROM LG_" + LanneDex.FormMenu.SirketNo + "_CLCARD WHERE  LOGICALREF =CAR.PARENTCLREF ) ";
            // Only cards with ACTIVE 0 are listed; the optional code filters below narrow this set
            // further.
            komut += " from LG_" + LanneDex.FormMenu.SirketNo + "_CLCARD CAR	WHERE ACTIVE =0 AND CARDTYPE <>22   ";
            // Null and empty both skip the filter. Quotes are doubled so that a value containing
            // an apostrophe stays one SQL string literal.
            if (Param1CariOzelkod1 != "" && Param1CariOzelkod1 != null)
            {
                komut += " AND SPECODE='" + Param1CariOzelkod1.Replace("'", "''") + "'";
            }
            // SPECODE2 uses the same escaping, and both filters must match when both are given.
            if (Param1CariOzelkod2 != "" && Param1CariOzelkod2 != null)
            {
                komut += " AND SPECODE2='" + Param1CariOzelkod2.Replace("'", "''") + "'";
            }
           
            komut +=" ORDER BY CODE";
            System.Data.DataTable dt = new System.Data.DataTable();
            // The result is read strictly by position below, so the SELECT order above and the
            // indexes 0 to 12 must change together.
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, komut,true);
            // The output table has fixed names and decimal amount columns; both Bakiyesi and
            // Toplam receive the original balance.
            System.Data.DataTable tablo_yaz = new System.Data.DataTable();
            tablo_yaz.Columns.Add("CariKodu");
            tablo_yaz.Columns.Add("CariAdi");
            tablo_yaz.Columns.Add("GrupSirketi-Plasiyer");
            tablo_yaz.Columns.Add("Bakiyesi", Type.GetType("System.Decimal"));
            tablo_yaz.Columns.Add("Günü Gelmemiş", Type.GetType("System.Decimal"));
            tablo_yaz.Columns.Add("0-15 Gün", Type.GetType("System.Decimal"));
            tablo_yaz.Columns.Add("16-30 Gün", Type.GetType("System.Decimal"));
            tablo_yaz.Columns.Add("31-45 Gün", Type.GetType("System.Decimal"));
            tablo_yaz.Columns.Add("46-60 Gün", Type.GetType("System.Decimal"));
            tablo_yaz.Columns.Add("61-75 Gün", Type.GetType("System.Decimal"));
            tablo_yaz.Columns.Add("76-90 Gün", Type.GetType("System.Decimal"));
            tablo_yaz.Columns.Add("91 Gün Üstü", Type.GetType("System.Decimal"));
            tablo_yaz.Columns.Add("Toplam", Type.GetType("System.Decimal"));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // ToString turns a DBNull cell into an empty string, so missing codes and
                    // names come out blank.
                    string carikodu = dt.Rows[i][0].ToString();
                    string cariadi = dt.Rows[i][1].ToString();
                    string grupsirketi_plasiyer = dt.Rows[i][2].ToString();
                    if (grupsirketi_plasiyer == "" || grupsirketi_plasiyer == null)
                    {
                        // Falls back to column 12, the parent's SPECODE, when the parent's name is
                        // empty; a card with no parent gets an empty value either way.
                        grupsirketi_plasiyer = dt.Rows[i][12].ToString();
                    }
                    decimal bakiyesi =0;
                    // A bucket subquery with no matching lines yields NULL, which becomes "" and
                    // makes Convert.ToDecimal throw; the catch leaves the value at 0. The same
                    // pattern repeats for every amount below.
                    try
                    {
                        bakiyesi = Convert.ToDecimal(dt.Rows[i][3].ToString());
                    }
                    catch
                    {

                    }
                
                    decimal gunu_gelmemis = 0;
                    try
	                {
                        gunu_gelmemis = Convert.ToDecimal(dt.Rows[i][4].ToString());
	                }
	                catch
	                {
	                }
                    decimal onbes_gun = 0;
                    try
                    {
                        onbes_gun = Convert.ToDecimal(dt.Rows[i][5].ToString());
                    }
                    catch
                    {

                    }
                    decimal onalti_otuz_gun = 0;
                    try
                    {
                        onalti_otuz_gun = Convert.ToDecimal(dt.Rows[i][6].ToString());
                    }
                    catch
                    {

                    }
                    decimal otuzbir_kirk_bes_gun = 0;
                    try
                    {
                        // Index 7 holds the 31–45 day sum.
                        otuzbir_kirk_bes_gun = Convert.ToDecimal(dt.Rows[i][7].ToString());
                    }
                    catch
                    {

                    }
                    decimal kirkalti_altmis_gun_acik = 0;
                    try
                    {
                        // Index 8 holds the 46–60 day sum, whatever its SQL alias says.
                        kirkalti_altmis_gun_acik = Convert.ToDecimal(dt.Rows[i][8].ToString());
                    }
                    catch
                    {

                    }
                    decimal altmis_doksan_gun_acik = 0;
                    try
                    {
                        // Index 9 holds 61–75 days and is written to the 61-75 Gün column.
                        altmis_doksan_gun_acik = Convert.ToDecimal(dt.Rows[i][9].ToString());
                    }
                    catch
                    {

                    }
                    decimal doksan_gun_ustu= 0;
                    try
                    {
                        // Index 10 holds 76–90 days, despite the variable name, and is written to
                        // 76-90 Gün.
                        doksan_gun_ustu = Convert.ToDecimal(dt.Rows[i][10].ToString());
                    }
                    catch
                    {

                    }
                    decimal devirden = 0;
                    try
                    {
                        // Index 11 holds the sum for lines more than 90 days past; it ends up in
                        // 91 Gün Üstü.
                        devirden = Convert.ToDecimal(dt.Rows[i][11].ToString());
                    }
                    catch
                    {

                    }
                    // The allocation below consumes bakiyesi, so the untouched balance is kept
                    // here; this copy is what both Bakiyesi and Toplam show.
                    decimal kalanbakiye = bakiyesi;
                    if (otomatikkapat)
                    {
                        // With a positive balance, the buckets are walked from not yet due toward
                        // the oldest. Each bucket keeps its sum while the remaining balance covers
                        // it, and the first bucket that exceeds the remainder is capped at it.
                        // Example: a balance of 1000 with not-yet-due 300, 0–15 500 and 16–30 400
                        // keeps 300 and 500, cuts 16–30 to 200 and leaves every later bucket at 0.
                        if (bakiyesi > 0)
                        {
                            // On equality the else branch runs, which leaves the bucket at the
                            // same value and sets the remainder to 0.
                            if (bakiyesi > gunu_gelmemis)
                            {
                                bakiyesi = bakiyesi - gunu_gelmemis;
                            }
                            else
                            {
                                gunu_gelmemis = bakiyesi;
                                bakiyesi = 0;
                            }



                            // Once the remainder has reached 0, each following else branch sets
                            // its bucket to 0.
                            if (bakiyesi > onbes_gun)
                            {
                                bakiyesi = bakiyesi - onbes_gun;
                            }
                            else
                            {
                                onbes_gun = bakiyesi;
                                bakiyesi = 0;
                            }


                            if (bakiyesi > onalti_otuz_gun)
                            {
                                bakiyesi = bakiyesi - onalti_otuz_gun;
                            }
                            else
                            {
                                onalti_otuz_gun = bakiyesi;
                                bakiyesi = 0;
                            }



                            if (bakiyesi > otuzbir_kirk_bes_gun)
                            {
                                bakiyesi = bakiyesi - otuzbir_kirk_bes_gun;
                            }
                            else
                            {
                                otuzbir_kirk_bes_gun = bakiyesi;
                                bakiyesi = 0;
                            }




                            if (bakiyesi > kirkalti_altmis_gun_acik)
                            {
                                bakiyesi = bakiyesi - kirkalti_altmis_gun_acik;
                            }
                            else
                            {
                                kirkalti_altmis_gun_acik = bakiyesi;
                                bakiyesi = 0;
                            }




                            if (bakiyesi > altmis_doksan_gun_acik)
                            {
                                bakiyesi = bakiyesi - altmis_doksan_gun_acik;
                            }
                            else
                            {
                                altmis_doksan_gun_acik = bakiyesi;
                                bakiyesi = 0;
                            }



                            if (bakiyesi > doksan_gun_ustu)
                            {
                                bakiyesi = bakiyesi - doksan_gun_ustu;
                            }
                            else
                            {
                                doksan_gun_ustu = bakiyesi;
                                bakiyesi = 0;
                            }

                            // Any balance left after the over-90 bucket is written to no bucket.
                            // Example: a balance of 1000 against buckets totalling 600 leaves
                            // every bucket as it was, and the other 400 appears only in Bakiyesi
                            // and Toplam.
                            if (bakiyesi > devirden)
                            {
                                bakiyesi = bakiyesi - devirden;
                            }
                            else
                            {
                                devirden = bakiyesi;
                                bakiyesi = 0;
                            }



                            
                        }
                        else
                        {
                            // With a zero or negative balance, every positive bucket is cleared
                            // and negative bucket sums pass through unchanged. A balance of -50
                            // with 200 in 0–15 shows 0 there.
                            if (gunu_gelmemis > 0)
                            {
                                gunu_gelmemis = 0;
                            }
                            if (onbes_gun > 0)
                            {
                                onbes_gun = 0;
                            }
                            if (onalti_otuz_gun > 0)
                            {
                                onalti_otuz_gun = 0;
                            }
                            if (otuzbir_kirk_bes_gun > 0)
                            {
                                otuzbir_kirk_bes_gun = 0;
                            }
                            if (kirkalti_altmis_gun_acik > 0)
                            {
                                kirkalti_altmis_gun_acik = 0;
                            }
                            if (altmis_doksan_gun_acik > 0)
                            {
                                altmis_doksan_gun_acik = 0;
                            }
                            if (doksan_gun_ustu > 0)
                            {
                                doksan_gun_ustu = 0;
                            }
                            if (devirden > 0)
                            {
                                devirden = 0;
                            }

                        }
                    }
                    // This value order must match the tablo_yaz definitions. kalanbakiye goes
                    // first into Bakiyesi and last into Toplam, and devirden fills 91 Gün Üstü.
                    tablo_yaz.Rows.Add(new object[] {carikodu,cariadi,grupsirketi_plasiyer,kalanbakiye,gunu_gelmemis,onbes_gun,onalti_otuz_gun,otuzbir_kirk_bes_gun,kirkalti_altmis_gun_acik,altmis_doksan_gun_acik,doksan_gun_ustu,devirden,kalanbakiye});

                }
            
            // An empty query result gives an empty table that still has all its columns defined.
            return tablo_yaz;
        }

        /// <summary>
        /// Sums invoice lines from the database named by sirket for the branches in subeno, the
        /// date range and the salesperson pattern, grouped by STOK_KODU. Column 3 (Net) of that
        /// grouped result goes to datatable_sutun_alttopla. subeno and malzemegrupkodu are pasted
        /// into IN lists as given, so they must already be SQL lists such as 1,2 or 'A','B'.
        /// </summary>
        public static double OzelFonksiyonToplamPlasiyerNetSatisGetirNetsis(string PlasiyerKodu, string subeno, DateTime tar_bas, DateTime tar_bit,string malzemegrupkodu,string sirket)
        {
            string sat_kom1 = "SELECT  ";
                // The leading CASE gives each line a sign. After the WHERE filter below, only
                // FTIRSIP 1 lines and FTIRSIP 2 lines with TIPI 4 or 5 reach it. FTIRSIP 1 with
                // TIPI 4 or 5 counts -1, any other FTIRSIP 1 line counts +1, and FTIRSIP 2 lines
                // fall to ELSE and count -1. The same CASE repeats in every column.
                sat_kom1 += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sat_kom1 += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sat_kom1 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sat_kom1 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                // The quantity is STHAR_GCMIK, except that a zero quantity on an STHAR_HTUR 'E'
                // line counts as 1, so such a line still adds its price once in the amount
                // columns.
                sat_kom1 += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                sat_kom1 += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                sat_kom1 += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                // Koli divides the signed quantity by PAYDA_1 / PAY_1 of the stock card, each
                // taken as 1 when null or 0, so neither operand is zero. Example: 24 units with
                // PAYDA_1 12 and PAY_1 1 give 2. The subquery sits outside SUM and resolves per
                // row because the result is grouped by STOK_KODU.
                sat_kom1 += " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                sat_kom1 += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                // Brüt uses the absolute STHAR_BF, so the sign comes only from the CASE.
                sat_kom1 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // Net, column 3, is the column this method passes on; it multiplies the absolute
                // STHAR_NF by the quantity.
                sat_kom1 += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                sat_kom1 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // KdvTut applies STHAR_KDV as a percentage of the absolute net price: an NF of 200
                // with a KDV of 18 gives 36 per unit.
                sat_kom1 += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                sat_kom1 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // GenelTut is the net price plus that KDV, which is 236 per unit in the same
                // example.
                sat_kom1 += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                sat_kom1 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // 3Brm divides by PAYDA2 / PAY2 with the same null and zero guard; its CASE has
                // one WHEN fewer but gives the same signs.
                sat_kom1 += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sat_kom1 += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                sat_kom1 += " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";
                // The two tables are joined in the WHERE clause below, and both are read WITH
                // (NOLOCK).
                sat_kom1 += " FROM " + sirket + ".DBO.TBLSTHAR  WITH (NOLOCK)  ,  " + sirket + ".DBO.TBLFATUIRS  WITH (NOLOCK)  ";
                // A stock line belongs to an invoice when the type, the account code (held in
                // STHAR_ACIKLAMA), the branch and the document number all match. STHAR_BGTIP 'F'
                // keeps invoice lines, and STHAR_HTUR 'N' lines are left out.
                sat_kom1 += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                sat_kom1 += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                sat_kom1 +=" AND (TBLFATUIRS.SUBE_KODU IN(" + subeno + "))  " ;
                sat_kom1 += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                sat_kom1 += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                sat_kom1 += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                sat_kom1 += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                sat_kom1 += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                // Only FTIRSIP 1 documents, plus FTIRSIP 2 documents with TIPI 4 or 5, are
                // included.
                sat_kom1 += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                // An empty malzemegrupkodu means no group filter; otherwise the value goes into IN
                // as it is, so each code must carry its own quotes.
                if (malzemegrupkodu != "")
                {
                    sat_kom1 += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket + ".DBO.TBLSTSABIT WHERE GRUP_KODU IN(" + malzemegrupkodu + ") ))";
                }
               
                // Both bounds are written day-month-year without padding and read with style 103,
                // which is day first. The query therefore does not depend on the server's date
                // format setting. Both ends are inclusive and carry no time of day.
                sat_kom1 += " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + tar_bas.Day.ToString() + "-" + tar_bas.Month.ToString() + "-" + tar_bas.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + tar_bit.Day.ToString() + "-" + tar_bit.Month.ToString() + "-" + tar_bit.Year.ToString() + "',103) ) ";
                    // The salesperson filter is always applied here. A null code is treated as
                    // empty, which matches only blank codes, and LIKE wildcards pass through, so a
                    // pattern such as P% matches by prefix.
                    sat_kom1 += " AND ( TBLFATUIRS.PLA_KODU LIKE'" + (PlasiyerKodu ?? "").Replace("'", "''") + "'  )  ";
                
                // Grouping by STOK_KODU gives one row per stock code, which is what lets the
                // per-item divisors above sit outside SUM.
                sat_kom1 += " GROUP BY TBLSTHAR.STOK_KODU  ";
            System.Data.DataTable sat = new System.Data.DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(sat, sat_kom1);
            double deg = 0;
            // Index 3 is Net; adding or removing a SELECT column before it changes what is
            // returned.
            deg = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(sat, 3);
            return deg;
        }
        /// <summary>
        /// Runs the same query as the net variant, with three differences. KOD_2 can narrow the
        /// stock codes, the salesperson filter is skipped when PlasiyerKodu is empty, and column 5,
        /// GenelTut, is the one passed on.
        /// </summary>
        public static double OzelFonksiyonToplamPlasiyerGenelSatisGetirNetsis(string PlasiyerKodu, string subeno, DateTime tar_bas, DateTime tar_bit, string malzemegrupkodu,string malzemekod2, string sirket)
        {
            string sat_kom1 = "SELECT  ";
            sat_kom1 += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sat_kom1 += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sat_kom1 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sat_kom1 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
            sat_kom1 += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            sat_kom1 += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            sat_kom1 += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
            sat_kom1 += " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
            sat_kom1 += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            sat_kom1 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            sat_kom1 += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            sat_kom1 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            sat_kom1 += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
            sat_kom1 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            sat_kom1 += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            sat_kom1 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            sat_kom1 += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sat_kom1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sat_kom1 += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
            sat_kom1 += " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";
            sat_kom1 += " FROM " + sirket + ".DBO.TBLSTHAR  WITH (NOLOCK)  ,  " + sirket + ".DBO.TBLFATUIRS  WITH (NOLOCK)  ";
            sat_kom1 += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
            sat_kom1 += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            // subeno goes in unquoted, so a single branch is passed as 0 and several as 0,1.
            sat_kom1 += " AND (TBLFATUIRS.SUBE_KODU IN(" + subeno + "))  ";
            sat_kom1 += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
            sat_kom1 += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            sat_kom1 += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
            sat_kom1 += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
            sat_kom1 += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
            sat_kom1 += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
            if (malzemegrupkodu != "")
            {
                sat_kom1 += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket + ".DBO.TBLSTSABIT WHERE GRUP_KODU IN(" + malzemegrupkodu + ") ))";
            }
            // The KOD_2 filter follows the same rules as the group filter above; when both are
            // given, a stock code must match both.
            if (malzemekod2 != "")
            {
                sat_kom1 += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket + ".DBO.TBLSTSABIT WHERE KOD_2 IN(" + malzemekod2 + ") ))";
            }
            
            sat_kom1 += " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + tar_bas.Day.ToString() + "-" + tar_bas.Month.ToString() + "-" + tar_bas.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + tar_bit.Day.ToString() + "-" + tar_bit.Month.ToString() + "-" + tar_bit.Year.ToString() + "',103) ) ";
            // Unlike the net variant, an empty PlasiyerKodu drops the filter and covers all
            // salespeople. A null still reaches the LIKE as an empty pattern.
            if (PlasiyerKodu != "")
            {
                sat_kom1 += " AND ( TBLFATUIRS.PLA_KODU LIKE'" + (PlasiyerKodu ?? "").Replace("'", "''") + "'  )  ";
            }
            sat_kom1 += " GROUP BY TBLSTHAR.STOK_KODU  ";
            System.Data.DataTable sat = new System.Data.DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(sat, sat_kom1);
            double deg = 0;
            // Index 5 is GenelTut, the net amount plus KDV.
            deg = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(sat,5);
            return deg;
        }
    }
}

/*
 * Builds data for custom reports from two ERP databases. The first method runs one SQL query over
 * active account cards, producing balance and open-item aging columns per account. It reads them
 * by position into a fixed-column DataTable and can spread the balance across the aging buckets.
 * The two static functions that follow build the same per-stock sales aggregation over invoice
 * lines for one salesperson, branch list and date range. They return one column summed: the first
 * returns net amount, the second amount with VAT. All SQL is built as strings, and table or
 * database prefixes come from FormMenu or the sirket argument.
 */
using System;
using System.Windows.Forms;

using System.Data;
using System.Data.SqlClient;
using Kutuphanem;
using DevExpress;
using DevExpress.XtraEditors;
using SeltaNo;
using System.Linq;

using Netsis_Kutuphanesi;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraCharts;
using DevExpress.XtraPivotGrid;



namespace LanneDex.OzelRaporGelistirme
{
    public partial class FormOzelRaporGoruntuleyici : DevExpress.XtraEditors.XtraForm
    {

        // OZEL FONKSİYONLAR REPORTTA KULLANILIYORSA BURAYA EKLENECEK

        public static DataTable OzelFonksiyonCariHesapTutarIslemTarihibazLogoGuneGore(string Param1CariOzelkod1,string Param1CariOzelkod2,bool otomatikkapat)
        {
            // One row per account card, in a fixed column order; the C# loop reads columns by
            // index 0–12, not by alias.
            string strsorgu = " SELECT [Kodu]=CODE,[Adi]=DEFINITION_ ,";
            // Table names are built from FormMenu.SirketNo, and for period tables from BolumNo as
            // well. Column 2 is the definition of the parent card pointed to by PARENTCLREF.
            strsorgu += " [Grup Sirketi]=(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE  LOGICALREF =CAR.PARENTCLREF )," ;
            // Column 3 is debit minus credit summed from the totals view (TOTTYP 1) for the card
            // with the same code. Columns 4–11 sum TOTAL-PAID of unpaid, uncancelled SIGN 0
            // PAYTRANS rows, bucketed by DATEDIFF from the row date to today. Column 4 holds rows
            // dated in the future; columns 5–11 hold items 0–15, 16–30, 31–45, 46–60, 61–75, 76–90
            // and over 90 days old. Column 12 is the parent card's SPECODE.
            strsorgu +=  "[Bakiye]=(SELECT SUM(GNCLTOT.DEBIT-GNCLTOT.CREDIT) FROM LG_" + FormMenu.SirketNo + "_CLCARD CLNTC WITH(NOLOCK) , LV_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_GNTOTCL GNCLTOT WITH(NOLOCK)  WHERE  (GNCLTOT.TOTTYP = 1)  AND (GNCLTOT.CARDREF = CLNTC.LOGICALREF) AND  " +
           " CLNTC.ACTIVE=0 AND  CLNTC.CODE=CAR.CODE )," +  
           " [Gün Gelmemis]=(SELECT SUM(TOTAL-PAID)  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE  (SIGN=0) AND CANCELLED=0  AND (TOTAL>PAID ) AND  DATEDIFF(dd,Getdate(),DATE_)>0 AND (TOTAL>PAID ) and CARDREF IN (CAR.LOGICALREF )  ) ,  " +
           " [0-15]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0  AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>=0  AND  DATEDIFF(dd,DATE_,Getdate())<16  AND (TOTAL>PAID )   and CARDREF IN (CAR.LOGICALREF )  ) ,  " +
           " [16-30]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0  AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>15  AND\tDATEDIFF(dd,DATE_,Getdate())<31  AND (TOTAL>PAID ) and CARDREF IN (CAR.LOGICALREF ) ) , " +
           " [31-45]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0 AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>30  AND DATEDIFF(dd,DATE_,Getdate())<46  AND (TOTAL>PAID ) and   CARDREF IN (CAR.LOGICALREF )  ) , " +
           " [31-45]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0  AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>45  AND DATEDIFF(dd,DATE_,Getdate())<61  AND (TOTAL>PAID ) and  CARDREF IN (CAR.LOGICALREF )  ) , " +
           " [46-60 Gün Açık]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0 AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>60  AND DATEDIFF(dd,DATE_,Getdate())<76  AND (TOTAL>PAID ) and CARDREF IN (CAR.LOGICALREF )  ) ," +
           " [61-90 Gün Açık]=(SELECT SUM(TOTAL-PAID) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0 AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>75  AND DATEDIFF(dd,DATE_,Getdate())<91  AND (TOTAL>PAID ) and CARDREF IN (CAR.LOGICALREF )  ) ," +
           " [90 Ve Yukarısı]=(SELECT SUM(TOTAL-PAID)  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY  WHERE (SIGN=0) AND CANCELLED=0 AND (TOTAL>PAID ) AND  DATEDIFF(dd,DATE_,Getdate())>90  AND (TOTAL>PAID )   and CARDREF IN (CAR.LOGICALREF )  ) ,  " +
           " [Özel Kodu]=(SELECT SPECODE FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE  LOGICALREF =CAR.PARENTCLREF ) ";
         
           // Only active cards (ACTIVE = 0) are listed, and cards of type 22 are left out.
           strsorgu+=" from LG_" + FormMenu.SirketNo + "_CLCARD CAR\tWHERE ACTIVE =0 AND CARDTYPE <>22   ";
           // Null or empty filter values add no condition. A single quote is doubled so the value
           // stays inside the SQL literal.
           if (Param1CariOzelkod1 != "" && Param1CariOzelkod1 != null)
            { strsorgu += " AND SPECODE='" + Param1CariOzelkod1.Replace("'", "''") + "'"; }

            if (Param1CariOzelkod2 != "" && Param1CariOzelkod2 != null)
            { strsorgu += " AND SPECODE2='" + Param1CariOzelkod2.Replace("'", "''") + "'"; }

           strsorgu += " ORDER BY CODE";
                            

            DataTable dt7 = new DataTable();
            // Fills dt7 with the query result.
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt7, strsorgu, true);


            // Output shape. Column order must match the object array built per row below, because
            // Rows.Add assigns by position.
            DataTable tablo = new DataTable();
            tablo.Columns.Add("CariKodu");
            tablo.Columns.Add("CariAdi");
            tablo.Columns.Add("GrupSirketi-Plasiyer");
            tablo.Columns.Add("Bakiyesi", System.Type.GetType("System.Decimal"));
            tablo.Columns.Add("Günü Gelmemiş", System.Type.GetType("System.Decimal"));
            tablo.Columns.Add("0-15 Gün", System.Type.GetType("System.Decimal"));
            tablo.Columns.Add("16-30 Gün", System.Type.GetType("System.Decimal"));
            tablo.Columns.Add("31-45 Gün", System.Type.GetType("System.Decimal"));
            tablo.Columns.Add("46-60 Gün", System.Type.GetType("System.Decimal"));
            tablo.Columns.Add("61-75 Gün", System.Type.GetType("System.Decimal"));
            tablo.Columns.Add("76-90 Gün", System.Type.GetType("System.Decimal"));
            tablo.Columns.Add("91 Gün Üstü", System.Type.GetType("System.Decimal"));
            // "Toplam" receives the same value as "Bakiyesi", the unallocated balance.
            tablo.Columns.Add("Toplam", System.Type.GetType("System.Decimal"));

            

            for (int i = 0; i < dt7.Rows.Count; i++)
            {              
                string kodu = dt7.Rows[i][0].ToString();
                string adi = dt7.Rows[i][1].ToString();

                // Falls back to column 12 when the parent's definition comes back empty, for
                // example when there is no parent card.
                string gruptestop = dt7.Rows[i][2].ToString();
                if (gruptestop == "" || gruptestop == null)
                {
                    gruptestop = dt7.Rows[i][12].ToString();
                }

              

                decimal spaytrtotis = 0;
                // A NULL sum (no matching open items) becomes "", which Convert.ToDecimal rejects;
                // the catch leaves the value at 0. Every column below follows the same pattern.
                try { spaytrtotis = Convert.ToDecimal(dt7.Rows[i][3].ToString()); }
                catch { }

                decimal gunugelmemis = 0;
                try { gunugelmemis = Convert.ToDecimal(dt7.Rows[i][4].ToString()); }
                catch { }

                decimal gun0_15 = 0;
                try { gun0_15 = Convert.ToDecimal(dt7.Rows[i][5].ToString()); }
                catch { }

                decimal gun16_30 = 0;
                try { gun16_30 = Convert.ToDecimal(dt7.Rows[i][6].ToString()); }
                catch { }

                decimal gun31_45 = 0;
                try { gun31_45 = Convert.ToDecimal(dt7.Rows[i][7].ToString()); }
                catch { }

                
                // Positional read: index 8 is the 46–60 day sum, 9 is 61–75, 10 is 76–90 and 11 is
                // over 90, whatever aliases the query gives them.
                decimal gun46_60 = 0;
                try { gun46_60 = Convert.ToDecimal(dt7.Rows[i][8].ToString()); }
                catch { }

                decimal gun61_75 = 0;
                try { gun61_75 = Convert.ToDecimal(dt7.Rows[i][9].ToString()); }
                catch { }

                decimal gun76_90 = 0;
                try { gun76_90 = Convert.ToDecimal(dt7.Rows[i][10].ToString()); }
                catch { }

                decimal gun91varalt = 0;
                try { gun91varalt = Convert.ToDecimal(dt7.Rows[i][11].ToString()); }
                catch { }                              
                     

                // Keeps the balance before allocation; the allocation below consumes spaytrtotis.
                decimal geridonentutar = spaytrtotis;                     
                
                // With otomatikkapat set, each bucket is capped by the part of the balance not yet
                // consumed.
                if (otomatikkapat) 
                {
                    if (spaytrtotis > 0)
                    {

                        // Buckets are consumed in order from "not yet due" to the oldest. Example:
                        // balance 1000, not due 300, 0–15 400, 16–30 500. After the first two
                        // steps 300 remains, so 16–30 becomes 300 and every later bucket becomes
                        // 0.
                        if (spaytrtotis > gunugelmemis)
                        { spaytrtotis -= gunugelmemis; }
                        else
                        { gunugelmemis = spaytrtotis; spaytrtotis = 0; }


                        // Strict > means a bucket equal to the remaining balance takes the else
                        // branch; the result is the same, with the bucket unchanged and the
                        // balance at 0.
                        if (spaytrtotis > gun0_15)
                        { spaytrtotis -= gun0_15; }
                        else
                        { gun0_15 = spaytrtotis; spaytrtotis = 0; }




                        if (spaytrtotis > gun16_30)
                        { spaytrtotis -= gun16_30; }
                        else
                        { gun16_30 = spaytrtotis; spaytrtotis = 0; }


                        if (spaytrtotis > gun31_45)
                        { spaytrtotis -= gun31_45; }
                        else
                        { gun31_45 = spaytrtotis; spaytrtotis = 0; }


                        if (spaytrtotis > gun46_60)
                        { spaytrtotis -= gun46_60; }
                        else
                        { gun46_60 = spaytrtotis; spaytrtotis = 0; }

                        if (spaytrtotis > gun61_75)
                        { spaytrtotis -= gun61_75; }
                        else
                        { gun61_75 = spaytrtotis; spaytrtotis = 0; }


                        if (spaytrtotis > gun76_90)
                        { spaytrtotis -= gun76_90; }
                        else
                        { gun76_90 = spaytrtotis; spaytrtotis = 0; }


                        // Any balance left after the last bucket is not written anywhere; the
                        // bucket values are already the whole open amounts.
                        if (spaytrtotis > gun91varalt)
                        { spaytrtotis -= gun91varalt; }
                        else
                        { gun91varalt = spaytrtotis; spaytrtotis = 0; }

                        


                    }
                    else
                    {
                        // A zero or negative balance clears every positive bucket; negative bucket
                        // values are kept as they are.
                        if (gunugelmemis > 0) { gunugelmemis = 0; }
                        if (gun0_15 > 0) { gun0_15 = 0; }
                        if (gun16_30 > 0) { gun16_30 = 0; }
                        if (gun31_45 > 0) { gun31_45 = 0; }
                        if (gun46_60 > 0) { gun46_60 = 0; }
                        if (gun61_75 > 0) { gun61_75 = 0; }
                        if (gun76_90 > 0) { gun76_90 = 0; }
                        if (gun91varalt > 0) { gun91varalt = 0; }
                    }
                }

                // The order here matches the columns added to tablo above.
                tablo.Rows.Add(new object[] { kodu, adi, gruptestop, geridonentutar, gunugelmemis, gun0_15, gun16_30, gun31_45, gun46_60, gun61_75, gun76_90, gun91varalt, geridonentutar });

            }

            return tablo;



        }


        /// <summary>
        /// Sums the net sales value of invoice lines for one salesperson over a date range and
        /// branch list, optionally limited to stock groups. The query returns one row per stock
        /// code; this returns the sum of its [Net] column.
        /// </summary>
        public static double OzelFonksiyonToplamPlasiyerNetSatisGetirNetsis(string PlasiyerKodu,string subeno, DateTime tar_bas, DateTime tar_bit,string malzemegrupkodu,string sirket)
        {

            string strsorguxxy = "SELECT  ";

            // Sign per line. Given the WHERE filter, type-1 documents give +1, or -1 when TIPI is
            // 4 or 5, and type-2 documents with TIPI 4 or 5 fall to ELSE -1. Example: a type-1
            // line with TIPI 4 counts as a return.
            strsorguxxy += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            strsorguxxy += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorguxxy += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorguxxy += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
            // Quantity is STHAR_GCMIK, except a zero quantity with HTUR 'E' counts as 1 so that
            // such lines still carry their amount.
            strsorguxxy += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

            // Koli divides the signed quantity by PAYDA_1/PAY_1 from the stock card, with NULL or
            // 0 on either side taken as 1. For example, 24 units with PAYDA_1 12 and PAY_1 1 give
            // 2. The subquery can use STOK_KODU because the query groups by it.
            strsorguxxy += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            strsorguxxy += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorguxxy += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            strsorguxxy += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            strsorguxxy += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ " +
            " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";


            // Brüt uses the absolute gross unit price STHAR_BF, so only the CASE decides the sign.
            strsorguxxy += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            strsorguxxy += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorguxxy += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            strsorguxxy += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            strsorguxxy += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

            // Net is column index 3, the one this method sums.
            strsorguxxy += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            strsorguxxy += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorguxxy += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            strsorguxxy += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            strsorguxxy += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

            // VAT amount is net price × STHAR_KDV / 100 × quantity; for example, price 100 at 18
            // gives 18 per unit.
            strsorguxxy += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            strsorguxxy += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorguxxy += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorguxxy += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
            strsorguxxy += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

            // GenelTut is net plus VAT per unit, times the signed quantity; it is column index 5.
            strsorguxxy += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            strsorguxxy += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorguxxy += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            strsorguxxy += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            strsorguxxy += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

            // 3Brm divides by the PAYDA2/PAY2 ratio, with the same NULL or 0 to 1 rule as Koli.
            strsorguxxy += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            strsorguxxy += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorguxxy += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            
            strsorguxxy += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ " +
            " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";

         

            // sirket is the database name used as the table prefix.
            strsorguxxy += " FROM " + sirket + ".DBO.TBLSTHAR  WITH (NOLOCK)  ,  " + sirket + ".DBO.TBLFATUIRS  WITH (NOLOCK)  ";

           
            // Invoice lines are joined to their header by document type, account code (held in
            // STHAR_ACIKLAMA), branch and document number.
            strsorguxxy += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
            strsorguxxy += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            // subeno goes into IN(...) as given, so the caller passes an SQL list of branch codes.
            strsorguxxy += " AND (TBLFATUIRS.SUBE_KODU IN(" + subeno + "))  ";
            strsorguxxy += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
            strsorguxxy += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            // Only invoice-sourced lines (BGTIP 'F') count, and lines with HTUR 'N' are excluded.
            strsorguxxy += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
            strsorguxxy += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
            strsorguxxy += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
            // Limits documents to type 1, or to type 2 only when TIPI is 4 or 5.
            strsorguxxy += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";

            // malzemegrupkodu is inserted into IN(...) as given; an empty string adds no
            // stock-group filter.
            if (malzemegrupkodu != "")
            { 
                strsorguxxy += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket + ".DBO.TBLSTSABIT WHERE GRUP_KODU IN(" + malzemegrupkodu + ") ))"; 
            }
            

            // Dates are written as unpadded day-month-year and read with style 103 (day first), so
            // the month and day cannot be swapped. The time of day is dropped from both bounds.
            strsorguxxy += " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + tar_bas.Day.ToString() + "-" + tar_bas.Month.ToString() + "-" + tar_bas.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + tar_bit.Day.ToString() + "-" + tar_bit.Month.ToString() + "-" + tar_bit.Year.ToString() + "',103) ) ";
            // LIKE without wildcards added. A null code becomes '', and quotes are doubled; any %
            // or _ in the code act as patterns.
            strsorguxxy+=" AND ( TBLFATUIRS.PLA_KODU LIKE'"+(PlasiyerKodu ?? "").Replace("'", "''")+"'  )  ";

            // One row per stock code; the C# side adds the rows together.
            strsorguxxy += " GROUP BY TBLSTHAR.STOK_KODU  ";

            

            DataTable dt17 = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt17, strsorguxxy);

            double toplam = 0;
            // Column index 3 is [Net] in the SELECT order Adet, Koli, Brüt, Net, KdvTut, GenelTut,
            // 3Brm.
            toplam = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt17, 3);

            return toplam;
        }

        /// <summary>
        /// Same query as the net version, with an optional KOD_2 filter on the stock card. It
        /// returns the VAT-inclusive GenelTut total, and an empty PlasiyerKodu means all
        /// salespeople.
        /// </summary>
        public static double OzelFonksiyonToplamPlasiyerGenelSatisGetirNetsis(string PlasiyerKodu,string subeno, DateTime tar_bas, DateTime tar_bit, string malzemegrupkodu,string malzemekod2, string sirket)
        {

            string strsorgu = "SELECT  ";

            strsorgu += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            strsorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
            strsorgu += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

            strsorgu += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            strsorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            strsorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            strsorgu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ " +
            " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";


            strsorgu += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            strsorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            strsorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            strsorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

            strsorgu += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            strsorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            strsorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            strsorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

            strsorgu += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            strsorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
            strsorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

            strsorgu += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            strsorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            strsorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            strsorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

            strsorgu += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            strsorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            strsorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            
            strsorgu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ " +
            " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";



            strsorgu += " FROM " + sirket + ".DBO.TBLSTHAR  WITH (NOLOCK)  ,  " + sirket + ".DBO.TBLFATUIRS  WITH (NOLOCK)  ";


            strsorgu += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
            strsorgu += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            strsorgu += " AND (TBLFATUIRS.SUBE_KODU IN(" + subeno + "))  ";
            strsorgu += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
            strsorgu += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            strsorgu += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
            strsorgu += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
            strsorgu += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
            strsorgu += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";

            if (malzemegrupkodu != "")
            {
                strsorgu += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket + ".DBO.TBLSTSABIT WHERE GRUP_KODU IN(" + malzemegrupkodu + ") ))";
            }

            // KOD_2 values are inserted into IN(...) as given. Both stock filters can apply at
            // once, and a stock must satisfy each.
            if (malzemekod2 != "")
            {
                strsorgu += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket + ".DBO.TBLSTSABIT WHERE KOD_2 IN(" + malzemekod2 + ") ))";
            }
            

            strsorgu += " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + tar_bas.Day.ToString() + "-" + tar_bas.Month.ToString() + "-" + tar_bas.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + tar_bit.Day.ToString() + "-" + tar_bit.Month.ToString() + "-" + tar_bit.Year.ToString() + "',103) ) ";

            // An empty code skips the salesperson filter entirely. Null is not empty, so it
            // reaches LIKE as ''.
            if (PlasiyerKodu != "")
            { 
              strsorgu+=" AND ( TBLFATUIRS.PLA_KODU LIKE'"+(PlasiyerKodu ?? "").Replace("'", "''")+"'  )  ";
            }

            strsorgu += " GROUP BY TBLSTHAR.STOK_KODU  ";



            DataTable dt17 = new DataTable();
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt17, strsorgu);

            double toplam = 0;
            // Column index 5 is [GenelTut], net plus VAT.
            toplam = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt17, 5);

            return toplam;
        }







    }
}

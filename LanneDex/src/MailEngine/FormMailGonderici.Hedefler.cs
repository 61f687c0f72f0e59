/*
 * Builds a target-versus-realized table from target headers (REPORT_TBL_RAPORHEDEF) and their
 * per-salesman lines (REPORT_TBL_RAPORHEDEFDETAY) whose period overlaps the requested dates. For
 * each line it measures the realized amount from sales lines in one of two SQL dialects, picked
 * through the logo and netsis flags. Three flags choose the layout: per product group, per
 * salesman, or group totals. Every layout appends rows to one shared ten-column table with the
 * same arithmetic for target, sale, remainder and percentage.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
namespace LanneDex.MailEngine
{
    public partial class FormMailGonderici : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The flags are tested in order, and the first true one decides the layout. A null or
        /// empty PlasiyerKodu means every salesman, and the totals layout ignores it. sirket is the
        /// database name put in front of netsis tables, and sube is pasted into IN(...). tarihbas
        /// and tarihbit only choose which headers overlap; realized amounts use each header's own
        /// start and end dates.
        /// </summary>
        public static DataTable OzelFonksiyonHedefleriVeRealizeDurumlariniGetir(string PlasiyerKodu,DateTime tarihbas,DateTime tarihbit,bool urunegore,bool satistemsilcisinegore,bool anatoplam,string sirket,string sube)
        {
            bool logo = false;
            bool netsis = false;
            // Values 1 and 2 both select the logo queries, and 3 selects the netsis queries. The
            // two flags are never both true, so at most one block of each logo/netsis pair below
            // adds SQL.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru==2)
            {
                logo = true;
            }
            else if (FormMenu.TicariProgramTuru == 3)
            {
                netsis = true;
            }
            
            #region hedef ve realize tablosu
            // The ten columns are written by index further down: 0 group, 1 salesman code, 2
            // salesman name, 3 target, 4 realized, 5 remaining, 6 percent, 7 target type, and 8
            // and 9 the period. Inserting a column anywhere but the end shifts every index below.
            DataTable table = new DataTable("hedef");
            table.Columns.Add("UrunGrubu");
            table.Columns.Add("StKodu");
            table.Columns.Add("StAdi");
            table.Columns.Add("Hedef");
            table.Columns.Add("Satis");
            table.Columns.Add("Kalan");
            table.Columns.Add("Realize");
            table.Columns.Add("Tur");
            table.Columns.Add("BaslangicTarihi");
            table.Columns.Add("BitisTarihi");
            // Columns 3 to 6 become double and 8 and 9 DateTime. The rest keep the default string
            // type, which can still change here because the table has no rows yet.
            table.Columns[3].DataType = System.Type.GetType("System.Double");
            table.Columns[4].DataType = System.Type.GetType("System.Double");
            table.Columns[5].DataType = System.Type.GetType("System.Double");
            table.Columns[6].DataType = System.Type.GetType("System.Double");
            table.Columns[8].DataType = System.Type.GetType("System.DateTime");
            table.Columns[9].DataType = System.Type.GetType("System.DateTime");

            // Holds the outer list of each branch: header rows in the product-group layout and
            // distinct salesman codes in the salesman layout. The totals layout does not use it.
            DataTable dblisteurungrubu = new DataTable();
            #region listeye göre
            // Product-group layout: each target header, then each of its detail lines, gives one
            // row.
            if (urunegore == true)
            {
                string sqldata_urungrup;
                // The indexes used below rely on this column order: ID is 0, URUN_GRUP 1,
                // HEDEF_TUR 2, TARIH_BAS 3 and TARIH_BIT 4.
                sqldata_urungrup = "SELECT ID,";
                sqldata_urungrup += "URUN_GRUP,HEDEF_TUR,TARIH_BAS,TARIH_BIT";
      
                if (logo == true)
                {
                    // Keeps headers whose period overlaps the requested one, meaning start ≤
                    // tarihbit and end ≥ tarihbas. A header running days 1–30 overlaps a request
                    // for days 20–40 because 1 ≤ 40 and 30 ≥ 20. The date text comes from
                    // ToShortDateString, so the culture's short date has to be readable under the
                    // CONVERT style given.
                    sqldata_urungrup += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',104) )) ";
                }
                if (netsis == true)
                {
                    // The same overlap filter for the netsis dialect. Only the CONVERT style
                    // number differs from the logo text.
                    sqldata_urungrup += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',103) )) ";
                }
                // Both dialects also require TAKIPTE=1 and a SIRKETNO equal to the current
                // FormMenu.SirketNo.
                sqldata_urungrup += " AND TAKIPTE=1 ";
                sqldata_urungrup += " AND SIRKETNO='" + FormMenu.SirketNo + "'";
               
              
               // The loop below walks whatever header rows this call leaves in dblisteurungrubu.
               Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dblisteurungrubu, sqldata_urungrup);
              
              
               
                   
                    // One pass per target header. Each of its detail lines adds exactly one output
                    // row.
                    for (int x1 = 0; x1 < dblisteurungrubu.Rows.Count; x1++)
                    {
                         // Both bounds start at today. A TARIH_BAS or TARIH_BIT that
                         // Convert.ToDateTime cannot read, such as a DBNull whose text is empty,
                         // throws into the empty catch and keeps today for that bound.
                         DateTime baslangic_tarihi = System.DateTime.Today;
                        DateTime bitis_tarihi = System.DateTime.Today;
                        string sql2 = "";
                        // A new table for each header, so detail lines of different headers never
                        // mix.
                        DataTable dbitemsliste = new DataTable();
                        try
                        {
                            //tarihbaslangici
                            baslangic_tarihi = System.Convert.ToDateTime(dblisteurungrubu.Rows[x1][3].ToString());
                        }
                        catch
                        {

                        }
                        try
                        {
                            //tarihbitisi
                            bitis_tarihi = System.Convert.ToDateTime(dblisteurungrubu.Rows[x1][4].ToString());
                        }
                        catch
                        {

                        }
                        // Detail rows give ST_KOD as column 0 (the salesman code) and HEDEF as
                        // column 1 (that salesman's target).
                        sql2 = "SELECT ";
                        sql2 += "ST_KOD,HEDEF ";
                       if (logo == true)
                        {
                            // A non-empty PlasiyerKodu narrows the lines to that one salesman. Its
                            // single quotes are doubled so the code stays inside the SQL string
                            // literal.
                            if (PlasiyerKodu != "" && PlasiyerKodu != null)
                            {
                                sql2 += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY  WHERE HEDEF_REF LIKE'" + dblisteurungrubu.Rows[x1][0].ToString() + "'  AND ST_KOD='" + PlasiyerKodu.Replace("'", "''") + "' ";
                            }
                            else
                            {
                                // Without a salesman code, every detail line of the header is
                                // returned.
                                sql2 += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY  WHERE HEDEF_REF LIKE'" + dblisteurungrubu.Rows[x1][0].ToString() + "'  ";
                            }
                        }
                        // The netsis text is the same as the logo one, so a change to one normally
                        // belongs in both.
                        if (netsis == true)
                        {
                            if (PlasiyerKodu != "" && PlasiyerKodu != null)
                            {
                                sql2 += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY  WHERE HEDEF_REF LIKE'" + dblisteurungrubu.Rows[x1][0].ToString() + "' AND ST_KOD='" + PlasiyerKodu.Replace("'", "''") + "'  ";
                            }
                            else
                            {
                                sql2 += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY  WHERE HEDEF_REF LIKE'" + dblisteurungrubu.Rows[x1][0].ToString() + "'  ";
                            }
                        }
                        Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dbitemsliste, sql2);
                        // hedef_double is reassigned for every line. relaze is reassigned only
                        // when the header's HEDEF_TUR matches one of the cases below.
                        double hedef_double = 0;
                        double relaze = 0;
                        for (int y = 0; y < dbitemsliste.Rows.Count; y++)
                        {
                            // Each row is appended first and then filled through Rows.Count - 1,
                            // so every write below goes to the row just added.
                            table.Rows.Add();
                            // Column 0 takes the header's URUN_GRUP, and column 1 takes the detail
                            // line's salesman code.
                            table.Rows[table.Rows.Count - 1][0] = dblisteurungrubu.Rows[x1][1].ToString();
                            table.Rows[table.Rows.Count - 1][1] = dbitemsliste.Rows[y][0].ToString();
                            if (logo == true)
                            {
                                // The name is the DEFINITION_ of the active (ACTIVE=0) LG_SLSMAN
                                // record whose CODE matches. FIRMNR is the company number
                                // converted to an integer, so SirketNo "001" gives FIRMNR=1.
                                table.Rows[table.Rows.Count - 1][2] = Kutuphanem.sqlsorgularım.sqloku_sorgu(" SELECT DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo).ToString() + " AND ACTIVE=0 AND CODE LIKE'" + dbitemsliste.Rows[y][0].ToString() + "'", false);
                            }
                            if (netsis == true)
                            {
                                // For netsis, the name comes from TBLCARIPLASIYER in database
                                // sirket, passed through dbo.TRK. The branch filter accepts
                                // BolumNo or -1.
                                table.Rows[table.Rows.Count - 1][2] = Kutuphanem.sqlsorgularım.sqloku_sorgu("select dbo.TRK(PLASIYER_ACIKLAMA) from " + sirket + ".DBO.TBLCARIPLASIYER where  PLASIYER_KODU LIKE'" + dbitemsliste.Rows[y][0].ToString() + "' AND SUBE_KODU IN(" + FormMenu.BolumNo + ",-1)", false);
                            }

                            hedef_double = Convert.ToDouble(dbitemsliste.Rows[y][1].ToString());
                            // rapor_sayisi holds SQL text from the cumle column of
                            // ST_TABLO_RAPOR_URUNGRUP for this group. It is later pasted inside
                            // STOCKREF IN (...) or STOK_KODU IN (...).
                            string rapor_sayisi = "";
                            if (logo == true)
                            {
                                // The stored text uses '+' for quotes and '!' for commas, and both
                                // are restored here. _XXX_ becomes the company number, so a stored
                                // LG_XXX_ITEMS becomes LG_001_ITEMS for SirketNo "001".
                                rapor_sayisi = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dblisteurungrubu.Rows[x1][1].ToString() + "'").Replace("+", "'").Replace("_XXX_", "_" + FormMenu.SirketNo + "_").Replace("!", ",");
                            }
                            if (netsis == true)
                            {
                                // The netsis text gets the same quote and comma restoring but no
                                // company substitution. Its TBL table names are qualified with the
                                // database later.
                                rapor_sayisi = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dblisteurungrubu.Rows[x1][1].ToString() + "'").Replace("+", "'").Replace("!", ",");
                            }
 
                            // HEDEF_TUR decides how the realized amount is measured. "Nokta" goes
                            // to the nokta_sayisi helpers, and every other value goes through one
                            // sales-line query whose column is chosen afterwards.
                            if (dblisteurungrubu.Rows[x1][2].ToString() == "Nokta")
                            {
                                //nokta
                                if (logo == true)
                                {
                                    // Passes the header's own dates, the fixed text "8,7" and the
                                    // salesman code as both of the last two arguments. The double
                                    // returned becomes relaze.
                                    relaze = SellaRix.logo_rapor.nokta_sayisi_getir_firma(FormMenu.SirketNo, FormMenu.BolumNo, "", "", "", "", "", "", baslangic_tarihi, bitis_tarihi, "", "", "8,7", false, rapor_sayisi, dbitemsliste.Rows[y][0].ToString(), dbitemsliste.Rows[y][0].ToString());
                                }
                                if (netsis == true)
                                {
                                    // Before the netsis call, every "TBL" in the group SQL is
                                    // prefixed with the database: with sirket DB1, TBLSTSABIT
                                    // becomes DB1.DBO.TBLSTSABIT. sube goes in as the first
                                    // argument.
                                    relaze = Netsis_Kutuphanesi.NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(sube, "", "", "",baslangic_tarihi, bitis_tarihi, "" , "", false, rapor_sayisi.Replace("TBL", sirket + ".DBO.TBL"), dbitemsliste.Rows[y][0].ToString(), dbitemsliste.Rows[y][0].ToString());
                                }
                            }
                            else
                            {

                                // sql3 and dt are new for every detail line, so each line runs its
                                // own query.
                                string sql3 = "";
                                // These build the logo table names: SirketNo "001" and BolumNo
                                // "01" give LG_001_ITEMS and LG_001_01_STLINE.
                                string crtlfirmano=FormMenu.SirketNo;
                                string crtldonemno = FormMenu.BolumNo;
                                DataTable dt = new DataTable();
                                if (logo == true)
                                {
                                    sql3 = "select ";

                                    sql3 = sql3 + "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + crtlfirmano + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";

                                    sql3 = sql3 + "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + crtlfirmano + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                                    // BRÜT TUTAR (column 2) is TOTAL, NET TUTAR (3) is VATMATRAH
                                    // and KDV (4) is VATAMNT, each negated for TRCODE 2 or 3.
                                    sql3 += "[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                                    sql3 += "[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                    sql3 += "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                                    // GENEL TOPLAM is column 5, the signed VATMATRAH plus the
                                    // signed VATAMNT. 100 and 18 give 118, or -118 on a TRCODE 3
                                    // line.
                                    sql3 += "[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                                    sql3 += "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + crtlfirmano + "_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (SELECT TOP 1 WEIGHT FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";
                                    // The period is the header's own start and end, with both ends
                                    // included. The requested tarihbas and tarihbit are not used
                                    // here.
                                    sql3 = sql3 + "FROM LG_" + crtlfirmano + "_" + crtldonemno + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'" + baslangic_tarihi.ToShortDateString() + "',104)  AND DATE_<=CONVERT(datetime,'" + bitis_tarihi.ToShortDateString() + "',104) AND ";

                                    // Only TRCODE 8 and 3 pass this filter, so of the two negated
                                    // codes only 3 reaches the sums.
                                    sql3 += " T1.TRCODE IN(8,3)  AND ";
                                    // The restored group text must form a valid list or subquery
                                    // inside IN.
                                    sql3 = sql3 + " STOCKREF IN (" + rapor_sayisi + ") AND ";

                                    // Limits lines to the salesman whose LG_SLSMAN CODE matches
                                    // the detail line's ST_KOD. Convert.ToInt16 gives the same
                                    // text as the Int32 used for the name, so "001" gives 1.
                                    sql3 = sql3 + "SALESMANREF IN(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE FIRMNR=" + Convert.ToInt16(crtlfirmano).ToString() + " AND CODE LIKE '" + dbitemsliste.Rows[y][0].ToString() + "' )AND ";
                                    // CANCELLED=0 and LINETYPE <> 4 drop more lines. The ORDER BY
                                    // only sorts rows (by CLCARD code, invoice date, FICHENO and
                                    // item code), and the totals taken later do not depend on that
                                    // order.
                                    sql3 = sql3 + "CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51)  AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + crtlfirmano + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + crtlfirmano + "_" + crtldonemno + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + crtlfirmano + "_" + crtldonemno + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + crtlfirmano + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";
                                }
                                if (netsis == true)
                                {
                                    // The netsis query returns one row per STOK_KODU, with the
                                    // measures at the same indexes as the logo query: Adet 0, Koli
                                    // 1, Brüt 2, Net 3, KdvTut 4, GenelTut 5 and 3Brm 6.
                                    sql3 = "SELECT  ";
                                    // Each sum multiplies a sign by the quantity. The sign is -1
                                    // for FTIRSIP 1 or 3 with TIPI 4 or 5, and +1 for FTIRSIP 1 to
                                    // 4 with any other TIPI. Everything else, including FTIRSIP 2
                                    // or 4 with TIPI 4 or 5, falls to ELSE -1.
                                    sql3 += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
                                    sql3 += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                                    sql3 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                                    sql3 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1    ";
                                    // The quantity is STHAR_GCMIK, except that a quantity of 0 on
                                    // an STHAR_HTUR 'E' line counts as 1. Such a line on FTIRSIP 1
                                    // with TIPI 2 adds 1 to Adet.
                                    sql3 += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                    sql3 += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1  ";
                                    sql3 += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                    // Koli divides the summed quantity by PAYDA_1/PAY_1 from the
                                    // item's TBLSTSABIT row, with a null or zero part replaced by
                                    // 1. PAYDA_1 12 and PAY_1 1 turn 36 units into 3. The subquery
                                    // can use TBLSTHAR.STOK_KODU because it is the GROUP BY
                                    // column.
                                    sql3 = sql3 + " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                                    sql3 += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1  ";
                                    // Brüt multiplies ABS(STHAR_BF) by the signed quantity, and
                                    // Net does the same with ABS(STHAR_NF). ABS leaves the sign to
                                    // the CASE alone.
                                    sql3 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                    sql3 += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1   ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1  ";
                                    sql3 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                    sql3 += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN 1  ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN('4','5') THEN -1    ";
                                    // KdvTut applies STHAR_KDV as a percentage of the net price:
                                    // NF 200 and KDV 18 give 36 per unit. GenelTut adds that to
                                    // the net price, giving 236.
                                    sql3 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                    sql3 += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN('4','5') THEN -1  ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                    sql3 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                    sql3 += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                    sql3 += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                    // 3Brm is column 6, the quantity sum divided by PAYDA2/PAY2
                                    // with the same null and zero handling. The Kg case reads this
                                    // column for netsis.
                                    sql3 = sql3 + " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";
                                    // TBLSTHAR and TBLFATUIRS from database sirket are joined in
                                    // the WHERE clause on document kind, branch, CARI_KODU and
                                    // document number.
                                    sql3 = sql3 + " FROM " + sirket + ".DBO.TBLSTHAR  WITH (NOLOCK)  ,  " + sirket + ".DBO.TBLFATUIRS  WITH (NOLOCK)  ";
                                    sql3 += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                                    sql3 += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                    // sube is pasted inside IN(...), so it must already be a
                                    // comma-separated list that SQL accepts there.
                                    sql3 = sql3 + " AND (TBLFATUIRS.SUBE_KODU IN(" + sube + "))  ";
                                    sql3 += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                                    sql3 += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                    // Only lines with STHAR_BGTIP 'F' and an STHAR_HTUR other than
                                    // 'N' are counted.
                                    sql3 += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                                    sql3 += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                                    sql3 += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                                    // Only FTIRSIP '1' documents, and FTIRSIP '2' documents with
                                    // TIPI 4 or 5, pass. The CASE filter further down narrows
                                    // these again.
                                    sql3 += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                                    // Leaves out stock codes whose TBLSTSABIT DEPO_KODU is '20' or
                                    // '21'.
                                    sql3 = sql3 + " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket + ".DBO.TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                                    // The dates are built from Day, Month and Year, so this text
                                    // does not depend on the culture's short-date format. Day 5 of
                                    // month 3 gives '5-3-' followed by the year.
                                    sql3 = sql3 + " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + baslangic_tarihi.Day.ToString() + "-" + baslangic_tarihi.Month.ToString() + "-" + baslangic_tarihi.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + bitis_tarihi.Day.ToString() + "-" + bitis_tarihi.Month.ToString() + "-" + bitis_tarihi.Year.ToString() + "',103) ) ";
                                    // PLA_KODU is compared with LIKE against the detail line's
                                    // salesman code. For a code with no wildcard characters this
                                    // works as an equality test.
                                    sql3 = sql3 + " AND ( TBLFATUIRS.PLA_KODU LIKE'" + dbitemsliste.Rows[y][0].ToString() + "'  )  ";
                                    sql3 = sql3 + " AND ( TBLSTHAR.STOK_KODU IN (" + rapor_sayisi.Replace("TBL", sirket + ".DBO.TBL") + "))";
                                    // The final CASE must give 1. FTIRSIP '1' lines count unless
                                    // TIPI is 4 or 5 or the item's KOD_5 equals
                                    // NetsisHizmetKartKod5leri or '99991'. FTIRSIP '2' lines count
                                    // only with TIPI 4 or 5 and a GRUP_KODU matching neither.
                                    // NetsisHizmetKartKod5leri is compared as one literal value.
                                    sql3 = sql3 + "  AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN  0 ELSE 1 END) END  )  ";
                                    sql3 = sql3 + " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END) END  )  ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                                    sql3 += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                                    sql3 += " ELSE 0 END  ) =1  ";
                                    // One result row per stock code, so the column totals taken
                                    // below add up the stock codes of the group.
                                    sql3 += " GROUP BY TBLSTHAR.STOK_KODU  ";
                                }
                                
                                // dt now holds either the logo per-line rows or the netsis
                                // per-stock rows. Both keep the measures at the same indexes, so
                                // one set of index choices serves both dialects.
                                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, sql3);
                                // Each HEDEF_TUR text selects one column of dt: Net TL 3, Brüt TL
                                // 2, Koli 1, Genel TL 5 and Adet 0. The texts must match exactly,
                                // including case and the ü.
                                if (dblisteurungrubu.Rows[x1][2].ToString() == "Net TL")
                                {
                                    relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 3);
                                }
                                if (dblisteurungrubu.Rows[x1][2].ToString() == "Brüt TL")
                                {
                                    relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 2);
                                }
                                if (dblisteurungrubu.Rows[x1][2].ToString() == "Koli")
                                {
                                    relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 1);
                                }
                                if (dblisteurungrubu.Rows[x1][2].ToString() == "Genel TL")
                                {
                                    relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 5);
                                }
                                if (dblisteurungrubu.Rows[x1][2].ToString() == "Adet")
                                {
                                    relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 0);
                                }

                                // Kg differs by dialect. Netsis takes column 6 (3Brm) as it is,
                                // while logo passes columns 0 (ADET) and 6 (ADET KG) together to
                                // datatable_iki_sutun_carp_alttopla.
                                if (dblisteurungrubu.Rows[x1][2].ToString() == "Kg")
                                {
                                    
                                    if (netsis == true)
                                    {
                                        relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 6);
                                    }
                                    if (logo == true)
                                    {
                                        relaze = Kutuphanem.Datatable_islem.datatable_iki_sutun_carp_alttopla(dt, 0, 6);
                                    }
                                }

                            }
                            // This row arithmetic is the same in all three layouts: Kalan = target
                            // − realized and Realize = realized ÷ target × 100. Target 200 and
                            // realized 150 give Kalan 50 and Realize 75. Realized 300 gives Kalan
                            // -100 and 150, with no cap.
                            table.Rows[table.Rows.Count - 1][3] = hedef_double;
                            table.Rows[table.Rows.Count - 1][4] = relaze;
                            try
                            {
                                table.Rows[table.Rows.Count - 1][5] = hedef_double - relaze;
                            }
                            catch
                            {
                                table.Rows[table.Rows.Count - 1][5] = 0;
                            }
                            try
                            {
                                // When either value is 0 the percentage is stored as 0 without
                                // dividing. Otherwise a target of 0 with sales above 0 would store
                                // Infinity.
                                if (relaze == 0)
                                {
                                    table.Rows[table.Rows.Count - 1][6] = 0;
                                }
                                else if (hedef_double == 0)
                                {
                                    table.Rows[table.Rows.Count - 1][6] = 0;
                                }
                                else
                                {
                                    table.Rows[table.Rows.Count - 1][6] = (relaze / hedef_double) * 100;
                                }
                            }
                            catch
                            {
                                table.Rows[table.Rows.Count - 1][6] = 0;
                            }
                            // Column 7 carries the header's HEDEF_TUR, the unit in which columns 3
                            // to 5 are expressed.
                            table.Rows[table.Rows.Count - 1][7] = dblisteurungrubu.Rows[x1][2].ToString();
                            // Only this layout stores the short-date text rather than a DateTime
                            // value. The DateTime column converts that text back into a date.
                            table.Rows[table.Rows.Count - 1][8] = baslangic_tarihi.ToShortDateString();
                            table.Rows[table.Rows.Count - 1][9] = bitis_tarihi.ToShortDateString();
                        }

                    }
              
                // Returns as soon as the product-group rows are built. The other two flags are not
                // examined.
                return table;
            }
            #endregion

            #region listeye göre satis temsilcisine göre raporlama
            else if (satistemsilcisinegore == true)
            {
                //LİSTEYE GÖRE SATIŞ TEMSİLCİSİ
                string sqldata_urungrup="";
               // Salesman layout: the outer list is every distinct salesman code found in detail
               // lines of headers that overlap the requested period.
               if (logo == true)
               {
                    // Opens an IN( subquery over the headers that is closed only at the GROUP BY
                    // step. The TAKIPTE, SIRKETNO and optional ST_KOD conditions appended in
                    // between therefore end up inside that subquery.
                    sqldata_urungrup = "SELECT ST_KOD FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY WHERE HEDEF_REF IN(SELECT ID ";
                   sqldata_urungrup = sqldata_urungrup + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',104)    )) ";
               }
               if(netsis==true)
               {
                   sqldata_urungrup = "SELECT ST_KOD FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY WHERE HEDEF_REF IN(SELECT ID ";
                   sqldata_urungrup = sqldata_urungrup + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',103)   )) ";
               }
         sqldata_urungrup += " AND TAKIPTE=1 ";
         sqldata_urungrup = sqldata_urungrup + " AND SIRKETNO = '" + FormMenu.SirketNo + "'  ";

                // The optional salesman filter is added before the subquery closes, and quotes in
                // the code are doubled.
                if (PlasiyerKodu != "" && PlasiyerKodu != null)
                {
                    sqldata_urungrup = sqldata_urungrup + " AND ST_KOD='" + PlasiyerKodu.Replace("'", "''") + "'";
                }

                // Closes the IN subquery and groups by ST_KOD, so each code appears once however
                // many headers list it.
                sqldata_urungrup = sqldata_urungrup + " ) GROUP BY ST_KOD ";

                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dblisteurungrubu, sqldata_urungrup);
                // One pass per salesman code. Inside it, one pass per header that has a detail
                // line for that code.
                for (int x1 = 0; x1 < dblisteurungrubu.Rows.Count; x1++)
                {
                    string sql2 = "";
                    DataTable dbitemsliste = new DataTable();
                    // Uses the same header columns and indexes as the product-group layout: ID 0,
                    // URUN_GRUP 1, HEDEF_TUR 2, TARIH_BAS 3 and TARIH_BIT 4.
                    sql2 = "SELECT ID,URUN_GRUP,HEDEF_TUR,TARIH_BAS,TARIH_BIT ";
                    if (logo == true)
                    {
                        sql2 = sql2 + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',104) )) ";
                    }
                    if (netsis == true)
                    {
                        sql2 = sql2 + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',103) )) ";
                    }
            sql2 += " AND TAKIPTE=1 ";
            sql2 = sql2 + " AND SIRKETNO = '" + FormMenu.SirketNo + "' ";
               
                    // Keeps only headers that have a detail line whose ST_KOD equals this
                    // salesman's code, as read by the first query.
                    sql2 = sql2 + " AND ID IN (SELECT HEDEF_REF FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY WHERE ST_KOD='" + dblisteurungrubu.Rows[x1][0].ToString() + "') ";
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dbitemsliste, sql2);


                    // These two are declared once per salesman and shared by that salesman's
                    // header rows.
                    double hedef_double = 0;
                    double relaze = 0;
                    for (int y = 0; y < dbitemsliste.Rows.Count; y++)
                    {
                        // The period comes from each header and is parsed inside the header loop.
                        // Unreadable dates fall back to today here too.
                        DateTime baslangic_tarihi = System.DateTime.Today;
                        DateTime bitis_tarihi = System.DateTime.Today;
                        //tarihbaslangici
                        try
                        {
                            baslangic_tarihi = System.Convert.ToDateTime(dbitemsliste.Rows[y][3].ToString());
                        }
                        catch
                        {

                        }
                        try
                        {
                            //tarihbitisi
                            bitis_tarihi = System.Convert.ToDateTime(dbitemsliste.Rows[y][4].ToString());
                        }
                        catch
                        {
                        }
                        // Column 0 gets the header's group and column 1 gets the outer salesman
                        // code, the same positions as in the product-group layout.
                        table.Rows.Add();
                        table.Rows[table.Rows.Count - 1][0] = dbitemsliste.Rows[y][1].ToString();
                        table.Rows[table.Rows.Count - 1][1] = dblisteurungrubu.Rows[x1][0].ToString();
                        if (logo == true)
                        {
                            // The name lookup uses the outer code, so every row of one salesman
                            // repeats the same lookup.
                            table.Rows[table.Rows.Count - 1][2] = Kutuphanem.sqlsorgularım.sqloku_sorgu(" SELECT DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo).ToString() + " AND ACTIVE=0 AND CODE LIKE'" + dblisteurungrubu.Rows[x1][0].ToString() + "'", false);
                        }
                        if (netsis == true)
                        {
                            table.Rows[table.Rows.Count - 1][2] = Kutuphanem.sqlsorgularım.sqloku_sorgu("select dbo.TRK(PLASIYER_ACIKLAMA) from " + sirket + ".DBO.TBLCARIPLASIYER where  PLASIYER_KODU LIKE'" + dblisteurungrubu.Rows[x1][0].ToString() + "' AND SUBE_KODU IN(" + FormMenu.BolumNo + ",-1)", false);
                        }
                        // The target is read separately for the detail line that matches both the
                        // header ID and this salesman. Any exception in that read or in the
                        // conversion, such as non-numeric text, leaves the target at 0.
                        try
                        {
                            if (logo == true)
                            {
                                hedef_double = Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("HEDEF", FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY", "HEDEF_REF LIKE'" + dbitemsliste.Rows[y][0].ToString() + "' AND ST_KOD LIKE'" + dblisteurungrubu.Rows[x1][0].ToString() + "'"));
                            }
                            if (netsis == true)
                            {
                                hedef_double = Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("HEDEF", FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY", "HEDEF_REF LIKE'" + dbitemsliste.Rows[y][0].ToString() + "' AND ST_KOD LIKE'" + dblisteurungrubu.Rows[x1][0].ToString() + "'"));
                            }
                        }
                        catch
                        {
                            hedef_double = 0;
                        }
                        string rapor_sayisi = "";
                        if (logo == true)
                        {
                            // The group SQL text is read for the header's own URUN_GRUP and
                            // restored the same way as in the product-group layout.
                            rapor_sayisi = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dbitemsliste.Rows[y][1].ToString() + "'").Replace("+", "'").Replace("_XXX_", "_" + FormMenu.SirketNo + "_").Replace("!", ",");
                        }
                        if (netsis == true)
                        {
                            rapor_sayisi = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dbitemsliste.Rows[y][1].ToString() + "'").Replace("+", "'").Replace("!", ",");
                        }
                        if (dbitemsliste.Rows[y][2].ToString() == "Nokta")
                        {
                            //nokta
                            if (logo == true)
                            {
                                // Point counts for this salesman use the outer code in both
                                // trailing arguments and the header's own period.
                                relaze = SellaRix.logo_rapor.nokta_sayisi_getir_firma(FormMenu.SirketNo, FormMenu.BolumNo, "", "", "", "", "", "", baslangic_tarihi, bitis_tarihi, "", "", "8,7", false, rapor_sayisi, dblisteurungrubu.Rows[x1][0].ToString(), dblisteurungrubu.Rows[x1][0].ToString());
                            }
                            if (netsis == true)
                            {
                                // The netsis point count gets the group SQL qualified with
                                // database sirket, as in the product-group layout.
                                relaze = Netsis_Kutuphanesi.NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(sube, "", "","",baslangic_tarihi, bitis_tarihi, "", "" , false, rapor_sayisi.Replace("TBL", sirket + ".DBO.TBL"), dblisteurungrubu.Rows[x1][0].ToString(), dblisteurungrubu.Rows[x1][0].ToString());
                            }
                        }
                        else
                        {
                            // The sales-line queries below match the product-group ones. The only
                            // difference is that the salesman code comes from the outer list
                            // rather than from a detail row.
                            string sql3 = "";
                             string crtlfirmano=FormMenu.SirketNo;
                             string crtldonemno = FormMenu.BolumNo;
                             DataTable dt = new DataTable();
                             if (logo == true)
                             {
                                 sql3 = "select ";

                                 // The same signed ADET rule as in the product-group query: listed
                                 // SPECODE items use AMOUNT, possibly times CONVFACT1, and the
                                 // rest use AMOUNT*UINFO1*UINFO2.
                                 sql3 = sql3 + "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + crtlfirmano + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";

                                 sql3 = sql3 + "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + crtlfirmano + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                                 sql3 = sql3 + "[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                                 sql3 = sql3 + "[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                 sql3 = sql3 + "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                                 sql3 = sql3 + "[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                                 sql3 = sql3 + "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + crtlfirmano + "_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (SELECT TOP 1 WEIGHT FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";
                                 // Both date bounds come from the current header, not from
                                 // tarihbas and tarihbit.
                                 sql3 = sql3 + "FROM LG_" + crtlfirmano + "_" + crtldonemno + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'" + baslangic_tarihi.ToShortDateString() + "',104)  AND DATE_<=CONVERT(datetime,'" + bitis_tarihi.ToShortDateString() + "',104) AND ";
                                 sql3 += " T1.TRCODE IN(8,3)    AND ";
                                 sql3 = sql3 + " STOCKREF IN (" + rapor_sayisi + ") AND ";
                                 // The salesman condition uses the outer loop's code against
                                 // LG_SLSMAN CODE.
                                 sql3 = sql3 + "SALESMANREF IN(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE FIRMNR=" + Convert.ToInt16(crtlfirmano).ToString() + " AND CODE LIKE '" + dblisteurungrubu.Rows[x1][0].ToString() + "' )AND ";
                                 sql3 = sql3 + "CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + crtlfirmano + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + crtlfirmano + "_" + crtldonemno + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + crtlfirmano + "_" + crtldonemno + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + crtlfirmano + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";
                             }
                             if (netsis == true)
                             {
                                 sql3 = "SELECT  ";
                                 sql3 += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                 sql3 += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                 sql3 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                 sql3 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                 sql3 += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                 sql3 += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                 sql3 += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                 // The same Koli divisor as before: PAYDA_1/PAY_1, with null or
                                 // zero parts read as 1.
                                 sql3 = sql3 + " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                                 sql3 += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                 sql3 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                 sql3 += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                 sql3 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                 sql3 += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                 sql3 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                 sql3 += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                 sql3 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                 sql3 += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                 sql3 += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                 sql3 = sql3 + " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";
                                 // Same joins and filters as the product-group netsis query. Only
                                 // the PLA_KODU value below differs.
                                 sql3 = sql3 + " FROM " + sirket + ".DBO.TBLSTHAR  WITH (NOLOCK)  ,  " + sirket + ".DBO.TBLFATUIRS  WITH (NOLOCK)  ";
                                 sql3 += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                                 sql3 += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                 sql3 = sql3 + " AND (TBLFATUIRS.SUBE_KODU IN(" + sube + "))  ";
                                 sql3 += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                                 sql3 += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                 sql3 += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                                 sql3 += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                                 sql3 += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                                 sql3 += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                                 sql3 = sql3 + " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket + ".DBO.TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                                 // Dates are again built from Day, Month and Year, independent of
                                 // the culture.
                                 sql3 = sql3 + " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + baslangic_tarihi.Day.ToString() + "-" + baslangic_tarihi.Month.ToString() + "-" + baslangic_tarihi.Year.ToString()+ "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + bitis_tarihi.Day.ToString() + "-" + bitis_tarihi.Month.ToString() + "-" + bitis_tarihi.Year.ToString() + "',103) ) ";
                                 // PLA_KODU is matched against the outer loop's salesman code.
                                 sql3 = sql3 + " AND ( TBLFATUIRS.PLA_KODU LIKE'" + dblisteurungrubu.Rows[x1][0].ToString() + "'  )  ";
                                 // The group's TBL names are qualified with the sirket database
                                 // before they go inside IN.
                                 sql3 = sql3 + " AND ( TBLSTHAR.STOK_KODU IN (" + rapor_sayisi.Replace("TBL", sirket + ".DBO.TBL") + "))";
                                 // The same acceptance CASE as before. Only rows for which it
                                 // gives 1 are summed.
                                 sql3 = sql3 + "  AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN  0 ELSE 1 END) END  )  ";
                                 sql3 = sql3 + " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END) END  )  ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                                 sql3 += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                                 sql3 += " ELSE 0 END  ) =1  ";
                                 // One row per stock code, so the later column totals cover the
                                 // whole group for this salesman.
                                 sql3 += " GROUP BY TBLSTHAR.STOK_KODU  ";
                             }
                             
                            
                            
                            
                            // Each HEDEF_TUR picks the same column as in the product-group layout.
                            // Only the order of the tests differs, and that does not matter
                            // because the texts are distinct.
                            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, sql3);
                            if (dbitemsliste.Rows[y][2].ToString() == "Net TL")
                            {
                                relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 3);
                            }
                            if (dbitemsliste.Rows[y][2].ToString() == "Genel TL")
                            {
                                relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 5);
                            }
                            if (dbitemsliste.Rows[y][2].ToString() == "Brüt TL")
                            {
                                relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 2);
                            }
                            if (dbitemsliste.Rows[y][2].ToString() == "Koli")
                            {
                                relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 1);
                            }
                            if (dbitemsliste.Rows[y][2].ToString() == "Adet")
                            {
                                relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 0);
                            }
                            // Kg again uses column 6 alone for netsis, and columns 0 and 6
                            // together for logo.
                            if (dbitemsliste.Rows[y][2].ToString() == "Kg")
                            {
                                if (netsis == true)
                                {
                                    relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 6);
                                }
                                if (logo == true)
                                {
                                  relaze=  Kutuphanem.Datatable_islem.datatable_iki_sutun_carp_alttopla(dt, 0, 6);
                                }
                            }
                        }
                        // The same target, realized, remaining and percentage arithmetic as in the
                        // product-group rows.
                        table.Rows[table.Rows.Count - 1][3] = hedef_double;
                        table.Rows[table.Rows.Count - 1][4] = relaze;
                        try
                        {
                            table.Rows[table.Rows.Count - 1][5] = hedef_double - relaze;
                        }
                        catch
                        {
                            table.Rows[table.Rows.Count - 1][5] = 0;
                        }
                        try
                        {
                            // A zero realized amount or a zero target stores a percentage of 0.
                            if (relaze == 0)
                            {
                                table.Rows[table.Rows.Count - 1][6] = 0;
                            }
                            else if (hedef_double == 0)
                            {
                                table.Rows[table.Rows.Count - 1][6] = 0;
                            }
                            else
                            {
                                // Target 400 and realized 100 store 25.
                                table.Rows[table.Rows.Count - 1][6] = (relaze / hedef_double) * 100;
                            }
                        }
                        catch
                        {
                            table.Rows[table.Rows.Count - 1][6] = 0;
                        }
                        // Column 7 records the header's HEDEF_TUR for this row.
                        table.Rows[table.Rows.Count - 1][7] = dbitemsliste.Rows[y][2].ToString();
                        // Columns 8 and 9 get DateTime values here, with any time part removed by
                        // .Date.
                        table.Rows[table.Rows.Count - 1][8] = baslangic_tarihi.Date;
                            table.Rows[table.Rows.Count - 1][9] = bitis_tarihi.Date;
                     
                    }

                }
                // Returns the salesman layout. anatoplam is not examined when this flag is set.
                return table;

            }

            #endregion 

            #region ana toplamlar raporu
            else if (anatoplam == true)
            {
                // Totals layout: one row per overlapping header, with no salesman level.
                string sql2 = "";
                DataTable dbitemsliste = new DataTable();
                // Also selects HEDEF_TOP as column 5, which becomes the target instead of the sum
                // of detail lines.
                sql2 = "SELECT ID,URUN_GRUP,HEDEF_TUR,TARIH_BAS,TARIH_BIT,HEDEF_TOP ";
                if(logo==true)
                    {
                        sql2 = sql2 + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',104) )) ";
                    }
                    if (netsis == true)
                    {
                        sql2 = sql2 + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',103) )) ";
                    }
            sql2 = sql2 + " AND SIRKETNO = '" + FormMenu.SirketNo + "' ";
                sql2 += " AND TAKIPTE=1 ";
              
                   // The header rows read here drive the single loop below.
                   Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dbitemsliste, sql2);
            
          
                double hedef_double = 0;
                double relaze = 0;
                for (int j = 0; j < dbitemsliste.Rows.Count; j++)
                {
                    // As in the other layouts, an unreadable header date keeps today for that
                    // bound.
                    DateTime baslangic_tarihi = System.DateTime.Today;
                    DateTime bitis_tarihi = System.DateTime.Today;
                    //tarihbaslangici
                    try
                    {
                        baslangic_tarihi = System.Convert.ToDateTime(dbitemsliste.Rows[j][3].ToString());
                    }
                    catch
                    {

                    }
                    try
                    {
                        //tarihbitisi
                        bitis_tarihi = System.Convert.ToDateTime(dbitemsliste.Rows[j][4].ToString());
                    }
                    catch
                    {

                    }
                    table.Rows.Add();
                    // Column 0 gets the header's URUN_GRUP.
                    table.Rows[table.Rows.Count - 1][0] = dbitemsliste.Rows[j][1].ToString();
                    // Columns 1 and 2 hold the literal "Toplamlar" in place of a salesman code and
                    // name.
                    table.Rows[table.Rows.Count - 1][1] = "Toplamlar";
                    table.Rows[table.Rows.Count - 1][2] = "Toplamlar";
                    try
                    {
                       
                        // A missing or non-numeric HEDEF_TOP leaves the target at 0.
                        hedef_double = Convert.ToDouble(dbitemsliste.Rows[j][5].ToString());
                    }
                    catch
                    {
                        hedef_double = 0;
                    }
                    string rapor_sayisi = "";
                   if (logo == true)
                    {
                        // The same group SQL text and restoring as in the other layouts.
                        rapor_sayisi = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dbitemsliste.Rows[j][1].ToString() + "'").Replace("+", "'").Replace("_XXX_", "_" + FormMenu.SirketNo + "_").Replace("!", ",");
                    }
                    if (netsis == true)
                    {
                        rapor_sayisi = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dbitemsliste.Rows[j][1].ToString() + "'").Replace("+", "'").Replace("!", ",");
                    }
                    // "Nokta" headers go to the point-count helpers. Every other type goes to the
                    // sales-line query.
                    if (dbitemsliste.Rows[j][2].ToString() == "Nokta")
                    {
                        //nokta
                        if (logo == true)
                        {
                            // Passes empty strings in the two positions where the other layouts
                            // pass the salesman code.
                            relaze = SellaRix.logo_rapor.nokta_sayisi_getir_firma(FormMenu.SirketNo, FormMenu.BolumNo, "", "", "", "", "", "", baslangic_tarihi, bitis_tarihi, "", "", "8,7", false, rapor_sayisi, "", "");
                        }
                        if (netsis == true)
                        {
                            // The netsis call likewise passes empty strings in both salesman
                            // positions.
                            relaze = Netsis_Kutuphanesi.NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(sube, "", "", "",baslangic_tarihi, bitis_tarihi, "", "", false, rapor_sayisi.Replace("TBL", sirket + ".DBO.TBL"), "", "");
                        }
                    }
                    else
                    {
                        string sql3 = "";
                         string crtlfirmano=FormMenu.SirketNo;
                         string crtldonemno = FormMenu.BolumNo;
                         DataTable dt = new DataTable();
                         if (logo == true)
                         {
                             sql3 = "select ";
                             
                             // The signed ADET rule is unchanged from the per-salesman queries.
                             sql3 = sql3 + "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + crtlfirmano + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";

                             sql3 = sql3 + "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + crtlfirmano + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                             sql3 = sql3 + "[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                             sql3 = sql3 + "[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                             sql3 = sql3 + "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                             sql3 = sql3 + "[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                             sql3 = sql3 + "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + crtlfirmano + "_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (SELECT TOP 1 WEIGHT FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + crtlfirmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";
                             sql3 = sql3 + "FROM LG_" + crtlfirmano + "_" + crtldonemno + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'" + baslangic_tarihi.ToShortDateString() + "',104)  AND DATE_<=CONVERT(datetime,'" + bitis_tarihi.ToShortDateString() + "',104) AND ";
                             sql3 += " T1.TRCODE IN(8,3)   AND ";
                             // This logo query has no SALESMANREF condition, so lines of every
                             // salesman in the period and the group are included.
                             sql3 = sql3 + " STOCKREF IN (" + rapor_sayisi + ") AND ";
                             
                             sql3 = sql3 + "CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51)   AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + crtlfirmano + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + crtlfirmano + "_" + crtldonemno + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + crtlfirmano + "_" + crtldonemno + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + crtlfirmano + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";
                         }
                         if (netsis == true)
                         {
                             sql3 = "SELECT  ";
                             sql3 += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                             sql3 += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                             sql3 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                             sql3 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                             sql3 += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                             sql3 += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                             sql3 += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                             // Koli here uses the same PAYDA_1/PAY_1 divisor, with null or zero
                             // parts read as 1.
                             sql3 = sql3 + " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                             sql3 += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                             sql3 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                             sql3 += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                             sql3 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                             sql3 += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                             sql3 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                             sql3 += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                             sql3 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                             sql3 += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                             sql3 += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                             sql3 = sql3 + " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";
                             sql3 = sql3 + " FROM " + sirket + ".DBO.TBLSTHAR  WITH (NOLOCK)  ,  " + sirket + ".DBO.TBLFATUIRS  WITH (NOLOCK)  ";
                             sql3 += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                             sql3 += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                             // sube still limits the branches through IN(...).
                             sql3 = sql3 + " AND (TBLFATUIRS.SUBE_KODU IN(" + sube + "))  ";
                             sql3 += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                             sql3 += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                             sql3 += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                             sql3 += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                             sql3 += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                             sql3 += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                             sql3 = sql3 + " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket + ".DBO.TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                             // Built from Day, Month and Year, like the other netsis date bounds.
                             sql3 = sql3 + " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + baslangic_tarihi.Day.ToString() + "-" + baslangic_tarihi.Month.ToString() + "-" + baslangic_tarihi.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + bitis_tarihi.Day.ToString() + "-" + bitis_tarihi.Month.ToString() + "-" + bitis_tarihi.Year.ToString() + "',103) ) ";
                             // There is no PLA_KODU condition before this line, so every
                             // salesman's invoices count toward the group total.
                             sql3 = sql3 + " AND ( TBLSTHAR.STOK_KODU IN (" + rapor_sayisi.Replace("TBL", sirket + ".DBO.TBL") + "))";
                             sql3 = sql3 + "  AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN  0 ELSE 1 END) END  )  ";
                             sql3 = sql3 + " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END) END  )  ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                             sql3 += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                             sql3 += " ELSE 0 END  ) =1  ";
                             // One row per stock code, as in the other netsis queries.
                             sql3 += " GROUP BY TBLSTHAR.STOK_KODU  ";
                         }
                         
                        
                            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, sql3);
                        // The HEDEF_TUR texts map to the same column indexes as in the other
                        // layouts.
                        if (dbitemsliste.Rows[j][2].ToString() == "Net TL")
                        {
                            relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 3);
                        }
                        if (dbitemsliste.Rows[j][2].ToString() == "Genel TL")
                        {
                            relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 5);
                        }
                        if (dbitemsliste.Rows[j][2].ToString() == "Brüt TL")
                        {
                            relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 2);
                        }
                        if (dbitemsliste.Rows[j][2].ToString() == "Koli")
                        {
                            relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 1);
                        }
                        if (dbitemsliste.Rows[j][2].ToString() == "Adet")
                        {
                            relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 0);
                        }
                        // Kg uses column 6 for netsis, and columns 0 and 6 together for logo.
                        if (dbitemsliste.Rows[j][2].ToString() == "Kg")
                        {
                            if (netsis == true)
                            {
                                relaze = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 6);
                            }
                            if (logo == true)
                            {
                                relaze = Kutuphanem.Datatable_islem.datatable_iki_sutun_carp_alttopla(dt, 0, 6);
                            }
                        }
                    }
                    table.Rows[table.Rows.Count - 1][3] = hedef_double;
                    table.Rows[table.Rows.Count - 1][4] = relaze;
                    try
                    {
                        // Target minus realized, exactly as in the other layouts.
                        table.Rows[table.Rows.Count - 1][5] = hedef_double - relaze;
                    }
                    catch
                    {
                        table.Rows[table.Rows.Count - 1][5] = 0;
                    }
                    try
                    {
                        // A zero realized amount or a zero target stores 0 instead of dividing.
                        if (relaze == 0)
                        {
                            table.Rows[table.Rows.Count - 1][6] = 0;
                        }
                        else if (hedef_double == 0)
                        {
                            table.Rows[table.Rows.Count - 1][6] = 0;
                        }
                        else
                        {
                            // Target 1000 and realized 250 store 25.
                            table.Rows[table.Rows.Count - 1][6] = (relaze/hedef_double) * 100;
                        }
                    }
                    catch
                    {
                        table.Rows[table.Rows.Count - 1][6] = 0;
                    }
                    // Column 7 keeps the header's HEDEF_TUR.
                    table.Rows[table.Rows.Count - 1][7] = dbitemsliste.Rows[j][2].ToString();
                    // DateTime values with any time part removed, as in the salesman layout.
                    table.Rows[table.Rows.Count - 1][8] = baslangic_tarihi.Date;
                            table.Rows[table.Rows.Count - 1][9] = bitis_tarihi.Date;
                    
                }
                // Returns the totals layout.
                return table;
            }
            #endregion

            else
            {
                // No layout flag is set, so the table comes back with its ten columns and no rows.
                return table;
            }

            #endregion
        
        }
    }
}

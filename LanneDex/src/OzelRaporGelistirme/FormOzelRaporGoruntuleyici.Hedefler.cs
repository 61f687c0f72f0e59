/*
 * Builds a target-versus-realised table for report viewing. The single static method reads target
 * headers and detail rows from the report database, then computes a realised figure for each
 * target. It does this either with a per-line sales query summed in C# or with an external
 * counting routine. There are two query dialects, and FormMenu.TicariProgramTuru picks one of
 * them. Three mutually exclusive modes decide how the result rows are grouped: per product-group
 * header, per salesperson, or one total row per header. Every mode fills the same ten-column
 * DataTable, computing the remaining amount and the percentage the same way, and returns it.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using Kutuphanem;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using System.Data.SqlClient;

namespace LanneDex.OzelRaporGelistirme
{
    public partial class FormOzelRaporGoruntuleyici : DevExpress.XtraEditors.XtraForm
    {
       /// <summary>
       /// Returns a DataTable named "hedef" with one row per target line. Only the first true flag
       /// among urunegore, satistemsilcisinegore and anatoplam is honoured, in that order. If none
       /// is true, the empty table with its schema is returned. tarihbas and tarihbit only select
       /// which target headers overlap the requested range. The sales window of each row is the
       /// header's own TARIH_BAS..TARIH_BIT. sirket and sube are only read in the tigerNetsisMi
       /// branches, and PlasiyerKodu is ignored in the anatoplam mode.
       /// </summary>
       public static  System.Data.DataTable OzelFonksiyonHedefleriVeRealizeDurumlariniGetir(string PlasiyerKodu,DateTime tarihbas, DateTime tarihbit, bool urunegore, bool satistemsilcisinegore, bool anatoplam,string sirket,string sube)
        {
            // These two flags steer every query builder below. At most one of them is true,
            // because the if/else chain that sets them is exclusive.
            bool tigerLogoMu = false;
            bool tigerNetsisMi = false;

            // TicariProgramTuru 1 or 2 selects the tigerLogoMu dialect and 3 selects
            // tigerNetsisMi. For any other value both flags stay false, and neither dialect's
            // clauses are appended to any query.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                tigerLogoMu = true;
            else if (FormMenu.TicariProgramTuru == 3)
                tigerNetsisMi = true;

            // Result schema, addressed by index everywhere below: 0 UrunGrubu, 1 StKodu, 2 StAdi,
            // 3 Hedef, 4 Satis, 5 Kalan, 6 Realize, 7 Tur, 8 BaslangicTarihi, 9 BitisTarihi.
            // Adding or reordering columns shifts every indexed write in the three modes.
            System.Data.DataTable tablo1 = new System.Data.DataTable("hedef");
            tablo1.Columns.Add("UrunGrubu");
            tablo1.Columns.Add("StKodu");
            tablo1.Columns.Add("StAdi");
            tablo1.Columns.Add("Hedef");
            tablo1.Columns.Add("Satis");
            tablo1.Columns.Add("Kalan");
            tablo1.Columns.Add("Realize");
            tablo1.Columns.Add("Tur");
            tablo1.Columns.Add("BaslangicTarihi");
            tablo1.Columns.Add("BitisTarihi");
            // The types are set by index after creation. Columns 3–6 become double, so arithmetic
            // results and the literal 0 are stored as numbers, and columns 8–9 become DateTime.
            // All other columns keep the default string type.
            tablo1.Columns[3].DataType = Type.GetType("System.Double");
            tablo1.Columns[4].DataType = Type.GetType("System.Double");
            tablo1.Columns[5].DataType = Type.GetType("System.Double");
            tablo1.Columns[6].DataType = Type.GetType("System.Double");
            tablo1.Columns[8].DataType = Type.GetType("System.DateTime");
            tablo1.Columns[9].DataType = Type.GetType("System.DateTime");
            // Receives the first-level query of whichever mode runs. In the urunegore mode its
            // rows are target headers; in the satistemsilcisinegore mode they are distinct
            // salesperson codes.
            System.Data.DataTable gelenHedefler = new System.Data.DataTable();
            string sorgu3;
            // Product-group mode: the outer loop walks target headers, the inner loop walks that
            // header's detail rows, and each detail row produces one output row.
            if (urunegore)
            {

                // Column order matters, because the loop reads by index: 0 ID, 1 URUN_GRUP, 2
                // HEDEF_TUR, 3 TARIH_BAS, 4 TARIH_BIT.
                sorgu3 = "SELECT ID,";
                sorgu3 += "URUN_GRUP,HEDEF_TUR,TARIH_BAS,TARIH_BIT";
                // A header is kept when its range overlaps the requested one: TARIH_BAS <=
                // tarihbit and TARIH_BIT >= tarihbas. For example, a header covering days 1–30 and
                // a request for days 20–40 overlap, since 1 <= 40 and 30 >= 20. The dates are sent
                // as the current culture's short date strings and parsed by SQL Server with style
                // 104 (dd.mm.yyyy).
                if (tigerLogoMu)
                    sorgu3 = sorgu3 + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',104) )) ";
                // Same overlap test, but the server parses the short date strings with style 103
                // (dd/mm/yyyy).
                if (tigerNetsisMi)
                    sorgu3 = sorgu3 + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',103) )) ";
                // Only headers with TAKIPTE=1 that belong to the active FormMenu.SirketNo are
                // considered. Both conditions are appended after either dialect's FROM clause.
                sorgu3 += " AND TAKIPTE=1 ";
                sorgu3 = sorgu3 + " AND SIRKETNO='" + FormMenu.SirketNo+"'";
                // The result lands in gelenHedefler. An empty result means no rows are added and
                // the empty schema is returned.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(gelenHedefler, sorgu3);
                // Each header has its own product group, target type and date window. These drive
                // everything computed for its detail rows.
                for (int i = 0; i < gelenHedefler.Rows.Count; i++)
                {
                    // Today is the fallback if a header date cannot be parsed. The empty catch
                    // blocks keep processing going, so such a row is measured over today only.
                    DateTime tarih1 = DateTime.Today;
                    DateTime tarih2 = DateTime.Today;
                    string sorgu2 = "";
                    System.Data.DataTable geneldHedefler = new System.Data.DataTable();
                    // Reads TARIH_BAS and TARIH_BIT through their string form. They become the
                    // sales window for every detail row of this header, and are written to columns
                    // 8 and 9.
                    try { tarih1 = Convert.ToDateTime(gelenHedefler.Rows[i][3].ToString()); } catch { }
                    try { tarih2 = Convert.ToDateTime(gelenHedefler.Rows[i][4].ToString()); } catch { }
                    // Detail query for the current header. It returns ST_KOD (index 0) and HEDEF
                    // (index 1), linked to the header by HEDEF_REF matched with LIKE against the
                    // header ID.
                    sorgu2 = "SELECT ";
                    sorgu2 += "ST_KOD,HEDEF ";
                    if (tigerLogoMu)
                    {
                        // With a non-empty PlasiyerKodu, only that salesperson's detail row is
                        // fetched. Single quotes are doubled so the value stays inside its SQL
                        // string literal. A null or empty code fetches all detail rows of the
                        // header.
                        if (PlasiyerKodu != "" && PlasiyerKodu!=null)
                            sorgu2 = sorgu2 + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY  WHERE HEDEF_REF LIKE'" + gelenHedefler.Rows[i][0].ToString() + "'  AND ST_KOD='" + PlasiyerKodu.Replace("'", "''") + "' ";
                        else
                            sorgu2 = sorgu2 + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY  WHERE HEDEF_REF LIKE'" + gelenHedefler.Rows[i][0].ToString() + "'  ";
                    }
                    if (tigerNetsisMi)
                    {
                        if (PlasiyerKodu != "" && PlasiyerKodu != null)
                            sorgu2 = sorgu2 + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY  WHERE HEDEF_REF LIKE'" + gelenHedefler.Rows[i][0].ToString() + "' AND ST_KOD='" + PlasiyerKodu.Replace("'", "''") + "'  ";
                        else
                            sorgu2 = sorgu2 + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY  WHERE HEDEF_REF LIKE'" + gelenHedefler.Rows[i][0].ToString() + "'  ";
                    }
                    // Each detail row becomes one result row; a header with no detail rows
                    // contributes nothing.
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(geneldHedefler, sorgu2);
                    // Declared per header and overwritten per detail row. realize is set only by
                    // whichever target-type branch below matches.
                    double hedef = 0;
                    double realize = 0;
                    for (int p = 0; p < geneldHedefler.Rows.Count; p++)
                    {
                        // The new row is always the last one, so every write below addresses
                        // Rows[Count - 1].
                        tablo1.Rows.Add();
                        // UrunGrubu comes from the header, and StKodu from the detail row's
                        // ST_KOD.
                        tablo1.Rows[tablo1.Rows.Count - 1][0] = gelenHedefler.Rows[i][1].ToString();
                        tablo1.Rows[tablo1.Rows.Count - 1][1] = geneldHedefler.Rows[p][0].ToString();
                        // The display name comes from LG_SLSMAN in the system database, where
                        // FIRMNR is SirketNo parsed as an int and ACTIVE=0. For example, "001"
                        // becomes FIRMNR=1. A non-numeric SirketNo makes Convert.ToInt32 throw.
                        if (tigerLogoMu)
                            tablo1.Rows[tablo1.Rows.Count - 1][2] = Kutuphanem.sqlsorgularım.sqloku_sorgu(" SELECT DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo) + " AND ACTIVE=0 AND CODE LIKE'" + geneldHedefler.Rows[p][0].ToString() + "'", false);
                        // The display name comes from the company database named by sirket,
                        // matched on PLASIYER_KODU. Rows for branch FormMenu.BolumNo or for -1 are
                        // accepted.
                        if (tigerNetsisMi)
                            tablo1.Rows[tablo1.Rows.Count - 1][2] = Kutuphanem.sqlsorgularım.sqloku_sorgu("select dbo.TRK(PLASIYER_ACIKLAMA) from " + sirket + ".DBO.TBLCARIPLASIYER where  PLASIYER_KODU LIKE'" + geneldHedefler.Rows[p][0].ToString() + "' AND SUBE_KODU IN(" + FormMenu.BolumNo + ",-1)", false);
                        // HEDEF is converted without a try block here, unlike the other modes. A
                        // value that cannot be parsed as a double therefore throws out of the
                        // method.
                        hedef = Convert.ToDouble(geneldHedefler.Rows[p][1].ToString());
                        // Holds the SQL fragment stored for the product group. It is later spliced
                        // into "STOCKREF IN (...)" or "STOK_KODU IN (...)", so after the
                        // replacements it must be a valid IN-list or subquery.
                        string urungruptablo111 = "";
                        // The stored text is read from the "cumle" column of
                        // ST_TABLO_RAPOR_URUNGRUP by group name. Then "+" becomes a single quote,
                        // "_XXX_" becomes "_" + SirketNo + "_" and "!" becomes a comma. For
                        // example, with SirketNo "001", "LG__XXX_ITEMS" turns into "LG_001_ITEMS".
                        if (tigerLogoMu)
                            urungruptablo111 = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + gelenHedefler.Rows[i][1].ToString() + "'").Replace("+", "'").Replace("_XXX_", "_" + FormMenu.SirketNo + "_").Replace("!", ",");
                        // Same lookup without the "_XXX_" substitution. Table names in this
                        // dialect are qualified later by replacing "TBL" with the company database
                        // prefix.
                        if (tigerNetsisMi)
                            urungruptablo111 = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + gelenHedefler.Rows[i][1].ToString() + "'").Replace("+", "'").Replace("!", ",");
                        // The target type in HEDEF_TUR chooses how realize is computed. "Nokta"
                        // delegates to a counting routine, and every other type runs a sales query
                        // and reads one of its columns.
                        if (gelenHedefler.Rows[i][2].ToString() == "Nokta")
                        {
                           
                            // realize is whatever nokta_sayisi_getir_firma returns for this
                            // header's window, the product fragment and the salesperson code,
                            // which is passed twice. The empty strings, "8,7" and false are passed
                            // through as they stand.
                            if (tigerLogoMu)
                              realize = SellaRix.logo_rapor.nokta_sayisi_getir_firma(FormMenu.SirketNo, FormMenu.BolumNo, "", "", "", "", "", "", tarih1, tarih2, "", "", "8,7", false, urungruptablo111, geneldHedefler.Rows[p][0].ToString(), geneldHedefler.Rows[p][0].ToString());
                            // Every "TBL" in the fragment is prefixed with sirket + ".DBO.", so
                            // the fragment reads from the selected company database. For example,
                            // with sirket "FIRMA", TBLSTSABIT becomes FIRMA.DBO.TBLSTSABIT. The
                            // prefix is applied to every occurrence, including ones inside longer
                            // names.
                            if (tigerNetsisMi)
                                realize = Netsis_Kutuphanesi.NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(sube, "", "", "", tarih1, tarih2, "", "", false, urungruptablo111.Replace("TBL", sirket+".DBO.TBL"), geneldHedefler.Rows[p][0].ToString(), geneldHedefler.Rows[p][0].ToString());
                        }
                        else
                        {

                            // SQLSirketAdi and SQLBolumNo are spliced into table names such as
                            // LG_<SirketNo>_ITEMS and LG_<SirketNo>_<BolumNo>_STLINE. With "001"
                            // and "01" this gives LG_001_01_STLINE.
                            string Query = "";
                            string SQLSirketAdi = FormMenu.SirketNo;
                            string SQLBolumNo = FormMenu.BolumNo;
                            // Receives the sales rows for one detail row. Which of its columns is
                            // read depends on the header's target type.
                            DataTable dt = new DataTable();
                            if (tigerLogoMu)
                            {
                                // One row per stock line, not aggregated. Column order is the
                                // contract for the index reads further down: 0 ADET, 1 KOLİ, 2
                                // BRÜT TUTAR, 3 NET TUTAR, 4 KDV, 5 GENEL TOPLAM, 6 ADET KG.
                                Query = @"select ";
                                Query += "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + SQLSirketAdi + @"_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + @")  THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                                Query += "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + SQLSirketAdi + @"_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + @") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                                // The money columns use the same sign rule: TOTAL, VATMATRAH and
                                // VATAMNT are negated when TRCODE is 2 or 3.
                                Query += @"[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                                Query += @"[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                Query += @"[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                                // GENEL TOPLAM adds the signed VATMATRAH and the signed VATAMNT.
                                // For example, 100 and 18 give 118, or -118 for TRCODE 2 or 3.
                                Query += @"[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                                Query += "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + SQLSirketAdi + @"_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + @")  THEN (SELECT TOP 1 WEIGHT FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";

                               
                                // Lines are kept when they fall within the header's own window,
                                // have TRCODE 8 or 3, and their stock is in the product fragment.
                                // Their SALESMANREF must also resolve to an LG_SLSMAN code LIKE
                                // the detail's ST_KOD. Cancelled lines and LINETYPE 4 are dropped.
                                // The ORDER BY only orders rows, and the sums below do not depend
                                // on it.
                                Query += "FROM LG_" + SQLSirketAdi + "_" + SQLBolumNo + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'"+tarih1.ToShortDateString()+"',104)  AND DATE_<=CONVERT(datetime,'"+tarih2.ToShortDateString()+"',104) AND " +
                                       " T1.TRCODE IN(8,3)  AND "+
                                     @" STOCKREF IN (" + urungruptablo111 + ") AND " +
                                       "SALESMANREF IN(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE FIRMNR=" + Convert.ToInt16(SQLSirketAdi) + @" AND CODE LIKE '" + geneldHedefler.Rows[p][0].ToString() + @"' )AND " +
                                       @"CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51)  AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + SQLSirketAdi + @"_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + SQLSirketAdi + "_" + SQLBolumNo + @"_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + SQLSirketAdi + "_" + SQLBolumNo + @"_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + SQLSirketAdi + @"_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";
                            }
                            if (tigerNetsisMi)
                            {

                                // Grouped by STOK_KODU, so it returns one row per stock code. Its
                                // column order matches the other dialect for indexes 0–5: 0 Adet,
                                // 1 Koli, 2 Brüt, 3 Net, 4 KdvTut, 5 GenelTut, 6 3Brm.
                                Query = "SELECT  ";
                                // The CASE yields a sign from FTIRSIP and TIPI. The WHERE clause
                                // further down only admits FTIRSIP '1', or FTIRSIP '2' with TIPI 4
                                // or 5. So a '1' with TIPI 4/5 counts -1, any other '1' counts +1,
                                // and a '2' with TIPI 4/5 falls to ELSE and counts -1.
                                Query += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                Query += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                // The sign multiplies the quantity STHAR_GCMIK. A zero quantity on
                                // a line with STHAR_HTUR='E' counts as 1. For example, FTIRSIP
                                // '2', TIPI 4 and GCMIK 3 contribute -3.
                                Query += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                                Query += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                // Koli divides the signed quantity sum by the stock's
                                // PAYDA_1/PAY_1 ratio read from TBLSTSABIT. A null or zero part is
                                // treated as 1. For example, a sum of 24 with PAYDA_1 12 and PAY_1
                                // 1 gives 2.
                                Query += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                // The correlated subquery can reference TBLSTHAR.STOK_KODU because
                                // STOK_KODU is the GROUP BY column.
                                Query += " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM " + sirket + @".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";


                                // Brüt multiplies the sign by ABS(STHAR_BF) and the quantity.
                                // Taking the absolute value makes the CASE sign the only source of
                                // the minus.
                                Query += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                Query += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                                // Net uses ABS(STHAR_NF) the same way. The Net TL target reads
                                // this column at index 3.
                                Query += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                Query += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";


                                Query += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                // KdvTut is NF/100 times the VAT rate STHAR_KDV, times the signed
                                // quantity. For example, NF 50, KDV 18 and quantity 2 give 9*2 =
                                // 18.
                                Query += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";


                                Query += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                // GenelTut is NF plus its VAT, times the signed quantity. With the
                                // same numbers that is (50+9)*2 = 118.
                                Query += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                                // 3Brm is the signed quantity sum divided by the PAYDA2/PAY2
                                // ratio, again treating a null or zero part as 1. The Kg target
                                // reads it at index 6.
                                Query += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                Query += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                Query += " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM " + sirket + @".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";

                                // The two tables are joined in the WHERE clause: same FTIRSIP,
                                // same customer code, same branch and same document number.
                                Query += @" FROM " + sirket + @".DBO.TBLSTHAR  WITH (NOLOCK)  ,  " + sirket + @".DBO.TBLFATUIRS  WITH (NOLOCK)  ";
                                Query += @" WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                                Query += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                // sube is spliced into IN(...), so it must be a comma-separated
                                // list that SQL Server can read, such as 0,1. The other dialect
                                // uses FormMenu.BolumNo in table names instead.
                                Query = Query + " AND (TBLFATUIRS.SUBE_KODU IN("+sube+"))  ";
                                Query += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                                Query += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                // Only stock lines with STHAR_BGTIP 'F' are kept, and lines with
                                // STHAR_HTUR 'N' are excluded.
                                Query += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                                Query += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                                Query += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                                // This condition limits which FTIRSIP/TIPI combinations reach the
                                // sign CASE above.
                                Query += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                                // Stock codes whose DEPO_KODU in TBLSTSABIT is '20' or '21' are
                                // excluded.
                                Query = Query + " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket + ".DBO.TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                                // The dates are assembled from Day, Month and Year, so they do not
                                // depend on the current culture. Day 5 of month 3 is written as
                                // "5-3-" followed by the year and parsed with style 103.
                                Query = Query + " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + tarih1.Day.ToString() + "-" + tarih1.Month.ToString() + "-" + tarih1.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + tarih2.Day.ToString() + "-" + tarih2.Month.ToString() + "-" + tarih2.Year.ToString() + "',103) ) ";
                                // Restricts to invoices whose PLA_KODU matches the detail row's
                                // ST_KOD.
                                Query = Query + " AND ( TBLFATUIRS.PLA_KODU LIKE'" + geneldHedefler.Rows[p][0].ToString() + "'  )  ";
                                // The product fragment gets the same "TBL" prefixing as the
                                // counting call.
                                Query = Query + " AND ( TBLSTHAR.STOK_KODU IN ("+urungruptablo111.Replace("TBL",sirket+".DBO.TBL")+"))";
                                Query += " GROUP BY TBLSTHAR.STOK_KODU  ";
                            }

                          
                            // The sales query fills dt. Each branch below reads one column of it
                            // by position, so dt must keep the column order described above.
                            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, Query);
                            // Maps the target type to a column: Net TL to 3, Brüt TL to 2, Koli to
                            // 1, Adet to 0 and Genel TL to 5. Each is passed to
                            // datatable_sutun_alttopla, and its result becomes realize. Column 4
                            // (VAT only) is not read by any type.
                            if (gelenHedefler.Rows[i][2].ToString() == "Net TL")
                            {
                                realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 3);
                            }
                            if (gelenHedefler.Rows[i][2].ToString() == "Brüt TL")
                            {
                                realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 2);
                            }
                            if (gelenHedefler.Rows[i][2].ToString() == "Koli")
                            {
                                realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 1);
                            }
                            if (gelenHedefler.Rows[i][2].ToString() == "Adet")
                            {
                                realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 0);
                            }
                            if (gelenHedefler.Rows[i][2].ToString() == "Genel TL")
                            {
                                realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 5);
                            }
                            // Kg differs by dialect. For tigerNetsisMi it reads column 6 (3Brm).
                            // For tigerLogoMu, ADET (column 0) is multiplied by the unit weight
                            // (column 6) through datatable_iki_sutun_carp_alttopla. For example,
                            // 60 units of 0.5 give 30.
                            if (gelenHedefler.Rows[i][2].ToString() == "Kg")
                            {
                                if (tigerNetsisMi)
                                    realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 6);
                                if (tigerLogoMu)
                                    realize = Kutuphanem.Datatable_islem.datatable_iki_sutun_carp_alttopla(dt, 0, 6);

                            }
                        }
                        // Hedef goes into column 3 and realize into column 4 (Satis).
                        tablo1.Rows[tablo1.Rows.Count - 1][3] = hedef;
                        tablo1.Rows[tablo1.Rows.Count - 1][4] = realize;
                        // Kalan is the target minus the realised value. For example, 1000 - 750 =
                        // 250; it is negative when the target is exceeded.
                        try { tablo1.Rows[tablo1.Rows.Count - 1][5] = hedef - realize; } catch { tablo1.Rows[tablo1.Rows.Count - 1][5] = 0; }
                        try
                        {
                            // Realize percent is realize / hedef * 100, and 0 when either is zero.
                            // For example, 750 of 1000 gives 75, and 1200 of 1000 gives 120.
                            if (realize == 0)
                                tablo1.Rows[tablo1.Rows.Count - 1][6] = 0;
                            else if (hedef == 0)
                                tablo1.Rows[tablo1.Rows.Count - 1][6] = 0;
                            else
                                tablo1.Rows[tablo1.Rows.Count - 1][6] = (realize / hedef) * 100;
                        }
                        catch { tablo1.Rows[tablo1.Rows.Count - 1][6] = 0; }
                        // Column 7 keeps the target type text as read from the header.
                        tablo1.Rows[tablo1.Rows.Count - 1][7] = gelenHedefler.Rows[i][2].ToString();
                        // Here the dates are written as short date strings into DateTime columns,
                        // so the DataTable has to convert them back. The other two modes store
                        // tarih1.Date directly.
                        tablo1.Rows[tablo1.Rows.Count - 1][8] = tarih1.ToShortDateString();
                        tablo1.Rows[tablo1.Rows.Count - 1][9] = tarih2.ToShortDateString();
                    }
                }
                // One row is returned per detail row of each overlapping, tracked header.
                return tablo1;
            }
            else if (satistemsilcisinegore)
            {
                // Salesperson mode: first collects the salesperson codes, then walks each code's
                // overlapping headers, and writes one row per code and header pair.
                sorgu3 = "";
                if (tigerLogoMu)
                {
                    // Selects ST_KOD from detail rows whose HEDEF_REF is among the overlapping
                    // headers. The header conditions are appended inside the IN subquery that
                    // opens here.
                    sorgu3 = "SELECT ST_KOD FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY WHERE HEDEF_REF IN(SELECT ID ";
                    // Same overlap test as the other modes, with style 104 parsing of the short
                    // date strings.
                    sorgu3 = sorgu3 + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',104)    )) ";
                }
                if (tigerNetsisMi)
                {
                    sorgu3 = "SELECT ST_KOD FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY WHERE HEDEF_REF IN(SELECT ID ";
                    // Style 103 variant of the same overlap test.
                    sorgu3 = sorgu3 + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',103)   )) ";
                }
                sorgu3 += " AND TAKIPTE=1 ";
                sorgu3 = sorgu3 + " AND SIRKETNO = '" + FormMenu.SirketNo + "'  ";
                // The optional PlasiyerKodu condition is also appended before the closing
                // parenthesis, so it sits inside the IN subquery. Its quotes are doubled as in the
                // first mode.
                if (PlasiyerKodu != "" && PlasiyerKodu !=null)
                    sorgu3 = sorgu3 + " AND ST_KOD='" + PlasiyerKodu.Replace("'", "''") + "'";
         
                    
                // The closing parenthesis ends the IN subquery. GROUP BY ST_KOD returns each code
                // once, even when it appears in several headers.
                sorgu3 += " ) GROUP BY ST_KOD ";
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(gelenHedefler, sorgu3);
                // gelenHedefler now holds one salesperson code per row at index 0.
                for (int i = 0; i < gelenHedefler.Rows.Count; i++)
                {
                    string sorgu2 = "";
                    System.Data.DataTable geneldHedefler = new System.Data.DataTable();
                    // Header query for the current code, with the same column order as in the
                    // first mode: 0 ID, 1 URUN_GRUP, 2 HEDEF_TUR, 3 TARIH_BAS, 4 TARIH_BIT.
                    sorgu2 = "SELECT ID,URUN_GRUP,HEDEF_TUR,TARIH_BAS,TARIH_BIT ";
                    if (tigerLogoMu)
                        sorgu2 = sorgu2 + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',104) )) ";
                    if (tigerNetsisMi)
                        sorgu2 = sorgu2 + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',103) )) ";
                    sorgu2 += " AND TAKIPTE=1 ";
                    sorgu2 = sorgu2 + " AND SIRKETNO = '" + FormMenu.SirketNo + "' ";
                    // Keeps only headers that have a detail row for this code. Combined with the
                    // overlap, TAKIPTE and SIRKETNO conditions, this gives the code's active
                    // targets.
                    sorgu2 = sorgu2 + " AND ID IN (SELECT HEDEF_REF FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY WHERE ST_KOD='" + gelenHedefler.Rows[i][0].ToString() + "') ";
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(geneldHedefler, sorgu2);
                    double hedef = 0;
                    double realize = 0;
                    // One output row per header. Unlike the first mode, hedef is looked up per
                    // header rather than read from a preloaded detail row.
                    for (int p = 0; p < geneldHedefler.Rows.Count; p++)
                    {
                        // Falls back to today when a header date cannot be parsed, as in the first
                        // mode.
                        DateTime tarih1 = DateTime.Today;
                        DateTime tarih2 = DateTime.Today;
                        try { tarih1 = Convert.ToDateTime(geneldHedefler.Rows[p][3].ToString()); } catch { }
                        try { tarih2 = Convert.ToDateTime(geneldHedefler.Rows[p][4].ToString()); } catch { }
                        tablo1.Rows.Add();
                        // The roles of the two tables are swapped compared with the first mode:
                        // UrunGrubu comes from the header row and StKodu from the salesperson row.
                        tablo1.Rows[tablo1.Rows.Count - 1][0] = geneldHedefler.Rows[p][1].ToString();
                        tablo1.Rows[tablo1.Rows.Count - 1][1] = gelenHedefler.Rows[i][0].ToString();
                        // The display name is looked up exactly as in the first mode, but keyed by
                        // the code from the outer loop.
                        if (tigerLogoMu)
                            tablo1.Rows[tablo1.Rows.Count - 1][2] = Kutuphanem.sqlsorgularım.sqloku_sorgu(" SELECT DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo) + " AND ACTIVE=0 AND CODE LIKE'" + gelenHedefler.Rows[i][0].ToString() + "'", false);
                        if (tigerNetsisMi)
                            tablo1.Rows[tablo1.Rows.Count - 1][2] = Kutuphanem.sqlsorgularım.sqloku_sorgu("select dbo.TRK(PLASIYER_ACIKLAMA) from " + sirket + ".DBO.TBLCARIPLASIYER where  PLASIYER_KODU LIKE'" + gelenHedefler.Rows[i][0].ToString() + "' AND SUBE_KODU IN(" + FormMenu.BolumNo + ",-1)", false);
                        // Reads HEDEF for this header and code pair through
                        // sqloku_hata_dondermeyen. Any exception during the read or the double
                        // conversion leaves hedef at 0, and that also forces the percentage to 0.
                        try
                        {
                            if (tigerLogoMu)
                                hedef = Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("HEDEF", FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY", "HEDEF_REF LIKE'" + geneldHedefler.Rows[p][0].ToString() + "' AND ST_KOD LIKE'" + gelenHedefler.Rows[i][0].ToString() + "'"));
                            if (tigerNetsisMi)
                                hedef = Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("HEDEF", FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY", "HEDEF_REF LIKE'" + geneldHedefler.Rows[p][0].ToString() + "' AND ST_KOD LIKE'" + gelenHedefler.Rows[i][0].ToString() + "'"));
                        }
                        catch
                        {
                            hedef = 0;
                        }

                        // Product-group fragment for this header, with the same placeholder
                        // replacements as in the first mode.
                        string urungruptablo111 = "";
                        if (tigerLogoMu)
                            urungruptablo111 = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + geneldHedefler.Rows[p][1].ToString() + "'").Replace("+", "'").Replace("_XXX_", "_" + FormMenu.SirketNo + "_").Replace("!", ",");
                        if (tigerNetsisMi)
                            urungruptablo111 = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + geneldHedefler.Rows[p][1].ToString() + "'").Replace("+", "'").Replace("!", ",");
                        // The "Nokta" target delegates to the counting routines, passing this
                        // salesperson's code in both code positions.
                        if (geneldHedefler.Rows[p][2].ToString() == "Nokta")
                        {
                           
                            if (tigerLogoMu)
                                realize = SellaRix.logo_rapor.nokta_sayisi_getir_firma(FormMenu.SirketNo, FormMenu.BolumNo, "", "", "", "", "", "", tarih1, tarih2, "", "", "8,7", false, urungruptablo111, gelenHedefler.Rows[i][0].ToString(), gelenHedefler.Rows[i][0].ToString());
                            if (tigerNetsisMi)
                                realize = Netsis_Kutuphanesi.NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(sube,"","","",tarih1,tarih2,"","",false,urungruptablo111.Replace("TBL",sirket+ ".DBO.TBL"),gelenHedefler.Rows[i][0].ToString() , gelenHedefler.Rows[i][0].ToString());
                        }
                        else
                        {

                            string Query = "";
                            string SQLSirketAdi = FormMenu.SirketNo;
                            string SQLBolumNo = FormMenu.BolumNo;
                            DataTable dt = new DataTable();
                            // The same line-level query as in the first mode, filtered by the
                            // outer loop's salesperson code instead of a detail row's ST_KOD.
                            if (tigerLogoMu)
                            {
                                Query = @"select ";
                                Query += "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + SQLSirketAdi + @"_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + @")  THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                                Query += "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + SQLSirketAdi + @"_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + @")  THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                                Query += @"[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                                Query += @"[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                Query += @"[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                                Query += @"[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                                Query += "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + SQLSirketAdi + @"_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + @")  THEN (SELECT TOP 1 WEIGHT FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";

                                
                                // The filters are the header's window, TRCODE 8 or 3, the product
                                // fragment, the salesperson code, not cancelled and LINETYPE other
                                // than 4.
                                Query += "FROM LG_" + SQLSirketAdi + "_" + SQLBolumNo + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'"+tarih1.ToShortDateString()+"',104)  AND DATE_<=CONVERT(datetime,'"+tarih2.ToShortDateString()+"',104) AND " +
                                       " T1.TRCODE IN(8,3)    AND "+
                                     @" STOCKREF IN (" + urungruptablo111 + ") AND " +
                                       "SALESMANREF IN(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE FIRMNR=" + Convert.ToInt16(SQLSirketAdi) + @" AND CODE LIKE '" + gelenHedefler.Rows[i][0].ToString() + @"' )AND " +
                                       @"CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + SQLSirketAdi + @"_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + SQLSirketAdi + "_" + SQLBolumNo + @"_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + SQLSirketAdi + "_" + SQLBolumNo + @"_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + SQLSirketAdi + @"_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";
                            }
                            // The same grouped query as in the first mode. Only the PLA_KODU
                            // filter takes the salesperson code from the outer loop.
                            if (tigerNetsisMi)
                            {
                             
                                Query = "SELECT  ";
                                Query += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                Query += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                Query += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                                Query += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                Query += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                Query += " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM " + sirket + @".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";


                                Query += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                Query += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                                Query += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                Query += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";


                                Query += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                Query += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";


                                Query += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                Query += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                
                                Query += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                Query += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                Query += " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM " + sirket + @".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";

                                Query += @" FROM " + sirket + @".DBO.TBLSTHAR  WITH (NOLOCK)  ,  " + sirket + @".DBO.TBLFATUIRS  WITH (NOLOCK)  ";
                                Query += @" WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                                Query += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                Query = Query + " AND (TBLFATUIRS.SUBE_KODU IN(" + sube + "))  ";
                                Query += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                                Query += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                Query += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                                Query += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                                Query += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                                Query += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                                Query = Query + " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket + ".DBO.TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                                Query = Query + " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + tarih1.Day.ToString() + "-" + tarih1.Month.ToString() + "-" + tarih1.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + tarih2.Day.ToString() + "-" + tarih2.Month.ToString() + "-" + tarih2.Year.ToString() + "',103) ) ";
                                // PLA_KODU is matched with LIKE against the salesperson code of
                                // this iteration.
                                Query = Query + " AND ( TBLFATUIRS.PLA_KODU LIKE'" + gelenHedefler.Rows[i][0].ToString() + "'  )  ";
                                Query = Query + " AND ( TBLSTHAR.STOK_KODU IN (" + urungruptablo111.Replace("TBL",sirket+".DBO.TBL") + "))";
                                Query += " GROUP BY TBLSTHAR.STOK_KODU  ";
                            }

                           
                            // The column mapping below matches the first mode. The if-chain order
                            // differs, but only one type string can match.
                            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, Query);
                            if (geneldHedefler.Rows[p][2].ToString() == "Net TL")
                            {
                                realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 3);
                            }
                            if (geneldHedefler.Rows[p][2].ToString() == "Brüt TL")
                            {
                                realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 2);
                            }
                            if (geneldHedefler.Rows[p][2].ToString() == "Koli")
                            {
                                realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 1);
                            }
                            if (geneldHedefler.Rows[p][2].ToString() == "Genel TL")
                            {
                                realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 5);
                            }
                            if (geneldHedefler.Rows[p][2].ToString() == "Adet")
                            {
                                realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 0);
                            }
                            // The Kg rule is the same as in the first mode: column 6 for
                            // tigerNetsisMi, ADET times unit weight for tigerLogoMu.
                            if (geneldHedefler.Rows[p][2].ToString() == "Kg")
                            {
                                if (tigerNetsisMi)
                                    realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 6);
                                if (tigerLogoMu)
                                    realize = Kutuphanem.Datatable_islem.datatable_iki_sutun_carp_alttopla(dt, 0, 6);

                            }
                        }
                        // The remaining amount and the percentage follow the same rules as in the
                        // first mode.
                        tablo1.Rows[tablo1.Rows.Count - 1][3] = hedef;
                        tablo1.Rows[tablo1.Rows.Count - 1][4] = realize;
                        try { tablo1.Rows[tablo1.Rows.Count - 1][5] = hedef - realize; } catch { tablo1.Rows[tablo1.Rows.Count - 1][5] = 0; }
                        try
                        {
                            if (realize == 0)
                                tablo1.Rows[tablo1.Rows.Count - 1][6] = 0;
                            else if (hedef == 0)
                                tablo1.Rows[tablo1.Rows.Count - 1][6] = 0;
                            else
                                tablo1.Rows[tablo1.Rows.Count - 1][6] = (realize / hedef) * 100;
                        }
                        catch { tablo1.Rows[tablo1.Rows.Count - 1][6] = 0; }
                        tablo1.Rows[tablo1.Rows.Count - 1][7] = geneldHedefler.Rows[p][2].ToString();
                        // The dates are stored as DateTime values with the time part removed.
                        tablo1.Rows[tablo1.Rows.Count - 1][8] = tarih1.Date;
                        tablo1.Rows[tablo1.Rows.Count - 1][9] = tarih2.Date;
                    }
                }
                // One row is returned per pair of salesperson code and overlapping header.
                return tablo1;
            }
            else if (anatoplam)
            {
                // Total mode: one row per overlapping tracked header. Sales are measured for the
                // whole product group with no salesperson filter, and the target comes from the
                // header itself.
                string sorgu = "";
                DataTable dt2 = new DataTable();
                // Adds HEDEF_TOP at index 5, which is the total target read below.
                sorgu = "SELECT ID,URUN_GRUP,HEDEF_TUR,TARIH_BAS,TARIH_BIT,HEDEF_TOP ";
                if (tigerLogoMu)
                    sorgu = sorgu + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',104) )) ";
                if (tigerNetsisMi)
                    sorgu = sorgu + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',103) )) ";
                // The same company and TAKIPTE filters as the other modes, appended in the
                // opposite order, which does not change the result.
                sorgu = sorgu + " AND SIRKETNO = '" + FormMenu.SirketNo + "' ";
                sorgu += " AND TAKIPTE=1 ";
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt2, sorgu);
                // Declared once for the whole loop. Each iteration sets hedef, and realize is set
                // by the matching target-type branch.
                double hedef = 0;
                double realize = 0;
                for (int p = 0; p < dt2.Rows.Count; p++)
                {
                    DateTime tarih1 = DateTime.Today;
                    DateTime tarih2 = DateTime.Today;
                    try { tarih1 = Convert.ToDateTime(dt2.Rows[p][3].ToString()); } catch { }
                    try { tarih2 = Convert.ToDateTime(dt2.Rows[p][4].ToString()); } catch { }
                    tablo1.Rows.Add();
                    // StKodu and StAdi are both filled with the literal "Toplamlar", because no
                    // salesperson applies to these rows.
                    tablo1.Rows[tablo1.Rows.Count - 1][0] = dt2.Rows[p][1].ToString();
                    tablo1.Rows[tablo1.Rows.Count - 1][1] = "Toplamlar";
                    tablo1.Rows[tablo1.Rows.Count - 1][2] = "Toplamlar";
                    try
                    {
                        // HEDEF_TOP is parsed as a double, and anything that cannot be parsed
                        // gives 0.
                        hedef = Convert.ToDouble(dt2.Rows[p][5].ToString());
                    }
                    catch
                    {
                        hedef = 0;
                    }
                    // Same fragment lookup and replacements as in the other modes, keyed by this
                    // header's URUN_GRUP.
                    string urungruptablo111 = "";
                    if (tigerLogoMu)
                        urungruptablo111 = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dt2.Rows[p][1].ToString() + "'").Replace("+", "'").Replace("_XXX_", "_" + FormMenu.SirketNo + "_").Replace("!", ",");
                    if (tigerNetsisMi)
                        urungruptablo111 = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dt2.Rows[p][1].ToString() + "'").Replace("+", "'").Replace("!", ",");
                    if (dt2.Rows[p][2].ToString() == "Nokta")
                    {
                        
                        // Both code arguments are empty strings here, so the counting routine is
                        // called without a salesperson restriction.
                        if (tigerLogoMu)
                            realize = SellaRix.logo_rapor.nokta_sayisi_getir_firma(FormMenu.SirketNo, FormMenu.BolumNo, "", "", "", "", "", "", tarih1, tarih2, "", "", "8,7", false, urungruptablo111, "", "");
                        if (tigerNetsisMi)
                            realize = Netsis_Kutuphanesi.NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(sube, "", "", "", tarih1, tarih2, "", "", false, urungruptablo111.Replace("TBL",sirket+ ".DBO.TBL"), "", "");

                    }
                    else
                    {

                        string Query = "";
                        string SQLSirketAdi = FormMenu.SirketNo;
                        string SQLBolumNo = FormMenu.BolumNo;
                        DataTable dt = new DataTable();
                        // The line-level query of the first mode without the SALESMANREF
                        // condition, so all salespeople's lines for the product group and window
                        // are included.
                        if (tigerLogoMu)
                        {
                            Query = @"select ";
                            Query += "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + SQLSirketAdi + @"_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + @") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                            Query += "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + SQLSirketAdi + @"_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + @") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                            Query += @"[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                            Query += @"[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                            Query += @"[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                            Query += @"[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                            Query += "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + SQLSirketAdi + @"_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + @") THEN (SELECT TOP 1 WEIGHT FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + SQLSirketAdi + @"_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";

                            
                            Query += "FROM LG_" + SQLSirketAdi + "_" + SQLBolumNo + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'"+tarih1.ToShortDateString()+"',104)  AND DATE_<=CONVERT(datetime,'"+tarih2.ToShortDateString()+"',104) AND " +
                                   @" T1.TRCODE IN(8,3)   AND "+
                                 @" STOCKREF IN (" + urungruptablo111 + ") AND " +
                                   @"CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51)   AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + SQLSirketAdi + @"_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + SQLSirketAdi + "_" + SQLBolumNo + @"_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + SQLSirketAdi + "_" + SQLBolumNo + @"_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + SQLSirketAdi + @"_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";
                        }
                        // The grouped query of the first mode without the PLA_KODU condition. It
                        // is still limited to the sube branches and the product fragment.
                        if (tigerNetsisMi)
                        {

                            Query = "SELECT  ";
                            Query += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            Query += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            Query += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            Query += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                            Query += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                            Query += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            Query += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                            Query += " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM " + sirket + @".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";


                            Query += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            Query += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                            Query += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            Query += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";


                            Query += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                            Query += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";


                            Query += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            Query += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                            Query += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            Query += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            Query += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            Query += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                            Query += " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM " + sirket + @".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";

                            Query += @" FROM " + sirket + @".DBO.TBLSTHAR  WITH (NOLOCK)  ,  " + sirket + @".DBO.TBLFATUIRS  WITH (NOLOCK)  ";
                            Query += @" WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                            Query += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                            Query = Query + " AND (TBLFATUIRS.SUBE_KODU IN("+sube+"))  ";
                            Query += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                            Query += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                            Query += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                            Query += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                            Query += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                            Query += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                            Query = Query + " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket + ".DBO.TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                            Query = Query + " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + tarih1.Day.ToString() + "-" + tarih1.Month.ToString() + "-" + tarih1.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + tarih2.Day.ToString() + "-" + tarih2.Month.ToString() + "-" + tarih2.Year.ToString() + "',103) ) ";
                            Query = Query + " AND ( TBLSTHAR.STOK_KODU IN (" + urungruptablo111.Replace("TBL",sirket+".DBO.TBL") + "))";
                            Query += " GROUP BY TBLSTHAR.STOK_KODU  ";
                        }

                       
                        // Columns are mapped to target types exactly as in the other modes: Net TL
                        // 3, Genel TL 5, Brüt TL 2, Koli 1, Adet 0, and Kg per dialect.
                        Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, Query);
                        if (dt2.Rows[p][2].ToString() == "Net TL")
                        {
                            realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 3);
                        }

                        if (dt2.Rows[p][2].ToString() == "Genel TL")
                        {
                            realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 5);
                        }
                        if (dt2.Rows[p][2].ToString() == "Brüt TL")
                        {
                            realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 2);
                        }
                        if (dt2.Rows[p][2].ToString() == "Koli")
                        {
                            realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 1);
                        }
                        if (dt2.Rows[p][2].ToString() == "Adet")
                        {
                            realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 0);
                        }

                        if (dt2.Rows[p][2].ToString() == "Kg")
                        {
                            if (tigerNetsisMi)
                                realize = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 6);
                            if (tigerLogoMu)
                                realize = Kutuphanem.Datatable_islem.datatable_iki_sutun_carp_alttopla(dt, 0, 6);

                        }
                    }
                    // Kalan and the percentage follow the same rules. For example, a HEDEF_TOP of
                    // 5000 and a realize of 4000 give 1000 and 80.
                    tablo1.Rows[tablo1.Rows.Count - 1][3] = hedef;
                    tablo1.Rows[tablo1.Rows.Count - 1][4] = realize;
                    try { tablo1.Rows[tablo1.Rows.Count - 1][5] = hedef - realize; } catch { tablo1.Rows[tablo1.Rows.Count - 1][5] = 0; }
                    try
                    {
                        if (realize == 0)
                            tablo1.Rows[tablo1.Rows.Count - 1][6] = 0;
                        else if (hedef == 0)
                            tablo1.Rows[tablo1.Rows.Count - 1][6] = 0;
                        else
                            tablo1.Rows[tablo1.Rows.Count - 1][6] = (realize / hedef) * 100;
                    }
                    catch { tablo1.Rows[tablo1.Rows.Count - 1][6] = 0; }
                    tablo1.Rows[tablo1.Rows.Count - 1][7] = dt2.Rows[p][2].ToString();
                    tablo1.Rows[tablo1.Rows.Count - 1][8] = tarih1.Date;
                    tablo1.Rows[tablo1.Rows.Count - 1][9] = tarih2.Date;
                }
                // One row is returned per overlapping tracked header, each labelled "Toplamlar".
                return tablo1;

            }
            else
                return tablo1;

        }
    }
}

/*
 * Builds a flat table that compares targets with actual sales. It covers every followed target
 * whose date range overlaps the requested period, with one row per salesman code in each target.
 * Target headers are read first, then each header's detail rows, and then the sales data for each
 * salesman. That data is reduced to a single number chosen by the header's HEDEF_TUR. The SQL
 * dialect is picked from the shared FormMenu.TicariProgramTuru value, and database and table names
 * come from other FormMenu statics, so FormMenu must be set up before the first call.
 * SqlMetniKacisla doubles quotes in codes that are pasted inside SQL string literals.
 */
namespace LanneDex.MobilRaporSistemi
{
    using DevExpress.XtraEditors;
    using System;
    using System.Data;

    public partial class FormMobilRaporGoruntuleyici : XtraForm
    {
        /// <summary>
        /// Doubles every single quote so the value can sit between quotes in T-SQL: a'b becomes
        /// a''b. A null value gives an empty string.
        /// </summary>
        private static string SqlMetniKacisla(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }

        /// <summary>
        /// Reports every salesman of every matching target, with no salesman filter. tarihbas and
        /// tarihbit only choose which targets are read; sales are always counted over each target's
        /// own TARIH_BAS to TARIH_BIT range. In the flag2 queries, sirket is pasted as a database
        /// name and sube as the raw contents of SUBE_KODU IN (...), so both must already be valid
        /// SQL text. The returned table is named hedef and has no rows when no target matches.
        /// </summary>
        public static DataTable OzelFonksiyonHedefleriVeRealizeDurumlariToplamGetir(DateTime tarihbas, DateTime tarihbit, string sirket, string sube)
        {
            bool flag = false;
            bool flag2 = false;
            // A TicariProgramTuru of 1 or 2 selects the flag queries, and 3 selects the flag2
            // queries. The two flags are never both true, and every later dialect step checks them
            // with separate ifs.
            if ((FormMenu.TicariProgramTuru == 1) || (FormMenu.TicariProgramTuru == 2))
            {
                flag = true;
            }
            else if (FormMenu.TicariProgramTuru == 3)
            {
                flag2 = true;
            }
            // Every later write uses these columns by index. 0 holds the group, 1 the salesman
            // code, 2 the salesman name, 3 the target, 4 the actual value, 5 the remainder, 6 the
            // percentage, 7 the target type, and 8 and 9 the target dates. Columns 3 to 6 are
            // Double and 8 to 9 are DateTime.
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
            table.Columns[3].DataType = Type.GetType("System.Double");
            table.Columns[4].DataType = Type.GetType("System.Double");
            table.Columns[5].DataType = Type.GetType("System.Double");
            table.Columns[6].DataType = Type.GetType("System.Double");
            table.Columns[8].DataType = Type.GetType("System.DateTime");
            table.Columns[9].DataType = Type.GetType("System.DateTime");
            DataTable table2 = new DataTable();
            string cumle = "SELECT ID,";
            cumle = cumle + "URUN_GRUP,HEDEF_TUR,TARIH_BAS,TARIH_BIT";
            // A target is read when its period overlaps the request, that is, TARIH_BAS is not
            // after tarihbit and TARIH_BIT is not before tarihbas. A target for a whole month
            // therefore matches a request that starts mid-month and ends in the next month. The
            // date text comes from ToShortDateString, so it follows the current culture. Style 104
            // expects dd.mm.yyyy, and style 103 in the flag2 text expects dd/mm/yyyy.
            if (flag)
            {
                cumle = cumle + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',104) )) ";
            }
            if (flag2)
            {
                cumle = cumle + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',103) )) ";
            }
            cumle = cumle + " AND SIRKETNO = '" + SqlMetniKacisla(FormMenu.SirketNo) + "' ";
            // Only headers with TAKIPTE=1 for the current SirketNo are kept. Their ID, URUN_GRUP,
            // HEDEF_TUR, TARIH_BAS and TARIH_BIT are read later by index 0 to 4.
            cumle = cumle + " AND TAKIPTE=1 ";
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(table2, cumle);
            for (int i = 0; i < table2.Rows.Count; i++)
            {
                // Both dates default to today. If Convert.ToDateTime cannot parse a header date,
                // the target is measured over today only and the report does not fail.
                DateTime time = DateTime.Today;
                DateTime time2 = DateTime.Today;
                string str2 = "";
                DataTable table3 = new DataTable();
                try
                {
                    time = Convert.ToDateTime(table2.Rows[i][3].ToString());
                }
                catch
                {
                }
                try
                {
                    time2 = Convert.ToDateTime(table2.Rows[i][4].ToString());
                }
                catch
                {
                }
                str2 = "SELECT ";
                str2 = str2 + "ST_KOD,HEDEF ";
                // Detail rows give the salesman code (index 0) and the target amount (index 1) for
                // this header ID. LIKE with no wildcard acts as an equality test unless the ID
                // text contains % or _.
                str2 = str2 + " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY " + " WHERE HEDEF_REF LIKE'" + SqlMetniKacisla(table2.Rows[i][0].ToString()) + "'  ";
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(table3, str2);
                // num2 and num3 are reset once per target, not once per salesman. If HEDEF_TUR
                // matches none of the checks below, num3 keeps the previous salesman's value for
                // this target, or 0 for the first salesman.
                double num2 = 0.0;
                double num3 = 0.0;
                for (int j = 0; j < table3.Rows.Count; j++)
                {
                    table.Rows.Add(new object[0]);
                    table.Rows[table.Rows.Count - 1][0] = table2.Rows[i][1].ToString();
                    table.Rows[table.Rows.Count - 1][1] = table3.Rows[j][0].ToString();
                    if (flag)
                    {
                        // Convert.ToInt32 turns SirketNo into FIRMNR, so company text 005 matches
                        // FIRMNR 5. The LG_ table names below keep the text 005 unchanged.
                        table.Rows[table.Rows.Count - 1][2] = Kutuphanem.sqlsorgularım.sqloku_sorgu(" SELECT DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo).ToString() + " AND ACTIVE=0 AND CODE LIKE'" + SqlMetniKacisla(table3.Rows[j][0].ToString()) + "'", false);
                    }
                    if (flag2)
                    {
                        table.Rows[table.Rows.Count - 1][2] = Kutuphanem.sqlsorgularım.sqloku_sorgu("select dbo.TRK(PLASIYER_ACIKLAMA) from " + sirket + ".DBO.TBLCARIPLASIYER where  PLASIYER_KODU LIKE'" + SqlMetniKacisla(table3.Rows[j][0].ToString()) + "'  ", false);
                    }
                    // HEDEF is parsed outside any try, so an empty or non-numeric target amount
                    // throws out of the method and no table is returned.
                    num2 = Convert.ToDouble(table3.Rows[j][1].ToString());
                    string str3 = "";
                    if (flag)
                    {
                        // Turns the stored cumle text for the group into SQL. Each + becomes a
                        // single quote, _XXX_ becomes _<SirketNo>_ so table names get the company
                        // number, and each ! becomes a comma. The result goes into STOCKREF IN
                        // (...) or to the point count, so it must produce a list or subquery of
                        // stock references.
                        str3 = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + SqlMetniKacisla(table2.Rows[i][1].ToString()) + "'").Replace("+", "'").Replace("_XXX_", "_" + FormMenu.SirketNo + "_").Replace("!", ",");
                    }
                    if (flag2)
                    {
                        str3 = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + SqlMetniKacisla(table2.Rows[i][1].ToString()) + "'").Replace("+", "'").Replace("!", ",");
                    }
                    // A Nokta target takes its actual value from the library point count instead
                    // of the sales query below.
                    if (table2.Rows[i][2].ToString() == "Nokta")
                    {
                        if (flag)
                        {
                            num3 = SellaRix.logo_rapor.nokta_sayisi_getir_firma(FormMenu.SirketNo, FormMenu.BolumNo, "", "", "", "", "", "", time, time2, "", "", "8,7", false, str3, table3.Rows[j][0].ToString(), table3.Rows[j][0].ToString());
                        }
                        if (flag2)
                        {
                            // Prefixing every TBL with sirket + ".DBO." points str3's tables at
                            // the company database. For example, with sirket X, TBLSTSABIT becomes
                            // X.DBO.TBLSTSABIT.
                            num3 = Netsis_Kutuphanesi.NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(sube, "", "", "", time, time2, "", "", false, str3.Replace("TBL", sirket + ".DBO.TBL"), table3.Rows[j][0].ToString(), table3.Rows[j][0].ToString());
                        }
                    }
                    else
                    {
                        string str4 = "";
                        string str5 = FormMenu.SirketNo;
                        string str6 = FormMenu.BolumNo;
                        DataTable table4 = new DataTable();
                        if (flag)
                        {
                            str4 = "select ";
                            str4 = str4 + "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + str5 + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + str5 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + str5 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                            str4 = str4 + "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + str5 + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + str5 + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + str5 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + str5 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + str5 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                            str4 = str4 + "[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                            str4 = str4 + "[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                            str4 = str4 + "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                            str4 = str4 + "[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                            str4 = str4 + "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + str5 + "_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (SELECT TOP 1 WEIGHT FROM LG_" + str5 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + str5 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";
                            str4 = str4 + "FROM LG_" + str5 + "_" + str6 + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'" + time.ToShortDateString() + "',104)  AND DATE_<=CONVERT(datetime,'" + time2.ToShortDateString() + "',104) AND ";
                            str4 = str4 + " T1.TRCODE IN(8,3) AND ";
                            str4 = str4 + " STOCKREF IN (" + str3 + ") AND ";
                            // Only lines sold by this detail row's salesman code are counted.
                            // Convert.ToInt16 needs SirketNo to be numeric and no larger than
                            // 32767, otherwise it throws.
                            str4 = str4 + "SALESMANREF IN(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE FIRMNR=" + Convert.ToInt16(str5).ToString() + " AND CODE LIKE '" + SqlMetniKacisla(table3.Rows[j][0].ToString()) + "' )AND ";
                            str4 = str4 + "CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51)   AND LINETYPE <>4 ";
                            str4 = str4 + "ORDER BY (SELECT CODE FROM LG_" + str5 + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                            str4 = str4 + "(SELECT DATE_ FROM LG_" + str5 + "_" + str6 + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                            str4 = str4 + "(SELECT FICHENO FROM LG_" + str5 + "_" + str6 + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + str5 + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";
                        }
                        if (flag2)
                        {
                            str4 = "SELECT  ";
                            // The flag2 query returns one row per stock code with signed sums.
                            // After the FTIRSIP filter further down, only two kinds of lines
                            // remain. FTIRSIP '1' lines count +1, or -1 when TIPI is 4 or 5.
                            // FTIRSIP '2' lines with TIPI 4 or 5 fall through to ELSE -1. A
                            // quantity of 0 on an 'E' line counts as 1.
                            str4 = str4 + "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            str4 = str4 + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            str4 = str4 + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            str4 = str4 + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                            str4 = str4 + "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                            str4 = str4 + "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            str4 = str4 + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            str4 = str4 + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            str4 = str4 + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            str4 = str4 + " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                            // Koli divides the summed quantity by PAYDA_1 / PAY_1 from the stock
                            // card, with each value replaced by 1 when it is NULL or 0. PAYDA_1 12
                            // and PAY_1 1 give 12, so a quantity of 120 becomes 10.
                            str4 = str4 + " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                            str4 = str4 + " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            str4 = str4 + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            str4 = str4 + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            str4 = str4 + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            str4 = str4 + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                            str4 = str4 + "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            str4 = str4 + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            str4 = str4 + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            str4 = str4 + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            str4 = str4 + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                            str4 = str4 + " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            str4 = str4 + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            str4 = str4 + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            str4 = str4 + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                            // The VAT amount is STHAR_KDV percent of the absolute net price. A net
                            // price of 50 with KDV 20 gives 10 per unit, and GenelTut gives 60 per
                            // unit.
                            str4 = str4 + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                            str4 = str4 + " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            str4 = str4 + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            str4 = str4 + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            str4 = str4 + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            str4 = str4 + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                            str4 = str4 + " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            str4 = str4 + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            str4 = str4 + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            str4 = str4 + " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                            str4 = str4 + " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";
                            str4 = str4 + " FROM " + sirket + ".DBO.TBLSTHAR  WITH (NOLOCK)  ,  " + sirket + ".DBO.TBLFATUIRS  WITH (NOLOCK)  ";
                            str4 = str4 + " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                            str4 = str4 + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                            // sube is pasted without quotes, so it must already be a comma list
                            // such as 1,2.
                            str4 = str4 + " AND (TBLFATUIRS.SUBE_KODU IN(" + sube + "))  ";
                            str4 = str4 + " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                            str4 = str4 + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                            str4 = str4 + " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                            str4 = str4 + " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                            str4 = str4 + " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                            str4 = str4 + " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                            str4 = str4 + " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket + ".DBO.TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                            // The date text is built from Day, Month and Year and does not depend
                            // on the culture: day 5 of month 3 becomes 5-3-<year>.
                            str4 = str4 + " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + time.Day.ToString() + "-" + time.Month.ToString() + "-" + time.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + time2.Day.ToString() + "-" + time2.Month.ToString() + "-" + time2.Year.ToString() + "',103) ) ";
                            str4 = str4 + " AND ( TBLFATUIRS.PLA_KODU LIKE'" + SqlMetniKacisla(table3.Rows[j][0].ToString()) + "'  )  ";
                            str4 = str4 + " AND ( TBLSTHAR.STOK_KODU IN (" + str3.Replace("TBL", sirket + ".DBO.TBL") + "))";
                            str4 = str4 + " GROUP BY TBLSTHAR.STOK_KODU  ";
                        }
                        Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(table4, str4);
                        // HEDEF_TUR picks the column that feeds num3: Adet is 0, Koli 1, Brüt TL
                        // 2, Net TL 3 and Genel TL 5. Both SELECT lists use the same order, so
                        // these indexes work for either dialect. The match is exact and
                        // case-sensitive.
                        if (table2.Rows[i][2].ToString() == "Net TL")
                        {
                            num3 = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(table4, 3);
                        }
                        if (table2.Rows[i][2].ToString() == "Brüt TL")
                        {
                            num3 = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(table4, 2);
                        }
                        if (table2.Rows[i][2].ToString() == "Koli")
                        {
                            num3 = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(table4, 1);
                        }
                        if (table2.Rows[i][2].ToString() == "Adet")
                        {
                            num3 = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(table4, 0);
                        }
                        if (table2.Rows[i][2].ToString() == "Genel TL")
                        {
                            num3 = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(table4, 5);
                        }
                        // For Kg, flag2 totals column 6, which is [3Brm]. flag instead passes
                        // column 0 (ADET) and column 6 (ADET KG) to
                        // datatable_iki_sutun_carp_alttopla.
                        if (table2.Rows[i][2].ToString() == "Kg")
                        {
                            if (flag2)
                            {
                                num3 = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(table4, 6);
                            }
                            if (flag)
                            {
                                num3 = Kutuphanem.Datatable_islem.datatable_iki_sutun_carp_alttopla(table4, 0, 6);
                            }
                        }
                    }
                    table.Rows[table.Rows.Count - 1][3] = num2;
                    table.Rows[table.Rows.Count - 1][4] = num3;
                    try
                    {
                        // Kalan goes negative once the target is exceeded: a target of 200 with
                        // actual 250 gives -50.
                        table.Rows[table.Rows.Count - 1][5] = num2 - num3;
                    }
                    catch
                    {
                        table.Rows[table.Rows.Count - 1][5] = 0;
                    }
                    try
                    {
                        // Realize is actual as a percentage of target, forced to 0 when either
                        // value is 0, which keeps Infinity and NaN out of the column. A target of
                        // 200 with actual 150 gives 75.
                        if (num3 == 0.0)
                        {
                            table.Rows[table.Rows.Count - 1][6] = 0;
                        }
                        else if (num2 == 0.0)
                        {
                            table.Rows[table.Rows.Count - 1][6] = 0;
                        }
                        else
                        {
                            table.Rows[table.Rows.Count - 1][6] = (num3 / num2) * 100.0;
                        }
                    }
                    catch
                    {
                        table.Rows[table.Rows.Count - 1][6] = 0;
                    }
                    // Tur keeps the HEDEF_TUR text, which names the measure used for Hedef and
                    // Satis.
                    table.Rows[table.Rows.Count - 1][7] = table2.Rows[i][2].ToString();
                    table.Rows[table.Rows.Count - 1][8] = time.ToShortDateString();
                    table.Rows[table.Rows.Count - 1][9] = time2.ToShortDateString();
                }
            }
            return table;
        }
    }
}

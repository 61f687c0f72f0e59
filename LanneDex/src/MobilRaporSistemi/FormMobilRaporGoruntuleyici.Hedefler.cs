/*
 * Fills the same ten-column target-versus-actual table in one of three layouts, chosen by the
 * first true flag in the order urunegore, satistemsilcisinegore, anatoplam. When no flag is set
 * the table comes back empty. The product-group layout walks target headers and then their
 * salesman detail rows. The salesman layout first collects the distinct salesman codes and then
 * walks each code's targets. The total layout writes one Toplamlar row per target, using HEDEF_TOP
 * as the target and sales without a salesman filter. Every layout depends on FormMenu statics,
 * picks its SQL by TicariProgramTuru, and counts sales between each target's own dates.
 */
using System;
using System.Linq;
using System.Data;

namespace LanneDex.MobilRaporSistemi
{
    public partial class FormMobilRaporGoruntuleyici : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// When PlasiyerKodu is neither null nor empty, it narrows the first two layouts to that
        /// salesman code; the total layout ignores it. tarihbas and tarihbit only decide which
        /// targets overlap the request. sirket is pasted as a database name and sube as the raw
        /// SUBE_KODU IN (...) list in the boolnetsis queries, so both must already be valid SQL
        /// text.
        /// </summary>
        public static System.Data.DataTable OzelFonksiyonHedefleriVeRealizeDurumlariniGetir(string PlasiyerKodu, DateTime tarihbas, DateTime tarihbit, bool urunegore, bool satistemsilcisinegore, bool anatoplam, string sirket, string sube)
        {
            bool boolnet = false;
            bool boolnetsis = false;
            // A TicariProgramTuru of 1 or 2 sets boolnet, and 3 sets boolnetsis. At most one is
            // true, and every later dialect step checks its own flag with a separate if.
            if (FormMenu.TicariProgramTuru == 1)
            {
                boolnet = true;
            }
            else if (FormMenu.TicariProgramTuru == 2)
            {
                boolnet = true;
            }
            else if (FormMenu.TicariProgramTuru == 3)
            {
                boolnetsis = true;
            }
            // Doubles single quotes so the code can sit inside ST_KOD='...': a'b becomes a''b. A
            // null PlasiyerKodu stays null, and the null checks before each use keep it out of the
            // SQL.
            string PlasiyerKoduSql = PlasiyerKodu == null ? null : PlasiyerKodu.Replace("'", "''");
            // Every layout writes this table by index. 0 is the group, 1 the salesman code, 2 the
            // salesman name, 3 the target, 4 the actual value, 5 the remainder, 6 the percentage,
            // 7 the target type, and 8 and 9 the dates. Columns 3 to 6 are Double and 8 to 9 are
            // DateTime.
            System.Data.DataTable DTUrunGoreHedefBelirle = new System.Data.DataTable("hedef");
            DTUrunGoreHedefBelirle.Columns.Add("UrunGrubu");
            DTUrunGoreHedefBelirle.Columns.Add("StKodu");
            DTUrunGoreHedefBelirle.Columns.Add("StAdi");
            DTUrunGoreHedefBelirle.Columns.Add("Hedef");
            DTUrunGoreHedefBelirle.Columns.Add("Satis");
            DTUrunGoreHedefBelirle.Columns.Add("Kalan");
            DTUrunGoreHedefBelirle.Columns.Add("Realize");
            DTUrunGoreHedefBelirle.Columns.Add("Tur");
            DTUrunGoreHedefBelirle.Columns.Add("BaslangicTarihi");
            DTUrunGoreHedefBelirle.Columns.Add("BitisTarihi");
            DTUrunGoreHedefBelirle.Columns[3].DataType = Type.GetType("System.Double");
            DTUrunGoreHedefBelirle.Columns[4].DataType = Type.GetType("System.Double");
            DTUrunGoreHedefBelirle.Columns[5].DataType = Type.GetType("System.Double");
            DTUrunGoreHedefBelirle.Columns[6].DataType = Type.GetType("System.Double");
            DTUrunGoreHedefBelirle.Columns[8].DataType = Type.GetType("System.DateTime");
            DTUrunGoreHedefBelirle.Columns[9].DataType = Type.GetType("System.DateTime");
            // Holds target headers in the product-group layout and distinct salesman codes in the
            // salesman layout. The total layout uses its own table instead.
            System.Data.DataTable dtPlasiyerKodlari = new DataTable();
            // Product-group layout: one row per salesman detail row of every overlapping followed
            // target, optionally limited to PlasiyerKodu. It returns here, so the other two flags
            // are not looked at once urunegore is true.
            if (urunegore == true)
            {
                string sorgu = "SELECT ID,";
                sorgu += "URUN_GRUP,HEDEF_TUR,TARIH_BAS,TARIH_BIT";
                if (boolnet == true)
                {
                    // A header matches when TARIH_BAS is not after tarihbit and TARIH_BIT is not
                    // before tarihbas, so any overlap counts. For example, a target for a whole
                    // month matches a request from mid-month into the next month. The date text
                    // comes from ToShortDateString and follows the current culture, while style
                    // 104 expects dd.mm.yyyy and style 103 expects dd/mm/yyyy.
                    sorgu += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',104) )) ";
                }
                if (boolnetsis == true)
                {
                    sorgu += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',103) )) ";
                }
                // Only headers with TAKIPTE=1 for the current SirketNo are kept. ID, URUN_GRUP,
                // HEDEF_TUR, TARIH_BAS and TARIH_BIT are read later by index 0 to 4.
                sorgu += " AND TAKIPTE=1 ";
                sorgu += " AND SIRKETNO='" + FormMenu.SirketNo + "'";
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dtPlasiyerKodlari, sorgu);
                for (int i = 0; i < dtPlasiyerKodlari.Rows.Count; i++)
                {
                    // Both dates default to today. If Convert.ToDateTime cannot parse TARIH_BAS or
                    // TARIH_BIT, that target is measured over today only and the loop goes on.
                    DateTime baslangic = DateTime.Today;
                    DateTime bitis = DateTime.Today;
                    String grupadi = "";
                    System.Data.DataTable dtTemsilciKodlari = new DataTable();
                    try
                    {
                        baslangic = Convert.ToDateTime(dtPlasiyerKodlari.Rows[i][3].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        bitis = Convert.ToDateTime(dtPlasiyerKodlari.Rows[i][4].ToString());
                    }
                    catch
                    {
                    }
                    grupadi = "SELECT ";
                    grupadi += "ST_KOD,HEDEF ";
                    if (boolnet == true)
                    {
                        // With a PlasiyerKodu, only that salesman's detail row is read, so a
                        // target without that code adds no rows. Otherwise every salesman of the
                        // target is listed. Both dialects build the same text here.
                        if (PlasiyerKodu != "" && PlasiyerKodu != null)
                        {
                            grupadi += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY  WHERE HEDEF_REF LIKE'" + dtPlasiyerKodlari.Rows[i][0].ToString() + "'  AND ST_KOD='" + PlasiyerKoduSql + "' ";
                        }
                        else
                        {
                            grupadi += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY  WHERE HEDEF_REF LIKE'" + dtPlasiyerKodlari.Rows[i][0].ToString() + "'  ";
                        }
                    }
                    if (boolnetsis == true)
                    {
                        if (PlasiyerKodu != "" && PlasiyerKodu != null)
                        {
                            grupadi += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY  WHERE HEDEF_REF LIKE'" + dtPlasiyerKodlari.Rows[i][0].ToString() + "' AND ST_KOD='" + PlasiyerKoduSql + "'  ";
                        }
                        else
                        {
                            grupadi += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY  WHERE HEDEF_REF LIKE'" + dtPlasiyerKodlari.Rows[i][0].ToString() + "'  ";
                        }
                    }
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dtTemsilciKodlari, grupadi);
                    // hedef and satis are reset per target, not per salesman. If HEDEF_TUR matches
                    // none of the checks below, satis keeps the value from the previous salesman
                    // of the same target, or 0 for the first.
                    double hedef = 0;
                    double satis = 0;
                    for (int temsilcisirasi = 0; temsilcisirasi < dtTemsilciKodlari.Rows.Count; temsilcisirasi++)
                    {
                        // The new empty row is always the last one, so every write in this
                        // iteration uses Rows.Count - 1.
                        DTUrunGoreHedefBelirle.Rows.Add();
                        DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][0] = dtPlasiyerKodlari.Rows[i][1].ToString();
                        DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][1] =
                        dtTemsilciKodlari.Rows[temsilcisirasi][0].ToString();
                        //temsilci adi coma
                        if (boolnet == true)
                        {
                            // Convert.ToInt32 turns SirketNo into FIRMNR, so company text 005
                            // matches FIRMNR 5. Column 2 gets the scalar that sqloku_sorgu returns
                            // for the code.
                            DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][2] =
                           Kutuphanem.sqlsorgularım.sqloku_sorgu(" SELECT DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo).ToString() + " AND ACTIVE=0 AND CODE LIKE'" + dtTemsilciKodlari.Rows[temsilcisirasi][0].ToString() + "'", false);
                        }
                        //temsilci adi netsis
                        if (boolnetsis == true)
                        {
                            // The boolnetsis name comes from the sirket database through dbo.TRK
                            // and is limited to SUBE_KODU BolumNo or -1. BolumNo is pasted without
                            // quotes, so it must be numeric SQL text.
                            DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][2] =
                           Kutuphanem.sqlsorgularım.sqloku_sorgu("select dbo.TRK(PLASIYER_ACIKLAMA) from " + sirket + ".DBO.TBLCARIPLASIYER where  PLASIYER_KODU LIKE'" + dtTemsilciKodlari.Rows[temsilcisirasi][0].ToString() + "' AND SUBE_KODU IN(" + FormMenu.BolumNo + ",-1)", false);
                        }
                        // The detail's HEDEF is parsed outside any try, so an empty or non-numeric
                        // amount throws out of the method.
                        hedef = Convert.ToDouble(dtTemsilciKodlari.Rows[temsilcisirasi][1].ToString());
                        string sorgu2 = "";
                        //net
                        if (boolnet == true)
                        {
                            // Turns the group's stored cumle text into SQL. Each + becomes a
                            // single quote, _XXX_ becomes _<SirketNo>_ so the LG_ tables get the
                            // company number, and each ! becomes a comma. The result goes into
                            // STOCKREF IN (...) or to the point count, so it must produce stock
                            // references.
                            sorgu2 = Kutuphanem.sqlsorgularım.sqloku("cumle",
                            FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP",
                            "grupadi like '" + dtPlasiyerKodlari.Rows[i][1].ToString() + "'").Replace("+", "'").Replace("_XXX_", "_" + FormMenu.SirketNo + "_").Replace("!", ",");
                        }
                        //netsis
                        if (boolnetsis == true)
                        {
                            // The boolnetsis text keeps its table names unqualified here. They get
                            // the sirket prefix wherever sorgu2 is used.
                            sorgu2 = Kutuphanem.sqlsorgularım.sqloku("cumle",
                            FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP",
                            "grupadi like '" + dtPlasiyerKodlari.Rows[i][1].ToString() + "'").Replace("+", "'").Replace("!", ",");
                        }
                        // A Nokta target is measured by the library point count, passed the group
                        // text and the salesman code for both of its last two arguments. The sales
                        // query below is skipped.
                        if (dtPlasiyerKodlari.Rows[i][2].ToString() == "Nokta")
                        {
                            //net
                            if (boolnet == true)
                            {
                                satis = SellaRix.logo_rapor.nokta_sayisi_getir_firma(FormMenu.SirketNo, FormMenu.BolumNo,
                                "", "", "", "", "", "", baslangic,
                                bitis, "", "", "8,7", false, sorgu2, dtTemsilciKodlari.Rows[temsilcisirasi][0].ToString(), dtTemsilciKodlari.Rows[temsilcisirasi][0].ToString());
                            }
                            //netsis
                            if (boolnetsis == true)
                            {
                                // Replacing TBL with sirket + ".DBO.TBL" points every table in
                                // sorgu2 at the company database: with sirket X, TBLSTSABIT
                                // becomes X.DBO.TBLSTSABIT. Any other TBL inside the text changes
                                // as well.
                                satis = Netsis_Kutuphanesi.NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(sube,
                                "", "", "", baslangic,
                                bitis, "", "", false, sorgu2.Replace("TBL", sirket + ".DBO.TBL"), dtTemsilciKodlari.Rows[temsilcisirasi][0].ToString(), dtTemsilciKodlari.Rows[temsilcisirasi][0].ToString());
                            }
                        }
                        else
                        {
                            // SirketNo and NetOrnekPeriod take FormMenu.SirketNo and
                            // FormMenu.BolumNo as they are and name the LG_ tables. For example,
                            // 005 and 01 give LG_005_01_STLINE.
                            string SS = "";
                            string SirketNo = FormMenu.SirketNo;
                            string NetOrnekPeriod = FormMenu.BolumNo;
                            System.Data.DataTable dt = new System.Data.DataTable();
                            if (boolnet == true)
                            {
                                SS = "select ";
                                SS = SS + "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                                SS = SS + "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                                // The money columns use TOTAL, VATMATRAH and VATAMNT with the same
                                // TRCODE sign. GENEL TOPLAM is VATMATRAH plus VATAMNT, so 100 and
                                // 20 give 120, and the same values on a TRCODE 3 line give -120.
                                SS = SS + "[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                                SS = SS + "[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                SS = SS + "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                                SS = SS + "[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                                SS = SS + "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (SELECT TOP 1 WEIGHT FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";
                                // Lines come from the period table between the target's own dates,
                                // not between tarihbas and tarihbit. Style 104 needs the culture's
                                // short date text in dd.mm.yyyy form.
                                SS = SS + "FROM LG_" + SirketNo + "_" + NetOrnekPeriod + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'" + baslangic.ToShortDateString() + "',104)  AND DATE_<=CONVERT(datetime,'" + bitis.ToShortDateString() + "',104) AND ";
                                // Together with the sign rule above, TRCODE 8 lines add and TRCODE
                                // 3 lines subtract.
                                SS = SS + " T1.TRCODE IN(8,3)  AND ";
                                SS = SS + " STOCKREF IN (" + sorgu2 + ") AND ";
                                // Counts only lines whose SALESMANREF belongs to the salesman code
                                // of this detail row. Convert.ToInt16 needs SirketNo to be numeric
                                // and no larger than 32767, otherwise it throws.
                                SS = SS + "SALESMANREF IN(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE FIRMNR=" + Convert.ToInt16(SirketNo).ToString() + " AND CODE LIKE '" + dtTemsilciKodlari.Rows[temsilcisirasi][0].ToString() + "' )AND ";
                                // Only lines with CANCELLED=0 and LINETYPE other than 4 are kept.
                                // This query returns one row per line, with no SUM, and the ORDER
                                // BY on the related codes, invoice date and FICHENO does not
                                // change the totals taken below.
                                SS = SS + "CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51)  AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + SirketNo + "_" + NetOrnekPeriod + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + SirketNo + "_" + NetOrnekPeriod + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";
                            }
                            if (boolnetsis == true)
                            {
                                SS = "SELECT  ";
                                // The boolnetsis query returns one row per stock code with signed
                                // sums. After the FTIRSIP filter below, two kinds of lines remain.
                                // FTIRSIP '1' lines count +1, or -1 when TIPI is 4 or 5. FTIRSIP
                                // '2' lines with TIPI 4 or 5 match no WHEN and fall through to
                                // ELSE -1.
                                SS = SS + "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                SS = SS + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                // Quantity is STHAR_GCMIK, except that a quantity of 0 on a line
                                // with STHAR_HTUR 'E' counts as 1.
                                SS = SS + "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                SS = SS + "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                SS = SS + " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                // Koli divides the signed summed quantity by PAYDA_1 / PAY_1 of
                                // the stock card, with each value replaced by 1 when it is NULL or
                                // 0. PAYDA_1 12 and PAY_1 1 give 12, so a summed quantity of 120
                                // becomes 10.
                                SS = SS + " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                                SS = SS + " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                // Brüt and Net use absolute unit prices, so the sign comes only
                                // from the CASE. A price of 10 times quantity 3 on an FTIRSIP '1'
                                // line adds 30.
                                SS = SS + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                SS = SS + "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                SS = SS + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                SS = SS + " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                // KdvTut is STHAR_KDV percent of the absolute net price times
                                // quantity: net 50 with KDV 20 gives 10 per unit.
                                SS = SS + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                SS = SS + " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                // GenelTut adds that tax back onto the net price, so the same line
                                // gives 60 per unit.
                                SS = SS + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                SS = SS + " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                SS = SS + " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                // 3Brm divides by PAYDA2 / PAY2 with the same NULL and 0 fallback.
                                // It is column 6, which the Kg case reads for boolnetsis.
                                SS = SS + " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";
                                // TBLSTHAR and TBLFATUIRS are joined in the WHERE clause on
                                // FTIRSIP, STHAR_ACIKLAMA against CARI_KODU, SUBE_KODU, and FISNO
                                // against FATIRS_NO, all inside the sirket database.
                                SS = SS + " FROM " + sirket + ".DBO.TBLSTHAR  WITH (NOLOCK)  ,  " + sirket + ".DBO.TBLFATUIRS  WITH (NOLOCK)  ";
                                SS = SS + " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                                SS = SS + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                // sube is pasted without quotes, so it must already be a comma
                                // list such as 1,2.
                                SS = SS + " AND (TBLFATUIRS.SUBE_KODU IN(" + sube + "))  ";
                                SS = SS + " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                                SS = SS + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                SS = SS + " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                                SS = SS + " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                                SS = SS + " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                                // This filter leaves only FTIRSIP '1' lines and FTIRSIP '2' lines
                                // with TIPI 4 or 5, which is why the sign CASE resolves as traced
                                // above.
                                SS = SS + " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                                // Stock codes whose card has DEPO_KODU '20' or '21' are excluded.
                                SS = SS + " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket + ".DBO.TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                                // The date text is built from Day, Month and Year and does not
                                // depend on the culture: day 5 of month 3 becomes 5-3-<year>.
                                SS = SS + " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString() + "',103) ) ";
                                // Counts only invoices whose PLA_KODU matches this detail row's
                                // salesman code.
                                SS = SS + " AND ( TBLFATUIRS.PLA_KODU LIKE'" + dtTemsilciKodlari.Rows[temsilcisirasi][0].ToString() + "'  )  ";
                                SS = SS + " AND ( TBLSTHAR.STOK_KODU IN (" + sorgu2.Replace("TBL", sirket + ".DBO.TBL") + "))";
                                // Grouping by STOK_KODU gives one row per stock code, and the
                                // chosen column is totalled across those rows below.
                                SS = SS + " GROUP BY TBLSTHAR.STOK_KODU  ";
                            }
                            // Both dialects return their columns in the same order, so one set of
                            // index checks serves both.
                            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, SS);
                            // HEDEF_TUR picks the column that becomes satis: Adet is 0, Koli 1,
                            // Brüt TL 2, Net TL 3 and Genel TL 5. Column 4, the tax, feeds no
                            // type. The match is exact and case-sensitive, so a differently
                            // written type leaves satis as it was.
                            if (dtPlasiyerKodlari.Rows[i][2].ToString() == "Net TL")
                            {
                                satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 3);
                            }
                            if (dtPlasiyerKodlari.Rows[i][2].ToString() == "Brüt TL")
                            {
                                satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 2);
                            }
                            if (dtPlasiyerKodlari.Rows[i][2].ToString() == "Koli")
                            {
                                satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 1);
                            }
                            if (dtPlasiyerKodlari.Rows[i][2].ToString() == "Adet")
                            {
                                satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 0);
                            }
                            if (dtPlasiyerKodlari.Rows[i][2].ToString() == "Genel TL")
                            {
                                satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 5);
                            }
                            // For Kg, boolnetsis totals column 6 ([3Brm]). boolnet instead passes
                            // column 0 (ADET) and column 6 (ADET KG) to
                            // datatable_iki_sutun_carp_alttopla.
                            if (dtPlasiyerKodlari.Rows[i][2].ToString() == "Kg")
                            {
                                if (boolnetsis == true)
                                {
                                    satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 6);
                                }
                                if (boolnet == true)
                                {
                                    satis = Kutuphanem.Datatable_islem.datatable_iki_sutun_carp_alttopla(dt, 0, 6);
                                }
                            }
                        }
                        // Hedef and Satis are written as doubles into the Double columns.
                        DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][3] = (hedef);
                        DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][4] = (satis);
                        try
                        {
                            // Kalan is target minus actual and goes negative once the target is
                            // passed: a target of 400 with actual 500 gives -100.
                            DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][5] = (hedef - satis);
                        }
                        catch
                        {
                            DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][5] = (0);
                        }
                        try
                        {
                            // Realize is actual as a percentage of target, forced to 0 when either
                            // value is 0, which keeps Infinity and NaN out of the column. A target
                            // of 400 with actual 100 gives 25, and a target of 400 with actual 500
                            // gives 125.
                            if (satis == 0)
                            {
                                DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][6] = (0);
                            }
                            else
                            {
                                if (hedef == 0)
                                {
                                    DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][6] = (0);
                                }
                                else
                                {
                                    DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][6] = ((satis / hedef) * 100);
                                }

                            }
                        }
                        catch
                        {
                            DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][6] = (0);
                        }
                        // Tur keeps the HEDEF_TUR text that names the measure. This layout writes
                        // the dates as short date strings into the DateTime columns, while the
                        // other two layouts write DateTime values.
                        DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][7] = (dtPlasiyerKodlari.Rows[i][2].ToString());
                        DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][8] = (baslangic.ToShortDateString());
                        DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][9] = (bitis.ToShortDateString());
                    }
                }
                // The product-group layout ends here, even when the other flags are also true.
                return DTUrunGoreHedefBelirle;
            }
            else if (satistemsilcisinegore == true)
            {
                string sorgu = "";
                if (boolnet == true)
                {
                    // Collects the salesman codes that appear in any overlapping followed target.
                    // The date check works as in the product-group layout, and the closing
                    // parenthesis is added after the optional code filter.
                    sorgu = "SELECT ST_KOD FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY WHERE HEDEF_REF IN(SELECT ID " ;
                    sorgu += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',104)    )) ";
                }
                if (boolnetsis == true)
                {
                    sorgu = "SELECT ST_KOD FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY WHERE HEDEF_REF IN(SELECT ID ";
                    sorgu += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',103)   )) ";
                }
                sorgu += " AND TAKIPTE=1 ";
                sorgu += " AND SIRKETNO = '" + FormMenu.SirketNo + "'  ";
                // With a PlasiyerKodu, only that code's detail rows are kept.
                if (PlasiyerKodu != "" && PlasiyerKodu != null)
                {
                    sorgu += " AND ST_KOD='" + PlasiyerKoduSql + "'";
                }
                // GROUP BY ST_KOD lists each code once, even when it belongs to several targets.
                sorgu += " ) GROUP BY ST_KOD ";
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dtPlasiyerKodlari, sorgu);
                for (int itemindexnum = 0; itemindexnum < dtPlasiyerKodlari.Rows.Count; itemindexnum++)
                {
                    String grupadi = "";
                    System.Data.DataTable dtUrunGruplariMS = new DataTable();
                    // For each code, reads the overlapping followed targets that list the code in
                    // a detail row. They come with the same header columns as the product-group
                    // layout, read by index 0 to 4.
                    grupadi = "SELECT ID,URUN_GRUP,HEDEF_TUR,TARIH_BAS,TARIH_BIT ";
                    if (boolnet == true)
                    {
                        grupadi += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',104) )) ";
                    }
                    if (boolnetsis == true)
                    {
                        grupadi += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',103) )) ";
                    }
                    grupadi += " AND TAKIPTE=1 ";
                    grupadi += " AND SIRKETNO = '" + FormMenu.SirketNo + "' ";
                    grupadi += " AND ID IN (SELECT HEDEF_REF FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY WHERE ST_KOD='" + dtPlasiyerKodlari.Rows[itemindexnum][0].ToString() + "') ";
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dtUrunGruplariMS, grupadi);
                    // hedef and satis are reset per code, so a HEDEF_TUR that matches no check
                    // keeps satis from this code's previous target, or 0 for the first.
                    double hedef = 0;
                    double satis = 0;
                    for (int muglasiyerrow = 0; muglasiyerrow < dtUrunGruplariMS.Rows.Count; muglasiyerrow++)
                    {
                        // Both dates default to today when Convert.ToDateTime cannot parse the
                        // header's dates.
                        DateTime baslangic = DateTime.Today;
                        DateTime bitis = DateTime.Today;
                        try
                        {
                            baslangic = Convert.ToDateTime(dtUrunGruplariMS.Rows[muglasiyerrow][3].ToString());
                        }
                        catch
                        {
                        }
                        try
                        {
                            bitis = Convert.ToDateTime(dtUrunGruplariMS.Rows[muglasiyerrow][4].ToString());
                        }
                        catch
                        {
                        }
                        // Each new row takes the target's group in column 0 and the code being
                        // walked in column 1.
                        DTUrunGoreHedefBelirle.Rows.Add();
                        DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][0] =
                        dtUrunGruplariMS.Rows[muglasiyerrow][1].ToString();
                        DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][1] = dtPlasiyerKodlari.Rows[itemindexnum][0].ToString();
                        //temsilci adi coma net
                        if (boolnet == true)
                        {
                            DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][2] =
                           Kutuphanem.sqlsorgularım.sqloku_sorgu(" SELECT DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo).ToString() + " AND ACTIVE=0 AND CODE LIKE'" + dtPlasiyerKodlari.Rows[itemindexnum][0].ToString() + "'", false);
                        }
                        //temsilci adi netsis
                        if (boolnetsis == true)
                        {
                            DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][2] =
                           Kutuphanem.sqlsorgularım.sqloku_sorgu("select dbo.TRK(PLASIYER_ACIKLAMA) from " + sirket + ".DBO.TBLCARIPLASIYER where  PLASIYER_KODU LIKE'" + dtPlasiyerKodlari.Rows[itemindexnum][0].ToString() + "' AND SUBE_KODU IN(" + FormMenu.BolumNo + ",-1)", false);
                        }
                        try
                        {
                            //net
                            if (boolnet == true)
                            {
                                hedef = Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("HEDEF", FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY",
                            "HEDEF_REF LIKE'" + dtUrunGruplariMS.Rows[muglasiyerrow][0].ToString() + "' AND ST_KOD LIKE'" + dtPlasiyerKodlari.Rows[itemindexnum][0].ToString() + "'"));
                            }
                            //netsis
                            if (boolnetsis == true)
                            {
                                hedef = Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("HEDEF", FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY",
                            "HEDEF_REF LIKE'" + dtUrunGruplariMS.Rows[muglasiyerrow][0].ToString() + "' AND ST_KOD LIKE'" + dtPlasiyerKodlari.Rows[itemindexnum][0].ToString() + "'"));
                            }

                        }
                        catch
                        {
                            hedef = 0;
                        }
                        string sorgu2 = "";
                        //net
                        if (boolnet == true)
                        {
                            // Builds the group's stock text the same way as in the product-group
                            // layout. boolnet replaces _XXX_, + and !, and boolnetsis replaces
                            // only + and !.
                            sorgu2 = Kutuphanem.sqlsorgularım.sqloku("cumle",
                           FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP",
                           "grupadi like '" + dtUrunGruplariMS.Rows[muglasiyerrow][1].ToString() + "'").Replace("+", "'").Replace("_XXX_", "_" + FormMenu.SirketNo + "_").Replace("!", ",");
                        }
                        //netsis
                        if (boolnetsis == true)
                        {
                            sorgu2 = Kutuphanem.sqlsorgularım.sqloku("cumle",
                            FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP",
                            "grupadi like '" + dtUrunGruplariMS.Rows[muglasiyerrow][1].ToString() + "'").Replace("+", "'").Replace("!", ",");
                        }
                        // A Nokta target is measured by the point count, passed the code of this
                        // iteration for both salesman arguments.
                        if (dtUrunGruplariMS.Rows[muglasiyerrow][2].ToString() == "Nokta")
                        {
                            //net
                            if (boolnet == true)
                            {
                                satis = SellaRix.logo_rapor.nokta_sayisi_getir_firma(FormMenu.SirketNo, FormMenu.BolumNo,
                                "", "", "", "", "", "", baslangic,
                                bitis, "", "", "8,7", false, sorgu2, dtPlasiyerKodlari.Rows[itemindexnum][0].ToString(), dtPlasiyerKodlari.Rows[itemindexnum][0].ToString());
                            }
                            //netsis
                            if (boolnetsis == true)
                            {
                                satis = Netsis_Kutuphanesi.NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(sube,
                                "", "", "", baslangic,
                                bitis, "", "", false, sorgu2.Replace("TBL", sirket + ".DBO.TBL"), dtPlasiyerKodlari.Rows[itemindexnum][0].ToString(), dtPlasiyerKodlari.Rows[itemindexnum][0].ToString());
                            }
                        }
                        else
                        {
                            string SS = "";
                            string SirketNo = FormMenu.SirketNo;
                            string NetOrnekPeriod = FormMenu.BolumNo;
                            System.Data.DataTable dt = new System.Data.DataTable();
                            if (boolnet == true)
                            {
                                SS = "select ";
                                // The same per-line sales query as in the product-group layout,
                                // filtered by the code being walked.
                                SS = SS + "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                                SS = SS + "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                                SS = SS + "[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                                SS = SS + "[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                SS = SS + "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                                SS = SS + "[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                                SS = SS + "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (SELECT TOP 1 WEIGHT FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";
                                SS = SS + "FROM LG_" + SirketNo + "_" + NetOrnekPeriod + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'" + baslangic.ToShortDateString() + "',104)  AND DATE_<=CONVERT(datetime,'" + bitis.ToShortDateString() + "',104) AND ";
                                SS = SS + " T1.TRCODE IN(8,3)    AND ";
                                SS = SS + " STOCKREF IN (" + sorgu2 + ") AND ";
                                // SALESMANREF is tied to the code of this iteration, and
                                // Convert.ToInt16 again needs SirketNo to be at most 32767.
                                SS = SS + "SALESMANREF IN(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE FIRMNR=" + Convert.ToInt16(SirketNo).ToString() + " AND CODE LIKE '" + dtPlasiyerKodlari.Rows[itemindexnum][0].ToString() + "' )AND ";
                                SS = SS + "CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + SirketNo + "_" + NetOrnekPeriod + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + SirketNo + "_" + NetOrnekPeriod + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";
                            }
                            if (boolnetsis == true)
                            {
                                SS = "SELECT  ";
                                SS = SS + "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                SS = SS + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                SS = SS + "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                SS = SS + "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                SS = SS + " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                SS = SS + " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                                SS = SS + " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                SS = SS + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                SS = SS + "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                SS = SS + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                SS = SS + " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                SS = SS + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                SS = SS + " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                SS = SS + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                SS = SS + " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                SS = SS + " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                SS = SS + " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";
                                SS = SS + " FROM " + sirket + ".DBO.TBLSTHAR  WITH (NOLOCK)  ,  " + sirket + ".DBO.TBLFATUIRS  WITH (NOLOCK)  ";
                                SS = SS + " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                                SS = SS + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                SS = SS + " AND (TBLFATUIRS.SUBE_KODU IN(" + sube + "))  ";
                                SS = SS + " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                                SS = SS + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                SS = SS + " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                                SS = SS + " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                                SS = SS + " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                                SS = SS + " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                                SS = SS + " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket + ".DBO.TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                                SS = SS + " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString() + "',103) ) ";
                                // In the boolnetsis query, PLA_KODU must match the code of this
                                // iteration.
                                SS = SS + " AND ( TBLFATUIRS.PLA_KODU LIKE'" + dtPlasiyerKodlari.Rows[itemindexnum][0].ToString() + "'  )  ";
                                SS = SS + " AND ( TBLSTHAR.STOK_KODU IN (" + sorgu2.Replace("TBL", sirket + ".DBO.TBL") + "))";
                                SS = SS + " GROUP BY TBLSTHAR.STOK_KODU  ";
                            }
                            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, SS);
                            // The same type-to-column mapping: Adet 0, Koli 1, Brüt TL 2, Net TL
                            // 3, Genel TL 5. The checks are in a different order, but each type
                            // matches at most one.
                            if (dtUrunGruplariMS.Rows[muglasiyerrow][2].ToString() == "Net TL")
                            {
                                satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 3);
                            }
                            if (dtUrunGruplariMS.Rows[muglasiyerrow][2].ToString() == "Brüt TL")
                            {
                                satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 2);
                            }
                            if (dtUrunGruplariMS.Rows[muglasiyerrow][2].ToString() == "Koli")
                            {
                                satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 1);
                            }
                            if (dtUrunGruplariMS.Rows[muglasiyerrow][2].ToString() == "Genel TL")
                            {
                                satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 5);
                            }
                            if (dtUrunGruplariMS.Rows[muglasiyerrow][2].ToString() == "Adet")
                            {
                                satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 0);
                            }
                            // For Kg, boolnetsis totals [3Brm] and boolnet pairs ADET with ADET
                            // KG.
                            if (dtUrunGruplariMS.Rows[muglasiyerrow][2].ToString() == "Kg")
                            {
                                if (boolnetsis == true)
                                {
                                    satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 6);
                                }
                                if (boolnet == true)
                                {
                                    satis = Kutuphanem.Datatable_islem.datatable_iki_sutun_carp_alttopla(dt, 0, 6);
                                }
                            }
                        }
                        // The values are written to the last row, which is the one added for this
                        // code and target.
                        DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][3] = (hedef);
                        DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][4] = (satis);
                        try
                        {
                            // Kalan is target minus actual and can be negative.
                            DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][5] = (hedef - satis);
                        }
                        catch
                        {
                            DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][5] = (0);
                        }
                        try
                        {
                            // Realize is 0 when either value is 0 and otherwise satis / hedef *
                            // 100. For example, target 80 and actual 60 give 75.
                            if (satis == 0)
                            {
                                DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][6] = (0);
                            }
                            else
                            {
                                if (hedef == 0)
                                {
                                    DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][6] = (0);
                                }
                                else
                                {
                                    DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][6] = ((satis / hedef) * 100);
                                }

                            }
                        }
                        catch
                        {
                            DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][6] = (0);
                        }
                        DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][7] = (dtUrunGruplariMS.Rows[muglasiyerrow][2].ToString());
                        // .Date drops the time part, so the DateTime columns hold midnight of each
                        // target date.
                        DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][8] = (baslangic.Date);
                        DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][9] = (bitis.Date);
                    }
                }
                // The salesman layout ends here, and anatoplam is not looked at.
                return DTUrunGoreHedefBelirle;
            }
            else if (anatoplam == true)
            {
                string sorgu = "";
                System.Data.DataTable dtUrunGruplariMSAnaToplam = new DataTable();
                // HEDEF_TOP is read as a sixth column, index 5, and gives the target for the whole
                // row.
                sorgu = "SELECT ID,URUN_GRUP,HEDEF_TUR,TARIH_BAS,TARIH_BIT,HEDEF_TOP ";
                if (boolnet == true)
                {
                    sorgu += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',104) )) ";
                }
                if (boolnetsis == true)
                {
                    sorgu += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarihbit.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + tarihbas.ToShortDateString() + "',103) )) ";
                }
                sorgu += " AND SIRKETNO = '" + FormMenu.SirketNo + "' ";
                sorgu += " AND TAKIPTE=1 ";
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dtUrunGruplariMSAnaToplam, sorgu);
                // hedef and satis are declared once for the whole loop. A HEDEF_TUR that matches
                // no check therefore keeps satis from the previous target row, or 0 for the first.
                double hedef = 0;
                double satis = 0;
                for (int muglasiyerrow = 0; muglasiyerrow < dtUrunGruplariMSAnaToplam.Rows.Count; muglasiyerrow++)
                {
                    // Both dates default to today when Convert.ToDateTime cannot parse TARIH_BAS
                    // or TARIH_BIT.
                    DateTime baslangic = DateTime.Today;
                    DateTime bitis = DateTime.Today;
                    try
                    {
                        baslangic = Convert.ToDateTime(dtUrunGruplariMSAnaToplam.Rows[muglasiyerrow][3].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        bitis = Convert.ToDateTime(dtUrunGruplariMSAnaToplam.Rows[muglasiyerrow][4].ToString());
                    }
                    catch
                    {
                    }
                    DTUrunGoreHedefBelirle.Rows.Add();
                    DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][0] =
                    dtUrunGruplariMSAnaToplam.Rows[muglasiyerrow][1].ToString();
                    // Columns 1 and 2 hold the fixed text Toplamlar instead of a salesman code and
                    // name.
                    DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][1] = "Toplamlar";
                    DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][2] = "Toplamlar";
                    try
                    {
                        // An empty or non-numeric HEDEF_TOP makes hedef 0 instead of throwing.
                        hedef = Convert.ToDouble(dtUrunGruplariMSAnaToplam.Rows[muglasiyerrow][5].ToString());
                    }
                    catch
                    {
                        hedef = 0;
                    }
                    string sorgu2 = "";
                    //net
                    if (boolnet == true)
                    {
                        // The group's stock text is built as in the other layouts and restricts
                        // the sales to the group's stock.
                        sorgu2 = Kutuphanem.sqlsorgularım.sqloku("cumle",
                       FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP",
                       "grupadi like '" + dtUrunGruplariMSAnaToplam.Rows[muglasiyerrow][1].ToString() + "'").Replace("+", "'").Replace("_XXX_", "_" + FormMenu.SirketNo + "_").Replace("!", ",");
                    }
                    //netsis
                    if (boolnetsis == true)
                    {
                        sorgu2 = Kutuphanem.sqlsorgularım.sqloku("cumle",
                        FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP",
                        "grupadi like '" + dtUrunGruplariMSAnaToplam.Rows[muglasiyerrow][1].ToString() + "'").Replace("+", "'").Replace("!", ",");
                    }
                    // For a Nokta target the point count gets empty strings for both salesman
                    // arguments.
                    if (dtUrunGruplariMSAnaToplam.Rows[muglasiyerrow][2].ToString() == "Nokta")
                    {
                        //net
                        if (boolnet == true)
                        {
                            satis = SellaRix.logo_rapor.nokta_sayisi_getir_firma(FormMenu.SirketNo, FormMenu.BolumNo,
                            "", "", "", "", "", "", baslangic,
                            bitis, "", "", "8,7", false, sorgu2, "", "");
                        }
                        //netsis
                        if (boolnetsis == true)
                        {
                            satis = Netsis_Kutuphanesi.NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(sube,
                           "", "", "", baslangic,
                           bitis, "", "", false, sorgu2.Replace("TBL", sirket + ".DBO.TBL"), "", "");
                        }
                    }
                    else
                    {
                        string SS = "";
                        string SirketNo = FormMenu.SirketNo;
                        string NetOrnekPeriod = FormMenu.BolumNo;
                        System.Data.DataTable dt = new System.Data.DataTable();
                        if (boolnet == true)
                        {
                            SS = "select ";
                            SS = SS + "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                            SS = SS + "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                            SS = SS + "[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                            SS = SS + "[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                            SS = SS + "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                            SS = SS + "[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                            SS = SS + "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (SELECT TOP 1 WEIGHT FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";
                            SS = SS + "FROM LG_" + SirketNo + "_" + NetOrnekPeriod + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'" + baslangic.ToShortDateString() + "',104)  AND DATE_<=CONVERT(datetime,'" + bitis.ToShortDateString() + "',104) AND ";
                            SS = SS + " T1.TRCODE IN(8,3)   AND ";
                            // This boolnet query has no SALESMANREF condition, so lines from every
                            // salesman in the period and stock list count toward the total.
                            SS = SS + " STOCKREF IN (" + sorgu2 + ") AND ";
                            SS = SS + "CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51)   AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + SirketNo + "_" + NetOrnekPeriod + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + SirketNo + "_" + NetOrnekPeriod + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";
                        }
                        if (boolnetsis == true)
                        {
                            SS = "SELECT  ";
                            SS = SS + "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            SS = SS + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            SS = SS + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            SS = SS + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                            SS = SS + "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                            SS = SS + "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            SS = SS + " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                            SS = SS + " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                            SS = SS + " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            SS = SS + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                            SS = SS + "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            SS = SS + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                            SS = SS + " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                            SS = SS + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                            SS = SS + " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            SS = SS + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                            SS = SS + " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            SS = SS + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            SS = SS + " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                            SS = SS + " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM " + sirket + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";
                            SS = SS + " FROM " + sirket + ".DBO.TBLSTHAR  WITH (NOLOCK)  ,  " + sirket + ".DBO.TBLFATUIRS  WITH (NOLOCK)  ";
                            SS = SS + " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                            SS = SS + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                            SS = SS + " AND (TBLFATUIRS.SUBE_KODU IN(" + sube + "))  ";
                            SS = SS + " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                            SS = SS + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                            SS = SS + " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                            SS = SS + " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                            SS = SS + " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                            SS = SS + " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                            SS = SS + " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + sirket + ".DBO.TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                            SS = SS + " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString() + "',103) ) ";
                            // The boolnetsis query leaves out the PLA_KODU condition, so every
                            // salesman's invoices in the sube list are summed per stock code.
                            SS = SS + " AND ( TBLSTHAR.STOK_KODU IN (" + sorgu2.Replace("TBL", sirket + ".DBO.TBL") + "))";
                            SS = SS + " GROUP BY TBLSTHAR.STOK_KODU  ";
                        }
                        Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, SS);
                        // The same type-to-column mapping as the other layouts: Net TL 3, Genel TL
                        // 5, Brüt TL 2, Koli 1, Adet 0.
                        if (dtUrunGruplariMSAnaToplam.Rows[muglasiyerrow][2].ToString() == "Net TL")
                        {
                            satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 3);
                        }
                        if (dtUrunGruplariMSAnaToplam.Rows[muglasiyerrow][2].ToString() == "Genel TL")
                        {
                            satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 5);
                        }
                        if (dtUrunGruplariMSAnaToplam.Rows[muglasiyerrow][2].ToString() == "Brüt TL")
                        {
                            satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 2);
                        }
                        if (dtUrunGruplariMSAnaToplam.Rows[muglasiyerrow][2].ToString() == "Koli")
                        {
                            satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 1);
                        }
                        if (dtUrunGruplariMSAnaToplam.Rows[muglasiyerrow][2].ToString() == "Adet")
                        {
                            satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 0);
                        }
                        // For Kg, boolnetsis totals [3Brm] and boolnet pairs ADET with ADET KG, as
                        // in the other layouts.
                        if (dtUrunGruplariMSAnaToplam.Rows[muglasiyerrow][2].ToString() == "Kg")
                        {
                            if (boolnetsis == true)
                            {
                                satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 6);
                            }
                            if (boolnet == true)
                            {
                                satis = Kutuphanem.Datatable_islem.datatable_iki_sutun_carp_alttopla(dt, 0, 6);
                            }
                        }
                    }
                    // The values go to the Toplamlar row just added for this target.
                    DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][3] = (hedef);
                    DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][4] = (satis);
                    try
                    {
                        // Kalan is HEDEF_TOP minus the group's actual value and is negative once
                        // the total target is passed.
                        DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][5] = (hedef - satis);
                    }
                    catch
                    {
                        DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][5] = (0);
                    }
                    try
                    {
                        // Realize is 0 when either value is 0 and otherwise satis / hedef * 100.
                        // For example, HEDEF_TOP 1000 with actual 250 gives 25.
                        if (satis == 0)
                        {
                            DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][6] = (0);
                        }
                        else
                        {
                            if (hedef == 0)
                            {
                                DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][6] = (0);
                            }
                            else
                            {
                                DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][6] = ((satis / hedef) * 100);
                            }

                        }
                    }
                    catch
                    {
                        DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][6] = (0);
                    }
                    DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][7] = (dtUrunGruplariMSAnaToplam.Rows[muglasiyerrow][2].ToString());
                    DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][8] = (baslangic.Date);
                    // The dates are the target's own range with the time part removed, or today's
                    // date when parsing failed.
                    DTUrunGoreHedefBelirle.Rows[DTUrunGoreHedefBelirle.Rows.Count - 1][9] = (bitis.Date);
                }
                return DTUrunGoreHedefBelirle;
            }
            else
            {
                // When urunegore, satistemsilcisinegore and anatoplam are all false, the table is
                // returned with its ten columns and no rows.
                return DTUrunGoreHedefBelirle;
            }
        }
    }
}

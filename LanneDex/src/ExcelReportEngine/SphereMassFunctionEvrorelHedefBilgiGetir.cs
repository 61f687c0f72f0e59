/*
 * Implements a custom spreadsheet function that returns a single number for seven cell arguments:
 * either the sum of stored target amounts or the sum of actual sales measured against tracked
 * targets over a date range. Evaluate first turns each argument into a date, an integer code or a
 * quoted SQL list, with fallbacks when conversion fails. It then builds SQL text from those values
 * and from settings read off FormMenu, and runs it through Kutuphanem helpers. In the sales mode
 * it queries target headers, then their detail rows, then the sales lines for each detail row, and
 * adds each sales figure to the result. Any exception that escapes is shown in a message box, and
 * whatever total has built up so far is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DevExpress.Spreadsheet.Functions;
namespace LanneDex.ExcelReportEngine
{
    /// <summary>
    /// Spreadsheet function ENGINE_EVRORELHEDEFGETIR. It returns either the total of stored targets
    /// or the total of actual sales against tracked targets over a date range.
    /// </summary>
    public  class SphereMassFunctionEvrorelHedefBilgiGetir : ICustomFunction {
        /// <summary>
        /// Name returns this constant, and GetName returns it for every culture, so the formula
        /// name is the same in all locales.
        /// </summary>
        const string functionName = "ENGINE_EVRORELHEDEFGETIR";
        /// <summary>
        /// Built once in the constructor; its order sets the meaning of each index that Evaluate
        /// reads from the parameters list.
        /// </summary>
        readonly ParameterInfo[] functionParameters;
        public SphereMassFunctionEvrorelHedefBilgiGetir(){
            // Seven required value arguments, read by position in Evaluate: start date, end date,
            // mode, ST_KOD list, HEDEF_TUR code, ANA_HEDEF code, URUN_GRUP list.
            functionParameters = new ParameterInfo[] {
                new ParameterInfo(ParameterType.Value, ParameterAttributes.Required),
                new ParameterInfo(ParameterType.Value, ParameterAttributes.Required),
                new ParameterInfo(ParameterType.Value, ParameterAttributes.Required),
                new ParameterInfo(ParameterType.Value, ParameterAttributes.Required),
                new ParameterInfo(ParameterType.Value, ParameterAttributes.Required),
                new ParameterInfo(ParameterType.Value, ParameterAttributes.Required),
                new ParameterInfo(ParameterType.Value, ParameterAttributes.Required)
            };
        }
        public string Name { get { return functionName; } }
        ParameterInfo[] IFunction.Parameters { get { return functionParameters; } }
        ParameterType IFunction.ReturnType { get { return ParameterType.Value; } }
        /// <summary>
        /// Not volatile, so the spreadsheet may reuse a cached result until an argument changes,
        /// even if the underlying database rows change.
        /// </summary>
        bool IFunction.Volatile { get { return false; } }

        /// <summary>
        /// The double result is implicitly converted to a ParameterValue on return; every failure
        /// path below leaves Sonuc at the total reached so far, which is 0 if nothing was added.
        /// </summary>
        ParameterValue IFunction.Evaluate(IList<ParameterValue> parameters, EvaluationContext context){

            double Sonuc = 0;

            try
            {

                // Arguments are read by position, so this order must match the functionParameters
                // array and the order users type in the formula.
                ParameterValue BasTarih = parameters[0];
                ParameterValue BitTarih = parameters[1];
                ParameterValue Islem = parameters[2];
                ParameterValue UrunGrup = parameters[3];
                ParameterValue HedefTur = parameters[4];
                ParameterValue AnaHedef = parameters[5];
                ParameterValue UrunGrupKod = parameters[6];

                // The defaults MinValue and MaxValue stay in place when conversion throws, which
                // leaves that side of the date range open.
                DateTime Basdt = DateTime.MinValue;
                try
                {
                    if (BasTarih.IsText) {
                        // Text is parsed with Convert.ToDateTime under the current culture; date
                        // cells are read directly via DateTimeValue.
                        Basdt = Convert.ToDateTime(BasTarih.TextValue);
                    }
                    else
                    {
                        Basdt = BasTarih.DateTimeValue;
                    }
                }
                catch { }
                DateTime Bitdt = DateTime.MaxValue;
                try
                {
                    if (BitTarih.IsText)
                    {
                        Bitdt = Convert.ToDateTime(BitTarih.TextValue);
                    }
                    else
                    {
                        Bitdt = BitTarih.DateTimeValue;
                    }
                }
                catch { }

                // Mode switch: 1 sums stored targets, 2 sums actual sales for tracked targets, any
                // other value runs neither branch and returns 0. A bad or unparseable argument
                // leaves the default of 1.
                int TumHedefler = 1;
                try
                {
                    // The same range, text, numeric order is used for every integer argument
                    // below; a range argument contributes its Value's text.
                    if (Islem.IsRange)
                    {
                        TumHedefler = Convert.ToInt32(Islem.RangeValue.Value.TextValue);
                    }
                    else if (Islem.IsText)
                    {
                        TumHedefler = Convert.ToInt32(Islem.TextValue);
                    }
                    else if (Islem.IsNumeric)
                    {
                        TumHedefler = Convert.ToInt32(Islem.NumericValue);
                    }
                }
                catch { }

                // Comma-separated ST_KOD values; an empty string means no ST_KOD filter is added
                // to either query.
                string Urungrup = "";
                if (UrunGrup.IsRange)
                {
                    Urungrup = UrunGrup.RangeValue.Value.TextValue;
                     
                }
                else if (UrunGrup.IsText)
                {
                    Urungrup = UrunGrup.TextValue;
                }
                else if(UrunGrup.IsNumeric)
                {
                    Urungrup = UrunGrup.NumericValue.ToString();
                }
                if (Urungrup.Length>0)
                {
                    // Turns the list into a quoted SQL IN list, doubling single quotes first. For
                    // example A,B becomes 'A','B' and O'X becomes 'O''X'.
                    Urungrup= "'" + Urungrup.Replace("'", "''").Replace(",", "','") + "'";
                }


                // Selects the HEDEF_TUR filter: 1 to 7 each map to one fixed string below, and any
                // other value adds no HEDEF_TUR filter.
                int HedefTuru = 1;
                try
                {
                    if (HedefTur.IsRange)
                    {
                        HedefTuru = Convert.ToInt32(HedefTur.RangeValue.Value.TextValue);
                    }
                    else if (HedefTur.IsText)
                    {
                        HedefTuru = Convert.ToInt32(HedefTur.TextValue);
                    }
                    else if (HedefTur.IsNumeric)
                    {
                        HedefTuru = Convert.ToInt32(HedefTur.NumericValue);
                    }
                }
                catch { }

                // 1 adds ANA_HEDEF=1, 2 adds ANA_HEDEF=0, and any other value adds no ANA_HEDEF
                // filter.
                int SatiRepRegion =1;
                try
                {
                    if (AnaHedef.IsRange)
                    {
                        SatiRepRegion = Convert.ToInt32(AnaHedef.RangeValue.Value.TextValue);
                    }
                    else if (AnaHedef.IsText)
                    {
                        SatiRepRegion = Convert.ToInt32(AnaHedef.TextValue);
                    }
                    else if (AnaHedef.IsNumeric)
                    {
                        SatiRepRegion = Convert.ToInt32(AnaHedef.NumericValue);
                    }
                }
                catch { }

                // Comma-separated URUN_GRUP values, quoted the same way as Urungrup; empty means
                // no URUN_GRUP filter.
                string Grpkod = "";
                if (UrunGrupKod.IsRange)
                {
                    Grpkod = UrunGrupKod.RangeValue.Value.TextValue;

                }
                else if (UrunGrupKod.IsText)
                {
                    Grpkod = UrunGrupKod.TextValue;
                }
                else if (UrunGrupKod.IsNumeric)
                {
                    Grpkod = UrunGrupKod.NumericValue.ToString();
                }
                if (Grpkod.Length > 0)
                {
                    Grpkod = "'" + Grpkod.Replace("'", "''").Replace(",", "','") + "'";
                }


                // Mode 1: a single SUM over the detail table, limited to details whose header
                // matches the date, ANA_HEDEF, URUN_GRUP and HEDEF_TUR filters.
                if (TumHedefler == 1)
                {

                 
                    string sorgu1 = "  ";
                    sorgu1 += " SELECT SUM (HEDEF)  ";
                    sorgu1 +=  " FROM [" + FormMenu.SqlDatabaseName + "].[dbo].[REPORT_TBL_RAPORHEDEFDETAY] WHERE HEDEF_REF IN(SELECT ID FROM [" + FormMenu.SqlDatabaseName + "].[dbo].[REPORT_TBL_RAPORHEDEF]  ";
                    // The dates are written in with DateTime's default ToString and read back with
                    // CONVERT style 104. If Basdt is not after Bitdt, the ORs reduce to an overlap
                    // test, TARIH_BAS<=Bitdt and TARIH_BIT>=Basdt. For example, a range of 1 to 31
                    // January includes a header running from 15 January to 15 February.
                    sorgu1 += " HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + Basdt + "',104) OR TARIH_BAS<=CONVERT(datetime,'" + Bitdt + "',104) )" +
                            "  AND (TARIH_BIT>=CONVERT(datetime,'" + Basdt + "',104) OR TARIH_BIT>=CONVERT(datetime,'" + Bitdt + "',104) ))  ";
                    // These header filters sit inside the IN subquery, so they act on
                    // REPORT_TBL_RAPORHEDEF rows, not on detail rows.
                    if (SatiRepRegion == 1) { sorgu1 += " AND ANA_HEDEF=1 "; } else if (SatiRepRegion == 2) { sorgu1 += " AND ANA_HEDEF=0 "; }
                    if (Grpkod != "") { sorgu1 += " AND URUN_GRUP IN(" + Grpkod + ") "; }
                    if (HedefTuru == 1) { sorgu1 += " AND HEDEF_TUR='Net TL' "; } else if (HedefTuru == 2) { sorgu1 += " AND HEDEF_TUR='Brüt TL' "; }
                    else if (HedefTuru == 3) { sorgu1 += " AND HEDEF_TUR='Adet' "; } else if (HedefTuru == 4) { sorgu1 += " AND HEDEF_TUR='Koli' "; }
                    else if (HedefTuru == 5) { sorgu1 += " AND HEDEF_TUR='Nokta' "; }
                    else if (HedefTuru == 6) { sorgu1 += " AND HEDEF_TUR='Kg' "; }
                    else if (HedefTuru == 7) { sorgu1 += " AND HEDEF_TUR='Genel TL' "; } 
                    // Closes the IN subquery; anything appended after this filters the outer
                    // REPORT_TBL_RAPORHEDEFDETAY rows.
                    sorgu1 +=" ) ";
                    // The ST_KOD filter applies to detail rows, after the subquery has closed.
                    if (Urungrup != "") { sorgu1 += " AND ST_KOD IN (" + Urungrup + ")  "; }                 
                    DataTable dt1 = new DataTable();
                    // This overload returns a new table, unlike the overload used in mode 2, which
                    // fills a table passed in.
                    dt1 = Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(sorgu1);
                    foreach (DataRow dr1 in dt1.Rows)
                    {
                        try
                        {
                            Sonuc += Convert.ToDouble(dr1[0].ToString());
                        }
                        catch { }

                    }
                }
                else if (TumHedefler == 2)
                {
                    // The two flags choose which SQL dialect and helper calls are used for the
                    // rest of mode 2: TicariProgramTuru 1 or 2 sets logoaktif, 3 sets netsisaktif.
                    bool logoaktif = false;
                    bool netsisaktif = false;
                    if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2){logoaktif = true;  } else if (FormMenu.TicariProgramTuru == 3){ netsisaktif = true; }

                    // Collects one row per detail line with target, sales, remainder, ratio,
                    // HEDEF_TUR and dates. The function's return value comes from Sonuc, not from
                    // this table.
                    DataTable dttablo = new DataTable("hedef");
                    dttablo.Columns.Add("UrunGrubu");
                    dttablo.Columns.Add("StKodu");
                    dttablo.Columns.Add("StAdi");
                    dttablo.Columns.Add("Hedef");
                    dttablo.Columns.Add("Satis");
                    dttablo.Columns.Add("Kalan");
                    dttablo.Columns.Add("Realize");
                    dttablo.Columns.Add("Tur");
                    dttablo.Columns.Add("BaslangicTarihi");
                    dttablo.Columns.Add("BitisTarihi");
                    // Columns 3 to 6 (Hedef, Satis, Kalan, Realize) are typed as double and
                    // columns 8 and 9 as DateTime; the rest stay as strings.
                    dttablo.Columns[3].DataType = Type.GetType("System.Double");
                    dttablo.Columns[4].DataType = Type.GetType("System.Double");
                    dttablo.Columns[5].DataType = Type.GetType("System.Double");
                    dttablo.Columns[6].DataType = Type.GetType("System.Double");
                    dttablo.Columns[8].DataType = Type.GetType("System.DateTime");
                    dttablo.Columns[9].DataType = Type.GetType("System.DateTime");
                    DataTable dthedef = new DataTable();
                    // Header query: column indexes 0 to 4 (ID, URUN_GRUP, HEDEF_TUR, TARIH_BAS,
                    // TARIH_BIT) are what the loop below reads by position.
                    string sorgu = "SELECT ID,";
                    sorgu += "URUN_GRUP,HEDEF_TUR,TARIH_BAS,TARIH_BIT ";
                    if (logoaktif)
                    {
                        // Same overlap test as in mode 1; both flags append the same FROM and
                        // WHERE text.
                        sorgu += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + Basdt + "',104) OR TARIH_BAS<=CONVERT(datetime,'" + Bitdt + "',104) )" +
                            "  AND (TARIH_BIT>=CONVERT(datetime,'" + Basdt + "',104) OR TARIH_BIT>=CONVERT(datetime,'" + Bitdt + "',104) ))  ";
                    }
                    if (netsisaktif)
                    {
                        sorgu += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + Basdt + "',104) OR TARIH_BAS<=CONVERT(datetime,'" + Bitdt + "',104) )" +
                            "  AND (TARIH_BIT>=CONVERT(datetime,'" + Basdt + "',104) OR TARIH_BIT>=CONVERT(datetime,'" + Bitdt + "',104) ))  ";
                    }
                        // Only headers with TAKIPTE=1 are used in mode 2, unlike mode 1.
                        sorgu += " AND TAKIPTE=1 ";
                    if (SatiRepRegion == 1) { sorgu += " AND ANA_HEDEF=1 "; } else if (SatiRepRegion == 2) { sorgu += " AND ANA_HEDEF=0 "; }
                    if (HedefTuru == 1) { sorgu += " AND HEDEF_TUR='Net TL' "; } else if (HedefTuru == 2) { sorgu += " AND HEDEF_TUR='Brüt TL' "; }
                    else if (HedefTuru == 3) { sorgu += " AND HEDEF_TUR='Adet' "; } else if (HedefTuru == 4) { sorgu += " AND HEDEF_TUR='Koli' "; }
                    else if (HedefTuru == 5) { sorgu += " AND HEDEF_TUR='Nokta' "; }
                    else if (HedefTuru == 6) { sorgu += " AND HEDEF_TUR='Kg' "; }
                    else if (HedefTuru == 7) { sorgu += " AND HEDEF_TUR='Genel TL' "; }

                    // The URUN_GRUP filter goes on the header here. The ST_KOD filter is applied
                    // later, in the per-header detail query.
                    if (Grpkod != ""){ sorgu += " AND URUN_GRUP IN(" + Grpkod + ") "; }
                
                    // Fills dthedef in place from the header query.
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dthedef, sorgu);
                    Sonuc = 0;
                    // One pass per matching header: it loads the header's detail rows and computes
                    // a sales figure for each detail row.
                    for (int i = 0; i < dthedef.Rows.Count; i++)
                    {
                     // Today is kept as the fallback when the header dates cannot be parsed.
                     DateTime bastar = DateTime.Today;
                     DateTime bittar = DateTime.Today;
                     string sorgucum = "";
                     DataTable distok = new DataTable();
                        try
                        {
                            bastar = Convert.ToDateTime(dthedef.Rows[i][3].ToString());
                        }
                        catch { }
                        try
                        {
                            bittar = Convert.ToDateTime(dthedef.Rows[i][4].ToString());
                        }
                        catch { }
                        sorgucum = "SELECT ";
                        sorgucum += "ST_KOD,HEDEF ";
                        // Detail rows for this header, selected by HEDEF_REF = ID. Index 0 is
                        // ST_KOD and index 1 is HEDEF.
                        sorgucum += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY  WHERE   HEDEF_REF =" + dthedef.Rows[i][0].ToString() + "  ";
                        // Urungrup holds the ST_KOD list built from the fourth argument.
                        if (Urungrup != "") { sorgucum += " and ST_KOD IN(" + Urungrup + ")   "; }
                        
                        Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(distok, sorgucum);
                        double hedef = 0;
                        // hedefsatis is declared per header, not per detail row, so each detail
                        // row depends on a branch below to set it.
                        double hedefsatis = 0;
                        for (int u = 0; u < distok.Rows.Count; u++)
                        {
                            // Appends an empty row and then fills it through Rows.Count - 1, which
                            // always refers to the row just added.
                            dttablo.Rows.Add();
                            dttablo.Rows[dttablo.Rows.Count-1][0] = dthedef.Rows[i][1].ToString();
                            dttablo.Rows[dttablo.Rows.Count - 1][1] = distok.Rows[u][0].ToString();
                            if (logoaktif)
                            {
                                // The detail ST_KOD value is matched against CODE in LG_SLSMAN,
                                // for the company number parsed to an integer, and DEFINITION_ is
                                // stored as StAdi.
                                dttablo.Rows[dttablo.Rows.Count - 1][2] = Kutuphanem.sqlsorgularım.sqloku_sorgu(" SELECT DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo).ToString() + " AND ACTIVE=0 AND CODE LIKE'" + distok.Rows[u][0].ToString().Replace("'", "''") + "'", false);

                            }
                            if (netsisaktif)
                            {
                                // In the netsisaktif case, the name comes from TBLCARIPLASIYER by
                                // PLASIYER_KODU, in the database named by SirketNo.
                                dttablo.Rows[dttablo.Rows.Count - 1][2] = Kutuphanem.sqlsorgularım.sqloku_sorgu("select dbo.TRK(PLASIYER_ACIKLAMA) from " + FormMenu.SirketNo + ".DBO.TBLCARIPLASIYER where  PLASIYER_KODU LIKE'" + distok.Rows[u][0].ToString().Replace("'", "''") + "'  ", false);

                            }
                            // Throws if HEDEF is not numeric; the outer catch then ends the whole
                            // evaluation and returns the sum reached so far.
                            hedef = Convert.ToDouble(distok.Rows[u][1].ToString());
                            string sorgukomut = "";
                            if (logoaktif)
                            {
                                // Reads stored SQL text from the cumle column of
                                // ST_TABLO_RAPOR_URUNGRUP for this header's URUN_GRUP. In the
                                // text, + becomes a quote, ! becomes a comma and _XXX_ becomes
                                // _SirketNo_. For example, with SirketNo 001, LG_XXX_ITEMS becomes
                                // LG_001_ITEMS. The result is used as an IN subquery on stock
                                // references.
                                sorgukomut = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dthedef.Rows[i][1].ToString().Replace("'", "''") + "'").Replace("+", "'").Replace("_XXX_", "_" + FormMenu.SirketNo + "_").Replace("!", ",");
                            }
                            if (netsisaktif)
                            {
                                // Same lookup for netsisaktif, without the _XXX_ substitution;
                                // table names are qualified later by replacing TBL.
                                sorgukomut = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dthedef.Rows[i][1].ToString().Replace("'", "''") + "'").Replace("+", "'").Replace("!", ",");
                            }
                            // HEDEF_TUR Nokta is handled by external library calls, and all other
                            // types by the sales query below.
                            if (dthedef.Rows[i][2].ToString() == "Nokta")
                            {
                                if (logoaktif)
                                {
                                    // The detail ST_KOD value is passed twice, as both ends of a
                                    // code range, so the call covers that one code.
                                    hedefsatis =SellaRix. logo_rapor.nokta_sayisi_getir_firma(FormMenu.SirketNo, FormMenu.BolumNo, "", "", "", "", "", "", bastar, bittar, "", "", "8,7", false, sorgukomut, distok.Rows[u][0].ToString(), distok.Rows[u][0].ToString());
                                }
                                if (netsisaktif)
                                {
                                    // Here sorgukomut has each TBL replaced with SirketNo.DBO.TBL,
                                    // so its tables are read from the company database.
                                    hedefsatis =Netsis_Kutuphanesi. NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(FormMenu.BolumNo, "", "", "", bastar, bittar, "", "", false, sorgukomut.Replace("TBL", FormMenu.SirketNo + ".DBO.TBL"), distok.Rows[u][0].ToString(), distok.Rows[u][0].ToString());
                                }

                            }
                            else
                            {
                                // Firma and Bolum are put into table names such as
                                // LG_Firma_Bolum_STLINE.
                                string cumlecum = "";
                                string Firma = FormMenu.SirketNo;
                                string Bolum = FormMenu.BolumNo;
                                DataTable Dttablo = new DataTable();


                                if (logoaktif)
                                {
                                    // Column order matters: ADET, KOLİ, BRÜT TUTAR, NET TUTAR,
                                    // KDV, GENEL TOPLAM and ADET KG land at indexes 0 to 6, which
                                    // the HEDEF_TUR mapping below uses.
                                    cumlecum = "select ";
                                    cumlecum += "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + Firma + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + Firma + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + Firma + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)" +
                                "ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";

                                // KOLİ: for the listed SPECODE items it is AMOUNT when UINFO1 is
                                // 1, otherwise AMOUNT/CONVFACT1. For other items it is
                                // AMOUNT*UINFO1*UINFO2/CONVFACT2; for example, 36 with CONVFACT2
                                // 12 gives 3. The same negation applies.
                                cumlecum += "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + Firma + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + Firma + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + Firma + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)" +
                                "ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + Firma + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + Firma + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";

                                cumlecum += "[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                                cumlecum += "[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                cumlecum += "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                                // GENEL TOPLAM adds the signed VATMATRAH and the signed VATAMNT.
                                cumlecum += "[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                                cumlecum += "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + Firma + "_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (SELECT TOP 1 WEIGHT FROM LG_" + Firma + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)" +
                                "ELSE (SELECT TOP 1 WEIGHT FROM LG_" + Firma + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";

                                // Limited to this header's own TARIH_BAS and TARIH_BIT, not the
                                // function's date arguments. They are written with
                                // ToShortDateString under the current culture and read back with
                                // style 104.
                                cumlecum += "FROM LG_" + Firma + "_" + Bolum + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'" + bastar.ToShortDateString() + "',104)  AND DATE_<=CONVERT(datetime,'" + bittar.ToShortDateString() + "',104) AND ";
                                cumlecum += " T1.TRCODE IN(8,3) AND ";
                                // Only stock lines whose STOCKREF is returned by the stored
                                // URUN_GRUP query are counted.
                                cumlecum += " STOCKREF IN (" + sorgukomut + ") AND ";
                                // Only lines whose SALESMANREF belongs to an LG_SLSMAN row with
                                // CODE LIKE the detail ST_KOD value are counted.
                                cumlecum += "SALESMANREF IN(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE FIRMNR=" + Convert.ToInt16(Firma).ToString() + " AND CODE LIKE '" + distok.Rows[u][0].ToString().Replace("'", "''") + "' )AND ";
                                // The ORDER BY only orders rows; the totals below are the same in
                                // any order.
                                cumlecum += "CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51)   AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + Firma + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + Firma + "_" + Bolum + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + Firma + "_" + Bolum + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + Firma + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";

                                }
                                if (netsisaktif)
                                {
                                    // Netsis query with columns Adet, Koli, Brüt, Net, KdvTut,
                                    // GenelTut and 3Brm at indexes 0 to 6, grouped so there is one
                                    // row per stock code.
                                    cumlecum = "SELECT  ";
                                    // Sign factor: with the WHERE filter below, FTIRSIP 1 with
                                    // TIPI 4 or 5 gives -1, other FTIRSIP 1 rows give +1, and
                                    // FTIRSIP 2 rows with TIPI 4 or 5 fall to ELSE and give -1.
                                    cumlecum += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    cumlecum += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    cumlecum += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    cumlecum += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                    // Quantity is STHAR_GCMIK, except that a zero quantity with
                                    // STHAR_HTUR 'E' counts as 1.
                                    cumlecum += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                                    cumlecum += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    cumlecum += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    cumlecum += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                    cumlecum += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                    cumlecum += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                    // Koli divides the signed quantity by PAYDA_1/PAY_1, where
                                    // null or zero values count as 1. For example, PAYDA_1 12 and
                                    // PAY_1 1 turn 24 units into 2.
                                    cumlecum += " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM " + FormMenu.SirketNo + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";

                                    cumlecum += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    cumlecum += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    cumlecum += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                    cumlecum += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                    cumlecum += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                                    cumlecum += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    cumlecum += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    cumlecum += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                    cumlecum += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                    cumlecum += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                                    cumlecum += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    cumlecum += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    cumlecum += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    cumlecum += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                    cumlecum += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                                    cumlecum += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    cumlecum += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    cumlecum += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                    cumlecum += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                    cumlecum += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                                    cumlecum += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    cumlecum += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    cumlecum += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                    cumlecum += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                    // 3Brm uses PAYDA2/PAY2 the same way; this column, at index 6,
                                    // is the one summed for Kg in the netsisaktif case.
                                    cumlecum += " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM " + FormMenu.SirketNo + ".DBO.TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";
                                    cumlecum += " FROM " + FormMenu.SirketNo + ".DBO.TBLSTHAR  WITH (NOLOCK)  ,  " + FormMenu.SirketNo + ".DBO.TBLFATUIRS  WITH (NOLOCK)  ";
                                    cumlecum += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                                    cumlecum += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";

                                    // BolumNo is put in as-is inside IN(), so it may hold one
                                    // branch code or a comma-separated list.
                                    cumlecum += " AND (TBLFATUIRS.SUBE_KODU IN(" + FormMenu.BolumNo + "))  ";
                                    cumlecum += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";

                                    cumlecum += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                    cumlecum += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                                    cumlecum += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                                    cumlecum += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                                    // Only FTIRSIP 1 rows, and FTIRSIP 2 rows with TIPI 4 or 5,
                                    // reach the sums.
                                    cumlecum += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                                    // Excludes stock whose DEPO_KODU is 20 or 21 in TBLSTSABIT.
                                    cumlecum += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM " + FormMenu.SirketNo + ".DBO.TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                                    // Dates are built as day-month-year and read with CONVERT
                                    // style 103, using the header's own dates.
                                    cumlecum += " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + bastar.Day.ToString() + "-" + bastar.Month.ToString() + "-" + bastar.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + bittar.Day.ToString() + "-" + bittar.Month.ToString() + "-" + bittar.Year.ToString() + "',103) ) ";
                                    // Matches invoices whose PLA_KODU is LIKE the detail ST_KOD
                                    // value, with quotes doubled.
                                    cumlecum += " AND ( TBLFATUIRS.PLA_KODU LIKE'" + distok.Rows[u][0].ToString().Replace("'", "''") + "'  )  ";

                                    cumlecum += " AND ( TBLSTHAR.STOK_KODU IN (" + sorgukomut.Replace("TBL", FormMenu.SirketNo + ".DBO.TBL") + "))";
                                    // Grouping by stock code gives several rows, so the totals are
                                    // taken later by summing columns across Dttablo.
                                    cumlecum += " GROUP BY TBLSTHAR.STOK_KODU  ";

                                }
                                // Runs whichever query was built; with neither flag set, cumlecum
                                // is empty.
                                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(Dttablo, cumlecum);

                                // HEDEF_TUR picks a column by index: Net TL is 3, Brüt TL is 2,
                                // Koli is 1, Adet is 0 and Genel TL is 5. Reordering the SELECT
                                // columns above would change these results.
                                if (dthedef.Rows[i][2].ToString() == "Net TL")
                                {
                                    hedefsatis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(Dttablo, 3);
                                }
                                if (dthedef.Rows[i][2].ToString() == "Brüt TL")
                                {
                                    hedefsatis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(Dttablo, 2);
                                }
                                if (dthedef.Rows[i][2].ToString() == "Koli")
                                {
                                    hedefsatis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(Dttablo, 1);
                                }
                                if (dthedef.Rows[i][2].ToString() == "Adet")
                                {
                                    hedefsatis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(Dttablo, 0);
                                }
                                if (dthedef.Rows[i][2].ToString() == "Genel TL")
                                {
                                    hedefsatis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(Dttablo, 5);
                                }
                                // For Kg, netsisaktif sums column 6 (3Brm), while logoaktif sums
                                // ADET times ADET KG row by row. For example, rows 10 by 2.5 and 4
                                // by 1 give 29.
                                if (dthedef.Rows[i][2].ToString() == "Kg")
                                {
                                    if (netsisaktif)
                                    {
                                        hedefsatis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(Dttablo, 6);
                                    }
                                    if (logoaktif)
                                    {
                                        hedefsatis = Kutuphanem.Datatable_islem.datatable_iki_sutun_carp_alttopla(Dttablo, 0,6);
                                    }
                                    
                                }

                            }


                            // hedef and hedefsatis are written to the typed Hedef and Satis
                            // columns.
                            dttablo.Rows[dttablo.Rows.Count - 1][3] = hedef;
                            dttablo.Rows[dttablo.Rows.Count - 1][4] = hedefsatis;
                            try
                            {
                                // Kalan is target minus sales; for example, hedef 200 and
                                // hedefsatis 150 give 50.
                                dttablo.Rows[dttablo.Rows.Count - 1][5] = hedef - hedefsatis;
                            }
                            catch
                            {
                                dttablo.Rows[dttablo.Rows.Count - 1][5] = 0;
                                      
                            }
                            try
                            {
                                // Realize is sales as a percentage of target, set to 0 when either
                                // value is zero so no division by zero happens. For example, 150
                                // of 200 gives 75.
                                if (hedefsatis == 0) { dttablo.Rows[dttablo.Rows.Count - 1][6] = 0;}else if (hedef == 0) { dttablo.Rows[dttablo.Rows.Count - 1][6] = 0;}else{  dttablo.Rows[dttablo.Rows.Count - 1][6] = (hedefsatis / hedef) * 100;}
                            }
                            catch{ dttablo.Rows[dttablo.Rows.Count - 1][6] = 0; }

                            // The HEDEF_TUR text and the header dates, as short date strings, go
                            // into the Tur and date columns.
                            dttablo.Rows[dttablo.Rows.Count - 1][7] = dthedef.Rows[i][2].ToString();
                            dttablo.Rows[dttablo.Rows.Count - 1][8] = bastar.ToShortDateString();
                            dttablo.Rows[dttablo.Rows.Count - 1][9] = bittar.ToShortDateString();

                            // The function result in mode 2 is the plain sum of hedefsatis over
                            // every detail row of every matching header; targets are not included.
                            Sonuc += hedefsatis;

                        }
                    }
                   
                }
          
            }
            catch (Exception h1)
            {
                // Any exception, including a conversion or SQL failure, is shown as a message box
                // and stops the loops. Evaluation then continues to the return with the partial
                // sum.
                FormMesaj.ShowBox(h1.ToString(), "Hata", 999, FormMesaj.MesajTuru.Hata);
            }
            return Sonuc;
        }
        /// <summary>
        /// Ignores the culture and returns the same constant that Name uses.
        /// </summary>
        string IFunction.GetName(System.Globalization.CultureInfo culture)
        {
            return functionName;
        }
        
    }
}

/*
 * Builds a profitability report, one row per sales stock line from a Logo-style database within a
 * date range. A single SQL string joins customer, salesman, invoice, item, special-code and price
 * data onto each line. For every returned line, a unit cost is chosen by `hesaplamasekli`. Mode 0
 * uses per-user FIFO layers kept in `TBL_RAPOR_FIFOTEMP`, mode 1 uses the last purchase price and
 * mode 2 uses a defined price-list price. Profit and margin are then computed and copied into a
 * typed `DataTable`. The temp table is cleared for the active user at the start, filled lazily per
 * item, and its `KALAN` values are drawn down as sales rows are processed in date-descending
 * order.
 */
using DevExpress.XtraEditors;
using SeltaNo;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.OzelRaporGelistirme
{
    public partial class FormOzelRaporGoruntuleyici : XtraForm
    {
        /// <summary>
        /// `Ambarlar` is spliced into SQL `IN (...)` lists, so it must be a comma-separated list of
        /// warehouse numbers; an empty string means no warehouse filter. `EkstokSorgu` is a raw
        /// `WHERE` condition on the items table, skipped when empty or null. `MasraflarDusulsun`
        /// adds distributed expenses to entry unit costs. `hesaplamasekli` picks the cost method
        /// (0, 1 or 2); any other value leaves cost at zero. Returns null after showing a message
        /// if anything throws outside the inner catches.
        /// </summary>
        public static DataTable KarlilikAnaliziRaporlaLogo(string Ambarlar, DateTime tarihbas,DateTime tarihbit, string EkstokSorgu,bool MasraflarDusulsun,int hesaplamasekli)
        {
            try
            {
                DateTime baslangic = DateTime.Now;
               
                    DataTable RaporTablosu = new DataTable();

                    // The column order here must match the positional values passed to
                    // `RaporTablosu.Rows.Add` at the end of the loop: 26 values, from customer
                    // code through unit cost without expense. Adding or moving a column means
                    // changing both places together.
                    RaporTablosu.Columns.Add("Cari Kodu");
                    RaporTablosu.Columns.Add("Cari Ünvanı");
                    RaporTablosu.Columns.Add("Satış Temsilcisi");
                    RaporTablosu.Columns.Add("Belge Tarihi", Type.GetType("System.DateTime"));
                    RaporTablosu.Columns.Add("Belge No");
                    RaporTablosu.Columns.Add("Malzeme Kodu");
                    RaporTablosu.Columns.Add("Malzeme Açıklaması");
                    RaporTablosu.Columns.Add("MiktarAnaBrm", Type.GetType("System.Double"));
                    RaporTablosu.Columns.Add("Brüt Tutar", Type.GetType("System.Double"));
                    RaporTablosu.Columns.Add("Net Tutar", Type.GetType("System.Double"));
                    RaporTablosu.Columns.Add("İsk Tutar", Type.GetType("System.Double"));
                    RaporTablosu.Columns.Add("Kdv Tutar", Type.GetType("System.Double"));
                    RaporTablosu.Columns.Add("Genel Tutar", Type.GetType("System.Double"));
                    RaporTablosu.Columns.Add("Maliyet", Type.GetType("System.Double"));
                    RaporTablosu.Columns.Add("Kar", Type.GetType("System.Double"));
                    RaporTablosu.Columns.Add("Karlılık", Type.GetType("System.Double"));
                    RaporTablosu.Columns.Add("Adet Maliyet", Type.GetType("System.Double"));
                    RaporTablosu.Columns.Add("Faturadaki Net Fiyat", Type.GetType("System.Double"));
                    RaporTablosu.Columns.Add("RaporAciklamasi");
                    RaporTablosu.Columns.Add("Malzeme ÖzelKod1");
                    RaporTablosu.Columns.Add("Malzeme ÖzelKod2");
                    RaporTablosu.Columns.Add("Malzeme ÖzelKod3");
                    RaporTablosu.Columns.Add("Malzeme ÖzelKod4");
                    RaporTablosu.Columns.Add("Malzeme ÖzelKod5");
                    RaporTablosu.Columns.Add("Adet Masraf", Type.GetType("System.Double"));
                    RaporTablosu.Columns.Add("Adet Maliyet MasrafHaric", Type.GetType("System.Double"));
                // Restricts the main query to `TRCODE` 8 and 7, which the `FATURATURU` expression
                // labels sales documents and retail sales slips.
                string EkTipFiltre = "8,7";
                string SQL_Sorgulari = "";
                // Every descriptive field is a correlated `TOP 1` subquery against the company
                // tables, read `WITH(NOLOCK)`. Table names are built from `FormMenu.SirketNo` and
                // `FormMenu.BolumNo`, so both must hold the exact number fragments used in the
                // table names. `STOCKREF` is selected so the FIFO entry query can filter on it
                // later.
                SQL_Sorgulari = "select T1.STOCKREF,[CARIKODU]=(SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                    SQL_Sorgulari = SQL_Sorgulari + "[CARIISMI] =(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                    SQL_Sorgulari = SQL_Sorgulari + "[TICARIISLEMGRUBU]=(SELECT TOP 1 TRADINGGRP FROM LG_" + FormMenu.SirketNo + "_CLCARD WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF),";
                    SQL_Sorgulari = SQL_Sorgulari + "[SATICI]=(SELECT TOP 1 DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF),";
                    // Maps the transaction code to a readable document type: 8 is a sales
                    // document, 3 a sales return and 7 a retail sales slip; anything else becomes
                    // 'DİĞER'.
                    SQL_Sorgulari = SQL_Sorgulari + "[FATURATURU]=CASE WHEN TRCODE IN(8) THEN 'Satış Belgesi' WHEN  TRCODE IN(3) THEN 'Satış İade Belgesi' WHEN TRCODE IN (7) THEN 'Perakende Satış Fişi' ELSE 'DİĞER' END,";
                    SQL_Sorgulari = SQL_Sorgulari + " [FATURATARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                    SQL_Sorgulari = SQL_Sorgulari + " [TARIH]=(T1.DATE_),";
                    SQL_Sorgulari = SQL_Sorgulari + "[FATURANO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                    SQL_Sorgulari = SQL_Sorgulari + "[MALZEMEKODU]= (SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF),";
                    SQL_Sorgulari = SQL_Sorgulari + "[MALZEMEACIKLAMASI] = (SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF),";
                    SQL_Sorgulari = SQL_Sorgulari + "[MIKTARANABRM]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari +") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                    // Money columns follow the same sign rule: `TRCODE` 2 or 3 flips the sign so
                    // returns reduce totals.
                    SQL_Sorgulari = SQL_Sorgulari + "[BRUT]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                    // Discount is gross minus VAT base. For example, `TOTAL` 100 and `VATMATRAH`
                    // 90 give 10.
                    SQL_Sorgulari = SQL_Sorgulari + "[ISKTUTARI] =CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END-CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                    SQL_Sorgulari = SQL_Sorgulari + "[NET]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                    SQL_Sorgulari = SQL_Sorgulari + "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                    // Grand total is VAT base plus VAT. For example, 90 + 16.2 gives 106.2, both
                    // with the sign rule applied.
                    SQL_Sorgulari = SQL_Sorgulari + "[GENELTOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END, ";
                    SQL_Sorgulari = SQL_Sorgulari + "[ACIKLAMA]=(SELECT TOP 1 GENEXP1+' '+GENEXP2+' '+GENEXP3+' '+GENEXP4 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                    SQL_Sorgulari = SQL_Sorgulari + "[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 ), ";
                    SQL_Sorgulari = SQL_Sorgulari + "[IRSALIYETARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF),";
                    SQL_Sorgulari = SQL_Sorgulari + "[IRSALIYENO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF), ";
                    // `SirketNo` is converted to `Int16` so the `FIRMNR` comparison uses the plain
                    // number, e.g. "001" becomes 1. A non-numeric `SirketNo` throws a
                    // `FormatException` here and the outer catch returns null.
                    SQL_Sorgulari = SQL_Sorgulari + "[AMBAR]=(SELECT TOP 1 NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIWHOUSE WITH (NOLOCK) WHERE NR=T1.SOURCEINDEX AND FIRMNR=" + Convert.ToInt16(FormMenu.SirketNo).ToString() + "), ";
                    SQL_Sorgulari = SQL_Sorgulari + "[IRSALIYEACIKLAMA]=(SELECT TOP 1  GENEXP1+' '+GENEXP2+' '+GENEXP3+' '+GENEXP4 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF), ";
                    SQL_Sorgulari = SQL_Sorgulari + "[MALGRUPADI]=(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 4) AND (SPECODETYPE = 0) AND SPECODE=(SELECT STGRPCODE    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )), ";
                    SQL_Sorgulari = SQL_Sorgulari + "[OZELKOD ACIKLAMA2]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE2 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP2 =1 ), ";
                    SQL_Sorgulari = SQL_Sorgulari + "[OZELKOD ACIKLAMA3]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE3 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP3 =1 ), ";
                    SQL_Sorgulari = SQL_Sorgulari + "[OZELKOD ACIKLAMA4]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE4 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP4 =1 ), ";
                    SQL_Sorgulari = SQL_Sorgulari + "[OZELKOD ACIKLAMA5]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE5 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP5 =1 ), ";
                    SQL_Sorgulari = SQL_Sorgulari + "[CARPANI3]=(SELECT TOP 1 (CONVFACT2 /( CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END ) ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=3 AND ITEMREF=T1.STOCKREF  ORDER BY RECSTATUS DESC),";
                    SQL_Sorgulari = SQL_Sorgulari + "[BIRIMSETITERS]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari +") THEN 1 ELSE 0 END ,";
                    SQL_Sorgulari = SQL_Sorgulari + "[BARKOD1]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITEMREF IN(T1.STOCKREF) ),";
                    SQL_Sorgulari = SQL_Sorgulari + "[BARKOD2]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=2 AND ITEMREF IN(T1.STOCKREF) ), ";
                    SQL_Sorgulari = SQL_Sorgulari + "[SFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE  (SELECT VAT FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )  WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=T1.STOCKREF) AND PTYPE=2 AND ACTIVE=0),";
                    // Price-list price for `PTYPE`=1 with `ACTIVE`=0, used by mode 2. When
                    // `INCVAT` is 1, the price is divided by 1.01, 1.08 or 1.18 for item VAT 1, 8
                    // or 18 (any other VAT divides by 1). For example, 118 with VAT 18 becomes
                    // 100.
                    SQL_Sorgulari = SQL_Sorgulari + "[AFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE (SELECT VAT FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=T1.STOCKREF) AND PTYPE=1 AND ACTIVE=0),";
                    // Latest `TRCODE` 1 line for the item by `LOGICALREF`, reduced to a unit
                    // price. `VATMATRAH` is divided by amount and then by `UINFO1*UINFO2`, with
                    // zeros replaced by 1; for example 240 / 2 / 12 gives 10. This subquery has no
                    // date limit. Mode 1 uses it only as a fallback.
                    SQL_Sorgulari = SQL_Sorgulari + "[SONALISFIYAT]=(SELECT TOP 1  [FIYAT]=(VATMATRAH /CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END /CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END ) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE TRCODE IN(1) AND LINETYPE=0  AND STOCKREF=T1.STOCKREF  ";
                    if (Ambarlar != "")
                    {
                        // The same warehouse list limits the fallback purchase lookup, so the
                        // price comes from the warehouses being reported.
                        SQL_Sorgulari = SQL_Sorgulari + " AND SOURCEINDEX IN (" + Ambarlar + ")  ";
                    }
                    SQL_Sorgulari = SQL_Sorgulari + " ORDER BY LOGICALREF DESC )   ";
                    // Dates are written as day-month-year and parsed with SQL Server style 103.
                    // For example, day 5 of month 3 becomes '5-3-' plus the year. Both ends
                    // compare against `DATE_` as a date at midnight, so `tarihbit` includes lines
                    // stamped at midnight of that day only.
                    SQL_Sorgulari = SQL_Sorgulari + " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime, '" + tarihbas.Date.Day.ToString() + "-" + tarihbas.Date.Month.ToString() + "-" + tarihbas.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime, '" + tarihbit.Date.Day.ToString() + "-" + tarihbit.Date.Month.ToString() + "-" + tarihbit.Date.Year.ToString() + "',103) ";
                    if (EkTipFiltre != "")
                    {
                        SQL_Sorgulari = SQL_Sorgulari + " AND T1.TRCODE IN(" + EkTipFiltre + ")  ";
                    }
                    if (Ambarlar != "")
                    {
                        SQL_Sorgulari = SQL_Sorgulari + " AND SOURCEINDEX IN(" + Ambarlar + ")  ";
                    }
                    // A null `EkstokSorgu` passes the first test but is stopped by the second, so
                    // only a non-empty condition is appended as an item subquery filter.
                    if (EkstokSorgu != "")
                    {
                        if (EkstokSorgu != null)
                        {
                            SQL_Sorgulari = SQL_Sorgulari + " AND T1.STOCKREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE " + EkstokSorgu + " )";
                        }
                    }
                    // Drops cancelled lines and `LINETYPE` 2, and excludes the listed transaction
                    // codes.
                    SQL_Sorgulari = SQL_Sorgulari + " AND CANCELLED=0   AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND LINETYPE <>2  ";
                   
                    // Newest lines come first. For each item, the first row processed is therefore
                    // its latest sale, and that row's date bounds the FIFO entry query built for
                    // the item.
                    SQL_Sorgulari = SQL_Sorgulari + "  ORDER BY DATE_ DESC , STFICHEREF DESC ";

                DataTable dt = new DataTable();
                // Fills `dt` with the result. The loop below reads columns by the aliases given in
                // the query, so renaming an alias there breaks the matching lookup here.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, SQL_Sorgulari,true);
                using (SeltaNo.OtomasyonSistemleriEntities entities = new SeltaNo.OtomasyonSistemleriEntities())
                {

                    // Temp FIFO rows are keyed by the active user's name. Deleting them first
                    // makes each run start with no layers, so layers built by an earlier run never
                    // leak into this one.
                    var rr = entities.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi).OrderBy(gir => gir.TARIH).ToList();
                    entities.TBL_RAPOR_FIFOTEMP.RemoveRange(rr);
                    entities.SaveChanges();
                    
                    // One report row is produced per returned line. The `entities` context stays
                    // open for the whole loop so FIFO layers persist between rows of the same
                    // item.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // `MalzemeRefNo` is later inserted unquoted into an `IN` list. It is the
                        // numeric `STOCKREF` of the line.
                        string MalzemeRefNo = dt.Rows[i]["STOCKREF"].ToString();
                        string MalzemeKodu = dt.Rows[i]["MALZEMEKODU"].ToString();
                        string MalzemeAdi = dt.Rows[i]["MALZEMEACIKLAMASI"].ToString();
                        string CariKodu = dt.Rows[i]["CARIKODU"].ToString();
                        string CariAdi = dt.Rows[i]["CARIISMI"].ToString();
                        string BelgeNo = dt.Rows[i]["FATURANO"].ToString();                        
                        string ExticaredAciklama1 = dt.Rows[i]["OZELKOD ACIKLAMA1"].ToString();
                        string ExticaredAciklama2 = dt.Rows[i]["OZELKOD ACIKLAMA2"].ToString();
                        string ExticaredAciklama3 = dt.Rows[i]["OZELKOD ACIKLAMA3"].ToString();
                        string ExticaredAciklama4 = dt.Rows[i]["OZELKOD ACIKLAMA4"].ToString();
                        string ExticaredAciklama5 = dt.Rows[i]["OZELKOD ACIKLAMA5"].ToString();
                        string SaticiAdi = dt.Rows[i]["SATICI"].ToString();
                        // If `TARIH` is null or unparsable, the date stays `MinValue`. In mode 0
                        // the entry query then asks for entries up to that earliest date and finds
                        // none.
                        DateTime BelgeTarihi = DateTime.MinValue;
                        try
                        {
                            BelgeTarihi = Convert.ToDateTime(dt.Rows[i]["TARIH"].ToString());
                        }
                        catch { }
                        // Each numeric field uses the same pattern: null becomes "",
                        // `Convert.ToDecimal` throws `FormatException`, and the empty catch leaves
                        // the value at 0.
                        decimal Net = 0;
                        try
                        {
                            Net = Convert.ToDecimal(dt.Rows[i]["NET"].ToString());
                        }
                        catch { }
                        decimal Brut = 0;
                        try
                        {
                            Brut = Convert.ToDecimal(dt.Rows[i]["BRUT"].ToString());
                        }
                        catch { }
                        decimal IskontoTutari = 0;
                        try
                        {
                            IskontoTutari = Convert.ToDecimal(dt.Rows[i]["ISKTUTARI"].ToString());
                        }
                        catch { }
                        decimal Kdv = 0;
                        try
                        {
                            Kdv = Convert.ToDecimal(dt.Rows[i]["KDV"].ToString());
                        }
                        catch { }
                        decimal GenelToplam = 0;
                        try
                        {
                            GenelToplam = Convert.ToDecimal(dt.Rows[i]["GENELTOPLAM"].ToString());
                        }
                        catch { }
                        decimal Miktar = 0;
                        try
                        {
                            Miktar = Convert.ToDecimal(dt.Rows[i]["MIKTARANABRM"].ToString());
                        }
                        catch { }
                        string FifoHesapAciklama = "";
                        decimal Maliyet = 0;
                        decimal AdetMasraf = 0;
                        decimal SatisMasrafsiz = 0;
                        //Karlılık Kısmı Başlangıç
                        if (hesaplamasekli == 0) //fifo algoritma ile hesapla
                        {
                            // Layers are built only once per item per run. Later sales rows of the
                            // same item reuse the existing layers, whose `KALAN` was already
                            // reduced by earlier (newer) sales.
                            var rapcheck = entities.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == MalzemeKodu).OrderBy(gir => gir.TARIH).ToList();
                            if (rapcheck.Count <= 0)
                            {

                                // Entry query: stock lines with `TRCODE` 1, 14, 13 or 50 for this
                                // item, not cancelled, `LINETYPE` not 4 or 2. They are limited to
                                // dates up to this sale's date and to the same warehouses, newest
                                // first. Quantity and money use the same expressions as the sales
                                // query.
                                string GirisSorgu = "";
                                GirisSorgu = "select [CARIKODU]=(SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                                GirisSorgu = GirisSorgu + "[CARIISMI] =(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                                GirisSorgu = GirisSorgu + "[SATICI]=(SELECT TOP 1 DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF),";
                                // Labels 1 as a purchase document and 6 as a purchase return;
                                // other codes become 'DİĞER'.
                                GirisSorgu = GirisSorgu + "[FATURATURU]=CASE WHEN TRCODE IN(1) THEN 'Alım Belgesi' WHEN  TRCODE IN(6) THEN 'Alım İade Belgesi' Else 'DİĞER' END,";
                                GirisSorgu = GirisSorgu + "[FATURATARIHI]=(T1.DATE_),";
                                GirisSorgu = GirisSorgu + "[FATURANO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";                              
                                GirisSorgu = GirisSorgu + "[MIKTARANABRM]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari +") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";

                                // For entries only `TRCODE` 6 flips the sign of gross, discount,
                                // net and VAT.
                                GirisSorgu = GirisSorgu + "[BRUT]= CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END,";
                                GirisSorgu = GirisSorgu + "[MALZEMEADI]=(SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ),";
                                GirisSorgu = GirisSorgu + "[ISKTUTARI] =CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END-CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                GirisSorgu = GirisSorgu + "[NET]= CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                GirisSorgu = GirisSorgu + "[KDV]= CASE WHEN TRCODE NOT IN (6) THEN VATAMNT ELSE VATAMNT*-1 END,";                               
                                GirisSorgu = GirisSorgu + "[IRSALIYETARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF),";
                                GirisSorgu = GirisSorgu + "[IRSALIYENO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF) ";
                                GirisSorgu = GirisSorgu + "FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where ";
                                GirisSorgu = GirisSorgu + " T1.TRCODE IN(1,14,13,50) AND CANCELLED=0  AND T1.LINETYPE  NOT IN(4,2) AND T1.STOCKREF IN (" + MalzemeRefNo + ") ";
                                // `BelgeTarihi` is the latest sale date for this item because of
                                // the main sort, so entries dated after it are never loaded.
                                GirisSorgu = GirisSorgu + " AND T1.DATE_<= CONVERT(DATETIME,'" + BelgeTarihi.Day.ToString() + "-" + BelgeTarihi.Month.ToString() + "-" + BelgeTarihi.Year.ToString() + "',103) ";
                                if (Ambarlar != "")
                                {
                                    GirisSorgu = GirisSorgu + " AND SOURCEINDEX IN(" + Ambarlar + ")  ";
                                }
                                GirisSorgu = GirisSorgu + " ORDER BY DATE_ DESC ";

                                DataTable dtgiris = new DataTable();
                                SellaRix.data_table_islem.data_tablo_doldur_sql_d_source_met(dtgiris, GirisSorgu, false);
                                // Each entry line becomes a temp layer carrying its quantity as
                                // both `GIRIS` and remaining `KALAN`. The layer's price is net
                                // unit price plus any distributed expense per unit.
                                for (int j = 0; j < dtgiris.Rows.Count; j++)
                                {
                                    decimal GirisMiktar = 0;
                                    try
                                    {
                                        GirisMiktar = Convert.ToDecimal(dtgiris.Rows[j]["MIKTARANABRM"].ToString());
                                    }
                                    catch { }
                                    decimal GirisNet = 0;
                                    try
                                    {
                                        GirisNet = Convert.ToDecimal(dtgiris.Rows[j]["NET"].ToString());
                                    }
                                    catch { }
                                    decimal GirisNetBirimFiyat = 0;

                                    try
                                    {
                                        // A zero `GirisMiktar` throws `DivideByZeroException`. The
                                        // catch leaves the unit price at 0, which sends the line
                                        // into the zero-price merge branch below.
                                        GirisNetBirimFiyat = GirisNet / GirisMiktar;
                                    }
                                    catch { }

                                    decimal GirisMasrafFiyat = 0;
                                    // The expense per unit is the sum of `Masraf` from
                                    // `MasrafDagilimTablosu` rows matching company, entry invoice
                                    // number and item code, each divided by the entry quantity.
                                    // For example, 50 spread over 10 units adds 5. This division
                                    // is not wrapped in a try, so a zero quantity with matching
                                    // rows reaches the outer catch.
                                    if (MasraflarDusulsun == true)
                                    {
                                       

                                        //giriş faturasının masraflarını bul
                                        string girisfaturano = dtgiris.Rows[j]["FATURANO"].ToString();
                                        var dagilimlistesi = entities.MasrafDagilimTablosu.Where(mas => mas.Sirket == FormMenu.SirketNo && mas.FaturaNo == girisfaturano && mas.MalzemeKodu == MalzemeKodu);
                                        foreach (var item in dagilimlistesi.ToList())
                                        {
                                            GirisMasrafFiyat += (decimal)item.Masraf / GirisMiktar;
                                        }

                                    }

                                    // Fallback date used when the entry date is null or
                                    // unparsable. The temp row and any merge lookup then use it as
                                    // `TARIH`.
                                    DateTime tarihgiris = Convert.ToDateTime("01-01-1990");
                                    try
                                    {
                                        tarihgiris = Convert.ToDateTime(dtgiris.Rows[j]["FATURATARIHI"].ToString());
                                    }
                                    catch { }
                                    string fisno = dtgiris.Rows[j]["FATURANO"].ToString();

                                    // A zero unit price, such as free goods or a zero quantity, is
                                    // folded into an existing layer of the same item, invoice
                                    // number, user and date, if one is already stored.
                                    if (GirisNetBirimFiyat == 0)
                                    {
                                        //fifo stocgun üstüne masrafsiz adet ekle
                                        var fifodb = entities.TBL_RAPOR_FIFOTEMP.FirstOrDefault(f => f.STOKKODU == MalzemeKodu && f.FISNO == fisno && f.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && f.TARIH == tarihgiris);

                                        if (fifodb != null)
                                        {
                                            // Merging free units lowers the layer's average price
                                            // while keeping its total value. For example, 10 units
                                            // at 5 plus 5 free give 5 × 10 / 15 ≈ 3.333 over 15
                                            // units. Price must be updated before `GIRIS` grows,
                                            // since the formula reads the old `GIRIS`.
                                            fifodb.NETFIYAT = fifodb.NETFIYAT * fifodb.GIRIS / (fifodb.GIRIS + GirisMiktar);
                                            fifodb.GIRIS = fifodb.GIRIS + GirisMiktar;
                                            fifodb.KALAN = fifodb.KALAN + GirisMiktar;
                                            entities.SaveChanges();
                                        }
                                        else
                                        {
                                            TBL_RAPOR_FIFOTEMP frapor = new TBL_RAPOR_FIFOTEMP();
                                            frapor.STOKKODU = MalzemeKodu;
                                            frapor.FISNO = fisno;
                                            frapor.GIRIS = GirisMiktar;
                                            frapor.KALAN = GirisMiktar;
                                            frapor.KULLANICI = FormMenu.AktifKullanici.KullaniciAdi;
                                            // `NETFIYAT` is the cost used by the FIFO draw.
                                            // `MASRAF` and `MASRAFHARICNET` keep its two parts so
                                            // the report can show expense per unit separately.
                                            frapor.NETFIYAT = GirisNetBirimFiyat + GirisMasrafFiyat;
                                            frapor.MASRAF = GirisMasrafFiyat;
                                            frapor.MASRAFHARICNET = GirisNetBirimFiyat;
                                            frapor.STOKADI = dtgiris.Rows[j]["MALZEMEADI"].ToString();
                                            frapor.TARIH = tarihgiris;
                                            entities.TBL_RAPOR_FIFOTEMP.Add(frapor);
                                        }
                                    }
                                    else
                                    {                                        
                                        TBL_RAPOR_FIFOTEMP frapor = new TBL_RAPOR_FIFOTEMP();
                                        frapor.STOKKODU = MalzemeKodu;
                                        frapor.FISNO = fisno;
                                        frapor.GIRIS = GirisMiktar;
                                        frapor.KALAN = GirisMiktar;
                                        frapor.KULLANICI = FormMenu.AktifKullanici.KullaniciAdi;
                                        frapor.NETFIYAT = GirisNetBirimFiyat + GirisMasrafFiyat;
                                        frapor.MASRAF = GirisMasrafFiyat;
                                        frapor.MASRAFHARICNET = GirisNetBirimFiyat;
                                        frapor.STOKADI = dtgiris.Rows[j]["MALZEMEADI"].ToString();
                                        frapor.TARIH = tarihgiris;
                                        entities.TBL_RAPOR_FIFOTEMP.Add(frapor);
                                    }
                                }
                                // Saves all new layers so the queries below, which read from the
                                // database, see them.
                                entities.SaveChanges();

                                // Layers for this item, newest date first. Both the pre-draw and
                                // the per-sale draw walk them in this order.
                                var girislerdb = entities.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == MalzemeKodu).OrderByDescending(gir => gir.TARIH);
                                // son girenin üstünden çıkanı temp tablosundan çıkarir
                                SellaRix.mytype_logo.Sirketno = FormMenu.SirketNo;
                                SellaRix.mytype_logo.Donemno = FormMenu.BolumNo;
                                //çıkan
                                decimal ctoplam = Convert.ToDecimal(SellaRix.logo_rapor.stok_getir_anabrm(MalzemeKodu, Ambarlar, Convert.ToDateTime("01-01-" + tarihbas.Date.Year.ToString()), tarihbit, false));
                                if (ctoplam > 0)
                                {
                                    // Subtracts `ctoplam` across layers in order. For example,
                                    // with `ctoplam` 12 and layers 10 and 20, the first drops to 0
                                    // and the second to 18; later layers are untouched once
                                    // `ctoplam` reaches 0.
                                    foreach (var item in girislerdb.ToList())
                                    {
                                        if (ctoplam > 0)
                                        {
                                            if (item.KALAN > ctoplam)
                                            {
                                                item.KALAN = item.KALAN - ctoplam;
                                                ctoplam = 0;
                                            }
                                            else
                                            {
                                                ctoplam = ctoplam - (decimal)item.KALAN;
                                                item.KALAN = 0;
                                            }
                                        }
                                    }
                                }

                                entities.SaveChanges();
                            }

                            // Draws this sale's quantity from the item's layers newest first.
                            // `Maliyet` accumulates quantity × `NETFIYAT` for each part taken. For
                            // example, layers 10 at 5 and 20 at 4 with `Miktar` 15 give 10 × 5 + 5
                            // × 4 = 70, leaving the second layer at 15.
                            var fifoMalzeme = entities.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == MalzemeKodu).OrderByDescending(gir => gir.TARIH);

                            // A negative `Miktar` (a return) never enters the draw because of the
                            // `kalanmik > 0` test, so it falls into the no-entry branch below with
                            // cost equal to net.
                            decimal kalanmik = Miktar;
                            decimal fifoMiktar = 0;

                            foreach (var item in fifoMalzeme.ToList())
                            {
                                if (kalanmik > 0)
                                {
                                    if (item.KALAN > kalanmik)
                                    {
                                        item.KALAN = item.KALAN - kalanmik;
                                        Maliyet = Maliyet + kalanmik * (decimal)item.NETFIYAT;
                                        fifoMiktar += kalanmik;
                                        // `AdetMasraf` ends as the per-unit expense of the last
                                        // layer touched, not a weighted average across layers.
                                        AdetMasraf = (decimal)item.MASRAF;
                                        kalanmik = 0;

                                    }
                                    else
                                    {
                                        kalanmik = kalanmik - (decimal)item.KALAN;
                                        Maliyet = Maliyet + (decimal)item.KALAN * (decimal)item.NETFIYAT;
                                        fifoMiktar += (decimal)item.KALAN;
                                        AdetMasraf = (decimal)item.MASRAF;
                                        item.KALAN = 0;
                                    }
                                }
                            }

                            // If the layers covered only part of the quantity, the average cost of
                            // the covered part is applied to the whole quantity. For example, 30
                            // for 6 units with `Miktar` 10 gives 30 / 6 × 10 = 50. If nothing was
                            // covered, cost is set to net so profit comes out as 0.
                            if (fifoMiktar < Miktar)
                            {
                                if (fifoMiktar > 0)
                                {
                                    try
                                    {
                                        //Fifo Miktarından (Toplam Çıkandan) daha az ise orantı yap
                                        Maliyet = (Maliyet / fifoMiktar) * Miktar;
                                    }
                                    catch { }
                                    FifoHesapAciklama = FifoHesapAciklama + "Ağırlıklı Fifo Hesaplaması Gerçekleşti.(Fifo:" + fifoMiktar.ToString("n0") + " , Toplam: " + Miktar.ToString("n0") + ")  ";
                                }
                                else
                                {
                                    // eksi stok hesabı
                                    FifoHesapAciklama = FifoHesapAciklama + "Giriş Bulunamadı! Karlılık Hesaplanmayacak! ";
                                    Maliyet = Net;
                                }
                            }
                            else
                            {
                                FifoHesapAciklama = FifoHesapAciklama + "Tam Fifo Hesaplaması Gerçekleşti. ";
                            }

                            // Persists the reduced `KALAN` values so the next sale of the same
                            // item draws from what is left.
                            entities.SaveChanges();
                        }
                        else if (hesaplamasekli == 1)  //son alış fiyatlı karlılık hesapla
                        {

                            decimal fiyat = 0;
                            try
                            {
                                //son alış fiyatı getir
                                DateTime tarih = Convert.ToDateTime("01-01-1990");
                                try
                                {
                                    tarih = Convert.ToDateTime(dt.Rows[i]["TARIH"].ToString());
                                }
                                catch { }

                                // Sums quantity and VAT base per day and keeps the latest day on
                                // or before the sale date. For example, one day with base 200 over
                                // 20 units gives 10. The item is found by code, with single quotes
                                // doubled for the SQL literal.
                                string sorgu = "SELECT TOP 1  [FIYAT]=SUM(VATMATRAH) / SUM( CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END *CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END )   ";
                                sorgu = sorgu + " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE TRCODE IN(1) AND LINETYPE=0  ";
                                sorgu = sorgu + "  AND STOCKREF=(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE='" + MalzemeKodu.Replace("'", "''") + "') AND DATE_<=CONVERT (datetime,'" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "',103)  ";
                                if (Ambarlar != "") //depolar
                                {
                                    sorgu = sorgu + " AND SOURCEINDEX IN (" + Ambarlar + ")  ";
                                }
                                sorgu = sorgu + "  GROUP BY DATE_     ";
                                sorgu = sorgu + " ORDER BY DATE_ DESC   ";

                                DataTable tablo = new DataTable();
                                SellaRix.data_table_islem.data_tablo_doldur_sql_d_source_met(tablo, sorgu, false);
                                // When no purchase exists, `Rows[0]` throws and the catch leaves
                                // `fiyat` at 0, which triggers the undated fallback below.
                                fiyat = Convert.ToDecimal(tablo.Rows[0]["FIYAT"].ToString());

                                FifoHesapAciklama = FifoHesapAciklama + "Son Alış Fiyatlı Maliyet Hesaplaması Gerçekleşti. ";
                            }
                            catch { }
                            // Falls back to the `SONALISFIYAT` column from the main query, which
                            // is not limited by the sale date.
                            if (fiyat == 0)
                            {
                                try
                                {
                                    fiyat = Convert.ToDecimal(dt.Rows[i]["SONALISFIYAT"].ToString());
                                    FifoHesapAciklama = FifoHesapAciklama + "En Son Alış Fiyatlı Maliyet Hesaplaması Gerçekleşti. ";
                                }
                                catch { }
                            }
                            // In modes 1 and 2, cost is a flat unit price times main-unit
                            // quantity, so `AdetMasraf` stays 0 for these rows.
                            Maliyet = fiyat * Miktar;
                        }
                        else if (hesaplamasekli == 2)
                        {
                            decimal fiyat = 0;
                            try
                            {
                                // Mode 2 uses the VAT-stripped price-list price from `AFIYAT`; a
                                // missing price leaves cost at 0.
                                fiyat = Convert.ToDecimal(dt.Rows[i]["AFIYAT"].ToString());
                                FifoHesapAciklama = FifoHesapAciklama + "Tanımlı Alış Fiyatlı Maliyet Hesaplaması Gerçekleşti. ";
                            }
                            catch { }
                            Maliyet = fiyat * Miktar;
                        }                        
                        // Profit is measured against the net (after-discount, before-VAT) amount.
                        decimal Kar = Net - Maliyet;
                        decimal KarlilikYuzde = 0;
                        // Margin is profit as a percentage of cost. For example, net 120 and cost
                        // 100 give 20 / 1 = 20. A zero cost throws `DivideByZeroException`, and
                        // the catch leaves 0.
                        try
                        {
                            KarlilikYuzde = Kar / (Maliyet / 100);
                        }
                        catch { }
                        //Karlılık Kısmı Bitiş
                    RaporTablosu.Rows.Add(                           
                            CariKodu,
                            CariAdi,
                            SaticiAdi,
                            BelgeTarihi,
                            BelgeNo,
                            MalzemeKodu,
                            MalzemeAdi,
                            Miktar,
                            Brut,
                            Net,
                            IskontoTutari,
                            Kdv,
                            GenelToplam,
                            Maliyet,
                            Kar,
                            KarlilikYuzde,
                            Miktar == 0 ? 0 : Maliyet / Miktar,
                            Miktar == 0 ? 0 : Net / Miktar,
                            FifoHesapAciklama,
                            ExticaredAciklama1,
                            ExticaredAciklama2,
                            ExticaredAciklama3,
                            ExticaredAciklama4,
                            ExticaredAciklama5,
                            AdetMasraf,
                            (Miktar == 0 ? 0 : Maliyet / Miktar) -AdetMasraf
                            
                            );
                    }
                }

                // Unit cost, invoice net unit price and unit cost without expense are computed at
                // the end of the loop in the row values, each guarded so a zero quantity yields 0.
                return RaporTablosu;


            }
            catch (Exception hata)
            {
                // Any uncaught failure, such as a bad SQL fragment or a database error, is shown
                // to the user and the method returns null, so callers must handle a null table.
                FormMesaj.ShowBox("Hata : " + hata.ToString(), hata.Message, 999, FormMesaj.MesajTuru.Hata);
                return null;
            }

        }
        
    }
}

/*
 * Builds a per-line profitability report for Logo sales in a date range and stores the company
 * totals. Each sold quantity is costed from purchase lots kept in a per-user FIFO temp table. One
 * large query returns the sale lines with customer, item and amount columns. For each line, the
 * item's purchases up to the sale date are loaded once into TBL_RAPOR_FIFOTEMP, reduced by a stock
 * figure from logo_rapor, then depleted newest-date-first to cost the sale, with lot balances
 * carrying over to every later line of the same item. The totals, together with the expense and
 * price-difference boxes, give gross and net profit; these are upserted into FirmaKarlilikTablosu,
 * and the line table is bound to the pivot grid.
 */
using DevExpress.XtraEditors;
using Kutuphanem;
using SellaRix;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SeltaNo;

namespace LanneDex.GiderTakipleriFirmaKonsolu
{
    public partial class FormKarlilikAnaliziNetGiderSistemli : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns the filled table, or null after showing an error. depokodu goes into the SQL as
        /// written, as a comma list for SOURCEINDEX IN(...). EkstokSorgu goes in as a WHERE
        /// condition on the items table. An empty string skips each filter.
        /// </summary>
        public DataTable Raporla(DateTime tarihbas, DateTime tarihbit, string EkstokSorgu, string DatabaseName, string SubeKodu, string depokodu)
        {
            try
            {

                // Start time for the duration shown in labelControlRaporlamaZamani at the end.
                DateTime baslangic = DateTime.Now;

                DataTable dt = new DataTable();

                // This column order must match the positional values in dt.Rows.Add further down.
                // The numeric columns are typed Double so the pivot can sum them.
                dt.Columns.Add("Cari Kodu");
                dt.Columns.Add("Cari Ünvanı");
                dt.Columns.Add("Satış Temsilcisi");
                dt.Columns.Add("Belge Tarihi", System.Type.GetType("System.DateTime"));
                dt.Columns.Add("Belge No");
                dt.Columns.Add("Malzeme Kodu");
                dt.Columns.Add("Malzeme Açıklaması");
                dt.Columns.Add("MiktarAnaBrm", System.Type.GetType("System.Double"));
                dt.Columns.Add("Brüt Tutar", System.Type.GetType("System.Double"));
                dt.Columns.Add("Net Tutar", System.Type.GetType("System.Double"));
                dt.Columns.Add("İsk Tutar", System.Type.GetType("System.Double"));
                dt.Columns.Add("Kdv Tutar", System.Type.GetType("System.Double"));
                dt.Columns.Add("Genel Tutar", System.Type.GetType("System.Double"));
                dt.Columns.Add("Maliyet", System.Type.GetType("System.Double"));
                dt.Columns.Add("Kar", System.Type.GetType("System.Double"));
                dt.Columns.Add("Karlılık", System.Type.GetType("System.Double"));
                dt.Columns.Add("Adet Maliyet", System.Type.GetType("System.Double"));
                dt.Columns.Add("Faturadaki Net Fiyat", System.Type.GetType("System.Double"));
                dt.Columns.Add("RaporAciklamasi");
                dt.Columns.Add("Malzeme ÖzelKod1");
                dt.Columns.Add("Malzeme ÖzelKod2");
                dt.Columns.Add("Malzeme ÖzelKod3");
                dt.Columns.Add("Malzeme ÖzelKod4");
                dt.Columns.Add("Malzeme ÖzelKod5");
                dt.Columns.Add("Adet Masraf", System.Type.GetType("System.Double"));
                dt.Columns.Add("Adet Maliyet MasrafHaric", System.Type.GetType("System.Double"));
                // Sale line codes kept by the main query; the FATURATURU labels below name 8 and
                // 7.
                string FaturaListesi = "8,7";
                string Sorgu1;
                Sorgu1 = "";
                // Main query: one row per stock line. Customer, salesperson, invoice, item and
                // special-code descriptions are fetched as correlated TOP 1 subqueries on T1.
                Sorgu1 = "select T1.STOCKREF,";
                Sorgu1 = Sorgu1 + "[CARIKODU]=(SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                Sorgu1 = Sorgu1 + "[CARIISMI] =(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                Sorgu1 = Sorgu1 + "[TICARIISLEMGRUBU]=(SELECT TOP 1 TRADINGGRP FROM LG_" + FormMenu.SirketNo + "_CLCARD WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF),";
                Sorgu1 = Sorgu1 + "[SATICI]=(SELECT TOP 1 DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF),";
                Sorgu1 += "[FATURATURU]=CASE WHEN TRCODE IN(8) THEN 'Satış Belgesi' WHEN  TRCODE IN(3) THEN 'Satış İade Belgesi' WHEN TRCODE IN (7) THEN 'Perakende Satış Fişi' ELSE 'DİĞER' END,";
                Sorgu1 = Sorgu1 + " [FATURATARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                Sorgu1 += " [TARIH]=(T1.DATE_),";

                Sorgu1 = Sorgu1 + "[FATURANO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                Sorgu1 = Sorgu1 + "[MALZEMEKODU]= (SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF),";
                Sorgu1 = Sorgu1 + "[MALZEMEACIKLAMASI] = (SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF),";
                Sorgu1 = Sorgu1 + "[MIKTARANABRM]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
               
                // The money columns follow the same sign rule. ISKTUTARI is TOTAL minus VATMATRAH,
                // and GENELTOPLAM is VATMATRAH plus VATAMNT.
                Sorgu1 += "[BRUT]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                
                Sorgu1 += "[ISKTUTARI] =CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END-CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                Sorgu1 += "[NET]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                Sorgu1 += "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                Sorgu1 += "[GENELTOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END, ";
                Sorgu1 = Sorgu1 + "[ACIKLAMA]=(SELECT TOP 1 GENEXP1+' '+GENEXP2+' '+GENEXP3+' '+GENEXP4 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                Sorgu1 = Sorgu1 + "[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 ), ";
                Sorgu1 = Sorgu1 + "[IRSALIYETARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF),";
                Sorgu1 = Sorgu1 + "[IRSALIYENO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF), ";
                // Warehouse name is looked up by SOURCEINDEX and company number; SirketNo is
                // converted to a short, so leading zeros drop before the comparison.
                Sorgu1 = Sorgu1 + "[AMBAR]=(SELECT TOP 1 NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIWHOUSE WITH (NOLOCK) WHERE NR=T1.SOURCEINDEX AND FIRMNR=" + Convert.ToInt16(FormMenu.SirketNo) + "), ";
                Sorgu1 = Sorgu1 + "[IRSALIYEACIKLAMA]=(SELECT TOP 1  GENEXP1+' '+GENEXP2+' '+GENEXP3+' '+GENEXP4 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF), ";
                Sorgu1 = Sorgu1 + "[MALGRUPADI]=(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 4) AND (SPECODETYPE = 0) AND SPECODE=(SELECT STGRPCODE    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )), ";
                Sorgu1 = Sorgu1 + "[OZELKOD ACIKLAMA2]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE2 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP2 =1 ), ";
                Sorgu1 = Sorgu1 + "[OZELKOD ACIKLAMA3]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE3 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP3 =1 ), ";
                Sorgu1 = Sorgu1 + "[OZELKOD ACIKLAMA4]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE4 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP4 =1 ), ";
                Sorgu1 = Sorgu1 + "[OZELKOD ACIKLAMA5]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE5 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP5 =1 ), ";
                Sorgu1 = Sorgu1 + "[CARPANI3]=(SELECT TOP 1 (CONVFACT2 /( CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END ) ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=3 AND ITEMREF=T1.STOCKREF  ORDER BY RECSTATUS DESC),";
                Sorgu1 = Sorgu1 + "[BIRIMSETITERS]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN 1 ELSE 0 END ,";
                Sorgu1 = Sorgu1 + "[BARKOD1]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITEMREF IN(T1.STOCKREF) ),";
                Sorgu1 = Sorgu1 + "[BARKOD2]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=2 AND ITEMREF IN(T1.STOCKREF) ), ";
                // Price-list price (PTYPE 2, ACTIVE 0) made VAT-exclusive when INCVAT=1, by
                // dividing by 1.01, 1.08 or 1.18 for the item's VAT rate; any other rate leaves it
                // unchanged. The next column does the same for PTYPE 1.
                Sorgu1 = Sorgu1 + "[SFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE  (SELECT VAT FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )  WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=T1.STOCKREF) AND PTYPE=2 AND ACTIVE=0),";
                Sorgu1 = Sorgu1 + "[AFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE (SELECT VAT FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=T1.STOCKREF) AND PTYPE=1 AND ACTIVE=0),";
                // Last purchase unit price: VATMATRAH divided by AMOUNT and by UINFO1*UINFO2, with
                // each zero replaced by 1. The subquery is left open so the depot filter can be
                // added before it is closed.
                Sorgu1 = Sorgu1 + "[SONALISFIYAT]=(SELECT TOP 1  [FIYAT]=(VATMATRAH /CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END /CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END ) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE TRCODE IN(1) AND LINETYPE=0  AND STOCKREF=T1.STOCKREF  ";
                if (depokodu != "")
                {
                    Sorgu1 = Sorgu1 + " AND SOURCEINDEX IN (" + depokodu + ")  ";
                }
                // Closes the SONALISFIYAT subquery, taking the newest line by LOGICALREF.
                Sorgu1 += " ORDER BY LOGICALREF DESC )   ";
                 // Dates are written day-month-year and read with style 103, so the day comes
                 // first whatever the server language; both ends are inclusive.
                 Sorgu1 = Sorgu1 + " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime, '" + tarihbas.Date.Day + "-" + tarihbas.Date.Month + "-" + tarihbas.Date.Year + "',103)  AND DATE_<=CONVERT(datetime, '" + tarihbit.Date.Day + "-" + tarihbit.Date.Month + "-" + tarihbit.Date.Year + "',103) ";

                if (FaturaListesi != "")
                {
                    Sorgu1 = Sorgu1 + " AND T1.TRCODE IN(" + FaturaListesi + ")  ";
                }
                if (depokodu != "")
                {
                    Sorgu1 = Sorgu1 + " AND SOURCEINDEX IN(" + depokodu + ")  ";
                }
                if (EkstokSorgu != "")
                {
                    if (EkstokSorgu != null)
                    {
                        // EkstokSorgu becomes the WHERE clause of an ITEMS subquery; both the
                        // empty-string check and the null check must pass.
                        Sorgu1 = Sorgu1 + " AND T1.STOCKREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE " + EkstokSorgu + " )";
                    }
                }

                // Keeps only non-cancelled lines whose LINETYPE is not 2, on top of the code list
                // above.
                Sorgu1 += " AND CANCELLED=0   AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND LINETYPE <>2  ";
                // Newest sales come first, so the first line seen for an item sets the cutoff date
                // used to load its purchases.
                Sorgu1 += "  ORDER BY DATE_ DESC , STFICHEREF DESC ";
                DataTable tablo = new DataTable();
                Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, Sorgu1, true);


                // One progress step per sale line; the bar is set to its maximum once the loop
                // finishes.
                progressBarControl1.Properties.Maximum = tablo.Rows.Count;

                decimal toplammkar = 0;
                decimal toplamnetciro = 0;
                decimal toplamsatilanmalmalliyeti = 0;


                using (OtomasyonSistemleriEntities ctx = new OtomasyonSistemleriEntities())
                {
                    // Removes this user's lots left from an earlier run so balances start fresh.
                    // Rows are keyed by KULLANICI, so other users' lots are left alone.
                    var fifogc = ctx.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi).OrderBy(gir => gir.TARIH);
                    ctx.TBL_RAPOR_FIFOTEMP.RemoveRange(fifogc.ToList());
                    ctx.SaveChanges();
                    // Lot balances live in ctx across iterations, so a later, older sale of the
                    // same item consumes whatever earlier lines left.
                    for (int x = 0; x < tablo.Rows.Count; x++)
                    {
                        // Relies on WorkerReportsProgress, which the designer sets to true;
                        // without it ReportProgress throws.
                        backgroundWorker1.ReportProgress(x);


                        string Stokref = tablo.Rows[x]["STOCKREF"].ToString();
                        string stokkodu = tablo.Rows[x]["MALZEMEKODU"].ToString();
                        string malzemeaciklamasi = tablo.Rows[x]["MALZEMEACIKLAMASI"].ToString();
                        string carikodu = tablo.Rows[x]["CARIKODU"].ToString();
                        string cariadi = tablo.Rows[x]["CARIISMI"].ToString();
                        string faturano = tablo.Rows[x]["FATURANO"].ToString();

                        string ozelkod_aciklama1 = tablo.Rows[x]["OZELKOD ACIKLAMA1"].ToString();
                        string ozelkod_aciklama2 = tablo.Rows[x]["OZELKOD ACIKLAMA2"].ToString();

                        string ozelkod_aciklama3 = tablo.Rows[x]["OZELKOD ACIKLAMA3"].ToString();
                        string ozelkod_aciklama4 = tablo.Rows[x]["OZELKOD ACIKLAMA4"].ToString();
                        string ozelkod_aciklama5 = tablo.Rows[x]["OZELKOD ACIKLAMA5"].ToString();

                        string saticitemsili = tablo.Rows[x]["SATICI"].ToString();


                        // Sale date. It stays DateTime.MinValue if TARIH cannot be parsed, and
                        // that value then becomes the purchase cutoff below.
                        DateTime t1 = DateTime.MinValue;
                        try
                        {
                            t1 = Convert.ToDateTime(tablo.Rows[x]["TARIH"].ToString());
                        }
                        catch { }

                        // n1 net, n2 gross, n3 discount, n4 VAT, n5 grand total, n8 quantity; each
                        // falls back to 0 when its cell is NULL or unparsable.
                        decimal n1 = 0;
                        try
                        {
                            n1 = Convert.ToDecimal(tablo.Rows[x]["NET"].ToString());
                        }
                        catch { }

                        decimal n2 = 0;
                        try
                        {
                            n2 = Convert.ToDecimal(tablo.Rows[x]["BRUT"].ToString());
                        }
                        catch { }
                        decimal n3 = 0;
                        try
                        {
                            n3 = Convert.ToDecimal(tablo.Rows[x]["ISKTUTARI"].ToString());

                        }
                        catch { }
                        decimal n4 = 0;
                        try
                        {
                            n4 = Convert.ToDecimal(tablo.Rows[x]["KDV"].ToString());
                        }
                        catch { }
                        decimal n5 = 0;
                        try
                        {
                            n5 = Convert.ToDecimal(tablo.Rows[x]["GENELTOPLAM"].ToString());
                        }
                        catch { }
                        decimal n8 = 0;
                        try
                        {
                            n8 = Convert.ToDecimal(tablo.Rows[x]["MIKTARANABRM"].ToString());
                        }
                        catch { }

                        // Text note for the line, saying which costing path was taken.
                        string rapor = "";

                        // Cost of the sold quantity, and the per-unit expense of the last lot
                        // touched.
                        decimal cekilecek_maliyet = 0;
                        decimal masrafs = 0;


                        // Lots already loaded for this item and user; the query is deferred and
                        // only runs at Count().
                        var girisfaturalari = ctx.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == stokkodu).OrderBy(gir => gir.TARIH);

                        // Purchases are loaded only the first time an item appears in this run;
                        // later lines reuse and deplete the same lots.
                        if (!(girisfaturalari.Count() > 0))
                        {
                            string lgm = "select [CARIKODU]=(SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                            lgm = lgm + "[CARIISMI] =(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                            lgm = lgm + "[SATICI]=(SELECT TOP 1 DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF),";
                            lgm += "[FATURATURU]=CASE WHEN TRCODE IN(1) THEN 'Alım Belgesi' WHEN  TRCODE IN(6) THEN 'Alım İade Belgesi' Else 'DİĞER' END,";

                            lgm += "[FATURATARIHI]=(T1.DATE_),";

                            lgm = lgm + "[FATURANO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";

                            lgm = lgm + "[MIKTARANABRM]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";

                            lgm += "[BRUT]= CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END,";

                            lgm = lgm + "[MALZEMEADI]=(SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ),";
                            lgm += "[ISKTUTARI] =CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END-CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                            lgm += "[NET]= CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                            lgm += "[KDV]= CASE WHEN TRCODE NOT IN (6) THEN VATAMNT ELSE VATAMNT*-1 END,";
                            lgm = lgm + "[IRSALIYETARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF),";

                            lgm = lgm + "[IRSALIYENO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF) ";

                            lgm = lgm + "FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where ";
                            // Incoming lines with codes 1, 14, 13 and 50 that are not cancelled
                            // and whose LINETYPE is not 4 or 2, limited to this stock reference.
                            lgm = lgm + " T1.TRCODE IN(1,14,13,50) AND CANCELLED=0  AND T1.LINETYPE  NOT IN(4,2) AND T1.STOCKREF IN (" + Stokref + ") ";
                            // t1 is the date of the newest sale of this item in the range, so
                            // purchases dated after it are never loaded.
                            lgm = lgm + " AND T1.DATE_<= CONVERT(DATETIME,'" + t1.Day + "-" + t1.Month + "-" + t1.Year + "',103) ";
                            if (depokodu != "")
                            {
                                lgm = lgm + " AND SOURCEINDEX IN(" + depokodu + ")  ";
                            }
                            lgm = lgm + " ORDER BY DATE_ DESC ";

                            DataTable girisler = new DataTable();
                            Datatable_islem.data_tablo_doldur_sql_d_source_met(girisler, lgm, false);



                            // Each purchase line becomes one lot, with its quantity, unit price
                            // and allocated expense.
                            for (int xz = 0; xz < girisler.Rows.Count; xz++)
                            {
                                decimal adetgiris = 0;
                                try
                                {
                                    adetgiris = Convert.ToDecimal(girisler.Rows[xz]["MIKTARANABRM"].ToString());
                                }
                                catch { }



                                decimal brutgiris = 0;
                                try
                                {
                                    brutgiris = Convert.ToDecimal(girisler.Rows[xz]["NET"].ToString());
                                }
                                catch { }

                                decimal adetfiyatigiris = 0;

                                try
                                {
                                    // A zero quantity throws DivideByZeroException, which leaves
                                    // the unit price at 0 and sends the row to the merge branch
                                    // below.
                                    adetfiyatigiris = brutgiris / adetgiris;
                                }
                                catch { }


                                decimal girismsrafi = 0;

                                try
                                {

                                    string girisfaturano = girisler.Rows[xz]["FATURANO"].ToString();

                                    // Expenses in MasrafDagilimTablosu for this company, invoice
                                    // number and item are spread per unit; rows of 30 and 20 on a
                                    // 10-unit purchase add 3+2=5. With a zero quantity the first
                                    // division throws, and the sum keeps whatever it had.
                                    var girismasraflari = ctx.MasrafDagilimTablosu.Where(mas => mas.Sirket == FormMenu.SirketNo && mas.FaturaNo == girisfaturano && mas.MalzemeKodu == stokkodu);
                                    foreach (var girismasrafi in girismasraflari.ToList())
                                    {
                                        girismsrafi = girismsrafi + (((decimal)girismasrafi.Masraf) / adetgiris);
                                    }


                                }
                                catch { }


                                // Fallback lot date when FATURATARIHI cannot be read; day and
                                // month are both 1, so the string reads the same under any
                                // day/month order.
                                DateTime tarihgiris = Convert.ToDateTime("01-01-1990");
                                try
                                {
                                    tarihgiris = Convert.ToDateTime(girisler.Rows[xz]["FATURATARIHI"].ToString());
                                }
                                catch { }

                                string fisno = girisler.Rows[xz]["FATURANO"].ToString();
                                // Zero-priced lines merge into an existing lot with the same item,
                                // document number, user and date, or else are added as a lot of
                                // their own. Priced lines always become a new lot.
                                if (adetfiyatigiris == 0)
                                {

                                    // This lookup reads the database, so it only sees lots that
                                    // were already saved, not ones added earlier in this loop.
                                    var kayit_var_mi = ctx.TBL_RAPOR_FIFOTEMP.FirstOrDefault(f => f.STOKKODU == stokkodu && f.FISNO == fisno && f.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && f.TARIH == tarihgiris);

                                    if (kayit_var_mi != null)
                                    {
                                        // Weighted price with the added units at 0: a lot of 10 at
                                        // 5 plus 10 free units becomes 20 units at 2.5. The price
                                        // must be set before GIRIS changes, because it uses the
                                        // old GIRIS.
                                        kayit_var_mi.NETFIYAT = (kayit_var_mi.NETFIYAT * kayit_var_mi.GIRIS) / (kayit_var_mi.GIRIS + adetgiris);
                                        kayit_var_mi.GIRIS = kayit_var_mi.GIRIS + adetgiris;
                                        kayit_var_mi.KALAN = kayit_var_mi.KALAN + adetgiris;
                                        ctx.SaveChanges();
                                    }
                                    else
                                    {
                                        TBL_RAPOR_FIFOTEMP fifogiris = new TBL_RAPOR_FIFOTEMP();
                                        fifogiris.STOKKODU = stokkodu;
                                        fifogiris.FISNO = fisno;
                                        fifogiris.GIRIS = adetgiris;
                                        fifogiris.KALAN = adetgiris;
                                        fifogiris.KULLANICI = FormMenu.AktifKullanici.KullaniciAdi;
                                        // NETFIYAT includes the per-unit expense, while
                                        // MASRAFHARICNET keeps the price without it.
                                        fifogiris.NETFIYAT = adetfiyatigiris + girismsrafi;
                                        fifogiris.MASRAF = girismsrafi;
                                        fifogiris.MASRAFHARICNET = adetfiyatigiris;
                                        fifogiris.STOKADI = girisler.Rows[xz]["MALZEMEADI"].ToString();
                                        fifogiris.TARIH = tarihgiris;
                                        ctx.TBL_RAPOR_FIFOTEMP.Add(fifogiris);

                                    }


                                }
                                else
                                {

                                    TBL_RAPOR_FIFOTEMP fifogiris = new TBL_RAPOR_FIFOTEMP();
                                    fifogiris.STOKKODU = stokkodu;
                                    fifogiris.FISNO = fisno;
                                    fifogiris.GIRIS = adetgiris;
                                    fifogiris.KALAN = adetgiris;
                                    fifogiris.KULLANICI = FormMenu.AktifKullanici.KullaniciAdi;
                                    fifogiris.NETFIYAT = adetfiyatigiris + girismsrafi;
                                    fifogiris.MASRAF = girismsrafi;
                                    fifogiris.MASRAFHARICNET = adetfiyatigiris;
                                    fifogiris.STOKADI = girisler.Rows[xz]["MALZEMEADI"].ToString();
                                    fifogiris.TARIH = tarihgiris;
                                    ctx.TBL_RAPOR_FIFOTEMP.Add(fifogiris);
                                }


                            }
                            // Saves the new lots so the following queries, which read the
                            // database, can see them.
                            ctx.SaveChanges();
                            // Newest date first, for taking out the stock quantity below.
                            var girisfaturalari2 = ctx.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == stokkodu).OrderByDescending(gir => gir.TARIH);

                            SellaRix.mytype_logo.Sirketno = FormMenu.SirketNo;
                            SellaRix.mytype_logo.Donemno = FormMenu.BolumNo;
                            // Quantity from logo_rapor for this item and depot list, from January
                            // 1 of the start year to tarihbit. The static company and period on
                            // mytype_logo are assigned just before this call.
                            decimal acilis_stok_adet = Convert.ToDecimal(SellaRix.logo_rapor.stok_getir_anabrm(stokkodu, depokodu, Convert.ToDateTime("01-01-" + tarihbas.Date.Year.ToString()), tarihbit, false));
                            // This quantity is taken out of the lots newest-first before any sale
                            // is costed; 12 against lots of 10 (newest) and 20 leaves 0 and 18.
                            if (acilis_stok_adet > 0)
                            {
                                foreach (var girisfaturasi in girisfaturalari2.ToList())
                                {
                                    if (acilis_stok_adet > 0)
                                    {
                                        if (girisfaturasi.KALAN > acilis_stok_adet)
                                        {

                                            girisfaturasi.KALAN = girisfaturasi.KALAN - acilis_stok_adet;
                                            acilis_stok_adet = 0;

                                        }
                                        else
                                        {
                                            acilis_stok_adet = acilis_stok_adet - (decimal)girisfaturasi.KALAN;
                                            girisfaturasi.KALAN = 0;

                                        }

                                    }


                                }

                            }



                            ctx.SaveChanges();




                        }
                        // Re-read newest date first; this order decides which lots a sale
                        // consumes.
                        girisfaturalari = ctx.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == stokkodu).OrderByDescending(gir => gir.TARIH);

                        // stok_miktar counts down what is still to be covered, and
                        // giris_stok_miktar adds up what the lots covered.
                        decimal stok_miktar = n8;

                        decimal giris_stok_miktar = 0;


                        // Consumes lots until the sold quantity is covered. For 15 units against
                        // lots of 10 at 4 and 20 at 3, the first lot empties (cost 40, 5 left) and
                        // the second gives 5 more (cost 55) and keeps 15. A zero or negative
                        // quantity consumes nothing.
                        foreach (var girisfaturasi in girisfaturalari.ToList())
                        {

                            if (stok_miktar > 0)
                            {

                                if (girisfaturasi.KALAN > stok_miktar)
                                {

                                    girisfaturasi.KALAN = girisfaturasi.KALAN - stok_miktar;

                                    cekilecek_maliyet = cekilecek_maliyet + ((decimal)girisfaturasi.NETFIYAT * stok_miktar);
                                    giris_stok_miktar = giris_stok_miktar + stok_miktar;
                                    // masrafs ends as the per-unit expense of the last lot this
                                    // sale touched.
                                    masrafs = (decimal)girisfaturasi.MASRAF;
                                    stok_miktar = 0;




                                }
                                else
                                {

                                    stok_miktar = stok_miktar - (decimal)girisfaturasi.KALAN;
                                    cekilecek_maliyet = cekilecek_maliyet + ((decimal)girisfaturasi.KALAN * (decimal)girisfaturasi.NETFIYAT);
                                    giris_stok_miktar = giris_stok_miktar + ((decimal)girisfaturasi.KALAN);
                                    masrafs = (decimal)girisfaturasi.MASRAF;
                                    girisfaturasi.KALAN = 0;


                                }
                            }








                        }
                        // When the lots cover less than was sold, the average lot cost is scaled
                        // to the full quantity: 10 units costing 40 for a sale of 15 gives 60.
                        // With nothing covered, cost is set to the net amount, so profit is 0. A
                        // quantity of 0 or less goes to the else branch with cost 0.
                        if (giris_stok_miktar < n8)
                        {


                            if (giris_stok_miktar > 0)
                            {
                                try
                                {
                                    cekilecek_maliyet = (cekilecek_maliyet / giris_stok_miktar) * n8;
                                }
                                catch { }
                                rapor = rapor + "Ağırlıklı Fifo Hesaplaması Gerçekleşti.(Fifo:" + giris_stok_miktar.ToString("n0") + " , Toplam: " + n8.ToString("n0") + ")  ";
                            }
                            else
                            {
                                rapor = rapor + "Giriş Bulunamadı! Karlılık Hesaplanmayacak! ";
                                cekilecek_maliyet = n1;

                            }
                        }
                        else
                        {
                            rapor = rapor + "Tam Fifo Hesaplaması Gerçekleşti. ";
                        }




                        // Saves the reduced KALAN values so the next line of the same item sees
                        // them.
                        ctx.SaveChanges();


                        // Profit is net amount minus the FIFO cost.
                        decimal karmi = n1 - cekilecek_maliyet;


                        // Margin as a percent of cost: net 120 and cost 100 give profit 20 and
                        // margin 20. A zero cost makes the decimal division throw, and the margin
                        // stays 0.
                        decimal karlilikoranimi = 0;
                        try
                        {
                            karlilikoranimi = karmi / (cekilecek_maliyet / 100);
                        }
                        catch { }
                        // Running totals for the company record written after the loop.
                        toplammkar = toplammkar + karmi;
                        toplamnetciro = toplamnetciro + n1;
                        toplamsatilanmalmalliyeti = toplamsatilanmalmalliyeti + cekilecek_maliyet;



                        // Values follow the column order defined at the top. Unit cost and unit
                        // net are 0 when the quantity is 0, and the expense-free unit cost is the
                        // unit cost minus masrafs.
                        dt.Rows.Add(carikodu, cariadi, saticitemsili, t1, faturano, stokkodu, malzemeaciklamasi,
                            n8, n2, n1, n3, n4,
                        n5,
                        cekilecek_maliyet,
                        karmi,
                        karlilikoranimi, (n8 == 0 ? 0 : cekilecek_maliyet / n8), (n8 == 0 ? 0 : n1 / n8), rapor,
                        ozelkod_aciklama1, ozelkod_aciklama2, ozelkod_aciklama3, ozelkod_aciklama4, ozelkod_aciklama5
                        , masrafs, (n8 == 0 ? 0 : cekilecek_maliyet / n8) - masrafs);

                    }
                }
                // Gross margin is total profit over total cost as a percent, and 0 when the cost
                // is 0.
                textEditBrutKar.Text = toplammkar.ToString("N2");
                decimal brutkarlilikmm = 0;
                try
                {
                    brutkarlilikmm = toplammkar / (toplamsatilanmalmalliyeti / 100);
                }
                catch { }
                textEditBrutkarlilikoran.Text = brutkarlilikmm.ToString("N2");

                // Expense and price-difference amounts are taken from the text boxes as typed;
                // empty or unparsable text counts as 0.
                decimal giderr = 0;
                try
                {
                    giderr = Convert.ToDecimal(textEditGiderToplami.Text);
                }
                catch { }
                decimal kesilen = 0;
                try
                {
                    kesilen = Convert.ToDecimal(textEditKesilenFiyatFarki.Text);
                }
                catch { }

                decimal alinan = 0;

                try
                {
                    alinan = Convert.ToDecimal(textEditAlinanFiyatFarki.Text);
                }
                catch { }


                // Net profit subtracts expenses and received price differences and adds issued
                // ones: gross 1,000, expense 300, received 50 and issued 20 give 670.
                decimal netkarr = toplammkar - giderr - alinan + kesilen;
                textEditNetKar.Text = netkarr.ToString("N2");
                decimal netkarlilikk = 0;
                try
                {
                    netkarlilikk = netkarr / (toplamsatilanmalmalliyeti / 100);
                }
                catch { }
                textEditNetKarlilikOrani.Text = netkarlilikk.ToString("N2");

                using (OtomasyonSistemleriEntities ctx = new OtomasyonSistemleriEntities())
                {
                    // One record per company and exact start/end dates: an existing record is
                    // updated, otherwise a new one is added, so rerunning the same range
                    // overwrites rather than duplicates.
                    FirmaKarlilikTablosu fk = ctx.FirmaKarlilikTablosu.Where(k => k.FirmaId == GelenFirmaId && k.Baslangic == dateEdit1.DateTime.Date && k.Bitis == dateEdit2.DateTime.Date).FirstOrDefault();
                    if (fk != null)
                    {
                        fk.BrutKar = toplammkar;
                        fk.NetCiro = toplamnetciro;
                        fk.SatilanMalinMaliyeti = toplamsatilanmalmalliyeti;
                        fk.BrutKarlilik = brutkarlilikmm;
                        fk.KesilenFatura = kesilen;
                        fk.NetKar = netkarr;
                        fk.NetKarlilik = netkarlilikk;
                        fk.AlinanHizmetFatura = alinan;
                        fk.GuncellemeTarihi = DateTime.Now;
                        fk.Gider = giderr;
                    }
                    else
                    {
                        fk = new FirmaKarlilikTablosu();
                        fk.Baslangic = dateEdit1.DateTime.Date;
                        fk.Bitis = dateEdit2.DateTime.Date;
                        fk.FirmaId = GelenFirmaId;
                        fk.NetCiro = toplamnetciro;
                        fk.SatilanMalinMaliyeti = toplamsatilanmalmalliyeti;
                        fk.BrutKar = toplammkar;
                        fk.BrutKarlilik = brutkarlilikmm;
                        fk.KesilenFatura = kesilen;
                        fk.NetKar = netkarr;
                        fk.Gider = giderr;
                        fk.NetKarlilik = netkarlilikk;
                        fk.AlinanHizmetFatura = alinan;
                        fk.GuncellemeTarihi = DateTime.Now;
                        ctx.FirmaKarlilikTablosu.Add(fk);
                    }
                    ctx.SaveChanges();
                }

                // The display handler formats the KarlilikOrani field; it is attached before
                // DataSource is set, so the first draw already uses it.
                pivotGridControlMalzemeOzet.CustomCellDisplayText += pivotGridControl1_CustomCellDisplayText2;
                pivotGridControlMalzemeOzet.DataSource = dt;
                TimeSpan timeSpent = DateTime.Now - baslangic;
                // Elapsed time split into hours, minutes, seconds and milliseconds.
                labelControlRaporlamaZamani.Text = "Raporlama Zamanı : " + timeSpent.Hours.ToString() + "Saat, " + timeSpent.Minutes.ToString() + " Dakika, " + timeSpent.Seconds.ToString() + " Saniye, " + timeSpent.Milliseconds.ToString() + " Milisaniyedir.";
                simpleButtonRaporla.Enabled = true;
                stateIndicatorComponent1.StateIndex = 3;
                progressBarControl1.EditValue = progressBarControl1.Properties.Maximum;







                return dt;
            }
            catch (Exception ex)
            {
                // Any exception shows its full text, re-enables the report button and returns
                // null; the pivot keeps whatever data it had before.
                FormMesaj.ShowBox("Hata : " + ex.ToString(), ex.Message, 999, FormMesaj.MesajTuru.Hata);
                simpleButtonRaporla.Enabled = true;
                return null;
            }
        }

    }
}

/*
 * Builds a per-line profitability report for sales stock lines. One SQL query fetches the sales
 * lines in a date range along with their customer, item and amount details. Each line is then
 * costed and written as a row of the returned DataTable. The cost mode is chosen by
 * hesaplamasekli: 0 draws from lots kept in the TBL_RAPOR_FIFOTEMP table through the entity
 * context, 1 uses the latest purchase unit price, and 2 uses the item's AFIYAT price-list value.
 * The lot rows belong to the current user, are cleared at the start of each run and keep their
 * KALAN quantities between sale rows, so sales of the same item drain the same lots in the order
 * the rows arrive.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Linq;
using Hugin.POS.CompactPrinter.FP300;
using SeltaNo;

namespace LanneDex.MobilRaporSistemi
{
    public partial class FormMobilRaporGoruntuleyici : DevExpress.XtraEditors.XtraForm
    {

        #region KarlilikAnalizi
        /// <summary>
        /// Returns the report table, or null after showing a message when anything throws. Ambarlar
        /// is a comma-separated list pasted into SQL IN(...) filters, and an empty value means
        /// every warehouse. EkstokSorgu is an optional predicate on the items table.
        /// MasraflarDusulsun adds distributed expenses to lot prices in mode 0. Any hesaplamasekli
        /// other than 0, 1 or 2 leaves the cost at zero, so profit equals the net amount.
        /// </summary>
        public static DataTable KarlilikAnaliziRaporlaLogo(string Ambarlar, DateTime tarihbas, DateTime tarihbit, string EkstokSorgu, bool MasraflarDusulsun, int hesaplamasekli)
        {
            try
            {
                //Sorgu Başlangıcı
                DateTime vt = DateTime.Now;

                // The column order here must match the value order of the positional Rows.Add call
                // at the end of the loop; the typed columns receive the decimal values computed
                // there.
                DataTable dttbl1 = new DataTable();
                dttbl1.Columns.Add("Cari Kodu");
                dttbl1.Columns.Add("Cari Ünvanı");
                dttbl1.Columns.Add("Satış Temsilcisi");
                dttbl1.Columns.Add("Belge Tarihi", Type.GetType("System.DateTime"));
                dttbl1.Columns.Add("Belge No");
                dttbl1.Columns.Add("Malzeme Kodu");
                dttbl1.Columns.Add("Malzeme Açıklaması");
                dttbl1.Columns.Add("MiktarAnaBrm", Type.GetType("System.Double"));
                dttbl1.Columns.Add("Brüt Tutar", Type.GetType("System.Double"));
                dttbl1.Columns.Add("Net Tutar", Type.GetType("System.Double"));
                dttbl1.Columns.Add("İsk Tutar", Type.GetType("System.Double"));
                dttbl1.Columns.Add("Kdv Tutar", Type.GetType("System.Double"));
                dttbl1.Columns.Add("Genel Tutar", Type.GetType("System.Double"));
                dttbl1.Columns.Add("Maliyet", Type.GetType("System.Double"));
                dttbl1.Columns.Add("Kar", Type.GetType("System.Double"));
                dttbl1.Columns.Add("Karlılık", Type.GetType("System.Double"));
                dttbl1.Columns.Add("Adet Maliyet", Type.GetType("System.Double"));
                dttbl1.Columns.Add("Faturadaki Net Fiyat", Type.GetType("System.Double"));
                dttbl1.Columns.Add("RaporAciklamasi");
                dttbl1.Columns.Add("Malzeme ÖzelKod1");
                dttbl1.Columns.Add("Malzeme ÖzelKod2");
                dttbl1.Columns.Add("Malzeme ÖzelKod3");
                dttbl1.Columns.Add("Malzeme ÖzelKod4");
                dttbl1.Columns.Add("Malzeme ÖzelKod5");
                dttbl1.Columns.Add("Adet Masraf", Type.GetType("System.Double"));
                dttbl1.Columns.Add("Adet Maliyet MasrafHaric", Type.GetType("System.Double"));
                //Satış Getir

                string TahsilatPlasiyerLimit;
                // Limits the main query to TRCODE 8 and 7, which the FATURATURU expression below
                // labels as sales document and retail sales slip.
                TahsilatPlasiyerLimit = "8,7";




                string SqlSorgusu = "";
                // Each output column is a correlated subquery keyed on the stock line T1, with TOP
                // 1 so a lookup yields at most one value. Table names are formed by splicing the
                // FormMenu company number, and where needed the period number, into the LG_ names.
                SqlSorgusu = "select T1.STOCKREF,[CARIKODU]=(SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                SqlSorgusu += "[CARIISMI] =(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                SqlSorgusu += "[TICARIISLEMGRUBU]=(SELECT TOP 1 TRADINGGRP FROM LG_" + FormMenu.SirketNo + "_CLCARD WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF),";
                SqlSorgusu += "[SATICI]=(SELECT TOP 1 DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF),";
                SqlSorgusu += "[FATURATURU]=CASE WHEN TRCODE IN(8) THEN 'Satış Belgesi' WHEN  TRCODE IN(3) THEN 'Satış İade Belgesi' WHEN TRCODE IN (7) THEN 'Perakende Satış Fişi' ELSE 'DİĞER' END,";
                SqlSorgusu += " [FATURATARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                SqlSorgusu += " [TARIH]=(T1.DATE_),";
                SqlSorgusu += "[FATURANO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                SqlSorgusu += "[MALZEMEKODU]= (SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF),";
                SqlSorgusu += "[MALZEMEACIKLAMASI] = (SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF),";
                SqlSorgusu += "[MIKTARANABRM]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                SqlSorgusu += "[BRUT]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                // The discount is the signed gross minus the signed VAT base, so TOTAL 100 and
                // VATMATRAH 90 give 10.
                SqlSorgusu += "[ISKTUTARI] =CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END-CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                SqlSorgusu += "[NET]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                SqlSorgusu += "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                // The general total is the signed VAT base plus the signed VAT amount.
                SqlSorgusu += "[GENELTOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END, ";
                SqlSorgusu += "[ACIKLAMA]=(SELECT TOP 1 GENEXP1+' '+GENEXP2+' '+GENEXP3+' '+GENEXP4 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                SqlSorgusu += "[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 ), ";
                SqlSorgusu += "[IRSALIYETARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF),";
                SqlSorgusu += "[IRSALIYENO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF), ";
                SqlSorgusu += "[AMBAR]=(SELECT TOP 1 NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIWHOUSE WITH (NOLOCK) WHERE NR=T1.SOURCEINDEX AND FIRMNR=" + Convert.ToInt16(FormMenu.SirketNo) + "), ";
                SqlSorgusu += "[IRSALIYEACIKLAMA]=(SELECT TOP 1  GENEXP1+' '+GENEXP2+' '+GENEXP3+' '+GENEXP4 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF), ";
                SqlSorgusu += "[MALGRUPADI]=(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 4) AND (SPECODETYPE = 0) AND SPECODE=(SELECT STGRPCODE    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )), ";
                SqlSorgusu += "[OZELKOD ACIKLAMA2]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE2 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP2 =1 ), ";
                SqlSorgusu += "[OZELKOD ACIKLAMA3]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE3 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP3 =1 ), ";
                SqlSorgusu += "[OZELKOD ACIKLAMA4]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE4 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP4 =1 ), ";
                SqlSorgusu += "[OZELKOD ACIKLAMA5]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE5 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP5 =1 ), ";
                SqlSorgusu += "[CARPANI3]=(SELECT TOP 1 (CONVFACT2 /( CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END ) ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=3 AND ITEMREF=T1.STOCKREF  ORDER BY RECSTATUS DESC),";
                SqlSorgusu += "[BIRIMSETITERS]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN 1 ELSE 0 END ,";
                SqlSorgusu += "[BARKOD1]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITEMREF IN(T1.STOCKREF) ),";
                SqlSorgusu += "[BARKOD2]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=2 AND ITEMREF IN(T1.STOCKREF) ), ";
                // Price-list price net of VAT. When INCVAT is 1, the price is divided by 1 plus
                // the item's VAT rate for rates 1, 8 and 18, so 118 at rate 18 becomes 100. Any
                // other rate leaves the price unchanged.
                SqlSorgusu += "[SFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE  (SELECT VAT FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )  WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=T1.STOCKREF) AND PTYPE=2 AND ACTIVE=0),";
                SqlSorgusu += "[AFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE (SELECT VAT FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=T1.STOCKREF) AND PTYPE=1 AND ACTIVE=0),";
                // Unit price of the item's most recent TRCODE 1 line (highest LOGICALREF),
                // computed as VATMATRAH / AMOUNT / (UINFO1*UINFO2) with zero divisors replaced by
                // 1; 600 for 5 units of 12 gives 10. Mode 1 uses this value as its fallback.
                SqlSorgusu += "[SONALISFIYAT]=(SELECT TOP 1  [FIYAT]=(VATMATRAH /CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END /CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END ) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE TRCODE IN(1) AND LINETYPE=0  AND STOCKREF=T1.STOCKREF  ";
                // The warehouse list also restricts this subquery. Its open parenthesis is closed
                // by the ORDER BY piece that follows, so these string pieces must stay in this
                // order.
                if (Ambarlar != "")
                {
                    SqlSorgusu = SqlSorgusu + " AND SOURCEINDEX IN (" + Ambarlar + ")  ";
                }
                SqlSorgusu += " ORDER BY LOGICALREF DESC )   ";
                // Both bounds are built as day-month-year strings and parsed with SQL Server style
                // 103 (dd/mm/yyyy), so they do not depend on the client culture. Only the date
                // part of each parameter is used.
                SqlSorgusu = SqlSorgusu + " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime, '" + tarihbas.Date.Day.ToString() + "-" + tarihbas.Date.Month.ToString() + "-" + tarihbas.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime, '" + tarihbit.Date.Day.ToString() + "-" + tarihbit.Date.Month.ToString() + "-" + tarihbit.Date.Year.ToString() + "',103) ";

                if (TahsilatPlasiyerLimit != "")
                {
                    SqlSorgusu = SqlSorgusu + " AND T1.TRCODE IN(" + TahsilatPlasiyerLimit + ")  ";
                };

                // The main rows are filtered on SOURCEINDEX against the same warehouse list.
                if (Ambarlar != "")
                {
                    SqlSorgusu = SqlSorgusu + " AND SOURCEINDEX IN(" + Ambarlar + ")  ";
                };

                // Both null and empty skip the item filter. Otherwise EkstokSorgu is inserted
                // verbatim as the WHERE clause of a subquery over the items table.
                if (EkstokSorgu != "")
                {
                    if (EkstokSorgu != null)
                    {
                        SqlSorgusu = SqlSorgusu + " AND T1.STOCKREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE " + EkstokSorgu + " )";
                    }
                };


                // Also drops cancelled lines and lines with LINETYPE 2.
                SqlSorgusu += " AND CANCELLED=0   AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND LINETYPE <>2  ";


                // Rows come newest first. In mode 0, the first row seen for an item is therefore
                // its latest sale, and that row's date caps which purchases become lots.
                SqlSorgusu += "  ORDER BY DATE_ DESC , STFICHEREF DESC ";

                //Datatable Doldur

                //Datatable Doldur
                DataTable mydata = new DataTable();
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(mydata, SqlSorgusu, true);





                using (SeltaNo.OtomasyonSistemleriEntities ent = new SeltaNo.OtomasyonSistemleriEntities())
                {
                    // Removes the current user's lot rows left from any earlier run, so each run
                    // starts with no lots. The save must happen before the per-item Count checks
                    // below query the table.
                    var Kayitsil = ent.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi).OrderBy(gir => gir.TARIH);

                    ent.TBL_RAPOR_FIFOTEMP.RemoveRange(Kayitsil.ToList());
                    ent.SaveChanges();

                    for (int i = 0; i < mydata.Rows.Count; i++)
                    {
                        // Text fields go through ToString, so DBNull becomes an empty string. The
                        // numeric and date conversions below are each wrapped in try/catch and
                        // fall back to zero, or MinValue for the date, on empty or unparsable
                        // values.
                        string StokRef = mydata.Rows[i]["STOCKREF"].ToString();
                        string stokkodu = mydata.Rows[i]["MALZEMEKODU"].ToString();
                        string MalzemeAciklamsi = mydata.Rows[i]["MALZEMEACIKLAMASI"].ToString();
                        string CariKodu = mydata.Rows[i]["CARIKODU"].ToString();
                        string CariUnvani = mydata.Rows[i]["CARIISMI"].ToString();
                        string FaturaNo = mydata.Rows[i]["FATURANO"].ToString();
                        string MalzemeOzelKod1 = mydata.Rows[i]["OZELKOD ACIKLAMA1"].ToString();
                        string MalzemeOzelKod2 = mydata.Rows[i]["OZELKOD ACIKLAMA2"].ToString();
                        string MalzemeOzelKod3 = mydata.Rows[i]["OZELKOD ACIKLAMA3"].ToString();
                        string MalzemeOzelKod4 = mydata.Rows[i]["OZELKOD ACIKLAMA4"].ToString();
                        string MalzemeOzelKod5 = mydata.Rows[i]["OZELKOD ACIKLAMA5"].ToString();
                        string SatisTemsilcisi = mydata.Rows[i]["SATICI"].ToString();
                        DateTime BelgeTarihi = DateTime.MinValue;
                        // BelgeTarihi stays MinValue if TARIH cannot be converted. Mode 0 uses it
                        // as the upper date bound of the purchase query.
                        try { BelgeTarihi = Convert.ToDateTime(mydata.Rows[i]["TARIH"].ToString()); } catch { }
                        decimal NetTutar = 0;
                        try { NetTutar = Convert.ToDecimal(mydata.Rows[i]["NET"].ToString()); } catch { }
                        decimal BrutTutar = 0;
                        try { BrutTutar = Convert.ToDecimal(mydata.Rows[i]["BRUT"].ToString()); } catch { }
                        decimal IskTutar = 0;
                        try { IskTutar = Convert.ToDecimal(mydata.Rows[i]["ISKTUTARI"].ToString()); } catch { }
                        decimal KdvTutar = 0;
                        try { KdvTutar = Convert.ToDecimal(mydata.Rows[i]["KDV"].ToString()); } catch { }
                        decimal GenelTutar = 0;
                        try { GenelTutar = Convert.ToDecimal(mydata.Rows[i]["GENELTOPLAM"].ToString()); } catch { }
                        decimal MiktarAnaBrm = 0;
                        try { MiktarAnaBrm = Convert.ToDecimal(mydata.Rows[i]["MIKTARANABRM"].ToString()); } catch { }

                        string RaporAciklamasi = "";
                        decimal Maliyet = 0;
                        decimal AdetMasraf = 0;
                        decimal xmaliyet = 0;

                        // Mode 0: the cost is drawn from lots in TBL_RAPOR_FIFOTEMP built from
                        // this item's purchase lines.
                        if (hesaplamasekli == 0)
                        {
                            // Lots are built only the first time an item appears for this user in
                            // the run. Later sale rows of the same item skip straight to the
                            // consumption step and use whatever the earlier rows left in KALAN.
                            var bul = ent.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == stokkodu).OrderBy(gir => gir.TARIH);
                            if (bul.Count() <= 0)
                            {

                                string Sqlbuldur = "select [CARIKODU]=(SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                                Sqlbuldur += "[CARIISMI] =(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                                Sqlbuldur += "[SATICI]=(SELECT TOP 1 DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF),";
                                Sqlbuldur += "[FATURATURU]=CASE WHEN TRCODE IN(1) THEN 'Alım Belgesi' WHEN  TRCODE IN(6) THEN 'Alım İade Belgesi' Else 'DİĞER' END,";
                                Sqlbuldur += "[FATURATARIHI]=(T1.DATE_),";
                                Sqlbuldur += "[FATURANO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                                Sqlbuldur += "[MIKTARANABRM]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                                Sqlbuldur += "[BRUT]= CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END,";
                                Sqlbuldur += "[MALZEMEADI]=(SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ),";
                                Sqlbuldur += "[ISKTUTARI] =CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END-CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                Sqlbuldur += "[NET]= CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                Sqlbuldur += "[KDV]= CASE WHEN TRCODE NOT IN (6) THEN VATAMNT ELSE VATAMNT*-1 END,";
                                Sqlbuldur += "[IRSALIYETARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF),";
                                Sqlbuldur += "[IRSALIYENO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF) ";

                                Sqlbuldur += "FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where ";
                                // Selects the item's purchase lines with TRCODE 1, 14, 13 or 50
                                // that are not cancelled and have LINETYPE other than 4 and 2.
                                // Only lines dated no later than the sale's BelgeTarihi are taken,
                                // restricted to the selected warehouses when a list is given.
                                // TRCODE 6 amounts are negated by the expressions above.
                                Sqlbuldur += " T1.TRCODE IN(1,14,13,50) AND CANCELLED=0  AND T1.LINETYPE  NOT IN(4,2) AND T1.STOCKREF IN (" + StokRef + ") ";

                                Sqlbuldur += " AND T1.DATE_<= CONVERT(DATETIME,'" + BelgeTarihi.Day.ToString() + "-" + BelgeTarihi.Month.ToString() + "-" + BelgeTarihi.Year.ToString() + "',103) ";

                                if (Ambarlar != "")
                                {
                                    Sqlbuldur = Sqlbuldur + " AND SOURCEINDEX IN(" + Ambarlar + ")  ";
                                };

                                Sqlbuldur += " ORDER BY DATE_ DESC ";
                                DataTable dtambar = new DataTable();
                                SellaRix.data_table_islem.data_tablo_doldur_sql_d_source_met(dtambar, Sqlbuldur, false);
                                for (int a = 0; a < dtambar.Rows.Count; a++)
                                {
                                    decimal MiktarAnabrm = 0;
                                    try { MiktarAnabrm = Convert.ToDecimal(dtambar.Rows[a]["MIKTARANABRM"].ToString()); } catch { }
                                    decimal faturanet = 0;
                                    try { faturanet = Convert.ToDecimal(dtambar.Rows[a]["NET"].ToString()); } catch { }
                                    decimal harictut = 0;
                                    // Unit net purchase price, so NET 500 for 50 units gives 10. A
                                    // zero quantity makes the decimal division throw, which leaves
                                    // harictut at 0.
                                    try { harictut = faturanet / MiktarAnabrm; } catch { }

                                    decimal geneltoplammasraf = 0;
                                    // Expenses are added only when MasraflarDusulsun is true;
                                    // otherwise MASRAF is 0 and NETFIYAT equals the plain unit
                                    // price.
                                    if (MasraflarDusulsun)
                                    {


                                        string girisfaturano = dtambar.Rows[a]["FATURANO"].ToString();
                                        // Expense rows are matched on company, purchase invoice
                                        // number and item code. Each is spread over the line
                                        // quantity, so 100 on 50 units adds 2 and makes the lot
                                        // price 10 + 2 = 12.
                                        var masrafbul = ent.MasrafDagilimTablosu.Where(mas => mas.Sirket == FormMenu.SirketNo && mas.FaturaNo == girisfaturano && mas.MalzemeKodu == stokkodu);

                                        foreach (var masraf in masrafbul.ToList())
                                        {
                                            geneltoplammasraf = geneltoplammasraf + ((decimal)masraf.Masraf / MiktarAnabrm);

                                        }
                                    }

                                    // This default is kept when FATURATARIHI cannot be converted.
                                    DateTime tarihgiris = Convert.ToDateTime("01-01-1990");
                                    try { tarihgiris = Convert.ToDateTime(dtambar.Rows[a]["FATURATARIHI"].ToString()); }
                                    catch { }
                                    string fisno = dtambar.Rows[a]["FATURANO"].ToString();

                                    // A zero-priced line is merged into an existing lot with the
                                    // same item, document number, user and date. That lot's price
                                    // is re-averaged over the larger quantity, so 10 units at 5
                                    // plus 5 free units give 50 / 15 ≈ 3.33. If no such lot
                                    // exists, the line becomes its own zero-priced lot.
                                    if (harictut == 0)
                                    {
                                        var buldur = ent.TBL_RAPOR_FIFOTEMP.Where(f => f.STOKKODU == stokkodu && f.FISNO == fisno && f.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && f.TARIH == tarihgiris).FirstOrDefault();
                                        if (buldur != null)
                                        {
                                            TBL_RAPOR_FIFOTEMP brm = buldur;
                                            var pluser = brm.NETFIYAT * brm.GIRIS;
                                            brm.NETFIYAT = pluser / (brm.GIRIS + MiktarAnabrm);
                                            brm.GIRIS = brm.GIRIS + MiktarAnabrm;
                                            brm.KALAN = brm.KALAN + MiktarAnabrm;
                                            ent.SaveChanges();
                                        }
                                        else
                                        {
                                            TBL_RAPOR_FIFOTEMP brm = new TBL_RAPOR_FIFOTEMP();
                                            brm.STOKKODU = stokkodu;
                                            brm.FISNO = fisno;
                                            brm.GIRIS = MiktarAnabrm;
                                            brm.KALAN = MiktarAnabrm;
                                            brm.KULLANICI = FormMenu.AktifKullanici.KullaniciAdi;
                                            brm.NETFIYAT = harictut + geneltoplammasraf;
                                            brm.MASRAF = geneltoplammasraf;
                                            brm.MASRAFHARICNET = harictut;
                                            brm.STOKADI = dtambar.Rows[a]["MALZEMEADI"].ToString();
                                            brm.TARIH = tarihgiris;
                                            ent.TBL_RAPOR_FIFOTEMP.Add(brm);
                                        }
                                    }
                                    else
                                    {
                                        // A priced line always starts a new lot with GIRIS and
                                        // KALAN equal to its quantity. NETFIYAT includes the
                                        // per-unit expense, while MASRAFHARICNET keeps the price
                                        // without it.
                                        TBL_RAPOR_FIFOTEMP brm = new TBL_RAPOR_FIFOTEMP();
                                        brm.STOKKODU = stokkodu;
                                        brm.FISNO = fisno;
                                        brm.GIRIS = MiktarAnabrm;
                                        brm.KALAN = MiktarAnabrm;
                                        brm.KULLANICI = FormMenu.AktifKullanici.KullaniciAdi;
                                        brm.NETFIYAT = harictut + geneltoplammasraf;
                                        brm.MASRAF = geneltoplammasraf;
                                        brm.MASRAFHARICNET = harictut;
                                        brm.STOKADI = dtambar.Rows[a]["MALZEMEADI"].ToString();
                                        brm.TARIH = tarihgiris;
                                        ent.TBL_RAPOR_FIFOTEMP.Add(brm);
                                    }
                                }
                                // Persists the new lots so the queries below can see them.
                                ent.SaveChanges();


                                // Orders the lots newest date first; both drain loops walk them in
                                // this order.
                                bul = ent.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == stokkodu).OrderByDescending(gir => gir.TARIH);




                                // The SellaRix static company and period fields are set from
                                // FormMenu right before the quantity call.
                                SellaRix.mytype_logo.Sirketno = FormMenu.SirketNo;
                                SellaRix.mytype_logo.Donemno = FormMenu.BolumNo;
                                // Opening draw-down: the quantity returned for the item from 1
                                // January of the start year up to the end date is taken out of the
                                // new lots, when positive, before any sale row uses them.
                                decimal CikacakMiktar = Convert.ToDecimal(SellaRix.logo_rapor.stok_getir_anabrm(stokkodu, Ambarlar, Convert.ToDateTime("01-01-" + tarihbas.Date.Year.ToString()), tarihbit, false));
                                if (CikacakMiktar > 0)
                                {
                                    foreach (var y in bul.ToList())
                                    {
                                        if (CikacakMiktar > 0)
                                        {
                                            // Each lot gives up to its KALAN. With lots of 30 and
                                            // 20 and 40 to take, the first drops to 0 and the
                                            // second to 10.
                                            if (y.KALAN > CikacakMiktar)
                                            {
                                                y.KALAN = y.KALAN - CikacakMiktar;
                                                CikacakMiktar = 0;
                                            }
                                            else
                                            {
                                                CikacakMiktar = CikacakMiktar - (decimal)y.KALAN;
                                                y.KALAN = 0;
                                            }

                                        }
                                    }
                                }

                                // Saves the reduced KALAN values.
                                ent.SaveChanges();

                            }



                            // Re-reads the lots so the KALAN values left by earlier rows are used.
                            bul = ent.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == stokkodu).OrderByDescending(gir => gir.TARIH);
                            decimal eklenlecekmiktar = MiktarAnaBrm;
                            decimal xcekmiktar = 0;
                            // Draws the sale quantity from the lots and adds quantity × NETFIYAT
                            // to the cost. Selling 25 from lots of 10 at 12 and 20 at 10 costs 120
                            // + 150 = 270, and xcekmiktar becomes 25. AdetMasraf ends with the
                            // MASRAF of the last lot touched.
                            foreach (var y in bul.ToList())
                            {

                                if (eklenlecekmiktar > 0)
                                {
                                    if (y.KALAN > eklenlecekmiktar)
                                    {
                                        y.KALAN = y.KALAN - eklenlecekmiktar;
                                        xmaliyet = xmaliyet + (eklenlecekmiktar * (decimal)y.NETFIYAT);
                                        xcekmiktar = xcekmiktar + eklenlecekmiktar;
                                        AdetMasraf = (decimal)y.MASRAF;
                                        eklenlecekmiktar = 0;

                                    }
                                    else
                                    {
                                        eklenlecekmiktar = eklenlecekmiktar - (decimal)y.KALAN;
                                        xmaliyet = xmaliyet + ((decimal)y.KALAN * (decimal)y.NETFIYAT);
                                        xcekmiktar = xcekmiktar + (decimal)y.KALAN;
                                        AdetMasraf = (decimal)y.MASRAF;
                                        y.KALAN = 0;

                                    }
                                }

                            }

                            // When the lots cover only part of the sale, the average cost of the
                            // covered part is applied to the whole quantity: 4 units costing 20 on
                            // a sale of 10 give 20 / 4 × 10 = 50. With nothing covered, the cost
                            // is set to the net amount so profit comes out as zero.
                            if (xcekmiktar < MiktarAnaBrm)
                            {
                                if (xcekmiktar > 0)
                                {
                                    try { xmaliyet = xmaliyet / xcekmiktar * MiktarAnaBrm; } catch { }
                                    RaporAciklamasi = RaporAciklamasi + "Ağırlıklı Fifo Hesaplaması Gerçekleşti.(Fifo:" + xcekmiktar.ToString("n0") + " , Toplam: " + MiktarAnaBrm.ToString("n0") + ")  ";
                                }
                                else
                                {
                                    RaporAciklamasi = RaporAciklamasi + "Giriş Bulunamadı! Karlılık Hesaplanmayacak! ";
                                    xmaliyet = NetTutar;
                                }
                            }
                            else
                            {
                                RaporAciklamasi = RaporAciklamasi + "Tam Fifo Hesaplaması Gerçekleşti. ";
                            }


                            // Saves the drawn-down KALAN values so later sale rows of the same
                            // item start from what remains.
                            ent.SaveChanges();



                        }
                        else if (hesaplamasekli == 1)
                        {
                            decimal hsonaf = 0;
                            try
                            {
                                DateTime faturatarihi = Convert.ToDateTime("01-01-1990");
                                try { faturatarihi = Convert.ToDateTime(mydata.Rows[i]["TARIH"].ToString()); } catch { }

                                // Computes the average unit price of TRCODE 1 lines grouped per
                                // day, taking the latest day on or before the sale date. Lines of
                                // 100 for 10 units and 60 for 5 units on that day give 160 / 15 ≈
                                // 10.67. Zero quantities and zero unit factors count as 1.
                                string HesaplamaSql = "SELECT TOP 1  [FIYAT]=SUM(VATMATRAH) / SUM( CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END *CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END )   ";
                                HesaplamaSql = HesaplamaSql ?? "";
                                HesaplamaSql = HesaplamaSql ?? "";
                                HesaplamaSql = HesaplamaSql + " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE TRCODE IN(1) AND LINETYPE=0  ";
                                HesaplamaSql = HesaplamaSql + "  AND STOCKREF=(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE='" + stokkodu.Replace("'", "''") + "') AND DATE_<=CONVERT (datetime,'" + faturatarihi.Day.ToString() + "-" + faturatarihi.Month.ToString() + "-" + faturatarihi.Year.ToString() + "',103)  ";

                                if (Ambarlar != "")
                                {
                                    HesaplamaSql = HesaplamaSql + " AND SOURCEINDEX IN (" + Ambarlar + ")  ";
                                }

                                HesaplamaSql += "  GROUP BY DATE_     ";
                                HesaplamaSql += " ORDER BY DATE_ DESC   ";

                                DataTable dthesap = new DataTable();
                                SellaRix.data_table_islem.data_tablo_doldur_sql_d_source_met(dthesap, HesaplamaSql, false);
                                // When no purchase matches, the table is empty and Rows[0] throws.
                                // The catch then keeps hsonaf at 0, and the message is not
                                // appended.
                                hsonaf = Convert.ToDecimal(dthesap.Rows[0]["FIYAT"].ToString());
                                RaporAciklamasi = RaporAciklamasi + "Son Alış Fiyatlı Maliyet Hesaplaması Gerçekleşti. ";

                            }
                            catch { }

                            // Falls back to the SONALISFIYAT column of the main query; an empty
                            // value throws and leaves the cost at zero.
                            if (hsonaf == 0)
                            {
                                try
                                {
                                    hsonaf = Convert.ToDecimal(mydata.Rows[i]["SONALISFIYAT"].ToString());
                                    RaporAciklamasi = RaporAciklamasi + "En Son Alış Fiyatlı Maliyet Hesaplaması Gerçekleşti. ";
                                }
                                catch { }
                            }

                            xmaliyet = hsonaf * MiktarAnaBrm;


                        }
                        else if (hesaplamasekli == 2)
                        {
                            decimal tanimlifiyat = 0;
                            try
                            {
                                // An empty AFIYAT throws in the conversion, leaving the price, and
                                // so the cost, at zero without a message.
                                tanimlifiyat = Convert.ToDecimal(mydata.Rows[i]["AFIYAT"].ToString());
                                RaporAciklamasi = RaporAciklamasi + "Tanımlı Alış Fiyatlı Maliyet Hesaplaması Gerçekleşti. ";
                            }
                            catch { }

                            xmaliyet = tanimlifiyat * MiktarAnaBrm;
                        }



                        // Karlilik is profit as a percentage of cost: net 120 and cost 100 give
                        // Kar 20 and Karlilik 20. A zero cost makes the decimal division throw,
                        // which leaves Karlilik at 0.
                        decimal Kar = NetTutar - xmaliyet;
                        decimal Karlilik = 0;
                        try { Karlilik = Kar / (xmaliyet / 100); } catch { }
                        // The per-unit columns are guarded against zero quantity. They give cost
                        // per unit, net price per unit, and cost per unit minus AdetMasraf as the
                        // expense-free unit cost.
                        dttbl1.Rows.Add(CariKodu, CariUnvani, SatisTemsilcisi, BelgeTarihi, FaturaNo, stokkodu, MalzemeAciklamsi, MiktarAnaBrm, BrutTutar, NetTutar, IskTutar, KdvTutar, GenelTutar, xmaliyet, Kar, Karlilik, (MiktarAnaBrm == 0 ? 0 : xmaliyet / MiktarAnaBrm), (MiktarAnaBrm == 0 ? 0 : NetTutar / MiktarAnaBrm), RaporAciklamasi, MalzemeOzelKod1, MalzemeOzelKod2, MalzemeOzelKod3, MalzemeOzelKod4, MalzemeOzelKod5, AdetMasraf, ((MiktarAnaBrm == 0 ? 0 : xmaliyet / MiktarAnaBrm) - AdetMasraf));


                    }
                }
                //Sorgu Sonu
                return dttbl1;
            }
            catch (Exception hata)
            {
                // Shows the full exception text in the message; callers receive null instead of a
                // table.
                FormMesaj.ShowBox("Hata : " + hata.ToString(), hata.Message, 999, FormMesaj.MesajTuru.Hata);
                return null;
            }

        }
        #endregion

    }
}

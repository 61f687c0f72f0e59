/*
 * Builds a gross-profit report for sales lines in a date range, works out a cost for each line and
 * binds one DataTable to three DevExpress pivot grids. Clicking simpleButtonRaporla disables the
 * button and starts backgroundWorker1. DoWork reads the two dates on the UI thread and, based on
 * FormMenu.TicariProgramTuru, calls either Raporla (LG_ table layout) or RaporlaNetsis
 * (TBLSTHAR/TBLFATUIRS layout). Each of these runs one sales query, then computes a cost for every
 * row. Depending on comboBoxEditMaliyetTuru, that cost comes either from FIFO-style purchase
 * layers kept per user in TBL_RAPOR_FIFOTEMP or from a purchase price. The layers are wiped at the
 * start of each run, built once per item on that item's first row and drawn down by its later
 * rows, so row order affects cost. All UI work from the worker goes through ArayuzdeCalistir, and
 * the pivot handlers turn the KarlilikOrani field added in Load into a per-cell profit ratio.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPivotGrid;
using DevExpress.Utils;
using DevExpress.Data.PivotGrid;
using SellaRix;
using SeltaNo;

namespace LanneDex.Raporlama_Sistemi.Konsollar
{
    public partial class FormBrutKarlilikRaporu : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// InitializeComponent subscribes the Load, button, worker and pivot handlers, so none of
        /// the report logic runs unless it has completed first.
        /// </summary>
        public FormBrutKarlilikRaporu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once before the user can click Raporla, so the runtime-added KarlilikOrani fields
        /// exist before any DataSource is assigned.
        /// </summary>
        private void FormBrutKarlilikRaporu_Load(object sender, EventArgs e)
        {
            // Both editors start at today, so the default report covers a single day. The queries
            // compare dates inclusively on both ends.
            dateEdit1.DateTime = DateTime.Today.Date;
            dateEdit2.DateTime = DateTime.Today.Date;


            //Kümülatif ağırlıklı karlilik orani hesaplaması icin
            PivotGridField pivot1Karlilikorani = pivotGridControlCariozet.Fields.Add("KarlilikOrani", PivotArea.DataArea);
            // The unbound field has no expression and maps to no DataTable column, so it has no
            // per-row value; its cell values come only from the CustomSummary handler.
            pivot1Karlilikorani.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // SummaryType Custom is what makes the grid raise CustomSummary for this field; the
            // handlers match it by the name "KarlilikOrani", so both must change together.
            pivot1Karlilikorani.SummaryType = PivotSummaryType.Custom;
            // This n2 format applies only when the CustomCellDisplayText handlers leave the text
            // alone; for KarlilikOrani cells they always replace it with an n3 string.
            pivot1Karlilikorani.CellFormat.FormatType = FormatType.Numeric;
            pivot1Karlilikorani.CellFormat.FormatString = "n2";


            // Same unbound ratio field for the material summary grid, handled by
            // pivotGridControlMalzemeOzet_CustomSummary and its display-text handler.
            PivotGridField pivot2Karlilikorani = pivotGridControlMalzemeOzet.Fields.Add("KarlilikOrani", PivotArea.DataArea);
            pivot2Karlilikorani.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            pivot2Karlilikorani.SummaryType = PivotSummaryType.Custom;
            pivot2Karlilikorani.CellFormat.FormatType = FormatType.Numeric;
            pivot2Karlilikorani.CellFormat.FormatString = "n2";

        }

        /// <summary>
        /// Runs on a worker thread, so every control read or write here and in the methods it calls
        /// has to go through ArayuzdeCalistir.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            // These placeholders are overwritten before use, because ArayuzdeCalistir uses the
            // synchronous Invoke and returns only after the lambda has assigned both dates.
            DateTime tarihbas = DateTime.MinValue;
            DateTime tarihbit = DateTime.MinValue;
            // DateEdit values belong to the UI thread; reading them directly from DoWork would be
            // a cross-thread control access.
            ArayuzdeCalistir(() =>
            {
                tarihbas = dateEdit1.DateTime.Date;
                tarihbit = dateEdit2.DateTime.Date;
            });


            // Values 1 or 2 select the LG_ table path and 3 selects RaporlaNetsis. Any other value
            // runs neither method, and the Raporla button is re-enabled only inside those two
            // methods.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                // The returned table is discarded here. Results reach the grids because Raporla
                // itself assigns the DataSource through ArayuzdeCalistir. The empty third argument
                // means no extra item filter.
                Raporla(tarihbas, tarihbit, "");
            }
            else if (FormMenu.TicariProgramTuru == 3)
            {
                // Same contract as Raporla: the grids are bound inside the method and the button
                // is re-enabled there on both the success and the error path.
                RaporlaNetsis(tarihbas, tarihbit,"");
            }
        }

        #region Logo Rapor
        /// <summary>
        /// Returns the filled table, or null after showing the error, when anything in the try
        /// block throws. EkstokSorgu, if not empty, is inserted as a raw WHERE predicate on the LG_
        /// items table.
        /// </summary>
        public DataTable Raporla(DateTime tarihbas, DateTime tarihbit,string EkstokSorgu)
        {
            try
            {
                // Start is taken before the query, so the displayed duration includes SQL time,
                // the per-row FIFO queries and the database saves.
                DateTime Start = DateTime.Now;
                //Datatable tanımlar
                DataTable dataSource = new DataTable();
                // Column names must match the FieldName strings of the designer's pivot fields
                // ("Cari Kodu", "Net Tutar", "Maliyet", "Kar", "Malzeme ÖzelKod1"…). The column
                // order must match the positional values passed to Rows.Add further down.
                dataSource.Columns.Add("Cari Kodu");
                dataSource.Columns.Add("Cari Ünvanı");
                dataSource.Columns.Add("Satış Temsilcisi");
                // Typed columns make the decimal values from Rows.Add get converted to
                // DateTime/Double, so the pivot can sum them; untyped columns store text.
                dataSource.Columns.Add("Belge Tarihi", Type.GetType("System.DateTime"));
                dataSource.Columns.Add("Belge No");
                dataSource.Columns.Add("Malzeme Kodu");
                dataSource.Columns.Add("Malzeme Açıklaması");
                dataSource.Columns.Add("MiktarAnaBrm", Type.GetType("System.Double"));
                dataSource.Columns.Add("Brüt Tutar", Type.GetType("System.Double"));
                dataSource.Columns.Add("Net Tutar", Type.GetType("System.Double"));
                dataSource.Columns.Add("İsk Tutar", Type.GetType("System.Double"));
                dataSource.Columns.Add("Kdv Tutar", Type.GetType("System.Double"));
                dataSource.Columns.Add("Genel Tutar", Type.GetType("System.Double"));
                dataSource.Columns.Add("Maliyet", Type.GetType("System.Double"));
                dataSource.Columns.Add("Kar", Type.GetType("System.Double"));
                dataSource.Columns.Add("Karlılık", Type.GetType("System.Double"));
                dataSource.Columns.Add("Adet Maliyet", Type.GetType("System.Double"));
                dataSource.Columns.Add("Faturadaki Net Fiyat", Type.GetType("System.Double"));
                dataSource.Columns.Add("RaporAciklamasi");
                dataSource.Columns.Add("Malzeme ÖzelKod1");
                dataSource.Columns.Add("Malzeme ÖzelKod2");
                dataSource.Columns.Add("Malzeme ÖzelKod3");
                dataSource.Columns.Add("Malzeme ÖzelKod4");
                dataSource.Columns.Add("Malzeme ÖzelKod5");
                dataSource.Columns.Add("Adet Masraf", Type.GetType("System.Double"));
                dataSource.Columns.Add("Adet Maliyet MasrafHaric", Type.GetType("System.Double"));

                // AmbarAdi is the 27th and last column; both Rows.Add calls pass exactly 27 values
                // in this order.
                dataSource.Columns.Add("AmbarAdi");


                
                // Only stock lines with TRCODE 8 or 7 are reported, which the query's own
                // FATURATURU CASE labels 'Satış Belgesi' and 'Perakende Satış Fişi'.
                string Faturaturubryme = "8,7";
                string EkSorgu = "";

                // The query starts from the stock line table T1 and fills each descriptive column
                // with a correlated TOP 1 subquery keyed by T1's reference columns. Table names
                // are assembled from FormMenu.SirketNo and FormMenu.BolumNo.
                EkSorgu = EkSorgu + " SELECT T1.STOCKREF,[CARIKODU]=(SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                EkSorgu = EkSorgu + "[CARIISMI] =(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                EkSorgu = EkSorgu + "[TICARIISLEMGRUBU]=(SELECT TOP 1 TRADINGGRP FROM LG_" + FormMenu.SirketNo + "_CLCARD WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF),";
                // The salesman table is read from the system database named by
                // FormMenu.TicariSqlDatabaseNameSystem, not from the company tables.
                EkSorgu = EkSorgu + "[SATICI]=(SELECT TOP 1 DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF),";
                EkSorgu = EkSorgu + "[FATURATURU]=CASE WHEN TRCODE IN(8) THEN 'Satış Belgesi' WHEN  TRCODE IN(3) THEN 'Satış İade Belgesi' WHEN TRCODE IN (7) THEN 'Perakende Satış Fişi' ELSE 'DİĞER' END,";
                
                // FATURATARIHI is the invoice header date, while TARIH below is the stock line's
                // own date. Only TARIH is read back; it becomes "Belge Tarihi" and the cutoff date
                // for purchase lookups.
                EkSorgu = EkSorgu + " [FATURATARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                EkSorgu = EkSorgu + " [TARIH]=(T1.DATE_),";
                
                EkSorgu = EkSorgu + "[FATURANO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                EkSorgu = EkSorgu + "[MALZEMEKODU]= (SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF),";
                EkSorgu = EkSorgu + "[MALZEMEACIKLAMASI] = (SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF),";
                
                EkSorgu = EkSorgu + "[MIKTARANABRM]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";


                // Gross is TOTAL, negated for TRCODE 2 or 3 so that returns reduce sums.
                EkSorgu = EkSorgu + "[BRUT]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";

                // Discount is gross minus VAT base with the same sign rule, e.g. TOTAL 100 and
                // VATMATRAH 90 give 10.
                EkSorgu = EkSorgu + "[ISKTUTARI] =CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END-CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                // NET is the VAT base after discounts. It is the revenue figure that profit is
                // measured against.
                EkSorgu = EkSorgu + "[NET]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                EkSorgu = EkSorgu + "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                // GENELTOPLAM is NET plus VAT, e.g. 90 + 16.2 = 106.2.
                EkSorgu = EkSorgu + "[GENELTOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END, ";
                EkSorgu = EkSorgu + "[ACIKLAMA]=(SELECT TOP 1 GENEXP1+' '+GENEXP2+' '+GENEXP3+' '+GENEXP4 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";


                // Resolves the item's first special code to its definition text. This text, not
                // the code itself, fills "Malzeme ÖzelKod1" and becomes a pivot row field.
                EkSorgu = EkSorgu + "[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 ), ";



               
                EkSorgu = EkSorgu + "[IRSALIYETARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF),";
                
                EkSorgu = EkSorgu + "[IRSALIYENO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF), ";

                // FIRMNR is compared as a number through Convert.ToInt16, while the table names
                // use SirketNo as text. A SirketNo with leading zeros such as "005" therefore
                // keeps them in LG_005_ but matches FIRMNR 5.
                EkSorgu = EkSorgu + "[AMBAR]=(SELECT TOP 1 NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIWHOUSE WITH (NOLOCK) WHERE NR=T1.SOURCEINDEX AND FIRMNR=" + Convert.ToInt16(FormMenu.SirketNo) + "), ";
                EkSorgu = EkSorgu + "[IRSALIYEACIKLAMA]=(SELECT TOP 1  GENEXP1+' '+GENEXP2+' '+GENEXP3+' '+GENEXP4 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF), ";
                EkSorgu = EkSorgu + "[MALGRUPADI]=(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 4) AND (SPECODETYPE = 0) AND SPECODE=(SELECT STGRPCODE    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )), ";



                EkSorgu = EkSorgu + "[OZELKOD ACIKLAMA2]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE2 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP2 =1 ), ";
                EkSorgu = EkSorgu + "[OZELKOD ACIKLAMA3]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE3 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP3 =1 ), ";
                EkSorgu = EkSorgu + "[OZELKOD ACIKLAMA4]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE4 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP4 =1 ), ";
                EkSorgu = EkSorgu + "[OZELKOD ACIKLAMA5]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE5 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP5 =1 ), ";
                EkSorgu = EkSorgu + "[CARPANI3]=(SELECT TOP 1 (CONVFACT2 /( CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END ) ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=3 AND ITEMREF=T1.STOCKREF  ORDER BY RECSTATUS DESC),";
                EkSorgu = EkSorgu + "[BIRIMSETITERS]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN 1 ELSE 0 END ,";

                EkSorgu = EkSorgu + "[BARKOD1]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITEMREF IN(T1.STOCKREF) ),";
                EkSorgu = EkSorgu + "[BARKOD2]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=2 AND ITEMREF IN(T1.STOCKREF) ), ";
                EkSorgu = EkSorgu + "[SFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE  (SELECT VAT FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )  WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=T1.STOCKREF) AND PTYPE=2 AND ACTIVE=0),";
                EkSorgu = EkSorgu + "[AFIYAT]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE (SELECT VAT FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=T1.STOCKREF) AND PTYPE=1 AND ACTIVE=0),";

                // SONALISFIYAT is the unit price of the newest TRCODE 1 line of the item by
                // LOGICALREF, with no date bound. Zero AMOUNT or a zero UINFO product are treated
                // as 1 to avoid division by zero. Raporla uses it only as a fallback when the
                // dated last-purchase query yields nothing.
                EkSorgu = EkSorgu + "[SONALISFIYAT]=(SELECT TOP 1  [FIYAT]=(VATMATRAH /CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END /CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END ) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE TRCODE IN(1) AND LINETYPE=0  AND STOCKREF=T1.STOCKREF  ";

                EkSorgu = EkSorgu + " ORDER BY LOGICALREF DESC ) ,  ";
                // SOURCEINDEX is passed to the stock-quantity call in the FIFO branch, so the
                // on-hand quantity is per warehouse.
                EkSorgu = EkSorgu + "[AMBARKODU]=T1.SOURCEINDEX  ";
                EkSorgu = EkSorgu + " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) ";
                EkSorgu = EkSorgu + " where ";
                // Builds 'day-month-year' text without leading zeros and parses it with SQL Server
                // style 103 (dd/mm/yyyy), so the date is read the same way whatever the client's
                // culture. The time part is dropped, so the whole end day is included only if
                // DATE_ holds no time.
                EkSorgu = EkSorgu + "  DATE_>=CONVERT(datetime, '" + tarihbas.Date.Day.ToString() + "-" + tarihbas.Date.Month.ToString() + "-" + tarihbas.Date.Year.ToString() + "',103) ";
                EkSorgu = EkSorgu + " AND DATE_<=CONVERT(datetime, '" + tarihbit.Date.Day.ToString() + "-" + tarihbit.Date.Month.ToString() + "-" + tarihbit.Date.Year.ToString() + "',103) ";
                if (Faturaturubryme != "")
                {
                    // Restricts the lines to the sale codes held in Faturaturubryme.
                    EkSorgu = EkSorgu + " AND T1.TRCODE IN(" + Faturaturubryme + ")  ";
                }
                // Both null and empty skip the filter. Otherwise the text is inserted as-is into a
                // WHERE on the items table, so it must be a valid predicate over that table's
                // columns.
                if (EkstokSorgu != "" && EkstokSorgu != null)
                {
                    EkSorgu = EkSorgu + " AND T1.STOCKREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE " + EkstokSorgu + " )";
                }
                // Drops items whose stock group code is in the current user's excluded list. Items
                // with a NULL group are kept by the OR.
                if (FormMenu.AktifKullanici.NetsisHizmetBedelGrupKodu != "")
                {
                    var NetsisHizmetBedelGrupKodulari = FormMenu.AktifKullanici.NetsisHizmetBedelGrupKodu;
                    // Quotes are removed before the list is re-quoted, so a stored value like a,b
                    // becomes a','b and, wrapped below, forms ('a','b').
                    NetsisHizmetBedelGrupKodulari = NetsisHizmetBedelGrupKodulari.Replace("'", "");
                    NetsisHizmetBedelGrupKodulari = NetsisHizmetBedelGrupKodulari.Replace(",", "','");
                    EkSorgu = EkSorgu + " AND  T1.STOCKREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE STGRPCODE NOT IN ('" + NetsisHizmetBedelGrupKodulari + "') OR STGRPCODE IS NULL  )  ";
                }
                // Excludes cancelled lines and line type 2. The TRCODE NOT IN list removes the
                // codes used as purchase inputs in the FIFO query, along with others.
                EkSorgu = EkSorgu + " AND CANCELLED=0   AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND LINETYPE <>2  ";
               
                // Newest lines come first. The first row seen for an item therefore builds its
                // FIFO layers with that item's latest sale date as the purchase cutoff, and later
                // rows consume what is left.
                EkSorgu = EkSorgu + "  ORDER BY DATE_ DESC , STFICHEREF DESC ";
                
                DataTable LOGODT = new DataTable();

                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(LOGODT, EkSorgu,true);

                // The bar's Maximum equals the row count, and ReportProgress below sends the row
                // index, so the bar shows rows done rather than a 0–100 percentage.
                ArayuzdeCalistir(() => progressBarControl1.Properties.Maximum = LOGODT.Rows.Count);

                // One context spans the whole run. The FIFO layers it saves are re-queried and
                // updated as rows of the same item come in.
                using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
                {
                    // Removes all of the current user's layers from earlier runs. Without this,
                    // the Count check below would reuse stale KALAN values and skip rebuilding.
                    // Layers are keyed by user name, so different users do not clear each other's
                    // rows.
                    var LOGOFIFODelete = db.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi).OrderBy(gir => gir.TARIH).ToList();
                    db.TBL_RAPOR_FIFOTEMP.RemoveRange(LOGOFIFODelete);
                    db.SaveChanges();

                    for (int i = 0; i < LOGODT.Rows.Count; i++)
                    {
                        // Raised before the row is processed. ProgressChanged runs on the UI
                        // thread because the worker was started from a UI event.
                        backgroundWorker1.ReportProgress(i);

                        // STOCKREF is the numeric item reference and is inserted unquoted into the
                        // purchase query. MALZEMEKODU is the item code used to key the FIFO
                        // layers.
                        string STOCKREF = LOGODT.Rows[i]["STOCKREF"].ToString();
                        string MALZEMEKODU = LOGODT.Rows[i]["MALZEMEKODU"].ToString();
                        string MALZEMEACIKLAMASI = LOGODT.Rows[i]["MALZEMEACIKLAMASI"].ToString();
                        string CARIKODU = LOGODT.Rows[i]["CARIKODU"].ToString();
                        string CARIISMI = LOGODT.Rows[i]["CARIISMI"].ToString();
                        string FATURANO = LOGODT.Rows[i]["FATURANO"].ToString();
                        string SINIFKODUACIKLAMASI = LOGODT.Rows[i]["OZELKOD ACIKLAMA1"].ToString();
                        string SINIFKODUACIKLAMASI2 = LOGODT.Rows[i]["OZELKOD ACIKLAMA2"].ToString();
                        string SINIFKODUACIKLAMASI3 = LOGODT.Rows[i]["OZELKOD ACIKLAMA3"].ToString();
                        string SINIFKODUACIKLAMASI4 = LOGODT.Rows[i]["OZELKOD ACIKLAMA4"].ToString();
                        string SINIFKODUACIKLAMASI5 = LOGODT.Rows[i]["OZELKOD ACIKLAMA5"].ToString();

                        string AMBARKODU = LOGODT.Rows[i]["AMBARKODU"].ToString();
                        string AMBARADI = LOGODT.Rows[i]["AMBAR"].ToString();

                        string SATICIKODU = LOGODT.Rows[i]["SATICI"].ToString();


                        // Each field is parsed from its text with a silent fallback. A NULL or
                        // unparsable value leaves MinValue or 0 instead of stopping the report.
                        DateTime TARIH = DateTime.MinValue;
                        try
                        {
                            TARIH = Convert.ToDateTime(LOGODT.Rows[i]["TARIH"].ToString());
                        }
                        catch
                        {
                        }
                        decimal NET = 0;
                        try
                        {
                            NET = Convert.ToDecimal(LOGODT.Rows[i]["NET"].ToString());
                        }
                        catch
                        {
                        }
                        decimal TUTAR = 0;
                        try
                        {
                            TUTAR = Convert.ToDecimal(LOGODT.Rows[i]["BRUT"].ToString());
                        }
                        catch
                        {
                        }
                        decimal IST = 0;
                        try
                        {
                            IST = Convert.ToDecimal(LOGODT.Rows[i]["ISKTUTARI"].ToString());
                        }
                        catch
                        {
                        }
                        decimal KDV = 0;
                        try
                        {
                            KDV = Convert.ToDecimal(LOGODT.Rows[i]["KDV"].ToString());
                        }
                        catch
                        {
                        }
                        decimal GTOP = 0;
                        try
                        {
                            GTOP = Convert.ToDecimal(LOGODT.Rows[i]["GENELTOPLAM"].ToString());
                        }
                        catch
                        {
                        }
                        decimal MIKTAR = 0;
                        try
                        {
                            MIKTAR = Convert.ToDecimal(LOGODT.Rows[i]["MIKTARANABRM"].ToString());
                        }
                        catch
                        {
                        }
                        // aciklama collects the text describing how the cost was obtained and ends
                        // up in "RaporAciklamasi".
                        string aciklama = "";
                        decimal MALIYET = 0;

                        // CARPAN receives the MASRAF of the last FIFO layer touched. It is written
                        // to "Adet Masraf" and subtracted from unit cost for "Adet Maliyet
                        // MasrafHaric". Raporla creates layers only with MASRAF 0.
                        decimal CARPAN = 0;

                        // MaliyetTuruIndex is read again on each row through the UI thread, so the
                        // cost method follows the combo box value at that moment. An index
                        // matching no branch leaves MALIYET at 0.
                        if (MaliyetTuruIndex() == 0)
                        {
                            //FİFO MALİYET
                            //Öncelikle FIFOTEMP dolu mu onu kontrol et Eğerki dolu ise yeni kayıt atma Kaydı en son tarihli olarakbul
                            var FIFOTEMPKARLILIK = db.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == MALZEMEKODU).OrderBy(gir => gir.TARIH);

                            // Layers are built only the first time an item appears in this run;
                            // later rows of the same item skip straight to consumption, drawing on
                            // KALAN values left by earlier rows.
                            if (FIFOTEMPKARLILIK.Count() <= 0)
                            {
                                //Önce Stok kartının Alış faturalarını çekiyoruz.Böylece Son FİFO tarihine kadarki liste elimizde oluyor temp kaydı atıyoruz
                                string EkSorgu2 = "";

                                // Reads the item's entry lines to form cost layers. Only the
                                // quantity, NET, date, document number and item name are used
                                // below.
                                EkSorgu2 = EkSorgu2 + "select [CARIKODU]=(SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";

                                EkSorgu2 = EkSorgu2 + "[CARIISMI] =(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";

                                EkSorgu2 = EkSorgu2 + "[SATICI]=(SELECT TOP 1 DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF),";
                                // The CASE labels TRCODE 1 as 'Alım Belgesi' and 6 as 'Alım İade
                                // Belgesi'.
                                EkSorgu2 = EkSorgu2 + "[FATURATURU]=CASE WHEN TRCODE IN(1) THEN 'Alım Belgesi' WHEN  TRCODE IN(6) THEN 'Alım İade Belgesi' Else 'DİĞER' END,";
                                EkSorgu2 = EkSorgu2 + "[FATURATARIHI]=(T1.DATE_),";
                                EkSorgu2 = EkSorgu2 + "[FATURANO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";



                                // Main-unit quantity uses the same rule as the sales query; here
                                // CONVFACT1 0 is treated as 1 in both sign branches.
                                EkSorgu2 = EkSorgu2 + "[MIKTARANABRM]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";


                                EkSorgu2 = EkSorgu2 + "[BRUT]= CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END,";
                                EkSorgu2 = EkSorgu2 + "[MALZEMEADI]=(SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ),";
                                EkSorgu2 = EkSorgu2 + "[ISKTUTARI] =CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END-CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END,";


                                EkSorgu2 = EkSorgu2 + "[NET]= CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END,";

                                

                                EkSorgu2 = EkSorgu2 + "[KDV]= CASE WHEN TRCODE NOT IN (6) THEN VATAMNT ELSE VATAMNT*-1 END,";


                                EkSorgu2 = EkSorgu2 + "[IRSALIYETARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF),";
                                EkSorgu2 = EkSorgu2 + "[IRSALIYENO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF) ";
                                EkSorgu2 = EkSorgu2 + "FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where ";
                                // Takes TRCODE 1, 14, 13 and 50 lines that are not cancelled and
                                // not line type 4 or 2, for the single item given by its numeric
                                // reference.
                                EkSorgu2 = EkSorgu2 + " T1.TRCODE IN(1,14,13,50) AND CANCELLED=0  AND T1.LINETYPE  NOT IN(4,2) AND T1.STOCKREF IN (" + STOCKREF + ") ";


                                // The cutoff is the date of the sale row that triggered the build,
                                // which is the item's newest sale date because of the main query's
                                // order.
                                EkSorgu2 = EkSorgu2 + " AND T1.DATE_<= CONVERT(DATETIME,'" + TARIH.Day.ToString() + "-" + TARIH.Month.ToString() + "-" + TARIH.Year.ToString() + "',103) ";
                                EkSorgu2 = EkSorgu2 + " ORDER BY DATE_ DESC ";

                                DataTable LOGODT2 = new DataTable();
                                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(LOGODT2, EkSorgu2, false);


                                // One layer is added per entry line. GIRIS and KALAN start equal,
                                // and KALAN is what stock and sales draw down.
                                for (int j = 0; j < LOGODT2.Rows.Count; j++)
                                {

                                    decimal MIKTARANABIRM2 = 0;
                                    try
                                    {
                                        MIKTARANABIRM2 = Convert.ToDecimal(LOGODT2.Rows[j]["MIKTARANABRM"].ToString());
                                    }
                                    catch
                                    {
                                    }
                                    decimal NET2 = 0;
                                    try
                                    {
                                        NET2 = Convert.ToDecimal(LOGODT2.Rows[j]["NET"].ToString());
                                    }
                                    catch
                                    {
                                    }

                                    decimal NETFIYAT2 = 0;

                                    try
                                    {
                                        // Decimal division by a zero quantity throws
                                        // DivideByZeroException. The catch keeps NETFIYAT2 at 0,
                                        // which sends the line into the zero-price merge branch
                                        // below.
                                        NETFIYAT2 = NET2 / MIKTARANABIRM2;
                                    }
                                    catch
                                    {
                                    }

                                    // MASRAF stays 0, so NETFIYAT equals MASRAFHARICNET for every
                                    // layer this method creates.
                                    decimal MASRAF = 0;


                                    // The fixed fallback date applies only when FATURATARIHI
                                    // cannot be parsed; it also becomes part of the merge key
                                    // below.
                                    DateTime tarihgiris = Convert.ToDateTime("01-01-1990");
                                    try
                                    {
                                        tarihgiris = Convert.ToDateTime(LOGODT2.Rows[j]["FATURATARIHI"].ToString());
                                    }
                                    catch
                                    {
                                    }

                                    string fisno = LOGODT2.Rows[j]["FATURANO"].ToString();

                                    // A zero-priced entry is folded into an existing layer with
                                    // the same item, document, user and date. The extra quantity
                                    // then lowers that layer's unit price instead of standing as a
                                    // free layer.
                                    if (NETFIYAT2 == 0)
                                    {
                                        var BoskayitVarmi2 = db.TBL_RAPOR_FIFOTEMP.Where(f => f.STOKKODU == MALZEMEKODU && f.FISNO == fisno && f.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && f.TARIH == tarihgiris).FirstOrDefault();
                                        if (BoskayitVarmi2 != null)
                                        {
                                            // The weighted price is computed before GIRIS grows.
                                            // For example, 10 units at 5 plus 10 free units gives
                                            // (5*10)/(10+10) = 2.5, with GIRIS 20 and KALAN raised
                                            // by 10.
                                            BoskayitVarmi2.NETFIYAT = (BoskayitVarmi2.NETFIYAT * BoskayitVarmi2.GIRIS) / (BoskayitVarmi2.GIRIS + MIKTARANABIRM2);
                                            BoskayitVarmi2.GIRIS = BoskayitVarmi2.GIRIS + MIKTARANABIRM2;
                                            BoskayitVarmi2.KALAN = BoskayitVarmi2.KALAN + MIKTARANABIRM2;

                                            db.SaveChanges();
                                        }
                                        else
                                        {
                                            // With no matching layer, the zero-priced line becomes
                                            // its own layer at price 0 and lowers cost wherever it
                                            // is consumed.
                                            var Fifotemp2 = new SeltaNo.TBL_RAPOR_FIFOTEMP();
                                            Fifotemp2.STOKKODU = MALZEMEKODU;
                                            Fifotemp2.FISNO = fisno;
                                            Fifotemp2.GIRIS = MIKTARANABIRM2;
                                            Fifotemp2.KALAN = MIKTARANABIRM2;
                                            Fifotemp2.KULLANICI = FormMenu.AktifKullanici.KullaniciAdi;
                                            Fifotemp2.NETFIYAT = NETFIYAT2 + MASRAF;
                                            Fifotemp2.MASRAF = MASRAF;
                                            Fifotemp2.MASRAFHARICNET = NETFIYAT2;
                                            Fifotemp2.STOKADI = LOGODT2.Rows[j]["MALZEMEADI"].ToString();
                                            Fifotemp2.TARIH = tarihgiris;
                                            db.TBL_RAPOR_FIFOTEMP.Add(Fifotemp2);
                                        }
                                    }
                                    else
                                    {
                                        var Fifotemp2 = new SeltaNo.TBL_RAPOR_FIFOTEMP();
                                        Fifotemp2.STOKKODU = MALZEMEKODU;
                                        Fifotemp2.FISNO = fisno;
                                        Fifotemp2.GIRIS = MIKTARANABIRM2;
                                        Fifotemp2.KALAN = MIKTARANABIRM2;
                                        Fifotemp2.KULLANICI = FormMenu.AktifKullanici.KullaniciAdi;
                                        Fifotemp2.NETFIYAT = NETFIYAT2 + MASRAF;
                                        Fifotemp2.MASRAF = MASRAF;
                                        Fifotemp2.MASRAFHARICNET = NETFIYAT2;
                                        Fifotemp2.STOKADI = LOGODT2.Rows[j]["MALZEMEADI"].ToString();
                                        Fifotemp2.TARIH = tarihgiris;
                                        db.TBL_RAPOR_FIFOTEMP.Add(Fifotemp2);

                                    }
                                }
                                // Saves before re-querying, so the query below reads the new
                                // layers from the database.
                                db.SaveChanges();
                                //Liste çıktı netfiyatlar eklendi.Geriye doğru fifo kaydı düşülüyor
                                FIFOTEMPKARLILIK = db.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == MALZEMEKODU).OrderByDescending(gir => gir.TARIH);
                                // The company and period numbers are set on SellaRix.mytype_logo
                                // right before stok_getir_anabrm is called, so the call sees the
                                // current FormMenu values.
                                SellaRix.mytype_logo.Sirketno = FormMenu.SirketNo;
                                SellaRix.mytype_logo.Donemno = FormMenu.BolumNo;

                                // Gets the item's quantity for this warehouse over the window from
                                // the first day of tarihbas's year up to tarihbit. That quantity
                                // is then treated as stock still on hand.
                                decimal STOKDURUMU = Convert.ToDecimal(SellaRix.logo_rapor.stok_getir_anabrm(MALZEMEKODU, AMBARKODU, Convert.ToDateTime("01-01-" + tarihbas.Date.Year.ToString()), tarihbit
                                    , false));


                                // On-hand stock is matched against the newest layers first,
                                // because they are iterated by descending date. Those units are
                                // removed so sales are costed from older layers. Example: layers
                                // 30 then 50 with stock 40 leave KALAN 0 and 40.
                                if (STOKDURUMU > 0)
                                {
                                    foreach (var item in FIFOTEMPKARLILIK.ToList())
                                    {
                                        //deger secimleri
                                        if (STOKDURUMU > 0)
                                        {
                                            // Uses the strict > comparison, so a layer exactly
                                            // equal to the remaining stock goes through the else
                                            // branch and ends with KALAN 0.
                                            if (item.KALAN > STOKDURUMU)
                                            {
                                                item.KALAN = item.KALAN - STOKDURUMU;
                                                STOKDURUMU = 0;
                                            }
                                            else
                                            {
                                                STOKDURUMU = STOKDURUMU - (item.KALAN).Value;
                                                item.KALAN = 0;
                                            }
                                        }
                                    }
                                }

                                // Persists the reduced KALAN values before consumption so that
                                // later reads of this item see them.
                                db.SaveChanges();


                            }//Eğer runtime için bir kayıt girilmemiş ise
                            // Re-read newest first for every row of the item, so each sale draws
                            // from the most recent layers that still have KALAN.
                            FIFOTEMPKARLILIK = db.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == MALZEMEKODU).OrderByDescending(gir => gir.TARIH);

                                //Hesaplama
                                //Şimdi tekrar Raporlanacak faturalarda Çıkış faturalarımızda bulunan kısmize Stoklara yani FİFOTEMP e update et

                            //Faturadaki miktari bul sırayla giriş fifo faturalarından düş ve son netfiyati kullan

                            decimal MIKTARANABIRM3 = MIKTAR;
                            // TOPLAMALISMIKTARI counts how much of the sale quantity was matched
                            // to layers; comparing it to MIKTAR picks the cost note below.
                            decimal TOPLAMALISMIKTARI = 0;


                            // Walks the layers until the sale quantity is covered. Continuing the
                            // example, a sale of 20 passes the emptied layer, which adds 0 but
                            // still sets CARPAN, then takes 20 of the 40 at price 10 for MALIYET
                            // 200. A zero or negative MIKTAR consumes nothing.
                            foreach (var item in FIFOTEMPKARLILIK.ToList())
                            {
                                //deger secimleri
                                if (MIKTARANABIRM3 > 0)
                                {
                                    if (item.KALAN > MIKTARANABIRM3)
                                    {
                                        item.KALAN = item.KALAN - MIKTARANABIRM3;
                                        MALIYET = MALIYET + (MIKTARANABIRM3 * item.NETFIYAT.Value);
                                        TOPLAMALISMIKTARI = TOPLAMALISMIKTARI + MIKTARANABIRM3;
                                        // CARPAN is overwritten on every layer touched, including
                                        // empty ones, so it holds the MASRAF of the last layer
                                        // visited while the sale quantity was still open.
                                        CARPAN = item.MASRAF.Value;
                                        MIKTARANABIRM3 = 0;
                                    }
                                    else
                                    {
                                        MIKTARANABIRM3 = MIKTARANABIRM3 - (item.KALAN).Value;
                                        MALIYET = MALIYET + (item.KALAN.Value * item.NETFIYAT.Value);
                                        TOPLAMALISMIKTARI = TOPLAMALISMIKTARI + item.KALAN.Value;
                                        CARPAN = item.MASRAF.Value;
                                        item.KALAN = 0;
                                    }
                                }

                            }



                            // With partial cover, the average cost of the matched units is applied
                            // to the whole quantity. For example, 20 units matched for 200 against
                            // a sale of 30 gives 200/20*30 = 300. When MIKTAR is 0 or negative
                            // this test is false, so the "Tam Fifo" note is written with MALIYET
                            // 0.
                            if (TOPLAMALISMIKTARI < (decimal)MIKTAR)
                            {
                                if (TOPLAMALISMIKTARI > 0)
                                {
                                    try
                                    {
                                        MALIYET = (MALIYET / TOPLAMALISMIKTARI) * MIKTAR;
                                    }
                                    catch
                                    {
                                    }

                                    aciklama = aciklama + "Ağırlıklı Fifo Hesaplaması Gerçekleşti.(Fifo:" + TOPLAMALISMIKTARI.ToString("n0") + " , Toplam: " + MIKTAR.ToString("n0") + ")  ";

                                }
                                else
                                {
                                    aciklama = aciklama + "Giriş Bulunamadı! Karlılık Hesaplanmayacak! ";
                                    // With no layers at all, cost is set equal to NET, so KARZARAR
                                    // is 0 and the row adds nothing to profit.
                                    MALIYET = NET;
                                }
                            }
                            else
                            {
                                aciklama = aciklama + "Tam Fifo Hesaplaması Gerçekleşti. ";
                            }
                            // Saves the KALAN reductions made by this sale so that the next row of
                            // the same item starts from them.
                            db.SaveChanges();
                        }
                        else if (MaliyetTuruIndex() == 1)//SON Alış sonu fiyat ile Hesaplama
                        {
                            // alis stays 0 if the query, the empty-result Rows[0] access or the
                            // parse throws; the fallback below then tries SONALISFIYAT.
                            decimal alis = 0;
                            try
                            {

                                DateTime tarihgiris = Convert.ToDateTime("01-01-1990");
                                try
                                {
                                    // The cutoff is the sale line's own date, so the price is the
                                    // last purchase on or before that sale.
                                    tarihgiris = Convert.ToDateTime(LOGODT.Rows[i]["TARIH"].ToString());
                                }
                                catch
                                {
                                }

                                string EkSorgu2 = "";
                                // Groups TRCODE 1 lines by date and takes the newest date's total
                                // VAT base divided by total main-unit quantity. For example, 10
                                // units for 100 and 30 units for 500 on the same day give 600/40 =
                                // 15. A zero AMOUNT or unit product counts as 1.
                                EkSorgu2 = EkSorgu2 + "SELECT TOP 1  [FIYAT]=SUM(VATMATRAH) / SUM( CASE WHEN AMOUNT=0 THEN 1 ELSE AMOUNT END *CASE WHEN (UINFO1 *UINFO2 )=0 THEN 1 ELSE (UINFO1 *UINFO2 ) END )   ";
                                EkSorgu2 += " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE TRCODE IN(1) AND LINETYPE=0  ";
                                // Single quotes in the item code are doubled, so the code stays
                                // one SQL string literal while the item's reference is looked up
                                // by code.
                                EkSorgu2 = EkSorgu2 + "  AND STOCKREF=(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE='" + MALZEMEKODU.Replace("'", "''") + "') AND DATE_<=CONVERT (datetime,'" + tarihgiris.Day.ToString() + "-" + tarihgiris.Month.ToString() + "-" + tarihgiris.Year.ToString() + "',103)  ";
                                EkSorgu2 = EkSorgu2 + "  GROUP BY DATE_     ";
                                EkSorgu2 = EkSorgu2 + " ORDER BY DATE_ DESC   ";
                                DataTable dtpasif = new DataTable();

                                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dtpasif, EkSorgu2, false);

                                alis = Convert.ToDecimal(dtpasif.Rows[0]["FIYAT"].ToString());

                                aciklama = aciklama + "Son Alış Fiyatlı Maliyet Hesaplaması Gerçekleşti. ";
                            }
                            catch
                            {
                            }
                            // Falls back to the undated last purchase price from the main query.
                            // If that also fails, alis stays 0 and MALIYET becomes 0.
                            if (alis == 0)
                            {
                                try
                                {
                                    alis = Convert.ToDecimal(LOGODT.Rows[i]["SONALISFIYAT"].ToString());
                                    aciklama = aciklama + "En Son Alış Fiyatlı Maliyet Hesaplaması Gerçekleşti. ";
                                }
                                catch
                                {
                                }
                            }

                            // Cost is unit price times main-unit quantity, so a negative MIKTAR
                            // gives a negative cost.
                            MALIYET = alis * MIKTAR;
                        }



                        // Profit is NET minus cost. It is 0 whenever the "Giriş Bulunamadı" branch
                        // set cost equal to NET.
                        decimal KARZARAR = NET - MALIYET;


                        decimal KARLILIKORANI = 0;
                        try
                        {
                            // Profit as a percentage of cost. For example, NET 120 and cost 100
                            // give 20/(100/100) = 20. Zero cost throws DivideByZeroException, the
                            // catch leaves 0, and the column holds 0.
                            KARLILIKORANI = (KARZARAR / (MALIYET / 100));
                        }
                        catch
                        {
                        }


                        // Values are positional against the 27 columns. "Adet Maliyet" is
                        // MALIYET/MIKTAR and "Faturadaki Net Fiyat" is NET/MIKTAR, both 0 when
                        // MIKTAR is 0. "Adet Maliyet MasrafHaric" subtracts CARPAN from the unit
                        // cost.
                        dataSource.Rows.Add(CARIKODU, CARIISMI, SATICIKODU, TARIH, FATURANO, MALZEMEKODU, MALZEMEACIKLAMASI, MIKTAR, TUTAR, NET, IST, KDV, GTOP, MALIYET, KARZARAR, KARLILIKORANI, (MIKTAR == 0 ? 0 : (MALIYET / MIKTAR)), (MIKTAR == 0 ? 0 : (NET / MIKTAR)), aciklama, SINIFKODUACIKLAMASI, SINIFKODUACIKLAMASI2, SINIFKODUACIKLAMASI3, SINIFKODUACIKLAMASI4, SINIFKODUACIKLAMASI5, CARPAN, (MIKTAR == 0 ? 0 : (MALIYET / MIKTAR)) - CARPAN, AMBARADI);

                        
                    }
                }

                // The same DataTable instance backs all three grids, which differ only in their
                // row fields, so one table has to carry every column any grid uses.
                ArayuzdeCalistir(() =>
                {
                    pivotGridControlCariozet.DataSource = dataSource;
                    pivotGridControlMalzemeOzet.DataSource = dataSource;

                    pivotGridControlTarihFatura.DataSource = dataSource;
                });

                // Measured after the grids are bound, so it covers the whole run except the grid's
                // own summary work triggered later.
                TimeSpan Duration = DateTime.Now - Start;
                ArayuzdeCalistir(() =>
                {
                    // Hours, Minutes, Seconds and Milliseconds are TimeSpan components, not
                    // totals. For example, 75 seconds shows 0 hours, 1 minute, 15 seconds; days
                    // are not shown.
                    labelControlRaporlamaZamani.Text = "Raporlama Zamanı : " + Duration.Hours.ToString() + "Saat, " + Duration.Minutes.ToString() + " Dakika, " + Duration.Seconds.ToString() + " Saniye, " + Duration.Milliseconds.ToString() + " Milisaniyedir.";
                    simpleButtonRaporla.Enabled = true;
                });

                // Returned only to the caller, which DoWork ignores; the grids already hold the
                // table.
                return dataSource;
            }
            catch (Exception ex)
            {
                // The catch covers the main query, the database saves and the stock call. Any
                // failure there abandons the whole report, shows the exception text and re-enables
                // the button so another run can start.
                ArayuzdeCalistir(() =>
                {
                    FormMesaj.ShowBox("Hata : " + ex.ToString(), ex.Message, 999, FormMesaj.MesajTuru.Hata);
                    simpleButtonRaporla.Enabled = true;
                });
                // Null signals failure; the grids keep whatever DataSource they had before.
                return null;
            }
        }
        #endregion

        #region Netsis Rapor
        /// <summary>
        /// Same output table and return contract as Raporla, built from the TBLSTHAR/TBLFATUIRS
        /// layout. Here STOCKREF is the stock code text, and stock lines are aggregated per
        /// document and item.
        /// </summary>
        public DataTable RaporlaNetsis(DateTime tarihbas, DateTime tarihbit, string EkstokSorgu)
        {
            try
            {
                DateTime Start = DateTime.Now;
                //Datatable tanımlar
                DataTable dataSource = new DataTable();
                dataSource.Columns.Add("Cari Kodu");
                dataSource.Columns.Add("Cari Ünvanı");
                dataSource.Columns.Add("Satış Temsilcisi");
                dataSource.Columns.Add("Belge Tarihi", Type.GetType("System.DateTime"));
                dataSource.Columns.Add("Belge No");
                dataSource.Columns.Add("Malzeme Kodu");
                dataSource.Columns.Add("Malzeme Açıklaması");
                dataSource.Columns.Add("MiktarAnaBrm", Type.GetType("System.Double"));
                dataSource.Columns.Add("Brüt Tutar", Type.GetType("System.Double"));
                dataSource.Columns.Add("Net Tutar", Type.GetType("System.Double"));
                dataSource.Columns.Add("İsk Tutar", Type.GetType("System.Double"));
                dataSource.Columns.Add("Kdv Tutar", Type.GetType("System.Double"));
                dataSource.Columns.Add("Genel Tutar", Type.GetType("System.Double"));
                dataSource.Columns.Add("Maliyet", Type.GetType("System.Double"));
                dataSource.Columns.Add("Kar", Type.GetType("System.Double"));
                dataSource.Columns.Add("Karlılık", Type.GetType("System.Double"));
                dataSource.Columns.Add("Adet Maliyet", Type.GetType("System.Double"));
                dataSource.Columns.Add("Faturadaki Net Fiyat", Type.GetType("System.Double"));
                dataSource.Columns.Add("RaporAciklamasi");
                dataSource.Columns.Add("Malzeme ÖzelKod1");
                dataSource.Columns.Add("Malzeme ÖzelKod2");
                dataSource.Columns.Add("Malzeme ÖzelKod3");
                dataSource.Columns.Add("Malzeme ÖzelKod4");
                dataSource.Columns.Add("Malzeme ÖzelKod5");
                dataSource.Columns.Add("Adet Masraf", Type.GetType("System.Double"));
                dataSource.Columns.Add("Adet Maliyet MasrafHaric", Type.GetType("System.Double"));

                dataSource.Columns.Add("AmbarAdi");


                // The query string is built by appending fragments. Every fragment ends in a space
                // or comma so that the next one joins without gluing keywords together.
                string EkSorgu = "";


                EkSorgu = "";

                // STOCKREF and MALZEMEKODU both hold STOK_KODU, so the FIFO query below filters by
                // the quoted stock code instead of a numeric reference.
                EkSorgu = EkSorgu + " SELECT [STOCKREF]=TBLSTHAR.STOK_KODU ,";
                EkSorgu = EkSorgu + " [CARIKODU]=(TBLFATUIRS.CARI_KODU), ";
                EkSorgu = EkSorgu + " [CARIISMI]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU), ";
                EkSorgu = EkSorgu + " [CariGrup]=(SELECT  dbo.TRK(GRUP_ISIM) FROM  TBLCAGRUP WHERE GRUP_KOD=(SELECT GRUP_KODU FROM TBLCASABIT WHERE CARI_KOD=TBLFATUIRS.CARI_KODU)), ";
                // NULLIF turns an empty salesman description into NULL; under SQL Server's default
                // null concatenation the whole SATICI value is then NULL and reaches the table as
                // empty text.
                EkSorgu = EkSorgu + " [SATICI]=(select dbo.TRK(PLASIYER_KODU)+'-'+NULLIF(dbo.TRK(PLASIYER_ACIKLAMA),'') from  TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU ), ";
                // FATURATURU labels rows from FTIRSIP and TIPI. After the WHERE filter below, only
                // rows labelled 'Satış Faturası' or 'Satış İrsaliyesi' remain.
                EkSorgu = EkSorgu + " [FATURATURU]=CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '"+  FormMenu.NetsisHizmetKartKod5leri +"' THEN 'Verilen Hizmet' WHEN '91' THEN 'Gider Farkı Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Alıştan İade Faturası' ELSE 'Satış Faturası' END) END  )  ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 'Alınan Hizmet'  WHEN '91' THEN 'Gider Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Satıştan İade Faturası' ELSE 'Mal Alım Faturası' END) END  )  ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Alıştan İade İrsaliyesi' ELSE 'Satış İrsaliyesi' END)  ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN('4','5')  THEN 'Satıştan İade İrsaliyesi' ELSE 'Mal Alım İrsaliyesi' END)  ";
                EkSorgu = EkSorgu + " ELSE 'Diğer'END , ";
                EkSorgu = EkSorgu + " [TARIH]=TBLFATUIRS.TARIH,";
                EkSorgu = EkSorgu + " [Tarih2]=TBLFATUIRS.TARIH,";
                EkSorgu = EkSorgu + " [FATURANO]=TBLFATUIRS.FATIRS_NO,";
                EkSorgu = EkSorgu + " [MALZEMEKODU]= TBLSTHAR.STOK_KODU,  ";
                EkSorgu = EkSorgu + " [MALZEMEACIKLAMASI]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                // Quantity is summed over the grouped stock lines with a sign taken from FTIRSIP
                // and TIPI. A line with STHAR_GCMIK 0 and STHAR_HTUR 'E' counts as 1 unit, so a
                // line with quantity 0 of that type still gets a cost.
                EkSorgu = EkSorgu + "  [MIKTARANABRM]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                EkSorgu = EkSorgu + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                EkSorgu = EkSorgu + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                EkSorgu = EkSorgu + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                EkSorgu = EkSorgu + "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // Gross is the absolute unit gross price STHAR_BF times the same quantity and
                // sign, e.g. BF 60 times 2 units gives 120.
                EkSorgu = EkSorgu + " [BRUT]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                EkSorgu = EkSorgu + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // Discount is (|BF| − |NF|) times quantity, e.g. (60 − 50) × 2 = 20.
                EkSorgu = EkSorgu + " [ISKTUTARI]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                EkSorgu = EkSorgu + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF)- ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // NET is the absolute net unit price STHAR_NF times quantity. It is the revenue
                // compared against cost for profit.
                EkSorgu = EkSorgu + "  [NET]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                EkSorgu = EkSorgu + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // VAT is computed per line from the rate, e.g. NF 50 at rate 18 for 2 units gives
                // 50/100*18*2 = 18.
                EkSorgu = EkSorgu + " [KDV]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                EkSorgu = EkSorgu + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // GENELTOPLAM is NET plus that VAT, line by line, before summing.
                EkSorgu = EkSorgu + " [GENELTOPLAM]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                EkSorgu = EkSorgu + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                EkSorgu = EkSorgu + "[ACIKLAMA]=dbo.TRK(TBLFATUIRS.ACIKLAMA),  ";
                // Resolves the item's KOD_1 to its group name. This text, not the code, fills
                // "Malzeme ÖzelKod1".
                EkSorgu = EkSorgu + " [OZELKOD ACIKLAMA1]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD1 WHERE GRUP_KOD=(SELECT KOD_1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";

                EkSorgu = EkSorgu + " [IRSALIYETARIHI]=TBLFATUIRS.TARIH,";

                EkSorgu = EkSorgu + " [IRSALIYENO]=TBLFATUIRS.FATIRS_NO,";
                // Warehouse name from the line's DEPO_KODU. It fills AmbarAdi and, in the
                // project-specific branch, the salesman column.
                EkSorgu = EkSorgu + " [AMBAR]=(SELECT DBO.TRK(DEPO_ISMI) FROM  [TBLSTOKDP] WHERE [DEPO_KODU]=TBLSTHAR.DEPO_KODU ), ";
                EkSorgu = EkSorgu + "''," ;
                EkSorgu = EkSorgu + "[MALGRUPADI]=(SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";
                EkSorgu = EkSorgu + " [OZELKOD ACIKLAMA2]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD2 WHERE GRUP_KOD=(SELECT KOD_2 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                EkSorgu = EkSorgu + " [OZELKOD ACIKLAMA3]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD3 WHERE GRUP_KOD=(SELECT KOD_3 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                EkSorgu = EkSorgu + " [OZELKOD ACIKLAMA4]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD4 WHERE GRUP_KOD=(SELECT KOD_4 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";
                EkSorgu = EkSorgu + " [OZELKOD ACIKLAMA5]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD5 WHERE GRUP_KOD=(SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )), ";




                EkSorgu = EkSorgu + "[BARKOD1]=(SELECT BARKOD1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ),";
                EkSorgu = EkSorgu + "[BARKOD2]=(SELECT BARKOD2 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                // ALIS_FIAT1 from the stock card is read only by the third cost method, which
                // multiplies it by the main-unit quantity.
                EkSorgu = EkSorgu + "[AFIYAT]=(SELECT ALIS_FIAT1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";

                EkSorgu = EkSorgu + " [AMBARKODU]=TBLSTHAR.DEPO_KODU  ";
                // The comma join is an inner join defined entirely by the WHERE conditions below.
                // Dropping any of them would multiply rows across unrelated headers.
                EkSorgu = EkSorgu + " FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  ";
                // Stock lines are tied to their header by document type, customer code (held in
                // STHAR_ACIKLAMA), branch and document number.
                EkSorgu = EkSorgu + " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                EkSorgu = EkSorgu + " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                EkSorgu = EkSorgu + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                EkSorgu = EkSorgu + " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                // Lines with STHAR_HTUR 'N' are excluded from the report.
                EkSorgu = EkSorgu + " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
                // Accepts lines of the current branch FormMenu.BolumNo as well as those with
                // branch code -1.
                EkSorgu = EkSorgu + " AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ",-1)) ";


                // Stock cards whose KOD_5 equals NetsisHizmetKartKod5leri are left out; the value
                // goes in as a single quoted literal.
                EkSorgu = EkSorgu + " AND (TBLSTHAR.STOK_KODU NOT IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE KOD_5 IN('" + FormMenu.NetsisHizmetKartKod5leri + "') )) ";
                // Both null and empty skip the filter. Otherwise the text becomes a raw predicate
                // on TBLSTSABIT.
                if (EkstokSorgu != "" && EkstokSorgu != null)
                {
                    EkSorgu = EkSorgu + " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE " + EkstokSorgu + " ) ) ";
                }
                // Same exclusion rule as in Raporla, applied to GRUP_KODU. Cards with a NULL group
                // stay in.
                if (FormMenu.AktifKullanici.NetsisHizmetBedelGrupKodu != "")
                {
                    var NetsisHizmetBedelGrupKodulari = FormMenu.AktifKullanici.NetsisHizmetBedelGrupKodu;
                    NetsisHizmetBedelGrupKodulari = NetsisHizmetBedelGrupKodulari.Replace("'", "");
                    NetsisHizmetBedelGrupKodulari = NetsisHizmetBedelGrupKodulari.Replace(",", "','");
                    EkSorgu = EkSorgu + "    AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE GRUP_KODU NOT IN ('" + NetsisHizmetBedelGrupKodulari + "') OR GRUP_KODU IS NULL  ))  ";
                }
                // The CASE gives 1 only for FTIRSIP '1' or '3' with TIPI other than 4 or 5, so
                // only those headers pass; every other combination evaluates to 0.
                EkSorgu = EkSorgu + " AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP='2' THEN  (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 0 END)  ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END) ";
                EkSorgu = EkSorgu + " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 0 END)  ELSE 0 END  )=1";
                // Inclusive range on the header date, built as day-month-year text parsed with
                // style 103 as in Raporla.
                EkSorgu = EkSorgu + " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + tarihbas.Date.Day.ToString() + "-" + tarihbas.Date.Month.ToString() + "-" + tarihbas.Date.Year.ToString() + "',103)  AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + tarihbit.Date.Day.ToString() + "-" + tarihbit.Date.Month.ToString() + "-" + tarihbit.Date.Year.ToString() + "',103)) ";




                // Every non-aggregated column in the SELECT must appear here or be inside a
                // subquery; the SUMs then merge multiple lines of one item on the same document
                // into one row.
                EkSorgu = EkSorgu + " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.CARI_KODU,CARI_KOD2,TBLFATUIRS.PLA_KODU ";
                EkSorgu = EkSorgu + " ,TBLFATUIRS.SUBE_KODU,TBLSTHAR.DEPO_KODU,TBLSTHAR.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,TBLFATUIRS.FATIRS_NO,TBLFATUIRS.ACIKLAMA ";
                // Newest documents first. As in Raporla, this decides which row builds an item's
                // layers and which rows consume them first.
                EkSorgu = EkSorgu + "  ORDER BY TBLFATUIRS.TARIH DESC , TBLFATUIRS.FATIRS_NO DESC ";
                DataTable NETSISDT = new DataTable();


                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(NETSISDT, EkSorgu,true);


                // Maximum is the aggregated row count, matching the indexes sent by ReportProgress
                // in the loop.
                ArayuzdeCalistir(() => progressBarControl1.Properties.Maximum = NETSISDT.Rows.Count);

                using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
                {
                    // Clears only this user's layers so the per-item build check starts fresh for
                    // this run.
                    var NETSISFIFODelete = db.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi).OrderBy(gir => gir.TARIH).ToList();
                    db.TBL_RAPOR_FIFOTEMP.RemoveRange(NETSISFIFODelete);
                    db.SaveChanges();

                    for (int i = 0; i < NETSISDT.Rows.Count; i++)
                    {
                        backgroundWorker1.ReportProgress(i);

                        // Both strings carry the stock code; STOCKREF feeds the quoted filter in
                        // the entry query.
                        string STOCKREF = NETSISDT.Rows[i]["STOCKREF"].ToString();
                        string MALZEMEKODU = NETSISDT.Rows[i]["MALZEMEKODU"].ToString();

                        string CARIKODU = NETSISDT.Rows[i]["CARIKODU"].ToString();

                        string MALZEMEACIKLAMASI = NETSISDT.Rows[i]["MALZEMEACIKLAMASI"].ToString();
                        string CARIISMI = NETSISDT.Rows[i]["CARIISMI"].ToString();
                        string FATURANO = NETSISDT.Rows[i]["FATURANO"].ToString();
                        string SINIFKODUACIKLAMASI = NETSISDT.Rows[i]["OZELKOD ACIKLAMA1"].ToString();
                        string SINIFKODUACIKLAMASI2 = NETSISDT.Rows[i]["OZELKOD ACIKLAMA2"].ToString();
                        string SINIFKODUACIKLAMASI3 = NETSISDT.Rows[i]["OZELKOD ACIKLAMA3"].ToString();
                        string SINIFKODUACIKLAMASI4 = NETSISDT.Rows[i]["OZELKOD ACIKLAMA4"].ToString();
                        string SINIFKODUACIKLAMASI5 = NETSISDT.Rows[i]["OZELKOD ACIKLAMA5"].ToString();

                        string AMBARKODU = NETSISDT.Rows[i]["AMBARKODU"].ToString();
                        string AMBARADI = NETSISDT.Rows[i]["AMBAR"].ToString();

                        string SATICIKODU = NETSISDT.Rows[i]["SATICI"].ToString();


                        DateTime TARIH = DateTime.MinValue;
                        try
                        {
                            TARIH = Convert.ToDateTime(NETSISDT.Rows[i]["TARIH"].ToString());
                        }
                        catch
                        {
                        }
                        decimal NET = 0;
                        try
                        {
                            NET = Convert.ToDecimal(NETSISDT.Rows[i]["NET"].ToString());
                        }
                        catch
                        {
                        }
                        decimal TUTAR = 0;
                        try
                        {
                            TUTAR = Convert.ToDecimal(NETSISDT.Rows[i]["BRUT"].ToString());
                        }
                        catch
                        {
                        }
                        decimal IST = 0;
                        try
                        {
                            IST = Convert.ToDecimal(NETSISDT.Rows[i]["ISKTUTARI"].ToString());
                        }
                        catch
                        {
                        }
                        decimal KDV = 0;
                        try
                        {
                            KDV = Convert.ToDecimal(NETSISDT.Rows[i]["KDV"].ToString());
                        }
                        catch
                        {
                        }
                        decimal GTOP = 0;
                        try
                        {
                            GTOP = Convert.ToDecimal(NETSISDT.Rows[i]["GENELTOPLAM"].ToString());
                        }
                        catch
                        {
                        }
                        decimal MIKTAR = 0;
                        try
                        {
                            MIKTAR = Convert.ToDecimal(NETSISDT.Rows[i]["MIKTARANABRM"].ToString());
                        }
                        catch
                        {
                        }
                        string aciklama = "";
                        decimal MALIYET = 0;

                        // Same FIFO scheme as Raporla with three differences: the entry lines are
                        // cut off at tarihbit, zero-priced entries are not merged, and layers
                        // carry no MASRAF.
                        if (MaliyetTuruIndex() == 0)
                        {
                            //FİFO MALİYET
                            //Öncelikle FIFOTEMP dolu mu onu kontrol et Eğerki dolu ise yeni kayıt atma Kaydı en son tarihli olarakbul
                            var FIFOTEMPKARLILIK = db.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == MALZEMEKODU).OrderBy(gir => gir.TARIH);

                            // Builds layers only on the item's first row in this run; later rows
                            // reuse and draw down the saved KALAN values.
                            if (FIFOTEMPKARLILIK.Count() <= 0)
                            {
                                //Önce Stok kartının Alış faturalarını çekiyoruz.Böylece Son FİFO tarihine kadarki liste elimizde oluyor temp kaydı atıyoruz

                                string eksorgu3 = "";
                                // Reads entry-side stock lines of the item. Only the quantity,
                                // NET, date, document number and item name are taken into layers.
                                eksorgu3 = eksorgu3 + " SELECT   [CARIKODU]=(TBLSTHAR.STHAR_ACIKLAMA), ";
                                eksorgu3 = eksorgu3 + " [CARIISMI]=(SELECT dbo.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=TBLSTHAR.STHAR_ACIKLAMA), ";
                                eksorgu3 = eksorgu3 + " [FATURATURU]=CASE WHEN TBLSTHAR.STHAR_FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 'Verilen Hizmet' WHEN '91' THEN 'Gider Farkı Faturası' ELSE (CASE  WHEN (SELECT ACIKLAMA FROM TBLFATUIRS WHERE FATIRS_NO=TBLSTHAR.FISNO AND CARI_KODU=TBLSTHAR.STHAR_ACIKLAMA AND TARIH=TBLSTHAR.STHAR_TARIH AND FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) IN('4','5')  THEN 'Alıştan İade Faturası' ELSE 'Satış Faturası' END) END  )  ";
                                eksorgu3 = eksorgu3 + " WHEN TBLSTHAR.STHAR_FTIRSIP='2' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 'Alınan Hizmet'  WHEN '91' THEN 'Gider Faturası' ELSE (CASE  WHEN (SELECT ACIKLAMA FROM TBLFATUIRS WHERE FATIRS_NO=TBLSTHAR.FISNO AND CARI_KODU=TBLSTHAR.STHAR_ACIKLAMA AND TARIH=TBLSTHAR.STHAR_TARIH AND FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) IN('4','5')  THEN 'Satıştan İade Faturası' ELSE 'Mal Alım Faturası' END) END  )  ";
                                eksorgu3 = eksorgu3 + " WHEN TBLSTHAR.STHAR_FTIRSIP='3' THEN ( CASE  WHEN (SELECT ACIKLAMA FROM TBLFATUIRS WHERE FATIRS_NO=TBLSTHAR.FISNO AND CARI_KODU=TBLSTHAR.STHAR_ACIKLAMA AND TARIH=TBLSTHAR.STHAR_TARIH AND FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) IN('4','5')  THEN 'Alıştan İade İrsaliyesi' ELSE 'Satış İrsaliyesi' END)  ";
                                eksorgu3 = eksorgu3 + " WHEN TBLSTHAR.STHAR_FTIRSIP='4' THEN ( CASE  WHEN (SELECT ACIKLAMA FROM TBLFATUIRS WHERE FATIRS_NO=TBLSTHAR.FISNO AND CARI_KODU=TBLSTHAR.STHAR_ACIKLAMA AND TARIH=TBLSTHAR.STHAR_TARIH AND FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) IN('4','5')  THEN 'Satıştan İade İrsaliyesi' ELSE 'Mal Alım İrsaliyesi' END)  ";
                                eksorgu3 = eksorgu3 + " ELSE 'Diğer'END , ";
                                eksorgu3 = eksorgu3 + " [FATURATARIHI]=TBLSTHAR.STHAR_TARIH,";
                                eksorgu3 = eksorgu3 + " [FATURANO]=TBLSTHAR.FISNO,";



                                // Layer quantity is the line quantity unsigned, with the same
                                // 1-unit rule for zero-quantity 'E' lines.
                                eksorgu3 = eksorgu3 + "  [MIKTARANABRM]=(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END), ";

                                eksorgu3 = eksorgu3 + " [BRUT]=( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END) , ";
                                eksorgu3 = eksorgu3 + " [MALZEMEKODU]= TBLSTHAR.STOK_KODU,  ";
                                eksorgu3 = eksorgu3 + " [MALZEMEADI]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                                eksorgu3 = eksorgu3 + " [ISKTUTARI]= ( ABS(TBLSTHAR.STHAR_BF)- ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END), ";
                                eksorgu3 = eksorgu3 + " [NET]=( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END), ";
                                eksorgu3 = eksorgu3 + " [KDV]=  ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END) , ";
                                eksorgu3 = eksorgu3 + "[ACIKLAMA]=(SELECT dbo.TRK(ACIKLAMA) FROM TBLFATUIRS WHERE FATIRS_NO=TBLSTHAR.FISNO AND CARI_KODU=TBLSTHAR.STHAR_ACIKLAMA AND TARIH=TBLSTHAR.STHAR_TARIH AND FTIRSIP=TBLSTHAR.STHAR_FTIRSIP),  ";
                                eksorgu3 = eksorgu3 + " [OZELKOD ACIKLAMA1]=(SELECT dbo.TRK(GRUP_ISIM) FROM TBLSTOKKOD1 WHERE GRUP_KOD=(SELECT KOD_1 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU )) ";

                                eksorgu3 = eksorgu3 + " FROM TBLSTHAR  WHERE    ";
                                // Only lines with STHAR_GCKOD 'G' are taken as layers.
                                eksorgu3 = eksorgu3 + " (TBLSTHAR.STHAR_GCKOD ='G') ";
                                // Line types 'A', 'J' and an empty value are accepted; the N''
                                // literal matches lines whose type is the empty string.
                                eksorgu3 = eksorgu3 + " AND (TBLSTHAR.STHAR_HTUR  IN ('A','J',N'')) ";

                                eksorgu3 = eksorgu3 + " AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ",-1)) ";

                                // The stock code is quoted with single quotes doubled, so codes
                                // containing quotes stay a single literal.
                                eksorgu3 = eksorgu3 + " AND (TBLSTHAR.STOK_KODU IN ('" + STOCKREF.Replace("'", "''") + "')) ";
                                // Cuts off at the report end date tarihbit, unlike Raporla's
                                // cutoff at the sale row's own date.
                                eksorgu3 = eksorgu3 + " AND ( TBLSTHAR.STHAR_TARIH<=CONVERT(DATETIME,'" + tarihbit.Date.Day.ToString() + "-" + tarihbit.Date.Month.ToString() + "-" + tarihbit.Date.Year.ToString() + "',103)) ";
                                eksorgu3 = eksorgu3 + "  ORDER BY TBLSTHAR.STHAR_TARIH DESC   ";

                                DataTable NETSISDT2 = new DataTable();
                                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(NETSISDT2, eksorgu3,false);

                                for (int j = 0; j < NETSISDT2.Rows.Count; j++)
                                {

                                    decimal MIKTARANABIRM2 = 0;
                                    try
                                    {
                                        MIKTARANABIRM2 = Convert.ToDecimal(NETSISDT2.Rows[j]["MIKTARANABRM"].ToString());
                                    }
                                    catch
                                    {
                                    }
                                    decimal NET2 = 0;
                                    try
                                    {
                                        NET2 = Convert.ToDecimal(NETSISDT2.Rows[j]["NET"].ToString());
                                    }
                                    catch
                                    {
                                    }

                                    decimal NETFIYAT2 = 0;
                                    // The explicit zero check keeps a zero-quantity line at price
                                    // 0 instead of relying on the exception.
                                    if (MIKTARANABIRM2 != 0)
                                    {
                                        try
                                        {
                                            NETFIYAT2 = NET2 / MIKTARANABIRM2;
                                        }
                                        catch
                                        {
                                        }
                                    }

                                    // Fallback date used only when FATURATARIHI cannot be parsed;
                                    // it becomes the layer's TARIH and sets its place in the
                                    // newest-first order.
                                    DateTime tarihgiris = Convert.ToDateTime("01-01-1990");
                                    try
                                    {
                                        tarihgiris = Convert.ToDateTime(NETSISDT2.Rows[j]["FATURATARIHI"].ToString());
                                    }
                                    catch
                                    {
                                    }

                                    string fisno = NETSISDT2.Rows[j]["FATURANO"].ToString();
                                    // Each line becomes its own layer, including zero-priced ones;
                                    // those lower the cost of any sale that reaches them.
                                    var Fifotemp2 = new SeltaNo.TBL_RAPOR_FIFOTEMP();
                                    Fifotemp2.STOKKODU = MALZEMEKODU;
                                    Fifotemp2.FISNO = fisno;
                                    Fifotemp2.GIRIS = MIKTARANABIRM2;
                                    Fifotemp2.KALAN = MIKTARANABIRM2;
                                    Fifotemp2.KULLANICI = FormMenu.AktifKullanici.KullaniciAdi;
                                    Fifotemp2.NETFIYAT = NETFIYAT2;
                                    Fifotemp2.STOKADI = NETSISDT2.Rows[j]["MALZEMEADI"].ToString();
                                    Fifotemp2.TARIH = tarihgiris;
                                    db.TBL_RAPOR_FIFOTEMP.Add(Fifotemp2);

                                }

                                // Saves before re-querying, so the newest-first query below sees
                                // the new layers.
                                db.SaveChanges();
                                //Liste çıktı netfiyatlar eklendi.Geriye doğru fifo kaydı düşülüyor
                                FIFOTEMPKARLILIK = db.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == MALZEMEKODU).OrderByDescending(gir => gir.TARIH);


                                // The on-hand quantity comes from this call for the branch, item
                                // and tarihbit. The empty second argument is passed as it stands.
                                decimal STOKDURUMU = Convert.ToDecimal(Netsis_Kutuphanesi.NetsisRaporlari.StokDurumuGetirMiktarAnaBrm(FormMenu.BolumNo, "", tarihbit, false, MALZEMEKODU));


                                // Newest layers are reduced first by the on-hand quantity, exactly
                                // as in Raporla. For example, layers 30 and 50 with stock 40 end
                                // at KALAN 0 and 40.
                                if (STOKDURUMU > 0)
                                {
                                    foreach (var item in FIFOTEMPKARLILIK.ToList())
                                    {
                                        //deger secimleri
                                        if (STOKDURUMU > 0)
                                        {
                                            if (item.KALAN > STOKDURUMU)
                                            {
                                                item.KALAN = item.KALAN - STOKDURUMU;
                                                STOKDURUMU = 0;
                                            }
                                            else
                                            {
                                                STOKDURUMU = STOKDURUMU - (item.KALAN).Value;
                                                item.KALAN = 0;
                                            }
                                        }
                                    }
                                }


                                // Persists these reductions before any sale of this item is
                                // costed.
                                db.SaveChanges();






                            }//Eğer runtime için bir kayıt girilmemiş ise
                            // Newest first on every row, so each sale takes the most recent layers
                            // that still hold KALAN.
                            FIFOTEMPKARLILIK = db.TBL_RAPOR_FIFOTEMP.Where(gir => gir.KULLANICI == FormMenu.AktifKullanici.KullaniciAdi && gir.STOKKODU == MALZEMEKODU).OrderByDescending(gir => gir.TARIH);

                            //Hesaplama
                            //Şimdi tekrar Raporlanacak faturalarda Çıkış faturalarımızda bulunan kısmize Stoklara yani FİFOTEMP e update et

                            //Faturadaki miktari bul sırayla giriş fifo faturalarından düş ve son netfiyati kullan

                            decimal MIKTARANABIRM3 = MIKTAR;
                            decimal TOPLAMALISMIKTARI = 0;

                            // Same consumption as Raporla without CARPAN. A sale of 20 against
                            // KALAN 0 then 40 at price 10 yields MALIYET 200 and leaves 20. A zero
                            // or negative MIKTAR consumes nothing.
                            foreach (var item in FIFOTEMPKARLILIK.ToList())
                            {
                                //deger secimleri
                                if (MIKTARANABIRM3 > 0)
                                {
                                    if (item.KALAN > MIKTARANABIRM3)
                                    {
                                        item.KALAN = item.KALAN - MIKTARANABIRM3;
                                        MALIYET = MALIYET + (MIKTARANABIRM3 * item.NETFIYAT.Value);
                                        TOPLAMALISMIKTARI = TOPLAMALISMIKTARI + MIKTARANABIRM3;
                                        MIKTARANABIRM3 = 0;
                                    }
                                    else
                                    {
                                        MIKTARANABIRM3 = MIKTARANABIRM3 - (item.KALAN).Value;
                                        MALIYET = MALIYET + (item.KALAN.Value * item.NETFIYAT.Value);
                                        TOPLAMALISMIKTARI = TOPLAMALISMIKTARI + item.KALAN.Value;
                                        item.KALAN = 0;
                                    }
                                }
                            }



                            // With partial cover, the matched average cost is scaled to the full
                            // quantity, e.g. 200 for 20 units against 30 sold gives 300. MIKTAR ≤
                            // 0 skips this and records "Tam Fifo" with cost 0.
                            if (TOPLAMALISMIKTARI < (decimal)MIKTAR)
                            {

                                if (TOPLAMALISMIKTARI > 0)
                                {
                                    try
                                    {
                                        MALIYET = (MALIYET / TOPLAMALISMIKTARI) * MIKTAR;

                                    }
                                    catch
                                    {
                                    }

                                    aciklama = aciklama + "Ağırlıklı Fifo Hesaplaması Gerçekleşti.(Fifo:" + TOPLAMALISMIKTARI.ToString("n0") + " , Toplam: " + MIKTAR.ToString("n0") + ")  ";
                                }
                                else
                                {
                                    aciklama = aciklama + "Giriş Bulunamadı! Karlılık Hesaplanmayacak! ";
                                    // With no layers, cost equals NET, so the row shows zero
                                    // profit.
                                    MALIYET = NET;
                                }
                            }
                            else
                            {
                                aciklama = aciklama + "Tam Fifo Hesaplaması Gerçekleşti. ";
                            }
                            // Saves the KALAN values consumed by this sale, which the next row of
                            // the item reads.
                            db.SaveChanges();
                        }
                        else if (MaliyetTuruIndex() == 1)//SON Alış sonu fiyat ile Hesaplama
                        {
                            // Any exception in this block, including an empty result at Rows[0],
                            // leaves alis at 0; there is no further fallback here, so MALIYET
                            // becomes 0.
                            decimal alis = 0;
                            try
                            {
                                DateTime tarihgiris = Convert.ToDateTime("01-01-1990");
                                try
                                {
                                    tarihgiris = Convert.ToDateTime(NETSISDT.Rows[i]["FATURATARIHI"].ToString());
                                }
                                catch
                                {
                                }
                                string EkSorgu2 = "";
                                // Looks for the newest positive STHAR_NF among entry lines of type
                                // '2' with HTUR 'J' or 'H' on or before the cutoff date, and takes
                                // it as the unit cost.
                                EkSorgu2 = EkSorgu2 + " SELECT TOP 1  (STHAR_NF)   FROM TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP='2' AND STHAR_HTUR IN ('J','H') and STHAR_GCKOD='G' and STHAR_NF>0 AND STHAR_TARIH<=CONVERT (datetime,'" + tarihgiris.Day.ToString() + "-" + tarihgiris.Month.ToString() + "-" + tarihgiris.Year.ToString() + "',103) ";
                                EkSorgu2 = EkSorgu2 + " ORDER BY STHAR_TARIH DESC  ";

                                DataTable dtpasif = new DataTable();

                                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dtpasif, EkSorgu2, false);

                                // Reads the first column of the first row, the only column this
                                // query selects.
                                alis = Convert.ToDecimal(dtpasif.Rows[0][0].ToString());
                                aciklama = aciklama + "Son Alış Fiyatlı Maliyet Hesaplaması Gerçekleşti. ";
                            }
                            catch
                            {
                            }

                            // Unit price times signed main-unit quantity; 0 whenever no price was
                            // found.
                            MALIYET = alis * MIKTAR;
                        }
                        else if (MaliyetTuruIndex() == 2)//Tanımlı Alış fiyatı ile Hesaplama
                        {
                            decimal alis = 0;
                            try
                            {
                                // Uses the stock card's defined purchase price from the main
                                // query. A NULL or unparsable value is caught and cost becomes 0.
                                alis = Convert.ToDecimal(NETSISDT.Rows[i]["AFIYAT"].ToString());
                                aciklama = aciklama + "Tanımlı Alış Fiyatlı Maliyet Hesaplaması Gerçekleşti. ";
                            }
                            catch
                            {
                            }

                            MALIYET = alis * MIKTAR;
                        }


                        // Same profit and ratio calculation as Raporla; a zero cost makes the
                        // ratio 0 through the caught DivideByZeroException.
                        decimal KARZARAR = NET - MALIYET;


                        decimal KARLILIQORANI = 0;
                        try
                        {
                            KARLILIQORANI = (KARZARAR / (MALIYET / 100));
                        }
                        catch
                        {
                        }

                        // For one specific FormMenu.ProjeKodu value, the warehouse name goes into
                        // the "Satış Temsilcisi" column instead of the salesman. "Adet Masraf" and
                        // "Adet Maliyet MasrafHaric" are 0 on both paths.
                        if (FormMenu.ProjeKodu == "Pelmelor")
                        {
                            dataSource.Rows.Add(CARIKODU, CARIISMI, AMBARADI, TARIH, FATURANO, MALZEMEKODU, MALZEMEACIKLAMASI, MIKTAR, TUTAR, NET, IST, KDV, GTOP, MALIYET, KARZARAR, KARLILIQORANI, (MIKTAR == 0 ? 0 : (MALIYET / MIKTAR)), (MIKTAR == 0 ? 0 : (NET / MIKTAR)), aciklama, SINIFKODUACIKLAMASI, SINIFKODUACIKLAMASI2, SINIFKODUACIKLAMASI3, SINIFKODUACIKLAMASI4, SINIFKODUACIKLAMASI5, 0, 0, AMBARADI);
                            // The caption of the pivot field bound to "Satış Temsilcisi" is
                            // switched to "Ambar" on the UI thread; it is set again for every row,
                            // with the same result.
                            ArayuzdeCalistir(() => pivotGridField3.Caption = "Ambar");

                        }
                        else
                        {
                            // Same 27 positional values as the other branch, with SATICIKODU in
                            // the third position.
                            dataSource.Rows.Add(CARIKODU, CARIISMI, SATICIKODU, TARIH, FATURANO, MALZEMEKODU, MALZEMEACIKLAMASI, MIKTAR, TUTAR, NET, IST, KDV, GTOP, MALIYET, KARZARAR, KARLILIQORANI, (MIKTAR == 0 ? 0 : (MALIYET / MIKTAR)), (MIKTAR == 0 ? 0 : (NET / MIKTAR)), aciklama, SINIFKODUACIKLAMASI, SINIFKODUACIKLAMASI2, SINIFKODUACIKLAMASI3, SINIFKODUACIKLAMASI4, SINIFKODUACIKLAMASI5, 0, 0, AMBARADI);
                        }
                    }
                }

                // All three grids share this table. Their KarlilikOrani cells are computed
                // afterwards by the summary handlers from the Maliyet and Net Tutar columns.
                ArayuzdeCalistir(() =>
                {
                    pivotGridControlCariozet.DataSource = dataSource;
                    pivotGridControlMalzemeOzet.DataSource = dataSource;

                    pivotGridControlTarihFatura.DataSource = dataSource;
                });

                TimeSpan Duration = DateTime.Now - Start;
                // Re-enables the button only after the grids are bound, so a new run cannot start
                // while this one is still assigning data.
                ArayuzdeCalistir(() =>
                {
                    labelControlRaporlamaZamani.Text = "Raporlama Zamanı : " + Duration.Hours.ToString() + "Saat, " + Duration.Minutes.ToString() + " Dakika, " + Duration.Seconds.ToString() + " Saniye, " + Duration.Milliseconds.ToString() + " Milisaniyedir.";
                    simpleButtonRaporla.Enabled = true;
                });

                return dataSource;
            }
            catch (Exception ex)
            {
                // Any failure in the main query, a layer build or a save abandons the whole
                // report, shows the exception and re-enables the button.
                ArayuzdeCalistir(() =>
                {
                    FormMesaj.ShowBox("Hata : " + ex.ToString(), ex.Message, 999, FormMesaj.MesajTuru.Hata);
                    simpleButtonRaporla.Enabled = true;
                });
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Runs on the UI thread. ProgressPercentage carries the row index, which is valid against
        /// the Maximum set from the row count.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            progressBarControl1.EditValue = e.ProgressPercentage;
        }

        // Runs the action on the thread that owns the form's controls.
        private void ArayuzdeCalistir(Action islem)
        {
            // Invoke is synchronous, so callers that assign captured locals in the lambda can read
            // them right after this returns.
            if (InvokeRequired)
                Invoke(islem);
            else
                islem();
        }

        /// <summary>
        /// Returns the combo box's SelectedIndex read on the UI thread. An index of -1 or one with
        /// no matching branch leaves MALIYET at 0 for the row.
        /// </summary>
        private int MaliyetTuruIndex()
        {
            int secim = 0;
            ArayuzdeCalistir(() => secim = comboBoxEditMaliyetTuru.SelectedIndex);
            return secim;
        }

        /// <summary>
        /// Replaces the text of KarlilikOrani cells with the markup on cost, computed from the
        /// Maliyet and Net Tutar values that e.GetFieldValue returns for this cell. Other data
        /// fields keep their normal text.
        /// </summary>
        private void pivotGridControlCariozet_CustomCellDisplayText(object sender, PivotCellDisplayTextEventArgs e)
        {
            if (e.DataField.FieldName != "KarlilikOrani") return;
            decimal maliyet = Convert.ToDecimal(e.GetFieldValue(pivotGridControlCariozet.Fields["Maliyet"]));
            decimal netTutar = Convert.ToDecimal(e.GetFieldValue(pivotGridControlCariozet.Fields["Net Tutar"]));
            // For example, Maliyet 100 and Net Tutar 120 give (120 − 100)/100 × 100 = 20, shown as
            // 20.000. A zero cost shows 0 rather than dividing.
            decimal karlilikOrani = maliyet == 0 ? 0 : ((netTutar - maliyet) / maliyet) * 100;
            e.DisplayText = string.Format("{0:n3}", karlilikOrani);
        }

        /// <summary>
        /// Same display rule for the material grid, reading that grid's own Maliyet and Net Tutar
        /// fields.
        /// </summary>
        private void pivotGridControlMalzemeOzet_CustomCellDisplayText(object sender, PivotCellDisplayTextEventArgs e)
        {
            if (e.DataField.FieldName != "KarlilikOrani") return;
            decimal maliyet = Convert.ToDecimal(e.GetFieldValue(pivotGridControlMalzemeOzet.Fields["Maliyet"]));
            decimal netTutar = Convert.ToDecimal(e.GetFieldValue(pivotGridControlMalzemeOzet.Fields["Net Tutar"]));
            decimal karlilikOrani = maliyet == 0 ? 0 : ((netTutar - maliyet) / maliyet) * 100;
            e.DisplayText = string.Format("{0:n3}", karlilikOrani);
        }

        /// <summary>
        /// Computes the stored KarlilikOrani value for a cell from the underlying DataTable rows
        /// the cell covers, as (Σ Maliyet − Σ Net Tutar) / Σ Maliyet. The visible text is then set
        /// separately by CustomCellDisplayText.
        /// </summary>
        private void pivotGridControlCariozet_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {
            if (e.FieldName != "KarlilikOrani") return;
            decimal ort = 0;
            decimal toplammaliyet = 0;
            // The drill-down source holds the raw table rows that fall into this cell, so the
            // ratio is weighted by cost instead of averaging per-row ratios.
            PivotDrillDownDataSource drillDownDataSource = e.CreateDrillDownDataSource();
            for (int i = 0; i < drillDownDataSource.RowCount; i++)
            {
                PivotDrillDownDataRow row = drillDownDataSource[i];
                decimal maliyet = Convert.ToDecimal(row["Maliyet"]);
                decimal netTutar = Convert.ToDecimal(row["Net Tutar"]);
                ort += maliyet - netTutar;
                toplammaliyet += maliyet;
            }
            // For example, rows with costs 100 and 50 and net 120 and 40 give (150 − 160)/150 ≈
            // −0.0667. A zero total cost yields 0.
            e.CustomValue = toplammaliyet == 0 ? 0 : Decimal.Divide(ort, toplammaliyet);
        }

        /// <summary>
        /// Same cost-weighted aggregation for the material grid's KarlilikOrani cells.
        /// </summary>
        private void pivotGridControlMalzemeOzet_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {
            if (e.FieldName != "KarlilikOrani") return;
            decimal ort = 0;
            decimal toplammaliyet = 0;
            PivotDrillDownDataSource drillDownDataSource = e.CreateDrillDownDataSource();
            for (int i = 0; i < drillDownDataSource.RowCount; i++)
            {
                PivotDrillDownDataRow row = drillDownDataSource[i];
                decimal maliyet = Convert.ToDecimal(row["Maliyet"]);
                decimal netTutar = Convert.ToDecimal(row["Net Tutar"]);
                ort += maliyet - netTutar;
                toplammaliyet += maliyet;
            }
            e.CustomValue = toplammaliyet == 0 ? 0 : Decimal.Divide(ort, toplammaliyet);
        }

        /// <summary>
        /// Disabling the button first stops a second click from calling RunWorkerAsync while the
        /// worker is busy, which would throw InvalidOperationException.
        /// </summary>
        private void simpleButtonRaporla_Click(object sender, EventArgs e)
        {
            simpleButtonRaporla.Enabled = false;
            // DoWork runs on a thread-pool thread. Raporla and RaporlaNetsis re-enable the button
            // when they finish or fail.
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Same KarlilikOrani display rule for the date/document grid, reading that grid's Maliyet
        /// and Net Tutar fields. Cells of other data fields return at the guard unchanged.
        /// </summary>
        private void pivotGridControl1_CustomCellDisplayText(object sender, PivotCellDisplayTextEventArgs e)
        {
            if (e.DataField.FieldName != "KarlilikOrani") return;
            decimal maliyet = Convert.ToDecimal(e.GetFieldValue(pivotGridControlTarihFatura.Fields["Maliyet"]));
            decimal netTutar = Convert.ToDecimal(e.GetFieldValue(pivotGridControlTarihFatura.Fields["Net Tutar"]));
            decimal karlilikOrani = maliyet == 0 ? 0 : ((netTutar - maliyet) / maliyet) * 100;
            e.DisplayText = string.Format("{0:n3}", karlilikOrani);
        }

        /// <summary>
        /// Same cost-weighted ratio for the date/document grid. It only takes effect for a data
        /// field named KarlilikOrani.
        /// </summary>
        private void pivotGridControlTarihFatura_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {
            if (e.FieldName != "KarlilikOrani") return;
            decimal ort = 0;
            decimal toplammaliyet = 0;
            PivotDrillDownDataSource drillDownDataSource = e.CreateDrillDownDataSource();
            for (int i = 0; i < drillDownDataSource.RowCount; i++)
            {
                PivotDrillDownDataRow row = drillDownDataSource[i];
                decimal maliyet = Convert.ToDecimal(row["Maliyet"]);
                decimal netTutar = Convert.ToDecimal(row["Net Tutar"]);
                ort += maliyet - netTutar;
                toplammaliyet += maliyet;
            }
            e.CustomValue = toplammaliyet == 0 ? 0 : Decimal.Divide(ort, toplammaliyet);
        }
    }
}

/*
 * Builds an on-screen report that, for items with a chosen special code, sums purchase-return
 * quantities in a date range and matches them against earlier purchase invoices, working out
 * dealer discount amounts for each matched part. The Load handler sets both dates to today and
 * fills the special-code lookup. The report button reads the dates, the code and a percentage from
 * the discount box, and passes them to the report method. That method runs one grouped query for
 * the returns, then four purchase queries per item: the current company's tables and the tables
 * numbered 114, 113 and 112. It writes a header row and the matched purchase rows into one
 * DataTable bound to gridControl, and the RowStyle handler highlights header rows by the text in
 * their Baslik column.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Kutuphanem;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormOzelRaporOzelHenkelIade : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Its path is assigned from FormMenu.inifile_path when the form loads.
        /// </summary>
        IniFile dosya_in = new IniFile();
        _CryptoEngine cr = new _CryptoEngine("CRYPTO_KEY_PLACEHOLDER");
       
        
        public FormOzelRaporOzelHenkelIade()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The report call binds the grid itself, so nothing is shown from this handler directly. A
        /// start date after the end date is not rejected. The return query then finds no rows, and
        /// the grid is rebound to an empty table that still has all its columns.
        /// </summary>
        private void simpleButtonRaporla_Click(object sender, EventArgs e)
        {
            DataTable dtSablon = new DataTable();
            dtSablon.Columns.Add("MalzemeKodu");
            dtSablon.Columns.Add("MalzemeAdı");
            dtSablon.Columns.Add("IrsaliyeNo");
           
            dtSablon.Columns.Add("İadeMiktarı", Type.GetType("System.Double"));
            dtSablon.Columns.Add("AlımTarihi", Type.GetType("System.DateTime"));
            dtSablon.Columns.Add("AlımFaturaNo");
            dtSablon.Columns.Add("BirimFiyat", Type.GetType("System.Double"));
            dtSablon.Columns.Add("Brut", Type.GetType("System.Double"));
            dtSablon.Columns.Add("Isk1", Type.GetType("System.Double"));
            dtSablon.Columns.Add("Isk2", Type.GetType("System.Double"));
            dtSablon.Columns.Add("Isk3", Type.GetType("System.Double"));
            dtSablon.Columns.Add("Isk4", Type.GetType("System.Double"));
            dtSablon.Columns.Add("NetFiyat", Type.GetType("System.Double"));
            double bayilikisk = 0;
            try
            {
                // The field is masked as n2. If the text still does not parse, the catch keeps the
                // dealer rate at 0, and every ToplamBayilik becomes 0.
                bayilikisk = Convert.ToDouble(textEditIskonto.Text);
            }
            catch { }
            // Dates are truncated to midnight before use. The selected special code is the
            // lookup's EditValue, which the Load handler binds to the Kodu column.
            double toplamMiktar = SatisIskontolariRaporla_UrunIskontosu(dateEdit1.DateTime.Date, dateEdit2.DateTime.Date, Convert.ToString(gridLookUpEditMalzemeOzelKodu.EditValue), bayilikisk);
        }

      

       

        /// <summary>
        /// Builds the whole report grid. For each returned item it adds a bold header row, then one
        /// row per matched purchase invoice, with dealer discount figures computed from bayilikisk
        /// (a percentage). Each item runs four detail queries. The returned value is always the 0
        /// it was initialised with.
        /// </summary>
        private double SatisIskontolariRaporla_UrunIskontosu(DateTime tarihbas, DateTime tarihbit, string MalzemeOzelKodu, double bayilikisk)
        {

            // One row per returned item: STOCKREF is the only GROUP BY key. That is why code,
            // name, VAT and price are fetched with correlated subqueries rather than joins.
            string sql_cumle_stok_gri = "SELECT  STOCKREF , [Kodu]=(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF =ST.STOCKREF ), ";
            // The name is looked up per group in the same way as the code. An item card with no
            // name gives NULL, which the loop turns into an empty string.
            sql_cumle_stok_gri = sql_cumle_stok_gri + "[Adi]=(SELECT NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF =ST.STOCKREF ), ";

            // Quantity is AMOUNT scaled by the unit factors UINFO1*UINFO2. Example: 3 packs with
            // UINFO1 12 and UINFO2 1 count as 36.
            sql_cumle_stok_gri += "[ToplamMiktar]=SUM(AMOUNT*UINFO1*UINFO2) ,[Brut]=SUM(TOTAL),  ";
            sql_cumle_stok_gri = sql_cumle_stok_gri + "[KdvOran]=(SELECT VAT FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF =ST.STOCKREF ) , ";
            // Sales price from the active (ACTIVE=0) price-list entry of PTYPE 2. When the price
            // includes VAT, the VAT is removed for rates 1, 8 and 18; any other rate leaves the
            // price unchanged. Example: PRICE 118 with INCVAT=1 and VAT 18 gives 100. When there
            // is no matching price row, the value is NULL and becomes 0 in the loop.
            sql_cumle_stok_gri = sql_cumle_stok_gri + "[SatisFiyat]=(SELECT TOP 1 (CASE WHEN INCVAT=1 THEN  ((PRICE/ (CASE (SELECT VAT FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF =ST.STOCKREF ) WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END) FROM LG_" + FormMenu.SirketNo + "_PRCLIST  WITH(NOLOCK) WHERE (CARDREF=ST.STOCKREF) AND PTYPE=2 AND ACTIVE=0)  ";

            // TRCODE 6 restricts the header rows to purchase returns. STOCKREF > 0 drops lines
            // with no item card.
            sql_cumle_stok_gri = sql_cumle_stok_gri + "FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE ST WHERE TRCODE=6 AND STOCKREF >0  ";

            // CONVERT style 103 reads the text as day-month-year whatever the server's language or
            // date format setting is. Both bounds are inclusive, and each is midnight of the
            // chosen day.
            sql_cumle_stok_gri = sql_cumle_stok_gri + " AND  DATE_>=CONVERT(datetime, '" + tarihbas.Date.Day.ToString() + "-" + tarihbas.Date.Month.ToString() + "-" + tarihbas.Date.Year.ToString() + "',103)  ";
            sql_cumle_stok_gri = sql_cumle_stok_gri + " AND DATE_<=CONVERT(datetime, '" + tarihbit.Date.Day.ToString() + "-" + tarihbit.Date.Month.ToString() + "-" + tarihbit.Date.Year.ToString() + "',103)   ";
            // The special code is the only user text placed into the SQL, and single quotes are
            // doubled so that a code containing a quote stays inside the literal.
            sql_cumle_stok_gri = sql_cumle_stok_gri + " AND CANCELLED=0 AND STOCKREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE SPECODE ='" + MalzemeOzelKodu.Replace("'", "''") + "') ";

            // Header rows therefore come in ascending order of the internal item reference, not of
            // item code or name. An item with no return in the range forms no group, so it gets
            // neither a header row nor any purchase queries.
            sql_cumle_stok_gri += "GROUP BY STOCKREF ORDER BY STOCKREF  ";

            DataTable dt_stok_gri = new DataTable();

            // The loop reads the filled table's cells by the aliases STOCKREF, Kodu, Adi,
            // ToplamMiktar, Brut and SatisFiyat. Renaming Kodu, Adi or STOCKREF in the query makes
            // the loop throw. Renaming ToplamMiktar, Brut or SatisFiyat is swallowed by the empty
            // catches and leaves that value at 0.
            Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_stok_gri, sql_cumle_stok_gri, false);

            // dtGrid has 21 columns, indexes 0 to 20, in the order they are added here. The loops
            // write to them by index, and the RowStyle handler reads Baslik by name.
            DataTable dtGrid = new DataTable();
            dtGrid.Columns.Add("Malzeme Kodu");
            dtGrid.Columns.Add("Malzeme Açıklaması");
            dtGrid.Columns.Add("Miktarı", Type.GetType("System.Double"));
            dtGrid.Columns.Add("Brüt", Type.GetType("System.Double"));


            dtGrid.Columns.Add("Giriş Fatura No");
            dtGrid.Columns.Add("Giriş Tarihi", Type.GetType("System.DateTime"));
            dtGrid.Columns.Add("Giriş Miktari", Type.GetType("System.Double"));
            dtGrid.Columns.Add("Giriş Fiyatı", Type.GetType("System.Double"));
            dtGrid.Columns.Add("Giriş Brut", Type.GetType("System.Double"));
            dtGrid.Columns.Add("Giriş Isk1", Type.GetType("System.Double"));
            dtGrid.Columns.Add("Giriş Isk2", Type.GetType("System.Double"));
            dtGrid.Columns.Add("Giriş Isk3", Type.GetType("System.Double"));
            dtGrid.Columns.Add("Giriş Isk4", Type.GetType("System.Double"));
            dtGrid.Columns.Add("Baslik");
            // Receives satisfiyat, the price-list sales price worked out in the grouped query, on
            // both header and purchase rows.
            dtGrid.Columns.Add("AlisFiyati", Type.GetType("System.Double"));
            // Columns 15 to 20 stay DBNull on header rows. They are written on every purchase row,
            // with 0 wherever the rate calculation did not set a value.
            dtGrid.Columns.Add("ToplamBayilik", Type.GetType("System.Double"));
            dtGrid.Columns.Add("ButceBayilik", Type.GetType("System.Double"));
            dtGrid.Columns.Add("KalanBayilik", Type.GetType("System.Double"));
            dtGrid.Columns.Add("CiroPrimIskTutar", Type.GetType("System.Double"));
            dtGrid.Columns.Add("FaturadakiBayilik", Type.GetType("System.Double"));
            dtGrid.Columns.Add("KalanBayilikOzelFiyatliUrunler", Type.GetType("System.Double"));
            double bayiskfark = 0;
            // One pass per returned item. The header row is added before its purchase rows, so the
            // highlighted row always sits directly above its detail rows in the unsorted grid.
            for (int i = 0; i < dt_stok_gri.Rows.Count; i++)
            {
                // These per-item values are declared inside the loop, so each item starts from 0.
                // A failed parse therefore cannot carry a previous item's number forward.
                double ToplamMiktar = 0;
                double ToplamTutar = 0;
                // A NULL code or name becomes an empty string through ToString, so the header row
                // still appears, with blank text.
                string ItemCode = dt_stok_gri.Rows[i]["Kodu"].ToString();
                string ItemName = dt_stok_gri.Rows[i]["Adi"].ToString();

                double satisfiyat = 0;
                // The reference is placed straight into the IN (...) list of all four purchase
                // queries, which limits each of them to this one item. The same number is also
                // used against the 114, 113 and 112 tables. Those queries find this product only
                // where it has the same LOGICALREF there as in the current company.
                string stokref = dt_stok_gri.Rows[i]["STOCKREF"].ToString();

                // A NULL or non-numeric cell makes Convert throw, and the empty catch leaves the
                // value at 0. An item with a missing sales price therefore still appears, with
                // every discount amount computed from a price of 0.
                try
                {
                    // The sum of every returned quantity of this item in the range, already scaled
                    // by the unit factors. This is the amount the four loops below try to match.
                    ToplamMiktar = Convert.ToDouble(dt_stok_gri.Rows[i]["ToplamMiktar"].ToString());
                }
                catch { }
                try
                {
                    // SUM(TOTAL) of the return lines. It appears in column 3 on the header row and
                    // is repeated unchanged on every purchase row of the item.
                    ToplamTutar = Convert.ToDouble(dt_stok_gri.Rows[i]["Brut"].ToString());
                }
                catch { }
                try
                {
                    // Every purchase row of the item values its dealer figures at this one current
                    // price-list price, not at the invoice's own price.
                    satisfiyat = Convert.ToDouble(dt_stok_gri.Rows[i]["SatisFiyat"].ToString());
                }
                catch { }


                // Columns 4 to 12 stay DBNull on the header row; only the code, name, returned
                // quantity, returned gross, tag and sales price are filled.
                dtGrid.Rows.Add();

                dtGrid.Rows[dtGrid.Rows.Count - 1][0] = ItemCode;
                dtGrid.Rows[dtGrid.Rows.Count - 1][1] = ItemName;
                dtGrid.Rows[dtGrid.Rows.Count - 1][2] = ToplamMiktar;
                dtGrid.Rows[dtGrid.Rows.Count - 1][3] = ToplamTutar;
                

                // This exact text is what gridViewUrunIskSatisAnaliz_RowStyle looks for to
                // highlight the row.
                dtGrid.Rows[dtGrid.Rows.Count - 1][13] = "Baslik";
                dtGrid.Rows[dtGrid.Rows.Count - 1][14] = satisfiyat;



                // Purchase lines (TRCODE 1, not cancelled) for this one product. LINETYPE 2 and 4
                // lines are excluded, so discount lines never appear as rows of their own; they
                // are read through ISK1 to ISK4 instead. Newest first, which sets the order in
                // which the returned quantity is matched.
                string sqlDetay = "select [CARIKODU]=(SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                   "[CARIISMI] =(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),"
                + "[SATICI]=(SELECT TOP 1 DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF)," +
                   "[FATURATURU]=CASE WHEN TRCODE IN(1) THEN 'Alım Belgesi' WHEN  TRCODE IN(6) THEN 'Alım İade Belgesi' Else 'DİĞER' END,"
                    + "[FATURATARIHI]=(T1.DATE_)," +
                            "[FATURANO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF)," +
                            "[MIKTARANABRM]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END," +
                            "[BRUT]= CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END," +
                            "[ISK1]=CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END," +
                            "[ISK2]=CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END)END," +
                            "[ISK3]=CASE WHEN (CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END)END," +
                            "[ISK4]=CASE WHEN (CASE WHEN (CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+4 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+4 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END)END," +
                            "[ISKTUTARI] =CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END-CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END," +
                            "[NET]= CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END," +
                            "[KDV]= CASE WHEN TRCODE NOT IN (6) THEN VATAMNT ELSE VATAMNT*-1 END," +
                            "[IRSALIYETARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF)," +
                             "[IRSALIYENO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF) " +
                            "FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where " +
                             " T1.TRCODE IN(1) AND CANCELLED=0 AND  TRCODE NOT IN(11,12,13,14,25,50,51)  AND T1.LINETYPE  NOT IN(4,2) AND T1.STOCKREF IN (" + stokref + ") ORDER BY DATE_ DESC";



                // The same detail query against the tables numbered 114, with the same BolumNo and
                // the same salesman table. Only the company number in the table names changes, so
                // any change to one of the four queries has to be copied to the other three.
                string ek_sirket_no = "114";
                string sqlDetayek = " select [CARIKODU]=(SELECT TOP 1 CODE FROM LG_" + ek_sirket_no + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),"
                    + "[CARIISMI] =(SELECT TOP 1 DEFINITION_ FROM LG_" + ek_sirket_no + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                    "[SATICI]=(SELECT TOP 1 DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF),"
                    + "[FATURATURU]=CASE WHEN TRCODE IN(1) THEN 'Alım Belgesi' WHEN  TRCODE IN(6) THEN 'Alım İade Belgesi' Else 'DİĞER' END," +
                    "[FATURATARIHI]=(T1.DATE_)," +
                            "[FATURANO]=(SELECT TOP 1 FICHENO FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF)," +
                            "[MIKTARANABRM]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + ek_sirket_no + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + ek_sirket_no + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + ek_sirket_no + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END," +
                            "[BRUT]= CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END," +
                            "[ISK1]=CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END," +
                            "[ISK2]=CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END)END," +
                            "[ISK3]=CASE WHEN (CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END)END," +
                            "[ISK4]=CASE WHEN (CASE WHEN (CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+4 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+4 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END)END," +
                            "[ISKTUTARI] =CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END-CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END," +
                            "[NET]= CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END," +
                            "[KDV]= CASE WHEN TRCODE NOT IN (6) THEN VATAMNT ELSE VATAMNT*-1 END," +
                            "[IRSALIYETARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF)," +
                             "[IRSALIYENO]=(SELECT TOP 1 FICHENO FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF) " +
                            "FROM LG_" + ek_sirket_no + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where " +
                             " T1.TRCODE IN(1) AND CANCELLED=0 AND  TRCODE NOT IN(11,12,13,14,25,50,51)  AND T1.LINETYPE  NOT IN(4,2) AND  T1.STOCKREF IN (" + stokref + ")  ORDER BY DATE_ DESC";

                string ek_sirket_no_2013 = "113";
                string sqlDetayek_2013 = " select [CARIKODU]=(SELECT TOP 1 CODE FROM LG_" + ek_sirket_no_2013 + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),"
                    + "[CARIISMI] =(SELECT TOP 1 DEFINITION_ FROM LG_" + ek_sirket_no_2013 + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                    "[SATICI]=(SELECT TOP 1 DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF),"
                    + "[FATURATURU]=CASE WHEN TRCODE IN(1) THEN 'Alım Belgesi' WHEN  TRCODE IN(6) THEN 'Alım İade Belgesi' Else 'DİĞER' END," +
                    "[FATURATARIHI]=(T1.DATE_)," +
                            "[FATURANO]=(SELECT TOP 1 FICHENO FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF)," +
                            "[MIKTARANABRM]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + ek_sirket_no_2013 + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + ek_sirket_no_2013 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + ek_sirket_no_2013 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END," +
                            "[BRUT]= CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END," +
                            "[ISK1]=CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END," +
                            "[ISK2]=CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END)END," +
                            "[ISK3]=CASE WHEN (CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END)END," +
                            "[ISK4]=CASE WHEN (CASE WHEN (CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+4 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+4 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END)END," +
                            "[ISKTUTARI] =CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END-CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END," +
                            "[NET]= CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END," +
                            "[KDV]= CASE WHEN TRCODE NOT IN (6) THEN VATAMNT ELSE VATAMNT*-1 END," +
                            "[IRSALIYETARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF)," +
                             "[IRSALIYENO]=(SELECT TOP 1 FICHENO FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF) " +
                            "FROM LG_" + ek_sirket_no_2013 + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where " +
                             " T1.TRCODE IN(1) AND CANCELLED=0 AND  TRCODE NOT IN(11,12,13,14,25,50,51)  AND T1.LINETYPE  NOT IN(4,2) AND  T1.STOCKREF IN (" + stokref + ")  ORDER BY DATE_ DESC";

                // The 112 tables, the client and item cards and the salesman table are all read
                // from a separate database named in the query. That database must be reachable
                // from the same connection the helper uses.
                string ek_sirket_no_2012 = "112";
                string sqlDetayek_2012 = " select [CARIKODU]=(SELECT TOP 1 CODE FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                    "[CARIISMI] =(SELECT TOP 1 DEFINITION_ FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )," +
                    "[SATICI]=(SELECT TOP 1 DEFINITION_ FROM [valrolor_2010_2012db].[dbo].LG_SLSMAN WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF),"
                    + "[FATURATURU]=CASE WHEN TRCODE IN(1) THEN 'Alım Belgesi' WHEN  TRCODE IN(6) THEN 'Alım İade Belgesi' Else 'DİĞER' END," +
                    "[FATURATARIHI]=(T1.DATE_)," +
                            "[FATURANO]=(SELECT TOP 1 FICHENO FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF)," +
                            "[MIKTARANABRM]=CASE WHEN (SELECT TOP 1 SPECODE FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END," +
                            "[BRUT]= CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END," +
                            "[ISK1]=CASE WHEN (SELECT TOP 1 LINETYPE FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END," +
                            "[ISK2]=CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END)END," +
                            "[ISK3]=CASE WHEN (CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END)END," +
                            "[ISK4]=CASE WHEN (CASE WHEN (CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+4 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+4 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END)END," +
                            "[ISKTUTARI] =CASE WHEN TRCODE NOT IN (6) THEN TOTAL ELSE TOTAL*-1 END-CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END," +
                            "[NET]= CASE WHEN TRCODE NOT IN (6) THEN VATMATRAH ELSE VATMATRAH*-1 END," +
                            "[KDV]= CASE WHEN TRCODE NOT IN (6) THEN VATAMNT ELSE VATAMNT*-1 END," +
                            "[IRSALIYETARIHI]=(SELECT TOP 1 DATE_ FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF)," +
                             "[IRSALIYENO]=(SELECT TOP 1 FICHENO FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF) " +
                            "FROM [valrolor_2010_2012db].[dbo].LG_" + ek_sirket_no_2012 + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where " +
                             " T1.TRCODE IN(1) AND CANCELLED=0 AND  TRCODE NOT IN(11,12,13,14,25,50,51)  AND T1.LINETYPE  NOT IN(4,2) AND  T1.STOCKREF IN (" + stokref + ") ORDER BY DATE_ DESC";



                // The four tables can be filled in any order. Only the order of the loops below
                // decides which invoices absorb the return.
                DataTable dt_hareket_detay = new DataTable();
                // Each item costs four round trips, each with many correlated subqueries per
                // purchase line, so report time grows with both the number of returned items and
                // the purchase history of each.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_hareket_detay, sqlDetay, false);

                DataTable dt_hareket_detay_607_gercek2014 = new DataTable();
                // Receives the 114 results from sqlDetayek. The next two tables receive the 113
                // and the 112 results, in that order.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_hareket_detay_607_gercek2014, sqlDetayek, false);

                DataTable dt_hareket_detay_607_gercek2013 = new DataTable();
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_hareket_detay_607_gercek2013, sqlDetayek_2013, false);

                DataTable dt_hareket_detay_607 = new DataTable();
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_hareket_detay_607, sqlDetayek_2012, false);


                double fmiktar = ToplamMiktar;
                // dusulecekMiktar is the returned quantity still waiting to be matched to
                // purchases. Each detail row subtracts its invoice quantity until this reaches 0.
                // The four loops below share it, so the current company's purchases are used
                // first, then the tables numbered 114, 113 and 112. Within each source, the newest
                // invoices come first (ORDER BY DATE_ DESC). Example: a return of 30 against
                // invoices of 20 and then 15 gives rows of 20 and 10, and every later row is
                // skipped.
                double dusulecekMiktar = ToplamMiktar;
                // Purchases with the same DATE_ have no further sort key, so the server may return
                // them in any order. Which of them absorbs the return first can then differ
                // between runs.
                for (int k = 0; k < dt_hareket_detay.Rows.Count; k++)
                {
                    // Rows after the return is fully matched are still iterated but add nothing. A
                    // returned quantity of 0 produces only the header row.
                    if (dusulecekMiktar > 0)
                    {
                        // FATURANO comes from the invoice header linked by INVOICEREF. A purchase
                        // line with no linked invoice gives NULL, which ToString turns into an
                        // empty cell.
                        string fatura_no = dt_hareket_detay.Rows[k]["FATURANO"].ToString();
                        DateTime faturaTarih = DateTime.MinValue;
                        // An unreadable date leaves DateTime.MinValue, which the grid shows as the
                        // first day of year 1.
                        try
                        {
                            // FATURATARIHI is the purchase line's own DATE_, the same value the
                            // query sorts on, not a date read from the invoice header.
                            faturaTarih = Convert.ToDateTime(dt_hareket_detay.Rows[k]["FATURATARIHI"].ToString());
                        }
                        catch { }
                        double miktar = 0;
                        try
                        {
                            // MIKTARANABRM is the purchase quantity in the base unit. For items
                            // whose special code is in FormMenu.BirimSetiTersMalzemeOzelKodlari, a
                            // line with UINFO1 = 1 is multiplied by CONVFACT1 of the item's unit
                            // row with LINENR 2 (a 0 counts as 1), and any other line keeps
                            // AMOUNT. All other items use AMOUNT*UINFO1*UINFO2. Example: such an
                            // item bought as 4 with UINFO1 1 and CONVFACT1 6 gives 24. That
                            // setting is pasted into IN (...) as it stands, so it has to be a
                            // valid SQL list.
                            miktar = Convert.ToDouble(dt_hareket_detay.Rows[k]["MIKTARANABRM"].ToString());
                        }
                        catch { }
                        double brut = 0;
                        try
                        {
                            brut = Convert.ToDouble(dt_hareket_detay.Rows[k]["BRUT"].ToString());
                        }
                        catch { }

                        double net = 0;
                        try
                        {
                            net = Convert.ToDouble(dt_hareket_detay.Rows[k]["NET"].ToString());
                        }
                        catch { }

                        double Isk1 = 0;
                        try
                        {
                            Isk1 = Convert.ToDouble(dt_hareket_detay.Rows[k]["ISK1"].ToString());
                        }
                        catch { }
                        double Isk2 = 0;
                        try
                        {
                            Isk2 = Convert.ToDouble(dt_hareket_detay.Rows[k]["ISK2"].ToString());
                        }
                        catch { }
                        double Isk3 = 0;
                        try
                        {
                            Isk3 = Convert.ToDouble(dt_hareket_detay.Rows[k]["ISK3"].ToString());
                        }
                        catch { }
                        double Isk4 = 0;
                        try
                        {
                            Isk4 = Convert.ToDouble(dt_hareket_detay.Rows[k]["ISK4"].ToString());
                        }
                        catch { }

                        // Both unit prices must be computed before miktar is capped below, so they
                        // come from the invoice's own full quantity. birimFiyatNET is BRUT (TOTAL)
                        // per unit, and NetToplam is NET (VATMATRAH, after line discounts) per
                        // unit. A zero or unparsable quantity does not throw: these double
                        // divisions give Infinity or NaN, nothing is deducted, and the row is
                        // still added.
                        double birimFiyatNET = brut / miktar;
                        double NetToplam = net / miktar;


                        // The last invoice touched is cut to what is left. With 10 still to match
                        // and an invoice of 15, miktar becomes 10 and dusulecekMiktar becomes 0,
                        // so no later row in any of the four loops passes the > 0 check. If all
                        // sources together hold less than the return, nothing is capped, and the
                        // last detail row's column 2 shows the unmatched leftover.
                        if (dusulecekMiktar > miktar)
                        {
                            dusulecekMiktar = dusulecekMiktar - miktar;

                        }
                        else
                        {
                            miktar = dusulecekMiktar;
                            dusulecekMiktar = 0;
                        }
                        double tecnetbayilik = 0;
                        double brm = 0;
                        double ToplamBayilik = 0;
                        double ButceBayilik = 0;
                        double kalanbayilik = 0;


                        // Normal case: none of the four line discounts rounds to 7.66. Example
                        // with miktar 10, satisfiyat 50, bayilikisk 5 and NetToplam 40:
                        // ToplamBayilik = 10*50/100*5 = 25, tecnetbayilik = 10*40/100*7 = 28, and
                        // ButceBayilik = (500-25)/100*1.5 = 7.125. Rounding to 2 places before
                        // comparing lets stored values like 7.6600001 still match.
                        if (Math.Round(Isk1, 2) != 7.66 && Math.Round(Isk2, 2) != 7.66 && Math.Round(Isk3, 2) != 7.66 && Math.Round(Isk4, 2) != 7.66)
                        {
                            // bayilikisk is taken as a percentage of the sales-price value of the
                            // matched quantity, not of the invoice amount.
                            ToplamBayilik = miktar * satisfiyat / 100 * bayilikisk;
                            tecnetbayilik = (miktar * NetToplam) / 100 * 7;
                            ButceBayilik = ((miktar * satisfiyat) - ToplamBayilik) / 100 * 1.50;
                        }
                        else
                        {
                            // Reached only when some discount rounds to exactly 7.66. The figures
                            // are filled only if Isk1 is above 7.66. That means Isk1 itself is not
                            // the 7.66 one, so one of Isk2 to Isk4 is. In every other case all
                            // five amounts stay 0 and the row shows zeros. Example with miktar 10,
                            // NetToplam 40 and ToplamBayilik 25: brm = 400*1.0766/100*7.66 ≈
                            // 32.99, kalanbayilik ≈ -7.99, and ToplamBayilik is then reset to 0,
                            // so columns 15 and 17 show 0.
                            double toplamToplam = Math.Round(Isk1, 2);
                            if (toplamToplam > 7.66)
                            {
                                ToplamBayilik = miktar * satisfiyat / 100 * bayilikisk;
                                brm = miktar * NetToplam * 1.0766 / 100 * 7.66;
                                kalanbayilik = ToplamBayilik - brm;
                                ToplamBayilik = 0;
                            }
                        }

                        // Columns are written by position, so they must match the order in which
                        // dtGrid's columns were added. Adding or moving a column shifts every
                        // index below. The mapping is: 15 ToplamBayilik; 16 "ButceBayilik" holds
                        // tecnetbayilik; 17 "KalanBayilik" holds ToplamBayilik - tecnetbayilik (25
                        // - 28 = -3 in the example above); 18 "CiroPrimIskTutar" holds
                        // ButceBayilik; 19 holds brm; 20 holds kalanbayilik.
                        dtGrid.Rows.Add();

                        dtGrid.Rows[dtGrid.Rows.Count - 1][0] = ItemCode;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][1] = ItemName;
                        // Written after the deduction above, so this is the quantity still
                        // unmatched after this invoice, not the product's returned total. The
                        // header row holds that total.
                        dtGrid.Rows[dtGrid.Rows.Count - 1][2] = dusulecekMiktar;
                        // This is the item's returned gross, repeated on every purchase row. It is
                        // not this invoice's gross; column 8 holds the gross of the matched part.
                        dtGrid.Rows[dtGrid.Rows.Count - 1][3] = ToplamTutar;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][4] = fatura_no;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][5] = faturaTarih;
                        // The matched part of this invoice after the cap above, not the invoice's
                        // full quantity.
                        dtGrid.Rows[dtGrid.Rows.Count - 1][6] = miktar;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][7] = birimFiyatNET;
                        // The gross of the matched part only. Example: an invoice of 20 units with
                        // BRUT 1000 matched for 10 units shows 10 * 50 = 500.
                        dtGrid.Rows[dtGrid.Rows.Count - 1][8] = miktar * birimFiyatNET;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][9] = Isk1;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][10] = Isk2;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][11] = Isk3;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][12] = Isk4;
                        // The tag in column 13 tells rows apart: "Baslik" marks the product header
                        // row, and "Giris", "Giris 2014", "Giris 2013" and "Giris 2012" mark the
                        // source of each matched purchase. The RowStyle handler compares against
                        // the exact text "Baslik".
                        dtGrid.Rows[dtGrid.Rows.Count - 1][13] = "Giris";
                        dtGrid.Rows[dtGrid.Rows.Count - 1][14] = satisfiyat;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][15] = ToplamBayilik;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][16] = tecnetbayilik;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][17] = ToplamBayilik - tecnetbayilik;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][18] = ButceBayilik;
                        // On a row that took the 7.66 branch, tecnetbayilik and ButceBayilik were
                        // never set, so columns 16 and 18 hold 0. On a row that took the normal
                        // branch, brm and kalanbayilik were never set, so columns 19 and 20 hold
                        // 0.
                        dtGrid.Rows[dtGrid.Rows.Count - 1][19] = brm;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][20] = kalanbayilik;

                    }
                }

                // Same reading, allocation and rates as the loop above, over the 114 purchases. It
                // continues from whatever quantity the current company's invoices left unmatched.
                for (int j = 0; j < dt_hareket_detay_607_gercek2014.Rows.Count; j++)
                {
                    if (dusulecekMiktar > 0)
                    {
                        string fatura_no = dt_hareket_detay_607_gercek2014.Rows[j]["FATURANO"].ToString();
                        DateTime faturaTarih = DateTime.MinValue;
                        try
                        {
                            faturaTarih = Convert.ToDateTime(dt_hareket_detay_607_gercek2014.Rows[j]["FATURATARIHI"].ToString());
                        }
                        catch { }
                        double miktar = 0;
                        try
                        {
                            // Scaled with the 114 item card's special code and the 114 unit table.
                            // If those cards differ from the current company's, the same purchase
                            // quantity can be scaled differently here.
                            miktar = Convert.ToDouble(dt_hareket_detay_607_gercek2014.Rows[j]["MIKTARANABRM"].ToString());
                        }
                        catch { }
                        double brut = 0;
                        try
                        {
                            brut = Convert.ToDouble(dt_hareket_detay_607_gercek2014.Rows[j]["BRUT"].ToString());
                        }
                        catch { }

                        double net = 0;
                        try
                        {
                            net = Convert.ToDouble(dt_hareket_detay_607_gercek2014.Rows[j]["NET"].ToString());
                        }
                        catch { }

                        double Isk1 = 0;
                        try
                        {
                            Isk1 = Convert.ToDouble(dt_hareket_detay_607_gercek2014.Rows[j]["ISK1"].ToString());
                        }
                        catch { }
                        double Isk2 = 0;
                        try
                        {
                            Isk2 = Convert.ToDouble(dt_hareket_detay_607_gercek2014.Rows[j]["ISK2"].ToString());
                        }
                        catch { }
                        double Isk3 = 0;
                        try
                        {
                            Isk3 = Convert.ToDouble(dt_hareket_detay_607_gercek2014.Rows[j]["ISK3"].ToString());
                        }
                        catch { }
                        double Isk4 = 0;
                        try
                        {
                            Isk4 = Convert.ToDouble(dt_hareket_detay_607_gercek2014.Rows[j]["ISK4"].ToString());
                        }
                        catch { }

                        double birimFiyatNET = brut / miktar;
                        double NetToplam = net / miktar;


                        // Because the counter is shared, an invoice here is reached only when the
                        // current company's invoices left part of the return unmatched. Example: a
                        // return of 30, one current-company invoice of 12 and a 114 invoice of 25.
                        // The first loop writes miktar 12 with 18 left, and this loop writes
                        // miktar 18 with 0 left.
                        if (dusulecekMiktar > miktar)
                        {
                            dusulecekMiktar = dusulecekMiktar - miktar;

                        }
                        else
                        {
                            miktar = dusulecekMiktar;
                            dusulecekMiktar = 0;
                        }
                        double tecnetbayilik = 0;
                        double brm = 0;
                        double ToplamBayilik = 0;
                        double ButceBayilik = 0;
                        double kalanbayilik = 0;


                        // The 7.66 test and the rates 7, 1.5, 1.0766 and 7.66 are repeated as
                        // literals in all four loops. A change to any rate has to be made in each
                        // of them.
                        if (Math.Round(Isk1, 2) != 7.66 && Math.Round(Isk2, 2) != 7.66 && Math.Round(Isk3, 2) != 7.66 && Math.Round(Isk4, 2) != 7.66)
                        {
                            ToplamBayilik = miktar * satisfiyat / 100 * bayilikisk;
                            tecnetbayilik = (miktar * NetToplam) / 100 * 7;
                            ButceBayilik = ((miktar * satisfiyat) - ToplamBayilik) / 100 * 1.50;
                        }
                        else
                        {
                            double toplamToplam = Math.Round(Isk1, 2);
                            if (toplamToplam > 7.66)
                            {
                                ToplamBayilik = miktar * satisfiyat / 100 * bayilikisk;
                                brm = miktar * NetToplam * 1.0766 / 100 * 7.66;
                                kalanbayilik = ToplamBayilik - brm;
                                ToplamBayilik = 0;
                            }
                        }

                        // Rows from this loop follow the last row of the first loop. Within one
                        // item's block the rows therefore run: header, current company, then 114,
                        // 113 and 112, each source newest first.
                        dtGrid.Rows.Add();

                        dtGrid.Rows[dtGrid.Rows.Count - 1][0] = ItemCode;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][1] = ItemName;
                        // Continues the countdown left by the first loop instead of restarting
                        // from the header quantity.
                        dtGrid.Rows[dtGrid.Rows.Count - 1][2] = dusulecekMiktar;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][3] = ToplamTutar;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][4] = fatura_no;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][5] = faturaTarih;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][6] = miktar;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][7] = birimFiyatNET;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][8] = miktar * birimFiyatNET;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][9] = Isk1;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][10] = Isk2;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][11] = Isk3;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][12] = Isk4;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][13] = "Giris 2014";
                        dtGrid.Rows[dtGrid.Rows.Count - 1][14] = satisfiyat;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][15] = ToplamBayilik;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][16] = tecnetbayilik;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][17] = ToplamBayilik - tecnetbayilik;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][18] = ButceBayilik;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][19] = brm;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][20] = kalanbayilik;

                    }
                }

                // Same as above for the 113 purchases, continuing the same allocation.
                for (int j = 0; j < dt_hareket_detay_607_gercek2013.Rows.Count; j++)
                {
                    // When the earlier sources together covered the whole return, the counter is
                    // already 0 here, and this loop adds no rows for the item.
                    if (dusulecekMiktar > 0)
                    {
                        string fatura_no = dt_hareket_detay_607_gercek2013.Rows[j]["FATURANO"].ToString();
                        DateTime faturaTarih = DateTime.MinValue;
                        try
                        {
                            faturaTarih = Convert.ToDateTime(dt_hareket_detay_607_gercek2013.Rows[j]["FATURATARIHI"].ToString());
                        }
                        catch { }
                        double miktar = 0;
                        try
                        {
                            miktar = Convert.ToDouble(dt_hareket_detay_607_gercek2013.Rows[j]["MIKTARANABRM"].ToString());
                        }
                        catch { }
                        double brut = 0;
                        try
                        {
                            brut = Convert.ToDouble(dt_hareket_detay_607_gercek2013.Rows[j]["BRUT"].ToString());
                        }
                        catch { }

                        double net = 0;
                        try
                        {
                            net = Convert.ToDouble(dt_hareket_detay_607_gercek2013.Rows[j]["NET"].ToString());
                        }
                        catch { }

                        double Isk1 = 0;
                        try
                        {
                            Isk1 = Convert.ToDouble(dt_hareket_detay_607_gercek2013.Rows[j]["ISK1"].ToString());
                        }
                        catch { }
                        double Isk2 = 0;
                        try
                        {
                            Isk2 = Convert.ToDouble(dt_hareket_detay_607_gercek2013.Rows[j]["ISK2"].ToString());
                        }
                        catch { }
                        double Isk3 = 0;
                        try
                        {
                            Isk3 = Convert.ToDouble(dt_hareket_detay_607_gercek2013.Rows[j]["ISK3"].ToString());
                        }
                        catch { }
                        double Isk4 = 0;
                        try
                        {
                            Isk4 = Convert.ToDouble(dt_hareket_detay_607_gercek2013.Rows[j]["ISK4"].ToString());
                        }
                        catch { }

                        double birimFiyatNET = brut / miktar;
                        double NetToplam = net / miktar;


                        if (dusulecekMiktar > miktar)
                        {
                            dusulecekMiktar = dusulecekMiktar - miktar;

                        }
                        else
                        {
                            miktar = dusulecekMiktar;
                            dusulecekMiktar = 0;
                        }
                        double tecnetbayilik = 0;
                        double brm = 0;
                        double ToplamBayilik = 0;
                        double ButceBayilik = 0;
                        double kalanbayilik = 0;


                        if (Math.Round(Isk1, 2) != 7.66 && Math.Round(Isk2, 2) != 7.66 && Math.Round(Isk3, 2) != 7.66 && Math.Round(Isk4, 2) != 7.66)
                        {
                            ToplamBayilik = miktar * satisfiyat / 100 * bayilikisk;
                            tecnetbayilik = (miktar * NetToplam) / 100 * 7;
                            ButceBayilik = ((miktar * satisfiyat) - ToplamBayilik) / 100 * 1.50;
                        }
                        else
                        {
                            double toplamToplam = Math.Round(Isk1, 2);
                            if (toplamToplam > 7.66)
                            {
                                ToplamBayilik = miktar * satisfiyat / 100 * bayilikisk;
                                brm = miktar * NetToplam * 1.0766 / 100 * 7.66;
                                kalanbayilik = ToplamBayilik - brm;
                                ToplamBayilik = 0;
                            }
                        }

                        dtGrid.Rows.Add();

                        dtGrid.Rows[dtGrid.Rows.Count - 1][0] = ItemCode;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][1] = ItemName;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][2] = dusulecekMiktar;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][3] = ToplamTutar;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][4] = fatura_no;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][5] = faturaTarih;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][6] = miktar;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][7] = birimFiyatNET;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][8] = miktar * birimFiyatNET;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][9] = Isk1;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][10] = Isk2;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][11] = Isk3;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][12] = Isk4;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][13] = "Giris 2013";
                        dtGrid.Rows[dtGrid.Rows.Count - 1][14] = satisfiyat;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][15] = ToplamBayilik;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][16] = tecnetbayilik;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][17] = ToplamBayilik - tecnetbayilik;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][18] = ButceBayilik;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][19] = brm;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][20] = kalanbayilik;
                    }
                }
                // Same as above for the 112 purchases, the last source. Whatever is still
                // unmatched after this loop stays unmatched.
                for (int j = 0; j < dt_hareket_detay_607.Rows.Count; j++)
                {
                    // Reached with a positive counter only when the three earlier sources together
                    // held less than the return.
                    if (dusulecekMiktar > 0)
                    {
                        string fatura_no = dt_hareket_detay_607.Rows[j]["FATURANO"].ToString();
                        DateTime faturaTarih = DateTime.MinValue;
                        try
                        {
                            faturaTarih = Convert.ToDateTime(dt_hareket_detay_607.Rows[j]["FATURATARIHI"].ToString());
                        }
                        catch { }
                        double miktar = 0;
                        try
                        {
                            miktar = Convert.ToDouble(dt_hareket_detay_607.Rows[j]["MIKTARANABRM"].ToString());
                        }
                        catch { }
                        double brut = 0;
                        try
                        {
                            brut = Convert.ToDouble(dt_hareket_detay_607.Rows[j]["BRUT"].ToString());
                        }
                        catch { }

                        double net = 0;
                        try
                        {
                            net = Convert.ToDouble(dt_hareket_detay_607.Rows[j]["NET"].ToString());
                        }
                        catch { }

                        double Isk1 = 0;
                        try
                        {
                            Isk1 = Convert.ToDouble(dt_hareket_detay_607.Rows[j]["ISK1"].ToString());
                        }
                        catch { }
                        double Isk2 = 0;
                        try
                        {
                            Isk2 = Convert.ToDouble(dt_hareket_detay_607.Rows[j]["ISK2"].ToString());
                        }
                        catch { }
                        double Isk3 = 0;
                        try
                        {
                            Isk3 = Convert.ToDouble(dt_hareket_detay_607.Rows[j]["ISK3"].ToString());
                        }
                        catch { }
                        double Isk4 = 0;
                        try
                        {
                            Isk4 = Convert.ToDouble(dt_hareket_detay_607.Rows[j]["ISK4"].ToString());
                        }
                        catch { }

                        double birimFiyatNET = brut / miktar;
                        double NetToplam = net / miktar;

                        // Whatever remains after this comparison is not carried to the next item,
                        // whose pass starts again from its own ToplamMiktar.
                        if (dusulecekMiktar > miktar)
                        {
                            dusulecekMiktar = dusulecekMiktar - miktar;

                        }
                        else
                        {
                            miktar = dusulecekMiktar;
                            dusulecekMiktar = 0;
                        }
                        double tecnetbayilik = 0;
                        double brm = 0;
                        double ToplamBayilik = 0;
                        double ButceBayilik = 0;
                        double kalanbayilik = 0;
                        if (Math.Round(Isk1, 2) != 7.66 && Math.Round(Isk2, 2) != 7.66 && Math.Round(Isk3, 2) != 7.66 && Math.Round(Isk4, 2) != 7.66)
                        {
                            ToplamBayilik = miktar * satisfiyat / 100 * bayilikisk;
                            tecnetbayilik = (miktar * NetToplam) / 100 * 7;
                            ButceBayilik = ((miktar * satisfiyat) - ToplamBayilik) / 100 * 1.50;
                        }
                        else
                        {
                            double toplamToplam = Math.Round(Isk1, 2);
                            if (toplamToplam > 7.66)
                            {
                                ToplamBayilik = miktar * satisfiyat / 100 * bayilikisk;
                                brm = miktar * NetToplam * 1.0766 / 100 * 7.66;
                                kalanbayilik = ToplamBayilik - brm;
                                ToplamBayilik = 0;
                            }
                        }

                        dtGrid.Rows.Add();

                        dtGrid.Rows[dtGrid.Rows.Count - 1][0] = ItemCode;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][1] = ItemName;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][2] = dusulecekMiktar;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][3] = ToplamTutar;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][4] = fatura_no;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][5] = faturaTarih;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][6] = miktar;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][7] = birimFiyatNET;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][8] = miktar * birimFiyatNET;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][9] = Isk1;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][10] = Isk2;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][11] = Isk3;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][12] = Isk4;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][13] = "Giris 2012";
                        dtGrid.Rows[dtGrid.Rows.Count - 1][14] = satisfiyat;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][15] = ToplamBayilik;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][16] = tecnetbayilik;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][17] = ToplamBayilik - tecnetbayilik;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][18] = ButceBayilik;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][19] = brm;
                        dtGrid.Rows[dtGrid.Rows.Count - 1][20] = kalanbayilik;
                    }
                }
            }
            // The grid is rebound on every run, so an earlier result is replaced, not appended to.
            gridControl.DataSource = dtGrid;
            // Runs a shared column-setup helper on the view once the new table is bound.
            DevexpressOrtak.GridviewKolonlariAyarla(dtGrid, gridViewUrunIskSatisAnaliz);
            // The view has ColumnAutoWidth off, so widths are fitted to the content after each
            // bind.
            gridViewUrunIskSatisAnaliz.BestFitColumns();
            return bayiskfark;
        }
        /// <summary>
        /// Load runs before the form is first shown, so the dates and the lookup are ready before
        /// the report button can be pressed.
        /// </summary>
        private void FormOzelRaporHenkelIskDonus_Load(object sender, EventArgs e)
        {
            // Points dosya_in at the INI path held by FormMenu.
            dosya_in.path = FormMenu.inifile_path;
            // Both dates start at today, so a report run without changing them covers a single
            // day.
            dateEdit1.DateTime = DateTime.Today;
            dateEdit2.DateTime = DateTime.Today;


            // Adı is the first definition found in the special-codes table for type 1 entries with
            // the same code. A code with no such definition shows an empty name. The list is read
            // only here, so codes added later appear only after the form is opened again.
            DataTable dtOzelKodlar = new DataTable();
            // Fills the lookup with every distinct item special code (card type 20 excluded) and
            // its definition. An item without a special code yields an empty-code entry.
            Datatable_islem.data_tablo_doldur_sql_d_source_met(dtOzelKodlar, "SELECT [Kodu]=SPECODE,[Adı]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 AND SPECODE=IT.SPECODE ) FROM LG_" + FormMenu.SirketNo + "_ITEMS  IT where CARDTYPE NOT IN (20) GROUP BY SPECODE ORDER BY SPECODE");
            gridLookUpEditMalzemeOzelKodu.Properties.DataSource = dtOzelKodlar;
            // Value and display are both Kodu, so EditValue is the code text that the report query
            // filters on.
            gridLookUpEditMalzemeOzelKodu.Properties.ValueMember = "Kodu";
            gridLookUpEditMalzemeOzelKodu.Properties.DisplayMember = "Kodu";
        }

        private void exceleKaydetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // The filter limits the dialog to .xlsx names, which matches the ExportToXlsx call
            // below.
            saveFileDialog1.Filter = "Excel Dosyası (2007-2013) (*.xlsx)|*.xlsx";
            saveFileDialog1.ShowDialog();
            saveFileDialog1.Title = "Excel Dosyası (2007-2013 Formatı) Olarak Kaydet.";
            // A cancelled dialog leaves FileName empty rather than null, so execution reaches the
            // export. There the call throws and the catch reports it as a cancelled save. Any
            // other export failure shows the same message.
            if (saveFileDialog1.FileName != null)
            {
                try
                {
                    // Exports the grid's current view, so any sorting or filtering applied in the
                    // grid is reflected in the file.
                    gridControl.ExportToXlsx(saveFileDialog1.FileName);
                }
                catch
                {
                    messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
                }
            }
        }

        private void gridLookUpEditMalzemeOzelKodu_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The grid calls this for each row it paints, so it runs again on every redraw and scroll.
        /// </summary>
        private void gridViewUrunIskSatisAnaliz_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Highlighting is turned on and off application-wide by the FormMenu flag.
            if (FormMenu.Rehberlerde_RenkliSatirUygulamasiVar == true)
            {
                GridView currentView = sender as GridView;
                // Negative handles (the auto-filter row and group rows) carry no "Baslik" cell, so
                // they are skipped.
                if (e.RowHandle >= 0)
                {
                    // The column is looked up by its name, "Baslik", so renaming that dtGrid
                    // column stops the highlighting.
                    string buyume = currentView.GetRowCellValue(e.RowHandle, "Baslik").ToString();

                    // Purchase rows carry a Giris text and never match, so they keep the default
                    // look.
                    if (buyume == "Baslik")
                    {
                        e.Appearance.ForeColor = Color.IndianRed;
                        // The bold font keeps the row's current family and size, so only the
                        // weight changes.
                        e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);
                    }


                }
            }
        }
    }
}

/*
 * Lets a user enter, and later report on, one ST_TABLO_PRIM record with its per-salesperson,
 * per-product-group target rows. On Load the header fields are filled from the stored record when
 * gelenid is positive, and hedefdoldur then builds tablogrid. Its columns are salesperson codes,
 * read from one of two commercial databases chosen by FormMenu.TicariProgramTuru. Its rows are
 * product groups from ST_TABLO_RAPOR_URUNGRUP. In report mode (gelenrapor) each group also gets
 * Satış and Prim rows, filled through SatisSonucuGetir, and the results are written back to the
 * detail rows. HedefToplamlariYap then fills row and column totals. The save button rewrites the
 * header, deletes every detail and report-target row for the record, and recreates them from the
 * grid. The grid layout is restored while the grid is built and saved to the registry on closing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SellaRix;
using Kutuphanem;
using SeltaNo;
using System.Management;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Netsis_Kutuphanesi;
using LanneDex;
using DevExpress.Utils;

namespace LanneDex.SatisOtomasyonSistemi.PrimSistemi
{
    public partial class FormPrimTanimYeniNokta : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Single data source shared by hedefdoldur (which builds it), HedefToplamlariYap (which
        /// reaches it through gridView1) and the save handler (which reads it back). Column order
        /// is Kategori, Tur, one decimal column per salesperson code, then Toplamlar. The total
        /// loops rely on that order when they scan indexes 2 to Count-2.
        /// </summary>
        System.Data.DataTable tablogrid = new System.Data.DataTable();
        /// <summary>
        /// Set by the caller before the form loads. When true, the title changes, the save button
        /// is disabled, and hedefdoldur adds computed Satış and Prim rows.
        /// </summary>
        public bool gelenrapor;
        /// <summary>
        /// ID of the ST_TABLO_PRIM record being edited; 0 starts a new record. The save handler
        /// overwrites it with the saved ID before it rebuilds the detail rows.
        /// </summary>
        public  int gelenid = 0;
        /// <summary>
        /// With save true, writes the grid layout and the form settings to the registry; with
        /// false, restores both. The restore is called from hedefdoldur after the columns exist,
        /// and the save from FormClosing.
        /// </summary>
        void gridlayoutduzenle(bool save)
        {

            // When the user's option to keep filters is off, the active filter is cleared first,
            // on both the save and the restore path.
            if (FormMenu.AktifKullanici.FormFiltreleriSakla == false)
            {
                gridView1.ActiveFilter.Clear();

            }
            // Reset and then every store flag is set, so the same option set is used when writing
            // and reading. What is saved is therefore what is restored.
            DevExpress.Utils.OptionsLayoutGrid option = new DevExpress.Utils.OptionsLayoutGrid();
            option.Reset();
            option.Columns.StoreAllOptions = true;
            option.Columns.StoreAppearance = true;
            option.Columns.StoreLayout = true;
            option.StoreAllOptions = true;
            option.StoreAppearance = true;
            option.StoreDataSettings = true;
            option.StoreVisualOptions = true;
            // Fixed key under HKEY_CURRENT_USER. Save and restore must build the same string, or
            // the restore finds no layout.
            string regeditpath = @"HKEY_CURRENT_USER\Software\" + "EvroRel" + @"\" + "OtomasyonSistemleri" + @"\" + "GridReportLayout" + @"\" + "FormPrimYeniTanim";

            if (save == true)
            {
                gridView1.SaveLayoutToRegistry(regeditpath,option);
                Kutuphanem.Utilty.FormAyarlariniRegeditteSakla("EvroRel\\OtomasyonSistemleri", this, true);
            }
            else
            {
                gridView1.RestoreLayoutFromRegistry(regeditpath, option);
                Kutuphanem.Utilty.FormAyarlariniRegedittenGetir("EvroRel\\OtomasyonSistemleri", this, true);
            }




        }

        public FormPrimTanimYeniNokta()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the date edits must hold their final values before hedefdoldur runs,
        /// because in report mode SatisSonucuGetir reads dateEditbaslangic and dateEditBitis as the
        /// sales period.
        /// </summary>
        private void FormPrimTanimYeni_Load(object sender, EventArgs e)
        {
            if (gelenrapor == true)
            {
                this.Text = "Prim Raporu Nokta";
                simpleButton1.Enabled = false;
            }
            // Defaults computed from today by library helpers; they are replaced below when a
            // stored record is found.
            dateEditbaslangic.DateTime = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);

            dateEditBitis.DateTime = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today);
            dateEditTarih.DateTime = DateTime.Today.Date;
            // Selects the only item the designer adds to the combo; its Text is copied to TURADI
            // of every detail row on save.
            comboBoxEditPrimTuru.SelectedIndex = 0;
            if (gelenid > 0)
            {
                using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
                {
                    // FirstOrDefault returns null for an unknown ID, which leaves the defaults
                    // above in place.
                    var s1 = (from p in entity.ST_TABLO_PRIM where p.ID == gelenid select p).FirstOrDefault();

                    if (s1 != null)
                    {
                        memoEditAciklama.Text = s1.ACIKLAMA;
                        dateEditbaslangic.DateTime = (DateTime)s1.BASLANGICTARIHI;
                        dateEditBitis.DateTime = (DateTime)s1.BITISTARIHI;

                        // A null TARIH, ORAN or HEDEFYUZDE makes the cast throw; the empty catch
                        // keeps the default in that editor.
                        try
                        {
                            dateEditTarih.DateTime = (DateTime)s1.TARIH;
                        }
                        catch { }
                        // "N2" formats with the current culture, for example 1234.5 as "1,234.50"
                        // under en-US. On save, Convert.ToDecimal parses the text back with the
                        // same culture.
                        try { textEditOran1.Text = ((decimal)s1.ORAN).ToString("N2"); } catch { }

                        try { textEditHedefOran1.Text = ((decimal)s1.HEDEFYUZDE).ToString("N2"); } catch { }
                    }
                }
            }

            hedefdoldur(gelenrapor);
        }
        /// <summary>
        /// Builds tablogrid for the current record. Each product group gets a Hedef row, and in
        /// report mode also Satış and Prim rows. Summary rows are appended after the last group,
        /// then the grid is bound, the layout restored and the totals filled. Database writes
        /// happen only in report mode, where each detail row's computed result is saved.
        /// </summary>
        void hedefdoldur(bool satisraporlu)
        {

            // Scales the sales-to-target ratio to a percentage: 45 sold against a target of 50
            // gives 45 / 50 * 100 = 90.
            int yuzde = 100;
            using (OtomasyonSistemleriEntities dbnesne = new OtomasyonSistemleriEntities())
            {
                string sorgu_1 = "";
                // Types 1 and 2 read LG_SLSMAN in the system database, filtered by firm number and
                // ACTIVE=0. Any other type reads TBLCARIPLASIYER for this branch or -1 and drops
                // codes matching 'MAS%'. Both queries return the columns combined text, code and
                // name, and only columns 1 and 2 are used below.
                if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                {
                    sorgu_1 = "  SELECT CODE+'&'+DEFINITION_,CODE, DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" +
                     Convert.ToInt32(FormMenu.SirketNo).ToString() + " AND ACTIVE=0 ORDER BY CODE ";
                }
                else
                {
                    sorgu_1 = " select PLASIYER_KODU+'&'+dbo.TRK(PLASIYER_ACIKLAMA), PLASIYER_KODU, dbo.TRK(PLASIYER_ACIKLAMA) from TBLCARIPLASIYER where SUBE_KODU IN(" + FormMenu.BolumNo + ",-1) AND (PLASIYER_KODU NOT LIKE'MAS%' ) ORDER BY PLASIYER_KODU ";
                }


                // Each group name becomes one block of rows, in alphabetical order.
                string sorgu_2 = "SELECT grupadi FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP order by grupadi";
                System.Data.DataTable dt_plasiyerlistesi = new DataTable();
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_plasiyerlistesi, sorgu_1);
                System.Data.DataTable dt_urungruplistesi = new DataTable();
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_urungruplistesi, sorgu_2);
                tablogrid.Columns.Add("Kategori");
                tablogrid.Columns.Add("Tur");

                foreach (DataRow dr in dt_plasiyerlistesi.Rows)
                {
                    // Column name is the salesperson code and the caption is the display name. The
                    // save handler reads FieldName back as STKODU and Caption as STADI.
                    // DataColumnCollection.Add throws if two salespeople share a code.
                    tablogrid.Columns.Add(dr[1].ToString(), Type.GetType("System.Decimal"));
                    tablogrid.Columns[tablogrid.Columns.Count - 1].Caption = dr[2].ToString();
                }
                tablogrid.Columns.Add("Toplamlar", Type.GetType("System.Decimal"));
                int sayac = 0;
                foreach (DataRow dr in dt_urungruplistesi.Rows)
                {
                    // Only the Hedef row carries the group name in Kategori. The Satış and Prim
                    // rows get an empty string, which the save handler uses to skip them.
                    tablogrid.Rows.Add(new object[] { dr[0].ToString(), "Hedef" });
                    // For a new record (gelenid 0) the Hedef rows stay empty so targets can be
                    // typed in.
                    if (gelenid > 0)
                    {
                        if (satisraporlu == true)
                        {
                            // After these two adds the block's Hedef, Satış and Prim rows sit at
                            // Count-3, Count-2 and Count-1. The indexing in the loop below depends
                            // on that.
                            tablogrid.Rows.Add(new object[] { "", "Satış" });
                            tablogrid.Rows.Add(new object[] { "", "Prim" });

                            // Header re-read once per group; its HEDEFYUZDE is the threshold
                            // percentage applied to every salesperson.
                            ST_TABLO_PRIM primana = (from d in dbnesne.ST_TABLO_PRIM where d.ID == gelenid select d).FirstOrDefault();
                            foreach (DataRow dr2 in dt_plasiyerlistesi.Rows)
                            {
                                string plskodu = dr2[1].ToString();
                                string urungrup = dr[0].ToString();
                                // Detail lookup by record, salesperson code and group. When no row
                                // matches, that salesperson's three cells stay empty.
                                ST_TABLO_PRIMDETAY primayristablo = (from d in dbnesne.ST_TABLO_PRIMDETAY where d.PRIMID == gelenid && d.STKODU == plskodu && d.URUN_GRUP == urungrup select d).FirstOrDefault();
                                if (primayristablo != null)
                                {
                                    tablogrid.Rows[tablogrid.Rows.Count - 3][dr2[1].ToString()] = (decimal)primayristablo.HEDEF;
                                    // Passes the stored target type "Nokta", so the result is the
                                    // point count from the library call for the date range on
                                    // screen.
                                    decimal sonsatissonucu = SatisSonucuGetir(plskodu, urungrup, dateEditbaslangic.DateTime.Date, dateEditBitis.DateTime.Date, "Nokta");
                                    tablogrid.Rows[tablogrid.Rows.Count - 2][dr2[1].ToString()] = sonsatissonucu;
                                    try
                                    {
                                        // The positive-target check avoids dividing by zero.
                                        // Example with HEDEFYUZDE 80 and a target of 40: 30 sold
                                        // gives 75, below 80, so the amount is 0. 36 sold gives
                                        // 90, so the amount is the full PRIMORANI. No proportional
                                        // amount is paid.
                                        if (primayristablo.HEDEF > 0)
                                        {
                                            decimal yuzdehesapsonuc = 0;
                                            // HEDEFYUZDE is nullable, so when it is null the
                                            // lifted >= yields false and no amount is added.
                                            if (sonsatissonucu / primayristablo.HEDEF * yuzde >= primana.HEDEFYUZDE)
                                            {
                                                yuzdehesapsonuc = yuzdehesapsonuc + (decimal)primayristablo.PRIMORANI;
                                            }

                                            // Opening the report recalculates and persists GERCEK,
                                            // PRIMTUTARI, REALIZE and the calculation time for
                                            // each detail row, one SaveChanges per row. An
                                            // exception anywhere in the try, such as casting a
                                            // null PRIMORANI, is swallowed, and that Prim cell
                                            // stays empty.
                                            primayristablo.GERCEK = sonsatissonucu;
                                            primayristablo.PRIMTUTARI = yuzdehesapsonuc;
                                            primayristablo.REALIZE = sonsatissonucu / primayristablo.HEDEF * yuzde;
                                            primayristablo.HESAPLAMAZAMANI = DateTime.Now;
                                            dbnesne.SaveChanges();
                                            tablogrid.Rows[tablogrid.Rows.Count - 1][dr2[1].ToString()] = yuzdehesapsonuc;

                                        }
                                        else
                                        {
                                            // A zero or negative target stores the actual sales
                                            // with zero amount and realization; the Prim cell is
                                            // left empty.
                                            primayristablo.GERCEK = sonsatissonucu;
                                            primayristablo.PRIMTUTARI = 0;
                                            primayristablo.REALIZE = 0;
                                            primayristablo.HESAPLAMAZAMANI = DateTime.Now;
                                            dbnesne.SaveChanges();
                                        }
                                    }
                                    catch { }

                                }
                            }
                        }
                        else
                        {
                            // Editing an existing record without report mode only fills the saved
                            // targets into the block's single Hedef row at Count-1.
                            foreach (DataRow dr2 in dt_plasiyerlistesi.Rows)
                            {
                                string plskodu = dr2[1].ToString();
                                string urungrup = dr[0].ToString();
                                ST_TABLO_PRIMDETAY primayristablo2 = (from d in dbnesne.ST_TABLO_PRIMDETAY where d.PRIMID == gelenid && d.STKODU == plskodu && d.URUN_GRUP == urungrup select d).FirstOrDefault();
                                if (primayristablo2 != null)
                                {
                                    tablogrid.Rows[tablogrid.Rows.Count - 1][dr2[1].ToString()] = primayristablo2.HEDEF;
                                }
                            }
                        }

                    }
                    sayac++;

                }
                // Summary rows follow all group blocks. HedefToplamlariYap addresses them by
                // position: the last row, or the last three in report mode, in the order Hedef,
                // Satış, Prim.
                tablogrid.Rows.Add(new object[] { "", "Hedef Toplamı" });
                if (satisraporlu == true)
                {
                    tablogrid.Rows.Add(new object[] { "", "Satış Toplamı" });
                    tablogrid.Rows.Add(new object[] { "", "Prim Toplamı" });
                }
                // Binding creates view columns in DataTable column order; Kategori, column 0, is
                // pinned to the left.
                gridControl1.DataSource = tablogrid;
                gridView1.Columns[0].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                foreach (DataColumn dc in tablogrid.Columns)
                {
                    // Only decimal columns are formatted. Names containing Miktar, Adet, Koli or
                    // Birim get one decimal place and all others two; here those names are
                    // salesperson codes and Toplamlar.
                    if (dc.DataType == Type.GetType("System.Double") || dc.DataType == Type.GetType("System.Decimal"))
                    {
                        if (dc.ColumnName.Contains("Miktar") || (dc.ColumnName.Contains("Adet") || dc.ColumnName.Contains("Koli") || dc.ColumnName.Contains("Birim")))
                        {
                            gridView1.Columns[dc.ColumnName].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gridView1.Columns[dc.ColumnName].DisplayFormat.FormatString = "N1";
                        }
                        else
                        {
                            gridView1.Columns[dc.ColumnName].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gridView1.Columns[dc.ColumnName].DisplayFormat.FormatString = "N2";
                        }
                    }


                }
                // The layout is restored only after binding and formatting, so it applies to the
                // generated columns.
                if (FormMenu.GridKolonlarınıYenidenAyarla == false)
                    gridlayoutduzenle(false);
                HedefToplamlariYap(satisraporlu);
            }
        }
        /// <summary>
        /// Fills totals in three passes. The first puts each row's sum into Toplamlar. The second
        /// writes per-salesperson column sums into the summary rows. The third recomputes Toplamlar
        /// for the summary rows, because they were still empty during the first pass.
        /// </summary>
        void HedefToplamlariYap(bool satisraporlu)
        {
            for (int cc = 0; cc < gridView1.DataRowCount; cc++)
            {
                decimal toplams = 0;
                for (int sc = 2; sc < gridView1.Columns.Count - 1; sc++)
                {

                    try
                    {


                        // Empty cells are DBNull, whose ToString is "", so Convert.ToDecimal
                        // throws and the cell counts as 0. A row with 10, empty and 5 totals 15.
                        toplams = toplams + Convert.ToDecimal(gridView1.GetRowCellValue(cc, gridView1.Columns[sc].FieldName).ToString());

                    }
                    catch { }
                }
                gridView1.SetRowCellValue(cc, "Toplamlar", toplams);
            }
            // Without report mode the single summary row is the last row. Only Tur "Hedef" rows
            // are summed, so that row's own "Hedef Toplamı" value is not added into itself.
            if (satisraporlu == false)
            {
                for (int sc = 2; sc < gridView1.Columns.Count - 1; sc++)
                {
                    string stokadi = gridView1.Columns[sc].FieldName;
                    string urungrup = gridView1.Columns[sc].Caption;
                    decimal toptutar = 0;
                    for (int cc = 0; cc < gridView1.DataRowCount; cc++)
                    {
                        string turu = gridView1.GetRowCellValue(cc, "Tur").ToString();

                        if (turu == "Hedef")
                        {

                            try
                            {
                                toptutar = toptutar + Convert.ToDecimal(gridView1.GetRowCellValue(cc, stokadi).ToString());
                            }
                            catch
                            {
                            }

                        }

                    }
                    // Writes to the last data row, the "Hedef Toplamı" row added in hedefdoldur.
                    gridView1.SetRowCellValue(gridView1.DataRowCount - 1, stokadi, toptutar);


                }
            }
            else
            {
                // In report mode each column gets three sums, sorted by Tur, for the three summary
                // rows.
                for (int sc = 2; sc < gridView1.Columns.Count - 1; sc++)
                {
                    string stokadi = gridView1.Columns[sc].FieldName;
                    string urungrup = gridView1.Columns[sc].Caption;
                    decimal tophedef = 0;
                    decimal topsatis = 0;
                    decimal topprim = 0;
                    for (int cc = 0; cc < gridView1.DataRowCount; cc++)
                    {
                        string turu = gridView1.GetRowCellValue(cc, "Tur").ToString();

                        if (turu == "Satış")
                        {
                            try
                            {
                                topsatis = topsatis + Convert.ToDecimal(gridView1.GetRowCellValue(cc, stokadi).ToString());
                            }
                            catch
                            {

                            }
                        }
                        if (turu == "Prim")
                        {
                            try
                            {
                                topprim = topprim + Convert.ToDecimal(gridView1.GetRowCellValue(cc, stokadi).ToString());
                            }
                            catch
                            {

                            }
                        }

                        if (turu == "Hedef")
                        {

                            try
                            {
                                tophedef = tophedef + Convert.ToDecimal(gridView1.GetRowCellValue(cc, stokadi).ToString());
                            }
                            catch
                            {
                            }

                        }

                    }
                    // Positions -3, -2 and -1 follow the order in which hedefdoldur appended the
                    // Hedef, Satış and Prim summary rows.
                    gridView1.SetRowCellValue(gridView1.DataRowCount - 3, stokadi, tophedef);
                    gridView1.SetRowCellValue(gridView1.DataRowCount - 2, stokadi, topsatis);
                    gridView1.SetRowCellValue(gridView1.DataRowCount - 1, stokadi, topprim);
                }


            }
            // Starts at the first summary row and runs to the end. If the start index is negative,
            // the cc >= 0 test ends the loop at once.
            for (int cc = gridView1.DataRowCount - (satisraporlu ? 3 : 1); cc >= 0 && cc < gridView1.DataRowCount; cc++)
            {
                decimal toplams = 0;
                for (int sc = 2; sc < gridView1.Columns.Count - 1; sc++)
                {
                    try { toplams = toplams + Convert.ToDecimal(gridView1.GetRowCellValue(cc, gridView1.Columns[sc].FieldName).ToString()); } catch { }
                }
                gridView1.SetRowCellValue(cc, "Toplamlar", toplams);
            }
        }
        /// <summary>
        /// Returns the sales result for one salesperson and product group over a date range. The
        /// stock list comes from the group's stored "cumle" text, and the data source depends on
        /// TicariProgramTuru. For "Nokta" the value comes from a library point-count call; for the
        /// other type names a sales query is run and one of its columns is summed.
        /// </summary>
        decimal SatisSonucuGetir(string plskodu, string urungrubu, DateTime baslangic, DateTime bitis, string HedefTuru)
        {
            double toplam =0;
            string sorgu = "";
            string firmano = FormMenu.SirketNo;
            string subeno = FormMenu.BolumNo;
            System.Data.DataTable matber = new System.Data.DataTable();
            string stokkoklist = "";

            bool primhesaplama = false;
            bool primhesaplama2 = false;
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                primhesaplama = true;
            }
            else
            {
                primhesaplama2 = true;
            }

            // The stored list uses placeholder characters: + becomes a quote, ! becomes a comma,
            // and on this path _XXX_ becomes the firm number. For example +A1+!+B2+ turns into
            // 'A1','B2'. That list is embedded in IN (...).
            if (primhesaplama == true)
                stokkoklist = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + SqlMetin(urungrubu) + "'").Replace("+", "'").Replace("_XXX_", "_" + FormMenu.SirketNo + "_").Replace("!", ",");

            if (primhesaplama2 == true)
                stokkoklist = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + SqlMetin(urungrubu) + "'").Replace("+", "'").Replace("!", ",");

            if (HedefTuru == "Nokta")
            {
                // Passes the same transaction codes, 8 and 3, as the query filter below; the
                // salesperson code fills two parameters.
                if (primhesaplama == true)
                    toplam = SellaRix.logo_rapor.nokta_sayisi_getir_firma(FormMenu.SirketNo, FormMenu.BolumNo, "", "", "", "", "", "", baslangic, bitis, "", "", "8,3", false, stokkoklist, plskodu, plskodu);
                if (primhesaplama2 == true)
                    toplam = Netsis_Kutuphanesi.NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(FormMenu.BolumNo, "", "", "", baslangic, bitis, "", "", false, stokkoklist, plskodu, plskodu);

            }

            // Date literals use ToShortDateString converted with SQL Server style 104
            // (dd.mm.yyyy), so this relies on the current culture's short date matching that
            // layout.
            if (primhesaplama == true)
            {
                sorgu = "select ";
                // The result columns are, in order, ADET, KOLİ, BRÜT TUTAR, NET TUTAR, KDV, GENEL
                // TOPLAM and ADET KG; the indexes 0 to 6 used after the query follow this order.
                // Lines with TRCODE 2 or 3 are negated.
                sorgu = sorgu + "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + firmano + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + firmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + firmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                sorgu = sorgu + "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + firmano + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + firmano + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + firmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + firmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + firmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                sorgu = sorgu + "[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                sorgu = sorgu + "[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                sorgu = sorgu + "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                sorgu = sorgu + "[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                sorgu = sorgu + "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + firmano + "_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (SELECT TOP 1 WEIGHT FROM LG_" + firmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + firmano + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";
                sorgu = sorgu + "FROM LG_" + firmano + "_" + subeno + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'" + baslangic.ToShortDateString() + "',104)  AND DATE_<=CONVERT(datetime,'" + bitis.ToShortDateString() + "',104) AND ";
                sorgu = sorgu + " T1.TRCODE IN(8,3) AND ";
                sorgu = sorgu + " STOCKREF IN (" + stokkoklist + ") AND ";
                sorgu = sorgu + "SALESMANREF IN(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE FIRMNR=" + Convert.ToInt16(firmano).ToString() + " AND CODE LIKE '" + SqlMetin(plskodu) + "' )AND ";
                sorgu = sorgu + "CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + firmano + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF )"
                    + ",(SELECT DATE_ FROM LG_" + firmano + "_" + subeno + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + firmano + "_" + subeno + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + firmano + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";

            }
            // One row per stock code. The sign of each line comes from FTIRSIP and TIPI, and the
            // columns are Adet, Koli, Brüt, Net, KdvTut, GenelTut and 3Brm at indexes 0 to 6.
            if (primhesaplama2 == true)
            {
                sorgu = "SELECT  ";
                sorgu = sorgu + "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu = sorgu + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu = sorgu + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu = sorgu + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                sorgu = sorgu + "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                sorgu = sorgu + "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu = sorgu + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu = sorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sorgu = sorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                sorgu = sorgu + " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                // The divisor is PAYDA_1 / PAY_1, with null or zero replaced by 1, so a stock item
                // without conversion values keeps its quantity unchanged.
                sorgu = sorgu + " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                sorgu = sorgu + " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu = sorgu + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu = sorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sorgu = sorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                sorgu = sorgu + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                sorgu = sorgu + "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu = sorgu + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu = sorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sorgu = sorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                sorgu = sorgu + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                sorgu = sorgu + " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu = sorgu + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu = sorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu = sorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                sorgu = sorgu + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                sorgu = sorgu + " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu = sorgu + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu = sorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sorgu = sorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                sorgu = sorgu + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                sorgu = sorgu + " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu = sorgu + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu = sorgu + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sorgu = sorgu + " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                sorgu = sorgu + " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";
                sorgu = sorgu + " FROM TBLSTHAR  WITH (NOLOCK)  ,  TBLFATUIRS  WITH (NOLOCK)  ";
                sorgu = sorgu + " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                sorgu = sorgu + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                sorgu = sorgu + " AND (TBLFATUIRS.SUBE_KODU IN(" + subeno + "))  ";
                sorgu = sorgu + " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                sorgu = sorgu + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                sorgu = sorgu + " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                sorgu = sorgu + " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                sorgu = sorgu + " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                sorgu = sorgu + " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                sorgu = sorgu + " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                // Dates are sent as day-month-year without padding, for example 5-3-2024, and
                // parsed with style 103.
                sorgu = sorgu + " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString() + "',103) ) ";
                sorgu = sorgu + " AND ( TBLFATUIRS.PLA_KODU LIKE'" + SqlMetin(plskodu) + "'  )  ";
                sorgu = sorgu + " AND ( TBLSTHAR.STOK_KODU IN (" + stokkoklist + "))";
                sorgu = sorgu + " GROUP BY TBLSTHAR.STOK_KODU  ";
            }



            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(matber, sorgu);


            // Each type name picks a column by position. Kg sums column 6 on the second backend;
            // on the first it passes columns 0 and 6 to the library's multiply-and-sum helper. For
            // "Nokta" no branch matches, so the library value from above is kept.
            if (HedefTuru == "Net TL")
                toplam = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(matber, 3);
            if (HedefTuru == "Genel TL")
                toplam = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(matber, 5);
            if (HedefTuru == "Brüt TL")
                toplam = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(matber, 2);
            if (HedefTuru == "Koli")
                toplam = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(matber, 1);
            if (HedefTuru == "Adet")
                toplam = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(matber, 0);
            if (HedefTuru == "Kg")
            {
                if (primhesaplama2 == true)
                    toplam = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(matber, 6);
                if (primhesaplama == true)
                    toplam = Kutuphanem.Datatable_islem.datatable_iki_sutun_carp_alttopla(matber, 0, 6);
            }
            return Convert.ToDecimal(toplam);

        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a SQL string literal, for example O'NE
        /// becomes O''NE; null becomes "".
        /// </summary>
        private static string SqlMetin(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }
        /// <summary>
        /// Saves the header first so SaveChanges assigns its ID. It then deletes every
        /// ST_TABLO_PRIMDETAY, REPORT_TBL_RAPORHEDEF and REPORT_TBL_RAPORHEDEFDETAY row for that ID
        /// and recreates them from tablogrid. Detail IDs therefore change on every save.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {

            using (OtomasyonSistemleriEntities dbnesne = new OtomasyonSistemleriEntities())
            {

                var s1 = (from p in dbnesne.ST_TABLO_PRIM where p.ID == gelenid select p).FirstOrDefault();

                if (s1 == null)
                {
                    s1 = new ST_TABLO_PRIM();
                    s1.ACIKLAMA = memoEditAciklama.Text;
                    s1.BASLANGICTARIHI = dateEditbaslangic.DateTime.Date;
                    s1.BITISTARIHI = dateEditBitis.DateTime.Date;
                    s1.TARIH = dateEditTarih.DateTime.Date;
                    // PRIMTURU is fixed at 2, so the "Net TL" branch further down is not taken and
                    // HEDEF_TUR is not set.
                    s1.PRIMTURU = 2;
                    s1.TOPLAMPRIM = 0;
                    s1.SIRKETKODU = FormMenu.SirketNo;
                    // Text that does not parse leaves ORAN as it was: null on a new record, the
                    // old value on an existing one.
                    try { s1.ORAN = Convert.ToDecimal(textEditOran1.Text); } catch { }
                    try { s1.HEDEFYUZDE = Convert.ToDecimal(textEditHedefOran1.Text); } catch { }
                    dbnesne.ST_TABLO_PRIM.Add(s1);

                }
                else
                {
                    s1.ACIKLAMA = memoEditAciklama.Text;
                    s1.BASLANGICTARIHI = dateEditbaslangic.DateTime.Date;
                    s1.BITISTARIHI = dateEditBitis.DateTime.Date;
                    s1.PRIMTURU = 2;
                    s1.SIRKETKODU = FormMenu.SirketNo;
                    s1.TARIH = dateEditTarih.DateTime.Date;
                    try { s1.ORAN = Convert.ToDecimal(textEditOran1.Text); } catch { }
                    try { s1.HEDEFYUZDE = Convert.ToDecimal(textEditHedefOran1.Text); } catch { }

                }
                dbnesne.SaveChanges();
                // After SaveChanges the new identity is in s1.ID; gelenid follows it so the
                // deletes and inserts below target this record.
                gelenid = s1.ID;
                var s2 = (from det in dbnesne.ST_TABLO_PRIMDETAY
                          where det.PRIMID == gelenid
                          select det);

                // ToList materializes the rows before their state changes, so marking them Deleted
                // does not disturb the enumeration.
                foreach (var d in s2.ToList())
                {
                    dbnesne.Entry(d).State = System.Data.Entity.EntityState.Deleted;
                }
                dbnesne.SaveChanges();
                var s22 = (from det in dbnesne.REPORT_TBL_RAPORHEDEF
                           where det.PRIMID == gelenid
                           select det);

                foreach (REPORT_TBL_RAPORHEDEF d in s22.ToList())
                {
                    dbnesne.Entry(d).State = System.Data.Entity.EntityState.Deleted;
                }
                dbnesne.SaveChanges();
                var s23 = (from det in dbnesne.REPORT_TBL_RAPORHEDEFDETAY
                           where det.PRIMID == gelenid
                           select det);

                foreach (REPORT_TBL_RAPORHEDEFDETAY d in s23.ToList())
                {
                    dbnesne.Entry(d).State = System.Data.Entity.EntityState.Deleted;
                }
                dbnesne.SaveChanges();
                // Only group Hedef rows have a non-empty Kategori. Summary rows and Satış/Prim
                // rows are skipped, so only targets are stored.
                for (int i = 0; i < tablogrid.Rows.Count; i++)
                {

                    string kategorisi = tablogrid.Rows[i]["Kategori"].ToString();
                    if (kategorisi != "")
                    {
                        REPORT_TBL_RAPORHEDEF hedef = new REPORT_TBL_RAPORHEDEF();
                        // Name is group, start month and "-PRM": group X starting in March gives
                        // X-3-PRM. BASLANGICTARIHI has a value because it was set from the date
                        // edit above.
                        hedef.ADI = kategorisi + "-" + s1.BASLANGICTARIHI.Value.Month.ToString() + "-PRM";
                        hedef.PRIMID = s1.ID;
                        hedef.LISTE_DISI = 0;
                        hedef.TAKIPTE = 1;
                        hedef.TARIH_BAS = s1.BASLANGICTARIHI;
                        hedef.TARIH_BIT = s1.BITISTARIHI;
                        hedef.URUN_GRUP = kategorisi;
                        if (s1.PRIMTURU == 1)
                            hedef.HEDEF_TUR = "Net TL";
                        hedef.HEDEF_TOP = 0;
                        hedef.ANA_HEDEF = 1;
                        dbnesne.REPORT_TBL_RAPORHEDEF.Add(hedef);
                        // Saved at once so hedef.ID exists for HEDEF_REF in the detail rows
                        // created below.
                        dbnesne.SaveChanges();
                        decimal toplams = 0;
                        // Reads the bound DataTable by salesperson code, so values typed into the
                        // grid are included. Only positive cells create detail rows, but every
                        // parsed value is added to toplams: cells 20, empty, -5 and 10 give two
                        // detail rows and HEDEF_TOP 25.
                        for (int sc = 2; sc < gridView1.Columns.Count - 1; sc++)
                        {

                            string steokkodu = gridView1.Columns[sc].FieldName;
                            string urungrup = gridView1.Columns[sc].Caption;
                            decimal hedef2 = 0;
                            try
                            {
                                hedef2 = Convert.ToDecimal(tablogrid.Rows[i][steokkodu].ToString());

                            }
                            catch { }
                            toplams = toplams + hedef2;
                            if (hedef2 > 0)
                            {
                                ST_TABLO_PRIMDETAY primdetay = new ST_TABLO_PRIMDETAY();
                                primdetay.STADI = urungrup;
                                primdetay.STKODU = steokkodu;
                                primdetay.TUR = s1.PRIMTURU;
                                primdetay.TURADI = comboBoxEditPrimTuru.Text;
                                primdetay.URUN_GRUP = kategorisi;
                                primdetay.HEDEF = hedef2;
                                primdetay.ACIKLAMA = memoEditAciklama.Text;
                                primdetay.GERCEK = 0;
                                primdetay.INSIYATIFLITUTAR = 0;
                                // Each detail row keeps the header's ORAN as it is at save time;
                                // the report path reads PRIMORANI from the detail row, not from
                                // the header.
                                primdetay.PRIMORANI = s1.ORAN;
                                primdetay.PRIMORANI2 = s1.ORAN2;
                                primdetay.REALIZE = 0;
                                primdetay.PRIMTUTARI = 0;
                                primdetay.PRIMID = s1.ID;
                                dbnesne.ST_TABLO_PRIMDETAY.Add(primdetay);
                                // Saved per row so primdetay.ID is available as PRIMDETAYID for
                                // the linked report-target row.
                                dbnesne.SaveChanges();
                                REPORT_TBL_RAPORHEDEFDETAY hd = new REPORT_TBL_RAPORHEDEFDETAY();
                                hd.PRIMDETAYID = primdetay.ID;
                                hd.PRIMID = s1.ID;
                                hd.ST_KOD = steokkodu;
                                hd.HEDEF_REF = hedef.ID;
                                hd.HEDEF = hedef2;
                                dbnesne.REPORT_TBL_RAPORHEDEFDETAY.Add(hd);
                                dbnesne.SaveChanges();
                            }
                        }
                        // Set after the loop; the SaveChanges that follows persists it.
                        hedef.HEDEF_TOP = toplams;
                    }
                    dbnesne.SaveChanges();
                }
                dbnesne.SaveChanges();

            }

            // Closing raises FormClosing, which saves the grid layout.
            Close();
        }

        private void simpleButtonYazdir_Click(object sender, EventArgs e)
        {
            gridControl1.ShowRibbonPrintPreview();
        }

        /// <summary>
        /// Paints the Toplamlar column green on white. Other cells are colored by their row's Tur:
        /// Satış rows light blue and Prim rows yellow, with the text blue or green for positive
        /// values and red otherwise. An empty cell parses as 0 and shows red. Summary rows are
        /// green.
        /// </summary>
        private void gridView1_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == "Toplamlar")
            {
                e.Appearance.BackColor = Color.Green;
                e.Appearance.ForeColor = Color.White;
            }
            if (e.Column.FieldName != "Turu" && e.Column.FieldName != "Kategori" && e.Column.FieldName != "Toplamlar")
            {
                try
                {
                    // When the Tur value is null, ToString throws; the outer catch then leaves the
                    // default appearance.
                    string turu = gridView1.GetRowCellValue(e.RowHandle, "Tur").ToString();
                    GridView View = sender as GridView;
                    if (turu == "Satış")
                    {
                        decimal tutar = 0;
                        try
                        {
                            tutar = Convert.ToDecimal(gridView1.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString());
                        }
                        catch { }
                        if (tutar > 0)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.LightBlue;
                            e.Appearance.ForeColor = System.Drawing.Color.Blue;
                        }
                        else
                        {
                            e.Appearance.BackColor = System.Drawing.Color.LightBlue;
                            e.Appearance.ForeColor = System.Drawing.Color.Red;
                        }
                    }
                    if (turu == "Prim")
                    {
                        decimal tutar = 0;
                        try
                        {
                            tutar = Convert.ToDecimal(gridView1.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString());
                        }
                        catch { }
                        if (tutar > 0)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Yellow;
                            e.Appearance.ForeColor = System.Drawing.Color.Green;
                        }
                        else
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Yellow;
                            e.Appearance.ForeColor = System.Drawing.Color.Red;
                        }
                    }
                    if (turu == "Hedef Toplamı")
                    {
                        e.Appearance.BackColor = Color.Green;
                        e.Appearance.ForeColor = Color.White;
                    }
                    if (turu == "Prim Toplamı")
                    {
                        e.Appearance.BackColor = Color.Green;
                        e.Appearance.ForeColor = Color.White;
                    }
                    if (turu == "Satış Toplamı")
                    {
                        e.Appearance.BackColor = Color.Green;
                        e.Appearance.ForeColor = Color.White;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs on every close, including the one after saving, so the current column layout is
        /// stored each time.
        /// </summary>
        private void FormPrimTanimYeni_FormClosing(object sender, FormClosingEventArgs e)
        {
            gridlayoutduzenle(true);
        }

    }
}

/*
 * Builds and edits a sales bonus plan as a grid with one row block per product group and one
 * decimal column per salesperson, holding targets and, in report mode, each salesperson's net
 * sales and computed bonus for the plan's date range. Load sets defaults, reads the saved
 * ST_TABLO_PRIM header when one is given, and then calls hedefdoldur. hedefdoldur builds the
 * shared tablogrid, fills saved targets, gets sales through SatisSonucuGetir, computes bonuses and
 * writes them back to the detail rows, applies two extra bonus rules, binds the grid and lets
 * HedefToplamlariYap add row and column totals. The save button rewrites the header and replaces
 * every child row of the plan from tablogrid. Grid layout is restored after binding and stored on
 * closing.
 */
using DevExpress.XtraEditors;
using SeltaNo;
using Kutuphanem;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace LanneDex.SatisOtomasyonSistemi.PrimSistemi
{
    public partial class FormPrimTanimYeni : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// When true the form opens in report mode: the title changes, save is disabled, and
        /// hedefdoldur adds Satış and Prim rows and writes computed results to the database. Load
        /// reads this field and gelenid, so a caller must set both before the form is shown.
        /// </summary>
        public bool gelenrapor = false;
        /// <summary>
        /// ID of the ST_TABLO_PRIM header to edit; 0 means a new plan. Save replaces it with the ID
        /// of the stored header, so every child row written afterwards points at that header.
        /// </summary>
        public int gelenid = 0;
        /// <summary>
        /// Backing table of the grid: Kategori, Tur, one decimal column per salesperson code, then
        /// Toplamlar last. Each product group gives a Hedef row carrying the group name, followed,
        /// in report mode with a saved plan, by Satış and Prim rows with an empty Kategori. Footer
        /// rows Hedef Toplamı, and in report mode Satış Toplamı and Prim Toplamı, close it. Save
        /// and the total routines rely on this order.
        /// </summary>
        DataTable tablogrid = new DataTable();

        public FormPrimTanimYeni()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores or reapplies the grid layout and the form settings under fixed registry
        /// locations. Restoring needs the grid already bound, because its columns are created from
        /// tablogrid; hedefdoldur calls it with false after binding and FormClosing calls it with
        /// true.
        /// </summary>
        private void gridlayoutduzenle(bool save)
        {
            // When the user does not keep form filters, the active filter is dropped first, so a
            // layout stored on closing carries no filter.
            if (FormMenu.AktifKullanici.FormFiltreleriSakla == false) { gridView1.ActiveFilter.Clear(); }
            DevExpress.Utils.OptionsLayoutGrid layOptions = new DevExpress.Utils.OptionsLayoutGrid();
            // Reset first, then every Store flag is set, so the columns' appearance, layout and
            // data settings are all kept together.
            layOptions.Reset();
            layOptions.Columns.StoreAllOptions = true;
            layOptions.Columns.StoreAppearance = true;
            layOptions.Columns.StoreLayout = true;
            layOptions.StoreAllOptions = true;
            layOptions.StoreAppearance = true;
            layOptions.StoreDataSettings = true;
            layOptions.StoreVisualOptions = true;

            string _RegistrPath = @"HKEY_CURRENT_USER\Software\EvroRel\OtomasyonSistemleri\GridReportLayout\FormPrimYeniTanim";
            if (save)
            {
                gridView1.SaveLayoutToRegistry(_RegistrPath, layOptions);
                // Form settings go through the Utilty helpers alongside the grid layout, in the
                // same direction as the grid call.
                Utilty.FormAyarlariniRegeditteSakla("EvroRel\\OtomasyonSistemleri", this, true);
            }
            else
            {
                gridView1.RestoreLayoutFromRegistry(_RegistrPath, layOptions);
                Utilty.FormAyarlariniRegedittenGetir("EvroRel\\OtomasyonSistemleri", this, true);
            }
        }
        /// <summary>
        /// Order matters here: defaults first, then the saved header overrides them, and
        /// hedefdoldur runs last because it reads the dates and a bonus-rate text box from the
        /// controls.
        /// </summary>
        private void FormPrimTanimYeni_Load(object sender, EventArgs e)
        {
            if (gelenrapor)
            {
                // Report mode only changes the title and disables saving here; the extra rows and
                // calculations are chosen by the flag passed to hedefdoldur.
                this.Text = "Prim Raporu";
                simpleButton1.Enabled = false;
            }
            // The default range comes from tarihsaatisle helpers applied to today, and today
            // becomes the plan date; a loaded header replaces all three.
            dateEditbaslangic.DateTime = tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
            dateEditBitis.DateTime = tarihsaatisle.belirli_tarihin_aybitis_tarihi(DateTime.Today); 
            dateEditTarih.DateTime = DateTime.Today.Date;
            // The combo has a single item, so index 0 always picks it; save copies its text onto
            // every detail row.
            comboBoxEditPrimTuru.SelectedIndex = 0;
            if (gelenid > 0)
            {
                using (OtomasyonSistemleriEntities Db = new OtomasyonSistemleriEntities())
                {
                    // FirstOrDefault gives null for an unknown ID, which leaves the defaults in
                    // place.
                    ST_TABLO_PRIM db = Db.ST_TABLO_PRIM.Where(p => p.ID == gelenid).FirstOrDefault();
                    if (db != null)
                    {
                        memoEditAciklama.Text = db.ACIKLAMA;
                        dateEditbaslangic.DateTime = db.BASLANGICTARIHI.Value;
                        dateEditBitis.DateTime = db.BITISTARIHI.Value;
                        // Each optional field has its own try, so a null column makes Value throw
                        // only for that control and the others still load. Numbers are shown as N2
                        // in the current culture, e.g. 1234.5 as "1,234.50" under en-US, which
                        // Convert.ToDecimal reads back under the same culture.
                        try { dateEditTarih.DateTime = db.TARIH.Value; }
                        catch { }
                        try { textEditOran1.Text = db.ORAN.Value.ToString("N2"); }
                        catch { }
                        try { textEditOran2.Text = db.ORAN2.Value.ToString("N2"); }
                        catch { }
                        try { textEditHedefOran1.Text = db.HEDEFYUZDE.Value.ToString("N2"); }
                        catch { }
                        try { textEditHedefOran2.Text = db.HEDEFYUZDE2.Value.ToString("N2"); }
                        catch { }
                        try { textEditGrupSayisininYuzdeorani.Text = db.TUMHEDEFLERINSAYISININORANITUTARSA2KATORANI.Value.ToString("N2"); }
                        catch { }
                        try { textEditTumhedeftutmasihalindeekoran.Text = db.ORANTUMHEDEFTUTARSA.Value.ToString("N2"); }
                        catch { }
                    }
                }
            }
            // Must follow the header load: the sales dates and the text of
            // textEditTumhedeftutmasihalindeekoran are read from the controls inside hedefdoldur.
            hedefdoldur(gelenrapor);
        }
        /// <summary>
        /// Builds tablogrid from the salesperson and product group lists, fills saved targets, and
        /// when satisraporlu is set for a saved plan also computes sales and a two-tier bonus per
        /// cell, stores them on ST_TABLO_PRIMDETAY, then applies the all-groups and group-count
        /// bonus rules before binding and totalling.
        /// </summary>
        private void hedefdoldur(bool satisraporlu)
        {
            // Scales the sales-to-target ratio to a percent for comparison with the HEDEFYUZDE
            // thresholds: 45,000 sold against a 40,000 target gives 1.125 × 100 = 112.5.
            int carpan = 100;
            using (OtomasyonSistemleriEntities Db = new OtomasyonSistemleriEntities())
            {
                string sorgu_1 = "";
                // Both salesperson queries return combined code-and-name, code and name in that
                // order; only column 1 (the code, used as the DataColumn name) and column 2 (the
                // caption) are read. For TicariProgramTuru 1 or 2 the list comes from LG_SLSMAN
                // for the current firm with ACTIVE=0; otherwise from TBLCARIPLASIYER for the
                // current branch or -1, leaving out codes that start with MAS.
                if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                {
                    sorgu_1 = "  SELECT CODE+'&'+DEFINITION_,CODE, DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo).ToString() + " AND ACTIVE=0 ORDER BY CODE ";
                }
                else
                {
                    sorgu_1 = " select PLASIYER_KODU+'&'+dbo.TRK(PLASIYER_ACIKLAMA), PLASIYER_KODU, dbo.TRK(PLASIYER_ACIKLAMA) from TBLCARIPLASIYER where SUBE_KODU IN(" + FormMenu.BolumNo + ",-1) AND (PLASIYER_KODU NOT LIKE'MAS%' ) ORDER BY PLASIYER_KODU ";
                }
                // Product groups in name order; each becomes one block of rows, and its name is
                // the key matched against URUN_GRUP in the detail tables.
                string sorgu_2 = "SELECT grupadi FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP order by grupadi";

                DataTable dt_plasiyerlistesi = new DataTable();
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_plasiyerlistesi, sorgu_1);

                DataTable dt_urungruplistesi = new DataTable();
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_urungruplistesi, sorgu_2);

                // Columns are added to the field, so this method can run only once per form
                // instance; a second call, or two salespeople sharing a code, throws
                // DuplicateNameException.
                tablogrid.Columns.Add("Kategori");
                tablogrid.Columns.Add("Tur");
                foreach (DataRow dr_1 in dt_plasiyerlistesi.Rows)
                {
                    tablogrid.Columns.Add(dr_1[1].ToString(), Type.GetType("System.Decimal"));
                    tablogrid.Columns[tablogrid.Columns.Count - 1].Caption = dr_1[2].ToString();
                }
                // Toplamlar has to stay the last column: HedefToplamlariYap and save treat grid
                // columns from index 2 to Count-2 as salesperson columns.
                tablogrid.Columns.Add("Toplamlar", Type.GetType("System.Decimal"));
                int sira = 0;
                foreach (DataRow dr_2 in dt_urungruplistesi.Rows)
                {
                    // The Hedef row comes first and carries the group name; rows added after it
                    // for the same group have an empty Kategori, which save uses to skip them.
                    tablogrid.Rows.Add(new object[] { dr_2[0].ToString(), "Hedef" });
                    // Saved values appear only for an existing plan; for a new plan every target
                    // cell is DBNull until the user types a value.
                    if (gelenid > 0)
                    {
                        if (satisraporlu)
                        {
                            // The three rows just added are addressed from the end: Count-3 is
                            // Hedef, Count-2 Satış, Count-1 Prim.
                            tablogrid.Rows.Add(new object[] { "", "Satış" });
                            tablogrid.Rows.Add(new object[] { "", "Prim" });
                            // The header supplies the two threshold percentages and is read again
                            // for every group.
                            ST_TABLO_PRIM db = Db.ST_TABLO_PRIM.Where(d => d.ID == gelenid).FirstOrDefault();
                            foreach (DataRow dr_3 in dt_plasiyerlistesi.Rows)
                            {
                                string plskodu = dr_3[1].ToString(); string urungrup = dr_2[0].ToString();
                                // A salesperson with no detail row for this group gets no sales
                                // query and keeps DBNull in all three cells.
                                ST_TABLO_PRIMDETAY dtldb = Db.ST_TABLO_PRIMDETAY.Where(d => d.PRIMID == gelenid && d.STKODU == plskodu && d.URUN_GRUP == urungrup).FirstOrDefault();
                                if (dtldb != null)
                                {
                                    tablogrid.Rows[tablogrid.Rows.Count - 3][dr_3[1].ToString()] = dtldb.HEDEF;
                                    // Net sales come from the "Net TL" result of SatisSonucuGetir
                                    // over the dates in the controls, which Load set from the
                                    // header.
                                    decimal satissonucu = SatisSonucuGetir(dr_3[1].ToString(), dr_2[0].ToString(), dateEditbaslangic.DateTime.Date, dateEditBitis.DateTime.Date, "Net TL");
                                    tablogrid.Rows[tablogrid.Rows.Count - 2][dr_3[1].ToString()] = satissonucu;
                                    try
                                    {
                                        decimal plsprim = 0;
                                        // Two tiers, each paying its own rate on the whole sales
                                        // amount once realisation reaches its threshold. Example:
                                        // target 40,000 and sales 50,000 give 125; with HEDEFYUZDE
                                        // 100, HEDEFYUZDE2 120, PRIMORANI 2 and PRIMORANI2 1 the
                                        // bonus is 500 × 2 + 500 × 1 = 1,500. A null threshold
                                        // makes the lifted comparison false, so that tier is
                                        // skipped.
                                        if ((satissonucu / dtldb.HEDEF) * carpan >= db.HEDEFYUZDE) { plsprim = plsprim + ((satissonucu / 100) * dtldb.PRIMORANI.Value); }
                                        if ((satissonucu / dtldb.HEDEF) * carpan >= db.HEDEFYUZDE2) { plsprim = plsprim + ((satissonucu / 100) * dtldb.PRIMORANI2.Value); }

                                        // Results are stored on the detail row, with the compute
                                        // time, every time the report opens. A zero target throws
                                        // DivideByZeroException and the empty catch leaves the
                                        // detail row and the Prim cell as they were.
                                        dtldb.GERCEK = satissonucu;
                                        dtldb.PRIMTUTARI = plsprim;
                                        dtldb.REALIZE = ((satissonucu / dtldb.HEDEF) * carpan);
                                        dtldb.HESAPLAMAZAMANI = DateTime.Now;
                                        Db.SaveChanges();
                                        tablogrid.Rows[tablogrid.Rows.Count - 1][dr_3[1].ToString()] = plsprim;
                                    }
                                    catch { };
                                }
                            }
                        }
                        else
                        {
                            // Outside report mode only the Hedef row's cells are filled, from the
                            // saved targets.
                            foreach (DataRow dr_3 in dt_plasiyerlistesi.Rows)
                            {
                                string plskodu = dr_3[1].ToString(); string urungrup = dr_2[0].ToString();
                                ST_TABLO_PRIMDETAY dtldb = Db.ST_TABLO_PRIMDETAY.Where(d => d.PRIMID == gelenid && d.STKODU == plskodu && d.URUN_GRUP == urungrup).FirstOrDefault();
                                if (dtldb != null)
                                {
                                    tablogrid.Rows[tablogrid.Rows.Count - 1][dr_3[1].ToString()] = dtldb.HEDEF;
                                }
                            }
                        }
                    }
                    sira++;
                }
                // Footer cells stay empty here; HedefToplamlariYap fills them after binding. The
                // bonus passes below walk these rows while they are still empty, and the caught
                // FormatException on an empty string leaves such values at 0.
                tablogrid.Rows.Add(new object[] { "", "Hedef Toplamı" });
                if (satisraporlu)
                {
                    tablogrid.Rows.Add(new object[] { "", "Satış Toplamı" });
                    tablogrid.Rows.Add(new object[] { "", "Prim Toplamı" });
                }
                // A failed parse, including an empty box, leaves the rate at 0, which turns the
                // all-groups rule off.
                decimal tumhedeftutmasihalindeekoran = 0;
                try { tumhedeftutmasihalindeekoran = Convert.ToDecimal(textEditTumhedeftutmasihalindeekoran.Text); }
                catch { }
                if (satisraporlu)
                {
                    // All-groups rule: if a salesperson fell short in no group, each group's bonus
                    // is raised by this percent of that group's sales. The walk and the writes
                    // step through rows three at a time, so they assume every group has Hedef,
                    // Satış and Prim rows, as built above for a saved plan.
                    if (tumhedeftutmasihalindeekoran > 0)
                    {
                        foreach (DataRow dr_3 in dt_plasiyerlistesi.Rows)
                        {
                            int tutan = 0;
                            int tutmayan = 0;
                            string plskodu = dr_3[1].ToString();
                            bool grubutmayanvarmi = false;
                            int dongusayisi = 0;
                            decimal hedef = 0;
                            // dongusayisi follows the row cycle: 0 on a Hedef row reads the
                            // target, 1 on the Satış row compares, then it is set to -2 so the
                            // increment gives -1 on the Prim row and 0 on the next Hedef row. The
                            // target is reset after each comparison, so a group with no target,
                            // where both cells read as 0, never counts as short, and neither do
                            // the still-empty footer rows.
                            foreach (DataRow dr_4 in tablogrid.Rows)
                            {
                                if (dongusayisi == 0)
                                {
                                    try { hedef = Convert.ToDecimal(dr_4[plskodu].ToString()); }
                                    catch { }
                                    if (hedef > 0) { tutan++; }
                                }
                                decimal satis = 0;
                                if (dongusayisi == 1)
                                {
                                    try { satis = Convert.ToDecimal(dr_4[plskodu].ToString()); }
                                    catch { }

                                    // A group is short only when sales are strictly below target;
                                    // sales equal to the target pass.
                                    if (satis < hedef) { grubutmayanvarmi = true; } else { tutmayan++; }
                                    hedef = 0;
                                    dongusayisi = -2;

                                }
                                dongusayisi++;
                            }
                            // Starting at 1 makes each multiple of 3 land on a group's Prim row:
                            // for the first group, counter 3 reads Satış at row 1, Prim at row 2
                            // and the group name at row 0. With N groups the table has 3N+3 rows
                            // and the counter runs up to 3N+1, so every group is visited and the
                            // footer is not.
                            dongusayisi = 1;
                            if (grubutmayanvarmi == false)
                            {
                                for (int i = 0; i < tablogrid.Rows.Count - 2; i++)
                                {
                                    if (dongusayisi % 3 == 0)
                                    {
                                        decimal planlanan = 0;
                                        try { planlanan = Convert.ToDecimal(tablogrid.Rows[dongusayisi - 2][plskodu].ToString()); }
                                        catch { }
                                        // planlanan holds the Satış value here, so the extra
                                        // amount is the group's sales times the percent: 50,000 in
                                        // sales at 2 gives 1,000, added to an existing bonus of
                                        // 750 for 1,750.
                                        decimal ilkprim = ((planlanan / 100) * tumhedeftutmasihalindeekoran);

                                        decimal ikinciprim = 0;
                                        try { ikinciprim = Convert.ToDecimal(tablogrid.Rows[dongusayisi - 1][plskodu].ToString()); }
                                        catch { }
                                        string urungrup = tablogrid.Rows[dongusayisi - 3]["Kategori"].ToString();
                                        ST_TABLO_PRIMDETAY dtldb = Db.ST_TABLO_PRIMDETAY.Where(d => d.PRIMID == gelenid && d.STKODU == plskodu && d.URUN_GRUP == urungrup).FirstOrDefault();
                                        // The detail row is updated only when one exists, but the
                                        // grid cell is always rewritten.
                                        if (dtldb != null)
                                        {
                                            dtldb.PRIMTUTARI = ilkprim + ikinciprim;
                                            Db.SaveChanges();
                                        }
                                        tablogrid.Rows[dongusayisi - 1][plskodu] = ilkprim + ikinciprim;
                                    }
                                    dongusayisi++;
                                }
                            }
                        }
                    }

                    // Group-count rule: if the share of targeted groups whose sales reached the
                    // target is at least this percent, every group's bonus for that salesperson is
                    // doubled. It runs after the all-groups rule, so an amount raised there is
                    // doubled as well; an empty or unparsable box gives 0 and skips the rule.
                    decimal grupsayisininyuzdeorani = 0;
                    try { grupsayisininyuzdeorani = Convert.ToDecimal(textEditGrupSayisininYuzdeorani.Text); }
                    catch { }

                    foreach (DataRow dr_3 in dt_plasiyerlistesi.Rows)
                    {
                        int hedeftutan = 0;
                        int hedefyutmayan = 0;
                        string plskodu = dr_3[1].ToString();
                        int dongusayisi = 0;
                        decimal hedef = 0;
                        foreach (DataRow dr_4 in tablogrid.Rows)
                        {
                            if (dongusayisi == 0)
                            {
                                try { hedef = Convert.ToDecimal(dr_4[plskodu].ToString()); }
                                catch { }
                                // hedeftutan counts groups with a positive target; hedefyutmayan
                                // below counts those whose sales reached it, using the same
                                // three-row cycle as the earlier pass.
                                if (hedef > 0) { hedeftutan++; }
                            }
                            decimal satis = 0;
                            if (dongusayisi == 1)
                            {
                                try { satis = Convert.ToDecimal(dr_4[plskodu].ToString()); }
                                catch { }
                                if (hedef > 0)
                                {
                                    if (satis >= hedef)
                                    {
                                        hedefyutmayan++;
                                    }
                                }
                                hedef = 0;
                                dongusayisi = -2;

                            }
                            dongusayisi++;
                        }
                        dongusayisi = 1;
                        if (grupsayisininyuzdeorani > 0)
                        {
                            dongusayisi = 1;
                            if (hedeftutan > 0)
                            {
                                if (hedefyutmayan > 0)
                                {
                                    // Example: 3 of 4 targeted groups met gives 3 / 4 × 100 = 75,
                                    // which passes a threshold of 70 but not 80. The casts keep
                                    // the division in decimal so the ratio is not truncated to a
                                    // whole number.
                                    decimal oran = (decimal)hedefyutmayan / (decimal)hedeftutan * 100;
                                    if (oran >= grupsayisininyuzdeorani)
                                    {
                                        // Same counter scheme as the earlier pass: each multiple
                                        // of 3 is a Prim row, doubled in the grid and, where a
                                        // detail row exists, in PRIMTUTARI.
                                        for (int i = 0; i < tablogrid.Rows.Count - 2; i++)
                                        {
                                            if (dongusayisi % 3 == 0)
                                            {
                                                decimal planlanan = 0;
                                                try { planlanan = Convert.ToDecimal(tablogrid.Rows[dongusayisi - 2][plskodu].ToString()); }
                                                catch { }

                                                decimal urunprim = 0;
                                                try { urunprim = Convert.ToDecimal(tablogrid.Rows[dongusayisi - 1][plskodu].ToString()); }
                                                catch { }
                                                string urungrup = tablogrid.Rows[dongusayisi - 3]["Kategori"].ToString();
                                                ST_TABLO_PRIMDETAY dtldb = Db.ST_TABLO_PRIMDETAY.Where(d => d.PRIMID == gelenid && d.STKODU == plskodu && d.URUN_GRUP == urungrup).FirstOrDefault();
                                                if (dtldb != null)
                                                {
                                                    dtldb.PRIMTUTARI = (urunprim) * 2;
                                                    Db.SaveChanges();
                                                }
                                                tablogrid.Rows[dongusayisi - 1][plskodu] = (urunprim) * 2;
                                            }
                                            dongusayisi++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Binding creates the grid columns from tablogrid, so column formatting and the
                // layout restore must come after it.
                gridControl1.DataSource = tablogrid;
                // Keeps Kategori on the left while the salesperson columns scroll.
                gridView1.Columns[0].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                foreach (DataColumn copColumn in tablogrid.Columns)
                {
                    // Decimal columns get N1 when their name contains one of the listed words and
                    // N2 otherwise; salesperson columns are named by code, so they usually take
                    // N2.
                    if (copColumn.DataType == Type.GetType("System.Double") || copColumn.DataType == Type.GetType("System.Decimal"))
                    {
                        if (copColumn.ColumnName.Contains("Miktar") || copColumn.ColumnName.Contains("Adet") || copColumn.ColumnName.Contains("Koli") || copColumn.ColumnName.Contains("Birim"))
                        {
                            gridView1.Columns[copColumn.ColumnName].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gridView1.Columns[copColumn.ColumnName].DisplayFormat.FormatString = "N1";
                        }
                        else
                        {
                            gridView1.Columns[copColumn.ColumnName].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gridView1.Columns[copColumn.ColumnName].DisplayFormat.FormatString = "N2";
                        }
                    }
                }
                // When the global flag asks for a column reset, the stored layout is not applied
                // and the grid keeps the columns built here.
                if (!FormMenu.GridKolonlarınıYenidenAyarla)
                {
                    gridlayoutduzenle(false);
                }
                // Totals are computed last, after all bonus writes, and through the grid so the
                // bound table receives them.
                HedefToplamlariYap(satisraporlu);
            }
        }
        /// <summary>
        /// Fills Toplamlar with each row's sum over the salesperson columns and fills the footer
        /// rows with each column's sums by Tur. Grid columns 2 to Count-2 are taken as salesperson
        /// columns and row handles as table positions, matching the order built in hedefdoldur
        /// while the designer keeps user sorting off.
        /// </summary>
        private void HedefToplamlariYap(bool satisraporlu)
        {
            for (int i = 0; i < gridView1.DataRowCount; i++)
            {
                decimal toplam = 0;
                // DBNull or non-numeric cells make Convert throw and are skipped, so they count as
                // 0.
                for (int z = 2; z < gridView1.Columns.Count - 1; z++)
                {
                    try { toplam = toplam + Convert.ToDecimal(gridView1.GetRowCellValue(i, gridView1.Columns[z].FieldName).ToString()); }
                    catch { }
                }
                gridView1.SetRowCellValue(i, "Toplamlar", toplam);
            }
            // In report mode the footer is the last three rows. Only rows typed Hedef, Satış and
            // Prim are summed, so the footer rows never enter their own totals: targets of 10,000
            // and 5,000 in two groups give 15,000 in Hedef Toplamı.
            if (satisraporlu)
            {
                for (int k = 2; k < gridView1.Columns.Count - 1; k++)
                {
                    string dd1 = gridView1.Columns[k].FieldName;
                    string dd2 = gridView1.Columns[k].Caption;
                    decimal hedeftoplam = 0;
                    decimal satistoplam = 0;
                    decimal primtoplam = 0;
                    for (int b = 0; b < gridView1.DataRowCount; b++)
                    {
                        string ap = gridView1.GetRowCellValue(b, "Tur").ToString();
                        if (ap == "Satış") { try { satistoplam = satistoplam + Convert.ToDecimal(gridView1.GetRowCellValue(b, dd1).ToString()); } catch { } }
                        if (ap == "Prim") { try { primtoplam = primtoplam + Convert.ToDecimal(gridView1.GetRowCellValue(b, dd1).ToString()); } catch { } }
                        if (ap == "Hedef") { try { hedeftoplam = hedeftoplam + Convert.ToDecimal(gridView1.GetRowCellValue(b, dd1).ToString()); } catch { } }
                    }
                    gridView1.SetRowCellValue(gridView1.DataRowCount - 3, dd1, hedeftoplam);
                    gridView1.SetRowCellValue(gridView1.DataRowCount - 2, dd1, satistoplam);
                    gridView1.SetRowCellValue(gridView1.DataRowCount - 1, dd1, primtoplam);
                }
            }
            else
            {
                // Outside report mode the only footer row, Hedef Toplamı, is the last row.
                for (int k = 2; k < gridView1.Columns.Count - 1; k++)
                {
                    string dd1 = gridView1.Columns[k].FieldName;
                    string dd2 = gridView1.Columns[k].Caption;
                    decimal hedeftoplam = 0;
                    for (int p = 0; p < gridView1.DataRowCount; p++)
                    {
                        string ap = gridView1.GetRowCellValue(p, "Tur").ToString();
                        if (ap == "Hedef") { try { hedeftoplam = hedeftoplam + Convert.ToDecimal(gridView1.GetRowCellValue(p, dd1).ToString()); } catch { } }
                    }
                    gridView1.SetRowCellValue(gridView1.DataRowCount - 1, dd1, hedeftoplam);
                }
            }
            // The footer cells changed after the first pass, so their row sums are computed again.
            // The loop starts at the first footer row, and the i >= 0 guard stops it when the
            // table has fewer rows than the footer offset.
            for (int i = gridView1.DataRowCount - (satisraporlu ? 3 : 1); i >= 0 && i < gridView1.DataRowCount; i++)
            {
                decimal toplam = 0;
                for (int z = 2; z < gridView1.Columns.Count - 1; z++)
                {
                    try { toplam = toplam + Convert.ToDecimal(gridView1.GetRowCellValue(i, gridView1.Columns[z].FieldName).ToString()); }
                    catch { }
                }
                gridView1.SetRowCellValue(i, "Toplamlar", toplam);
            }
        }
        /// <summary>
        /// Returns one salesperson's sales for one product group between two dates in the unit
        /// named by HedefTuru, by building an SQL query for the active trading system and reading
        /// one column of its result through Datatable_islem helpers. hedefdoldur calls it only with
        /// "Net TL"; a HedefTuru matching none of the names returns 0, and "Nokta" returns the
        /// value from the library helper.
        /// </summary>
        private decimal SatisSonucuGetir(string plskodu, string urungrubu, DateTime baslangic, DateTime bitis, string HedefTuru)
        {
            double tutar = 0;
            string paraformati = "";
            string prgnosirketi = FormMenu.SirketNo;
            string prgnobolumu = FormMenu.BolumNo;
            // Single quotes are doubled so the code and group name can sit inside SQL string
            // literals; null becomes an empty string.
            string plskodusql = (plskodu ?? "").Replace("'", "''");
            string urungrubusql = (urungrubu ?? "").Replace("'", "''");
            DataTable dt_1 = new DataTable();
            string urungrubsqlcumlesi1 = ""; bool logovarmi = false; bool netsisvarmi = false;
            // Exactly one flag is set: logovarmi for TicariProgramTuru 1 or 2, netsisvarmi
            // otherwise; together they choose the group filter decoding and the query text.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2) { logovarmi = true; } else { netsisvarmi = true; }
            if (logovarmi == true)
            {
                // The group's stored filter, read through sqlsorgularım.sqloku from its cumle
                // column, is decoded by replacement: '+' becomes a quote, '!' a comma, and _XXX_
                // the firm number, so a table written as LG_XXX_ITEMS becomes LG_001_ITEMS for
                // firm 001. The result is placed inside STOCKREF IN (...) below.
                urungrubsqlcumlesi1 = sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + urungrubusql + "'").Replace("+", "'").Replace("_XXX_", "_" + FormMenu.SirketNo + "_").Replace("!", ",");
            }
            if (netsisvarmi == true)
            {
                // Same decoding without the firm-number step; the result goes inside STOK_KODU IN
                // (...).
                urungrubsqlcumlesi1 = sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + urungrubusql + "'").Replace("+", "'").Replace("!", ",");
            }
            if (HedefTuru == "Nokta")
            {
                if (logovarmi == true) { tutar = SellaRix.logo_rapor.nokta_sayisi_getir_firma(FormMenu.SirketNo, FormMenu.BolumNo, "", "", "", "", "", "", baslangic, bitis, "", "", "8,3", false, urungrubsqlcumlesi1, plskodu, plskodu); }
                if (netsisvarmi == true) { tutar = Netsis_Kutuphanesi.NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(FormMenu.BolumNo, "", "", "", baslangic, bitis, "", "", false, urungrubsqlcumlesi1, plskodu, plskodu); }
            }
            if (logovarmi == true)
            {
                paraformati = "select ";
                // Every amount is negated for transaction codes 2 and 3 and kept for others; since
                // the WHERE clause keeps only codes 8 and 3, code-3 lines count against code-8
                // lines. Items whose SPECODE is in BirimSetiTersMalzemeOzelKodlari take their
                // conversion from the line-2 unit row.
                paraformati = paraformati + "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + prgnosirketi + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + prgnosirketi + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + prgnosirketi + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                paraformati = paraformati + "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + prgnosirketi + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + prgnosirketi + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + prgnosirketi + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + prgnosirketi + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + prgnosirketi + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                paraformati = paraformati + "[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                paraformati = paraformati + "[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                paraformati = paraformati + "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                paraformati = paraformati + "[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                paraformati = paraformati + "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + prgnosirketi + "_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (SELECT TOP 1 WEIGHT FROM LG_" + prgnosirketi + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + prgnosirketi + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";
                // Dates are written with ToShortDateString under the current culture and parsed by
                // SQL Server style 104 (dd.mm.yyyy), so this pairing holds only while the short
                // date pattern has that shape; both ends of the range are inclusive.
                paraformati = paraformati + "FROM LG_" + prgnosirketi + "_" + prgnobolumu + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'" + baslangic.ToShortDateString() + "',104)  AND DATE_<=CONVERT(datetime,'" + bitis.ToShortDateString() + "',104) AND ";
                paraformati += " T1.TRCODE IN(8,3) AND "; paraformati = paraformati + " STOCKREF IN (" + urungrubsqlcumlesi1 + ") AND ";
                // The salesperson is matched by code with LIKE, which behaves as equality while
                // the code has no wildcard characters.
                paraformati = paraformati + "SALESMANREF IN(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE FIRMNR=" + Convert.ToInt16(prgnosirketi).ToString() + " AND CODE LIKE '" + plskodusql + "' )AND ";
                // Cancelled lines and LINETYPE 4 are excluded; the ORDER BY changes only row
                // order, not the totals.
                paraformati = paraformati + "CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + prgnosirketi + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + prgnosirketi + "_" + prgnobolumu + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + prgnosirketi + "_" + prgnobolumu + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + prgnosirketi + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";
            }
            if (netsisvarmi == true)
            {
                // Each sum multiplies a sign by a quantity: type 1 documents count positive unless
                // TIPI is 4 or 5, and type 2 documents with TIPI 4 or 5 fall to the ELSE and count
                // negative. A zero quantity on a line whose STHAR_HTUR is 'E' counts as 1.
                // Example: a type 1 line of 5 units at net 10 adds 50 to Net; the same line on a
                // type 2, TIPI 4 document subtracts 50.
                paraformati = "SELECT  ";
                paraformati += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                paraformati += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                paraformati += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                paraformati += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                paraformati += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                paraformati += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                paraformati += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                paraformati += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                paraformati += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                paraformati += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                // Koli divides the summed quantity by PAYDA_1 / PAY_1 from TBLSTSABIT for that
                // stock code, with a null or zero in either taken as 1.
                paraformati += " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                paraformati += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                paraformati += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                paraformati += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                paraformati += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                paraformati += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                paraformati += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                paraformati += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                paraformati += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                paraformati += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                paraformati += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                paraformati += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                paraformati += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                paraformati += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                paraformati += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                paraformati += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                paraformati += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                paraformati += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                paraformati += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                paraformati += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                paraformati += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                // 3Brm does the same with PAYDA2 and PAY2; it is column 6, the one the Kg case
                // reads in this branch.
                paraformati += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                paraformati += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                paraformati += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                paraformati += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                paraformati += " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";
                paraformati += " FROM TBLSTHAR  WITH (NOLOCK)  ,  TBLFATUIRS  WITH (NOLOCK)  ";
                // Lines join their document headers on document type, number, customer code and
                // branch; only the BolumNo branches, BGTIP 'F' lines, HTUR other than 'N' and
                // stock outside depots 20 and 21 are counted.
                paraformati += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                paraformati += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                paraformati += " AND (TBLFATUIRS.SUBE_KODU IN(" + prgnobolumu + "))  ";
                paraformati += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                paraformati += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                paraformati += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                paraformati += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                paraformati += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                paraformati += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                paraformati += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                // Dates are built from day, month and year numbers and parsed with style 103
                // (dd/mm/yyyy), so this branch does not depend on the client's date format; both
                // ends are inclusive.
                paraformati += " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString() + "',103) ) ";
                paraformati += " AND ( TBLFATUIRS.PLA_KODU LIKE'" + plskodusql + "'  )  ";
                paraformati += " AND ( TBLSTHAR.STOK_KODU IN (" + urungrubsqlcumlesi1 + "))";
                // Grouping by stock code gives one row per item.
                paraformati += " GROUP BY TBLSTHAR.STOK_KODU  ";
            }
            Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_1, paraformati);
            // Column positions in both query shapes: 0 quantity, 1 cases, 2 gross, 3 net, 4 tax, 5
            // grand total; position 6 holds ADET KG in one shape and 3Brm in the other, which is
            // why Kg is handled per branch.
            if (HedefTuru == "Net TL") { tutar = Datatable_islem.datatable_sutun_alttopla(dt_1, 3); };
            if (HedefTuru == "Genel TL") { tutar = Datatable_islem.datatable_sutun_alttopla(dt_1, 5); };
            if (HedefTuru == "Brüt TL") { tutar = Datatable_islem.datatable_sutun_alttopla(dt_1, 2); };
            if (HedefTuru == "Koli") { tutar = Datatable_islem.datatable_sutun_alttopla(dt_1, 1); };
            if (HedefTuru == "Adet") { tutar = Datatable_islem.datatable_sutun_alttopla(dt_1, 0); };
            if (HedefTuru == "Kg")
            {
                if (netsisvarmi == true) { tutar = Datatable_islem.datatable_sutun_alttopla(dt_1, 6); };
                if (logovarmi == true) { tutar = Datatable_islem.datatable_iki_sutun_carp_alttopla(dt_1, 0, 6); };
            }
            return Convert.ToDecimal(tutar);
        }
        /// <summary>
        /// Saves the header, then rebuilds all child rows: the plan's ST_TABLO_PRIMDETAY,
        /// REPORT_TBL_RAPORHEDEF and REPORT_TBL_RAPORHEDEFDETAY rows are deleted and created again
        /// from the grid, so stored GERCEK, REALIZE and PRIMTUTARI restart at 0. Closing afterwards
        /// also stores the grid layout.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            using (OtomasyonSistemleriEntities Db = new OtomasyonSistemleriEntities())
            {
                ST_TABLO_PRIM db = Db.ST_TABLO_PRIM.Where(p => p.ID == gelenid).FirstOrDefault();
                // When no header matches gelenid, including 0, a new one is inserted; TOPLAMPRIM
                // is set to 0 only on insert.
                if (db == null)
                {
                    db = new ST_TABLO_PRIM();
                    db.ACIKLAMA = memoEditAciklama.Text;
                    db.BASLANGICTARIHI = dateEditbaslangic.DateTime.Date;
                    db.BITISTARIHI = dateEditBitis.DateTime.Date;
                    db.TARIH = dateEditTarih.DateTime.Date;
                    db.PRIMTURU = 1;
                    db.TOPLAMPRIM = 0;
                    db.SIRKETKODU = FormMenu.SirketNo;
                    // A box that does not parse leaves its property untouched: null on a new
                    // header, the previous value on an existing one.
                    try { db.ORAN = Convert.ToDecimal(textEditOran1.Text); }
                    catch { }
                    try { db.ORAN2 = Convert.ToDecimal(textEditOran2.Text); }
                    catch { }
                    try { db.HEDEFYUZDE = Convert.ToDecimal(textEditHedefOran1.Text); }
                    catch { }
                    try { db.HEDEFYUZDE2 = Convert.ToDecimal(textEditHedefOran2.Text); }
                    catch { }
                    try { db.ORANTUMHEDEFTUTARSA = Convert.ToDecimal(textEditTumhedeftutmasihalindeekoran.Text); }
                    catch { }
                    try { db.TUMHEDEFLERINSAYISININORANITUTARSA2KATORANI = Convert.ToDecimal(textEditGrupSayisininYuzdeorani.Text); }
                    catch { }
                    Db.ST_TABLO_PRIM.Add(db);
                }
                else
                {
                    db.ACIKLAMA = memoEditAciklama.Text;
                    db.BASLANGICTARIHI = dateEditbaslangic.DateTime.Date;
                    db.BITISTARIHI = dateEditBitis.DateTime.Date;
                    db.PRIMTURU = 1;
                    db.TARIH = dateEditTarih.DateTime.Date;
                    db.SIRKETKODU = FormMenu.SirketNo;
                    try { db.ORAN = Convert.ToDecimal(textEditOran1.Text); }
                    catch { }
                    try { db.ORAN2 = Convert.ToDecimal(textEditOran2.Text); }
                    catch { }
                    try { db.HEDEFYUZDE = Convert.ToDecimal(textEditHedefOran1.Text); }
                    catch { }
                    try { db.HEDEFYUZDE2 = Convert.ToDecimal(textEditHedefOran2.Text); }
                    catch { }
                    try { db.ORANTUMHEDEFTUTARSA = Convert.ToDecimal(textEditTumhedeftutmasihalindeekoran.Text); }
                    catch { }
                    try { db.TUMHEDEFLERINSAYISININORANITUTARSA2KATORANI = Convert.ToDecimal(textEditGrupSayisininYuzdeorani.Text); }
                    catch { }
                }

                Db.SaveChanges();
                // SaveChanges fills in the generated ID of an inserted header, so the child rows
                // below point at it.
                gelenid = db.ID;

                // The three child tables are cleared in turn, each saved before the rebuild
                // starts.
                IQueryable<ST_TABLO_PRIMDETAY> Deletequerydt = Db.ST_TABLO_PRIMDETAY.Where(det => det.PRIMID == gelenid);
                foreach (ST_TABLO_PRIMDETAY stagingItem in Deletequerydt.ToList())
                {
                    Db.Entry(stagingItem).State = System.Data.Entity.EntityState.Deleted;
                }
                Db.SaveChanges();

                IQueryable<REPORT_TBL_RAPORHEDEF> Deletequeryrh = Db.REPORT_TBL_RAPORHEDEF.Where(det => det.PRIMID == gelenid);
                foreach (REPORT_TBL_RAPORHEDEF stagingItem in Deletequeryrh.ToList())
                {
                    Db.Entry(stagingItem).State = System.Data.Entity.EntityState.Deleted;
                }
                Db.SaveChanges();

                IQueryable<REPORT_TBL_RAPORHEDEFDETAY> Deletequeryrhdt = Db.REPORT_TBL_RAPORHEDEFDETAY.Where(det => det.PRIMID == gelenid);
                foreach (REPORT_TBL_RAPORHEDEFDETAY stagingItem in Deletequeryrhdt.ToList())
                {
                    Db.Entry(stagingItem).State = System.Data.Entity.EntityState.Deleted;
                }
                Db.SaveChanges();
                for (int x = 0; x < tablogrid.Rows.Count; x++)
                {
                    string kategori = tablogrid.Rows[x]["Kategori"].ToString();
                    // Only Hedef rows carry a Kategori, so Satış, Prim and footer rows are
                    // skipped.
                    if (kategori != "")
                    {
                        REPORT_TBL_RAPORHEDEF rhdb = new REPORT_TBL_RAPORHEDEF();
                        // Name joins the group, the start month and PRM: group A starting in March
                        // gives "A-3-PRM".
                        rhdb.ADI = kategori + "-" + db.BASLANGICTARIHI.Value.Month.ToString() + "-PRM";
                        rhdb.PRIMID = db.ID;
                        rhdb.LISTE_DISI = 0;
                        rhdb.TAKIPTE = 1;
                        rhdb.TARIH_BAS = db.BASLANGICTARIHI;
                        rhdb.TARIH_BIT = db.BITISTARIHI;
                        rhdb.URUN_GRUP = kategori;
                        if (db.PRIMTURU == 1) { rhdb.HEDEF_TUR = "Net TL"; }
                        rhdb.HEDEF_TOP = 0;
                        rhdb.ANA_HEDEF = 1;
                        Db.REPORT_TBL_RAPORHEDEF.Add(rhdb);
                        // Saved at once so rhdb.ID exists for the detail rows that reference it.
                        Db.SaveChanges();
                        decimal hedeftoplam = 0;
                        // Grid columns 2 to Count-2 are the salesperson columns; FieldName is the
                        // code and Caption the name, while the values come from tablogrid row x.
                        for (int y = 2; y < gridView1.Columns.Count - 1; y++)
                        {
                            string KOD = gridView1.Columns[y].FieldName;
                            string ACI = gridView1.Columns[y].Caption;
                            decimal Fiyat = 0;
                            try { Fiyat = Convert.ToDecimal(tablogrid.Rows[x][KOD].ToString()); }
                            catch { }
                            // Every parsed value enters the group total, but only positive targets
                            // create detail rows: 10,000, 0 and 5,000 give HEDEF_TOP 15,000 and
                            // two detail rows.
                            hedeftoplam = hedeftoplam + Fiyat;
                            if (Fiyat > 0)
                            {
                                ST_TABLO_PRIMDETAY prmdb = new ST_TABLO_PRIMDETAY();
                                prmdb.STADI = ACI;
                                prmdb.STKODU = KOD;
                                prmdb.TUR = db.PRIMTURU;
                                prmdb.TURADI = comboBoxEditPrimTuru.Text;
                                prmdb.URUN_GRUP = kategori;
                                prmdb.HEDEF = Fiyat;
                                prmdb.ACIKLAMA = memoEditAciklama.Text;
                                prmdb.GERCEK = 0;
                                prmdb.INSIYATIFLITUTAR = 0;
                                // The plan's two rates are copied onto each detail row, where the
                                // report calculation in hedefdoldur reads them.
                                prmdb.PRIMORANI = db.ORAN;
                                prmdb.PRIMORANI2 = db.ORAN2;
                                prmdb.REALIZE = 0;
                                prmdb.PRIMTUTARI = 0;
                                prmdb.PRIMID = db.ID;

                                Db.ST_TABLO_PRIMDETAY.Add(prmdb);
                                // Saved before the report detail so prmdb.ID can go into
                                // PRIMDETAYID.
                                Db.SaveChanges();

                                REPORT_TBL_RAPORHEDEFDETAY hedefdb = new REPORT_TBL_RAPORHEDEFDETAY();
                                hedefdb.PRIMDETAYID = prmdb.ID;
                                hedefdb.PRIMID = db.ID;
                                hedefdb.ST_KOD = KOD;
                                hedefdb.HEDEF_REF = rhdb.ID;
                                hedefdb.HEDEF = Fiyat;
                                Db.REPORT_TBL_RAPORHEDEFDETAY.Add(hedefdb);
                                Db.SaveChanges();
                            }
                        }
                        // HEDEF_TOP is set after the column loop and written by the SaveChanges
                        // that follows.
                        rhdb.HEDEF_TOP = hedeftoplam;
                    }
                    Db.SaveChanges();
                }
                Db.SaveChanges();
            }
            this.Close();
        }

        private void simpleButtonYazdir_Click(object sender, EventArgs e)
        {
            // Shows a print preview of the grid as currently displayed.
            gridControl1.ShowRibbonPrintPreview();
        }

        /// <summary>
        /// Colours cells by column and row type: Toplamlar is green with white text; other cells
        /// follow their row's Tur, Satış light blue and Prim yellow, with red text when the value
        /// is zero, negative or empty, and the three footer rows green with white text. Hedef rows
        /// keep the default look, and exceptions such as a missing Tur value are swallowed so
        /// painting continues.
        /// </summary>
        private void gridView1_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == "Toplamlar")
            {
                e.Appearance.BackColor = System.Drawing.Color.Green;
                e.Appearance.ForeColor = System.Drawing.Color.White;
            }
            if (e.Column.FieldName != "Turu" && e.Column.FieldName != "Kategori" && e.Column.FieldName != "Toplamlar")
            {
                try
                {
                    string tur = gridView1.GetRowCellValue(e.RowHandle, "Tur").ToString();
                    DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                    if (tur == "Satış")
                    {
                        decimal deger = 0;
                        try { deger = Convert.ToDecimal(gridView1.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString()); }
                        catch { }
                        if (deger > 0)
                        {
                            e.Appearance.BackColor = Color.LightBlue;
                            e.Appearance.ForeColor = Color.Blue;
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.LightBlue;
                            e.Appearance.ForeColor = Color.Red;
                        }
                    }
                    if (tur == "Prim")
                    {
                        decimal deger = 0;
                        try { deger = Convert.ToDecimal(gridView1.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString()); }
                        catch { }
                        if (deger > 0)
                        {
                            e.Appearance.BackColor = Color.Yellow;
                            e.Appearance.ForeColor = Color.Green;
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.Yellow;
                            e.Appearance.ForeColor = Color.Red;
                        }
                    }
                    if (tur == "Hedef Toplamı")
                    {
                        e.Appearance.BackColor = Color.Green;
                        e.Appearance.ForeColor = Color.White;
                    }
                    if (tur == "Prim Toplamı")
                    {
                        e.Appearance.BackColor = Color.Green;
                        e.Appearance.ForeColor = Color.White;
                    }
                    if (tur == "Satış Toplamı")
                    {
                        e.Appearance.BackColor = Color.Green;
                        e.Appearance.ForeColor = Color.White;
                    }
                }
                catch { }
            }
        }

        private void FormPrimTanimYeni_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the close after a save, so the layout is stored each
            // time.
            gridlayoutduzenle(true);
        }
    }
}

/*
 * Builds a tabbed report that compares sales targets with actual sales. It turns the month and
 * year combos, or the two date pickers, into a filter range and reads target headers or
 * salesperson codes from the report database. For each one it adds a TabPage holding a
 * seven-column DataGridView to a new FormHedefRaporGorDatagrid. In product-group mode each tab is
 * one target and each row one salesperson; in salesperson mode each tab is one salesperson and
 * each row one target header. Each row's sales figure comes from a query on the commercial tables
 * chosen by the Logoraporu or Netsisraporu flag, and donemNoDenetle checks that period and company
 * texts parse as integers before they are spliced into that SQL.
 */
using Kutuphanem;
using Datatable_islem = Kutuphanem.Datatable_islem;
using sqlsorgularım = Kutuphanem.sqlsorgularım;
using SellaRix;
using Netsis_Kutuphanesi;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.SatisOtomasyonSistemi
{
    //* SatisHedefleri ile Satislari Cross Table Seklinde Listeleyen Yuzde Cikaran Form
    public partial class FormHedefRaporFiltresi : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Entry point for the tabular report, driven by three radio buttons: Radiobtn_urune_gore,
        /// RadioBtn_satistems_gore and radioButtonAnaTotal; when none is checked nothing is shown.
        /// Every SQL text is assembled under the Logoraporu or Netsisraporu flag and sent as built,
        /// so those flags decide which table layout the queries address. All queries run one after
        /// another on the calling thread, at least one per grid row, so the number of tabs and rows
        /// drives how long the report takes.
        /// </summary>
        void raporlaTabloya()
        {
            // Holds the top-level rows that drive the tab loop. In product-group mode these are
            // target headers (ID, URUN_GRUP, HEDEF_TUR, TARIH_BAS, TARIH_BIT); in salesperson mode
            // they are a single column of salesperson codes. The loops read dt by column index, so
            // each select list must keep that column order.
            DataTable dt = new DataTable();
            // The result window is created up front, and each reporting branch adds its tab pages
            // to fm.TabControl1 and shows it at the end. When the total-only option is chosen, a
            // message box appears instead and fm is never shown.
            FormHedefRaporGorDatagrid fm = new FormHedefRaporGorDatagrid();
            // Removes whatever the result form's tab control starts with, so the only pages left
            // are the ones this method adds, one per loop iteration.
            fm.TabControl1.Controls.Clear();
            DateTime tarih_bas, tarih_bit;
            // Maps the Turkish month name in ComboBox_ay to the first and last day of that month
            // in the year from ComboBox_yil. The text must match a case label exactly, Turkish
            // letters such as ş and ı included. Any other text, such as an empty selection, falls
            // through to the default and uses the two date pickers. Example: Mart builds the text
            // 01-03- followed by the year, and the tarihsaatisle helpers receive the date parsed
            // from it.
            switch (ComboBox_ay.Text)
            {
                case "Ocak":
                    // Convert.ToDateTime reads the built text with the current culture, so that
                    // culture must read day before month; for every month but January the order
                    // changes the result. A year text that is not a number makes this throw before
                    // any query runs.
                    tarih_bas = tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-01-" + this.ComboBox_yil.Text));
                    tarih_bit = tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-01-" + this.ComboBox_yil.Text));
                    break;
                case "Şubat":
                    tarih_bas = tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-02-" + this.ComboBox_yil.Text));
                    tarih_bit = tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-02-" + this.ComboBox_yil.Text));
                    break;
                case "Mart":
                    tarih_bas = tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-03-" + this.ComboBox_yil.Text));
                    tarih_bit = tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-03-" + this.ComboBox_yil.Text));
                    break;
                case "Nisan":
                    tarih_bas = tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-04-" + this.ComboBox_yil.Text));
                    tarih_bit = tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-04-" + this.ComboBox_yil.Text));
                    break;
                case "Mayıs":
                    tarih_bas = tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-05-" + this.ComboBox_yil.Text));
                    tarih_bit = tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-05-" + this.ComboBox_yil.Text));
                    break;
                case "Haziran":
                    tarih_bas = tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-06-" + this.ComboBox_yil.Text));
                    tarih_bit = tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-06-" + this.ComboBox_yil.Text));
                    break;
                case "Temmuz":
                    tarih_bas = tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-07-" + this.ComboBox_yil.Text));
                    tarih_bit = tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-07-" + this.ComboBox_yil.Text));
                    break;
                case "Ağustos":
                    tarih_bas = tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-08-" + this.ComboBox_yil.Text));
                    tarih_bit = tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-08-" + this.ComboBox_yil.Text));
                    break;
                case "Eylül":
                    tarih_bas = tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-09-" + this.ComboBox_yil.Text));
                    tarih_bit = tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-09-" + this.ComboBox_yil.Text));
                    break;
                case "Ekim":
                    tarih_bas = tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-10-" + this.ComboBox_yil.Text));
                    tarih_bit = tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-10-" + this.ComboBox_yil.Text));
                    break;
                case "Kasım":
                    tarih_bas = tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-11-" + this.ComboBox_yil.Text));
                    tarih_bit = tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-11-" + this.ComboBox_yil.Text));
                    break;
                case "Aralık":
                    tarih_bas = tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-12-" + this.ComboBox_yil.Text));
                    tarih_bit = tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-12-" + this.ComboBox_yil.Text));
                    break;
                // Custom range: the pickers' values are used as they are, time of day included,
                // because no month-boundary helper is applied on this path.
                default:
                    tarih_bas = this.DateTimePicker_bastarih.Value;
                    tarih_bit = this.DateTimePicker_bittarih.Value;
                    break;
            }
            // Shared query text: in product-group mode it lists target headers, in salesperson
            // mode it lists salesperson codes. Either way the result fills dt.
            string sorgu_stok = "";
            // Product-group mode: one tab per target header that has TAKIPTE 1, belongs to the
            // current company and overlaps the chosen range.
            if (Radiobtn_urune_gore.Checked)
            {
                sorgu_stok = "SELECT ID,";
                sorgu_stok += "URUN_GRUP,HEDEF_TUR,TARIH_BAS,TARIH_BIT";
                if (Logoraporu == true)
                {
                    // Both flags append the same FROM clause here. The overlap test keeps a header
                    // that starts on or before the range end and ends on or after the range start,
                    // so a target spanning a whole quarter shows for any month inside it. The
                    // DateTime values become text through the current culture's default format and
                    // are read back with CONVERT style 104, which expects the day before the
                    // month.
                    sorgu_stok += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarih_bit + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + tarih_bas + "',104) )  ";

                }
                if (Netsisraporu == true)
                {
                    sorgu_stok += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarih_bit + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + tarih_bas + "',104) )  ";
                }
                // Closes the outer parenthesis opened by WHERE (( above; the inner one already
                // closed after the two date comparisons.
                sorgu_stok += ")";
                // Restricts to the company in FormMenu.SirketNo, and the next line keeps only
                // headers whose TAKIPTE is 1.
                sorgu_stok += " AND SIRKETNO = '" + FormMenu.SirketNo + "' ";
                sorgu_stok += " AND TAKIPTE=1 ";
                // The two check boxes combine into three filters. Main checked with other
                // unchecked gives ANA_HEDEF=1; both checked adds nothing, so main and other
                // targets both appear; main unchecked gives ANA_HEDEF=0 whatever the other box
                // says. Salesperson mode repeats the same logic in both of its queries.
                if (CheckBox_ana.Checked)
                {
                    if (!CheckBox_diger.Checked)
                    {
                        sorgu_stok += "AND ANA_HEDEF=1";
                    }
                }
                else
                {
                    sorgu_stok += "AND ANA_HEDEF=0";
                }
                // Index 0 of ComboBox_hedef_tur means no type filter. Any other selection is
                // matched with LIKE after single quotes are doubled, so a % or _ in the text still
                // acts as a wildcard.
                if (ComboBox_hedef_tur.SelectedIndex != 0)
                {
                    sorgu_stok += " AND HEDEF_TUR LIKE'" + ComboBox_hedef_tur.Text.Replace("'", "''") + "'";
                }
                // Runs the header query into dt. Everything below adds one tab per returned row,
                // and zero rows gives a result window with no pages.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, sorgu_stok);
                //* SORGU BITTI
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each target gets its own page and grid. The grid is docked to fill the page
                    // and named after the row index, so names stay unique within the form.
                    TabPage tb_pg = new TabPage();
                    DataGridView Dt_grid = new DataGridView();
                    Dt_grid.Name = "dtgrid" + i.ToString();
                    Dt_grid.Dock = DockStyle.Fill;
                    tb_pg.Controls.Add(Dt_grid);
                    // The tab title joins URUN_GRUP and HEDEF_TUR from the header row with a dash,
                    // for example a group name followed by -Adet.
                    tb_pg.Text = dt.Rows[i][1].ToString() + "-" + dt.Rows[i][2].ToString();
                    // Seven fixed columns: salesperson, target, sales, remaining, realization
                    // percent, target type and the target's date range. Cells are filled by index
                    // further down, so the order here and the index in each Cells[] assignment
                    // must stay in step.
                    Dt_grid.ColumnCount = 7;
                    Dt_grid.Columns[0].HeaderText = "Plasiyer";
                    Dt_grid.Columns[0].Width = 250;
                    Dt_grid.Columns[1].HeaderText = "Hedef";
                    Dt_grid.Columns[1].Width = 100;
                    Dt_grid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    Dt_grid.Columns[2].HeaderText = "Satış";
                    Dt_grid.Columns[2].Width = 100;
                    Dt_grid.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    Dt_grid.Columns[3].HeaderText = "Kalan";
                    Dt_grid.Columns[3].Width = 100;
                    Dt_grid.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    Dt_grid.Columns[4].HeaderText = "Realize";
                    Dt_grid.Columns[4].Width = 100;
                    Dt_grid.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    Dt_grid.Columns[5].HeaderText = "Hedef Türü";
                    Dt_grid.Columns[5].Width = 100;
                    Dt_grid.Columns[6].HeaderText = "Tarih Aralığı";
                    Dt_grid.Columns[6].Width = 200;
                    // N2 shows the four numeric columns with two decimals and group separators. It
                    // only changes display; the cells keep double values, and the percent column
                    // shows no percent sign.
                    Dt_grid.Columns[1].DefaultCellStyle.Format = "N2";
                    Dt_grid.Columns[2].DefaultCellStyle.Format = "N2";
                    Dt_grid.Columns[3].DefaultCellStyle.Format = "N2";
                    Dt_grid.Columns[4].DefaultCellStyle.Format = "N2";
                    Dt_grid.DefaultCellStyle.Font = new Font("Tahoma", 7);
                    // Today's date is the fallback when a header's start or end cannot be parsed,
                    // and the empty catches below keep it instead of stopping the report. These
                    // dates, not the filter range, are the sales window for every row on this tab.
                    DateTime tarih1 = DateTime.Today;
                    DateTime tarih2 = DateTime.Today;
                    string sorgu_ek;
                    DataTable dt_detay = new DataTable();
                    try
                    {
                        // Column 3 is TARIH_BAS and column 4 TARIH_BIT. A DBNull turns into an
                        // empty string, which fails to parse and leaves today's date.
                        tarih1 = Convert.ToDateTime(dt.Rows[i][3].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        tarih2 = Convert.ToDateTime(dt.Rows[i][4].ToString());
                    }
                    catch
                    {
                    }
                    // With this box checked, rows come from the salesperson master, limited to the
                    // code range in Text_stkodbas and Text_stkodbit. Salespeople without a target
                    // detail therefore still get a row, with a target of 0. With the box
                    // unchecked, the else branch lists only the salespeople stored in this
                    // target's detail rows.
                    if (CheckBox_satisolmayan_st_listele.Checked)
                    {
                        //* Sadece Opsiyondakileri Listele
                        sorgu_ek = "";
                        if (Logoraporu)
                        {
                            // Keeps salespeople whose CODE lies between the two range texts, both
                            // ends included, compared as strings, and also filters on ACTIVE=0 and
                            // the company number. Convert.ToInt32 throws if SirketNo is not an
                            // integer, and turns text such as 005 into 5 for FIRMNR.
                            sorgu_ek = "SELECT CODE  FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo).ToString() + " AND ACTIVE=0 AND CODE BETWEEN '" + Text_stkodbas.Text.Replace("'", "''") + "' AND '" + Text_stkodbit.Text.Replace("'", "''") + "' ";
                        }
                        if (Netsisraporu)
                        {
                            // Same range on PLASIYER_KODU, limited to rows whose SUBE_KODU is
                            // FormMenu.BolumNo or -1. Codes that begin with MAS are left out.
                            sorgu_ek = "SELECT PLASIYER_KODU  FROM TBLCARIPLASIYER WHERE PLASIYER_KODU BETWEEN '" + Text_stkodbas.Text.Replace("'", "''") + "' AND '" + Text_stkodbit.Text.Replace("'", "''") + "' AND SUBE_KODU IN(" + FormMenu.BolumNo + ",-1) AND PLASIYER_KODU NOT LIKE'MAS%'";
                        }
                        Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_detay, sorgu_ek);

                        // Declared outside the row loop, so each variable keeps its last value
                        // until a later row assigns it.
                        double double_hedef = 0;
                        double double_satis = 0;
                        for (int j = 0; j < dt_detay.Rows.Count; j++)
                        {
                            // Rows.Add inserts the new row before the grid's new-row placeholder.
                            // Because each iteration adds exactly one row, the new row is always
                            // at index j; adding any other row inside this loop would break that
                            // mapping.
                            Dt_grid.Rows.Add();
                            if (Logoraporu == true)
                            {
                                // The first cell shows code and name, read back by a scalar query
                                // on the salesperson code taken from column 0 of dt_detay.
                                Dt_grid.Rows[j].Cells[0].Value = sqlsorgularım.sqloku_sorgu(" SELECT CODE+' - '+DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo).ToString() + " AND ACTIVE=0 AND CODE LIKE'" + dt_detay.Rows[j][0].ToString() + "'", false);
                            }
                            if (Netsisraporu)
                            {
                                Dt_grid.Rows[j].Cells[0].Value = sqlsorgularım.sqloku_sorgu("select PLASIYER_KODU+' - '+dbo.TRK(PLASIYER_ACIKLAMA) from TBLCARIPLASIYER where  PLASIYER_KODU LIKE'" + dt_detay.Rows[j][0].ToString() + "' AND SUBE_KODU IN(" + FormMenu.BolumNo + ",-1)", false);
                            }
                            try
                            {
                                if (Logoraporu == true)
                                {
                                    double_hedef = Convert.ToDouble(sqlsorgularım.sqloku_hata_dondermeyen("HEDEF", FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY", "HEDEF_REF LIKE'" + dt.Rows[i][0].ToString() + "' AND ST_KOD LIKE'" + dt_detay.Rows[j][0].ToString() + "'"));
                                }
                                if (Netsisraporu)
                                {
                                    double_hedef = Convert.ToDouble(sqlsorgularım.sqloku_hata_dondermeyen("HEDEF", FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY", "HEDEF_REF LIKE'" + dt.Rows[i][0].ToString() + "' AND ST_KOD LIKE'" + dt_detay.Rows[j][0].ToString() + "'"));

                                }
                            }
                            catch
                            {
                                double_hedef = 0;
                            }
                            // The product-group definition is stored in column cumle of
                            // ST_TABLO_RAPOR_URUNGRUP, keyed by group name, with quotes encoded as
                            // + and commas as !. After decoding, a stored value like +A1+!+A2+
                            // becomes 'A1','A2' and can sit inside the IN (...) lists below. Under
                            // Logoraporu a _XXX_ marker is also replaced with the company number
                            // from Text_sirketno1, so text such as LG_XXX_ITEMS names that
                            // company's table.
                            string urungrubu = "";
                            if (Logoraporu == true)
                            {
                                urungrubu = sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dt.Rows[i][1].ToString() + "'").Replace("+", "'").Replace("_XXX_", "_" + Text_sirketno1.Text + "_").Replace("!", ",");
                            }
                            if (Netsisraporu)
                            {
                                urungrubu = sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dt.Rows[i][1].ToString() + "'").Replace("+", "'").Replace("!", ",");
                            }
                            // A HEDEF_TUR of Nokta is counted by a helper call instead of a summed
                            // query. Every other type goes to the else branch, where one query
                            // returns all measures and the type picks which column to total.
                            if (dt.Rows[i][2].ToString() == "Nokta")
                            {
                                if (Logoraporu == true)
                                {
                                    // donemNoDenetle checks the company and period texts first, so
                                    // a non-numeric part throws before the call. The sales window
                                    // is tarih1 to tarih2, and the salesperson code goes into both
                                    // of the last two arguments.
                                    double_satis = logo_rapor.nokta_sayisi_getir_firma(donemNoDenetle(Text_sirketno1.Text), donemNoDenetle(Text_donemno1.Text), "", "", "", "", "", "", tarih1, tarih2, "", "", "8", false, urungrubu, dt_detay.Rows[j][0].ToString(), dt_detay.Rows[j][0].ToString());
                                }
                                if (Netsisraporu)
                                {
                                    // The Netsisraporu counterpart receives the period text as
                                    // typed, along with the same window, product-group list and
                                    // salesperson code.
                                    double_satis = NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(Text_donemno1.Text, "", "", "", tarih1, tarih2, "", "", false, urungrubu, dt_detay.Rows[j][0].ToString(), dt_detay.Rows[j][0].ToString());
                                }
                            }
                            else
                            {
                                // sirket is placed as typed into table names such as LG_ plus
                                // sirket plus _ITEMS, so its exact text, leading zeros included,
                                // decides which tables are read. donemno must pass donemNoDenetle
                                // before it becomes part of a table name or an IN list.
                                string sorgusu = "";
                                string sirket = Text_sirketno1.Text;
                                string donemno = donemNoDenetle(Text_donemno1.Text);
                                DataTable dtdt = new DataTable();
                                if (Logoraporu == true)
                                {
                                    sorgusu = "select ";
                                    sorgusu += "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + sirket + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                                    sorgusu += "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + sirket + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                                    // The money columns follow the same sign rule: BRÜT from
                                    // TOTAL, NET from VATMATRAH, KDV from VATAMNT, and GENEL
                                    // TOPLAM as NET plus KDV, so net 100 with tax 20 gives 120.
                                    // These are result columns 2 to 5, the indexes the type
                                    // dispatch below relies on.
                                    sorgusu += "[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                                    sorgusu += "[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                    sorgusu += "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                                    sorgusu += "[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                                    sorgusu += "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + sirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (SELECT TOP 1 WEIGHT FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";
                                    // The sales window comes from the target header's dates.
                                    // ToShortDateString uses the current culture and CONVERT reads
                                    // the text with style 104, so the culture's short date must
                                    // put the day first. Both ends are inclusive.
                                    sorgusu += "FROM LG_" + sirket + "_" + donemno + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'" + tarih1.ToShortDateString() + "',104)  AND DATE_<=CONVERT(datetime,'" + tarih2.ToShortDateString() + "',104) AND ";
                                    // Only TRCODE 8 and 3 lines are read. With the sign rule
                                    // above, TRCODE 3 lines lower the totals and TRCODE 8 lines
                                    // raise them.
                                    sorgusu += " T1.TRCODE IN(8,3) AND ";
                                    // The decoded group text becomes the STOCKREF list. An empty
                                    // group text produces IN (), which SQL Server rejects, so the
                                    // query fails.
                                    sorgusu += " STOCKREF IN (" + urungrubu + ") AND ";
                                    // SALESMANREF ties the lines to the salesperson. The FIRMNR
                                    // filter uses sirket converted with Convert.ToInt16, so a
                                    // company text that is not a short integer throws while this
                                    // string is built, and 005 matches FIRMNR 5.
                                    sorgusu += "SALESMANREF IN(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE FIRMNR=" + Convert.ToInt16(sirket).ToString() + " AND CODE LIKE '" + dt_detay.Rows[j][0].ToString() + "' )AND ";
                                    // CANCELLED=0 and LINETYPE other than 4 drop further lines.
                                    // The ORDER BY only sorts rows by client code, invoice date,
                                    // invoice number and item code; it does not change the totals
                                    // taken below.
                                    sorgusu += "CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + sirket + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + sirket + "_" + donemno + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + sirket + "_" + donemno + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + sirket + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";
                                }
                                if (Netsisraporu)
                                {
                                    // The Netsisraporu query returns one row per STOK_KODU, each
                                    // column a signed SUM over that item's invoice lines. The
                                    // column order is Adet, Koli, Brüt, Net, KdvTut, GenelTut,
                                    // 3Brm, so indexes 0 to 6 line up with the Logoraporu query.
                                    sorgusu = "SELECT  ";
                                    // Sign per line: FTIRSIP 1 or 3 with TIPI 4 or 5 gives -1;
                                    // FTIRSIP 1 or 3 with any other TIPI gives +1; FTIRSIP 2 or 4
                                    // with TIPI not 4 or 5 gives +1; everything else gives -1.
                                    // After the WHERE filters below, the remaining lines are
                                    // FTIRSIP 1 with other TIPI, which are added, and FTIRSIP 2
                                    // with TIPI 4 or 5, which are subtracted.
                                    sorgusu += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    sorgusu += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                    // Quantity is STHAR_GCMIK, except that a zero quantity on a
                                    // line whose STHAR_HTUR is E counts as 1.
                                    sorgusu += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                    sorgusu += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                    sorgusu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                    // Koli divides the signed quantity sum by PAYDA_1/PAY_1 from
                                    // TBLSTSABIT. Each of the two values is replaced by 1 when it
                                    // is null or zero, so neither division ever has a zero
                                    // divisor. Example: PAYDA_1 12 and PAY_1 1 give 12, so 120
                                    // units become 10.
                                    sorgusu += " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                                    sorgusu += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                    // Brüt multiplies the absolute STHAR_BF by quantity before the
                                    // sign is applied, so a price stored with either sign gives
                                    // the same amount.
                                    sorgusu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                    sorgusu += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                    sorgusu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                    sorgusu += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                    // KdvTut is STHAR_NF/100*STHAR_KDV times quantity, and
                                    // GenelTut adds that tax to NF. Example: NF 50, KDV 20 and
                                    // quantity 3 give Net 150, KdvTut 30 and GenelTut 180.
                                    sorgusu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                    sorgusu += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                    sorgusu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                    // 3Brm is the signed quantity sum divided by PAYDA2/PAY2, with
                                    // the same null-or-zero guard. It is column 6 here, and it is
                                    // the column the Kg case totals for this flag.
                                    sorgusu += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                    sorgusu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                    sorgusu += " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";

                                    // Joins invoice lines to invoice headers in the WHERE clause
                                    // on document type, client code, branch and document number,
                                    // keeping lines whose STHAR_BGTIP is F and whose STHAR_HTUR is
                                    // not N.
                                    sorgusu += " FROM TBLSTHAR  WITH (NOLOCK)  ,  TBLFATUIRS  WITH (NOLOCK)  ";
                                    sorgusu += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                                    sorgusu += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                    // The period text donemno is used as the list of SUBE_KODU
                                    // values, so a value of 1,2 matches SUBE_KODU 1 and 2.
                                    sorgusu += " AND (TBLFATUIRS.SUBE_KODU IN(" + donemno + "))  ";
                                    sorgusu += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                                    sorgusu += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                    sorgusu += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                                    sorgusu += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                                    sorgusu += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                                    // Only FTIRSIP 1 lines, and FTIRSIP 2 lines with TIPI 4 or 5,
                                    // pass. The next line drops items whose stock card has
                                    // DEPO_KODU 20 or 21.
                                    sorgusu += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                                    sorgusu += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                                    // The dates are written as day-month-year from the DateTime
                                    // parts and read with style 103, so this filter does not
                                    // depend on the current culture. Both ends are inclusive.
                                    sorgusu += " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + tarih1.Day + "-" + tarih1.Month + "-" + tarih1.Year + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + tarih2.Day + "-" + tarih2.Month + "-" + tarih2.Year + "',103) ) ";
                                    // PLA_KODU is matched with LIKE against the salesperson code
                                    // as read, so a _ or % inside a code acts as a wildcard.
                                    sorgusu += " AND ( TBLFATUIRS.PLA_KODU LIKE'" + dt_detay.Rows[j][0].ToString() + "'  )  ";
                                    sorgusu += " AND ( TBLSTHAR.STOK_KODU IN (" + urungrubu + "))";
                                    // Final gate: the expression must equal 1. For FTIRSIP 1, a
                                    // stock card whose KOD_5 equals
                                    // FormMenu.NetsisHizmetKartKod5leri or 99991 gives 0;
                                    // otherwise TIPI 4 or 5 gives 0 and anything else gives 1. For
                                    // FTIRSIP 2 the same test runs on GRUP_KODU, but only TIPI 4
                                    // or 5 is kept. The setting is compared as one whole value,
                                    // not as a list. An FTIRSIP 1 line with TIPI 4 is therefore
                                    // dropped here, even though the sign rule above would have
                                    // negated it.
                                    sorgusu += "  AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN  0 ELSE 1 END) END  )  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END) END  )  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                                    sorgusu += " ELSE 0 END  ) =1  ";
                                    // Grouping by STOK_KODU gives one row per item, so the totals
                                    // below add the items together. The Koli and 3Brm divisors are
                                    // looked up per item for the same reason.
                                    sorgusu += " GROUP BY TBLSTHAR.STOK_KODU  ";

                                }

                                // Fills dtdt with whichever query was built. The type dispatch
                                // below then totals one of its columns.
                                Datatable_islem.data_tablo_doldur_sql_d_source_met(dtdt, sorgusu);
                                // The HEDEF_TUR text picks the column: Net TL 3, Genel TL 5, Brüt
                                // TL 2, Koli 1, Adet 0. The comparisons are exact and
                                // case-sensitive, so a stored type spelled any other way assigns
                                // no sales figure for this row.
                                if (dt.Rows[i][2].ToString() == "Net TL")
                                {
                                    double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 3);
                                }
                                if (dt.Rows[i][2].ToString() == "Genel TL")
                                {
                                    double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 5);
                                }
                                if (dt.Rows[i][2].ToString() == "Brüt TL")
                                {
                                    double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 2);
                                }
                                if (dt.Rows[i][2].ToString() == "Koli")
                                {
                                    double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 1);
                                }
                                if (dt.Rows[i][2].ToString() == "Adet")
                                {
                                    double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 0);
                                }
                                // Kg differs by flag. Under Netsisraporu, column 6 is 3Brm and is
                                // totalled on its own. Under Logoraporu, column 6 is a unit
                                // weight, so column 0 (ADET) and column 6 go to the two-column
                                // helper.
                                if (dt.Rows[i][2].ToString() == "Kg")
                                {
                                    if (Netsisraporu)
                                    {
                                        double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 6);
                                    }
                                    if (Logoraporu)
                                    {
                                        double_satis = Datatable_islem.datatable_iki_sutun_carp_alttopla(dtdt, 0, 6);
                                    }
                                }
                            }
                            // Target, sales and remaining are stored as doubles. Remaining is
                            // target minus sales: a target of 200 with sales of 150 gives 50, and
                            // sales above target give a negative value.
                            Dt_grid.Rows[j].Cells[1].Value = double_hedef;
                            Dt_grid.Rows[j].Cells[2].Value = double_satis;
                            try
                            {
                                Dt_grid.Rows[j].Cells[3].Value = double_hedef - double_satis;
                            }
                            catch
                            {
                                Dt_grid.Rows[j].Cells[3].Value = 0;
                            }
                            try
                            {
                                // Realization percent: sales of 150 against a target of 200 give
                                // 75, and a target of 0 gives 0 instead of a division.
                                Dt_grid.Rows[j].Cells[4].Value = double_hedef != 0 ? (double_satis / double_hedef) * 100 : 0;
                            }
                            catch
                            {
                                Dt_grid.Rows[j].Cells[4].Value = 0;
                            }
                            // Each row shows its type and the target's own date range, so the user
                            // can see that sales were counted over the target period rather than
                            // the filter month.
                            Dt_grid.Rows[j].Cells[5].Value = dt.Rows[i][2].ToString();
                            Dt_grid.Rows[j].Cells[6].Value = tarih1.Date.ToShortDateString() + " - " + tarih2.Date.ToShortDateString();
                        }
                        // Runs after all rows exist. Hedef, Satış and Kalan (columns 1 to 3) are
                        // passed with blue and white colours; the percent column is left out,
                        // since a sum of percentages is not a rate.
                        datagridislem.datagrid_sutun_alttopla(Dt_grid, 1, Color.Blue, Color.White, true);
                        datagridislem.datagrid_sutun_alttopla(Dt_grid, 2, Color.Blue, Color.White, true);
                        datagridislem.datagrid_sutun_alttopla(Dt_grid, 3, Color.Blue, Color.White, true);
                    }
                    else
                    {
                        // Unchecked path: the salespeople and their targets come straight from
                        // this header's detail rows, so only salespeople with a stored target
                        // appear.
                        sorgu_ek = "SELECT ";
                        sorgu_ek += "ST_KOD,HEDEF ";
                        if (Logoraporu)
                        {
                            sorgu_ek += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY  WHERE HEDEF_REF LIKE'" + dt.Rows[i][0].ToString() + "'  ";
                        }
                        if (Netsisraporu)
                        {
                            sorgu_ek += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY  WHERE HEDEF_REF LIKE'" + dt.Rows[i][0].ToString() + "'  ";
                        }


                        // The detail rows give ST_KOD in column 0 and HEDEF in column 1, and each
                        // becomes one grid row.
                        Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_detay, sorgu_ek);
                        double double_hedef = 0, double_satis = 0;
                        for (int j = 0; j < dt_detay.Rows.Count; j++)
                        {
                            Dt_grid.Rows.Add();
                            if (Logoraporu == true)
                            {
                                Dt_grid.Rows[j].Cells[0].Value = sqlsorgularım.sqloku_sorgu(" SELECT CODE+' - '+DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo).ToString() + " AND ACTIVE=0 AND CODE LIKE'" + dt_detay.Rows[j][0].ToString() + "'", false);
                            }
                            if (Netsisraporu)
                            {
                                Dt_grid.Rows[j].Cells[0].Value = sqlsorgularım.sqloku_sorgu("select PLASIYER_KODU+' - '+dbo.TRK(PLASIYER_ACIKLAMA) from TBLCARIPLASIYER where  PLASIYER_KODU LIKE'" + dt_detay.Rows[j][0].ToString() + "' AND SUBE_KODU IN(" + FormMenu.BolumNo + ",-1)", false);
                            }
                            // HEDEF is read from the detail row without a try, so a null or
                            // non-numeric value stops the whole report with an exception instead
                            // of counting as 0.
                            double_hedef = Convert.ToDouble(dt_detay.Rows[j][1].ToString());
                            string urungrubu = "";
                            if (Logoraporu == true)
                            {
                                urungrubu = sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dt.Rows[i][1].ToString() + "'").Replace("+", "'").Replace("_XXX_", "_" + Text_sirketno1.Text + "_").Replace("!", ",");
                            }
                            if (Netsisraporu)
                            {
                                urungrubu = sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dt.Rows[i][1].ToString() + "'").Replace("+", "'").Replace("!", ",");
                            }
                            // The sales figure is computed as in the checked path above, using the
                            // salesperson code from column 0 of this header's detail rows. Here
                            // the Nokta helper receives 8,7 as its code-list argument.
                            if (dt.Rows[i][2].ToString() == "Nokta")
                            {
                                if (Logoraporu == true)
                                {
                                    double_satis = logo_rapor.nokta_sayisi_getir_firma(donemNoDenetle(Text_sirketno1.Text), donemNoDenetle(Text_donemno1.Text), "", "", "", "", "", "", tarih1, tarih2, "", "", "8,7", false, urungrubu, dt_detay.Rows[j][0].ToString(), dt_detay.Rows[j][0].ToString());
                                }
                                if (Netsisraporu)
                                {
                                    double_satis = NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(Text_donemno1.Text, "", "", "", tarih1, tarih2, "", "", false, urungrubu, dt_detay.Rows[j][0].ToString(), dt_detay.Rows[j][0].ToString());
                                }

                            }
                            else
                            {
                                string sorgusu = "";
                                string sirket = Text_sirketno1.Text;
                                // Rebuilt for each row from the same text boxes; donemNoDenetle
                                // runs again every time.
                                string donemno = donemNoDenetle(Text_donemno1.Text);
                                DataTable dtdt = new DataTable();
                                if (Logoraporu == true)
                                {
                                    sorgusu = "select ";
                                    sorgusu += "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + sirket + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                                    sorgusu += "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + sirket + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                                    sorgusu += "[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                                    sorgusu += "[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                    sorgusu += "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                                    sorgusu += "[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                                    sorgusu += "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + sirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (SELECT TOP 1 WEIGHT FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";
                                    sorgusu += "FROM LG_" + sirket + "_" + donemno + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'" + tarih1.ToShortDateString() + "',104)  AND DATE_<=CONVERT(datetime,'" + tarih2.ToShortDateString() + "',104) AND ";
                                    sorgusu += " T1.TRCODE IN(8,3) AND ";
                                    sorgusu += " STOCKREF IN (" + urungrubu + ") AND ";
                                    sorgusu += "SALESMANREF IN(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE FIRMNR=" + Convert.ToInt16(sirket).ToString() + " AND CODE LIKE '" + dt_detay.Rows[j][0].ToString() + "' )AND ";
                                    sorgusu += "CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + sirket + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + sirket + "_" + donemno + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + sirket + "_" + donemno + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + sirket + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";
                                }
                                if (Netsisraporu)
                                {
                                    sorgusu = "SELECT  ";
                                    sorgusu += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    sorgusu += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                    sorgusu += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                    sorgusu += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                    sorgusu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                    sorgusu += " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                                    sorgusu += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                    sorgusu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                    sorgusu += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                    sorgusu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                    sorgusu += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                    sorgusu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                    sorgusu += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                    sorgusu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                    sorgusu += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                    sorgusu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                    sorgusu += " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";
                                    sorgusu += " FROM TBLSTHAR  WITH (NOLOCK)  ,  TBLFATUIRS  WITH (NOLOCK)  ";
                                    sorgusu += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                                    sorgusu += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                    sorgusu += " AND (TBLFATUIRS.SUBE_KODU IN(" + donemno + "))  ";
                                    sorgusu += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                                    sorgusu += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                    sorgusu += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                                    sorgusu += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                                    sorgusu += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                                    sorgusu += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                                    sorgusu += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                                    sorgusu += " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + tarih1.Day + "-" + tarih1.Month + "-" + tarih1.Year + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + tarih2.Day + "-" + tarih2.Month + "-" + tarih2.Year + "',103) ) ";
                                    sorgusu += " AND ( TBLFATUIRS.PLA_KODU LIKE'" + dt_detay.Rows[j][0].ToString() + "'  )  ";
                                    sorgusu += " AND ( TBLSTHAR.STOK_KODU IN (" + urungrubu + "))";
                                    sorgusu += "  AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN  0 ELSE 1 END) END  )  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END) END  )  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                                    sorgusu += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                                    sorgusu += " ELSE 0 END  ) =1  ";
                                    sorgusu += " GROUP BY TBLSTHAR.STOK_KODU  ";

                                }

                                Datatable_islem.data_tablo_doldur_sql_d_source_met(dtdt, sorgusu);
                                if (dt.Rows[i][2].ToString() == "Net TL")
                                {
                                    double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 3);
                                }
                                if (dt.Rows[i][2].ToString() == "Genel TL")
                                {
                                    double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 5);
                                }
                                if (dt.Rows[i][2].ToString() == "Brüt TL")
                                {
                                    double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 2);
                                }
                                if (dt.Rows[i][2].ToString() == "Koli")
                                {
                                    double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 1);
                                }
                                if (dt.Rows[i][2].ToString() == "Adet")
                                {
                                    double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 0);
                                }
                                if (dt.Rows[i][2].ToString() == "Kg")
                                {
                                    if (Netsisraporu)
                                    {
                                        double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 6);
                                    }
                                    if (Logoraporu)
                                    {
                                        double_satis = Datatable_islem.datatable_iki_sutun_carp_alttopla(dtdt, 0, 6);
                                    }
                                }

                            }

                            Dt_grid.Rows[j].Cells[1].Value = double_hedef;
                            Dt_grid.Rows[j].Cells[2].Value = double_satis;
                            try
                            {
                                Dt_grid.Rows[j].Cells[3].Value = double_hedef - double_satis;
                            }
                            catch
                            {
                                Dt_grid.Rows[j].Cells[3].Value = 0;
                            }
                            try
                            {
                                Dt_grid.Rows[j].Cells[4].Value = double_hedef != 0 ? (double_satis / double_hedef) * 100 : 0;
                            }
                            catch
                            {
                                Dt_grid.Rows[j].Cells[4].Value = 0;
                            }
                            Dt_grid.Rows[j].Cells[5].Value = dt.Rows[i][2].ToString();
                            Dt_grid.Rows[j].Cells[6].Value = tarih1.Date.ToShortDateString() + " - " + tarih2.Date.ToShortDateString();
                        }
                        datagridislem.datagrid_sutun_alttopla(Dt_grid, 1, Color.Blue, Color.White, true);
                        datagridislem.datagrid_sutun_alttopla(Dt_grid, 2, Color.Blue, Color.White, true);
                        datagridislem.datagrid_sutun_alttopla(Dt_grid, 3, Color.Blue, Color.White, true);
                    }
                    // Each page is added only after its grid has been filled and totalled, so the
                    // tab order follows the row order of dt.
                    fm.TabControl1.TabPages.Add(tb_pg);
                }
                // Shown once, after all tabs exist. An empty dt still shows the form, with no
                // pages.
                fm.Show();
                try
                {
                    // Tries to make the report an MDI child of the currently active form. WinForms
                    // throws when that form is not an MDI container, and the empty catch then
                    // leaves the report as a separate window.
                    fm.MdiParent = Form.ActiveForm;
                }
                catch
                {
                }
            }
            else if (RadioBtn_satistems_gore.Checked)
            {
                //* TEMSILCI BAZINDA
                if (CheckBox_satisolmayan_st_listele.Checked)
                {
                    //* Sadece Opsiyondakileri Listele
                    if (Logoraporu)
                    {
                        // Salesperson mode with the checkbox: one tab per salesperson in the code
                        // range, using the same master filters as product-group mode. A
                        // salesperson with no detail row still gets a tab, but its grid stays
                        // empty, because the header query below needs a detail row for that code.
                        sorgu_stok = "SELECT CODE  FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo).ToString() + " AND ACTIVE=0 AND CODE BETWEEN '" + Text_stkodbas.Text.Replace("'", "''") + "' AND '" + Text_stkodbit.Text.Replace("'", "''") + "' ";
                    }
                    if (Netsisraporu)
                    {
                        // The code here is passed through dbo.TRK. The returned value becomes the
                        // tab title and the value matched against ST_KOD and PLA_KODU below, so it
                        // must equal the stored codes.
                        sorgu_stok = "SELECT dbo.TRK(PLASIYER_KODU)  FROM TBLCARIPLASIYER WHERE PLASIYER_KODU BETWEEN '" + Text_stkodbas.Text.Replace("'", "''") + "' AND '" + Text_stkodbit.Text.Replace("'", "''") + "' AND SUBE_KODU IN(" + FormMenu.BolumNo + ",-1) AND PLASIYER_KODU NOT LIKE'MAS%' ";
                    }
                }
                else
                {
                    if (Logoraporu)
                    {
                        // Without the checkbox, the list is every ST_KOD in the detail rows of
                        // headers that overlap the range and pass the company, tracking,
                        // main-target and type filters. The IN (SELECT ID opened here stays open
                        // until the GROUP BY line, so those filters apply to the headers.
                        sorgu_stok = "SELECT ST_KOD FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY WHERE HEDEF_REF IN(SELECT ID ";
                        sorgu_stok += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarih_bit.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + tarih_bas.ToShortDateString() + "',104)   ))";
                        sorgu_stok += " AND TAKIPTE=1 ";
                    }
                    if (Netsisraporu)
                    {
                        sorgu_stok = "SELECT ST_KOD FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY WHERE HEDEF_REF IN(SELECT ID ";
                        // Same as above, but Netsisraporu uses CONVERT style 103 instead of 104.
                        // Both styles expect the day first in the ToShortDateString text.
                        sorgu_stok += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarih_bit.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + tarih_bas.ToShortDateString() + "',103)  ))";
                        sorgu_stok += " AND TAKIPTE=1 ";
                    }
                    sorgu_stok += " AND SIRKETNO = '" + FormMenu.SirketNo + "' ";
                    if (CheckBox_ana.Checked)
                    {
                        if (!CheckBox_diger.Checked)
                        {
                            sorgu_stok += "AND ANA_HEDEF=1";
                        }
                    }
                    else
                    {
                        sorgu_stok += "AND ANA_HEDEF=0";
                    }
                    if (ComboBox_hedef_tur.SelectedIndex != 0)
                    {
                        sorgu_stok += " AND HEDEF_TUR LIKE'" + ComboBox_hedef_tur.Text.Replace("'", "''") + "'";
                    }
                    // Closes the IN subquery. GROUP BY ST_KOD keeps each salesperson once, even
                    // when several overlapping headers list the same code.
                    sorgu_stok += ") GROUP BY ST_KOD ";
                }
                // dt now holds one column of salesperson codes, and each row becomes a tab.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, sorgu_stok);
                //* SORGU BITTI
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    TabPage tb_pg = new TabPage();
                    DataGridView Dt_grid = new DataGridView();
                    Dt_grid.Name = "dtgrid" + i.ToString();
                    Dt_grid.Dock = DockStyle.Fill;
                    tb_pg.Controls.Add(Dt_grid);
                    // The tab title is the salesperson code alone.
                    tb_pg.Text = dt.Rows[i][0].ToString();
                    Dt_grid.ColumnCount = 7;
                    // The first column holds the product group here, because each row is one of
                    // this salesperson's target headers. The other six columns match the
                    // product-group layout.
                    Dt_grid.Columns[0].HeaderText = "Ürün Grubu";
                    Dt_grid.Columns[0].Width = 200;
                    Dt_grid.Columns[1].HeaderText = "Hedef";
                    Dt_grid.Columns[1].Width = 100;
                    Dt_grid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    Dt_grid.Columns[2].HeaderText = "Satış";
                    Dt_grid.Columns[2].Width = 100;
                    Dt_grid.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    Dt_grid.Columns[3].HeaderText = "Kalan";
                    Dt_grid.Columns[3].Width = 100;
                    Dt_grid.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    Dt_grid.Columns[4].HeaderText = "Realize";
                    Dt_grid.Columns[4].Width = 100;
                    Dt_grid.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    Dt_grid.Columns[5].HeaderText = "Hedef Türü";
                    Dt_grid.Columns[5].Width = 100;
                    Dt_grid.Columns[6].HeaderText = "Tarih Aralığı";
                    Dt_grid.Columns[6].Width = 200;
                    Dt_grid.Columns[1].DefaultCellStyle.Format = "N2";
                    Dt_grid.Columns[2].DefaultCellStyle.Format = "N2";
                    Dt_grid.Columns[3].DefaultCellStyle.Format = "N2";
                    Dt_grid.Columns[4].DefaultCellStyle.Format = "N2";
                    Dt_grid.DefaultCellStyle.Font = new Font("Tahoma", 7);
                    string sorgu_ek;
                    DataTable dt_detay = new DataTable();
                    // Selects this salesperson's target headers with the same overlap, tracking,
                    // company, main-target and type filters as the list above. The ID IN clause
                    // added below also requires a detail row whose ST_KOD equals the code; this
                    // uses equality, not LIKE.
                    sorgu_ek = "SELECT ID,URUN_GRUP,HEDEF_TUR,TARIH_BAS,TARIH_BIT ";
                    if (Logoraporu)
                    {
                        sorgu_ek += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarih_bit.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + tarih_bas.ToShortDateString() + "',104) )) ";
                    }
                    if (Netsisraporu)
                    {
                        sorgu_ek += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + tarih_bit.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + tarih_bas.ToShortDateString() + "',103) )) ";
                    }
                    sorgu_ek += " AND TAKIPTE=1 ";
                    sorgu_ek += " AND SIRKETNO = '" + FormMenu.SirketNo + "' ";
                    if (CheckBox_ana.Checked)
                    {
                        if (!CheckBox_diger.Checked)
                        {
                            sorgu_ek += "AND ANA_HEDEF=1";
                        }
                    }
                    else
                    {
                        sorgu_ek += "AND ANA_HEDEF=0";
                    }
                    if (ComboBox_hedef_tur.SelectedIndex != 0)
                    {
                        sorgu_ek += " AND HEDEF_TUR LIKE'" + ComboBox_hedef_tur.Text.Replace("'", "''") + "'";
                    }
                    sorgu_ek += " AND ID IN (SELECT HEDEF_REF FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY WHERE ST_KOD='" + dt.Rows[i][0].ToString() + "') ";
                    Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_detay, sorgu_ek);
                    double double_hedef = 0;
                    double double_satis = 0;
                    // One grid row per header. Each row's sales window comes from that header's
                    // own dates, so rows on one tab can cover different periods.
                    for (int j = 0; j < dt_detay.Rows.Count; j++)
                    {
                        // Parsed separately for each header row; a value that cannot be parsed
                        // leaves today's date.
                        DateTime tarih1 = DateTime.Today;
                        DateTime tarih2 = DateTime.Today;
                        try
                        {
                            tarih1 = Convert.ToDateTime(dt_detay.Rows[j][3].ToString());
                        }
                        catch
                        {
                        }
                        try
                        {
                            tarih2 = Convert.ToDateTime(dt_detay.Rows[j][4].ToString());
                        }
                        catch
                        {
                        }
                        Dt_grid.Rows.Add();
                        // The first cell is the URUN_GRUP of the header row.
                        Dt_grid.Rows[j].Cells[0].Value = dt_detay.Rows[j][1].ToString();
                        try
                        {
                            if (Logoraporu == true)
                            {
                                // Target for this header and this salesperson, read from the
                                // detail table; a value that fails to parse counts as 0, as in
                                // product-group mode.
                                double_hedef = Convert.ToDouble(sqlsorgularım.sqloku_hata_dondermeyen("HEDEF", FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY", "HEDEF_REF LIKE'" + dt_detay.Rows[j][0].ToString() + "' AND ST_KOD LIKE'" + dt.Rows[i][0].ToString() + "'"));
                            }
                            if (Netsisraporu)
                            {
                                double_hedef = Convert.ToDouble(sqlsorgularım.sqloku_hata_dondermeyen("HEDEF", FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY", "HEDEF_REF LIKE'" + dt_detay.Rows[j][0].ToString() + "' AND ST_KOD LIKE'" + dt.Rows[i][0].ToString() + "'"));
                            }
                        }
                        catch
                        {
                            double_hedef = 0;
                        }
                        string urungrubu = "";
                        if (Logoraporu == true)
                        {
                            // The group text comes from this row's URUN_GRUP and is decoded the
                            // same way as in product-group mode.
                            urungrubu = sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dt_detay.Rows[j][1].ToString() + "'").Replace("+", "'").Replace("_XXX_", "_" + Text_sirketno1.Text + "_").Replace("!", ",");
                        }
                        if (Netsisraporu)
                        {
                            urungrubu = sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dt_detay.Rows[j][1].ToString() + "'").Replace("+", "'").Replace("!", ",");
                        }
                        // The type comes from this row's HEDEF_TUR, so a single tab can mix Nokta
                        // rows with summed rows.
                        if (dt_detay.Rows[j][2].ToString() == "Nokta")
                        {
                            if (Logoraporu == true)
                            {
                                // The tab's salesperson code from dt goes into both of the last
                                // two arguments, and 8,3 is the code-list argument here.
                                double_satis = logo_rapor.nokta_sayisi_getir_firma(donemNoDenetle(Text_sirketno1.Text), donemNoDenetle(Text_donemno1.Text), "", "", "", "", "", "", tarih1, tarih2, "", "", "8,3", false, urungrubu, dt.Rows[i][0].ToString(), dt.Rows[i][0].ToString());
                            }
                            if (Netsisraporu)
                            {
                                double_satis = NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(Text_donemno1.Text, "", "", "", tarih1, tarih2, "", "", false, urungrubu, dt.Rows[i][0].ToString(), dt.Rows[i][0].ToString());

                            }
                        }
                        else
                        {
                            string sorgusu = "";
                            string sirket = Text_sirketno1.Text;
                            string donemno = donemNoDenetle(Text_donemno1.Text);
                            DataTable dtdt = new DataTable();

                            if (Logoraporu == true)
                            {
                                sorgusu = "select ";
                                // Same Logoraporu stock-line query as in product-group mode, but
                                // SALESMANREF is bound to the tab's salesperson code from dt
                                // instead of a detail row.
                                sorgusu += "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + sirket + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                                sorgusu += "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + sirket + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                                sorgusu += "[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                                sorgusu += "[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                sorgusu += "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                                sorgusu += "[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                                sorgusu += "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + sirket + "_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (SELECT TOP 1 WEIGHT FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + sirket + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";
                                sorgusu += "FROM LG_" + sirket + "_" + donemno + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'" + tarih1.ToShortDateString() + "',104)  AND DATE_<=CONVERT(datetime,'" + tarih2.ToShortDateString() + "',104) AND ";
                                sorgusu += " T1.TRCODE IN(8,3) AND ";
                                sorgusu += " STOCKREF IN (" + urungrubu + ") AND ";
                                sorgusu += "SALESMANREF IN(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE FIRMNR=" + Convert.ToInt16(sirket).ToString() + " AND CODE LIKE '" + dt.Rows[i][0].ToString() + "' )AND ";
                                sorgusu += "CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + sirket + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + sirket + "_" + donemno + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + sirket + "_" + donemno + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + sirket + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";

                            }
                            if (Netsisraporu)
                            {
                                sorgusu = "SELECT  ";
                                sorgusu += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sorgusu += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sorgusu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sorgusu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                sorgusu += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                sorgusu += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                sorgusu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                sorgusu += " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                                sorgusu += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                sorgusu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                sorgusu += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                sorgusu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                sorgusu += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                sorgusu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                sorgusu += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                sorgusu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                sorgusu += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                sorgusu += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                sorgusu += " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";

                                sorgusu += " FROM TBLSTHAR  WITH (NOLOCK)  ,  TBLFATUIRS  WITH (NOLOCK)  ";
                                sorgusu += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                                sorgusu += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                sorgusu += " AND (TBLFATUIRS.SUBE_KODU IN(" + donemno + "))  ";
                                sorgusu += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                                sorgusu += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                sorgusu += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                                sorgusu += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                                sorgusu += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                                sorgusu += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                                sorgusu += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                                sorgusu += " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + tarih1.Day + "-" + tarih1.Month + "-" + tarih1.Year + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + tarih2.Day + "-" + tarih2.Month + "-" + tarih2.Year + "',103) ) ";
                                // Invoices are matched to the tab's salesperson code; the rest of
                                // the query is the same as in product-group mode.
                                sorgusu += " AND ( TBLFATUIRS.PLA_KODU LIKE'" + dt.Rows[i][0].ToString() + "'  )  ";
                                sorgusu += " AND ( TBLSTHAR.STOK_KODU IN (" + urungrubu + "))";
                                sorgusu += "  AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN  0 ELSE 1 END) END  )  ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END) END  )  ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                                sorgusu += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                                sorgusu += " ELSE 0 END  ) =1  ";
                                sorgusu += " GROUP BY TBLSTHAR.STOK_KODU  ";


                            }

                            // One query per header row, so a salesperson with many overlapping
                            // targets costs one sales query per target.
                            Datatable_islem.data_tablo_doldur_sql_d_source_met(dtdt, sorgusu);
                            // Dispatches on this row's HEDEF_TUR as before: Net TL 3, Genel TL 5,
                            // Brüt TL 2, Koli 1, Adet 0, and Kg handled per flag.
                            if (dt_detay.Rows[j][2].ToString() == "Net TL")
                            {
                                double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 3);
                            }
                            if (dt_detay.Rows[j][2].ToString() == "Genel TL")
                            {
                                double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 5);
                            }
                            if (dt_detay.Rows[j][2].ToString() == "Brüt TL")
                            {
                                double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 2);
                            }
                            if (dt_detay.Rows[j][2].ToString() == "Koli")
                            {
                                double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 1);
                            }
                            if (dt_detay.Rows[j][2].ToString() == "Adet")
                            {
                                double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 0);
                            }
                            if (dt_detay.Rows[j][2].ToString() == "Kg")
                            {
                                if (Netsisraporu)
                                {
                                    double_satis = Datatable_islem.datatable_sutun_alttopla(dtdt, 6);
                                }
                                if (Logoraporu)
                                {
                                    double_satis = Datatable_islem.datatable_iki_sutun_carp_alttopla(dtdt, 0, 6);
                                }
                            }
                        }
                        // Remaining and percent follow the same rule as in product-group mode: a
                        // target of 80 with sales of 100 gives -20 and 125.
                        Dt_grid.Rows[j].Cells[1].Value = double_hedef;
                        Dt_grid.Rows[j].Cells[2].Value = double_satis;
                        try
                        {
                            Dt_grid.Rows[j].Cells[3].Value = double_hedef - double_satis;
                        }
                        catch
                        {
                            Dt_grid.Rows[j].Cells[3].Value = 0;
                        }
                        try
                        {
                            Dt_grid.Rows[j].Cells[4].Value = double_hedef != 0 ? (double_satis / double_hedef) * 100 : 0;
                        }
                        catch
                        {
                            Dt_grid.Rows[j].Cells[4].Value = 0;
                        }
                        Dt_grid.Rows[j].Cells[5].Value = dt_detay.Rows[j][2].ToString();
                        Dt_grid.Rows[j].Cells[6].Value = tarih1.Date.ToShortDateString() + " - " + tarih2.Date.ToShortDateString();
                    }
                    // Each row on this tab can have its own HEDEF_TUR, so these column totals can
                    // add up targets and sales measured in different units.
                    datagridislem.datagrid_sutun_alttopla(Dt_grid, 1, Color.Blue, Color.White, true);
                    datagridislem.datagrid_sutun_alttopla(Dt_grid, 2, Color.Blue, Color.White, true);
                    datagridislem.datagrid_sutun_alttopla(Dt_grid, 3, Color.Blue, Color.White, true);
                    fm.TabControl1.TabPages.Add(tb_pg);
                }
                // Same show and MDI attach as in product-group mode.
                fm.Show();
                try
                {
                    fm.MdiParent = Form.ActiveForm;
                }
                catch
                {
                }
            }
            else if (radioButtonAnaTotal.Checked)
            {
                // This option has no tabular form: it only shows this notice and returns without
                // showing fm.
                messageboxlarım.bilgi_mesaj("Tablo Olarak Ana Hedef Toplamları Alınamaz! \n Rapor Seçeneğini Seçip Raporlayınız.", "Dikkat Tür Uygun Değil!");
            }
        }

        /// <summary>
        /// Checks that each comma-separated part of deger parses as a 32-bit integer, then returns
        /// deger unchanged. Examples: 1,2 passes, and a part with surrounding spaces also passes,
        /// since Int32 parsing allows them; 1,a throws FormatException. An empty string throws
        /// because its single empty part cannot be parsed, and null throws on Split. The callers
        /// above use it before splicing period or company text into table names and IN lists.
        /// </summary>
        private static string donemNoDenetle(string deger)
        {
            foreach (string parca in deger.Split(','))
            {
                // The parsed value is discarded; only the exception on a bad part matters, and it
                // propagates out of raporlaTabloya.
                Convert.ToInt32(parca);
            }
            return deger;
        }
    }
}

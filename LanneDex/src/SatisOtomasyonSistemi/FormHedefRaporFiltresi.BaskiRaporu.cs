/*
 * Builds and previews a report that compares each hedef with a sales figure. raporlaCrreport first
 * settles a period from the month combo or the two date pickers and selects the
 * REPORT_TBL_RAPORHEDEF header rows that overlap it. It then takes one of three paths chosen by
 * radio buttons: rows per product group and salesperson, rows per salesperson code, or one total
 * row per header. Each path turns the header's URUN_GRUP into a stock subquery and sums the column
 * named by HEDEF_TUR from the Logoraporu or Netsisraporu invoice tables. The resulting ten-column
 * DataTable named "hedef" is bound to a DevExpress report under that same name.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LanneDex.SatisOtomasyonSistemi;
using SeltaNo;




namespace LanneDex.SatisOtomasyonSistemi
{
    public partial class FormHedefRaporFiltresi : DevExpress.XtraEditors.XtraForm
    {
        #region RAPORLAMA
        /// <summary>
        /// Takes no arguments and returns nothing; all input comes from the form's combos,
        /// checkboxes, radio buttons and text boxes plus FormMenu settings and the Logoraporu and
        /// Netsisraporu flags, and the only output is the report preview. Queries run one after
        /// another: one per header, one per salesperson and several per report row, so the number
        /// of round trips grows with headers times salespeople.
        /// </summary>
        private void raporlaCrreport()
        {
            // The table name "hedef" is what the report binds to through DataMember = "hedef"
            // further down, so renaming one means renaming the other. Every write below addresses
            // columns by index: 0 URUN_GRUP, 1 salesperson code, 2 display name, 3 hedef, 4 satis,
            // 5 hedef minus satis, 6 percentage, 7 HEDEF_TUR, 8 and 9 the header's start and end
            // dates.
            DataTable dt = new DataTable("hedef");
            dt.Columns.Add("urun_grup");
            dt.Columns.Add("st_kod");
            dt.Columns.Add("st_ad");
            dt.Columns.Add("hedef");
            dt.Columns.Add("satis");
            dt.Columns.Add("kalan");
            dt.Columns.Add("realize");
            dt.Columns.Add("tur");
            dt.Columns.Add("tarih_bas");
            dt.Columns.Add("tarih_bit");
            // DataColumn.DataType can only be changed while the table holds no data, so these
            // retyping lines must stay before the first Rows.Add. Columns 3 to 6 become double and
            // columns 8 and 9 become DateTime; the rest stay string.
            dt.Columns[3].DataType = System.Type.GetType("System.Double");
            dt.Columns[4].DataType = System.Type.GetType("System.Double");
            dt.Columns[5].DataType = System.Type.GetType("System.Double");
            dt.Columns[6].DataType = System.Type.GetType("System.Double");
            dt.Columns[8].DataType = System.Type.GetType("System.DateTime");
            dt.Columns[9].DataType = System.Type.GetType("System.DateTime");
            // data holds the first-level result of whichever path runs: header rows in the first
            // path, salesperson codes in the second. The third path fills its own table instead.
            System.Data.DataTable data = new System.Data.DataTable();
            DateTime bastarh;
            DateTime bittarh;
            // A recognised month name in ComboBox_ay builds day-first text "01-MM-" plus
            // ComboBox_yil and asks the library for that month's first and last day.
            // Convert.ToDateTime parses with the current culture, so the text means day 1 of month
            // MM only under a culture that reads the day first. Any other combo text, including an
            // empty one, falls to the date pickers in the final else. bastarh and bittarh only
            // decide which headers overlap the period; sales are later measured over each header's
            // own dates.
            if (ComboBox_ay.Text == "Ocak") { bastarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-01-" + ComboBox_yil.Text)); bittarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-01-" + ComboBox_yil.Text)); }
            else if (ComboBox_ay.Text == "Şubat") { bastarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-02-" + ComboBox_yil.Text)); bittarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-02-" + ComboBox_yil.Text)); }
            else if (ComboBox_ay.Text == "Mart") { bastarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-03-" + ComboBox_yil.Text)); bittarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-03-" + ComboBox_yil.Text)); }
            else if (ComboBox_ay.Text == "Nisan") { bastarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-04-" + ComboBox_yil.Text)); bittarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-04-" + ComboBox_yil.Text)); }
            else if (ComboBox_ay.Text == "Mayıs") { bastarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-05-" + ComboBox_yil.Text)); bittarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-05-" + ComboBox_yil.Text)); }
            else if (ComboBox_ay.Text == "Haziran") { bastarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-06-" + ComboBox_yil.Text)); bittarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-06-" + ComboBox_yil.Text)); }
            else if (ComboBox_ay.Text == "Temmuz") { bastarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-07-" + ComboBox_yil.Text)); bittarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-07-" + ComboBox_yil.Text)); }
            else if (ComboBox_ay.Text == "Ağustos") { bastarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-08-" + ComboBox_yil.Text)); bittarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-08-" + ComboBox_yil.Text)); }
            else if (ComboBox_ay.Text == "Eylül") { bastarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-09-" + ComboBox_yil.Text)); bittarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-09-" + ComboBox_yil.Text)); }
            else if (ComboBox_ay.Text == "Ekim") { bastarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-10-" + ComboBox_yil.Text)); bittarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-10-" + ComboBox_yil.Text)); }
            else if (ComboBox_ay.Text == "Kasım") { bastarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-11-" + ComboBox_yil.Text)); bittarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-11-" + ComboBox_yil.Text)); }
            else if (ComboBox_ay.Text == "Aralık") { bastarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(Convert.ToDateTime("01-12-" + ComboBox_yil.Text)); bittarh = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(Convert.ToDateTime("01-12-" + ComboBox_yil.Text)); }
            else { bastarh = DateTimePicker_bastarih.Value; bittarh = DateTimePicker_bittarih.Value; }

            // The else-if chain runs at most one path, the first whose radio button is checked.
            // With none checked, the method ends after building the empty table and shows no
            // report.
            string cumle;
            if (Radiobtn_urune_gore.Checked == true)
            {
                //URUN GRUPLARINA GORE HEDEF LISTELENIYOR
                cumle = "SELECT ID,";
                // Column order matters: rows of data are read back as [0] ID, [1] URUN_GRUP, [2]
                // HEDEF_TUR, [3] TARIH_BAS, [4] TARIH_BIT.
                cumle += "URUN_GRUP,HEDEF_TUR,TARIH_BAS,TARIH_BIT";
                // The period filter is an overlap test. A header qualifies when it starts on or
                // before bittarh and ends on or after bastarh, so a header spanning several months
                // appears for each of those months. The date text comes from ToShortDateString in
                // the current culture, and SQL Server parses it with style 104 (dd.mm.yyyy) here
                // and style 103 (dd/mm/yyyy) in the Netsisraporu branch. The two flags are tested
                // independently, and the FROM clause comes from whichever one is set.
                if (Logoraporu)
                {
                    cumle += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + bittarh.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + bastarh.ToShortDateString() + "',104) )) ";
                }
                if (Netsisraporu)
                {
                    cumle += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + bittarh.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + bastarh.ToShortDateString() + "',103) )) ";
                }
                // Only headers with TAKIPTE=1 for the current FormMenu.SirketNo are considered;
                // the company number is compared as quoted text, not as a number.
                cumle += " AND TAKIPTE=1 ";
                cumle = cumle + " AND SIRKETNO = '" + FormMenu.SirketNo + "' ";
                // Two checkboxes combine into one ANA_HEDEF filter. CheckBox_ana on with
                // CheckBox_diger off adds ANA_HEDEF=1. Both on adds no filter. CheckBox_ana off
                // adds ANA_HEDEF=0 whatever CheckBox_diger says. The appended fragment has no
                // leading space and relies on the previous fragment ending with one.
                if (CheckBox_ana.Checked == true)
                {
                    if (CheckBox_diger.Checked == false)
                    {
                        cumle += "AND ANA_HEDEF=1";
                    }
                }
                else
                {
                    cumle += "AND ANA_HEDEF=0";
                }
                // Index 0 of ComboBox_hedef_tur means no type filter. Any other choice is matched
                // with LIKE after single quotes are doubled, so a type text containing an
                // apostrophe still forms a valid literal.
                if (ComboBox_hedef_tur.SelectedIndex != 0)
                {
                    cumle = cumle + " AND HEDEF_TUR LIKE'" + ComboBox_hedef_tur.Text.Replace("'", "''") + "'";
                }
                // Fills data with the matching headers. An empty result skips the loop, and the
                // report opens with no rows.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(data, cumle);
                for (int a = 0; a < data.Rows.Count; a++)
                {
                    // bt and bb start as today and are replaced by the header's TARIH_BAS and
                    // TARIH_BIT when those parse; a null or unparsable value silently keeps today.
                    // These per-header dates, not bastarh and bittarh, bound every sales figure
                    // below. A header covering a whole quarter is therefore measured over the
                    // whole quarter even when only one month was picked.
                    DateTime bt = DateTime.Today;
                    DateTime bb = DateTime.Today;
                    string carikod = "";
                    // dv receives this header's salesperson list. It is created anew for every
                    // header, so rows never leak from one header to the next.
                    DataTable dv = new DataTable();
                    // hedef başlangıç ve bitiş tarihleri alındı
                    try
                    {
                        bt = Convert.ToDateTime(data.Rows[a][3].ToString());
                    }
                    catch { }
                    try
                    {
                        bb = Convert.ToDateTime(data.Rows[a][4].ToString());
                    }
                    catch { }
                    // plasiyerler getiriliyor
                    if (CheckBox_satisolmayan_st_listele.Checked)
                    {
                        // With CheckBox_satisolmayan_st_listele checked, the list is every code in
                        // the Text_stkodbas to Text_stkodbit range, not the header's detail rows.
                        // Codes with no detail row therefore still get a report row, with hedef
                        // falling back to 0. BETWEEN compares text, so both bounds are inclusive
                        // and the ordering is by string. The Logoraporu list takes ACTIVE=0 rows
                        // of LG_SLSMAN for the firm. The Netsisraporu list takes codes in
                        // FormMenu.BolumNo or -1 and drops codes starting with MAS.
                        if (Logoraporu)
                        {
                            // FIRMNR is matched as a number, so a SirketNo of "005" is sent as 5.
                            // A non-numeric SirketNo makes Convert.ToInt32 throw before this query
                            // runs.
                            carikod = "SELECT CODE  FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo).ToString() + " AND ACTIVE=0 AND CODE BETWEEN '" + Text_stkodbas.Text.Replace("'", "''") + "' AND '" + Text_stkodbit.Text.Replace("'", "''") + "' ";
                        }
                        if (Netsisraporu)
                        {
                            carikod = "SELECT PLASIYER_KODU  FROM TBLCARIPLASIYER WHERE PLASIYER_KODU BETWEEN '" + Text_stkodbas.Text.Replace("'", "''") + "' AND '" + Text_stkodbit.Text.Replace("'", "''") + "' AND SUBE_KODU IN(" + FormMenu.BolumNo + ",-1)  AND PLASIYER_KODU NOT LIKE'MAS%' ";
                        }
                    }
                    else
                    {
                        // Without the checkbox, the list is the header's own detail rows, and dv
                        // column 1 carries HEDEF directly, so no second hedef lookup is needed.
                        // Both flag branches append the same FROM text.
                        carikod = "SELECT ";
                        carikod += "ST_KOD,HEDEF ";
                        if (Logoraporu)
                        {
                            // HEDEF_REF is compared by LIKE against the header ID's text, which
                            // acts as equality for a plain number.
                            carikod += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY  WHERE HEDEF_REF LIKE'" + data.Rows[a][0].ToString() + "'  ";
                        }
                        if (Netsisraporu)
                        {
                            carikod += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY  WHERE HEDEF_REF LIKE'" + data.Rows[a][0].ToString() + "'  ";
                        }
                    }

                    // hedef and satis are declared once per header and overwritten for each
                    // salesperson. Only the HEDEF_TUR values Nokta, Net TL, Genel TL, Brüt TL,
                    // Koli, Adet and Kg assign satis. Any other type keeps the previous
                    // salesperson's value for the same header, or 0 for the first one.
                    double hedef = 0;
                    double satis = 0;
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dv, carikod);
                    // plasiyer cari kod getiriliyor 
                    for (int b = 0; b < dv.Rows.Count; b++)
                    {
                        // Each salesperson of each header gets exactly one row. dt.Rows.Count - 1
                        // addresses the row just added, so every write for this row must happen
                        // before the next Rows.Add.
                        dt.Rows.Add();
                        dt.Rows[dt.Rows.Count - 1][0] = data.Rows[a][1].ToString();
                        dt.Rows[dt.Rows.Count - 1][1] = dv.Rows[b][0].ToString();
                        if (Logoraporu)
                        {
                            // The display name comes from a single-value query per row. The
                            // Logoraporu branch reads DEFINITION_ of the active salesman for the
                            // firm; the Netsisraporu branch reads the description through dbo.TRK.
                            dt.Rows[dt.Rows.Count - 1][2] = Kutuphanem.sqlsorgularım.sqloku_sorgu(" SELECT DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo).ToString() + " AND ACTIVE=0 AND CODE LIKE'" + dv.Rows[b][0].ToString() + "'",false);
                        }
                        if (Netsisraporu)
                        {
                            // In checkbox mode the Netsisraporu name is the code, " - " and the
                            // description joined in SQL. Outside it, the name is the description
                            // alone.
                            if (CheckBox_satisolmayan_st_listele.Checked)
                            {
                                dt.Rows[dt.Rows.Count - 1][2] = Kutuphanem.sqlsorgularım.sqloku_sorgu("select PLASIYER_KODU+' - '+dbo.TRK(PLASIYER_ACIKLAMA) from TBLCARIPLASIYER where  PLASIYER_KODU LIKE'" + dv.Rows[b][0].ToString() + "' AND SUBE_KODU IN(" + FormMenu.BolumNo + ",-1)", false);
                            }
                            else
                            {
                                dt.Rows[dt.Rows.Count - 1][2] = Kutuphanem.sqlsorgularım.sqloku_sorgu("select dbo.TRK(PLASIYER_ACIKLAMA) from TBLCARIPLASIYER where  PLASIYER_KODU LIKE'" + dv.Rows[b][0].ToString() + "' AND SUBE_KODU IN(" + FormMenu.BolumNo + ",-1)", false);
                            }
                        }
                        // plasiyerlara ait hedef aliniyor
                        if (CheckBox_satisolmayan_st_listele.Checked)
                        {
                            try
                            {
                                if (Logoraporu)
                                {
                                    hedef = Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("HEDEF", FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY", "HEDEF_REF LIKE'" + data.Rows[a][0].ToString() + "' AND ST_KOD LIKE'" + dv.Rows[b][0].ToString() + "'"));
                                }
                                if (Netsisraporu)
                                {
                                    hedef = Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("HEDEF", FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY", "HEDEF_REF LIKE'" + data.Rows[a][0].ToString() + "' AND ST_KOD LIKE'" + dv.Rows[b][0].ToString() + "'"));
                                }
                            }
                            catch
                            {
                                hedef = 0;
                            }
                        }
                        else
                        {
                            // Outside checkbox mode, HEDEF comes straight from dv. This conversion
                            // sits outside any try, so a null or non-numeric HEDEF propagates an
                            // exception out of the method.
                            hedef = Convert.ToDouble(dv.Rows[b][1].ToString());
                        }

                        // hedef ne ise 
                        string sorgu = "";
                        if (Logoraporu)
                        {
                            // The product group's stock filter is stored as text in the cumle
                            // column of ST_TABLO_RAPOR_URUNGRUP. Each '+' becomes a single quote
                            // and each '!' a comma, and the Logoraporu branch also swaps _XXX_ for
                            // "_" plus Text_sirketno1 plus "_". For example, stored LG_XXX_ITEMS
                            // WHERE CODE LIKE +A%+ with company 001 becomes LG_001_ITEMS WHERE
                            // CODE LIKE 'A%'. The result is pasted inside IN (...), so it must
                            // select exactly one column.
                            sorgu = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + data.Rows[a][1].ToString() + "'").Replace("+", "'").Replace("_XXX_", "_" + Text_sirketno1.Text + "_").Replace("!", ",");
                        }
                        if (Netsisraporu)
                        {
                            // The Netsisraporu text gets the same quote and comma substitution but
                            // no _XXX_ replacement, so any such placeholder reaches the server
                            // unchanged.
                            sorgu = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + data.Rows[a][1].ToString() + "'").Replace("+", "'").Replace("!", ",");
                        }
                        // HEDEF_TUR decides how satis is measured. "Nokta" asks a library routine
                        // for a count over the header's dates; every other type sums a column of
                        // the invoice query built below.
                        if (data.Rows[a][2].ToString() == "Nokta")
                        {
                            if (Logoraporu)
                            {
                                // The salesperson code is passed as both of the last two arguments
                                // and the decoded stock subquery as sorgu. Company and period text
                                // go through donemNoDenetle in the Logoraporu call, while the
                                // Netsisraporu call receives Text_donemno1 as typed.
                                satis = SellaRix.logo_rapor.nokta_sayisi_getir_firma(donemNoDenetle(Text_sirketno1.Text), donemNoDenetle(Text_donemno1.Text), "", "", "", "", "", "", bt, bb, "", "", "8,7", false, sorgu, dv.Rows[b][0].ToString(), dv.Rows[b][0].ToString());
                            }
                            if (Netsisraporu)
                            {
                                satis = Netsis_Kutuphanesi.NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(Text_donemno1.Text, "", "", "", bt, bb, "", "", false, sorgu, dv.Rows[b][0].ToString(), dv.Rows[b][0].ToString());
                            }
                        }
                        else
                        {
                            // sirkt is Text_sirketno1 as typed and is spliced into every LG_ table
                            // name, so it must already have the form those names use. ana is the
                            // period text after donemNoDenetle and is used both in table names
                            // and, for Netsisraporu, in the SUBE_KODU list.
                            string sqlcumlesi = "";
                            string sirkt = Text_sirketno1.Text;
                            string ana = donemNoDenetle(Text_donemno1.Text);
                            DataTable dtt = new DataTable();
                            if (Logoraporu)
                            {
                                // This query returns one row per stock line, with seven columns
                                // read back by index: 0 ADET, 1 KOLİ, 2 BRÜT TUTAR, 3 NET TUTAR, 4
                                // KDV, 5 GENEL TOPLAM, 6 ADET KG. Every figure is negated when
                                // TRCODE is 2 or 3. Combined with the TRCODE IN(8,3) filter, lines
                                // with TRCODE 3 subtract and lines with TRCODE 8 add.
                                sqlcumlesi = "select ";
                                sqlcumlesi += "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_"+sirkt+"_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN ("+FormMenu.BirimSetiTersMalzemeOzelKodlari+")  THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + sirkt + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + sirkt + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                                sqlcumlesi += "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + sirkt + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + sirkt + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + sirkt + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + sirkt + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + sirkt + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                                // The money columns take TOTAL, VATMATRAH and VATAMNT with the
                                // same TRCODE sign. GENEL TOPLAM is VATMATRAH plus VATAMNT, so a
                                // TRCODE 3 line with 100 and 18 yields -118.
                                sqlcumlesi += "[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                                sqlcumlesi += "[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                sqlcumlesi += "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                                sqlcumlesi += "[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                                sqlcumlesi += "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + sirkt + "_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (SELECT TOP 1 WEIGHT FROM LG_" + sirkt + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + sirkt + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";
                                // Bounds are the header's bt and bb as ToShortDateString text
                                // parsed with style 104, and both ends are inclusive.
                                sqlcumlesi += "FROM LG_" + sirkt + "_" + ana + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'" + bt.ToShortDateString() + "',104)  AND DATE_<=CONVERT(datetime,'" + bb.ToShortDateString() + "',104) AND ";
                                sqlcumlesi += " T1.TRCODE IN(8,3) AND ";
                                // sorgu limits STOCKREF to the product group, so the decoded text
                                // must return stock references from this company's LG_ tables.
                                sqlcumlesi += " STOCKREF IN (" + sorgu + ") AND ";
                                // The salesperson code is mapped to LOGICALREF values in LG_SLSMAN
                                // of the system database. FIRMNR uses Convert.ToInt16 of
                                // Text_sirketno1, so "001" matches firm 1, and a non-numeric value
                                // or one above 32767 throws.
                                sqlcumlesi += "SALESMANREF IN(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE FIRMNR=" + Convert.ToInt16(sirkt).ToString() + " AND CODE LIKE '" + dv.Rows[b][0].ToString() + "' )AND ";
                                // Lines with CANCELLED other than 0, LINETYPE 4 and the listed
                                // TRCODE values are excluded. The ORDER BY (CLCARD CODE, invoice
                                // DATE_, FICHENO, item CODE) only orders the rows and does not
                                // change any sum taken from them.
                                sqlcumlesi += "CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + sirkt + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + sirkt + "_" + ana + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + sirkt + "_" + ana + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + sirkt + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";
                            }
                            if (Netsisraporu)
                            {
                                // This query returns one row per stock code, since it ends in
                                // GROUP BY TBLSTHAR.STOK_KODU, with columns 0 Adet, 1 Koli, 2
                                // Brüt, 3 Net, 4 KdvTut, 5 GenelTut, 6 3Brm. Each SUM multiplies a
                                // quantity by a sign from the FTIRSIP/TIPI CASE. After the WHERE
                                // filters below, only two kinds of line remain. FTIRSIP '1' with
                                // TIPI outside 4 and 5 gets sign +1; FTIRSIP '2' with TIPI 4 or 5
                                // reaches the ELSE and gets -1.
                                sqlcumlesi = "SELECT  ";
                                sqlcumlesi += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sqlcumlesi += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                // The quantity is STHAR_GCMIK, except that a zero quantity on a
                                // line with STHAR_HTUR 'E' counts as 1, so such a line still
                                // carries its price into the money columns. Example: sign +1 with
                                // GCMIK 12 adds 12 to Adet, and a sign -1 line with GCMIK 0 and
                                // HTUR 'E' adds -1.
                                sqlcumlesi += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                sqlcumlesi += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                // Koli divides the summed quantity by PAYDA_1/PAY_1 of the stock
                                // card, with each part replaced by 1 when null or 0. With PAYDA_1
                                // 12 and PAY_1 1, an Adet of 24 gives Koli 2. The divisor subquery
                                // refers to TBLSTHAR.STOK_KODU outside any SUM, which SQL Server
                                // accepts only because the query is grouped by that column.
                                sqlcumlesi += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                sqlcumlesi += " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                                sqlcumlesi += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                // Brüt and Net multiply the absolute unit price (STHAR_BF or
                                // STHAR_NF) by the signed quantity. The sign therefore comes only
                                // from the CASE, never from the stored price.
                                sqlcumlesi += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                sqlcumlesi += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                sqlcumlesi += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                sqlcumlesi += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                // KdvTut is ABS(STHAR_NF)/100*STHAR_KDV per unit, and GenelTut
                                // adds that to the net price. NF 200 with KDV 18 gives 36 tax and
                                // 236 overall per unit, each times the signed quantity.
                                sqlcumlesi += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                sqlcumlesi += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                sqlcumlesi += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                sqlcumlesi += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                // 3Brm sums the signed quantity like Adet and divides it by
                                // PAYDA2/PAY2 under the same null-or-zero-to-1 rule. It is the
                                // column the Kg type reads for Netsisraporu.
                                sqlcumlesi += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                sqlcumlesi += " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";
                                // The two tables are joined in the WHERE clause on FTIRSIP,
                                // CARI_KODU against STHAR_ACIKLAMA, SUBE_KODU, and FISNO against
                                // FATIRS_NO. Only STHAR_BGTIP 'F' lines whose STHAR_HTUR is not
                                // 'N' are kept.
                                sqlcumlesi += " FROM TBLSTHAR  WITH (NOLOCK)  ,  TBLFATUIRS  WITH (NOLOCK)  ";
                                sqlcumlesi += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                                sqlcumlesi += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                // ana is pasted into SUBE_KODU IN (...), so it must be a
                                // comma-separated list of codes. Stock whose card has DEPO_KODU
                                // '20' or '21' is left out further down.
                                sqlcumlesi += " AND (TBLFATUIRS.SUBE_KODU IN(" + ana + "))  ";
                                sqlcumlesi += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                                sqlcumlesi += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                sqlcumlesi += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                                sqlcumlesi += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                                sqlcumlesi += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                                sqlcumlesi += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                                sqlcumlesi += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                                // These dates are built from Day, Month and Year as unpadded
                                // d-M-yyyy text and parsed with style 103, which does not depend
                                // on the workstation culture. Both ends are inclusive.
                                sqlcumlesi += " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + bt.Day.ToString() + "-" + bt.Month.ToString() + "-" + bt.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + bb.Day.ToString() + "-" + bb.Month.ToString() + "-" + bb.Year.ToString() + "',103) ) ";
                                // PLA_KODU is matched with LIKE against the salesperson code,
                                // which equals plain equality unless the code contains % or _.
                                sqlcumlesi += " AND ( TBLFATUIRS.PLA_KODU LIKE'" + dv.Rows[b][0].ToString() + "'  )  ";
                                sqlcumlesi += " AND ( TBLSTHAR.STOK_KODU IN (" + sorgu + "))";
                                // This final CASE must come out as 1 for a line to count. For
                                // FTIRSIP '1', the stock's KOD_5 is compared with the whole
                                // NetsisHizmetKartKod5leri text as one value and with the literal
                                // '99991'; a match excludes the line. FTIRSIP '2' makes the same
                                // test on GRUP_KODU. A non-matching '1' line counts only when TIPI
                                // is not 4 or 5, and a non-matching '2' line only when it is.
                                sqlcumlesi += "  AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN  0 ELSE 1 END) END  )  ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END) END  )  ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                                sqlcumlesi += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                                sqlcumlesi += " ELSE 0 END  ) =1  ";
                                sqlcumlesi += " GROUP BY TBLSTHAR.STOK_KODU  ";
                            }
                            // The indices read below rely on dtt's column order. Both queries put
                            // the same measure at the same index, except that column 6 differs
                            // between them.
                            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dtt, sqlcumlesi);
                            // HEDEF_TUR picks the column: Net TL 3, Genel TL 5, Brüt TL 2, Koli 1,
                            // Adet 0. The string comparisons are exact and case-sensitive.
                            if (data.Rows[a][2].ToString() == "Net TL") { satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dtt, 3); }
                            if (data.Rows[a][2].ToString() == "Genel TL") { satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dtt, 5); }
                            if (data.Rows[a][2].ToString() == "Brüt TL") { satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dtt, 2); }
                            if (data.Rows[a][2].ToString() == "Koli") { satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dtt, 1); }
                            if (data.Rows[a][2].ToString() == "Adet") { satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dtt, 0); }
                            // Kg differs by source. Netsisraporu sums column 6 (3Brm, already
                            // divided by PAYDA2/PAY2). Logoraporu hands columns 0 and 6, ADET and
                            // ADET KG, together to datatable_iki_sutun_carp_alttopla.
                            if (data.Rows[a][2].ToString() == "Kg")
                            {
                                if (Netsisraporu)
                                {
                                    satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dtt, 6);
                                }
                                if (Logoraporu)
                                {
                                    satis = Kutuphanem.Datatable_islem.datatable_iki_sutun_carp_alttopla(dtt, 0, 6);
                                }
                                
                            }
                        }
                        // Column 5 is hedef minus satis and can be negative. Column 6 is satis as
                        // a percentage of hedef. Example: hedef 200 with satis 150 gives 50 and
                        // 75; hedef 200 with satis 260 gives -60 and 130.
                        dt.Rows[dt.Rows.Count - 1][3] = hedef;
                        dt.Rows[dt.Rows.Count - 1][4] = satis;
                        try
                        {
                            dt.Rows[dt.Rows.Count - 1][5] = (hedef - satis);
                        }
                        catch { dt.Rows[dt.Rows.Count - 1][5] = 0; }
                        try
                        {
                            // The satis == 0 test comes first, so zero sales always shows 0
                            // percent. hedef == 0 with nonzero satis also shows 0 rather than an
                            // infinite value.
                            if (satis == 0)
                            {
                                dt.Rows[dt.Rows.Count - 1][6] = 0; ;
                            }
                            else
                            {
                                if (hedef == 0)
                                {
                                    dt.Rows[dt.Rows.Count - 1][6] = 0; ;
                                }
                                else
                                {
                                    dt.Rows[dt.Rows.Count - 1][6] = ((satis) / (hedef)) * 100;
                                }
                            }
                        }
                        catch { dt.Rows[dt.Rows.Count - 1][6] = 0; }
                        // Column 7 repeats the header's HEDEF_TUR on every row of that header.
                        dt.Rows[dt.Rows.Count - 1][7] = data.Rows[a][2].ToString(); ;
                        // In checkbox mode, DateTime values are stored. Otherwise the culture's
                        // short-date text is assigned to the DateTime column, which converts it
                        // back on assignment.
                        if (CheckBox_satisolmayan_st_listele.Checked)
                        {
                            dt.Rows[dt.Rows.Count - 1][8] = bt.Date;
                            dt.Rows[dt.Rows.Count - 1][9] = bb.Date;
                        }
                        else
                        {
                            dt.Rows[dt.Rows.Count - 1][8] = bt.ToShortDateString();
                            dt.Rows[dt.Rows.Count - 1][9] = bb.ToShortDateString();
                        }
                    }
                }

                // The report's hedefraporYazdirma1 tables are cleared before dt is added, so only
                // this run's table is present. DataMember "hedef" matches the table name given at
                // construction. This path alone uses XtraReporthedefUrunegore; the other two share
                // XtraReporthedefstyegore.
                XtraReporthedefUrunegore xr = new XtraReporthedefUrunegore();
                xr.hedefraporYazdirma1.Tables.Clear();
                xr.hedefraporYazdirma1.Tables.Add(dt);
                xr.DataMember = "hedef";
                xr.ShowRibbonPreview();
            }
            else if (RadioBtn_satistems_gore.Checked == true)
            {

                //PLASIYERLERIN STOKLARINA GORE HEDEF LISTELENIYOR
                cumle = "";
                // In the second path, data becomes a list of salesperson codes in column 0, and
                // each code is then matched to the headers it has detail rows in. In checkbox mode
                // the codes come from the range lookup. The Netsisraporu range query returns the
                // code through dbo.TRK, and that returned text is what the later comparisons use.
                if (CheckBox_satisolmayan_st_listele.Checked)
                {
                    if (Logoraporu)
                    {
                        cumle = "SELECT CODE  FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo).ToString() + " AND ACTIVE=0 AND CODE BETWEEN '" + Text_stkodbas.Text.Replace("'", "''") + "' AND '" + Text_stkodbit.Text.Replace("'", "''") + "' ";
                    }
                    if (Netsisraporu)
                    {
                        cumle = "SELECT dbo.TRK(PLASIYER_KODU)  FROM TBLCARIPLASIYER WHERE PLASIYER_KODU BETWEEN '" + Text_stkodbas.Text.Replace("'", "''") + "' AND '" + Text_stkodbit.Text.Replace("'", "''") + "' AND SUBE_KODU IN(" + FormMenu.BolumNo + ",-1) AND PLASIYER_KODU NOT LIKE'MAS%' ";
                    }
                }
                else
                {
                    if (Logoraporu)
                    {
                        // Without the checkbox, the codes are the ST_KOD values of detail rows
                        // whose header passes the same overlap, TAKIPTE, SIRKETNO, ANA_HEDEF and
                        // type filters as the first path. The IN ( opened here is closed by ")
                        // GROUP BY ST_KOD" after the filters, so every filter lands inside the
                        // subquery. GROUP BY removes codes repeated across headers.
                        cumle = "SELECT ST_KOD FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY WHERE HEDEF_REF IN(SELECT ID ";
                        cumle += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + bittarh.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + bastarh.ToShortDateString() + "',104) )) ";
                    }
                    if (Netsisraporu)
                    {
                        cumle = "SELECT ST_KOD FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY WHERE HEDEF_REF IN(SELECT ID ";
                        cumle += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + bittarh.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + bastarh.ToShortDateString() + "',103) )) ";
                    }

                    cumle += " AND TAKIPTE=1 ";
                    cumle = cumle + " AND SIRKETNO = '" + FormMenu.SirketNo + "' ";
                    if (CheckBox_ana.Checked == true)
                    {
                        if (CheckBox_diger.Checked == false)
                        {
                            cumle += "AND ANA_HEDEF=1";
                        }
                    }
                    else
                    {
                        cumle += "AND ANA_HEDEF=0";
                    }
                    if (ComboBox_hedef_tur.SelectedIndex != 0)
                    {
                        cumle = cumle + " AND HEDEF_TUR LIKE'" + ComboBox_hedef_tur.Text.Replace("'", "''") + "'";
                    }
                    cumle += " ) GROUP BY ST_KOD ";
                }
                // Each code drives one pass of the outer loop. A code found under three headers
                // gets three rows in dt, one per header.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(data, cumle);
                for (int a = 0; a < data.Rows.Count; a++)
                {
                    string cumlex = "";
                    DataTable dt1 = new DataTable();
                    // For each code, this query reapplies the header filters and adds ID IN the
                    // headers that have a detail row with ST_KOD equal to the code. A code taken
                    // from the range but absent from every detail row returns no headers and adds
                    // no rows, even in checkbox mode. This test uses exact =, while the other
                    // lookups for the same code use LIKE.
                    cumlex = "SELECT ID,URUN_GRUP,HEDEF_TUR,TARIH_BAS,TARIH_BIT ";
                    if (Logoraporu)
                    {
                        cumlex += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + bittarh.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + bastarh.ToShortDateString() + "',104) )) ";
                    }
                    if (Netsisraporu)
                    {
                        cumlex += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + bittarh.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + bastarh.ToShortDateString() + "',103) )) ";
                    }
                    cumlex += " AND TAKIPTE=1 ";
                    cumlex = cumlex + " AND SIRKETNO = '" + FormMenu.SirketNo + "' ";
                    if (CheckBox_ana.Checked == true)
                    {
                        if (CheckBox_diger.Checked == false)
                        {
                            cumlex += "AND ANA_HEDEF=1";
                        }
                    }
                    else
                    {
                        cumlex += "AND ANA_HEDEF=0";
                    }
                    if (ComboBox_hedef_tur.SelectedIndex != 0)
                    {
                        cumlex = cumlex + " AND HEDEF_TUR LIKE'" + ComboBox_hedef_tur.Text.Replace("'", "''") + "'";
                    }
                    cumlex = cumlex + " AND ID IN (SELECT HEDEF_REF FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY WHERE ST_KOD='" + data.Rows[a][0].ToString() + "') ";
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt1, cumlex);
                    // hedef ne ise 
                    double hedef = 0;
                    double satis = 0;
                    for (int b = 0; b < dt1.Rows.Count; b++)
                    {
                        // Each header's own dates bound its sales figures, defaulting to today
                        // when TARIH_BAS or TARIH_BIT does not parse.
                        DateTime bt = DateTime.Today;
                        DateTime bb = DateTime.Today;
                        // hedef başlangıç ve bitiş tarihleri alındı
                        try
                        {
                            bt = Convert.ToDateTime(dt1.Rows[b][3].ToString());
                        }
                        catch { }
                        try
                        {
                            bb = Convert.ToDateTime(dt1.Rows[b][4].ToString());
                        }
                        catch { }

                        // plasiyerlar getiriliyor
                        dt.Rows.Add();
                        // One row per code and header. Column 0 is the header's URUN_GRUP and
                        // column 1 the code, so the table keeps the first path's layout even
                        // though the nesting is reversed.
                        dt.Rows[dt.Rows.Count - 1][0] = dt1.Rows[b][1].ToString();
                        dt.Rows[dt.Rows.Count - 1][1] = data.Rows[a][0].ToString();
                        if (Logoraporu)
                        {
                            dt.Rows[dt.Rows.Count - 1][2] = Kutuphanem.sqlsorgularım.sqloku_sorgu(" SELECT DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WHERE FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo).ToString() + " AND ACTIVE=0 AND CODE LIKE'" + data.Rows[a][0].ToString() + "'",false);
                        }
                        if (Netsisraporu)
                        {
                            // Unlike the first path's checkbox mode, the Netsisraporu name here is
                            // always the bare dbo.TRK description.
                            dt.Rows[dt.Rows.Count - 1][2] = Kutuphanem.sqlsorgularım.sqloku_sorgu("select dbo.TRK(PLASIYER_ACIKLAMA) from TBLCARIPLASIYER where  PLASIYER_KODU LIKE'" + data.Rows[a][0].ToString() + "' AND SUBE_KODU IN(" + FormMenu.BolumNo + ",-1)", false);
                        }
                        // plasiyerlara ait hedef aliniyor
                        try
                        {
                            // hedef is always looked up by header ID and code here, in both
                            // checkbox modes. Any exception from the lookup or the conversion sets
                            // it to 0.
                            if (Logoraporu)
                            {
                                hedef = Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("HEDEF", FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY", "HEDEF_REF LIKE'" + dt1.Rows[b][0].ToString() + "' AND ST_KOD LIKE'" + data.Rows[a][0].ToString() + "'"));
                            }
                            if (Netsisraporu)
                            {
                                hedef = Convert.ToDouble(Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("HEDEF", FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEFDETAY", "HEDEF_REF LIKE'" + dt1.Rows[b][0].ToString() + "' AND ST_KOD LIKE'" + data.Rows[a][0].ToString() + "'"));
                            }
                        }
                        catch
                        {
                            hedef = 0;
                        }
                        // hedef ne ise 
                        string sorgu = "";
                        if (Logoraporu)
                        {
                            // The stock filter text is decoded with the same '+', '!' and _XXX_
                            // substitutions as in the first path, keyed by this header's
                            // URUN_GRUP.
                            sorgu = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dt1.Rows[b][1].ToString() + "'").Replace("+", "'").Replace("_XXX_", "_" + Text_sirketno1.Text + "_").Replace("!", ",");
                        }
                        if (Netsisraporu)
                        {
                            sorgu = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dt1.Rows[b][1].ToString() + "'").Replace("+", "'").Replace("!", ",");
                        }
                        if (dt1.Rows[b][2].ToString() == "Nokta")
                        {
                            if (Logoraporu)
                            {
                                // The Nokta count for this code covers the header's dates, with
                                // the code passed as both of the last two arguments.
                                satis = SellaRix.logo_rapor.nokta_sayisi_getir_firma(donemNoDenetle(Text_sirketno1.Text), donemNoDenetle(Text_donemno1.Text), "", "", "", "", "", "", bt, bb, "", "", "8,7", false, sorgu, data.Rows[a][0].ToString(), data.Rows[a][0].ToString());
                            }
                            if (Netsisraporu)
                            {
                                satis = Netsis_Kutuphanesi.NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(Text_donemno1.Text, "", "", "", bt, bb, "", "", false, sorgu, data.Rows[a][0].ToString(), data.Rows[a][0].ToString());
                            }
                        }
                        else
                        {
                            string sqlcumlesi1 = "";
                            // sirkt1 and ana1 have the same roles as sirkt and ana in the first
                            // path. The query text below is the same, with the salesperson taken
                            // from data instead of dv.
                            string sirkt1 = Text_sirketno1.Text;
                            string ana1 = donemNoDenetle(Text_donemno1.Text);
                            DataTable dt2 = new DataTable();
                            if (Logoraporu)
                            {
                                sqlcumlesi1 = "select ";
                                sqlcumlesi1 += "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + sirkt1 + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + sirkt1 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + sirkt1 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                                sqlcumlesi1 += "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + sirkt1 + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + sirkt1 + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + sirkt1 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + sirkt1 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + sirkt1 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                                sqlcumlesi1 += "[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                                sqlcumlesi1 += "[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                                sqlcumlesi1 += "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                                sqlcumlesi1 += "[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                                sqlcumlesi1 += "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + sirkt1 + "_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ")  THEN (SELECT TOP 1 WEIGHT FROM LG_" + sirkt1 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + sirkt1 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";
                                sqlcumlesi1 += "FROM LG_" + sirkt1 + "_" + ana1 + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'" + bt.ToShortDateString() + "',104)  AND DATE_<=CONVERT(datetime,'" + bb.ToShortDateString() + "',104) AND ";
                                sqlcumlesi1 += " T1.TRCODE IN(8,3) AND ";
                                sqlcumlesi1 += " STOCKREF IN (" + sorgu + ") AND ";
                                // SALESMANREF is limited to the LOGICALREF values whose CODE
                                // matches this code for firm Convert.ToInt16(sirkt1). A
                                // Text_sirketno1 that does not convert throws here.
                                sqlcumlesi1 += "SALESMANREF IN(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE FIRMNR=" + Convert.ToInt16(sirkt1).ToString() + " AND CODE LIKE '" + data.Rows[a][0].ToString() + "' )AND ";
                                sqlcumlesi1 += "CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + sirkt1 + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + sirkt1 + "_" + ana1 + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + sirkt1 + "_" + ana1 + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + sirkt1 + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";
                            }
                            if (Netsisraporu)
                            {
                                sqlcumlesi1 = "SELECT  ";
                                sqlcumlesi1 += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sqlcumlesi1 += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi1 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi1 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                sqlcumlesi1 += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                sqlcumlesi1 += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                sqlcumlesi1 += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                sqlcumlesi1 += " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                                sqlcumlesi1 += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                sqlcumlesi1 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                sqlcumlesi1 += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                sqlcumlesi1 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                sqlcumlesi1 += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                sqlcumlesi1 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                sqlcumlesi1 += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                sqlcumlesi1 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                sqlcumlesi1 += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                sqlcumlesi1 += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                                sqlcumlesi1 += " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";
                                sqlcumlesi1 += " FROM TBLSTHAR  WITH (NOLOCK)  ,  TBLFATUIRS  WITH (NOLOCK)  ";
                                sqlcumlesi1 += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                                sqlcumlesi1 += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                sqlcumlesi1 += " AND (TBLFATUIRS.SUBE_KODU IN(" + ana1 + "))  ";
                                sqlcumlesi1 += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                                sqlcumlesi1 += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                sqlcumlesi1 += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                                sqlcumlesi1 += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                                sqlcumlesi1 += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                                sqlcumlesi1 += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                                sqlcumlesi1 += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                                sqlcumlesi1 += " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + bt.Day.ToString() + "-" + bt.Month.ToString() + "-" + bt.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + bb.Day.ToString() + "-" + bb.Month.ToString() + "-" + bb.Year.ToString() + "',103) ) ";
                                // PLA_KODU is matched to this code, so the row's satis covers only
                                // this code's invoices within the header's dates and product
                                // group.
                                sqlcumlesi1 += " AND ( TBLFATUIRS.PLA_KODU LIKE'" + data.Rows[a][0].ToString() + "'  )  ";
                                sqlcumlesi1 += " AND ( TBLSTHAR.STOK_KODU IN (" + sorgu + "))";
                                sqlcumlesi1 += "  AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN  0 ELSE 1 END) END  )  ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END) END  )  ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                                sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                                sqlcumlesi1 += " ELSE 0 END  ) =1  ";
                                sqlcumlesi1 += " GROUP BY TBLSTHAR.STOK_KODU  ";
                            }
                            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt2, sqlcumlesi1);
                            // This uses the same HEDEF_TUR to column mapping as the first and
                            // third paths. The three copies have to change together to keep the
                            // paths consistent.
                            if (dt1.Rows[b][2].ToString() == "Net TL") { satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt2, 3); }
                            if (dt1.Rows[b][2].ToString() == "Genel TL") { satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt2, 5); }
                            if (dt1.Rows[b][2].ToString() == "Brüt TL") { satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt2, 2); }
                            if (dt1.Rows[b][2].ToString() == "Koli") { satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt2, 1); }
                            if (dt1.Rows[b][2].ToString() == "Adet") { satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt2, 0); }
                            if (dt1.Rows[b][2].ToString() == "Kg")
                            {
                                if (Netsisraporu)
                                {
                                    satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt2, 6);
                                }
                                if (Logoraporu)
                                {
                                  satis = Kutuphanem.Datatable_islem.datatable_iki_sutun_carp_alttopla(dt2, 0, 6);
                                }
                                
                            }
                        }
                        // The difference and percentage follow the first path's rules: zero satis
                        // or zero hedef gives 0 percent.
                        dt.Rows[dt.Rows.Count - 1][3] = hedef;
                        dt.Rows[dt.Rows.Count - 1][4] = satis;
                        try
                        {
                            dt.Rows[dt.Rows.Count - 1][5] = (hedef - satis);
                        }
                        catch { dt.Rows[dt.Rows.Count - 1][5] = 0; }
                        try
                        {
                            if (satis == 0)
                            {
                                dt.Rows[dt.Rows.Count - 1][6] = 0; ;
                            }
                            else
                            {
                                if (hedef == 0)
                                {
                                    dt.Rows[dt.Rows.Count - 1][6] = 0; ;
                                }
                                else
                                {
                                    dt.Rows[dt.Rows.Count - 1][6] = ((satis) / (hedef)) * 100;
                                }
                            }
                        }
                        catch { dt.Rows[dt.Rows.Count - 1][6] = 0; }
                        dt.Rows[dt.Rows.Count - 1][7] = dt1.Rows[b][2].ToString(); ;
                        // This path always stores DateTime values in columns 8 and 9, whatever the
                        // checkbox says.
                        dt.Rows[dt.Rows.Count - 1][8] = bt.Date;
                        dt.Rows[dt.Rows.Count - 1][9] = bb.Date;
                    }
                }

                // Binds dt to XtraReporthedefstyegore under DataMember "hedef", the same report
                // class the third path uses.
                XtraReporthedefstyegore xr = new XtraReporthedefstyegore();
                xr.hedefraporYazdirma1.Tables.Clear();
                xr.hedefraporYazdirma1.Tables.Add(dt);
                xr.DataMember = "hedef";
                xr.ShowRibbonPreview();
            }
            else if (radioButtonAnaTotal.Checked == true)
            {
                // In the third path, each qualifying header yields one row measured against its
                // HEDEF_TOP instead of per-salesperson detail. The header filters match the other
                // paths; SIRKETNO and TAKIPTE are appended in the other order, which gives the
                // same WHERE result. HEDEF_TOP comes back as column 5.
                string hedefcumle = "";
                DataTable dthedefler = new DataTable();
                hedefcumle = "SELECT ID,URUN_GRUP,HEDEF_TUR,TARIH_BAS,TARIH_BIT,HEDEF_TOP ";
                if (Logoraporu)
                {
                    hedefcumle += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + bittarh.ToShortDateString() + "',104) AND TARIH_BIT>=CONVERT(datetime,'" + bastarh.ToShortDateString() + "',104) )) ";
                }
                if (Netsisraporu)
                {
                    hedefcumle += " FROM " + FormMenu.SqlDatabaseName + ".DBO.REPORT_TBL_RAPORHEDEF HD WHERE ((TARIH_BAS<=CONVERT(datetime,'" + bittarh.ToShortDateString() + "',103) AND TARIH_BIT>=CONVERT(datetime,'" + bastarh.ToShortDateString() + "',103) )) ";
                }
                hedefcumle = hedefcumle + " AND SIRKETNO = '" + FormMenu.SirketNo + "' ";
                hedefcumle += " AND TAKIPTE=1 ";
                if (CheckBox_ana.Checked == true)
                {
                    if (CheckBox_diger.Checked == false)
                    {
                        hedefcumle += "AND ANA_HEDEF=1";
                    }
                }
                else
                {
                    hedefcumle += "AND ANA_HEDEF=0";
                }
                if (ComboBox_hedef_tur.SelectedIndex != 0)
                {
                    hedefcumle = hedefcumle + " AND HEDEF_TUR LIKE'" + ComboBox_hedef_tur.Text.Replace("'", "''") + "'";
                }
                // An empty header result leaves dt empty, and the report opens with no rows.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dthedefler, hedefcumle);
                // hedef ne ise 
                double hedef = 0;
                double satis = 0;
                for (int b = 0; b < dthedefler.Rows.Count; b++)
                {
                    DateTime bt = DateTime.Today;
                    DateTime bb = DateTime.Today;
                    // hedef başlangıç ve bitiş tarihleri alındı
                    try
                    {
                        bt = Convert.ToDateTime(dthedefler.Rows[b][3].ToString());
                    }
                    catch { }
                    try
                    {
                        bb = Convert.ToDateTime(dthedefler.Rows[b][4].ToString());
                    }
                    catch { }

                    dt.Rows.Add();
                    dt.Rows[dt.Rows.Count - 1][0] = dthedefler.Rows[b][1].ToString();
                    // Columns 1 and 2 both hold the fixed text "Toplamlar", since the row is not
                    // tied to a salesperson.
                    dt.Rows[dt.Rows.Count - 1][1] = "Toplamlar";
                    dt.Rows[dt.Rows.Count - 1][2] = "Toplamlar";
                    try
                    {
                        hedef = Convert.ToDouble(dthedefler.Rows[b][5].ToString());
                    }
                    catch
                    {
                        hedef = 0;
                    }
                    // hedef ne ise 
                    string sorgu = "";
                    if (Logoraporu)
                    {
                        sorgu = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dthedefler.Rows[b][1].ToString() + "'").Replace("+", "'").Replace("_XXX_", "_" + Text_sirketno1.Text + "_").Replace("!", ",");
                    }
                    if (Netsisraporu)
                    {
                        sorgu = Kutuphanem.sqlsorgularım.sqloku("cumle", FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RAPOR_URUNGRUP", "grupadi like '" + dthedefler.Rows[b][1].ToString() + "'").Replace("+", "'").Replace("!", ",");
                    }
                    if (dthedefler.Rows[b][2].ToString() == "Nokta")
                    {
                        if (Logoraporu)
                        {
                            // The Nokta call passes empty strings where the other paths pass the
                            // salesperson code.
                            satis = SellaRix.logo_rapor.nokta_sayisi_getir_firma(donemNoDenetle(Text_sirketno1.Text), donemNoDenetle(Text_donemno1.Text), "", "", "", "", "", "", bt, bb, "", "", "8,7", false, sorgu, "", "");
                        }
                        if (Netsisraporu)
                        {
                            satis = Netsis_Kutuphanesi.NetsisRaporlari.nokta_sayisi_getir_SatisFaturasi(Text_donemno1.Text, "", "", "", bt, bb, "", "", false, sorgu, "", "");
                        }
                    }
                    else
                    {
                        string sqlcumlesi1 = "";
                        // The Logoraporu company text goes through donemNoDenetle before being
                        // spliced into table names, unlike the other paths. No Convert.ToInt16 is
                        // needed because no salesman filter is built. The Netsisraporu query does
                        // not use sirkt1.
                        string sirkt1 = Logoraporu ? donemNoDenetle(Text_sirketno1.Text) : Text_sirketno1.Text;
                        string ana1 = donemNoDenetle(Text_donemno1.Text);
                        DataTable dt2 = new DataTable();
                        if (Logoraporu)
                        {
                            sqlcumlesi1 = "select ";
                            sqlcumlesi1 += "[ADET]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + sirkt1 + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + sirkt1 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + sirkt1 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                            sqlcumlesi1 += "[KOLİ]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + sirkt1 + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + sirkt1 + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CONVFACT1 FROM LG_" + sirkt1 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + sirkt1 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CONVFACT2 FROM LG_" + sirkt1 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";
                            sqlcumlesi1 += "[BRÜT TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                            sqlcumlesi1 += "[NET TUTAR]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                            sqlcumlesi1 += "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                            sqlcumlesi1 += "[GENEL TOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END , ";
                            sqlcumlesi1 += "[ADET KG]=CASE WHEN (SELECT SPECODE FROM LG_" + sirkt1 + "_ITEMS WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (SELECT TOP 1 WEIGHT FROM LG_" + sirkt1 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)ELSE (SELECT TOP 1 WEIGHT FROM LG_" + sirkt1 + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=1 AND ITEMREF=T1.STOCKREF) END ";
                            sqlcumlesi1 += "FROM LG_" + sirkt1 + "_" + ana1 + "_STLINE T1 WITH(NOLOCK) where DATE_>=CONVERT(datetime,'" + bt.ToShortDateString() + "',104)  AND DATE_<=CONVERT(datetime,'" + bb.ToShortDateString() + "',104) AND ";
                            sqlcumlesi1 += " T1.TRCODE IN(8,3) AND ";
                            // There is no SALESMANREF condition, so the sums cover every
                            // qualifying line of the product group within the header's dates.
                            sqlcumlesi1 += " STOCKREF IN (" + sorgu + ") AND ";
                            sqlcumlesi1 += "CANCELLED=0 AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND LINETYPE <>4 ORDER BY (SELECT CODE FROM LG_" + sirkt1 + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + sirkt1 + "_" + ana1 + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + sirkt1 + "_" + ana1 + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + sirkt1 + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";
                        }
                        if (Netsisraporu)
                        {
                            sqlcumlesi1 = "SELECT  ";
                            sqlcumlesi1 += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            sqlcumlesi1 += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            sqlcumlesi1 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            sqlcumlesi1 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                            sqlcumlesi1 += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                            sqlcumlesi1 += "  [Koli]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            sqlcumlesi1 += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                            sqlcumlesi1 += " (SELECT case  when ISNULL(PAYDA_1,1)=0  THEN 1 ELSE ISNULL(PAYDA_1,1) END / case when ISNULL(PAY_1,1)=0  THEN 1 ELSE ISNULL(PAY_1,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                            sqlcumlesi1 += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            sqlcumlesi1 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                            sqlcumlesi1 += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            sqlcumlesi1 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                            sqlcumlesi1 += " [KdvTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                            sqlcumlesi1 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                            sqlcumlesi1 += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            sqlcumlesi1 += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                            sqlcumlesi1 += " [3Brm]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            sqlcumlesi1 += " ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))/ ";
                            sqlcumlesi1 += " (SELECT case  when ISNULL(PAYDA2,1)=0  THEN 1 ELSE ISNULL(PAYDA2,1) END / case when ISNULL(PAY2,1)=0  THEN 1 ELSE ISNULL(PAY2,1) END  FROM TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) ";
                            sqlcumlesi1 += " FROM TBLSTHAR  WITH (NOLOCK)  ,  TBLFATUIRS  WITH (NOLOCK)  ";
                            sqlcumlesi1 += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) ";
                            sqlcumlesi1 += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                            sqlcumlesi1 += " AND (TBLFATUIRS.SUBE_KODU IN(" + ana1 + "))  ";
                            sqlcumlesi1 += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                            sqlcumlesi1 += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                            sqlcumlesi1 += " AND (TBLSTHAR.STHAR_BGTIP='F')  ";
                            sqlcumlesi1 += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO)  ";
                            sqlcumlesi1 += " AND (TBLSTHAR.STHAR_HTUR <> 'N')  ";
                            sqlcumlesi1 += " AND (TBLFATUIRS.FTIRSIP='1' OR ( TBLFATUIRS.FTIRSIP='2' AND TBLFATUIRS.TIPI IN(4,5) )) ";
                            sqlcumlesi1 += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
                            sqlcumlesi1 += " AND (TBLFATUIRS.TARIH>=CONVERT(DATETIME,'" + bt.Day.ToString() + "-" + bt.Month.ToString() + "-" + bt.Year.ToString() + "',103) AND TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + bb.Day.ToString() + "-" + bb.Month.ToString() + "-" + bb.Year.ToString() + "',103) ) ";
                            // The Netsisraporu query drops only the PLA_KODU condition and
                            // otherwise repeats the other paths' text. A change to the sign CASE
                            // or the final filter CASE has to be made in all three copies.
                            sqlcumlesi1 += " AND ( TBLSTHAR.STOK_KODU IN (" + sorgu + "))";
                            sqlcumlesi1 += "  AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT KOD_5 from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN  0 ELSE 1 END) END  )  ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "' THEN 0  WHEN '99991' THEN 0 ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END) END  )  ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                            sqlcumlesi1 += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                            sqlcumlesi1 += " ELSE 0 END  ) =1  ";
                            sqlcumlesi1 += " GROUP BY TBLSTHAR.STOK_KODU  ";
                        }
                        Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt2, sqlcumlesi1);
                        // Same column mapping as the other paths: Net TL 3, Genel TL 5, Brüt TL 2,
                        // Koli 1, Adet 0, with Kg split by source.
                        if (dthedefler.Rows[b][2].ToString() == "Net TL") { satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt2, 3); }
                        if (dthedefler.Rows[b][2].ToString() == "Genel TL") { satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt2, 5); }
                        if (dthedefler.Rows[b][2].ToString() == "Brüt TL") { satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt2, 2); }
                        if (dthedefler.Rows[b][2].ToString() == "Koli") { satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt2, 1); }
                        if (dthedefler.Rows[b][2].ToString() == "Adet") { satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt2, 0); }
                        if (dthedefler.Rows[b][2].ToString() == "Kg")
                        {
                            if (Netsisraporu)
                            {
                                satis = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt2, 6);
                            }
                            if (Logoraporu)
                            {
                                satis = Kutuphanem.Datatable_islem.datatable_iki_sutun_carp_alttopla(dt2, 0, 6);
                            }
                            
                        }
                    }
                    // The total row uses HEDEF_TOP as hedef, so HEDEF_TOP 1000 with satis 850
                    // gives 150 in column 5 and 85 in column 6.
                    dt.Rows[dt.Rows.Count - 1][3] = hedef;
                    dt.Rows[dt.Rows.Count - 1][4] = satis;
                    try
                    {
                        dt.Rows[dt.Rows.Count - 1][5] = (hedef - satis);
                    }
                    catch { dt.Rows[dt.Rows.Count - 1][5] = 0; }
                    try
                    {
                        if (satis == 0)
                        {
                            dt.Rows[dt.Rows.Count - 1][6] = 0; ;
                        }
                        else
                        {
                            if (hedef == 0)
                            {
                                dt.Rows[dt.Rows.Count - 1][6] = 0; ;
                            }
                            else
                            {
                                dt.Rows[dt.Rows.Count - 1][6] = ((satis) / (hedef)) * 100;
                            }
                        }
                    }
                    catch { dt.Rows[dt.Rows.Count - 1][6] = 0; }
                    dt.Rows[dt.Rows.Count - 1][7] = dthedefler.Rows[b][2].ToString(); ;
                    dt.Rows[dt.Rows.Count - 1][8] = bt.Date;
                    dt.Rows[dt.Rows.Count - 1][9] = bb.Date;

                }

                // The total rows go to XtraReporthedefstyegore, the same report class as the
                // second path, bound through the same "hedef" DataMember.
                XtraReporthedefstyegore xr = new XtraReporthedefstyegore();
                xr.hedefraporYazdirma1.Tables.Clear();
                xr.hedefraporYazdirma1.Tables.Add(dt);
                xr.DataMember = "hedef";
                xr.ShowRibbonPreview();
            }
        }
        #endregion
    }
}

/*
 * Builds a per-bank balance report from transaction tables whose names contain a company number
 * and a period number, and shows it in gridControl1. On load, the company, period, code range,
 * special code and report name are read from the "BankaKonsol" INI section through cr.Decrypt into
 * the public fields, the company and period lookups are filled, Raporla runs, and the stored grid
 * layout is restored. The save button writes the settings tab back to the file, stores the layout,
 * reads the same keys back into the fields and calls Raporla again. Raporla reads only the fields
 * and dateEdit1, never the settings editors directly.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Kutuphanem;
using DevExpress.Utils;

namespace LanneDex.Raporlama_Sistemi 
{
    public partial class UserControlFinansBankaDurumu2 : UserControl
    {
        /// <summary>
        /// Suffix for every INI key and for the registry layout key, so two instances with
        /// different RaporNo values keep separate settings. It must be set before Load runs to take
        /// effect.
        /// </summary>
        public string RaporNo = "Bank02";

        Kutuphanem.IniFile dosya_in = new Kutuphanem.IniFile();
        /// <summary>
        /// Each INI value passes through cr.Encrypt when written and cr.Decrypt when read, both in
        /// Load and in the save button.
        /// </summary>
        Kutuphanem._CryptoEngine cr = new Kutuphanem._CryptoEngine("CRYPTO_KEY_PLACEHOLDER");

        /// <summary>
        /// Shared state: filled by Load and by the save button, read by Raporla. When Raporla runs,
        /// SirketNo and DonemNo hold the values already passed through Sagdan, not the raw lookup
        /// values.
        /// </summary>
        public string SirketNo;
        public string DonemNo;
        public string KodBas;
        public string KodBit;
        public string OzelKodu;
        public UserControlFinansBankaDurumu2()
        {
            InitializeComponent();
        }

        private void UserControlFinansBakiye_QueryAccessibilityHelp(object sender, QueryAccessibilityHelpEventArgs e)
        {

        }

        /// <summary>
        /// Doubles single quotes so a value stays inside a quoted SQL literal, e.g. O'Brien becomes
        /// O''Brien. Null stays null, and C# concatenation then adds nothing.
        /// </summary>
        static string SqlMetni(string deger)
        {
            if (deger == null) return null;
            return deger.Replace("'", "''");
        }

        /// <summary>
        /// True only for a non-empty string made entirely of ASCII digits: "012" passes, while "",
        /// null, "-1" and "1 2" fail.
        /// </summary>
        static bool SayisalMi(string deger)
        {
            return !string.IsNullOrEmpty(deger) && deger.All(c => c >= '0' && c <= '9');
        }

        void Raporla() {
            // SirketNo and DonemNo are spliced into table names, not literals, so quoting cannot
            // protect them. If either is not all digits, the method returns before any query and
            // the grid keeps its previous data.
            if (!SayisalMi(SirketNo) || !SayisalMi(DonemNo)) return;
            string ilkgun = ""; string Sondgun = "";
            ilkgun = "01-01-"; Sondgun = "31-12-";
            // Math.Min keeps the year window inside the current year. With the load default of
            // today plus seven days, a late-December start lands in the next year, and Min pulls
            // both bounds back to this year's 1 January to 31 December.
            ilkgun = ilkgun + Math.Min(dateEdit1.DateTime.Date.Year, DateTime.Today.Date.Year).ToString();
            Sondgun = Sondgun + Math.Min(dateEdit1.DateTime.Date.Year, DateTime.Today.Date.Year).ToString();
            string XYgun;
            // Day and month are not zero-padded (5 March gives "5-3-" plus the year), and the year
            // is not clamped here. This cutoff limits rows by CAPIBLOCK_CREADEDDATE, while ilkgun
            // and Sondgun limit DATE_.
            XYgun = dateEdit1.DateTime.Date.Day.ToString() + "-" + dateEdit1.DateTime.Date.Month.ToString() + "-" + dateEdit1.DateTime.Date.Year.ToString();
            string query = "";
            query = "SELECT [Kodu]=BNCARD.CODE,";
            query += "[Banka Adı]=BNCARD.DEFINITION_,";
            // (1-SIGN)*AMOUNT adds only rows with SIGN 0: an amount of 100 with SIGN 0 contributes
            // 100, and with SIGN 1 contributes 0.
            query += "[TicariBakiye1]= (SELECT SUM((1-BTRNS.SIGN)*BTRNS.AMOUNT) FROM  ";
            query += "LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK) ";
            // The date bounds are strings spliced into CONVERT style 103, which reads them day
            // first. The year window comes from the year chosen in dateEdit1, or from today's year
            // when the chosen year is later.
            query += "WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + XYgun + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + ilkgun + "', 103)) AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + Sondgun + "', 103))) ";
            query += "AND (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) AND (BNACC.CARDTYPE = 1) AND ";
            query += "(BTRNS.CANCELLED = 0) AND (BNACC.BANKREF IN (BNCARD.LOGICALREF))),";
            // SIGN*AMOUNT is the opposite selection: it adds only SIGN 1 rows, here for
            // transaction types 4 and 12.
            query += "[TicariBakiye2]=(SELECT SUM(BTRNS.SIGN*BTRNS.AMOUNT) FROM ";
            query += "LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK) ";
            query += "WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + XYgun + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + ilkgun + "', 103)) AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + Sondgun + "', 103))) ";
            query += "AND (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 4) OR (BTRNS.TRANSTYPE = 12)) AND(BNACC.CARDTYPE = 1) AND ";
            query += "(BTRNS.CANCELLED = 0 )AND (BNACC.BANKREF IN (BNCARD.LOGICALREF))),";
            query += "[TicariBakiye3]=(SELECT SUM(BTRNS.SIGN*BTRNS.AMOUNT) FROM LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK) ";
            query += "WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + XYgun + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + ilkgun + "', 103)) AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + Sondgun + "', 103)))";
            query += "AND (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) AND(BNACC.CARDTYPE = 1) AND ";
            query += "(BTRNS.CANCELLED = 0) AND (BNACC.BANKREF IN (BNCARD.LOGICALREF))),";
            query += "[KrediBakiye1]=(SELECT ";
            // -(2*SIGN-1)*AMOUNT turns the sign flag into a direction: SIGN 0 gives +AMOUNT and
            // SIGN 1 gives -AMOUNT. So 100 in and 30 out sum to 70.
            query += "SUM(-(2*BTRNS.SIGN-1)*BTRNS.AMOUNT)";
            query += "FROM LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK) WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + XYgun + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + ilkgun + "', 103)) AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + Sondgun + "', 103))) ";
            query += "AND (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 2) OR (BTRNS.TRANSTYPE = 10)) AND (BNACC.CARDTYPE = 2) AND";
            query += "(BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF)) ),";
            query += "[KrediBakiye2]=(SELECT ";
            query += "SUM(-(2*BTRNS.SIGN-1)*BTRNS.AMOUNT)";
            query += "FROM LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK) ";
            query += "WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + XYgun + "', 103)) AND (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + XYgun + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + ilkgun + "', 103)) AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + Sondgun + "', 103))) ";
            query += "AND (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 4) OR (BTRNS.TRANSTYPE = 12)) AND (BNACC.CARDTYPE = 2)";
            query += "AND (BTRNS.CANCELLED = 0) AND (BNACC.BANKREF IN (BNCARD.LOGICALREF)) ),";
            query += "[KrediBakiye3]=(SELECT SUM(-(2*BTRNS.SIGN-1)*BTRNS.AMOUNT)";
            query += "FROM LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK)  WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + XYgun + "', 103)) AND ";
            query += "((BTRNS.DATE_ >= CONVERT(dateTime, '" + ilkgun + "', 103)) AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + Sondgun + "', 103))) AND ";
            query += "(BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)OR (BTRNS.TRANSTYPE = 3)) AND (BNACC.CARDTYPE = 2) ";
            query += "AND (BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF))),";
            // The three foreign-currency columns sum TRNET instead of AMOUNT over CARDTYPE 3
            // accounts. The total has no currency filter, while the next two restrict
            // BNACC.CURRENCY to 1 and to 20.
            query += "[DövizliTicariBakiyeToplami]=(SELECT SUM(-(2*BTRNS.SIGN-1)*BTRNS.TRNET) FROM LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) ,";
            query += "LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK)  WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + XYgun + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + ilkgun + "', 103))";
            query += "AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + Sondgun + "', 103))) AND ";
            query += "(BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) ";
            query += "AND (BNACC.CARDTYPE = 3) AND (BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF))),";
            query += "[DövizliTicariBakiyeUSD]=(SELECT SUM(-(2*BTRNS.SIGN-1)*BTRNS.TRNET) FROM LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) ,";
            query += "LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK)  WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + XYgun + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + ilkgun + "', 103))";
            query += "AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + Sondgun + "', 103))) AND ";
            query += "(BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) ";
            query += "AND (BNACC.CARDTYPE = 3) AND (BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF)) AND BNACC.CURRENCY=1),";
            query += "[DövizliTicariBakiyeEURO]=(SELECT SUM(-(2*BTRNS.SIGN-1)*BTRNS.TRNET) FROM LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) ,";
            query += "LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK)  WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + XYgun + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + ilkgun + "', 103))";
            query += "AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + Sondgun + "', 103))) AND ";
            query += "(BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) ";
            query += "AND (BNACC.CARDTYPE = 3) AND (BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF)) AND BNACC.CURRENCY=20),";
            query += "[KrediKartiHesabi]=(SELECT SUM(-(2*BTRNS.SIGN-1)*BTRNS.AMOUNT)";
            query += "FROM LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK) ";
            query += "WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + XYgun + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + ilkgun + "', 103)) AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + Sondgun + "', 103))) AND ";
            query += "(BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) AND (BNACC.CARDTYPE = 5)";
            query += "AND (BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF)) )";
            // Each subquery above is correlated to the outer BNCARD row through BNACC.BANKREF, so
            // every row returned is one bank card with ACTIVE=0 plus its eleven sums.
            query += "FROM LG_" + SirketNo + "_BNCARD BNCARD WHERE ACTIVE=0  ";

            // The code range is applied only when KodBas is non-empty. BETWEEN compares strings,
            // so with bounds "100" and "200" a code "1500" falls inside.
            if (KodBas != null) { if (KodBas != "") { query = query + " AND (CODE BETWEEN '" + SqlMetni(KodBas) + "'AND '" + SqlMetni(KodBit) + "') "; } }
            // LIKE without wildcards matches the special code exactly unless the stored value
            // itself contains % or _.
            if (OzelKodu != null) { if (OzelKodu != "") { query = query + " AND (SPECODE LIKE '" + SqlMetni(OzelKodu) + "') "; } }
            query += "ORDER BY BNCARD.CODE";
            DataTable tablo = new DataTable();
            // The result comes back with column names taken from the aliases in the SELECT, which
            // the loop below reads by name.
            Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, query);
            DataTable tablo2 = new DataTable();

            tablo2.Columns.Add("Banka Kodu");
            tablo2.Columns.Add("Banka Adı");
            // Typing the amount columns as Double lets the grid apply the numeric N2 format set
            // below, rather than showing text.
            tablo2.Columns.Add("Bakiye", Type.GetType("System.Double"));
            tablo2.Columns.Add("Kredi Bakiye", Type.GetType("System.Double"));
            tablo2.Columns.Add("Dövizli Bakiye Toplamı", Type.GetType("System.Double"));
            tablo2.Columns.Add("Dövizli Bakiye Usd", Type.GetType("System.Double"));
            tablo2.Columns.Add("Dövizli Bakiye Euro", Type.GetType("System.Double"));
            tablo2.Columns.Add("Kredi Kartı Pos", Type.GetType("System.Double"));
            foreach (DataRow dr in tablo.Rows)
            {
                String bn_kodu = dr["Kodu"].ToString();
                string bn_ismi = dr["Banka Adı"].ToString();
                double bakiye = 0;
                double krediBakiyesi = 0;
                double dovizliBakiyeToplami = 0;
                double dovizliUSD = 0;
                double dovizliEURO = 0;
                double krediPos = 0;

                try { bakiye += Convert.ToDouble(dr["TicariBakiye1"].ToString()); } catch { }
                try { bakiye -= Convert.ToDouble(dr["TicariBakiye2"].ToString()); } catch { }
                try { bakiye -= Convert.ToDouble(dr["TicariBakiye3"].ToString()); } catch { }

                // The three credit sums are added, not subtracted, because each subquery already
                // applies its own sign through -(2*SIGN-1).
                try { krediBakiyesi += Convert.ToDouble(dr["KrediBakiye1"].ToString()); } catch { }
                try { krediBakiyesi += Convert.ToDouble(dr["KrediBakiye2"].ToString()); } catch { }
                try { krediBakiyesi += Convert.ToDouble(dr["KrediBakiye3"].ToString()); } catch { }

                try { dovizliBakiyeToplami += Convert.ToDouble(dr["DövizliTicariBakiyeToplami"].ToString()); } catch { }
                try { dovizliUSD += Convert.ToDouble(dr["DövizliTicariBakiyeUSD"].ToString()); } catch { }
                try { dovizliEURO += Convert.ToDouble(dr["DövizliTicariBakiyeEURO"].ToString()); } catch { }
                try { krediPos += Convert.ToDouble(dr["KrediKartiHesabi"].ToString()); } catch { }

                tablo2.Rows.Add(bn_kodu, bn_ismi, bakiye, krediBakiyesi, dovizliBakiyeToplami, dovizliUSD, dovizliEURO, krediPos);
            }

            // Binding a new DataTable lets the view create its columns from the table's column
            // names. The format block below must therefore run after this line, once those columns
            // exist.
            gridControl1.DataSource = tablo2;

            //Currency formatında gözükmesi için
            try
            {
                gridView1.Columns["Bakiye"].DisplayFormat.FormatType = FormatType.Numeric;
                gridView1.Columns["Bakiye"].DisplayFormat.FormatString = "N2";
                gridView1.Columns["Kredi Bakiye"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns["Kredi Bakiye"].DisplayFormat.FormatString = "N2";
                gridView1.Columns["Dövizli Bakiye Toplamı"].DisplayFormat.FormatType = FormatType.Numeric;
                gridView1.Columns["Dövizli Bakiye Toplamı"].DisplayFormat.FormatString = "N2";
                gridView1.Columns["Dövizli Bakiye Usd"].DisplayFormat.FormatType = FormatType.Numeric;
                gridView1.Columns["Dövizli Bakiye Usd"].DisplayFormat.FormatString = "N2";
                gridView1.Columns["Dövizli Bakiye Euro"].DisplayFormat.FormatType = FormatType.Numeric;
                gridView1.Columns["Dövizli Bakiye Euro"].DisplayFormat.FormatString = "N2";
                gridView1.Columns["Kredi Kartı Pos"].DisplayFormat.FormatType = FormatType.Numeric;
                gridView1.Columns["Kredi Kartı Pos"].DisplayFormat.FormatString = "N2";
            }
            catch
            { }

        }
        private void UserControlFinansBakiye_Load(object sender, EventArgs e)
        {
            // The default cutoff is one week ahead, so transactions created in the coming days are
            // still counted.
            dateEdit1.DateTime = DateTime.Today.AddDays(7);

            // The path must be set before any IniReadValue call below.
            dosya_in.path = FormMenu.inifile_path;

            // Keys are the field name plus RaporNo, e.g. "Sirket" + "Bank02", all in section
            // "BankaKonsol". The save button writes the same six keys.
            SirketNo = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Sirket" + RaporNo), true, false);
            DonemNo = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Donem" + RaporNo), true, false);
            KodBas = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "KodBas" + RaporNo), true, false);
            KodBit = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "KodBit" + RaporNo), true, false);
            OzelKodu = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "OzelKodu" + RaporNo), true, false);


            // The stored report name feeds the header label, the name editor on the settings tab
            // and the control's Name, so it replaces the designer value
            // "UserControlFinansBankaDurumu".
            labelControlName.Text = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Adi" + RaporNo), true, false);
            textEditRaporadi.Text = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Adi" + RaporNo), true, false);
            this.Name = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Adi" + RaporNo), true, false);

            //Aktif şirket bölüm gridlookupedit combo doldurma
            DataTable dt = new DataTable();
            // Program type 4 reads companies from the Sirketler table. Types 1 and 2 read
            // L_CAPIPERIOD from the system database and return one row per period, so a company
            // number can appear more than once. Any other type leaves dt with no columns or rows.
            if (FormMenu.TicariProgramTuru == 4)
            {
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, "SELECT ID,SirketKodu,Adi,[Birlesmis]=SirketKodu+'-'+Adi,Yıl FROM  Sirketler ORDER BY Yıl,Adi");
            }
            else if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, "SELECT [SirketKodu]=FIRMNR,[Adi]=(SELECT NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIFIRM WHERE NR=PER.FIRMNR),[Birlesmis]=(SELECT NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIFIRM WHERE NR=PER.FIRMNR),[DonemNo]=NR,[DonemBaşlangıcı]=BEGDATE,[DonemBitisi]=ENDDATE,[Durum]= CASE WHEN ACTIVE=1 THEN 'Aktif' ELSE 'Pasif'END  FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIPERIOD PER ORDER BY FIRMNR");
            }

            // DataSource, DisplayMember and ValueMember are set before EditValue. Assigning
            // EditValue raises EditValueChanged, whose handler fills the period lookup for that
            // company, and only then is the period value assigned on the next line.
            gridLookUpEditAktifSirket.Properties.DataSource = dt;
            gridLookUpEditAktifSirket.Properties.DisplayMember = "Birlesmis";
            gridLookUpEditAktifSirket.Properties.ValueMember = "SirketKodu";
            gridLookUpEditAktifSirket.EditValue = SirketNo;
            gridLookUpEditAktifBolum.EditValue = DonemNo;

            // The lookups above received the raw stored values. Only the copies used in table
            // names are prefixed with "000" and passed to Sagdan, with 3 for the company and 2 for
            // the period.
            SirketNo = Kutuphanem.stringislem.Sagdan("000" + SirketNo, 3);
            DonemNo = Kutuphanem.stringislem.Sagdan("000" + DonemNo, 2);

            textEditCarikodBaslangic.Text = KodBas;
            textEditCarikodBitis.Text = KodBit;
            textEditCariOzelKod.Text = OzelKodu;

            // The report is built before the layout is restored, so the restored layout applies to
            // the columns created by this binding.
            Raporla();
            gridlayoutduzenle(false);
        }

        /// <summary>
        /// Reloads the period choices whenever the company changes. A null company binds an empty
        /// table, which clears the period list. Type 4 filters Bolumler by SirketKodu. Types 1 and
        /// 2 filter L_CAPIPERIOD by FIRMNR, use NR as BolumKodu, and show the company name as
        /// Birlesmis for every period.
        /// </summary>
        private void gridLookUpEditAktifSirket_EditValueChanged(object sender, EventArgs e)
        {
            DataTable dt2 = new DataTable();
            if (gridLookUpEditAktifSirket.EditValue != null)
            {
                if (FormMenu.TicariProgramTuru == 4)
                {
                    Datatable_islem.data_tablo_doldur_sql_d_source_met(dt2, "SELECT ID,BolumKodu,Adi,[Birlesmis]=BolumKodu+'-'+Adi FROM  Bolumler where SirketKodu='" + SqlMetni(gridLookUpEditAktifSirket.EditValue.ToString()) + "' ORDER BY BolumKodu ");
                }
                else if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                {
                    Datatable_islem.data_tablo_doldur_sql_d_source_met(dt2, "SELECT [Birlesmis]=(SELECT NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIFIRM WHERE NR=PER.FIRMNR),[BolumKodu]=NR,[DonemBaşlangıcı]=BEGDATE,[DonemBitisi]=ENDDATE,[Durum]= CASE WHEN ACTIVE=1 THEN 'Aktif' ELSE 'Pasif'END  FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIPERIOD PER  WHERE FIRMNR='" + SqlMetni(gridLookUpEditAktifSirket.EditValue.ToString()) + "' ORDER BY NR");
                }
            }
            gridLookUpEditAktifBolum.Properties.DataSource = dt2;
            gridLookUpEditAktifBolum.Properties.DisplayMember = "Birlesmis";
            gridLookUpEditAktifBolum.Properties.ValueMember = "BolumKodu";

        }

        private void gridLookUpEditAktifBolum_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void simpleButtonKaydet_Click(object sender, EventArgs e)
        {
            // Each editor is saved under the same key that Load reads, with the lookup values
            // stored as their ValueMember strings.
            dosya_in.IniWriteValue("BankaKonsol", "Sirket" + RaporNo, cr.Encrypt(gridLookUpEditAktifSirket.EditValue.ToString(), true));
            dosya_in.IniWriteValue("BankaKonsol", "Donem" + RaporNo, cr.Encrypt(gridLookUpEditAktifBolum.EditValue.ToString(), true));
            dosya_in.IniWriteValue("BankaKonsol", "KodBas" + RaporNo, cr.Encrypt(textEditCarikodBaslangic.Text, true));
            dosya_in.IniWriteValue("BankaKonsol", "KodBit" + RaporNo, cr.Encrypt(textEditCarikodBitis.Text, true));
            dosya_in.IniWriteValue("BankaKonsol", "OzelKodu" + RaporNo, cr.Encrypt(textEditCariOzelKod.Text, true));
            dosya_in.IniWriteValue("BankaKonsol", "Adi" + RaporNo, cr.Encrypt(textEditRaporadi.Text, true));
            // The layout is saved while the grid still shows the previous result, before Raporla
            // rebinds it.
            gridlayoutduzenle(true);




            // The fields are refilled by reading back the values just written, not from the
            // editors. Both paths therefore run Raporla on values that have made the same Encrypt
            // and Decrypt round trip. Only the header label is refreshed, not the control's Name.
            SirketNo = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Sirket" + RaporNo), true, false);
            DonemNo = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Donem" + RaporNo), true, false);
            KodBas = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "KodBas" + RaporNo), true, false);
            KodBit = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "KodBit" + RaporNo), true, false);
            OzelKodu = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "OzelKodu" + RaporNo), true, false);

            labelControlName.Text = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Adi" + RaporNo), true, false);

            // Same Sagdan step as in Load, so table names are built the same way after a save as
            // on start-up.
            SirketNo = Kutuphanem.stringislem.Sagdan("000" + SirketNo, 3);
            DonemNo = Kutuphanem.stringislem.Sagdan("000" + DonemNo, 2);

            Raporla();

        }

        /// <summary>
        /// Saves or restores the grid layout under a registry key that ends in "+" and RaporNo.
        /// Load calls it with false after the first report, and the save button calls it with true.
        /// </summary>
        void gridlayoutduzenle(bool save)
        {

            // Clearing the filter first keeps any filter out of the saved layout. Before a
            // restore, it also drops whatever filter the user had applied.
            gridView1.ActiveFilter.Clear();

            OptionsLayoutGrid optionsLayoutGrid = new OptionsLayoutGrid();
            optionsLayoutGrid.Reset();

            // Column options, appearance and layout are all stored, along with view-level data
            // settings and visual options. The same option set is used for both directions, so a
            // restore reads back exactly what a save wrote.
            optionsLayoutGrid.Columns.StoreAllOptions = true;
            optionsLayoutGrid.Columns.StoreAppearance = true;
            optionsLayoutGrid.Columns.StoreLayout = true;

            optionsLayoutGrid.StoreAllOptions = true;
            optionsLayoutGrid.StoreAppearance = true;
            optionsLayoutGrid.StoreDataSettings = true;
            optionsLayoutGrid.StoreVisualOptions = true;

            string rr;
            rr = @"HKEY_CURRENT_USER\Software\EvroRel\RaporlamaSistemi\GridReportLayout\BankaKonsol" + "+" + RaporNo;

            if (save)
                gridView1.SaveLayoutToRegistry(rr, optionsLayoutGrid);
            else
                gridView1.RestoreLayoutFromRegistry(rr, optionsLayoutGrid);
        }
    }
}

/*
 * Shows a per-bank balance report from accounting tables whose names are built from a company
 * number and a period number. On Load, the saved settings (company, period, code range,
 * special-code pattern, report name) are read from an INI file and decrypted into the public
 * string fields, and the company and period lookups are filled. The company and period values are
 * then passed through Sagdan at widths 3 and 2, Raporla runs, and the grid layout is restored from
 * the registry. Raporla builds one SQL query with a correlated subquery per balance kind, folds
 * each result row into a typed table in C#, and binds it to the grid. The save button writes the
 * editors back to the INI file, saves the grid layout, re-reads and re-pads the fields, and reruns
 * Raporla.
 */
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Kutuphanem;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class UserControlFinansBankaDurumu3 : UserControl
    {
        public UserControlFinansBankaDurumu3()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Suffix for every INI key and for the registry layout key, so each report variant keeps
        /// its own settings and column layout.
        /// </summary>
        public string RaporNo = "Bank03";
        /// <summary>
        /// Shared state between Load, the save button and Raporla: filled from the INI file, never
        /// read back from the editors directly. SirketNo and DonemNo are spliced into table names,
        /// so Raporla checks them before use.
        /// </summary>
        public string SirketNo, DonemNo, KodBas, KodBit, OzelKodu;
        IniFile dosya_in = new IniFile();
        _CryptoEngine cr = new _CryptoEngine("CRYPTO_KEY_PLACEHOLDER");

        private void UserControlFinansBakiye_QueryAccessibilityHelp(object sender, QueryAccessibilityHelpEventArgs e)
        {

        }
        /// <summary>
        /// True only for a non-empty string made entirely of ASCII digits: "012" gives true, while
        /// "", "-1", "1a" and null all give false.
        /// </summary>
        private static bool SayisalMi(string deger)
        {
            if (string.IsNullOrEmpty(deger)) return false;
            foreach (char c in deger)
            {
                if (c < '0' || c > '9') return false;
            }
            return true;
        }
        private void Raporla()
        {
            // If either value is not all digits, the method returns without querying and the grid
            // keeps whatever table it was last bound to.
            if (!SayisalMi(this.SirketNo) || !SayisalMi(this.DonemNo))
            {
                return;
            }

            // tar1 and tar2 span the calendar year picked in dateEdit1, or the current year when
            // the picked year is later. tar3 is the picked day itself.
            string tar1, tar2, tar3;
            tar1 = "01-01-" + Math.Min(dateEdit1.DateTime.Year, DateTime.Today.Date.Year).ToString();
            tar2 = "31-12-" + Math.Min(dateEdit1.DateTime.Year, DateTime.Today.Date.Year).ToString();
            // tar3 is built day first with no zero padding, matching the day-first order that
            // style 103 in the CONVERT calls reads. When the picked year is later than the current
            // year, the year window from tar1 and tar2 is the current one while tar3 still holds
            // the picked day.
            tar3 = dateEdit1.DateTime.Day.ToString() + "-" + dateEdit1.DateTime.Month.ToString() + "-" + dateEdit1.DateTime.Year.ToString();

            string sorgu = "";
            DataTable dt_hesapozeti = new DataTable();
            DataTable table_sasb = new DataTable();
            // Every subquery applies the same window: lines whose DATE_ lies between tar1 and tar2
            // and whose CAPIBLOCK_CREADEDDATE is on or before tar3, with CANCELLED = 0. The
            // subqueries differ only in TRANSTYPE, CARDTYPE, currency and the signed expression
            // summed.
            sorgu = "SELECT [Kodu]=BNCARD.CODE,";
            // (1-SIGN)*AMOUNT counts AMOUNT when SIGN is 0 and nothing when SIGN is 1, so
            // TicariBakiye1 sums only one direction of lines.
            sorgu = sorgu + "[Banka Adı]=BNCARD.DEFINITION_," +
                "[TicariBakiye1]= (SELECT SUM((1-BTRNS.SIGN)*BTRNS.AMOUNT) FROM  ";
            sorgu = sorgu + "LG_" + this.SirketNo + "_" + this.DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + this.SirketNo + "_BANKACC BNACC WITH(NOLOCK) " +
               "WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + tar3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + tar1 + "', 103)) " +
               "AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + tar2 + "', 103))) ";
            sorgu = sorgu + "AND (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) AND (BNACC.CARDTYPE = 1) AND " +
                "(BTRNS.CANCELLED = 0) AND (BNACC.BANKREF IN (BNCARD.LOGICALREF))),";
            sorgu = sorgu + "[TicariBakiye2]=(SELECT SUM(BTRNS.SIGN*BTRNS.AMOUNT) FROM " +
                "LG_" + this.SirketNo + "_" + this.DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + this.SirketNo + "_BANKACC BNACC WITH(NOLOCK) " +
                "WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + tar3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + tar1 + "', 103)) " +
                "AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + tar2 + "', 103))) ";
            sorgu = sorgu + "AND (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 4) OR (BTRNS.TRANSTYPE = 12)) AND(BNACC.CARDTYPE = 1) AND " +
                "(BTRNS.CANCELLED = 0 )AND (BNACC.BANKREF IN (BNCARD.LOGICALREF))),";

            // TicariBakiye3 uses the same filters as TicariBakiye1 but sums SIGN*AMOUNT, and the
            // C# loop subtracts it. For example, TicariBakiye1 = 100, TicariBakiye2 = 30 and
            // TicariBakiye3 = 20 give Bakiye = 50.
            sorgu = sorgu + "[TicariBakiye3]=(SELECT SUM(BTRNS.SIGN*BTRNS.AMOUNT) FROM LG_" + this.SirketNo + "_" + this.DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , " +
                "LG_" + this.SirketNo + "_BANKACC BNACC WITH(NOLOCK) " +
            "WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + tar3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + tar1 + "', 103)) " +
                "AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + tar2 + "', 103)))" +
            "AND (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) AND(BNACC.CARDTYPE = 1) AND " +
                "(BTRNS.CANCELLED = 0) AND (BNACC.BANKREF IN (BNCARD.LOGICALREF))),";

            // -(2*SIGN-1)*AMOUNT turns SIGN 0 into +AMOUNT and SIGN 1 into -AMOUNT, so these sums
            // are net balances.
            sorgu = sorgu + "[KrediBakiye1]=(SELECT " +
                "SUM(-(2*BTRNS.SIGN-1)*BTRNS.AMOUNT)";
            sorgu = sorgu + "FROM LG_" + this.SirketNo + "_" + this.DonemNo + @"_BNFLINE BTRNS WITH(NOLOCK) , LG_" + this.SirketNo + "_BANKACC BNACC WITH(NOLOCK) " +
               "WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + tar3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + tar1 + "', 103)) " +
               "AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + tar2 + "', 103))) ";
            sorgu = sorgu + "AND (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 2) OR (BTRNS.TRANSTYPE = 10)) AND (BNACC.CARDTYPE = 2) AND" +
                "(BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF)) ),";
            sorgu = sorgu + "[KrediBakiye2]=(SELECT " +
                "SUM(-(2*BTRNS.SIGN-1)*BTRNS.AMOUNT)";
            sorgu = sorgu + "FROM LG_" + this.SirketNo + "_" + this.DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + this.SirketNo + "_BANKACC BNACC WITH(NOLOCK) " +
                "WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + tar3 + "', 103)) AND " +
                "(BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + tar3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + tar1 + "', 103)) " +
                "AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + tar2 + "', 103))) ";
            sorgu = sorgu + "AND (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 4) OR (BTRNS.TRANSTYPE = 12)) AND (BNACC.CARDTYPE = 2)" +
                "AND (BTRNS.CANCELLED = 0) AND (BNACC.BANKREF IN (BNCARD.LOGICALREF)) ),";
            sorgu = sorgu + "[KrediBakiye3]=(SELECT SUM(-(2*BTRNS.SIGN-1)*BTRNS.AMOUNT)";
            sorgu = sorgu + "FROM LG_" + this.SirketNo + "_" + this.DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + this.SirketNo + "_BANKACC BNACC WITH(NOLOCK) " +
                " WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + tar3 + "', 103)) AND " +
                "((BTRNS.DATE_ >= CONVERT(dateTime, '" + tar1 + "', 103)) AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + tar2 + "', 103))) AND " +
                "(BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)OR (BTRNS.TRANSTYPE = 3)) AND (BNACC.CARDTYPE = 2) " +
                "AND (BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF))),";
            // The three CARDTYPE = 3 columns sum TRNET instead of AMOUNT. The USD and EURO
            // variants narrow the total column by BNACC.CURRENCY.
            sorgu = sorgu + "[DövizliTicariBakiyeToplami]=(SELECT SUM(-(2*BTRNS.SIGN-1)*BTRNS.TRNET) FROM LG_" + this.SirketNo + "_" + this.DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) ," +
                "LG_" + this.SirketNo + "_BANKACC BNACC WITH(NOLOCK) " +
                " WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + tar3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + tar1 + "', 103))" +
                "AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + tar2 + "', 103))) AND " +
                "(BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) " +
                "AND (BNACC.CARDTYPE = 3) AND (BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF))),";
            sorgu = sorgu + "[DövizliTicariBakiyeUSD]=(SELECT SUM(-(2*BTRNS.SIGN-1)*BTRNS.TRNET) FROM LG_" + this.SirketNo + "_" + this.DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) ," +
                "LG_" + this.SirketNo + "_BANKACC BNACC WITH(NOLOCK) " +
                " WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + tar3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + tar1 + "', 103))" +
                "AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + tar2 + "', 103))) AND " +
                "(BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) " +
                "AND (BNACC.CARDTYPE = 3) AND (BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF)) AND BNACC.CURRENCY=1),";
            sorgu = sorgu + "[DövizliTicariBakiyeEURO]=(SELECT SUM(-(2*BTRNS.SIGN-1)*BTRNS.TRNET) FROM LG_" + this.SirketNo + "_" + this.DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) ," +
                "LG_" + this.SirketNo + "_BANKACC BNACC WITH(NOLOCK) " +
                " WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + tar3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + tar1 + "', 103))" +
                "AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + tar2 + "', 103))) AND " +
                "(BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) " +
                "AND (BNACC.CARDTYPE = 3) AND (BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF)) AND BNACC.CURRENCY=20),";
            sorgu = sorgu + "[KrediKartiHesabi]=(SELECT SUM(-(2*BTRNS.SIGN-1)*BTRNS.AMOUNT)";
            sorgu = sorgu + "FROM LG_" + this.SirketNo + "_" + this.DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + this.SirketNo + "_BANKACC BNACC WITH(NOLOCK) " +
            "WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + tar3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + tar1 + "', 103))" +
            " AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + tar2 + "', 103))) AND " +
            "(BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) AND (BNACC.CARDTYPE = 5)" +
            "AND (BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF)) )";
            // The outer query yields one row per BNCARD with ACTIVE = 0. Each subquery is tied to
            // that row through BNACC.BANKREF, so every bank gets its own sums. A bank with no
            // matching lines gets NULL sums rather than zero.
            sorgu = sorgu + "FROM LG_" + this.SirketNo + "_BNCARD BNCARD WHERE ACTIVE=0  ";



            // The code range is applied only when KodBas is non-empty. A null KodBit becomes '',
            // so a non-empty start with an empty end makes BETWEEN match no codes. Doubling the
            // apostrophes keeps a code containing a quote inside one SQL literal.
            if (KodBas != null)
            {
                if (KodBas != "")
                {
                    sorgu = sorgu + " AND (CODE BETWEEN '" + KodBas.Replace("'", "''") + "'AND" + " " + "'" + (KodBit ?? "").Replace("'", "''") + "') ";
                }
            }
            // LIKE treats % and _ in the special code as wildcards. A value without them matches
            // SPECODE exactly.
            if (OzelKodu != null)
            {
                if (OzelKodu != "")
                {
                    sorgu = sorgu + " AND (SPECODE LIKE '" + OzelKodu.Replace("'", "''") + "') ";
                }
            }

            // Filters must be appended before this ORDER BY. Each fragment starts with a space so
            // tokens do not run together.
            sorgu = sorgu + "ORDER BY BNCARD.CODE" + "";
            dt_hesapozeti = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_hesapozeti, sorgu);

            // Typed double columns let the grid sort and total the balances numerically and apply
            // the N2 format below. The two leading columns stay strings.
            table_sasb = new DataTable();
            table_sasb.Columns.Add("Banka Kodu");
            table_sasb.Columns.Add("Banka Adı");
            table_sasb.Columns.Add("Bakiye", System.Type.GetType("System.Double"));
            table_sasb.Columns.Add("Kredi Bakiye", System.Type.GetType("System.Double"));
            table_sasb.Columns.Add("Dövizli Bakiye Toplamı", System.Type.GetType("System.Double"));
            table_sasb.Columns.Add("Dövizli Bakiye Usd", System.Type.GetType("System.Double"));
            table_sasb.Columns.Add("Dövizli Bakiye Euro", System.Type.GetType("System.Double"));
            table_sasb.Columns.Add("Kredi Kartı Pos", System.Type.GetType("System.Double"));
            // Each query row becomes one output row. Bakiye is TicariBakiye1 minus the other two
            // Ticari sums, and KrediBakiye adds its three parts.
            foreach (DataRow item in dt_hesapozeti.Rows)
            {
                string BankaKodu = item["Kodu"].ToString();
                string BankaAdi = item["Banka Adı"].ToString();
                double Bakiye = 0;
                double KrediBakiye = 0;
                double DovizliBakiyeToplam = 0;
                double DovizliBakiyeUsd = 0;
                double DovizliBakiyeEuro = 0;
                double KrediKartiPos = 0;
                try { Bakiye += Convert.ToDouble(item["TicariBakiye1"].ToString()); } catch { }
                try { Bakiye -= Convert.ToDouble(item["TicariBakiye2"].ToString()); } catch { }
                try { Bakiye -= Convert.ToDouble(item["TicariBakiye3"].ToString()); } catch { }
                try { KrediBakiye += Convert.ToDouble(item["KrediBakiye1"].ToString()); } catch { }
                try { KrediBakiye += Convert.ToDouble(item["KrediBakiye2"].ToString()); } catch { }
                try { KrediBakiye += Convert.ToDouble(item["KrediBakiye3"].ToString()); } catch { }
                try { DovizliBakiyeToplam += Convert.ToDouble(item["DövizliTicariBakiyeToplami"].ToString()); } catch { }
                try { DovizliBakiyeUsd += Convert.ToDouble(item["DövizliTicariBakiyeUSD"].ToString()); } catch { }
                try { DovizliBakiyeEuro += Convert.ToDouble(item["DövizliTicariBakiyeEURO"].ToString()); } catch { }
                try { KrediKartiPos += Convert.ToDouble(item["KrediKartiHesabi"].ToString()); } catch { }


                table_sasb.Rows.Add(BankaKodu, BankaAdi, Bakiye, KrediBakiye, DovizliBakiyeToplam, DovizliBakiyeUsd, DovizliBakiyeEuro, KrediKartiPos);
            }

            // Binding replaces the previous report table on every run.
            gridControl1.DataSource = table_sasb;
            // Columns are looked up by caption text. The empty catch swallows the error if a named
            // column is not present in the view, leaving the remaining formats unset.
            try
            {
                gridView1.Columns["Bakiye"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns["Bakiye"].DisplayFormat.FormatString = "N2";
                gridView1.Columns["Kredi Bakiye"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns["Kredi Bakiye"].DisplayFormat.FormatString = "N2";
                gridView1.Columns["Dövizli Bakiye Toplamı"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns["Dövizli Bakiye Toplamı"].DisplayFormat.FormatString = "N2";
                gridView1.Columns["Dövizli Bakiye Usd"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns["Dövizli Bakiye Usd"].DisplayFormat.FormatString = "N2";
                gridView1.Columns["Dövizli Bakiye Euro"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns["Dövizli Bakiye Euro"].DisplayFormat.FormatString = "N2";
                gridView1.Columns["Kredi Kartı Pos"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridView1.Columns["Kredi Kartı Pos"].DisplayFormat.FormatString = "N2";

            }
            catch { }





        }

        private void UserControlFinansBakiye_Load(object sender, EventArgs e)
        {
            // A week ahead is the default for tar3, so lines created up to seven days past today
            // are included on the first run.
            dateEdit1.DateTime = DateTime.Today.AddDays(7);

            // The INI path must be set before any read here or any write in the save handler.
            dosya_in.path = FormMenu.inifile_path;
            SirketNo = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Sirket" + RaporNo), true);
            DonemNo = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Donem" + RaporNo), true);
            KodBas = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "KodBas" + RaporNo), true);
            KodBit = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "KodBit" + RaporNo), true);
            OzelKodu = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "OzelKodu" + RaporNo), true);
            labelControlName.Text = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Adi" + RaporNo), true);
            textEditRaporadi.Text = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Adi" + RaporNo), true);
            this.Name= cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Adi" + RaporNo), true);
            #region Şirket Listele-Gridlookedit
            DataTable table_sicil = new DataTable();
            // TicariProgramTuru 4 reads companies from a Sirketler table. Values 1 and 2 read
            // company and period rows from the system database, exposing FIRMNR as SirketKodu. Any
            // other value leaves the lookup with an empty table.
            if (FormMenu.TicariProgramTuru == 4)
            {
                Datatable_islem.data_tablo_doldur_sql_d_source_met(table_sicil, "SELECT ID,SirketKodu,Adi,[Birlesmis]=SirketKodu+'-'+Adi,Yıl " +
                    "FROM  Sirketler ORDER BY Yıl,Adi");
            }
            else if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                Datatable_islem.data_tablo_doldur_sql_d_source_met(table_sicil, "SELECT [SirketKodu]=FIRMNR,[Adi]=" +
                    "(SELECT NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIFIRM WHERE NR=PER.FIRMNR),[Birlesmis]=" +
                    "(SELECT NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIFIRM WHERE NR=PER.FIRMNR),[DonemNo]=NR," +
                    "[DonemBaşlangıcı]=BEGDATE,[DonemBitisi]=ENDDATE,[Durum]= " +
                    "CASE WHEN ACTIVE=1 THEN 'Aktif' ELSE 'Pasif'END  " +
                    "FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIPERIOD PER " +
                    "ORDER BY FIRMNR");
            }
            gridLookUpEditAktifSirket.Properties.DataSource = table_sicil;
            gridLookUpEditAktifSirket.Properties.DisplayMember = "Birlesmis";
            gridLookUpEditAktifSirket.Properties.ValueMember = "SirketKodu";
            #endregion
            #region Bölüm Listele-Gridlookedit
            // Setting the company value fires gridLookUpEditAktifSirket_EditValueChanged, which
            // fills the period lookup before the next line sets its value. Both editors get the
            // unpadded values; only the fields are padded afterwards for table names.
            gridLookUpEditAktifSirket.EditValue = SirketNo;
            gridLookUpEditAktifBolum.EditValue = DonemNo;
            SirketNo = stringislem.Sagdan("000" + SirketNo, 3);
            DonemNo = stringislem.Sagdan("000" + DonemNo, 2);
            #endregion
            textEditCarikodBaslangic.Text = KodBas;
            textEditCarikodBitis.Text = KodBit;
            textEditCariOzelKod.Text = OzelKodu;
            // Raporla runs before the layout restore so the grid already has its columns when the
            // saved layout is applied to them.
            Raporla();
            gridlayoutduzenle(false);
        }

        /// <summary>
        /// Rebuilds the period lookup for the chosen company. It also fires from Load when the
        /// company value is assigned.
        /// </summary>
        private void gridLookUpEditAktifSirket_EditValueChanged(object sender, EventArgs e)
        {
            DataTable table_sicil = new DataTable();
            // Only an all-digit company value is spliced unquoted into the WHERE clause. A null or
            // non-numeric value binds an empty table, which clears the period list.
            if (gridLookUpEditAktifSirket.EditValue != null && SayisalMi(gridLookUpEditAktifSirket.EditValue.ToString()))
            {
                if (FormMenu.TicariProgramTuru == 4)
                {
                    Datatable_islem.data_tablo_doldur_sql_d_source_met(table_sicil, "SELECT ID,BolumKodu,Adi,[Birlesmis]=BolumKodu+'-'+Adi " +
                        "FROM  Bolumler where SirketKodu=" + gridLookUpEditAktifSirket.EditValue.ToString() + " ORDER BY BolumKodu ");
                }
                else if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                {
                    // For program types 1 and 2 the period number NR is exposed as BolumKodu, so
                    // the same ValueMember works for both sources.
                    Datatable_islem.data_tablo_doldur_sql_d_source_met(table_sicil, "SELECT [Birlesmis]=" +
                        "(SELECT NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIFIRM WHERE NR=PER.FIRMNR),[BolumKodu]=NR," +
                        "[DonemBaşlangıcı]=BEGDATE,[DonemBitisi]=ENDDATE,[Durum]= " +
                        "CASE WHEN ACTIVE=1 THEN 'Aktif' ELSE 'Pasif'END  " +
                        "FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIPERIOD PER" +
                        "  WHERE FIRMNR=" + gridLookUpEditAktifSirket.EditValue.ToString() + "" +
                        "ORDER BY NR");
                }
            }
            gridLookUpEditAktifBolum.Properties.DataSource = table_sicil;
            gridLookUpEditAktifBolum.Properties.DisplayMember = "Birlesmis";
            gridLookUpEditAktifBolum.Properties.ValueMember = "BolumKodu";
        }

        private void gridLookUpEditAktifBolum_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the six editor values encrypted under RaporNo-suffixed keys, then reads them
        /// back. The fields therefore hold exactly what was stored, decrypted and padded as in
        /// Load.
        /// </summary>
        private void simpleButtonKaydet_Click(object sender, EventArgs e)
        {
            dosya_in.IniWriteValue("BankaKonsol", "Sirket" + RaporNo, cr.Encrypt(gridLookUpEditAktifSirket.EditValue.ToString(), true));
            dosya_in.IniWriteValue("BankaKonsol", "Donem" + RaporNo, cr.Encrypt(gridLookUpEditAktifBolum.EditValue.ToString(), true));
            dosya_in.IniWriteValue("BankaKonsol", "KodBas" + RaporNo, cr.Encrypt(textEditCarikodBaslangic.Text, true));
            dosya_in.IniWriteValue("BankaKonsol", "KodBit" + RaporNo, cr.Encrypt(textEditCarikodBitis.Text, true));
            dosya_in.IniWriteValue("BankaKonsol", "OzelKodu" + RaporNo, cr.Encrypt(textEditCariOzelKod.Text, true));
            dosya_in.IniWriteValue("BankaKonsol", "Adi" + RaporNo, cr.Encrypt(textEditRaporadi.Text, true));
            // The layout is saved before Raporla rebinds the grid, so the user's current column
            // arrangement is what gets stored.
            gridlayoutduzenle(true);

            SirketNo = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Sirket" + RaporNo), true);
            DonemNo = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Donem" + RaporNo), true);
            KodBas = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "KodBas" + RaporNo), true);
            KodBit = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "KodBit" + RaporNo), true);
            OzelKodu = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "OzelKodu" + RaporNo), true);
            // Only the header label is refreshed from the stored name. textEditRaporadi and the
            // control's Name are set only in Load.
            labelControlName.Text = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Adi" + RaporNo), true);
            SirketNo = stringislem.Sagdan("000" + SirketNo, 3);
            DonemNo = stringislem.Sagdan("000" + DonemNo, 2);
            Raporla();
        }
        /// <summary>
        /// Saves (true) or restores (false) the grid layout under a registry key ending in "+" plus
        /// RaporNo, storing appearance, layout, data and visual options.
        /// </summary>
        private void gridlayoutduzenle(bool save)
        {
            // Clearing the active filter first keeps auto-filter row criteria out of a saved
            // layout and starts a restore from an unfiltered view.
            gridView1.ActiveFilter.Clear();

            OptionsLayoutGrid optionsLayoutGrid = new OptionsLayoutGrid();
            optionsLayoutGrid.Reset();
            optionsLayoutGrid.Columns.StoreAllOptions = true;
            optionsLayoutGrid.Columns.StoreAppearance = true;
            optionsLayoutGrid.Columns.StoreLayout = true;
            optionsLayoutGrid.StoreAllOptions = true;
            optionsLayoutGrid.StoreAppearance = true;
            optionsLayoutGrid.StoreDataSettings = true;
            optionsLayoutGrid.StoreVisualOptions = true;
            if (save)
            {
                gridView1.SaveLayoutToRegistry(@"HKEY_CURRENT_USER\Software\EvroRel\RaporlamaSistemi\GridReportLayout\BankaKonsol" + "+" + RaporNo, optionsLayoutGrid);
            }
            else
            {
                gridView1.RestoreLayoutFromRegistry(@"HKEY_CURRENT_USER\Software\EvroRel\RaporlamaSistemi\GridReportLayout\BankaKonsol" + "+" + RaporNo, optionsLayoutGrid);
            }
        }
    }
}

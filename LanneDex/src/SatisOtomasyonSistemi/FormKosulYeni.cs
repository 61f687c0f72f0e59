/*
 * Edits one sales condition. The header row (code, name, date range, application mode) lives in
 * ST_TABLO_SATISKOSUL, the per-product discounts in ST_TABLO_SATISKOSULDETAY, and two customer
 * lists in their own tables. The caller sets gelenkosulid and gelenkopya, then Load reads the
 * header and customer lists and, in copy mode, clones the condition before editing starts.
 * Discount cells are written to the database one product at a time through kosulEkleguncelle as
 * soon as a cell is left, while the header and both customer lists are written only by the Kaydet
 * button, which then closes the form. Every query branches on FormMenu.TicariProgramTuru: types 1
 * and 2 read LG_ tables and key products by LOGICALREF, and the other types read TBLSTSABIT and
 * TBLCASABIT and key products by code. The form joins the clipboard viewer chain in Load and
 * leaves it in FormClosing, and the print and clash-check buttons fill hidden DevExpress grids
 * only to open their print previews.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace LanneDex.SatisOtomasyonSistemi
{
	public class FormKosulYeni : XtraForm
	{
		/// <summary>
		/// Set by the caller before showing the form. 0 means a new condition that has not been
		/// saved yet.
		/// </summary>
		public int gelenkosulid;

		/// <summary>
		/// When set together with an existing ID, Load saves a copy of the condition and continues
		/// on the copy.
		/// </summary>
		public bool gelenkopya;

		/// <summary>
		/// The next window in the clipboard viewer chain. It is returned by SetClipboardViewer and
		/// updated when that window leaves the chain.
		/// </summary>
		private IntPtr SonrakiClipboardOgesi;

		/// <summary>
		/// Holds the text most recently read from the clipboard by ClipboardOku or
		/// ClipboardOkuHaricCariler; each paste overwrites it.
		/// </summary>
		private string Sonclipboarddegeri;

		private SplitContainer splitContainer1;

		private SplitContainer splitContainer2;

		private SplitContainer splitContainer3;

		private GroupControl groupControl1;

		private GroupControl groupControl2;

		private GroupControl groupControl3;

		/// <summary>
		/// Product discount grid. Every handler addresses its cells by index, so the column order
		/// built in InitializeComponent must match the select list in KosullariListele.
		/// </summary>
		private DataGridView dataGridMalzemeIskonto;

		/// <summary>
		/// Group list filled by gruplarilistele with two columns: a hidden code in column 0, which
		/// KosullariListele uses as its filter, and the description in column 1.
		/// </summary>
		private DataGridView dataGridViewMalzemeGrup;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

		internal DateTimePicker DateTimePick_bittarih;

		internal DateTimePicker DateTimePick_bastarih;

		internal Label Label3;

		internal TextBox textBoxadi;

		internal TextBox TextBoxkod;

		internal Label Label1;

		/// <summary>
		/// Its selected index chooses which item field gruplarilistele groups by and which field
		/// KosullariListele filters on. Load replaces its items with four options for program types
		/// other than 1 and 2.
		/// </summary>
		internal ComboBox ComboGrupTuru;

		internal Label Label2;

		private PanelControl panelControl1;

		private Button buttonKaydet;

		/// <summary>
		/// When checked, the discount grid lists only the products that already have a detail row
		/// for this condition.
		/// </summary>
		private CheckBox checkBox1;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem seçiliSatırlardakiİskontolarıTemizleToolStripMenuItem;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private TabPage tabPage2;

		/// <summary>
		/// Customers the condition is limited to. Column 0 is the code and column 1 is the name
		/// filled by lookup. Any non-null code makes the header's CARIYEOZEL 1.
		/// </summary>
		private DataGridView dataGridViewCariHesaplar;

		/// <summary>
		/// Customers excluded from the condition. Code, name and six checkbox columns, saved as
		/// ISK1-ISK6 flags in ST_TABLO_SATISKOSULHARICCARILER.
		/// </summary>
		private DataGridView dataGridViewHaricTutulacakCariler;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;

		/// <summary>
		/// First of the six flag columns Column10-Column15. Their true and false values are the
		/// strings "1" and "0", which is also the form Load reads back from the database.
		/// </summary>
		private DataGridViewCheckBoxColumn Column10;

		private DataGridViewCheckBoxColumn Column11;

		private DataGridViewCheckBoxColumn Column12;

		private DataGridViewCheckBoxColumn Column13;

		private DataGridViewCheckBoxColumn Column14;

		private DataGridViewCheckBoxColumn Column15;

		private ContextMenuStrip contextMenuStripcaricikar;

		private ToolStripMenuItem cariÇıkarToolStripMenuItem;

		private ContextMenuStrip contextMenuStripHaricCariCikar;

		private ToolStripMenuItem toolStripMenuItem1;

		/// <summary>
		/// Four application modes. The selected index plus 1 is stored in UYGULAMASEKLI.
		/// </summary>
		internal ComboBox comboBoxUygulamaSekli;

		internal Label label4;

		private FormAssistant formAssistant1;

		private ToolStripMenuItem seçiliSatırdakiİskontoyuGruptakiTümÜrünlereUygulaToolStripMenuItem;

		/// <summary>
		/// Hidden grid used only as the data source for the discount print preview.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gridControlTempyazici;

		/// <summary>
		/// View of the hidden print grid. simpleButtonyazdir_Click sets its numeric column formats
		/// each time it prints.
		/// </summary>
		private GridView gridView1;

		private SimpleButton simpleButtonyazdir;

		private SimpleButton simpleButtonCakismaKontrol;

		/// <summary>
		/// Hidden grid used only as the data source for the clash report preview.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gridControlTempyazici2;

		/// <summary>
		/// View of the hidden clash grid. It is best-fitted before each preview.
		/// </summary>
		private GridView gridView2;

		/// <summary>
		/// Discount column 0: the detail row ID. It stays null for a product without a detail row,
		/// and the clash check uses that to skip the row.
		/// </summary>
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		/// <summary>
		/// Discount column 1: the product LOGICALREF for program types 1 and 2, and 0 for the
		/// others.
		/// </summary>
		private DataGridViewTextBoxColumn Column9;

		/// <summary>
		/// Discount column 2: the product code. kosulEkleguncelle returns without saving if it
		/// cannot be read.
		/// </summary>
		private DataGridViewTextBoxColumn Column7;

		/// <summary>
		/// Discount column 3: the product name.
		/// </summary>
		private DataGridViewTextBoxColumn Column8;

		/// <summary>
		/// Discount columns 4-9 are Column1 to Column6, which hold ISK1 to ISK6.
		/// </summary>
		private DataGridViewTextBoxColumn Column1;

		private DataGridViewTextBoxColumn Column2;

		private DataGridViewTextBoxColumn Column3;

		private DataGridViewTextBoxColumn Column4;

		private DataGridViewTextBoxColumn Column5;

		private DataGridViewTextBoxColumn Column6;

		/// <summary>
		/// Discount column 10: the read-only sale price. It is shown and printed but never saved.
		/// </summary>
		private DataGridViewTextBoxColumn Column16;

		/// <summary>
		/// Discount column 11: the minimum (ALTSINIR). It is shown without decimals, and
		/// kosulEkleguncelle saves it only when at least one discount is non-zero.
		/// </summary>
		private DataGridViewTextBoxColumn Column17;

		/// <summary>
		/// Owns the three context menus created with it. Dispose releases it.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Builds the controls only. Loading data waits for Load, so the caller sets gelenkosulid
		/// and gelenkopya between construction and showing the form.
		/// </summary>
		public FormKosulYeni()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Inserts the header when gelenkosulid is 0, otherwise updates it. Returns the condition
		/// ID as a string: the new identity after an insert, or the current ID after an update.
		/// </summary>
		private string AnaBilgiKaydet()
		{
			// CARIYEOZEL becomes 1 when at least one customer code is entered. The clash check
			// uses it to tell customer-specific conditions from general ones.
			int num = 0;
			// The loop also visits the new-row placeholder; its code cell is null, so it does not
			// count as a customer.
			for (int i = 0; i < dataGridViewCariHesaplar.Rows.Count; i++)
			{
				if (dataGridViewCariHesaplar.Rows[i].Cells[0].Value != null)
				{
					num = 1;
				}
			}
			// A zero ID takes the insert path. Load's copy mode relies on this by resetting
			// gelenkosulid to 0 just before calling this method.
			if (gelenkosulid == 0)
			{
				// A first save re-enables the group grid that Load disabled for a new condition.
				dataGridViewMalzemeGrup.Enabled = true;
				// gelenkosulid itself is not changed here. Only the copy path in Load assigns it
				// from the returned string.
				SqlCommand sqlCommand = new SqlCommand();
				sqlCommand.CommandText = "INSERT INTO " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSUL (KOD,ADI,BASLANGICTARIHI,BITISTARIHI,CARIKOD,CARIIKISKI,CARIYEOZEL,ONAY,UYGULAMASEKLI,OZETTANIM) VALUES(@P1,@P2,@P3,@P4,@P5,@P6,@P7,@P8,@P9,@P10) ";
				sqlCommand.Parameters.Add("@P1", SqlDbType.VarChar).Value = TextBoxkod.Text;
				sqlCommand.Parameters.Add("@P2", SqlDbType.VarChar).Value = textBoxadi.Text;
				sqlCommand.Parameters.Add("@P3", SqlDbType.DateTime).Value = DateTimePick_bastarih.Value.Date;
				sqlCommand.Parameters.Add("@P4", SqlDbType.DateTime).Value = DateTimePick_bittarih.Value.Date;
				// CARIKOD and CARIIKISKI are written as empty strings on both paths; the customer
				// lists are stored in their own tables by buttonKaydet_Click.
				sqlCommand.Parameters.Add("@P5", SqlDbType.VarChar).Value = "";
				sqlCommand.Parameters.Add("@P6", SqlDbType.VarChar).Value = "";
				sqlCommand.Parameters.Add("@P7", SqlDbType.TinyInt).Value = num;
				// New conditions are stored with ONAY 0, so other conditions' clash checks ignore
				// them until ONAY is set elsewhere.
				sqlCommand.Parameters.Add("@P8", SqlDbType.TinyInt).Value = 0;
				// The stored application mode is the list index plus 1. Load subtracts 1, and
				// falls back to index 3 when the value cannot be converted.
				sqlCommand.Parameters.Add("@P9", SqlDbType.TinyInt).Value = comboBoxUygulamaSekli.SelectedIndex + 1;
				// OZETTANIM starts at 0, the same value the update path writes.
				sqlCommand.Parameters.Add("@P10", SqlDbType.TinyInt).Value = 0;
				// The returned string is the new condition ID. buttonKaydet_Click uses it as
				// KOSULID for the customer rows, and Load parses it with Convert.ToInt32 in copy
				// mode.
				return Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne_ScopeIdentiy(sqlCommand, isAnaServer: true);
			}
			// The update leaves ONAY untouched, so an approved condition keeps its approval after
			// it is edited.
			SqlCommand sqlCommand2 = new SqlCommand();
			// OZETTANIM is reset to 0 on every save.
			sqlCommand2.CommandText = "UPDATE " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSUL SET KOD=@P1,ADI=@P2,BASLANGICTARIHI=@P3,BITISTARIHI=@P4,CARIKOD=@P5,CARIIKISKI=@P6,CARIYEOZEL=@P7,UYGULAMASEKLI=@P8 ,OZETTANIM=0 WHERE ID=" + gelenkosulid;
			sqlCommand2.Parameters.Add("@P1", SqlDbType.VarChar).Value = TextBoxkod.Text;
			sqlCommand2.Parameters.Add("@P2", SqlDbType.VarChar).Value = textBoxadi.Text;
			sqlCommand2.Parameters.Add("@P3", SqlDbType.DateTime).Value = DateTimePick_bastarih.Value.Date;
			sqlCommand2.Parameters.Add("@P4", SqlDbType.DateTime).Value = DateTimePick_bittarih.Value.Date;
			sqlCommand2.Parameters.Add("@P5", SqlDbType.VarChar).Value = "";
			sqlCommand2.Parameters.Add("@P6", SqlDbType.VarChar).Value = "";
			sqlCommand2.Parameters.Add("@P7", SqlDbType.TinyInt).Value = num;
			sqlCommand2.Parameters.Add("@P8", SqlDbType.TinyInt).Value = comboBoxUygulamaSekli.SelectedIndex + 1;
			// On this path the current ID is returned unchanged.
			Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand2, isAnaServer: true);
			return gelenkosulid.ToString();
		}

		/// <summary>
		/// Saves the header, then replaces both customer lists: all existing rows for the ID are
		/// deleted and the grid contents are inserted. A customer removed from the grid is
		/// therefore gone after saving. The form closes at the end.
		/// </summary>
		private void buttonKaydet_Click(object sender, EventArgs e)
		{
			// The header is saved first because a new condition's ID only exists after the insert,
			// and the customer rows below need it as KOSULID.
			string text = AnaBilgiKaydet();
			Kutuphanem.sqlsorgularım.sqlKomutCalistir_DurumGetir("DELETE FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULCARILER WHERE KOSULID=" + text, isAnaServer: true);
			Kutuphanem.sqlsorgularım.sqlKomutCalistir_DurumGetir("DELETE FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULHARICCARILER WHERE KOSULID=" + text, isAnaServer: true);
			// Rows with a null code, including the new-row placeholder, are skipped.
			for (int i = 0; i < dataGridViewCariHesaplar.Rows.Count; i++)
			{
				if (dataGridViewCariHesaplar.Rows[i].Cells[0].Value != null)
				{
					string str = dataGridViewCariHesaplar.Rows[i].Cells[0].Value.ToString();
					_ = dataGridViewCariHesaplar.Rows[i].Cells[1].Value.ToString();
					SqlCommand sqlCommand = new SqlCommand();
					sqlCommand.CommandText = "INSERT INTO " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULCARILER (KOSULID,FIRMANR,DONEMNR,CARIKODU) VALUES(@P1,@P2,@P3,@P4) ";
					sqlCommand.Parameters.Add("@P1", SqlDbType.Int).Value = text;
					// FIRMANR holds the company number for program types 1 and 2, and the
					// commercial database name for the other types.
					if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
					{
						sqlCommand.Parameters.Add("@P2", SqlDbType.VarChar).Value = FormMenu.SirketNo;
						sqlCommand.Parameters.Add("@P3", SqlDbType.VarChar).Value = FormMenu.BolumNo;
					}
					else
					{
						sqlCommand.Parameters.Add("@P2", SqlDbType.VarChar).Value = FormMenu.TicariSqlDatabaseName;
						sqlCommand.Parameters.Add("@P3", SqlDbType.VarChar).Value = FormMenu.BolumNo;
					}
					// CARIKODU is the raw code from column 0, without trimming or checking against
					// the customer cards.
					sqlCommand.Parameters.Add("@P4", SqlDbType.VarChar).Value = str;
					Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand, isAnaServer: true);
				}
			}
			// Excluded customers follow the same delete-and-reinsert pattern, plus six flags per
			// row.
			for (int j = 0; j < dataGridViewHaricTutulacakCariler.Rows.Count; j++)
			{
				if (dataGridViewHaricTutulacakCariler.Rows[j].Cells[0].Value != null)
				{
					string str2 = dataGridViewHaricTutulacakCariler.Rows[j].Cells[0].Value.ToString();
					_ = dataGridViewHaricTutulacakCariler.Rows[j].Cells[1].Value.ToString();
					string str3;
					try
					{
						// Columns 2-7 are checkbox columns with true value "1" and false value
						// "0". A box never touched is null, and ToString throws, so it is stored
						// as "0".
						str3 = dataGridViewHaricTutulacakCariler.Rows[j].Cells[2].Value.ToString();
					}
					catch
					{
						str3 = "0";
					}
					string str4;
					try
					{
						str4 = dataGridViewHaricTutulacakCariler.Rows[j].Cells[3].Value.ToString();
					}
					catch
					{
						str4 = "0";
					}
					string str5;
					try
					{
						str5 = dataGridViewHaricTutulacakCariler.Rows[j].Cells[4].Value.ToString();
					}
					catch
					{
						str5 = "0";
					}
					string str6;
					try
					{
						str6 = dataGridViewHaricTutulacakCariler.Rows[j].Cells[5].Value.ToString();
					}
					catch
					{
						str6 = "0";
					}
					string str7;
					try
					{
						str7 = dataGridViewHaricTutulacakCariler.Rows[j].Cells[6].Value.ToString();
					}
					catch
					{
						str7 = "0";
					}
					string str8;
					try
					{
						str8 = dataGridViewHaricTutulacakCariler.Rows[j].Cells[7].Value.ToString();
					}
					catch
					{
						str8 = "0";
					}
					// The six flags go in as the strings "1" or "0", the same form in which Load
					// reads them back into the checkbox columns.
					SqlCommand sqlCommand2 = new SqlCommand();
					sqlCommand2.CommandText = "INSERT INTO " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULHARICCARILER (KOSULID,FIRMANR,DONEMNR,CARIKODU,ISK1,ISK2,ISK3,ISK4,ISK5,ISK6) VALUES(@P1,@P2,@P3,@P4,@P5,@P6,@P7,@P8,@P9,@P10) ";
					sqlCommand2.Parameters.Add("@P1", SqlDbType.Int).Value = text;
					if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
					{
						sqlCommand2.Parameters.Add("@P2", SqlDbType.VarChar).Value = FormMenu.SirketNo;
						sqlCommand2.Parameters.Add("@P3", SqlDbType.VarChar).Value = FormMenu.BolumNo;
					}
					else
					{
						sqlCommand2.Parameters.Add("@P2", SqlDbType.VarChar).Value = FormMenu.TicariSqlDatabaseName;
						sqlCommand2.Parameters.Add("@P3", SqlDbType.VarChar).Value = FormMenu.BolumNo;
					}
					sqlCommand2.Parameters.Add("@P4", SqlDbType.VarChar).Value = str2;
					sqlCommand2.Parameters.Add("@P5", SqlDbType.VarChar).Value = str3;
					sqlCommand2.Parameters.Add("@P6", SqlDbType.VarChar).Value = str4;
					sqlCommand2.Parameters.Add("@P7", SqlDbType.VarChar).Value = str5;
					sqlCommand2.Parameters.Add("@P8", SqlDbType.VarChar).Value = str6;
					sqlCommand2.Parameters.Add("@P9", SqlDbType.VarChar).Value = str7;
					sqlCommand2.Parameters.Add("@P10", SqlDbType.VarChar).Value = str8;
					Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand2, isAnaServer: true);
				}
			}
			// Closing raises FormClosing, which removes the form from the clipboard chain.
			Close();
		}

		/// <summary>
		/// comboBoxUygulamaSekli is also wired to this handler, so changing the application mode
		/// reloads the group list as well. The discount grid is not reloaded here.
		/// </summary>
		private void ComboGrupTuru_SelectedIndexChanged(object sender, EventArgs e)
		{
			gruplarilistele();
		}

		/// <summary>
		/// Builds a SELECT of each distinct group code with its description for the chosen group
		/// type, then fills the group grid with two columns.
		/// </summary>
		private void gruplarilistele()
		{
			// The query is assembled piece by piece after this prefix, one branch per group type
			// index.
			string sqlsorgu = "SELECT ";
			if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
			{
				// Group type index 0 is the group code, and indices 1-5 are the special codes 1-5.
				// Each branch lists the distinct codes of active items with their description from
				// the special code table.
				if (ComboGrupTuru.SelectedIndex == 0)
				{
					// The item filter (ACTIVE=0 and the CARDTYPE list) matches the one in
					// KosullariListele, so each listed group has products in the discount grid for
					// types 1 and 2. TOP 1 keeps the description subquery to a single value.
					sqlsorgu = sqlsorgu + "STGRPCODE,(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 4) AND (SPECODETYPE = 0) AND SPECODE=ITEM.STGRPCODE) ";
					sqlsorgu = sqlsorgu + "FROM LG_" + FormMenu.SirketNo + "_ITEMS ITEM WHERE ACTIVE=0  AND  CARDTYPE IN(1,2,12,13,3) GROUP BY STGRPCODE ";
				}
				else if (ComboGrupTuru.SelectedIndex == 1)
				{
					sqlsorgu = sqlsorgu + "SPECODE,(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE    (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP1 = 1) AND SPECODE=ITEM.SPECODE) ";
					sqlsorgu = sqlsorgu + "FROM LG_" + FormMenu.SirketNo + "_ITEMS ITEM WHERE ACTIVE=0   AND CARDTYPE IN(1,2,12,13,3) GROUP BY SPECODE ";
				}
				else if (ComboGrupTuru.SelectedIndex == 2)
				{
					sqlsorgu = sqlsorgu + "SPECODE2,(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP2 = 1)  AND SPECODE=ITEM.SPECODE2) ";
					sqlsorgu = sqlsorgu + "FROM LG_" + FormMenu.SirketNo + "_ITEMS ITEM WHERE ACTIVE=0 AND  CARDTYPE IN(1,2,12,13,3) GROUP BY SPECODE2 ";
				}
				else if (ComboGrupTuru.SelectedIndex == 3)
				{
					sqlsorgu = sqlsorgu + "SPECODE3,(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP3 = 1)  AND SPECODE=ITEM.SPECODE3) ";
					sqlsorgu = sqlsorgu + "FROM LG_" + FormMenu.SirketNo + "_ITEMS ITEM WHERE ACTIVE=0 AND  CARDTYPE IN(1,2,12,13,3) GROUP BY SPECODE3 ";
				}
				else if (ComboGrupTuru.SelectedIndex == 4)
				{
					sqlsorgu = sqlsorgu + "SPECODE4,(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP4 = 1)  AND SPECODE=ITEM.SPECODE4) ";
					sqlsorgu = sqlsorgu + "FROM LG_" + FormMenu.SirketNo + "_ITEMS ITEM WHERE ACTIVE=0 AND  CARDTYPE IN(1,2,12,13,3) GROUP BY SPECODE4 ";
				}
				else if (ComboGrupTuru.SelectedIndex == 5)
				{
					sqlsorgu = sqlsorgu + "SPECODE5,(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP5 = 1)  AND SPECODE=ITEM.SPECODE5) ";
					sqlsorgu = sqlsorgu + "FROM LG_" + FormMenu.SirketNo + "_ITEMS ITEM WHERE ACTIVE=0 AND  CARDTYPE IN(1,2,12,13,3) GROUP BY SPECODE5 ";
				}
			}
			else
			{
				if (ComboGrupTuru.SelectedIndex == 0)
				{
					// The other program types have no active filter. Index 3 groups by KOD_5,
					// matching the "Kod 5" label Load puts in the combo box.
					sqlsorgu += " GRUP_KODU,(SELECT dbo.TRK(GRUP_ISIM) FROM  TBLSTGRUP WHERE  GRUP_KOD=ITEM.GRUP_KODU) ";
					sqlsorgu += "FROM TBLSTSABIT ITEM   GROUP BY GRUP_KODU ";
				}
				else if (ComboGrupTuru.SelectedIndex == 1)
				{
					sqlsorgu += "KOD_1,(SELECT dbo.TRK(GRUP_ISIM) FROM  TBLSTOKKOD1 WHERE  GRUP_KOD=ITEM.KOD_1) ";
					sqlsorgu += "FROM TBLSTSABIT ITEM   GROUP BY KOD_1 ";
				}
				else if (ComboGrupTuru.SelectedIndex == 2)
				{
					sqlsorgu += "KOD_2,(SELECT dbo.TRK(GRUP_ISIM) FROM  TBLSTOKKOD2 WHERE  GRUP_KOD=ITEM.KOD_2) ";
					sqlsorgu += "FROM TBLSTSABIT ITEM   GROUP BY KOD_2 ";
				}
				else if (ComboGrupTuru.SelectedIndex == 3)
				{
					sqlsorgu += "KOD_5,(SELECT dbo.TRK(GRUP_ISIM) FROM  TBLSTOKKOD5 WHERE  GRUP_KOD=ITEM.KOD_5) ";
					sqlsorgu += "FROM TBLSTSABIT ITEM   GROUP BY KOD_5 ";
				}
			}
			// Two columns are filled: the code in column 0 and the description in column 1.
			Kutuphanem.datagridislem.datagriddoldur2_sql_manual_liste_met(dataGridViewMalzemeGrup, sqlsorgu, 2);
		}

		/// <summary>
		/// Fills the discount grid with 12 columns in a fixed order that every other handler reads
		/// by index. 0 is the detail row ID, null when the product has no discount yet. 1 is
		/// LOGICALREF, or 0 for the other program type. 2 is the product code, 3 the name, 4-9 are
		/// ISK1-ISK6, 10 is the sale price and 11 is ALTSINIR.
		/// </summary>
		private void KosullariListele(bool sadecekosulgirilenler)
		{
			// Holds the selected group code, or "" when no group can be read.
			string text = "";
			try
			{
				// Single quotes are doubled because the group code is pasted into a quoted SQL
				// literal below. Any failure to read it, such as having no current row, means no
				// group filter.
				text = dataGridViewMalzemeGrup.CurrentRow.Cells[0].Value.ToString().Replace("'", "''");
			}
			catch
			{
				text = "";
			}
			// The query is assembled after this prefix. The optional TOP 100 has to come directly
			// after SELECT.
			string text2 = "SELECT ";
			if (text == "" && !sadecekosulgirilenler)
			{
				// With no group chosen and no filter, the list is capped at the first 100
				// products.
				text2 += " top 100 ";
			}
			// Program types 1 and 2 match detail rows by URUNLOGREF; the other branch matches them
			// by URUNKODU.
			if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
			{
				// Every detail column is a correlated subquery on KOSULID and the product key, so
				// a product without a detail row gets NULL in column 0 and in all six discounts.
				// With gelenkosulid 0 nothing matches.
				text2 = text2 + "(SELECT ID FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=" + gelenkosulid + " AND URUNLOGREF=ITEM.LOGICALREF ),LOGICALREF,CODE,NAME, ";
				text2 = text2 + "[ISKONTO1]=(SELECT ISK1 FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=" + gelenkosulid + " AND URUNLOGREF=ITEM.LOGICALREF ), ";
				text2 = text2 + "[ISKONTO2]=(SELECT ISK2 FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=" + gelenkosulid + " AND URUNLOGREF=ITEM.LOGICALREF ), ";
				text2 = text2 + "[ISKONTO3]=(SELECT ISK3 FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=" + gelenkosulid + " AND URUNLOGREF=ITEM.LOGICALREF ), ";
				text2 = text2 + "[ISKONTO4]=(SELECT ISK4 FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=" + gelenkosulid + " AND URUNLOGREF=ITEM.LOGICALREF ), ";
				text2 = text2 + "[ISKONTO5]=(SELECT ISK5 FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=" + gelenkosulid + " AND URUNLOGREF=ITEM.LOGICALREF ), ";
				text2 = text2 + "[ISKONTO6]=(SELECT ISK6 FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=" + gelenkosulid + " AND URUNLOGREF=ITEM.LOGICALREF ),  ";
				// Net unit price from the current active PTYPE=2 price list. A VAT-inclusive price
				// is divided by 1.01, 1.08 or 1.18 for VAT rates 1, 8 and 18, and by 1 for any
				// other rate. The result is then divided by CONVFACT1*CONVFACT2 of the price's
				// unit, or by 1 when no unit row exists. Example: PRICE 118, INCVAT=1, VAT 18
				// gives 100; with a unit factor of 12, the result is about 8.333.
				text2 = text2 + "[SATISFIYATI]=(SELECT TOP 1  (CASE WHEN INCVAT=1 THEN ((PRICE/ (CASE ITEM.VAT WHEN 1 THEN 1.01 WHEN 8 THEN 1.08 WHEN 18 THEN 1.18 ELSE 1 END))) ELSE PRICE END )/ ( CASE WHEN (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE UNITLINEREF=PRC.UOMREF AND ITEMREF=PRC.CARDREF) IS NULL THEN 1 ELSE (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE UNITLINEREF=PRC.UOMREF AND ITEMREF=PRC.CARDREF)  END ) FROM LG_" + FormMenu.SirketNo + "_PRCLIST PRC WHERE CARDREF=ITEM.LOGICALREF AND PTYPE=2 AND ACTIVE=0 AND BEGDATE <=GETDATE() AND ENDDATE >=GETDATE ()) ,  ";
				// ALTSINIR comes from the same detail row as the discounts.
				text2 = text2 + "[ALTSINIR]=(SELECT ALTSINIR FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=" + gelenkosulid + " AND URUNLOGREF=ITEM.LOGICALREF )   ";
				// Same product filter as the group list, so the listed products belong to the
				// groups shown.
				text2 = text2 + " FROM LG_" + FormMenu.SirketNo + "_ITEMS ITEM WHERE ACTIVE=0 AND  CARDTYPE IN(1,2,12,13,3) ";
				if (sadecekosulgirilenler)
				{
					// With the filter on, only products that already have a detail row for this
					// condition are listed, whatever group is selected.
					text2 = text2 + " AND LOGICALREF  IN(SELECT URUNLOGREF FROM  " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY  WHERE KOSULID=" + gelenkosulid + " )";
				}
				else if (text != "")
				{
					// The index-to-field mapping here must stay in step with the one in
					// gruplarilistele; otherwise a group code would be compared against the wrong
					// field.
					if (ComboGrupTuru.SelectedIndex == 0)
					{
						text2 = text2 + " AND STGRPCODE='" + text + "' ";
					}
					else if (ComboGrupTuru.SelectedIndex == 1)
					{
						text2 = text2 + " AND SPECODE='" + text + "' ";
					}
					else if (ComboGrupTuru.SelectedIndex == 2)
					{
						text2 = text2 + " AND SPECODE2='" + text + "' ";
					}
					else if (ComboGrupTuru.SelectedIndex == 3)
					{
						text2 = text2 + " AND SPECODE3='" + text + "' ";
					}
					else if (ComboGrupTuru.SelectedIndex == 4)
					{
						text2 = text2 + " AND SPECODE4='" + text + "' ";
					}
					else if (ComboGrupTuru.SelectedIndex == 5)
					{
						text2 = text2 + " AND SPECODE5='" + text + "' ";
					}
				}
				// Rows are ordered by product code, so the TOP 100 cap takes the first 100 codes.
				text2 += " ORDER BY CODE ";
			}
			else
			{
				// Column 1 is the literal 0 here, so kosulEkleguncelle stores URUNLOGREF 0 for
				// these products and matches their rows by URUNKODU.
				text2 = text2 + "(SELECT ID FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=" + gelenkosulid + " AND URUNKODU=ITEM.STOK_KODU ),0,STOK_KODU,DBO.TRK(STOK_ADI), ";
				text2 = text2 + "[ISKONTO1]=(SELECT ISK1 FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=" + gelenkosulid + " AND URUNKODU=ITEM.STOK_KODU ), ";
				text2 = text2 + "[ISKONTO2]=(SELECT ISK2 FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=" + gelenkosulid + " AND URUNKODU=ITEM.STOK_KODU ), ";
				text2 = text2 + "[ISKONTO3]=(SELECT ISK3 FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=" + gelenkosulid + " AND URUNKODU=ITEM.STOK_KODU ), ";
				text2 = text2 + "[ISKONTO4]=(SELECT ISK4 FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=" + gelenkosulid + " AND URUNKODU=ITEM.STOK_KODU ), ";
				text2 = text2 + "[ISKONTO5]=(SELECT ISK5 FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=" + gelenkosulid + " AND URUNKODU=ITEM.STOK_KODU ), ";
				text2 = text2 + "[ISKONTO6]=(SELECT ISK6 FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=" + gelenkosulid + " AND URUNKODU=ITEM.STOK_KODU ),  ";
				// This program type has no price lookup, so column 10 is always 0.
				text2 += "[FIYAT]=0,";
				text2 = text2 + "[ALTSINIR]=(SELECT ALTSINIR FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=" + gelenkosulid + " AND URUNKODU=ITEM.STOK_KODU )  ";
				// WHERE 1=1 lets each filter below start with AND.
				text2 += " FROM TBLSTSABIT ITEM  WHERE 1=1    ";
				if (sadecekosulgirilenler)
				{
					text2 = text2 + " AND STOK_KODU  IN(SELECT URUNKODU FROM  " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY  WHERE KOSULID=" + gelenkosulid + " )";
				}
				else if (text != "")
				{
					if (ComboGrupTuru.SelectedIndex == 0)
					{
						text2 = text2 + " AND GRUP_KODU='" + text + "' ";
					}
					else if (ComboGrupTuru.SelectedIndex == 1)
					{
						text2 = text2 + " AND KOD_1='" + text + "' ";
					}
					else if (ComboGrupTuru.SelectedIndex == 2)
					{
						text2 = text2 + " AND KOD_2='" + text + "' ";
					}
					else if (ComboGrupTuru.SelectedIndex == 3)
					{
						text2 = text2 + " AND KOD_5='" + text + "' ";
					}
				}
				text2 += " ORDER BY STOK_KODU ";
			}
			// Twelve columns are filled, in the order described in the method summary.
			Kutuphanem.datagridislem.datagriddoldur2_sql_manual_liste_met(dataGridMalzemeIskonto, text2, 12);
		}

		/// <summary>
		/// Runs once when the form is shown. It registers with the clipboard chain, resets the
		/// group type (which loads the group list), then either prompts for a new condition or
		/// loads the header and customer lists, and finally performs the copy step when gelenkopya
		/// is set.
		/// </summary>
		private void FrmKosulYeni_Load(object sender, EventArgs e)
		{
			// Registers this form as a clipboard viewer. The returned handle is where WndProc
			// forwards chain messages.
			SonrakiClipboardOgesi = SetClipboardViewer(base.Handle);
			// The index starts at -1, so setting it to 0 raises SelectedIndexChanged and fills the
			// group grid through gruplarilistele.
			ComboGrupTuru.SelectedIndex = 0;
			if (gelenkosulid == 0)
			{
				// Discounts hang off the condition ID, so groups cannot be picked until the header
				// has been saved once.
				dataGridViewMalzemeGrup.Enabled = false;
				Kutuphanem.messageboxlarım.bilgi_mesaj("Önce Koşul Bilgilerini Girip Kayıt Ediniz!.", "Önce Koşul Kayıt Edilmeli!");
				buttonKaydet.Text = "Koşul Kaydı Oluştur.";
			}
			else
			{
				DataTable dataTable = new DataTable();
				// If no header row matches the ID, the fields keep their defaults and the form
				// still edits that ID.
				Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dataTable, "SELECT KOD,ADI,BASLANGICTARIHI,BITISTARIHI,UYGULAMASEKLI FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSUL WHERE ID=" + gelenkosulid);
				if (dataTable.Rows.Count > 0)
				{
					TextBoxkod.Text = dataTable.Rows[0][0].ToString();
					textBoxadi.Text = dataTable.Rows[0][1].ToString();
					// The dates are parsed from the text form of the database values under the
					// current culture.
					DateTimePick_bastarih.Value = Convert.ToDateTime(dataTable.Rows[0][2].ToString());
					DateTimePick_bittarih.Value = Convert.ToDateTime(dataTable.Rows[0][3].ToString());
					try
					{
						// Example: a stored value of 2 selects index 1. A stored 0 gives -1, which
						// clears the selection. NULL or a value above 4 throws, and the catch
						// below selects index 3.
						comboBoxUygulamaSekli.SelectedIndex = Convert.ToInt32(dataTable.Rows[0][4].ToString()) - 1;
					}
					catch
					{
						comboBoxUygulamaSekli.SelectedIndex = 3;
					}
				}
				// An existing condition gets the update caption. buttonKaydet_Click closes the
				// form in both cases.
				buttonKaydet.Text = "Koşul Kaydı Güncelle Ve Kapat";
				if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
				{
					// The customer list is read with two columns. The excluded list is read with
					// eight, whose last six are the stored "1"/"0" flags.
					Kutuphanem.datagridislem.datagriddoldur2_sql_manual_liste_met(dataGridViewCariHesaplar, "SELECT CARIKODU,(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE=CH.CARIKODU) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULCARILER CH WHERE KOSULID=" + gelenkosulid, 2);
					Kutuphanem.datagridislem.datagriddoldur2_sql_manual_liste_met(dataGridViewHaricTutulacakCariler, "SELECT CARIKODU,(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE=CH.CARIKODU),ISK1,ISK2,ISK3,ISK4,ISK5,ISK6 FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULHARICCARILER CH WHERE KOSULID=" + gelenkosulid, 8);
				}
				else
				{
					// For this program type the group types are replaced with four options.
					// Indices 0-3 here match the four branches in gruplarilistele and
					// KosullariListele.
					ComboGrupTuru.Items.Clear();
					ComboGrupTuru.Items.Add("Grup kodu");
					ComboGrupTuru.Items.Add("Kod 1");
					ComboGrupTuru.Items.Add("Kod 2");
					ComboGrupTuru.Items.Add("Kod 5");
					// Setting index 0 again reloads the group grid for the new option list.
					ComboGrupTuru.SelectedIndex = 0;
					// Same two lists, with names taken from TBLCASABIT through dbo.TRK.
					Kutuphanem.datagridislem.datagriddoldur2_sql_manual_liste_met(dataGridViewCariHesaplar, "SELECT CARIKODU,(SELECT DBO.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=CH.CARIKODU) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULCARILER CH WHERE KOSULID=" + gelenkosulid, 2);
					Kutuphanem.datagridislem.datagriddoldur2_sql_manual_liste_met(dataGridViewHaricTutulacakCariler, "SELECT CARIKODU,(SELECT DBO.TRK(CARI_ISIM) FROM TBLCASABIT WHERE CARI_KOD=CH.CARIKODU),ISK1,ISK2,ISK3,ISK4,ISK5,ISK6 FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULHARICCARILER CH WHERE KOSULID=" + gelenkosulid, 8);
				}
			}
			// Copy mode: the old header and customer lists are loaded first. A new header is then
			// inserted from those fields, and the detail rows are copied to the new ID. From here
			// on the form edits the copy, and the customer grids are written under the new ID when
			// Kaydet is pressed.
			if (gelenkopya)
			{
				// The old ID is kept as a string because Kopyala pastes it into the SQL.
				string eskiid = gelenkosulid.ToString();
				// With the ID at 0, AnaBilgiKaydet inserts a new header from the loaded fields and
				// also re-enables the group grid.
				gelenkosulid = 0;
				// Convert.ToInt32 turns the returned ID string into the form's new working ID.
				gelenkosulid = Convert.ToInt32(AnaBilgiKaydet());
				string yeniid = gelenkosulid.ToString();
				// Only detail rows are copied on the server. The customer lists copy over when
				// Kaydet writes the loaded grids under the new ID.
				Kopyala(eskiid, yeniid);
			}
		}

		/// <summary>
		/// Copies every detail row of eskiid to yeniid in one INSERT ... SELECT, keeping each row's
		/// company, period, product keys, six discounts and minimum. Both IDs are numeric strings
		/// pasted into the SQL.
		/// </summary>
		private void Kopyala(string eskiid, string yeniid)
		{
			string text = " INSERT INTO  dbo.ST_TABLO_SATISKOSULDETAY  ";
			text += "(KOSULID,FIRMANR,DONEMNR,URUNKODU,URUNLOGREF,ISK1,ISK2,ISK3,ISK4,ISK5,ISK6,ALTSINIR ) ";
			// The new ID is written as a literal value, so every copied detail row points to the
			// new condition.
			text = text + "SELECT " + yeniid + ",FIRMANR,DONEMNR,URUNKODU,URUNLOGREF,ISK1,ISK2,ISK3,ISK4,ISK5,ISK6,ALTSINIR ";
			text = text + " FROM  dbo.ST_TABLO_SATISKOSULDETAY where KOSULID=" + eskiid;
			// No result is checked here, and the caller continues even if nothing was copied.
			Kutuphanem.sqlsorgularım.sqlKomutCalistir_DurumGetir(text, isAnaServer: true);
		}

		private void dataGridViewMalzemeGrup_SelectionChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Re-saves one product's detail row by deleting it and inserting it again. If the product
		/// code cannot be read, the method returns before any database change. Unparsable or empty
		/// discount cells count as 0.
		/// </summary>
		private void kosulEkleguncelle(int satirindex)
		{
			// The LOGICALREF stays 0 when column 1 cannot be read, which is always the case for
			// program types other than 1 and 2.
			int num = 0;
			try
			{
				num = Convert.ToInt32(dataGridMalzemeIskonto.Rows[satirindex].Cells[1].Value.ToString());
			}
			catch
			{
			}
			// The product code is required; without it, the method stops before writing anything.
			string text;
			try
			{
				text = dataGridMalzemeIskonto.Rows[satirindex].Cells[2].Value.ToString();
			}
			catch
			{
				return;
			}
			double num2 = 0.0;
			try
			{
				num2 = Convert.ToDouble(dataGridMalzemeIskonto.Rows[satirindex].Cells[4].Value.ToString());
			}
			catch
			{
			}
			double num3 = 0.0;
			try
			{
				num3 = Convert.ToDouble(dataGridMalzemeIskonto.Rows[satirindex].Cells[5].Value.ToString());
			}
			catch
			{
			}
			double num4 = 0.0;
			try
			{
				num4 = Convert.ToDouble(dataGridMalzemeIskonto.Rows[satirindex].Cells[6].Value.ToString());
			}
			catch
			{
			}
			double num5 = 0.0;
			try
			{
				num5 = Convert.ToDouble(dataGridMalzemeIskonto.Rows[satirindex].Cells[7].Value.ToString());
			}
			catch
			{
			}
			double num6 = 0.0;
			try
			{
				num6 = Convert.ToDouble(dataGridMalzemeIskonto.Rows[satirindex].Cells[8].Value.ToString());
			}
			catch
			{
			}
			double num7 = 0.0;
			try
			{
				num7 = Convert.ToDouble(dataGridMalzemeIskonto.Rows[satirindex].Cells[9].Value.ToString());
			}
			catch
			{
			}
			// The minimum comes from column 11; column 10, the price, is skipped.
			double num8 = 0.0;
			try
			{
				num8 = Convert.ToDouble(dataGridMalzemeIskonto.Rows[satirindex].Cells[11].Value.ToString());
			}
			catch
			{
			}
			// The header stamp is written even when the product ends up with no detail row.
			SqlCommand sqlCommand = new SqlCommand();
			// Every detail edit stamps the current user and time on the condition header before
			// the detail row changes.
			sqlCommand.CommandText = "UPDATE " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSUL SET DUZENLEYEN=@P2,DUZENLEMEZAMANI=GETDATE() WHERE ID=@P1 ";
			sqlCommand.Parameters.Add("@P1", SqlDbType.Int).Value = gelenkosulid;
			sqlCommand.Parameters.Add("@P2", SqlDbType.VarChar).Value = (object)FormMenu.AktifKullanici.AdiSoyadi ?? "";
			Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand, isAnaServer: true);
			// There is no update path for detail rows: the old row is always deleted and a new one
			// inserted. Column 0 in the grid keeps its old value until the list is reloaded.
			SqlCommand sqlCommand2 = new SqlCommand();
			// Program types 1 and 2 identify the product by LOGICALREF in column 1. The others
			// identify it by the code in column 2. Both values are stored on insert.
			if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
			{
				sqlCommand2.CommandText = "DELETE FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=@P1 AND URUNLOGREF=@P2 ";
				sqlCommand2.Parameters.Add("@P1", SqlDbType.Int).Value = gelenkosulid;
				sqlCommand2.Parameters.Add("@P2", SqlDbType.Int).Value = num;
			}
			else
			{
				sqlCommand2.CommandText = "DELETE FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=@P1 AND URUNKODU=@P2 ";
				sqlCommand2.Parameters.Add("@P1", SqlDbType.Int).Value = gelenkosulid;
				sqlCommand2.Parameters.Add("@P2", SqlDbType.VarChar).Value = text;
			}
			Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand2, isAnaServer: true);
			// If all six discounts are 0, the product keeps no detail row. A minimum in column 11
			// alone is therefore not stored.
			if (num2 + num3 + num4 + num5 + num6 + num7 == 0.0)
			{
				return;
			}
			// Reached only when at least one discount is non-zero.
			SqlCommand sqlCommand3 = new SqlCommand();
			sqlCommand3.CommandText = "INSERT INTO " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY (KOSULID,FIRMANR,DONEMNR,URUNKODU,URUNLOGREF,ISK1,ISK2,ISK3,ISK4,ISK5,ISK6,ALTSINIR) VALUES (@P1,@P2,@P3,@P4,@P5,@P6,@P7,@P8,@P9,@P10,@P11,@P12)";
			sqlCommand3.Parameters.Add("@P1", SqlDbType.Int).Value = gelenkosulid;
			if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
			{
				sqlCommand3.Parameters.Add("@P2", SqlDbType.VarChar).Value = FormMenu.SirketNo;
				sqlCommand3.Parameters.Add("@P3", SqlDbType.VarChar).Value = FormMenu.BolumNo;
			}
			else
			{
				sqlCommand3.Parameters.Add("@P2", SqlDbType.VarChar).Value = FormMenu.TicariSqlDatabaseName;
				sqlCommand3.Parameters.Add("@P3", SqlDbType.VarChar).Value = FormMenu.BolumNo;
			}
			// Both product keys are stored, so either program type can find the row again.
			sqlCommand3.Parameters.Add("@P4", SqlDbType.VarChar).Value = text;
			sqlCommand3.Parameters.Add("@P5", SqlDbType.Int).Value = num;
			// A discount of 0 is stored as NULL, so a blank cell and a 0 read back the same way.
			if (num2 == 0.0)
			{
				sqlCommand3.Parameters.Add("@P6", SqlDbType.Decimal).Value = DBNull.Value;
			}
			else
			{
				sqlCommand3.Parameters.Add("@P6", SqlDbType.Decimal).Value = num2;
			}
			if (num3 == 0.0)
			{
				sqlCommand3.Parameters.Add("@P7", SqlDbType.Decimal).Value = DBNull.Value;
			}
			else
			{
				sqlCommand3.Parameters.Add("@P7", SqlDbType.Decimal).Value = num3;
			}
			if (num4 == 0.0)
			{
				sqlCommand3.Parameters.Add("@P8", SqlDbType.Decimal).Value = DBNull.Value;
			}
			else
			{
				sqlCommand3.Parameters.Add("@P8", SqlDbType.Decimal).Value = num4;
			}
			if (num5 == 0.0)
			{
				sqlCommand3.Parameters.Add("@P9", SqlDbType.Decimal).Value = DBNull.Value;
			}
			else
			{
				sqlCommand3.Parameters.Add("@P9", SqlDbType.Decimal).Value = num5;
			}
			if (num6 == 0.0)
			{
				sqlCommand3.Parameters.Add("@P10", SqlDbType.Decimal).Value = DBNull.Value;
			}
			else
			{
				sqlCommand3.Parameters.Add("@P10", SqlDbType.Decimal).Value = num6;
			}
			if (num7 == 0.0)
			{
				sqlCommand3.Parameters.Add("@P11", SqlDbType.Decimal).Value = DBNull.Value;
			}
			else
			{
				sqlCommand3.Parameters.Add("@P11", SqlDbType.Decimal).Value = num7;
			}
			// A minimum of 0 is also stored as NULL.
			if (num8 == 0.0)
			{
				sqlCommand3.Parameters.Add("@P12", SqlDbType.Decimal).Value = DBNull.Value;
			}
			else
			{
				sqlCommand3.Parameters.Add("@P12", SqlDbType.Decimal).Value = num8;
			}
			// The insert runs after the delete, so each product keeps at most one row per
			// condition from this path.
			Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne(sqlCommand3, isAnaServer: true);
		}

		/// <summary>
		/// With the filter on, group picks would be ignored, so the group grid is disabled.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			// Both branches reload the discount grid at once, so the change takes effect without a
			// double-click.
			if (checkBox1.Checked)
			{
				dataGridViewMalzemeGrup.Enabled = false;
				KosullariListele(sadecekosulgirilenler: true);
			}
			else
			{
				dataGridViewMalzemeGrup.Enabled = true;
				KosullariListele(sadecekosulgirilenler: false);
			}
		}

		/// <summary>
		/// Only a double-click reloads discounts for a group; changing the selection does nothing.
		/// The filter checkbox still takes priority over the group.
		/// </summary>
		private void dataGridViewMalzemeGrup_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			KosullariListele(checkBox1.Checked);
		}

		/// <summary>
		/// Removes this form from the viewer chain and passes on the successor stored by Load and
		/// WndProc. This pairs with SetClipboardViewer in Load.
		/// </summary>
		private void FrmKosulYeni_FormClosing(object sender, FormClosingEventArgs e)
		{
			ChangeClipboardChain(base.Handle, SonrakiClipboardOgesi);
		}

		private void dataGridMalzemeIskonto_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Deletes the current product's detail row and blanks its six discount cells. The minimum
		/// cell in column 11 keeps its displayed value. Only the current row is affected.
		/// </summary>
		private void seçiliSatırlardakiİskontolarıTemizleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Program types 1 and 2 need a readable LOGICALREF. If it does not parse, nothing is
			// deleted.
			if (dataGridMalzemeIskonto.CurrentRow != null && dataGridMalzemeIskonto.CurrentRow.Cells[1].Value != null)
			{
				if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
				{
					int num;
					try
					{
						num = Convert.ToInt32(dataGridMalzemeIskonto.CurrentRow.Cells[1].Value.ToString());
					}
					catch
					{
						return;
					}
					SqlCommand sqlCommand = new SqlCommand();
					sqlCommand.CommandText = "DELETE FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=@P1 AND URUNLOGREF=@P2 ";
					sqlCommand.Parameters.Add("@P1", SqlDbType.Int).Value = gelenkosulid;
					sqlCommand.Parameters.Add("@P2", SqlDbType.Int).Value = num;
					// The six discount cells are blanked only after the delete reports success.
					if (Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(sqlCommand, isAnaServer: true))
					{
						dataGridMalzemeIskonto.CurrentRow.Cells[4].Value = "";
						dataGridMalzemeIskonto.CurrentRow.Cells[5].Value = "";
						dataGridMalzemeIskonto.CurrentRow.Cells[6].Value = "";
						dataGridMalzemeIskonto.CurrentRow.Cells[7].Value = "";
						dataGridMalzemeIskonto.CurrentRow.Cells[8].Value = "";
						dataGridMalzemeIskonto.CurrentRow.Cells[9].Value = "";
					}
					return;
				}
				// The other program types match the row by product code.
				string text = dataGridMalzemeIskonto.CurrentRow.Cells[2].Value.ToString();
				SqlCommand sqlCommand2 = new SqlCommand();
				sqlCommand2.CommandText = "DELETE FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY WHERE KOSULID=@P1 AND URUNKODU=@P2 ";
				sqlCommand2.Parameters.Add("@P1", SqlDbType.Int).Value = gelenkosulid;
				sqlCommand2.Parameters.Add("@P2", SqlDbType.VarChar).Value = text;
				if (Kutuphanem.sqlsorgularım.sqlkomutcalistir_komut_nesne_islem_durumu(sqlCommand2, isAnaServer: true))
				{
					dataGridMalzemeIskonto.CurrentRow.Cells[4].Value = "";
					dataGridMalzemeIskonto.CurrentRow.Cells[5].Value = "";
					dataGridMalzemeIskonto.CurrentRow.Cells[6].Value = "";
					dataGridMalzemeIskonto.CurrentRow.Cells[7].Value = "";
					dataGridMalzemeIskonto.CurrentRow.Cells[8].Value = "";
					dataGridMalzemeIskonto.CurrentRow.Cells[9].Value = "";
				}
			}
		}

		private void dataGridMalzemeIskonto_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Discount and minimum edits are written to the database as soon as a cell is left,
			// not when Kaydet is pressed. Column 10, the price, is read-only and is not saved.
			if (e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 6 || e.ColumnIndex == 7 || e.ColumnIndex == 8 || e.ColumnIndex == 9 || e.ColumnIndex == 11)
			{
				kosulEkleguncelle(e.RowIndex);
			}
		}

		/// <summary>
		/// Only edits to the code column trigger the name lookup.
		/// </summary>
		private void dataGridViewCariHesaplar_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 0)
			{
				CariHesapBilgisiDoldur(e.RowIndex);
			}
		}

		/// <summary>
		/// Fills the name cell of one customer-list row from the customer cards. Rows whose code
		/// cell is null are left alone.
		/// </summary>
		private void CariHesapBilgisiDoldur(int satirindex)
		{
			if (dataGridViewCariHesaplar.Rows[satirindex].Cells[0].Value != null)
			{
				string text = dataGridViewCariHesaplar.Rows[satirindex].Cells[0].Value.ToString().Replace("'", "''");
				string value = "";
				// Fills the name cell from the customer card for the typed code. Quotes are
				// doubled because the code goes into a LIKE literal. The cell takes whatever the
				// lookup returns.
				value = ((FormMenu.TicariProgramTuru != 1 && FormMenu.TicariProgramTuru != 2) ? Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("DBO.TRK(CARI_ISIM)", "TBLCASABIT", " CARI_KOD LIKE '" + text + "'") : Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("DEFINITION_", "LG_" + FormMenu.SirketNo + "_CLCARD", " CODE LIKE '" + text + "'"));
				dataGridViewCariHesaplar.Rows[satirindex].Cells[1].Value = value;
			}
		}

		/// <summary>
		/// Same lookup for the excluded-customer grid. The flag cells of the row are not touched.
		/// </summary>
		private void CariHesapBilgisiDoldurHaricCari(int satirindex)
		{
			if (dataGridViewHaricTutulacakCariler.Rows[satirindex].Cells[0].Value != null)
			{
				string text = dataGridViewHaricTutulacakCariler.Rows[satirindex].Cells[0].Value.ToString().Replace("'", "''");
				string value = "";
				value = ((FormMenu.TicariProgramTuru != 1 && FormMenu.TicariProgramTuru != 2) ? Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("DBO.TRK(CARI_ISIM)", "TBLCASABIT", " CARI_KOD LIKE '" + text + "'") : Kutuphanem.sqlsorgularım.sqloku_hata_dondermeyen("DEFINITION_", "LG_" + FormMenu.SirketNo + "_CLCARD", " CODE LIKE '" + text + "'"));
				dataGridViewHaricTutulacakCariler.Rows[satirindex].Cells[1].Value = value;
			}
		}

		private void dataGridViewHaricTutulacakCariler_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 0)
			{
				CariHesapBilgisiDoldurHaricCari(e.RowIndex);
			}
		}

		/// <summary>
		/// Removes the current row from the grid only; the database changes on the next Kaydet.
		/// RemoveAt throws on the uncommitted new-row placeholder, and the empty catch ignores
		/// that.
		/// </summary>
		private void cariÇıkarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (dataGridViewCariHesaplar.CurrentRow != null)
				{
					dataGridViewCariHesaplar.Rows.RemoveAt(dataGridViewCariHesaplar.CurrentRow.Index);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same removal for the excluded-customer grid, also applied to the database only at Kaddet
		/// time through the delete-and-reinsert in buttonKaydet_Click.
		/// </summary>
		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			try
			{
				if (dataGridViewHaricTutulacakCariler.CurrentRow != null)
				{
					dataGridViewHaricTutulacakCariler.Rows.RemoveAt(dataGridViewHaricTutulacakCariler.CurrentRow.Index);
				}
			}
			catch
			{
			}
		}

		private void dataGridViewCariHesaplar_KeyDown(object sender, KeyEventArgs e)
		{
			// After confirmation, the whole customer list is replaced by the first column of each
			// row parsed from the clipboard text.
			if (e.Control && e.KeyCode == Keys.V && MessageBox.Show("Cariler Kopyalanacak?", "Dikkat!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				ClipboardOku();
			}
		}

		/// <summary>
		/// Adds a window to the clipboard viewer chain and returns the handle of the next window in
		/// it, which Load stores in SonrakiClipboardOgesi.
		/// </summary>
		[DllImport("User32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SetClipboardViewer(IntPtr hWnd);

		/// <summary>
		/// Removes hWndRemove from the chain and links hWndNewNext in its place. FormClosing calls
		/// it with the stored successor.
		/// </summary>
		[DllImport("User32.dll", CharSet = CharSet.Auto)]
		public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

		/// <summary>
		/// Used by WndProc to pass chain messages on to the stored successor.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// This form joins the clipboard viewer chain in Load, so it has to pass the chain's
		/// messages on to the window stored in SonrakiClipboardOgesi. base.WndProc still runs
		/// afterwards for every message, including these two.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// Only these two message numbers are handled here; every other message goes straight
			// to base.WndProc.
			int msg = 776;
			int msg2 = 781;
			if (m.Msg == msg)
			{
				// Message 776 is forwarded unchanged to the next window in the chain, so windows
				// later in the chain still receive it.
				SendMessage(SonrakiClipboardOgesi, m.Msg, m.WParam, m.LParam);
			}
			else if (m.Msg == msg2)
			{
				// For message 781, WParam is the window leaving the chain and LParam is the window
				// after it. If the leaving window is our stored successor, we adopt its successor.
				// Otherwise the message is sent on down the chain.
				if (m.WParam == SonrakiClipboardOgesi)
				{
					SonrakiClipboardOgesi = m.LParam;
				}
				else
				{
					SendMessage(SonrakiClipboardOgesi, m.Msg, m.WParam, m.LParam);
				}
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Reads clipboard text, turns it into a DataTable with the library helper, clears the
		/// customer grid and adds column 0 of each row as a code, looking up each name. With no
		/// text on the clipboard the grid is left as it was. The database is untouched until
		/// Kaydet.
		/// </summary>
		private void ClipboardOku()
		{
			IDataObject dataObject = Clipboard.GetDataObject();
			if (dataObject.GetDataPresent(DataFormats.Text))
			{
				Sonclipboarddegeri = (string)dataObject.GetData(DataFormats.Text);
				DataTable dataTable = Kutuphanem.stringislem.yazıyı_DataTableDonustur(Sonclipboarddegeri);
				// Existing rows are dropped, including ones already saved; those disappear from
				// the database on the next Kaydet.
				dataGridViewCariHesaplar.Rows.Clear();
				foreach (DataRow row in dataTable.Rows)
				{
					dataGridViewCariHesaplar.Rows.Add(row[0].ToString());
					// The customer grid keeps its new-row placeholder, so Rows.Add puts the pasted
					// row just above it. The added row is at Count - 2, and Count - 1 is the empty
					// placeholder, whose null code cell makes the second call do nothing. Example:
					// after the first pasted code, Count is 2, row 0 holds the code and row 1 is
					// the placeholder.
					CariHesapBilgisiDoldur(dataGridViewCariHesaplar.Rows.Count - 2);
					CariHesapBilgisiDoldur(dataGridViewCariHesaplar.Rows.Count - 1);
				}
			}
		}

		/// <summary>
		/// Same paste for the excluded-customer grid. Pasted rows start with null flags, which
		/// buttonKaydet_Click stores as "0".
		/// </summary>
		private void ClipboardOkuHaricCariler()
		{
			IDataObject dataObject = Clipboard.GetDataObject();
			if (dataObject.GetDataPresent(DataFormats.Text))
			{
				Sonclipboarddegeri = (string)dataObject.GetData(DataFormats.Text);
				DataTable dataTable = Kutuphanem.stringislem.yazıyı_DataTableDonustur(Sonclipboarddegeri);
				dataGridViewHaricTutulacakCariler.Rows.Clear();
				foreach (DataRow row in dataTable.Rows)
				{
					dataGridViewHaricTutulacakCariler.Rows.Add(row[0].ToString());
					// Same placeholder rule as the customer paste: the new row is at Count - 2,
					// and the Count - 1 call finds a null code and skips.
					CariHesapBilgisiDoldurHaricCari(dataGridViewHaricTutulacakCariler.Rows.Count - 2);
					CariHesapBilgisiDoldurHaricCari(dataGridViewHaricTutulacakCariler.Rows.Count - 1);
				}
			}
		}

		/// <summary>
		/// Ctrl+V asks for confirmation before the excluded list is replaced from the clipboard.
		/// </summary>
		private void dataGridViewHaricTutulacakCariler_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.V && MessageBox.Show("Hariç Cariler Kopyalanacak?", "Dikkat!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				ClipboardOkuHaricCariler();
			}
		}

		/// <summary>
		/// Reads the current row's six discounts, with unreadable ones as 0, writes them into every
		/// listed row and saves each row. Example: 10 and 5 in ISK1 and ISK2 give every listed
		/// product ISK1 10 and ISK2 5, with the rest NULL, and each row keeps its own minimum. If
		/// all six are 0, every listed product loses its detail row.
		/// </summary>
		private void seçiliSatırdakiİskontoyuGruptakiTümÜrünlereUygulaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The same guard as the clear handler; column 1 holds 0 rather than null for the other
			// program types.
			if (dataGridMalzemeIskonto.CurrentRow != null && dataGridMalzemeIskonto.CurrentRow.Cells[1].Value != null)
			{
				double num = 0.0;
				try
				{
					num = Convert.ToDouble(dataGridMalzemeIskonto.CurrentRow.Cells[4].Value.ToString());
				}
				catch
				{
				}
				double num2 = 0.0;
				try
				{
					num2 = Convert.ToDouble(dataGridMalzemeIskonto.CurrentRow.Cells[5].Value.ToString());
				}
				catch
				{
				}
				double num3 = 0.0;
				try
				{
					num3 = Convert.ToDouble(dataGridMalzemeIskonto.CurrentRow.Cells[6].Value.ToString());
				}
				catch
				{
				}
				double num4 = 0.0;
				try
				{
					num4 = Convert.ToDouble(dataGridMalzemeIskonto.CurrentRow.Cells[7].Value.ToString());
				}
				catch
				{
				}
				double num5 = 0.0;
				try
				{
					num5 = Convert.ToDouble(dataGridMalzemeIskonto.CurrentRow.Cells[8].Value.ToString());
				}
				catch
				{
				}
				double num6 = 0.0;
				try
				{
					num6 = Convert.ToDouble(dataGridMalzemeIskonto.CurrentRow.Cells[9].Value.ToString());
				}
				catch
				{
				}
				// Applies the current row's six discounts to every row now listed, which may be a
				// group, the first 100 products or the filtered list. The minimum in column 11 is
				// not copied.
				for (int i = 0; i < dataGridMalzemeIskonto.Rows.Count; i++)
				{
					try
					{
						dataGridMalzemeIskonto.Rows[i].Cells[4].Value = num;
					}
					catch
					{
					}
					try
					{
						dataGridMalzemeIskonto.Rows[i].Cells[5].Value = num2;
					}
					catch
					{
					}
					try
					{
						dataGridMalzemeIskonto.Rows[i].Cells[6].Value = num3;
					}
					catch
					{
					}
					try
					{
						dataGridMalzemeIskonto.Rows[i].Cells[7].Value = num4;
					}
					catch
					{
					}
					try
					{
						dataGridMalzemeIskonto.Rows[i].Cells[8].Value = num5;
					}
					catch
					{
					}
					try
					{
						dataGridMalzemeIskonto.Rows[i].Cells[9].Value = num6;
					}
					catch
					{
					}
					// Assigning cell values in code does not raise CellEndEdit, so each row is
					// saved here explicitly.
					kosulEkleguncelle(i);
				}
			}
		}

		/// <summary>
		/// Prints exactly what the discount grid shows now: the current group, the first 100
		/// products or the filtered list.
		/// </summary>
		private void simpleButtonyazdir_Click(object sender, EventArgs e)
		{
			// Columns 2-10 (code, name, six discounts, price) become print columns 0-8. This is
			// why print columns 2-8 get the numeric format.
			DataTable gelenDataTAble = Kutuphanem.datagridislem.DatagridView_To_DataTable_BelliSutunlari(dataGridMalzemeIskonto, 2, 3, 4, 5, 6, 7, 8, 9, 10);
			gridControlTempyazici.DataSource = gelenDataTAble;
			try
			{
				gridView1.Columns[2].DisplayFormat.FormatType = FormatType.Numeric;
				gridView1.Columns[2].DisplayFormat.FormatString = "N3";
				gridView1.Columns[3].DisplayFormat.FormatType = FormatType.Numeric;
				gridView1.Columns[3].DisplayFormat.FormatString = "N3";
				gridView1.Columns[4].DisplayFormat.FormatType = FormatType.Numeric;
				gridView1.Columns[4].DisplayFormat.FormatString = "N3";
				gridView1.Columns[5].DisplayFormat.FormatType = FormatType.Numeric;
				gridView1.Columns[5].DisplayFormat.FormatString = "N3";
				gridView1.Columns[6].DisplayFormat.FormatType = FormatType.Numeric;
				gridView1.Columns[6].DisplayFormat.FormatString = "N3";
				gridView1.Columns[7].DisplayFormat.FormatType = FormatType.Numeric;
				gridView1.Columns[7].DisplayFormat.FormatString = "N3";
				gridView1.Columns[8].DisplayFormat.FormatType = FormatType.Numeric;
				gridView1.Columns[8].DisplayFormat.FormatString = "N3";
			}
			catch
			{
			}
			// Column widths are fitted after the data source is set, so they match the printed
			// data.
			gridView1.BestFitColumns();
			// The hidden grid is the preview's data source. It is never shown on the form.
			gridControlTempyazici.ShowRibbonPrintPreview();
		}

		/// <summary>
		/// Lists clashes with other approved conditions for each product shown with a detail row.
		/// The results go to a print preview through the hidden second grid.
		/// </summary>
		private void simpleButtonCakismaKontrol_Click(object sender, EventArgs e)
		{
			// The filter is switched on first, so the grid holds only products that already have
			// discounts in this condition. Rows with a null column 0 are skipped below.
			checkBox1.Checked = true;
			// A condition that has not been saved has no detail rows to compare. The filter above
			// has already been switched on by this point.
			if (gelenkosulid <= 0)
			{
				return;
			}
			// Result rows hold product code, product name, clash text and a discount comparison
			// text, all as strings.
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("MalzemeKodu");
			dataTable.Columns.Add("MalzemeAdi");
			dataTable.Columns.Add("Kontrol");
			dataTable.Columns.Add("KontrolIskontoEsitliği");
			// The range comes from the pickers as currently shown, which may differ from the saved
			// header until Kaydet.
			DateTime value = DateTimePick_bastarih.Value;
			DateTime value2 = DateTimePick_bittarih.Value;
			// Same rule as AnaBilgiKaydet: any non-null customer code makes this condition
			// customer-specific.
			int num = 0;
			for (int i = 0; i < dataGridViewCariHesaplar.Rows.Count; i++)
			{
				if (dataGridViewCariHesaplar.Rows[i].Cells[0].Value != null)
				{
					num = 1;
				}
			}
			for (int j = 0; j < dataGridMalzemeIskonto.Rows.Count; j++)
			{
				if (dataGridMalzemeIskonto.Rows[j].Cells[0].Value == null)
				{
					continue;
				}
				string text;
				try
				{
					text = dataGridMalzemeIskonto.Rows[j].Cells[2].Value.ToString();
				}
				catch
				{
					// A row whose code or name cannot be read ends the whole check, and no preview
					// is shown.
					return;
				}
				string text2;
				try
				{
					text2 = dataGridMalzemeIskonto.Rows[j].Cells[3].Value.ToString();
				}
				catch
				{
					return;
				}
				double num2 = 0.0;
				try
				{
					num2 = Convert.ToDouble(dataGridMalzemeIskonto.Rows[j].Cells[4].Value.ToString());
				}
				catch
				{
				}
				double num3 = 0.0;
				try
				{
					num3 = Convert.ToDouble(dataGridMalzemeIskonto.Rows[j].Cells[5].Value.ToString());
				}
				catch
				{
				}
				double num4 = 0.0;
				try
				{
					num4 = Convert.ToDouble(dataGridMalzemeIskonto.Rows[j].Cells[6].Value.ToString());
				}
				catch
				{
				}
				double num5 = 0.0;
				try
				{
					num5 = Convert.ToDouble(dataGridMalzemeIskonto.Rows[j].Cells[7].Value.ToString());
				}
				catch
				{
				}
				double num6 = 0.0;
				try
				{
					num6 = Convert.ToDouble(dataGridMalzemeIskonto.Rows[j].Cells[8].Value.ToString());
				}
				catch
				{
				}
				double num7 = 0.0;
				try
				{
					num7 = Convert.ToDouble(dataGridMalzemeIskonto.Rows[j].Cells[9].Value.ToString());
				}
				catch
				{
				}
				// A customer-specific condition is checked only against other customer-specific
				// conditions, once per listed customer.
				if (num > 0)
				{
					// One query runs per listed customer per product. For example, 3 customers and
					// 20 products give 60 queries.
					for (int k = 0; k < dataGridViewCariHesaplar.Rows.Count; k++)
					{
						if (dataGridViewCariHesaplar.Rows[k].Cells[0].Value == null)
						{
							continue;
						}
						string text3 = dataGridViewCariHesaplar.Rows[k].Cells[0].Value.ToString();
						// The name cell is read for the message text.
						string text4 = dataGridViewCariHesaplar.Rows[k].Cells[1].Value.ToString();
						// Each query returns ISK1-ISK6 and the other condition's KOD for detail
						// rows of this product under approved overlapping conditions.
						string text5 = "SELECT [ISK1] ,[ISK2] ,[ISK3],[ISK4],[ISK5],[ISK6],[KOSULKODU]=(SELECT KOD FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSUL WHERE ID=DET.KOSULID) from  " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY DET ";
						text5 = text5 + " WHERE KOSULID<>" + gelenkosulid + " and KOSULID IN (SELECT ID FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSUL WHERE ";
						// Another condition counts if its range overlaps this range: its end is on
						// or after this start, and its start is on or before this end. Example: for
						// days 10-20, conditions for days 1-31 and for days 15-31 both match. The
						// dates are built as day-month-year, and style 103 makes the server read
						// them in that order.
						text5 = text5 + " BITISTARIHI>=CONVERT(DATETIME,'" + value.Date.Day.ToString() + "-" + value.Date.Month.ToString() + "-" + value.Date.Year.ToString() + "',103) AND ";
						// Customer-specific conditions (CARIYEOZEL=1) are compared per listed
						// customer, by customer code and product code. Conditions for everyone are
						// compared in the branch below. In both cases only approved conditions are
						// checked (ONAY=1).
						text5 = text5 + " BASLANGICTARIHI<=CONVERT(DATETIME,'" + value2.Date.Day.ToString() + "-" + value2.Date.Month.ToString() + "-" + value2.Date.Year.ToString() + "',103) AND ONAY=1 AND CARIYEOZEL=1 ) and KOSULID IN (SELECT KOSULID FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULCARILER WHERE CARIKODU='" + text3.Replace("'", "''") + "' )  AND URUNKODU='" + text.Replace("'", "''") + "'  ";
						DataTable dataTable2 = new DataTable();
						dataTable2 = Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(text5);
						// No matching row for this customer means no clash, so the next customer
						// is checked.
						if (dataTable2.Rows.Count <= 0)
						{
							continue;
						}
						double num8 = 0.0;
						try
						{
							// Only the first matching row is compared, even if several other
							// conditions clash. A NULL discount parses as 0.
							num8 = Convert.ToDouble(dataTable2.Rows[0][0].ToString());
						}
						catch
						{
						}
						double num9 = 0.0;
						try
						{
							num9 = Convert.ToDouble(dataTable2.Rows[0][1].ToString());
						}
						catch
						{
						}
						double num10 = 0.0;
						try
						{
							num10 = Convert.ToDouble(dataTable2.Rows[0][2].ToString());
						}
						catch
						{
						}
						double num11 = 0.0;
						try
						{
							num11 = Convert.ToDouble(dataTable2.Rows[0][3].ToString());
						}
						catch
						{
						}
						double num12 = 0.0;
						try
						{
							num12 = Convert.ToDouble(dataTable2.Rows[0][4].ToString());
						}
						catch
						{
						}
						double num13 = 0.0;
						try
						{
							num13 = Convert.ToDouble(dataTable2.Rows[0][5].ToString());
						}
						catch
						{
						}
						string text6 = dataTable2.Rows[0][6].ToString();
						// The comparison is exact, so the six values must be identical to count as
						// equal.
						if (num2 == num8 && num3 == num9 && num4 == num10 && num5 == num11 && num6 == num12 && num7 == num13)
						{
							// Equal discounts are still reported as a clash; the fourth column
							// says whether they match.
							dataTable.Rows.Add(text, text2, text3 + " Kodlu  " + text4 + " Cari Hesap İçin" + text6 + " Kodlu Koşulda Çakışma Bulundu!", "İskontolar Birebir Eşit");
						}
						else
						{
							dataTable.Rows.Add(text, text2, text3 + " Kodlu  " + text4 + " Cari Hesap İçin" + text6 + " Kodlu Koşulda Çakışma Bulundu!", "İskontolar Farklı İsk1 :" + num8.ToString("N2") + " İsk2 :" + num9.ToString("N2") + " İsk3 :" + num10.ToString("N2") + " İsk4 :" + num11.ToString("N2") + " İsk5 :" + num12.ToString("N2") + " İsk6 :" + num13.ToString("N2"));
						}
					}
					// This skips the general branch below, so a customer-specific condition is
					// never compared with conditions for everyone.
					continue;
				}
				// General conditions are matched by product code only, with no customer join.
				string str = "SELECT [ISK1] ,[ISK2] ,[ISK3],[ISK4],[ISK5],[ISK6],[KOSULKODU]=(SELECT KOD FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSUL WHERE ID=DET.KOSULID) from  " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSULDETAY DET ";
				str = str + " WHERE KOSULID<>" + gelenkosulid + " and KOSULID IN (SELECT ID FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSUL WHERE ";
				str = str + " BITISTARIHI>=CONVERT(DATETIME,'" + value.Date.Day + "-" + value.Date.Month + "-" + value.Date.Year + "',103) AND ";
				str = str + " BASLANGICTARIHI<=CONVERT(DATETIME,'" + value2.Date.Day + "-" + value2.Date.Month + "-" + value2.Date.Year + "',103) AND ONAY=1 AND CARIYEOZEL<>1 ) AND URUNKODU='" + text.Replace("'", "''") + "'  ";
				DataTable dataTable3 = new DataTable();
				dataTable3 = Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(str);
				if (dataTable3.Rows.Count <= 0)
				{
					continue;
				}
				double num14 = 0.0;
				try
				{
					num14 = Convert.ToDouble(dataTable3.Rows[0][0].ToString());
				}
				catch
				{
				}
				double num15 = 0.0;
				try
				{
					num15 = Convert.ToDouble(dataTable3.Rows[0][1].ToString());
				}
				catch
				{
				}
				double num16 = 0.0;
				try
				{
					num16 = Convert.ToDouble(dataTable3.Rows[0][2].ToString());
				}
				catch
				{
				}
				double num17 = 0.0;
				try
				{
					num17 = Convert.ToDouble(dataTable3.Rows[0][3].ToString());
				}
				catch
				{
				}
				double num18 = 0.0;
				try
				{
					num18 = Convert.ToDouble(dataTable3.Rows[0][4].ToString());
				}
				catch
				{
				}
				double num19 = 0.0;
				try
				{
					num19 = Convert.ToDouble(dataTable3.Rows[0][5].ToString());
				}
				catch
				{
				}
				string text7 = dataTable3.Rows[0][6].ToString();
				// As in the customer branch, equal values still produce a row; only the fourth
				// column differs.
				if (num2 == num14 && num3 == num15 && num4 == num16 && num5 == num17 && num6 == num18 && num7 == num19)
				{
					dataTable.Rows.Add(text, text2, text7 + " Kodlu Koşulda Çakışma Bulundu!", "İskontolar Aynı!");
				}
				else
				{
					dataTable.Rows.Add(text, text2, text7 + " Kodlu Koşulda Çakışma Bulundu!", "İskontolar Farklı İsk1 :" + num14.ToString("N2") + " İsk2 :" + num15.ToString("N2") + " İsk3 :" + num16.ToString("N2") + " İsk4 :" + num17.ToString("N2") + " İsk5 :" + num18.ToString("N2") + " İsk6 :" + num19.ToString("N2"));
				}
			}
			// The preview opens even when no clash was found; the table then has no rows.
			gridControlTempyazici2.DataSource = dataTable;
			gridView2.BestFitColumns();
			gridControlTempyazici2.ShowRibbonPrintPreview();
		}

		/// <summary>
		/// Releases the components container that owns the context menus; base.Dispose releases the
		/// form and its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: the top panel holds the header fields, the customer tabs, the two
		/// buttons and the two hidden print grids; below it the group grid sits on the left, the
		/// discount grid on the right, and Kaydet in a bottom panel. The discount grid does not
		/// allow added rows, so every row is a listed product. comboBoxUygulamaSekli is wired to
		/// the group-type handler as well.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			DataGridViewCellStyle cariBaslikStili = new DataGridViewCellStyle();
			DataGridViewCellStyle cariSatirBaslikStili = new DataGridViewCellStyle();
			DataGridViewCellStyle haricBaslikStili = new DataGridViewCellStyle();
			DataGridViewCellStyle grupBaslikStili = new DataGridViewCellStyle();
			DataGridViewCellStyle iskontoBaslikStili = new DataGridViewCellStyle();
			DataGridViewCellStyle isk1Stili = new DataGridViewCellStyle();
			DataGridViewCellStyle isk2Stili = new DataGridViewCellStyle();
			DataGridViewCellStyle isk3Stili = new DataGridViewCellStyle();
			DataGridViewCellStyle isk4Stili = new DataGridViewCellStyle();
			DataGridViewCellStyle isk5Stili = new DataGridViewCellStyle();
			DataGridViewCellStyle isk6Stili = new DataGridViewCellStyle();
			DataGridViewCellStyle fiyatStili = new DataGridViewCellStyle();
			DataGridViewCellStyle altSinirStili = new DataGridViewCellStyle();
			splitContainer1 = new SplitContainer();
			groupControl1 = new GroupControl();
			simpleButtonCakismaKontrol = new SimpleButton();
			gridControlTempyazici2 = new DevExpress.XtraGrid.GridControl();
			gridView2 = new GridView();
			gridControlTempyazici = new DevExpress.XtraGrid.GridControl();
			gridView1 = new GridView();
			simpleButtonyazdir = new SimpleButton();
			tabControl1 = new TabControl();
			tabPage1 = new TabPage();
			dataGridViewCariHesaplar = new DataGridView();
			dataGridViewTextBoxColumn15 = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn16 = new DataGridViewTextBoxColumn();
			contextMenuStripcaricikar = new ContextMenuStrip(components);
			cariÇıkarToolStripMenuItem = new ToolStripMenuItem();
			tabPage2 = new TabPage();
			dataGridViewHaricTutulacakCariler = new DataGridView();
			dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
			Column10 = new DataGridViewCheckBoxColumn();
			Column11 = new DataGridViewCheckBoxColumn();
			Column12 = new DataGridViewCheckBoxColumn();
			Column13 = new DataGridViewCheckBoxColumn();
			Column14 = new DataGridViewCheckBoxColumn();
			Column15 = new DataGridViewCheckBoxColumn();
			contextMenuStripHaricCariCikar = new ContextMenuStrip(components);
			toolStripMenuItem1 = new ToolStripMenuItem();
			checkBox1 = new CheckBox();
			comboBoxUygulamaSekli = new ComboBox();
			ComboGrupTuru = new ComboBox();
			label4 = new Label();
			Label2 = new Label();
			textBoxadi = new TextBox();
			TextBoxkod = new TextBox();
			Label1 = new Label();
			DateTimePick_bittarih = new DateTimePicker();
			DateTimePick_bastarih = new DateTimePicker();
			Label3 = new Label();
			splitContainer2 = new SplitContainer();
			splitContainer3 = new SplitContainer();
			groupControl2 = new GroupControl();
			dataGridViewMalzemeGrup = new DataGridView();
			dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
			groupControl3 = new GroupControl();
			dataGridMalzemeIskonto = new DataGridView();
			dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			Column9 = new DataGridViewTextBoxColumn();
			Column7 = new DataGridViewTextBoxColumn();
			Column8 = new DataGridViewTextBoxColumn();
			Column1 = new DataGridViewTextBoxColumn();
			Column2 = new DataGridViewTextBoxColumn();
			Column3 = new DataGridViewTextBoxColumn();
			Column4 = new DataGridViewTextBoxColumn();
			Column5 = new DataGridViewTextBoxColumn();
			Column6 = new DataGridViewTextBoxColumn();
			Column16 = new DataGridViewTextBoxColumn();
			Column17 = new DataGridViewTextBoxColumn();
			contextMenuStrip1 = new ContextMenuStrip(components);
			seçiliSatırlardakiİskontolarıTemizleToolStripMenuItem = new ToolStripMenuItem();
			seçiliSatırdakiİskontoyuGruptakiTümÜrünlereUygulaToolStripMenuItem = new ToolStripMenuItem();
			panelControl1 = new PanelControl();
			buttonKaydet = new Button();
			formAssistant1 = new FormAssistant();
			((ISupportInitialize)splitContainer1).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			((ISupportInitialize)groupControl1).BeginInit();
			groupControl1.SuspendLayout();
			((ISupportInitialize)gridControlTempyazici2).BeginInit();
			((ISupportInitialize)gridView2).BeginInit();
			((ISupportInitialize)gridControlTempyazici).BeginInit();
			((ISupportInitialize)gridView1).BeginInit();
			tabControl1.SuspendLayout();
			tabPage1.SuspendLayout();
			((ISupportInitialize)dataGridViewCariHesaplar).BeginInit();
			contextMenuStripcaricikar.SuspendLayout();
			tabPage2.SuspendLayout();
			((ISupportInitialize)dataGridViewHaricTutulacakCariler).BeginInit();
			contextMenuStripHaricCariCikar.SuspendLayout();
			((ISupportInitialize)splitContainer2).BeginInit();
			splitContainer2.Panel1.SuspendLayout();
			splitContainer2.Panel2.SuspendLayout();
			splitContainer2.SuspendLayout();
			((ISupportInitialize)splitContainer3).BeginInit();
			splitContainer3.Panel1.SuspendLayout();
			splitContainer3.Panel2.SuspendLayout();
			splitContainer3.SuspendLayout();
			((ISupportInitialize)groupControl2).BeginInit();
			groupControl2.SuspendLayout();
			((ISupportInitialize)dataGridViewMalzemeGrup).BeginInit();
			((ISupportInitialize)groupControl3).BeginInit();
			groupControl3.SuspendLayout();
			((ISupportInitialize)dataGridMalzemeIskonto).BeginInit();
			contextMenuStrip1.SuspendLayout();
			((ISupportInitialize)panelControl1).BeginInit();
			panelControl1.SuspendLayout();
			SuspendLayout();
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.Location = new Point(0, 0);
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			splitContainer1.Panel1.Controls.Add(groupControl1);
			splitContainer1.Panel2.Controls.Add(splitContainer2);
			splitContainer1.Size = new Size(1139, 666);
			splitContainer1.SplitterDistance = 225;
			splitContainer1.TabIndex = 0;
			groupControl1.Controls.Add(simpleButtonCakismaKontrol);
			groupControl1.Controls.Add(gridControlTempyazici2);
			groupControl1.Controls.Add(gridControlTempyazici);
			groupControl1.Controls.Add(simpleButtonyazdir);
			groupControl1.Controls.Add(tabControl1);
			groupControl1.Controls.Add(checkBox1);
			groupControl1.Controls.Add(comboBoxUygulamaSekli);
			groupControl1.Controls.Add(ComboGrupTuru);
			groupControl1.Controls.Add(label4);
			groupControl1.Controls.Add(Label2);
			groupControl1.Controls.Add(textBoxadi);
			groupControl1.Controls.Add(TextBoxkod);
			groupControl1.Controls.Add(Label1);
			groupControl1.Controls.Add(DateTimePick_bittarih);
			groupControl1.Controls.Add(DateTimePick_bastarih);
			groupControl1.Controls.Add(Label3);
			groupControl1.Dock = DockStyle.Fill;
			groupControl1.Location = new Point(0, 0);
			groupControl1.Name = "groupControl1";
			groupControl1.Size = new Size(1139, 225);
			groupControl1.TabIndex = 0;
			groupControl1.Text = "Genel Bilgiler";
			simpleButtonCakismaKontrol.Location = new Point(104, 183);
			simpleButtonCakismaKontrol.Name = "simpleButtonCakismaKontrol";
			simpleButtonCakismaKontrol.Size = new Size(103, 37);
			simpleButtonCakismaKontrol.TabIndex = 18;
			simpleButtonCakismaKontrol.Text = "Çakışma Kontrol";
			simpleButtonCakismaKontrol.Click += simpleButtonCakismaKontrol_Click;
			gridControlTempyazici2.Location = new Point(104, 155);
			gridControlTempyazici2.MainView = gridView2;
			gridControlTempyazici2.Name = "gridControlTempyazici2";
			gridControlTempyazici2.Size = new Size(46, 22);
			gridControlTempyazici2.TabIndex = 17;
			gridControlTempyazici2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView2 });
			gridControlTempyazici2.Visible = false;
			gridView2.GridControl = gridControlTempyazici2;
			gridView2.Name = "gridView2";
			gridControlTempyazici.Location = new Point(363, 155);
			gridControlTempyazici.MainView = gridView1;
			gridControlTempyazici.Name = "gridControlTempyazici";
			gridControlTempyazici.Size = new Size(46, 22);
			gridControlTempyazici.TabIndex = 17;
			gridControlTempyazici.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
			gridControlTempyazici.Visible = false;
			gridView1.GridControl = gridControlTempyazici;
			gridView1.Name = "gridView1";
			simpleButtonyazdir.Location = new Point(357, 179);
			simpleButtonyazdir.Name = "simpleButtonyazdir";
			simpleButtonyazdir.Size = new Size(117, 37);
			simpleButtonyazdir.TabIndex = 16;
			simpleButtonyazdir.Text = "Yazdır";
			simpleButtonyazdir.Click += simpleButtonyazdir_Click;
			tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tabControl1.Controls.Add(tabPage1);
			tabControl1.Controls.Add(tabPage2);
			tabControl1.Location = new Point(482, 24);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new Size(652, 196);
			tabControl1.TabIndex = 15;
			tabPage1.Controls.Add(dataGridViewCariHesaplar);
			tabPage1.Location = new Point(4, 22);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new System.Windows.Forms.Padding(3);
			tabPage1.Size = new Size(644, 170);
			tabPage1.TabIndex = 0;
			tabPage1.Text = "Cariler";
			tabPage1.UseVisualStyleBackColor = true;
			dataGridViewCariHesaplar.BackgroundColor = Color.White;
			cariBaslikStili.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cariBaslikStili.BackColor = Color.LightGray;
			cariBaslikStili.Font = new Font("Tahoma", 8.25f);
			cariBaslikStili.ForeColor = SystemColors.WindowText;
			cariBaslikStili.SelectionBackColor = SystemColors.Highlight;
			cariBaslikStili.SelectionForeColor = SystemColors.HighlightText;
			cariBaslikStili.WrapMode = DataGridViewTriState.True;
			dataGridViewCariHesaplar.ColumnHeadersDefaultCellStyle = cariBaslikStili;
			dataGridViewCariHesaplar.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCariHesaplar.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn15, dataGridViewTextBoxColumn16 });
			dataGridViewCariHesaplar.ContextMenuStrip = contextMenuStripcaricikar;
			dataGridViewCariHesaplar.Dock = DockStyle.Fill;
			dataGridViewCariHesaplar.GridColor = Color.White;
			dataGridViewCariHesaplar.Location = new Point(3, 3);
			dataGridViewCariHesaplar.Name = "dataGridViewCariHesaplar";
			cariSatirBaslikStili.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cariSatirBaslikStili.BackColor = SystemColors.Control;
			cariSatirBaslikStili.Font = new Font("Tahoma", 8.25f);
			cariSatirBaslikStili.ForeColor = SystemColors.WindowText;
			cariSatirBaslikStili.SelectionBackColor = SystemColors.Highlight;
			cariSatirBaslikStili.SelectionForeColor = Color.White;
			cariSatirBaslikStili.WrapMode = DataGridViewTriState.True;
			dataGridViewCariHesaplar.RowHeadersDefaultCellStyle = cariSatirBaslikStili;
			dataGridViewCariHesaplar.RowTemplate.DefaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 162);
			dataGridViewCariHesaplar.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
			dataGridViewCariHesaplar.RowTemplate.Height = 19;
			dataGridViewCariHesaplar.Size = new Size(638, 164);
			dataGridViewCariHesaplar.TabIndex = 13;
			dataGridViewCariHesaplar.CellEndEdit += dataGridViewCariHesaplar_CellEndEdit;
			dataGridViewCariHesaplar.KeyDown += dataGridViewCariHesaplar_KeyDown;
			dataGridViewTextBoxColumn15.HeaderText = "Kodu";
			dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
			dataGridViewTextBoxColumn16.HeaderText = "Adı";
			dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
			dataGridViewTextBoxColumn16.Width = 225;
			contextMenuStripcaricikar.Items.AddRange(new ToolStripItem[] { cariÇıkarToolStripMenuItem });
			contextMenuStripcaricikar.Name = "contextMenuStripcaricikar";
			contextMenuStripcaricikar.Size = new Size(126, 26);
			cariÇıkarToolStripMenuItem.Name = "cariÇıkarToolStripMenuItem";
			cariÇıkarToolStripMenuItem.Size = new Size(125, 22);
			cariÇıkarToolStripMenuItem.Text = "Cari Çıkar";
			cariÇıkarToolStripMenuItem.Click += cariÇıkarToolStripMenuItem_Click;
			tabPage2.Controls.Add(dataGridViewHaricTutulacakCariler);
			tabPage2.Location = new Point(4, 22);
			tabPage2.Name = "tabPage2";
			tabPage2.Padding = new System.Windows.Forms.Padding(3);
			tabPage2.Size = new Size(644, 170);
			tabPage2.TabIndex = 1;
			tabPage2.Text = "Hariç Tutulacak Cariler";
			dataGridViewHaricTutulacakCariler.BackgroundColor = Color.White;
			haricBaslikStili.Alignment = DataGridViewContentAlignment.MiddleLeft;
			haricBaslikStili.BackColor = Color.LightGray;
			haricBaslikStili.Font = new Font("Tahoma", 8.25f);
			haricBaslikStili.ForeColor = SystemColors.WindowText;
			haricBaslikStili.SelectionBackColor = SystemColors.Highlight;
			haricBaslikStili.SelectionForeColor = SystemColors.HighlightText;
			haricBaslikStili.WrapMode = DataGridViewTriState.True;
			dataGridViewHaricTutulacakCariler.ColumnHeadersDefaultCellStyle = haricBaslikStili;
			dataGridViewHaricTutulacakCariler.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewHaricTutulacakCariler.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn6, dataGridViewTextBoxColumn7, Column10, Column11, Column12, Column13, Column14, Column15 });
			dataGridViewHaricTutulacakCariler.ContextMenuStrip = contextMenuStripHaricCariCikar;
			dataGridViewHaricTutulacakCariler.Dock = DockStyle.Fill;
			dataGridViewHaricTutulacakCariler.GridColor = Color.White;
			dataGridViewHaricTutulacakCariler.Location = new Point(3, 3);
			dataGridViewHaricTutulacakCariler.Name = "dataGridViewHaricTutulacakCariler";
			dataGridViewHaricTutulacakCariler.RowTemplate.DefaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 162);
			dataGridViewHaricTutulacakCariler.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
			dataGridViewHaricTutulacakCariler.RowTemplate.Height = 19;
			dataGridViewHaricTutulacakCariler.Size = new Size(638, 164);
			dataGridViewHaricTutulacakCariler.TabIndex = 14;
			dataGridViewHaricTutulacakCariler.CellEndEdit += dataGridViewHaricTutulacakCariler_CellEndEdit;
			dataGridViewHaricTutulacakCariler.KeyDown += dataGridViewHaricTutulacakCariler_KeyDown;
			dataGridViewTextBoxColumn6.HeaderText = "Kodu";
			dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
			dataGridViewTextBoxColumn7.HeaderText = "Adı";
			dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
			dataGridViewTextBoxColumn7.Width = 225;
			Column10.FalseValue = "0";
			Column10.HeaderText = "Isk1";
			Column10.Name = "Column10";
			Column10.TrueValue = "1";
			Column11.FalseValue = "0";
			Column11.HeaderText = "Isk2";
			Column11.Name = "Column11";
			Column11.TrueValue = "1";
			Column12.FalseValue = "0";
			Column12.HeaderText = "Isk3";
			Column12.Name = "Column12";
			Column12.TrueValue = "1";
			Column13.FalseValue = "0";
			Column13.HeaderText = "Isk4";
			Column13.Name = "Column13";
			Column13.TrueValue = "1";
			Column14.FalseValue = "0";
			Column14.HeaderText = "Isk5";
			Column14.Name = "Column14";
			Column14.TrueValue = "1";
			Column15.FalseValue = "0";
			Column15.HeaderText = "Isk6";
			Column15.Name = "Column15";
			Column15.TrueValue = "1";
			contextMenuStripHaricCariCikar.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1 });
			contextMenuStripHaricCariCikar.Name = "contextMenuStripcaricikar";
			contextMenuStripHaricCariCikar.Size = new Size(126, 26);
			toolStripMenuItem1.Name = "toolStripMenuItem1";
			toolStripMenuItem1.Size = new Size(125, 22);
			toolStripMenuItem1.Text = "Cari Çıkar";
			toolStripMenuItem1.Click += toolStripMenuItem1_Click;
			checkBox1.AutoSize = true;
			checkBox1.Location = new Point(262, 79);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new Size(212, 17);
			checkBox1.TabIndex = 14;
			checkBox1.Text = "Koşul Girişi Yapılmış Tüm Ürünleri Listele";
			checkBox1.UseVisualStyleBackColor = true;
			checkBox1.CheckedChanged += checkBox1_CheckedChanged;
			comboBoxUygulamaSekli.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxUygulamaSekli.FormattingEnabled = true;
			comboBoxUygulamaSekli.Items.AddRange(new object[] { "Toplam Alma Sıfırlar Dahil Üstüne Yaz", "Toplam Alma Sıfırlar Hariç Üstüne Yaz", "Toplam Sıfırla", "Toplam" });
			comboBoxUygulamaSekli.Location = new Point(104, 104);
			comboBoxUygulamaSekli.Name = "comboBoxUygulamaSekli";
			comboBoxUygulamaSekli.Size = new Size(153, 21);
			comboBoxUygulamaSekli.TabIndex = 13;
			comboBoxUygulamaSekli.SelectedIndexChanged += ComboGrupTuru_SelectedIndexChanged;
			ComboGrupTuru.DropDownStyle = ComboBoxStyle.DropDownList;
			ComboGrupTuru.FormattingEnabled = true;
			ComboGrupTuru.Items.AddRange(new object[] { "GrupKodu", "Özel Kod 1", "Özel Kod 2", "Özel Kod 3", "Özel Kod 4", "Özel Kod 5" });
			ComboGrupTuru.Location = new Point(104, 77);
			ComboGrupTuru.Name = "ComboGrupTuru";
			ComboGrupTuru.Size = new Size(153, 21);
			ComboGrupTuru.TabIndex = 13;
			ComboGrupTuru.SelectedIndexChanged += ComboGrupTuru_SelectedIndexChanged;
			label4.AutoSize = true;
			label4.Location = new Point(10, 107);
			label4.Name = "label4";
			label4.Size = new Size(88, 13);
			label4.TabIndex = 12;
			label4.Text = "Koşul Uygu. Şekli";
			Label2.AutoSize = true;
			Label2.Location = new Point(7, 80);
			Label2.Name = "Label2";
			Label2.Size = new Size(96, 13);
			Label2.TabIndex = 12;
			Label2.Text = "MalzemeGrup Türü";
			textBoxadi.Location = new Point(262, 24);
			textBoxadi.Name = "textBoxadi";
			textBoxadi.Size = new Size(214, 21);
			textBoxadi.TabIndex = 11;
			TextBoxkod.Location = new Point(104, 24);
			TextBoxkod.Name = "TextBoxkod";
			TextBoxkod.Size = new Size(154, 21);
			TextBoxkod.TabIndex = 9;
			Label1.AutoSize = true;
			Label1.Location = new Point(7, 27);
			Label1.Name = "Label1";
			Label1.Size = new Size(35, 13);
			Label1.TabIndex = 10;
			Label1.Text = "Koşul ";
			DateTimePick_bittarih.Location = new Point(263, 52);
			DateTimePick_bittarih.Name = "DateTimePick_bittarih";
			DateTimePick_bittarih.Size = new Size(153, 21);
			DateTimePick_bittarih.TabIndex = 7;
			DateTimePick_bastarih.Location = new Point(104, 52);
			DateTimePick_bastarih.Name = "DateTimePick_bastarih";
			DateTimePick_bastarih.Size = new Size(153, 21);
			DateTimePick_bastarih.TabIndex = 6;
			Label3.AutoSize = true;
			Label3.Location = new Point(7, 55);
			Label3.Name = "Label3";
			Label3.Size = new Size(63, 13);
			Label3.TabIndex = 8;
			Label3.Text = "Tarih Aralığı";
			splitContainer2.Dock = DockStyle.Fill;
			splitContainer2.Location = new Point(0, 0);
			splitContainer2.Name = "splitContainer2";
			splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			splitContainer2.Panel1.Controls.Add(splitContainer3);
			splitContainer2.Panel2.Controls.Add(panelControl1);
			splitContainer2.Size = new Size(1139, 437);
			splitContainer2.SplitterDistance = 377;
			splitContainer2.TabIndex = 0;
			splitContainer3.Dock = DockStyle.Fill;
			splitContainer3.Location = new Point(0, 0);
			splitContainer3.Name = "splitContainer3";
			splitContainer3.Panel1.Controls.Add(groupControl2);
			splitContainer3.Panel2.Controls.Add(groupControl3);
			splitContainer3.Size = new Size(1139, 377);
			splitContainer3.SplitterDistance = 193;
			splitContainer3.TabIndex = 0;
			groupControl2.Controls.Add(dataGridViewMalzemeGrup);
			groupControl2.Dock = DockStyle.Fill;
			groupControl2.Location = new Point(0, 0);
			groupControl2.Name = "groupControl2";
			groupControl2.Size = new Size(193, 377);
			groupControl2.TabIndex = 1;
			groupControl2.Text = "Gruplar";
			dataGridViewMalzemeGrup.AllowUserToAddRows = false;
			dataGridViewMalzemeGrup.AllowUserToDeleteRows = false;
			dataGridViewMalzemeGrup.AllowUserToResizeRows = false;
			dataGridViewMalzemeGrup.BackgroundColor = Color.White;
			grupBaslikStili.Alignment = DataGridViewContentAlignment.MiddleLeft;
			grupBaslikStili.BackColor = Color.LightGray;
			grupBaslikStili.Font = new Font("Tahoma", 8.25f);
			grupBaslikStili.ForeColor = SystemColors.WindowText;
			grupBaslikStili.SelectionBackColor = SystemColors.Highlight;
			grupBaslikStili.SelectionForeColor = SystemColors.HighlightText;
			grupBaslikStili.WrapMode = DataGridViewTriState.True;
			dataGridViewMalzemeGrup.ColumnHeadersDefaultCellStyle = grupBaslikStili;
			dataGridViewMalzemeGrup.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewMalzemeGrup.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn3 });
			dataGridViewMalzemeGrup.Dock = DockStyle.Fill;
			dataGridViewMalzemeGrup.GridColor = Color.White;
			dataGridViewMalzemeGrup.Location = new Point(2, 20);
			dataGridViewMalzemeGrup.Name = "dataGridViewMalzemeGrup";
			dataGridViewMalzemeGrup.ReadOnly = true;
			dataGridViewMalzemeGrup.RowHeadersVisible = false;
			dataGridViewMalzemeGrup.RowTemplate.DefaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 162);
			dataGridViewMalzemeGrup.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
			dataGridViewMalzemeGrup.RowTemplate.Height = 19;
			dataGridViewMalzemeGrup.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridViewMalzemeGrup.Size = new Size(189, 355);
			dataGridViewMalzemeGrup.TabIndex = 8;
			dataGridViewMalzemeGrup.CellDoubleClick += dataGridViewMalzemeGrup_CellDoubleClick;
			dataGridViewMalzemeGrup.SelectionChanged += dataGridViewMalzemeGrup_SelectionChanged;
			dataGridViewTextBoxColumn2.HeaderText = "Kodu";
			dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			dataGridViewTextBoxColumn2.ReadOnly = true;
			dataGridViewTextBoxColumn2.Visible = false;
			dataGridViewTextBoxColumn3.HeaderText = "Adı";
			dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			dataGridViewTextBoxColumn3.ReadOnly = true;
			dataGridViewTextBoxColumn3.Width = 200;
			groupControl3.Controls.Add(dataGridMalzemeIskonto);
			groupControl3.Dock = DockStyle.Fill;
			groupControl3.Location = new Point(0, 0);
			groupControl3.Name = "groupControl3";
			groupControl3.Size = new Size(942, 377);
			groupControl3.TabIndex = 2;
			groupControl3.Text = "İskontolar";
			dataGridMalzemeIskonto.AllowUserToAddRows = false;
			dataGridMalzemeIskonto.AllowUserToDeleteRows = false;
			dataGridMalzemeIskonto.AllowUserToResizeRows = false;
			dataGridMalzemeIskonto.BackgroundColor = Color.White;
			iskontoBaslikStili.Alignment = DataGridViewContentAlignment.MiddleLeft;
			iskontoBaslikStili.BackColor = Color.LightGray;
			iskontoBaslikStili.Font = new Font("Tahoma", 8.25f);
			iskontoBaslikStili.ForeColor = SystemColors.WindowText;
			iskontoBaslikStili.SelectionBackColor = SystemColors.Highlight;
			iskontoBaslikStili.SelectionForeColor = SystemColors.HighlightText;
			iskontoBaslikStili.WrapMode = DataGridViewTriState.True;
			dataGridMalzemeIskonto.ColumnHeadersDefaultCellStyle = iskontoBaslikStili;
			dataGridMalzemeIskonto.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridMalzemeIskonto.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn1, Column9, Column7, Column8, Column1, Column2, Column3, Column4, Column5, Column6, Column16, Column17 });
			dataGridMalzemeIskonto.ContextMenuStrip = contextMenuStrip1;
			dataGridMalzemeIskonto.Dock = DockStyle.Fill;
			dataGridMalzemeIskonto.GridColor = Color.White;
			dataGridMalzemeIskonto.Location = new Point(2, 20);
			dataGridMalzemeIskonto.Name = "dataGridMalzemeIskonto";
			dataGridMalzemeIskonto.RowHeadersVisible = false;
			dataGridMalzemeIskonto.RowTemplate.DefaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 162);
			dataGridMalzemeIskonto.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
			dataGridMalzemeIskonto.RowTemplate.Height = 19;
			dataGridMalzemeIskonto.Size = new Size(938, 355);
			dataGridMalzemeIskonto.TabIndex = 7;
			dataGridMalzemeIskonto.CellEndEdit += dataGridMalzemeIskonto_CellEndEdit;
			dataGridMalzemeIskonto.CellValueChanged += dataGridMalzemeIskonto_CellValueChanged;
			dataGridViewTextBoxColumn1.HeaderText = "id";
			dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			dataGridViewTextBoxColumn1.ReadOnly = true;
			dataGridViewTextBoxColumn1.Visible = false;
			Column9.HeaderText = "Urunlogref";
			Column9.Name = "Column9";
			Column9.ReadOnly = true;
			Column9.Visible = false;
			Column7.HeaderText = "Kodu";
			Column7.Name = "Column7";
			Column7.ReadOnly = true;
			Column8.HeaderText = "Adı";
			Column8.Name = "Column8";
			Column8.ReadOnly = true;
			Column8.Width = 225;
			isk1Stili.Alignment = DataGridViewContentAlignment.MiddleRight;
			isk1Stili.BackColor = Color.FromArgb(255, 255, 192);
			isk1Stili.Format = "N3";
			Column1.DefaultCellStyle = isk1Stili;
			Column1.HeaderText = "İsk1";
			Column1.Name = "Column1";
			Column1.Width = 75;
			isk2Stili.Alignment = DataGridViewContentAlignment.MiddleRight;
			isk2Stili.BackColor = Color.FromArgb(255, 255, 192);
			isk2Stili.Format = "N3";
			Column2.DefaultCellStyle = isk2Stili;
			Column2.HeaderText = "İsk2";
			Column2.Name = "Column2";
			Column2.Width = 75;
			isk3Stili.Alignment = DataGridViewContentAlignment.MiddleRight;
			isk3Stili.BackColor = Color.FromArgb(255, 255, 192);
			isk3Stili.Format = "N3";
			Column3.DefaultCellStyle = isk3Stili;
			Column3.HeaderText = "İsk3";
			Column3.Name = "Column3";
			Column3.Width = 75;
			isk4Stili.Alignment = DataGridViewContentAlignment.MiddleRight;
			isk4Stili.BackColor = Color.FromArgb(255, 255, 192);
			isk4Stili.Format = "N3";
			Column4.DefaultCellStyle = isk4Stili;
			Column4.HeaderText = "İsk4";
			Column4.Name = "Column4";
			Column4.Width = 75;
			isk5Stili.Alignment = DataGridViewContentAlignment.MiddleRight;
			isk5Stili.BackColor = Color.FromArgb(255, 255, 192);
			isk5Stili.Format = "N3";
			Column5.DefaultCellStyle = isk5Stili;
			Column5.HeaderText = "İsk5";
			Column5.Name = "Column5";
			Column5.Width = 75;
			isk6Stili.Alignment = DataGridViewContentAlignment.MiddleRight;
			isk6Stili.BackColor = Color.FromArgb(192, 192, 255);
			isk6Stili.Format = "N3";
			isk6Stili.NullValue = null;
			Column6.DefaultCellStyle = isk6Stili;
			Column6.HeaderText = "İsk6";
			Column6.Name = "Column6";
			Column6.Width = 75;
			fiyatStili.Alignment = DataGridViewContentAlignment.MiddleRight;
			fiyatStili.BackColor = Color.FromArgb(224, 224, 224);
			fiyatStili.Format = "N3";
			fiyatStili.NullValue = null;
			Column16.DefaultCellStyle = fiyatStili;
			Column16.HeaderText = "Satış Fiyatı";
			Column16.Name = "Column16";
			Column16.ReadOnly = true;
			altSinirStili.Alignment = DataGridViewContentAlignment.MiddleRight;
			altSinirStili.BackColor = Color.FromArgb(192, 192, 255);
			altSinirStili.Format = "N0";
			Column17.DefaultCellStyle = altSinirStili;
			Column17.HeaderText = "Alt Sınır";
			Column17.Name = "Column17";
			contextMenuStrip1.Items.AddRange(new ToolStripItem[] { seçiliSatırlardakiİskontolarıTemizleToolStripMenuItem, seçiliSatırdakiİskontoyuGruptakiTümÜrünlereUygulaToolStripMenuItem });
			contextMenuStrip1.Name = "contextMenuStrip1";
			contextMenuStrip1.Size = new Size(369, 48);
			seçiliSatırlardakiİskontolarıTemizleToolStripMenuItem.Name = "seçiliSatırlardakiİskontolarıTemizleToolStripMenuItem";
			seçiliSatırlardakiİskontolarıTemizleToolStripMenuItem.Size = new Size(368, 22);
			seçiliSatırlardakiİskontolarıTemizleToolStripMenuItem.Text = "Seçili Satırlardaki İskontoları Temizle";
			seçiliSatırlardakiİskontolarıTemizleToolStripMenuItem.Click += seçiliSatırlardakiİskontolarıTemizleToolStripMenuItem_Click;
			seçiliSatırdakiİskontoyuGruptakiTümÜrünlereUygulaToolStripMenuItem.Name = "seçiliSatırdakiİskontoyuGruptakiTümÜrünlereUygulaToolStripMenuItem";
			seçiliSatırdakiİskontoyuGruptakiTümÜrünlereUygulaToolStripMenuItem.Size = new Size(368, 22);
			seçiliSatırdakiİskontoyuGruptakiTümÜrünlereUygulaToolStripMenuItem.Text = "Seçili Satırdaki İskontoyu Gruptaki Tüm Ürünlere Uygula";
			seçiliSatırdakiİskontoyuGruptakiTümÜrünlereUygulaToolStripMenuItem.Click += seçiliSatırdakiİskontoyuGruptakiTümÜrünlereUygulaToolStripMenuItem_Click;
			panelControl1.Controls.Add(buttonKaydet);
			panelControl1.Dock = DockStyle.Fill;
			panelControl1.Location = new Point(0, 0);
			panelControl1.Name = "panelControl1";
			panelControl1.Size = new Size(1139, 56);
			panelControl1.TabIndex = 0;
			buttonKaydet.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonKaydet.ForeColor = Color.Black;
			buttonKaydet.Location = new Point(970, 3);
			buttonKaydet.Name = "buttonKaydet";
			buttonKaydet.Size = new Size(166, 48);
			buttonKaydet.TabIndex = 0;
			buttonKaydet.Text = "Kaydet";
			buttonKaydet.UseVisualStyleBackColor = true;
			buttonKaydet.Click += buttonKaydet_Click;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1139, 666);
			Controls.Add(splitContainer1);
			Name = "FormKosulYeni";
			Text = "Yeni Koşul";
			FormClosing += FrmKosulYeni_FormClosing;
			Load += FrmKosulYeni_Load;
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize)splitContainer1).EndInit();
			splitContainer1.ResumeLayout(false);
			((ISupportInitialize)groupControl1).EndInit();
			groupControl1.ResumeLayout(false);
			groupControl1.PerformLayout();
			((ISupportInitialize)gridControlTempyazici2).EndInit();
			((ISupportInitialize)gridView2).EndInit();
			((ISupportInitialize)gridControlTempyazici).EndInit();
			((ISupportInitialize)gridView1).EndInit();
			tabControl1.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			((ISupportInitialize)dataGridViewCariHesaplar).EndInit();
			contextMenuStripcaricikar.ResumeLayout(false);
			tabPage2.ResumeLayout(false);
			((ISupportInitialize)dataGridViewHaricTutulacakCariler).EndInit();
			contextMenuStripHaricCariCikar.ResumeLayout(false);
			splitContainer2.Panel1.ResumeLayout(false);
			splitContainer2.Panel2.ResumeLayout(false);
			((ISupportInitialize)splitContainer2).EndInit();
			splitContainer2.ResumeLayout(false);
			splitContainer3.Panel1.ResumeLayout(false);
			splitContainer3.Panel2.ResumeLayout(false);
			((ISupportInitialize)splitContainer3).EndInit();
			splitContainer3.ResumeLayout(false);
			((ISupportInitialize)groupControl2).EndInit();
			groupControl2.ResumeLayout(false);
			((ISupportInitialize)dataGridViewMalzemeGrup).EndInit();
			((ISupportInitialize)groupControl3).EndInit();
			groupControl3.ResumeLayout(false);
			((ISupportInitialize)dataGridMalzemeIskonto).EndInit();
			contextMenuStrip1.ResumeLayout(false);
			((ISupportInitialize)panelControl1).EndInit();
			panelControl1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}

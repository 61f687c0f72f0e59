/*
 * Shows one sales rep's activity next to a list of all reps. On load, the all-rep grid gets
 * today's visit, order and collection figures, and the code picker is configured. Choosing a rep
 * by button, context menu or a preset code then runs four loaders in a fixed order: name lookup,
 * monthly turnover chart, calendar of orders, visits and collections, and the same records as a
 * printable grid. The loaders share the plasiyerkodu and subekodu fields. They branch on
 * FormMenu.TicariProgramTuru between LG_-prefixed tables and TBL tables in TicariSqlDatabaseName.
 * Each one rebuilds its DataTable and rebinds its control on every call.
 */
using DevExpress.Data;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraScheduler;
using DevExpress.XtraTreeList.Nodes;
using Kutuphanem;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace LanneDex.SatisOtomasyonSistemi
{
	/// <summary>
	/// State lives in the two public code fields and in the controls themselves. Each load replaces
	/// what the controls showed before, so switching reps leaves nothing from the previous rep
	/// except where a loader fails before writing.
	/// </summary>
	public class FormSaticiIncele : Form
	{
		/// <summary>
		/// When a caller sets this before the form loads, Load opens that rep's details directly.
		/// </summary>
		public string plasiyerkodu;

		/// <summary>
		/// Branch code that saticiayciro places unquoted inside SUBE_KODU IN (...). Load always
		/// overwrites it with FormMenu.BolumNo, so a value a caller sets before showing the form is
		/// not kept.
		/// </summary>
		public string subekodu;

		private SplitContainer splitContainer1;

		private SplitContainer splitContainer2;

		private SplitContainer splitContainer3;

		private GroupBox groupBox1;

		private Label label2;

		private Label label1;

		/// <summary>
		/// Code picker whose deger property holds the chosen rep code. button1_Click reads that
		/// code, and Load supplies the connection, table, columns and filter it searches.
		/// </summary>
		private my_browser_textbox.textbox_browser_sql textbox_browser_sql1;

		/// <summary>
		/// Read-only name box filled only by saticibilgilistele from column AD.
		/// </summary>
		private TextBox textBoxstad;

		private SplitContainer splitContainer4;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private TabPage tabPage2;

		private SplitContainer splitContainer5;

		private SplitContainer splitContainer6;

		private SplitContainer splitContainer7;

		private DateNavigator dateNavigator1;

		private SchedulerControl schedulerControl1;

		/// <summary>
		/// Appointment store for the calendar. The order of its label list gives Label values '01'
		/// to '03' their colours and names.
		/// </summary>
		private SchedulerStorage schedulerStorage1;

		private DevExpress.Utils.ToolTipController toolTipController1;

		private GroupBox groupBox6;

		private Label label13;

		private TextBox textBoxZiyaretsayisi;

		private Label label14;

		/// <summary>
		/// Order count. Both activity loaders write it before they append visit and collection rows
		/// to their order table.
		/// </summary>
		private TextBox textBoxSiparisSayisi;

		private GroupBox groupBox7;

		private Label label15;

		private TextBox textBoxSevkoran;

		private Label label17;

		private Label label16;

		private TextBox textBox1;

		private TextBox textBoxSiparisToplamTutar;

		private TabPage tabPage3;

		private GridControl gridControl1;

		/// <summary>
		/// View of the list-tab grid. The footer is enabled in InitializeComponent, and
		/// OnlineIslemlisteleliste adds sum items to columns 5 to 7.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

		private TextBox textBoxTahsilatSayisi;

		private Label label3;

		private SimpleButton simpleButtonYazdir;

		private SplitContainer splitContainer8;

		private SimpleButton simpleButtonYazdirliste;

		private GroupBox groupBox2;

		/// <summary>
		/// Its Click runs button1_Click. The context menu's detail item also reaches it through
		/// PerformClick.
		/// </summary>
		private Button buttondetayGoster;

		private GroupBox groupBox3;

		/// <summary>
		/// Rep grid with six designer columns filled by position from Tumplasiyerlistele's SELECT.
		/// The sixth column is hidden and holds KODU.
		/// </summary>
		private DataGridView dataGridView_Plasiyerliste;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem detayGosterToolStripMenuItem;

		private ToolStripMenuItem yenileToolStripMenuItem;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;

		private DataGridViewTextBoxColumn Column2;

		private DataGridViewTextBoxColumn Column1;

		private DataGridViewTextBoxColumn Column4;

		private DevExpress.XtraCharts.UI.ChartBarController chartBarController1;

		private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown commandBarGalleryDropDown1;

		private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown commandBarGalleryDropDown2;

		private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown commandBarGalleryDropDown3;

		private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown commandBarGalleryDropDown4;

		private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown commandBarGalleryDropDown5;

		private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown commandBarGalleryDropDown6;

		private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown commandBarGalleryDropDown7;

		/// <summary>
		/// Holds two designer series. Only Series[0] is bound by saticiayciro, and the second stays
		/// empty.
		/// </summary>
		private ChartControl chartControl1;

		/// <summary>
		/// Container for the non-control components built with it: scheduler storage, tooltip
		/// controller, context menu, chart controller and the seven gallery drop-downs. Dispose
		/// releases them through it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls. Data loads in the Load handler, so a caller can set
		/// plasiyerkodu between construction and showing the form.
		/// </summary>
		public FormSaticiIncele()
		{
			InitializeComponent();
		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs when the form is first shown. It fills the all-rep grid, moves the calendar to
		/// today, configures the picker, and loads one rep's details only when plasiyerkodu was
		/// preset.
		/// </summary>
		private void FrmMusteriIncele_Load(object sender, EventArgs e)
		{
			// The all-rep list loads whether or not a rep was preset, so the left grid is never
			// empty after a successful query.
			Tumplasiyerlistele();
			// This replaces the fixed start date set in InitializeComponent.
			schedulerControl1.Start = DateTime.Today;
			// The picker searches over this connection. The table, column and filter settings that
			// follow decide which rows it offers.
			textbox_browser_sql1.baglanti = mytype.SqlBaglanti_S;
			// TicariProgramTuru 1 or 2 selects the LG_ tables, and any other value selects the TBL
			// tables. The chart and both activity loaders repeat the same test, so a new value
			// falls into the else branch everywhere.
			if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
			{
				textbox_browser_sql1.sorgu_tablo = "LG_SLSMAN";
				textbox_browser_sql1.sorgu_alanadi1 = "CODE";
				textbox_browser_sql1.sorgu_alanadi2 = "DEFINITION_";
				// Converting through Int32 drops leading zeros, so "001" becomes "1". A
				// non-numeric company number throws here.
				textbox_browser_sql1.sorgu_wheresonek = "FIRMNR LIKE'" + Convert.ToInt32(FormMenu.SirketNo).ToString() + "' AND ACTIVE=0   ORDER BY CODE";
			}
			else
			{
				textbox_browser_sql1.sorgu_tablo = FormMenu.TicariSqlDatabaseName + ".dbo.TBLCARIPLASIYER";
				textbox_browser_sql1.sorgu_alanadi1 = "dbo.TRK(PLASIYER_KODU)";
				textbox_browser_sql1.sorgu_alanadi2 = "dbo.TRK(PLASIYER_ACIKLAMA)";
				// BolumNo goes in unquoted, so the picker lists reps of this branch plus those
				// stored with SUBE_KODU -1.
				textbox_browser_sql1.sorgu_wheresonek = "SUBE_KODU IN (" + FormMenu.BolumNo + ",-1)   ORDER BY PLASIYER_KODU";
			}
			// These captions head the picker's two result columns, which show the code field and
			// the name field set above.
			textbox_browser_sql1.browser_kolon_1_ismi = "Plasiyer Kodu";
			textbox_browser_sql1.browser_kolon_2_ismi = "Plasiyer İsmi";
			// This must run before the detail loaders, because saticiayciro writes subekodu into
			// its query.
			subekodu = FormMenu.BolumNo;
			// A null or empty preset code stops here, leaving the form with only the rep list and
			// a blank detail area.
			if (!string.IsNullOrEmpty(plasiyerkodu))
			{
				// Putting the preset code into the picker means a later button click reloads the
				// same rep.
				textbox_browser_sql1.deger = plasiyerkodu;
				saticibilgilistele();
				saticiayciro();
				OnlineIslemlistele();
				// The list loader runs after the calendar loader and sets the same three count
				// boxes. Its counts are the ones left on screen.
				OnlineIslemlisteleliste();
			}
		}

		/// <summary>
		/// Builds one SELECT over every row of ST_TABLO_KULLANICI. Correlated subqueries give each
		/// user the latest matching log time, today's count of distinct visited accounts, and
		/// today's order and collection sums. Rows come back ordered by KODU.
		/// </summary>
		private void Tumplasiyerlistele()
		{
			DateTime dateTime = DateTime.Today.Date;
			// dateTime and dateTime2 both hold today at midnight. They are the lower and upper
			// bounds written into the order and collection sums.
			DateTime dateTime2 = DateTime.Today.Date;
			// Tomorrow is the exclusive end of the visit window. On day 31 of month 12, AddDays
			// rolls over to '1-1-' of the next year, so the window still spans exactly one day.
			DateTime t = dateTime2.AddDays(1.0);
			// TOP 1 with ORDER BY TARIH DESC returns the latest log time. Both spellings of the
			// log message are matched.
			string text = "select AD,(select TOP 1 TARIH from  " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_LOGLAR WHERE KOD=KUL.KODU AND ( LOGRAPOR='Rut Bilgisi Aldı.' OR LOGRAPOR='Rut Bilgisi Aldi.') ORDER BY TARIH DESC ),";
			// Style 103 reads day-month-year, and the string is built the same way. For example,
			// day 7 of month 9 gives '7-9-' followed by the year. The visit window runs from today
			// inclusive to tomorrow exclusive.
			text = text + "[Toplam Noktası]=(SELECT COUNT(distinct CARIKOD ) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_ZIYARET WHERE STKOD=KUL.KODU AND ZIYARETZAMAN>=CONVERT(DATETIME,'" + dateTime.Day.ToString() + "-" + dateTime.Month.ToString() + "-" + dateTime.Year.ToString() + "',103) AND ZIYARETZAMAN<CONVERT(DATETIME,'" + t.Day.ToString() + "-" + t.Month.ToString() + "-" + t.Year.ToString() + "',103)),";
			// Sums NET over the rep's order slips with DURUMU=1 inside the date bounds. With no
			// matching rows SUM gives NULL, and that column's NullValue of null shows an empty
			// cell.
			text = text + "[Tutar]=(SELECT SUM(NET) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS  FIS WHERE DURUMU=1 AND STKOD=KUL.KODU AND TARIH>=CONVERT(DATETIME,'" + dateTime.Day.ToString() + "-" + dateTime.Month.ToString() + "-" + dateTime.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + dateTime2.Day.ToString() + "-" + dateTime2.Month.ToString() + "-" + dateTime2.Year.ToString() + "',103) ),";
			// Sums TOPLAM from collection slips with the same DURUMU and date filter. It lands in
			// the fifth grid column, the collection amount.
			text = text + "[Tutar]=(SELECT SUM(TOPLAM) FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_TAHSILATFIS  FIS WHERE DURUMU=1 AND STKOD=KUL.KODU AND TARIH>=CONVERT(DATETIME,'" + dateTime.Day.ToString() + "-" + dateTime.Month.ToString() + "-" + dateTime.Year.ToString() + "',103) AND TARIH<=CONVERT(DATETIME,'" + dateTime2.Day.ToString() + "-" + dateTime2.Month.ToString() + "-" + dateTime2.Year.ToString() + "',103) ),";
			// KODU is the sixth item in this SELECT and fills the hidden sixth grid column.
			// detayGosterToolStripMenuItem_Click reads it from Cells[5].
			text = text + "KODU from " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_KULLANICI KUL order by KODU ";
			// Fills the rep grid from this query. The context menu's Yenile item calls this whole
			// method again, which recomputes today's dates.
			datagridislem.datagriddoldur2_sql_manual_liste_met(dataGridView_Plasiyerliste, text, 5);
		}

		/// <summary>
		/// Doubles single quotes so the value stays inside a quoted SQL literal. Example: a'b
		/// becomes a''b, and null becomes an empty string. % and _ are left as they are, so they
		/// still act as LIKE wildcards.
		/// </summary>
		private static string SqlMetni(string deger)
		{
			return deger == null ? "" : deger.Replace("'", "''");
		}

		/// <summary>
		/// Looks up the rep's user row by plasiyerkodu after SqlMetni doubles its quotes. Only the
		/// name column is shown.
		/// </summary>
		private void saticibilgilistele()
		{
			DataTable dataTable = new DataTable("tablo");
			string sqlcumlesi = " SELECT  [KULLAD],[AD],[RUTBASLAMA] from  " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_KULLANICI ";
			sqlcumlesi = sqlcumlesi + "WHERE KODU LIKE'" + SqlMetni(plasiyerkodu) + "' ";
			try
			{
				// This fill call sits inside the try too, so a failing query also ends in the
				// empty catch and leaves the name box unchanged.
				Datatable_islem.data_tablo_doldur_sql_d_source_met(dataTable, sqlcumlesi);
				// Column 1 is AD. If no row matches, Rows[0] throws, the catch swallows it, and
				// the name box keeps its previous text.
				textBoxstad.Text = dataTable.Rows[0][1].ToString();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Fills the turnover chart. Rows are grouped by month number alone, so the same month from
		/// different years adds into one bar.
		/// </summary>
		private void saticiayciro()
		{
			// Raw result with two columns: month number at 0 and summed amount at 1. The loop
			// below reads them by those indexes.
			DataTable dataTable = new DataTable();
			string text = "";
			if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
			{
				// LG branch. It joins invoice lines, invoice headers, customer cards and items for
				// company SirketNo and period BolumNo.
				text = "SELECT DATEPART(MONTH,ST.DATE_),";
				// Lines with TRCODE 2, 3 or 4 are subtracted and all others are added.
				text = text + "  SUM(CASE WHEN ST.TRCODE NOT IN (2,3,4) THEN ST.VATMATRAH ELSE ST.VATMATRAH*-1 END)  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE ST WITH(NOLOCK),";
				// Table names are built as LG_ + SirketNo + _ + BolumNo. For example, SirketNo
				// "001" and BolumNo "01" give LG_001_01_INVOICE, while the FIRMNR test below uses
				// the integer form 1.
				text = text + "LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE INVFC WITH(NOLOCK) , LG_" + FormMenu.SirketNo + "_CLCARD CLNTC WITH(NOLOCK) ,";
				text = text + "LG_" + FormMenu.SirketNo + "_ITEMS ITMSC WITH(NOLOCK) ";
				// INVOICEREF > 0 keeps only lines linked to an invoice, and CANCELLED = 0 drops
				// cancelled invoices.
				text += "WHERE (ST.INVOICEREF = INVFC.LOGICALREF) AND (ST.INVOICEREF > 0) ";
				text += "AND (INVFC.CLIENTREF = CLNTC.LOGICALREF)  AND (INVFC.CANCELLED = 0) ";
				// Only line types 0, 1, 5 and 6 count, and each line must join to an item card
				// through STOCKREF.
				text += "AND (ST.LINETYPE IN (0, 1, 5, 6)) AND (ST.STOCKREF = ITMSC.LOGICALREF) ";
				// Only invoices with header TRCODE 8 or 3 are summed. Lines of TRCODE 3 invoices
				// then fall into the negative branch above.
				text += "  AND (INVFC.TRCODE IN (8,3)) ";
				// The rep is matched through a subquery on LG_SLSMAN. IN lets several active
				// salesman rows with the same code all count.
				text = text + "AND (INVFC.SALESMANREF IN (SELECT LOGICALREF FROM LG_SLSMAN WHERE FIRMNR LIKE'" + Convert.ToInt32(FormMenu.SirketNo).ToString() + "' AND ACTIVE=0 AND CODE  LIKE '" + SqlMetni(plasiyerkodu) + "' ) )  ";
				// No year filter exists, so the grouping by month alone adds every year's data
				// into the same twelve bars.
				text += " GROUP BY DATEPART(MONTH,ST.DATE_) ORDER BY DATEPART(MONTH,ST.DATE_) ";
			}
			else
			{
				// TBL branch. It pairs each invoice header in TBLFATUIRS with its lines in
				// TBLSTHAR and sums signed line amounts per month of the header date.
				text = " SELECT DATEPART(MONTH,TBLFATUIRS.TARIH), ";
				// FTIRSIP '1' adds and any other value subtracts. The unit amount is either
				// DOVFIAT or NF, multiplied by GCMIK. A zero quantity on an 'E' line counts as 1.
				// Example: NF 10, GCMIK 3, FTIRSIP '2' gives -30.
				text += "  SUM( CASE  WHEN TBLFATUIRS.FTIRSIP='1' THEN 1 ELSE -1 END* ( ";
				// The test in this CASE decides whether DOVFIAT or NF serves as the unit amount.
				// ABS is applied either way, so the sign comes only from FTIRSIP.
				text += " CASE WHEN ((TBLSTHAR.STHAR_NF=TBLSTHAR.STHAR_BF)  ";
				text += " AND (((TBLSTHAR.STHAR_DOVTIP=0) AND (TBLSTHAR.STHAR_DOVFIAT>0)) OR ((TBLSTHAR.STHAR_DOVTIP=0)  ";
				text += " AND (TBLSTHAR.STHAR_MALFISK>0) AND (TBLSTHAR.STHAR_GCMIK=0)) OR  ";
				text += " ((TBLSTHAR.STHAR_NF=TBLSTHAR.STHAR_BF) AND (TBLSTHAR.STHAR_SATISK=TBLSTHAR.STHAR_BF) AND (TBLSTHAR.STHAR_DOVFIAT=0)))) ";
				text += "  THEN ABS(TBLSTHAR.STHAR_DOVFIAT) ELSE ABS(TBLSTHAR.STHAR_NF) END) ";
				text += "  *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)) AS TOPLAM1 ";
				text = text + " FROM " + FormMenu.TicariSqlDatabaseName + ".dbo.TBLSTHAR  WITH (NOLOCK)  , " + FormMenu.TicariSqlDatabaseName + ".dbo.TBLFATUIRS  WITH (NOLOCK)  ";
				// Lines are tied to headers by FTIRSIP, account code, branch and slip number. All
				// four must match, so a line missing any of them is left out.
				text += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
				// subekodu is written in as a bare list. For example, a value of 2 gives SUBE_KODU
				// IN(2).
				text = text + " AND (TBLFATUIRS.SUBE_KODU IN(" + subekodu + ")) ";
				text = text + " AND (TBLFATUIRS.PLA_KODU LIKE'" + SqlMetni(plasiyerkodu) + "') ";
				text += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
				text += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
				// Only lines with STHAR_BGTIP 'F' count, and line type 'N' is excluded just below.
				text += " AND (TBLSTHAR.STHAR_BGTIP='F') ";
				text += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
				text += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
				// Kind '1' headers count when TIPI is 1 to 3 and the line is 'C', or 'G' with type
				// 'E'. Kind '2' headers count when TIPI is 4 or 5 and the line is 'G'. Any other
				// header is left out.
				text += " AND ((TBLFATUIRS.FTIRSIP='1' AND TBLFATUIRS.TIPI IN (1,2,3)  AND ((TBLSTHAR.STHAR_GCKOD='C') OR ((TBLSTHAR.STHAR_GCKOD = 'G') AND (TBLSTHAR.STHAR_HTUR = 'E'))) ) OR ((TBLFATUIRS.FTIRSIP='2') AND (TBLFATUIRS.TIPI IN (4,5) ) AND (TBLSTHAR.STHAR_GCKOD='G')  )) ";
				text += " GROUP BY DATEPART(MONTH,TBLFATUIRS.TARIH) ORDER BY DATEPART(MONTH,TBLFATUIRS.TARIH) ";
			}
			Datatable_islem.data_tablo_doldur_sql_d_source_met(dataTable, text);
			DataTable dataTable2 = new DataTable("tablo");
			// Column1 holds the month name as the chart argument. Column2 is typed Double, so the
			// copied sums become numeric bar values.
			dataTable2.Columns.Add("Column1");
			dataTable2.Columns.Add("Column2", Type.GetType("System.Double"));
			// Exactly twelve rows, each starting at 0, so months without sales still get a bar. An
			// empty result gives twelve zero bars.
			for (int i = 1; i < 13; i++)
			{
				dataTable2.Rows.Add();
				// The helper turns month number i into its written month name. That name is the
				// bar's label.
				dataTable2.Rows[dataTable2.Rows.Count - 1][0] = tarihsaatisle.ayı_yazilisina_dondurNoKisaltmali(i);
				dataTable2.Rows[dataTable2.Rows.Count - 1][1] = 0;
				// The inner scan is at most 12 × 12 steps, because the GROUP BY returns at most
				// one row per month.
				for (int j = 0; j < dataTable.Rows.Count; j++)
				{
					// The month number comes back as an int, and its string form is compared with
					// i. For example, 3 matches "3".
					if (dataTable.Rows[j][0].ToString() == i.ToString())
					{
						// Overwrites the row's zero with that month's sum. Months without a result
						// row keep the 0 set above.
						dataTable2.Rows[dataTable2.Rows.Count - 1][1] = dataTable.Rows[j][1];
					}
				}
			}
			// The data source is replaced on every call. Series[0] takes month names as arguments
			// and Column2 as values.
			chartControl1.DataSource = dataTable2;
			((SeriesBase)chartControl1.Series[0]).ArgumentDataMember = "Column1";
			((SeriesBase)chartControl1.Series[0]).ValueScaleType = ScaleType.Numerical;
			((SeriesBase)chartControl1.Series[0]).ValueDataMembers.AddRange(new string[] { "Column2" });
		}

		/// <summary>
		/// Merges orders, visits and collections into one table for the calendar. Columns by
		/// position: 0 start, 1 end, 2 subject, 3 label, 4 company, 5 description. The visit and
		/// collection loops below copy by index, so their SELECT lists must keep this order.
		/// </summary>
		private void OnlineIslemlistele()
		{
			string text = "";
			text = "SELECT [Başlangıç Tarihi]=MOBILKAYITZAMAN,";
			// Start and end are the same moment, so every appointment has zero length. That is why
			// the time display is switched off further down.
			text += "[Bitiş Tarihi]=MOBILKAYITZAMAN,";
			// The subject joins a fixed caption with the slip number. The visit and collection
			// rows appended later supply their own subject text at index 2.
			text += "[Tür]='Sipariş Alındı.No:'+FISNO, ";
			// Label values 01, 02 and 03 pick the Sipariş, Ziyaret and Tahsilat entries that
			// InitializeComponent adds to the storage's label list at indexes 1 to 3. Index 0 is
			// None.
			text += "[Label]= '01',";
			if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
			{
				// Company name comes from a correlated subquery on the customer card. An account
				// with no card gets a NULL Firma, so its appointment has no location text.
				text = text + "[Firma]=(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE=FIS.CARIKOD),";
			}
			else
			{
				text = text + "[Firma]=(SELECT DBO.TRK(CARI_ISIM) FROM " + FormMenu.TicariSqlDatabaseName + ".dbo.TBLCASABIT WHERE CARI_KOD=FIS.CARIKOD),";
			}
			// The \n in the C# string puts a real line break into the SQL literal, so the
			// description shows on several lines. Under SQL Server's default null concatenation, a
			// NULL ACIKLAMA makes the whole description NULL.
			text += "[Açıklama]='Açıklaması : '+ ACIKLAMA +' \n  Kdv Dahil Tutarı:' + convert(varchar,GENELTOP) +' \n Gönderim Zamanı :'+ convert(varchar,AKTARIMZAMAN)+' \n  Net Tutarı='+ convert(varchar,NET) ";
			// Only the rep's DURUMU=1 orders are read, with no date limit. The calendar therefore
			// carries every date, and the navigator moves across them.
			text = text + " FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS FIS WHERE DURUMU=1 AND STKOD LIKE'" + SqlMetni(plasiyerkodu) + "'  ";
			DataTable dataTable = new DataTable();
			Datatable_islem.data_tablo_doldur_sql_d_source_met(dataTable, text);
			// One table for visits and one for collections. Each is copied into dataTable by
			// column index.
			DataTable dataTable2 = new DataTable();
			DataTable dataTable3 = new DataTable();
			// The order count is read here, before visit and collection rows are appended to this
			// same table. Moved below the appends, it would count every appointment.
			textBoxSiparisSayisi.Text = dataTable.Rows.Count.ToString();
			if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
			{
				// Visits count here only when both SIPNO and TAHNO are empty, so a visit tied to
				// an order or a collection is not shown twice.
				Datatable_islem.data_tablo_doldur_sql_d_source_met(dataTable2, "select ZIYARETZAMAN,'Ziyaret (Siparişsiz) : '+SIPARISALMAMANEDEN ,(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE=FIS.CARIKOD), SIPARISALMAMANEDEN+' Açıklaması :'+ACIKLAMA FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_ZIYARET FIS WHERE STKOD LIKE'" + SqlMetni(plasiyerkodu) + "' AND  SIPNO='' AND TAHNO='' ");
			}
			else
			{
				Datatable_islem.data_tablo_doldur_sql_d_source_met(dataTable2, "select ZIYARETZAMAN,'Ziyaret (Siparişsiz) : '+SIPARISALMAMANEDEN ,(SELECT DBO.TRK(CARI_ISIM) FROM " + FormMenu.TicariSqlDatabaseName + ".dbo.TBLCASABIT WHERE CARI_KOD=FIS.CARIKOD), SIPARISALMAMANEDEN+' Açıklaması :'+ACIKLAMA FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_ZIYARET FIS WHERE STKOD LIKE'" + SqlMetni(plasiyerkodu) + "' AND  SIPNO='' AND TAHNO='' ");
			}
			// Counts the visits before they are copied, so the box shows visits only.
			textBoxZiyaretsayisi.Text = dataTable2.Rows.Count.ToString();
			// Each visit becomes a zero-length appointment whose start and end are both the visit
			// time, with label '02' and the company at index 4.
			for (int i = 0; i < dataTable2.Rows.Count; i++)
			{
				dataTable.Rows.Add();
				dataTable.Rows[dataTable.Rows.Count - 1][0] = dataTable2.Rows[i][0];
				dataTable.Rows[dataTable.Rows.Count - 1][1] = dataTable2.Rows[i][0];
				dataTable.Rows[dataTable.Rows.Count - 1][2] = dataTable2.Rows[i][1].ToString();
				dataTable.Rows[dataTable.Rows.Count - 1][3] = "02";
				dataTable.Rows[dataTable.Rows.Count - 1][4] = dataTable2.Rows[i][2];
				dataTable.Rows[dataTable.Rows.Count - 1][5] = dataTable2.Rows[i][3];
			}
			if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
			{
				// Collection rows use the same four-column shape as the visit query: time,
				// subject, company, description.
				Datatable_islem.data_tablo_doldur_sql_d_source_met(dataTable3, "select MOBILKAYITZAMAN,'Tahsilat Yapıldı.No:'+FISNO,(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE=FIS.CARIKOD),'Açıklaması : '+ ACIKLAMA +' \n  Toplam:' + convert(varchar,TOPLAM) +' \n Gönderim Zamanı :'+ convert(varchar,AKTARIMZAMAN)  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_TAHSILATFIS FIS WHERE DURUMU=1 AND STKOD LIKE'" + SqlMetni(plasiyerkodu) + "'  ");
			}
			else
			{
				Datatable_islem.data_tablo_doldur_sql_d_source_met(dataTable3, "select MOBILKAYITZAMAN,'Tahsilat Yapıldı.No:'+FISNO,(SELECT DBO.TRK(CARI_ISIM) FROM " + FormMenu.TicariSqlDatabaseName + ".dbo.TBLCASABIT WHERE CARI_KOD=FIS.CARIKOD),'Açıklaması : '+ ACIKLAMA +' \n  Toplam:' + convert(varchar,TOPLAM) +' \n Gönderim Zamanı :'+ convert(varchar,AKTARIMZAMAN)  FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_TAHSILATFIS FIS WHERE DURUMU=1 AND STKOD LIKE'" + SqlMetni(plasiyerkodu) + "'  ");
			}
			textBoxTahsilatSayisi.Text = dataTable3.Rows.Count.ToString();
			// Copied like visits but with label '03'. The subject reads as a collection number.
			for (int i = 0; i < dataTable3.Rows.Count; i++)
			{
				dataTable.Rows.Add();
				dataTable.Rows[dataTable.Rows.Count - 1][0] = dataTable3.Rows[i][0];
				dataTable.Rows[dataTable.Rows.Count - 1][1] = dataTable3.Rows[i][0];
				dataTable.Rows[dataTable.Rows.Count - 1][2] = dataTable3.Rows[i][1].ToString();
				dataTable.Rows[dataTable.Rows.Count - 1][3] = "03";
				dataTable.Rows[dataTable.Rows.Count - 1][4] = dataTable3.Rows[i][2];
				dataTable.Rows[dataTable.Rows.Count - 1][5] = dataTable3.Rows[i][3];
			}
			// The storage is bound to the merged table. The mappings below use the order query's
			// aliases, and appended rows fit them only because they were copied to matching
			// indexes.
			schedulerStorage1.Appointments.DataSource = dataTable;
			schedulerStorage1.Appointments.Mappings.Start = "Başlangıç Tarihi";
			schedulerStorage1.Appointments.Mappings.End = "Bitiş Tarihi";
			schedulerStorage1.Appointments.Mappings.Label = "Label";
			schedulerStorage1.Appointments.Mappings.Subject = "Tür";
			// Location shows the company name under each appointment.
			schedulerStorage1.Appointments.Mappings.Location = "Firma";
			schedulerStorage1.Appointments.Mappings.Description = "Açıklama";
			// This runs on every rep change. The empty catch keeps a failing Add from stopping the
			// load.
			try
			{
				schedulerStorage1.Appointments.CustomFieldMappings.Add(new AppointmentCustomFieldMapping("OutlookId", "OutlookId"));
			}
			catch
			{
			}
			// These names replace the designer's view names, such as "Aylık Kayıtlar" becoming "Ay
			// Görünümü". Every rep load assigns them again.
			schedulerControl1.Views.MonthView.AppointmentDisplayOptions.StartTimeVisibility = AppointmentTimeVisibility.Never;
			schedulerControl1.Views.MonthView.AppointmentDisplayOptions.EndTimeVisibility = AppointmentTimeVisibility.Never;
			schedulerControl1.Views.MonthView.DisplayName = "Ay Görünümü";
			schedulerControl1.Views.TimelineView.AppointmentDisplayOptions.StartTimeVisibility = AppointmentTimeVisibility.Never;
			schedulerControl1.Views.TimelineView.AppointmentDisplayOptions.EndTimeVisibility = AppointmentTimeVisibility.Never;
			schedulerControl1.Views.TimelineView.DisplayName = "Zaman Çizgisi";
			schedulerControl1.Views.WeekView.AppointmentDisplayOptions.StartTimeVisibility = AppointmentTimeVisibility.Never;
			schedulerControl1.Views.WeekView.AppointmentDisplayOptions.EndTimeVisibility = AppointmentTimeVisibility.Never;
			schedulerControl1.Views.WeekView.DisplayName = "Hafta Görünümü";
			schedulerControl1.Views.DayView.AppointmentDisplayOptions.StartTimeVisibility = AppointmentTimeVisibility.Never;
			schedulerControl1.Views.DayView.AppointmentDisplayOptions.EndTimeVisibility = AppointmentTimeVisibility.Never;
			schedulerControl1.Views.DayView.DisplayName = "Gün Görünümü";
		}

		/// <summary>
		/// Builds the printable list. Columns by position: 0 time, 1 type, 2 slip number, 3
		/// account, 4 description, 5 net, 6 VAT, 7 total, 8 transfer time. The formatting at the
		/// end addresses these indexes, so the SELECT order must stay as it is.
		/// </summary>
		private void OnlineIslemlisteleliste()
		{
			string text = "";
			text = "SELECT [Tarih-Zaman]=MOBILKAYITZAMAN,";
			text += "[Tür]='Sipariş',";
			text += "[Fiş No]=FISNO,";
			if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
			{
				text = text + "[Cari Hesap]=(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE=FIS.CARIKOD),";
			}
			else
			{
				text = text + "[Cari Hesap]=(SELECT DBO.TRK(CARI_ISIM) FROM " + FormMenu.TicariSqlDatabaseName + ".dbo.TBLCASABIT WHERE CARI_KOD=FIS.CARIKOD),";
			}
			text += "[Açıklama]= ACIKLAMA,";
			// Net, VAT, total and transfer time take indexes 5 to 8. The summary code at the end
			// expects these aliases and positions.
			text += "[Net Tutar]=NET,[Kdv]=KDV,[Genel Tutar]=GENELTOP,[Merkeze Aktarım Zamanı]=AKTARIMZAMAN  ";
			// Same rep and DURUMU filter as the calendar's order query, so both tabs list the same
			// orders.
			text = text + " FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SIPARISFIS FIS WHERE DURUMU=1 AND STKOD LIKE'" + SqlMetni(plasiyerkodu) + "'  ";
			DataTable dataTable = new DataTable();
			Datatable_islem.data_tablo_doldur_sql_d_source_met(dataTable, text);
			DataTable dataTable2 = new DataTable();
			DataTable dataTable3 = new DataTable();
			// Writes the same order count as the calendar loader. Because this method runs last,
			// its value is the one that stays.
			textBoxSiparisSayisi.Text = dataTable.Rows.Count.ToString();
			if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
			{
				// Only SIPNO is tested here, so a visit that produced a collection but no order is
				// still listed.
				Datatable_islem.data_tablo_doldur_sql_d_source_met(dataTable2, "select ZIYARETZAMAN,'Ziyaret (Siparişsiz)',SIPARISALMAMANEDEN ,(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE=FIS.CARIKOD), SIPARISALMAMANEDEN+' Açıklaması :'+ACIKLAMA FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_ZIYARET FIS WHERE STKOD LIKE'" + SqlMetni(plasiyerkodu) + "' AND  SIPNO='' ");
			}
			else
			{
				Datatable_islem.data_tablo_doldur_sql_d_source_met(dataTable2, "select ZIYARETZAMAN,'Ziyaret (Siparişsiz)',SIPARISALMAMANEDEN ,(SELECT DBO.TRK(CARI_ISIM) FROM " + FormMenu.TicariSqlDatabaseName + ".dbo.TBLCASABIT WHERE CARI_KOD=FIS.CARIKOD), SIPARISALMAMANEDEN+' Açıklaması :'+ACIKLAMA FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_ZIYARET FIS WHERE STKOD LIKE'" + SqlMetni(plasiyerkodu) + "' AND  SIPNO='' ");
			}
			// This visit count can be higher than the calendar's, since TAHNO is not tested here.
			textBoxZiyaretsayisi.Text = dataTable2.Rows.Count.ToString();
			for (int i = 0; i < dataTable2.Rows.Count; i++)
			{
				dataTable.Rows.Add();
				dataTable.Rows[dataTable.Rows.Count - 1][0] = dataTable2.Rows[i][0];
				// For visits, the reason for not ordering goes into the slip-number column. Net,
				// VAT and total stay empty.
				dataTable.Rows[dataTable.Rows.Count - 1][1] = dataTable2.Rows[i][1].ToString();
				// Index 2 receives SIPARISALMAMANEDEN, index 3 the account name, and index 4 the
				// combined reason-and-description text.
				dataTable.Rows[dataTable.Rows.Count - 1][2] = dataTable2.Rows[i][2];
				dataTable.Rows[dataTable.Rows.Count - 1][3] = dataTable2.Rows[i][3];
				dataTable.Rows[dataTable.Rows.Count - 1][4] = dataTable2.Rows[i][4];
			}
			if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
			{
				// Collection rows have nine columns in the same order as the order query, so index
				// 7 carries TOPLAM and index 8 the transfer time.
				Datatable_islem.data_tablo_doldur_sql_d_source_met(dataTable3, "select MOBILKAYITZAMAN,'Tahsilat',FISNO,(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE=FIS.CARIKOD),ACIKLAMA,TOPLAM,0,TOPLAM ,AKTARIMZAMAN FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_TAHSILATFIS FIS WHERE DURUMU=1 AND STKOD LIKE'" + SqlMetni(plasiyerkodu) + "'  ");
			}
			else
			{
				Datatable_islem.data_tablo_doldur_sql_d_source_met(dataTable3, "select MOBILKAYITZAMAN,'Tahsilat',FISNO,(SELECT DBO.TRK(CARI_ISIM) FROM " + FormMenu.TicariSqlDatabaseName + ".dbo.TBLCASABIT WHERE CARI_KOD=FIS.CARIKOD),ACIKLAMA,TOPLAM,0,TOPLAM ,AKTARIMZAMAN FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_TAHSILATFIS FIS WHERE DURUMU=1 AND STKOD LIKE'" + SqlMetni(plasiyerkodu) + "'  ");
			}
			// Counts collection rows before they join the order table.
			textBoxTahsilatSayisi.Text = dataTable3.Rows.Count.ToString();
			// Collection rows copy only indexes 0 to 4, 7 and 8, leaving Net and VAT empty. So the
			// footer sums of Net and VAT cover orders only, while Genel Tutar adds both. Example:
			// an order with total 118 plus a collection of 50 gives a footer of 168.
			for (int i = 0; i < dataTable3.Rows.Count; i++)
			{
				dataTable.Rows.Add();
				dataTable.Rows[dataTable.Rows.Count - 1][0] = dataTable3.Rows[i][0];
				dataTable.Rows[dataTable.Rows.Count - 1][1] = dataTable3.Rows[i][1].ToString();
				dataTable.Rows[dataTable.Rows.Count - 1][2] = dataTable3.Rows[i][2];
				dataTable.Rows[dataTable.Rows.Count - 1][3] = dataTable3.Rows[i][3];
				dataTable.Rows[dataTable.Rows.Count - 1][4] = dataTable3.Rows[i][4];
				dataTable.Rows[dataTable.Rows.Count - 1][7] = dataTable3.Rows[i][7];
				dataTable.Rows[dataTable.Rows.Count - 1][8] = dataTable3.Rows[i][8];
			}
			// The grid shows the merged table. The formatting below addresses its columns by
			// position 0 to 8.
			gridControl1.DataSource = dataTable;
			gridView1.Columns[0].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// "g" is the culture's short date with short time, with no seconds.
			gridView1.Columns[0].DisplayFormat.FormatString = "g";
			// Sorting by time interleaves the three sources chronologically.
			gridView1.Columns[0].SortOrder = ColumnSortOrder.Ascending;
			gridView1.Columns[5].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			// C1 is currency with one decimal in the current culture.
			gridView1.Columns[5].DisplayFormat.FormatString = "C1";
			// Each footer sum names the column's alias, and the footer appears because ShowFooter
			// is on in InitializeComponent.
			gridView1.Columns[5].SummaryItem.FieldName = "Net Tutar";
			gridView1.Columns[5].SummaryItem.SummaryType = SummaryItemType.Sum;
			gridView1.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridView1.Columns[6].DisplayFormat.FormatString = "C1";
			gridView1.Columns[6].SummaryItem.FieldName = "Kdv";
			gridView1.Columns[6].SummaryItem.SummaryType = SummaryItemType.Sum;
			gridView1.Columns[7].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridView1.Columns[7].DisplayFormat.FormatString = "C1";
			gridView1.Columns[7].SummaryItem.FieldName = "Genel Tutar";
			gridView1.Columns[7].SummaryItem.SummaryType = SummaryItemType.Sum;
			gridView1.Columns[8].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			gridView1.Columns[8].DisplayFormat.FormatString = "g";
			// Runs after the formats are set, so widths fit the formatted text rather than the raw
			// values.
			gridView1.BestFitColumns();
		}

		private void textbox_browser_sql1_Leave(object sender, EventArgs e)
		{
		}

		private void textbox_browser_sql1_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Menu items are only identifiable by position, so captions are chosen by item count. A
		/// menu with any other count keeps its default captions.
		/// </summary>
		private void schedulerControl1_PreparePopupMenu(object sender, PreparePopupMenuEventArgs e)
		{
			// Only the calendar's background menu is renamed. Other popup menus keep the library's
			// captions.
			if (e.Menu.Id == SchedulerMenuItemId.DefaultMenu)
			{
				if (e.Menu.Items.Count == 3)
				{
					e.Menu.Items[0].Caption = "Bugüne Git";
					e.Menu.Items[1].Caption = "Özel Bir Tarihe Git...";
					e.Menu.Items[2].Caption = "Görünümü Değiştir";
				}
				// The four-item case has one extra leading entry, so the three shared captions
				// shift down by one position.
				if (e.Menu.Items.Count == 4)
				{
					e.Menu.Items[0].Caption = "Bu Tarihe Git";
					e.Menu.Items[1].Caption = "Bugüne Git";
					e.Menu.Items[2].Caption = "Özel Bir Tarihe Git...";
					e.Menu.Items[3].Caption = "Görünümü Değiştir";
				}
				if (e.Menu.Items.Count == 5)
				{
					e.Menu.Items[0].Caption = "Bugüne Git";
					e.Menu.Items[1].Caption = "Özel Bir Tarihe Git";
					e.Menu.Items[2].Caption = "Çizelge Türü";
					e.Menu.Items[3].Caption = "Çizelge Görünümü";
					e.Menu.Items[4].Caption = "Görünümü Değiştir";
				}
			}
		}

		private void dateNavigator1_Click(object sender, EventArgs e)
		{
		}

		private void simpleButtonYazdir_Click(object sender, EventArgs e)
		{
			// Opens the scheduler's own print preview of the calendar in its current view.
			schedulerControl1.ShowPrintPreview();
		}

		private void simpleButtonYazdirliste_Click(object sender, EventArgs e)
		{
			// Previews the list grid with its current sort and formats.
			gridControl1.ShowRibbonPrintPreview();
		}

		/// <summary>
		/// Loads the picker's rep into all four views in the same order Load uses. subekodu is not
		/// refreshed here and keeps the value Load gave it.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			// An empty code is ignored, leaving the previous rep on screen.
			if (textbox_browser_sql1.deger != "")
			{
				// Assigned first because every loader below reads plasiyerkodu rather than the
				// picker.
				plasiyerkodu = textbox_browser_sql1.deger;
				saticibilgilistele();
				saticiayciro();
				OnlineIslemlistele();
				OnlineIslemlisteleliste();
			}
		}

		private void detayGosterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Cells[5] is the hidden code column. PerformClick reuses the button path, so an empty
			// code is ignored the same way.
			if (dataGridView_Plasiyerliste.CurrentRow != null && dataGridView_Plasiyerliste.CurrentRow.Cells[5].Value != null)
			{
				textbox_browser_sql1.deger = dataGridView_Plasiyerliste.CurrentRow.Cells[5].Value.ToString();
				buttondetayGoster.PerformClick();
			}
		}

		private void yenileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Runs the whole list query again. Today's dates are recomputed, so a refresh after
			// midnight shows the new day.
			Tumplasiyerlistele();
		}

		private void chartControl1_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// components holds the storage, tooltip controller, context menu, chart controller and
		/// gallery drop-downs. Controls on the form are released by base.Dispose.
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
		/// Builds three tabs: general with picker, rep grid and chart, calendar with navigator and
		/// counts, and list with grid and print button. Picker properties start null until Load
		/// sets them. The calendar allows no creating, moving, resizing or deleting of
		/// appointments, and only non-recurring ones may be opened for editing.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			DevExpress.XtraCharts.XYDiagram3D diagram = new DevExpress.XtraCharts.XYDiagram3D();
			DevExpress.XtraCharts.Series series = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.SideBySideBar3DSeriesView sideBySideBar3DSeriesView = new DevExpress.XtraCharts.SideBySideBar3DSeriesView();
			DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.SideBySideBar3DSeriesView sideBySideBar3DSeriesView2 = new DevExpress.XtraCharts.SideBySideBar3DSeriesView();
			DevExpress.XtraCharts.SideBySideBar3DSeriesView seriesTemplate = new DevExpress.XtraCharts.SideBySideBar3DSeriesView();
			DevExpress.XtraScheduler.SchedulerColorSchema resourceColorSchema = new DevExpress.XtraScheduler.SchedulerColorSchema();
			DevExpress.XtraScheduler.SchedulerColorSchema resourceColorSchema2 = new DevExpress.XtraScheduler.SchedulerColorSchema();
			DevExpress.XtraScheduler.SchedulerColorSchema resourceColorSchema3 = new DevExpress.XtraScheduler.SchedulerColorSchema();
			DevExpress.XtraScheduler.SchedulerColorSchema resourceColorSchema4 = new DevExpress.XtraScheduler.SchedulerColorSchema();
			DevExpress.XtraScheduler.SchedulerColorSchema resourceColorSchema5 = new DevExpress.XtraScheduler.SchedulerColorSchema();
			DevExpress.XtraScheduler.SchedulerColorSchema resourceColorSchema6 = new DevExpress.XtraScheduler.SchedulerColorSchema();
			DevExpress.XtraScheduler.SchedulerColorSchema resourceColorSchema7 = new DevExpress.XtraScheduler.SchedulerColorSchema();
			DevExpress.XtraScheduler.SchedulerColorSchema resourceColorSchema8 = new DevExpress.XtraScheduler.SchedulerColorSchema();
			DevExpress.XtraScheduler.SchedulerColorSchema resourceColorSchema9 = new DevExpress.XtraScheduler.SchedulerColorSchema();
			DevExpress.XtraScheduler.SchedulerColorSchema resourceColorSchema10 = new DevExpress.XtraScheduler.SchedulerColorSchema();
			DevExpress.XtraScheduler.SchedulerColorSchema resourceColorSchema11 = new DevExpress.XtraScheduler.SchedulerColorSchema();
			DevExpress.XtraScheduler.SchedulerColorSchema resourceColorSchema12 = new DevExpress.XtraScheduler.SchedulerColorSchema();
			DevExpress.XtraScheduler.TimeRuler timeRuler = new DevExpress.XtraScheduler.TimeRuler();
			DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DColumn chartControlCommandGalleryItemGroup2DColumn = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DColumn();
			DevExpress.XtraCharts.UI.CreateBarChartItem createBarChartItem = new DevExpress.XtraCharts.UI.CreateBarChartItem();
			DevExpress.XtraCharts.UI.CreateFullStackedBarChartItem createFullStackedBarChartItem = new DevExpress.XtraCharts.UI.CreateFullStackedBarChartItem();
			DevExpress.XtraCharts.UI.CreateSideBySideFullStackedBarChartItem createSideBySideFullStackedBarChartItem = new DevExpress.XtraCharts.UI.CreateSideBySideFullStackedBarChartItem();
			DevExpress.XtraCharts.UI.CreateSideBySideStackedBarChartItem createSideBySideStackedBarChartItem = new DevExpress.XtraCharts.UI.CreateSideBySideStackedBarChartItem();
			DevExpress.XtraCharts.UI.CreateStackedBarChartItem createStackedBarChartItem = new DevExpress.XtraCharts.UI.CreateStackedBarChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup3DColumn chartControlCommandGalleryItemGroup3DColumn = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup3DColumn();
			DevExpress.XtraCharts.UI.CreateBar3DChartItem createBar3DChartItem = new DevExpress.XtraCharts.UI.CreateBar3DChartItem();
			DevExpress.XtraCharts.UI.CreateFullStackedBar3DChartItem createFullStackedBar3DChartItem = new DevExpress.XtraCharts.UI.CreateFullStackedBar3DChartItem();
			DevExpress.XtraCharts.UI.CreateManhattanBarChartItem createManhattanBarChartItem = new DevExpress.XtraCharts.UI.CreateManhattanBarChartItem();
			DevExpress.XtraCharts.UI.CreateSideBySideFullStackedBar3DChartItem createSideBySideFullStackedBar3DChartItem = new DevExpress.XtraCharts.UI.CreateSideBySideFullStackedBar3DChartItem();
			DevExpress.XtraCharts.UI.CreateSideBySideStackedBar3DChartItem createSideBySideStackedBar3DChartItem = new DevExpress.XtraCharts.UI.CreateSideBySideStackedBar3DChartItem();
			DevExpress.XtraCharts.UI.CreateStackedBar3DChartItem createStackedBar3DChartItem = new DevExpress.XtraCharts.UI.CreateStackedBar3DChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupCylinderColumn chartControlCommandGalleryItemGroupCylinderColumn = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupCylinderColumn();
			DevExpress.XtraCharts.UI.CreateCylinderBar3DChartItem createCylinderBar3DChartItem = new DevExpress.XtraCharts.UI.CreateCylinderBar3DChartItem();
			DevExpress.XtraCharts.UI.CreateCylinderFullStackedBar3DChartItem createCylinderFullStackedBar3DChartItem = new DevExpress.XtraCharts.UI.CreateCylinderFullStackedBar3DChartItem();
			DevExpress.XtraCharts.UI.CreateCylinderManhattanBarChartItem createCylinderManhattanBarChartItem = new DevExpress.XtraCharts.UI.CreateCylinderManhattanBarChartItem();
			DevExpress.XtraCharts.UI.CreateCylinderSideBySideFullStackedBar3DChartItem createCylinderSideBySideFullStackedBar3DChartItem = new DevExpress.XtraCharts.UI.CreateCylinderSideBySideFullStackedBar3DChartItem();
			DevExpress.XtraCharts.UI.CreateCylinderSideBySideStackedBar3DChartItem createCylinderSideBySideStackedBar3DChartItem = new DevExpress.XtraCharts.UI.CreateCylinderSideBySideStackedBar3DChartItem();
			DevExpress.XtraCharts.UI.CreateCylinderStackedBar3DChartItem createCylinderStackedBar3DChartItem = new DevExpress.XtraCharts.UI.CreateCylinderStackedBar3DChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupConeColumn chartControlCommandGalleryItemGroupConeColumn = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupConeColumn();
			DevExpress.XtraCharts.UI.CreateConeBar3DChartItem createConeBar3DChartItem = new DevExpress.XtraCharts.UI.CreateConeBar3DChartItem();
			DevExpress.XtraCharts.UI.CreateConeFullStackedBar3DChartItem createConeFullStackedBar3DChartItem = new DevExpress.XtraCharts.UI.CreateConeFullStackedBar3DChartItem();
			DevExpress.XtraCharts.UI.CreateConeManhattanBarChartItem createConeManhattanBarChartItem = new DevExpress.XtraCharts.UI.CreateConeManhattanBarChartItem();
			DevExpress.XtraCharts.UI.CreateConeSideBySideFullStackedBar3DChartItem createConeSideBySideFullStackedBar3DChartItem = new DevExpress.XtraCharts.UI.CreateConeSideBySideFullStackedBar3DChartItem();
			DevExpress.XtraCharts.UI.CreateConeSideBySideStackedBar3DChartItem createConeSideBySideStackedBar3DChartItem = new DevExpress.XtraCharts.UI.CreateConeSideBySideStackedBar3DChartItem();
			DevExpress.XtraCharts.UI.CreateConeStackedBar3DChartItem createConeStackedBar3DChartItem = new DevExpress.XtraCharts.UI.CreateConeStackedBar3DChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupPyramidColumn chartControlCommandGalleryItemGroupPyramidColumn = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupPyramidColumn();
			DevExpress.XtraCharts.UI.CreatePyramidBar3DChartItem createPyramidBar3DChartItem = new DevExpress.XtraCharts.UI.CreatePyramidBar3DChartItem();
			DevExpress.XtraCharts.UI.CreatePyramidFullStackedBar3DChartItem createPyramidFullStackedBar3DChartItem = new DevExpress.XtraCharts.UI.CreatePyramidFullStackedBar3DChartItem();
			DevExpress.XtraCharts.UI.CreatePyramidManhattanBarChartItem createPyramidManhattanBarChartItem = new DevExpress.XtraCharts.UI.CreatePyramidManhattanBarChartItem();
			DevExpress.XtraCharts.UI.CreatePyramidSideBySideFullStackedBar3DChartItem createPyramidSideBySideFullStackedBar3DChartItem = new DevExpress.XtraCharts.UI.CreatePyramidSideBySideFullStackedBar3DChartItem();
			DevExpress.XtraCharts.UI.CreatePyramidSideBySideStackedBar3DChartItem createPyramidSideBySideStackedBar3DChartItem = new DevExpress.XtraCharts.UI.CreatePyramidSideBySideStackedBar3DChartItem();
			DevExpress.XtraCharts.UI.CreatePyramidStackedBar3DChartItem createPyramidStackedBar3DChartItem = new DevExpress.XtraCharts.UI.CreatePyramidStackedBar3DChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DLine chartControlCommandGalleryItemGroup2DLine = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DLine();
			DevExpress.XtraCharts.UI.CreateLineChartItem createLineChartItem = new DevExpress.XtraCharts.UI.CreateLineChartItem();
			DevExpress.XtraCharts.UI.CreateFullStackedLineChartItem createFullStackedLineChartItem = new DevExpress.XtraCharts.UI.CreateFullStackedLineChartItem();
			DevExpress.XtraCharts.UI.CreateScatterLineChartItem createScatterLineChartItem = new DevExpress.XtraCharts.UI.CreateScatterLineChartItem();
			DevExpress.XtraCharts.UI.CreateSplineChartItem createSplineChartItem = new DevExpress.XtraCharts.UI.CreateSplineChartItem();
			DevExpress.XtraCharts.UI.CreateStackedLineChartItem createStackedLineChartItem = new DevExpress.XtraCharts.UI.CreateStackedLineChartItem();
			DevExpress.XtraCharts.UI.CreateStepLineChartItem createStepLineChartItem = new DevExpress.XtraCharts.UI.CreateStepLineChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup3DLine chartControlCommandGalleryItemGroup3DLine = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup3DLine();
			DevExpress.XtraCharts.UI.CreateLine3DChartItem createLine3DChartItem = new DevExpress.XtraCharts.UI.CreateLine3DChartItem();
			DevExpress.XtraCharts.UI.CreateFullStackedLine3DChartItem createFullStackedLine3DChartItem = new DevExpress.XtraCharts.UI.CreateFullStackedLine3DChartItem();
			DevExpress.XtraCharts.UI.CreateSpline3DChartItem createSpline3DChartItem = new DevExpress.XtraCharts.UI.CreateSpline3DChartItem();
			DevExpress.XtraCharts.UI.CreateStackedLine3DChartItem createStackedLine3DChartItem = new DevExpress.XtraCharts.UI.CreateStackedLine3DChartItem();
			DevExpress.XtraCharts.UI.CreateStepLine3DChartItem createStepLine3DChartItem = new DevExpress.XtraCharts.UI.CreateStepLine3DChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DPie chartControlCommandGalleryItemGroup2DPie = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DPie();
			DevExpress.XtraCharts.UI.CreatePieChartItem createPieChartItem = new DevExpress.XtraCharts.UI.CreatePieChartItem();
			DevExpress.XtraCharts.UI.CreateDoughnutChartItem createDoughnutChartItem = new DevExpress.XtraCharts.UI.CreateDoughnutChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup3DPie chartControlCommandGalleryItemGroup3DPie = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup3DPie();
			DevExpress.XtraCharts.UI.CreatePie3DChartItem createPie3DChartItem = new DevExpress.XtraCharts.UI.CreatePie3DChartItem();
			DevExpress.XtraCharts.UI.CreateDoughnut3DChartItem createDoughnut3DChartItem = new DevExpress.XtraCharts.UI.CreateDoughnut3DChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DBar chartControlCommandGalleryItemGroup2DBar = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DBar();
			DevExpress.XtraCharts.UI.CreateRotatedBarChartItem createRotatedBarChartItem = new DevExpress.XtraCharts.UI.CreateRotatedBarChartItem();
			DevExpress.XtraCharts.UI.CreateRotatedFullStackedBarChartItem createRotatedFullStackedBarChartItem = new DevExpress.XtraCharts.UI.CreateRotatedFullStackedBarChartItem();
			DevExpress.XtraCharts.UI.CreateRotatedSideBySideFullStackedBarChartItem createRotatedSideBySideFullStackedBarChartItem = new DevExpress.XtraCharts.UI.CreateRotatedSideBySideFullStackedBarChartItem();
			DevExpress.XtraCharts.UI.CreateRotatedSideBySideStackedBarChartItem createRotatedSideBySideStackedBarChartItem = new DevExpress.XtraCharts.UI.CreateRotatedSideBySideStackedBarChartItem();
			DevExpress.XtraCharts.UI.CreateRotatedStackedBarChartItem createRotatedStackedBarChartItem = new DevExpress.XtraCharts.UI.CreateRotatedStackedBarChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DArea chartControlCommandGalleryItemGroup2DArea = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup2DArea();
			DevExpress.XtraCharts.UI.CreateAreaChartItem createAreaChartItem = new DevExpress.XtraCharts.UI.CreateAreaChartItem();
			DevExpress.XtraCharts.UI.CreateFullStackedAreaChartItem createFullStackedAreaChartItem = new DevExpress.XtraCharts.UI.CreateFullStackedAreaChartItem();
			DevExpress.XtraCharts.UI.CreateFullStackedSplineAreaChartItem createFullStackedSplineAreaChartItem = new DevExpress.XtraCharts.UI.CreateFullStackedSplineAreaChartItem();
			DevExpress.XtraCharts.UI.CreateSplineAreaChartItem createSplineAreaChartItem = new DevExpress.XtraCharts.UI.CreateSplineAreaChartItem();
			DevExpress.XtraCharts.UI.CreateStackedAreaChartItem createStackedAreaChartItem = new DevExpress.XtraCharts.UI.CreateStackedAreaChartItem();
			DevExpress.XtraCharts.UI.CreateStackedSplineAreaChartItem createStackedSplineAreaChartItem = new DevExpress.XtraCharts.UI.CreateStackedSplineAreaChartItem();
			DevExpress.XtraCharts.UI.CreateStepAreaChartItem createStepAreaChartItem = new DevExpress.XtraCharts.UI.CreateStepAreaChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup3DArea chartControlCommandGalleryItemGroup3DArea = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroup3DArea();
			DevExpress.XtraCharts.UI.CreateArea3DChartItem createArea3DChartItem = new DevExpress.XtraCharts.UI.CreateArea3DChartItem();
			DevExpress.XtraCharts.UI.CreateFullStackedArea3DChartItem createFullStackedArea3DChartItem = new DevExpress.XtraCharts.UI.CreateFullStackedArea3DChartItem();
			DevExpress.XtraCharts.UI.CreateFullStackedSplineArea3DChartItem createFullStackedSplineArea3DChartItem = new DevExpress.XtraCharts.UI.CreateFullStackedSplineArea3DChartItem();
			DevExpress.XtraCharts.UI.CreateSplineArea3DChartItem createSplineArea3DChartItem = new DevExpress.XtraCharts.UI.CreateSplineArea3DChartItem();
			DevExpress.XtraCharts.UI.CreateStackedArea3DChartItem createStackedArea3DChartItem = new DevExpress.XtraCharts.UI.CreateStackedArea3DChartItem();
			DevExpress.XtraCharts.UI.CreateStackedSplineArea3DChartItem createStackedSplineArea3DChartItem = new DevExpress.XtraCharts.UI.CreateStackedSplineArea3DChartItem();
			DevExpress.XtraCharts.UI.CreateStepArea3DChartItem createStepArea3DChartItem = new DevExpress.XtraCharts.UI.CreateStepArea3DChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupPoint chartControlCommandGalleryItemGroupPoint = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupPoint();
			DevExpress.XtraCharts.UI.CreatePointChartItem createPointChartItem = new DevExpress.XtraCharts.UI.CreatePointChartItem();
			DevExpress.XtraCharts.UI.CreateBubbleChartItem createBubbleChartItem = new DevExpress.XtraCharts.UI.CreateBubbleChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupFunnel chartControlCommandGalleryItemGroupFunnel = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupFunnel();
			DevExpress.XtraCharts.UI.CreateFunnelChartItem createFunnelChartItem = new DevExpress.XtraCharts.UI.CreateFunnelChartItem();
			DevExpress.XtraCharts.UI.CreateFunnel3DChartItem createFunnel3DChartItem = new DevExpress.XtraCharts.UI.CreateFunnel3DChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupFinancial chartControlCommandGalleryItemGroupFinancial = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupFinancial();
			DevExpress.XtraCharts.UI.CreateStockChartItem createStockChartItem = new DevExpress.XtraCharts.UI.CreateStockChartItem();
			DevExpress.XtraCharts.UI.CreateCandleStickChartItem createCandleStickChartItem = new DevExpress.XtraCharts.UI.CreateCandleStickChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupRadar chartControlCommandGalleryItemGroupRadar = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupRadar();
			DevExpress.XtraCharts.UI.CreateRadarPointChartItem createRadarPointChartItem = new DevExpress.XtraCharts.UI.CreateRadarPointChartItem();
			DevExpress.XtraCharts.UI.CreateRadarLineChartItem createRadarLineChartItem = new DevExpress.XtraCharts.UI.CreateRadarLineChartItem();
			DevExpress.XtraCharts.UI.CreateRadarAreaChartItem createRadarAreaChartItem = new DevExpress.XtraCharts.UI.CreateRadarAreaChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupPolar chartControlCommandGalleryItemGroupPolar = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupPolar();
			DevExpress.XtraCharts.UI.CreatePolarPointChartItem createPolarPointChartItem = new DevExpress.XtraCharts.UI.CreatePolarPointChartItem();
			DevExpress.XtraCharts.UI.CreatePolarLineChartItem createPolarLineChartItem = new DevExpress.XtraCharts.UI.CreatePolarLineChartItem();
			DevExpress.XtraCharts.UI.CreatePolarAreaChartItem createPolarAreaChartItem = new DevExpress.XtraCharts.UI.CreatePolarAreaChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupRange chartControlCommandGalleryItemGroupRange = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupRange();
			DevExpress.XtraCharts.UI.CreateRangeBarChartItem createRangeBarChartItem = new DevExpress.XtraCharts.UI.CreateRangeBarChartItem();
			DevExpress.XtraCharts.UI.CreateSideBySideRangeBarChartItem createSideBySideRangeBarChartItem = new DevExpress.XtraCharts.UI.CreateSideBySideRangeBarChartItem();
			DevExpress.XtraCharts.UI.CreateRangeAreaChartItem createRangeAreaChartItem = new DevExpress.XtraCharts.UI.CreateRangeAreaChartItem();
			DevExpress.XtraCharts.UI.CreateRangeArea3DChartItem createRangeArea3DChartItem = new DevExpress.XtraCharts.UI.CreateRangeArea3DChartItem();
			DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupGantt chartControlCommandGalleryItemGroupGantt = new DevExpress.XtraCharts.UI.ChartControlCommandGalleryItemGroupGantt();
			DevExpress.XtraCharts.UI.CreateGanttChartItem createGanttChartItem = new DevExpress.XtraCharts.UI.CreateGanttChartItem();
			DevExpress.XtraCharts.UI.CreateSideBySideGanttChartItem createSideBySideGanttChartItem = new DevExpress.XtraCharts.UI.CreateSideBySideGanttChartItem();
			DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSaticiIncele));
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins2 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins3 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins4 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins5 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins6 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins7 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins8 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins9 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins10 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins11 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins12 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins13 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins14 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins15 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins16 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins17 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins18 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins19 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins20 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins21 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins22 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins23 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins24 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins25 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins26 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins27 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins28 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins29 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem chartSkins30 = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			DevExpress.XtraCharts.UI.ChangePaletteGalleryItem galleryItem = new DevExpress.XtraCharts.UI.ChangePaletteGalleryItem();
			splitContainer1 = new System.Windows.Forms.SplitContainer();
			splitContainer2 = new System.Windows.Forms.SplitContainer();
			groupBox1 = new System.Windows.Forms.GroupBox();
			buttondetayGoster = new System.Windows.Forms.Button();
			textBoxstad = new System.Windows.Forms.TextBox();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			textbox_browser_sql1 = new my_browser_textbox.textbox_browser_sql();
			splitContainer3 = new System.Windows.Forms.SplitContainer();
			splitContainer4 = new System.Windows.Forms.SplitContainer();
			groupBox3 = new System.Windows.Forms.GroupBox();
			dataGridView_Plasiyerliste = new System.Windows.Forms.DataGridView();
			dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			groupBox2 = new System.Windows.Forms.GroupBox();
			chartControl1 = new DevExpress.XtraCharts.ChartControl();
			tabControl1 = new System.Windows.Forms.TabControl();
			tabPage1 = new System.Windows.Forms.TabPage();
			tabPage2 = new System.Windows.Forms.TabPage();
			splitContainer5 = new System.Windows.Forms.SplitContainer();
			splitContainer7 = new System.Windows.Forms.SplitContainer();
			simpleButtonYazdir = new DevExpress.XtraEditors.SimpleButton();
			dateNavigator1 = new DevExpress.XtraScheduler.DateNavigator();
			schedulerControl1 = new DevExpress.XtraScheduler.SchedulerControl();
			schedulerStorage1 = new DevExpress.XtraScheduler.SchedulerStorage(components);
			toolTipController1 = new DevExpress.Utils.ToolTipController(components);
			splitContainer6 = new System.Windows.Forms.SplitContainer();
			groupBox7 = new System.Windows.Forms.GroupBox();
			textBoxSevkoran = new System.Windows.Forms.TextBox();
			label17 = new System.Windows.Forms.Label();
			label16 = new System.Windows.Forms.Label();
			textBox1 = new System.Windows.Forms.TextBox();
			textBoxSiparisToplamTutar = new System.Windows.Forms.TextBox();
			label15 = new System.Windows.Forms.Label();
			groupBox6 = new System.Windows.Forms.GroupBox();
			textBoxTahsilatSayisi = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			textBoxZiyaretsayisi = new System.Windows.Forms.TextBox();
			label14 = new System.Windows.Forms.Label();
			textBoxSiparisSayisi = new System.Windows.Forms.TextBox();
			label13 = new System.Windows.Forms.Label();
			tabPage3 = new System.Windows.Forms.TabPage();
			splitContainer8 = new System.Windows.Forms.SplitContainer();
			simpleButtonYazdirliste = new DevExpress.XtraEditors.SimpleButton();
			gridControl1 = new DevExpress.XtraGrid.GridControl();
			gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
			detayGosterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			yenileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			chartBarController1 = new DevExpress.XtraCharts.UI.ChartBarController(components);
			commandBarGalleryDropDown1 = new DevExpress.XtraBars.Commands.CommandBarGalleryDropDown(components);
			commandBarGalleryDropDown2 = new DevExpress.XtraBars.Commands.CommandBarGalleryDropDown(components);
			commandBarGalleryDropDown3 = new DevExpress.XtraBars.Commands.CommandBarGalleryDropDown(components);
			commandBarGalleryDropDown4 = new DevExpress.XtraBars.Commands.CommandBarGalleryDropDown(components);
			commandBarGalleryDropDown5 = new DevExpress.XtraBars.Commands.CommandBarGalleryDropDown(components);
			commandBarGalleryDropDown6 = new DevExpress.XtraBars.Commands.CommandBarGalleryDropDown(components);
			commandBarGalleryDropDown7 = new DevExpress.XtraBars.Commands.CommandBarGalleryDropDown(components);
			((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
			splitContainer2.Panel1.SuspendLayout();
			splitContainer2.SuspendLayout();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitContainer3).BeginInit();
			splitContainer3.Panel1.SuspendLayout();
			splitContainer3.Panel2.SuspendLayout();
			splitContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitContainer4).BeginInit();
			splitContainer4.Panel1.SuspendLayout();
			splitContainer4.SuspendLayout();
			groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridView_Plasiyerliste).BeginInit();
			groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)chartControl1).BeginInit();
			((System.ComponentModel.ISupportInitialize)diagram).BeginInit();
			((System.ComponentModel.ISupportInitialize)series).BeginInit();
			((System.ComponentModel.ISupportInitialize)sideBySideBar3DSeriesView).BeginInit();
			((System.ComponentModel.ISupportInitialize)series2).BeginInit();
			((System.ComponentModel.ISupportInitialize)sideBySideBar3DSeriesView2).BeginInit();
			((System.ComponentModel.ISupportInitialize)seriesTemplate).BeginInit();
			tabControl1.SuspendLayout();
			tabPage1.SuspendLayout();
			tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitContainer5).BeginInit();
			splitContainer5.Panel1.SuspendLayout();
			splitContainer5.Panel2.SuspendLayout();
			splitContainer5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitContainer7).BeginInit();
			splitContainer7.Panel1.SuspendLayout();
			splitContainer7.Panel2.SuspendLayout();
			splitContainer7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dateNavigator1).BeginInit();
			((System.ComponentModel.ISupportInitialize)dateNavigator1.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)schedulerControl1).BeginInit();
			((System.ComponentModel.ISupportInitialize)schedulerStorage1).BeginInit();
			((System.ComponentModel.ISupportInitialize)splitContainer6).BeginInit();
			splitContainer6.Panel1.SuspendLayout();
			splitContainer6.Panel2.SuspendLayout();
			splitContainer6.SuspendLayout();
			groupBox7.SuspendLayout();
			groupBox6.SuspendLayout();
			tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitContainer8).BeginInit();
			splitContainer8.Panel1.SuspendLayout();
			splitContainer8.Panel2.SuspendLayout();
			splitContainer8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
			contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)chartBarController1).BeginInit();
			((System.ComponentModel.ISupportInitialize)commandBarGalleryDropDown1).BeginInit();
			((System.ComponentModel.ISupportInitialize)commandBarGalleryDropDown2).BeginInit();
			((System.ComponentModel.ISupportInitialize)commandBarGalleryDropDown3).BeginInit();
			((System.ComponentModel.ISupportInitialize)commandBarGalleryDropDown4).BeginInit();
			((System.ComponentModel.ISupportInitialize)commandBarGalleryDropDown5).BeginInit();
			((System.ComponentModel.ISupportInitialize)commandBarGalleryDropDown6).BeginInit();
			((System.ComponentModel.ISupportInitialize)commandBarGalleryDropDown7).BeginInit();
			SuspendLayout();
			splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainer1.Location = new System.Drawing.Point(3, 3);
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			splitContainer1.Panel1.Controls.Add(splitContainer2);
			splitContainer1.Panel2.Controls.Add(splitContainer3);
			splitContainer1.Size = new System.Drawing.Size(1045, 529);
			splitContainer1.SplitterDistance = 91;
			splitContainer1.TabIndex = 0;
			splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainer2.Location = new System.Drawing.Point(0, 0);
			splitContainer2.Name = "splitContainer2";
			splitContainer2.Panel1.Controls.Add(groupBox1);
			splitContainer2.Size = new System.Drawing.Size(1045, 91);
			splitContainer2.SplitterDistance = 492;
			splitContainer2.TabIndex = 0;
			groupBox1.Controls.Add(buttondetayGoster);
			groupBox1.Controls.Add(textBoxstad);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(textbox_browser_sql1);
			groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			groupBox1.Location = new System.Drawing.Point(0, 0);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(492, 91);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			groupBox1.Text = "Plasiyer";
			buttondetayGoster.Location = new System.Drawing.Point(350, 19);
			buttondetayGoster.Name = "buttondetayGoster";
			buttondetayGoster.Size = new System.Drawing.Size(87, 45);
			buttondetayGoster.TabIndex = 3;
			buttondetayGoster.Text = "Detayları Göster";
			buttondetayGoster.UseVisualStyleBackColor = true;
			buttondetayGoster.Click += new System.EventHandler(button1_Click);
			textBoxstad.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			textBoxstad.Location = new System.Drawing.Point(61, 44);
			textBoxstad.Name = "textBoxstad";
			textBoxstad.ReadOnly = true;
			textBoxstad.Size = new System.Drawing.Size(267, 20);
			textBoxstad.TabIndex = 2;
			textBoxstad.TextChanged += new System.EventHandler(textBox1_TextChanged);
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(6, 47);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(25, 13);
			label2.TabIndex = 1;
			label2.Text = "İsmi";
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(6, 23);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(32, 13);
			label1.TabIndex = 1;
			label1.Text = "Kodu";
			textbox_browser_sql1.baglanti = null;
			textbox_browser_sql1.baglanti_ole = null;
			textbox_browser_sql1.browser_kolon_1_ismi = null;
			textbox_browser_sql1.browser_kolon_2_ismi = null;
			textbox_browser_sql1.browser_kolon_3_ismi = null;
			textbox_browser_sql1.browser_kolon_4_ismi = null;
			textbox_browser_sql1.Browserbaslik = null;
			textbox_browser_sql1.browserdan_aktarım_2_ayraci = null;
			textbox_browser_sql1.browserdan_aktarımtur_0_1_2 = 0;
			textbox_browser_sql1.deger = "";
			textbox_browser_sql1.Location = new System.Drawing.Point(61, 19);
			textbox_browser_sql1.Name = "textbox_browser_sql1";
			textbox_browser_sql1.Size = new System.Drawing.Size(192, 22);
			textbox_browser_sql1.sorgu_alanadi1 = null;
			textbox_browser_sql1.sorgu_alanadi2 = null;
			textbox_browser_sql1.sorgu_alanadi3 = null;
			textbox_browser_sql1.sorgu_alanadi4 = null;
			textbox_browser_sql1.sorgu_tablo = null;
			textbox_browser_sql1.sorgu_wheresonek = null;
			textbox_browser_sql1.TabIndex = 0;
			textbox_browser_sql1.textbox_arkaplan_renk = System.Drawing.Color.Empty;
			textbox_browser_sql1.textbox_yazi_renk = System.Drawing.Color.Empty;
			textbox_browser_sql1.textbox_yazi_style = null;
			textbox_browser_sql1.Load += new System.EventHandler(textbox_browser_sql1_Load);
			textbox_browser_sql1.Leave += new System.EventHandler(textbox_browser_sql1_Leave);
			splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainer3.Location = new System.Drawing.Point(0, 0);
			splitContainer3.Name = "splitContainer3";
			splitContainer3.Panel1.Controls.Add(splitContainer4);
			splitContainer3.Panel2.Controls.Add(groupBox2);
			splitContainer3.Size = new System.Drawing.Size(1045, 434);
			splitContainer3.SplitterDistance = 553;
			splitContainer3.TabIndex = 0;
			splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainer4.Location = new System.Drawing.Point(0, 0);
			splitContainer4.Name = "splitContainer4";
			splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
			splitContainer4.Panel1.Controls.Add(groupBox3);
			splitContainer4.Size = new System.Drawing.Size(553, 434);
			splitContainer4.SplitterDistance = 389;
			splitContainer4.TabIndex = 0;
			groupBox3.Controls.Add(dataGridView_Plasiyerliste);
			groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			groupBox3.Location = new System.Drawing.Point(0, 0);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new System.Drawing.Size(553, 389);
			groupBox3.TabIndex = 1;
			groupBox3.TabStop = false;
			groupBox3.Text = "Tüm Plasiyerler";
			dataGridView_Plasiyerliste.AllowUserToAddRows = false;
			dataGridView_Plasiyerliste.AllowUserToDeleteRows = false;
			dataGridView_Plasiyerliste.AllowUserToResizeRows = false;
			dataGridView_Plasiyerliste.BackgroundColor = System.Drawing.Color.Black;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = System.Drawing.Color.Black;
			dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
			dataGridViewCellStyle.ForeColor = System.Drawing.Color.FromArgb(128, 255, 255);
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			dataGridView_Plasiyerliste.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			dataGridView_Plasiyerliste.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridView_Plasiyerliste.ContextMenuStrip = contextMenuStrip1;
			dataGridView_Plasiyerliste.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
			{
				dataGridViewTextBoxColumn5,
				dataGridViewTextBoxColumn6,
				dataGridViewTextBoxColumn7,
				Column2,
				Column1,
				Column4
			});
			dataGridView_Plasiyerliste.Dock = System.Windows.Forms.DockStyle.Fill;
			dataGridView_Plasiyerliste.GridColor = System.Drawing.Color.FromArgb(64, 64, 64);
			dataGridView_Plasiyerliste.Location = new System.Drawing.Point(3, 16);
			dataGridView_Plasiyerliste.Name = "dataGridView_Plasiyerliste";
			dataGridView_Plasiyerliste.ReadOnly = true;
			dataGridView_Plasiyerliste.RowHeadersVisible = false;
			dataGridView_Plasiyerliste.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
			dataGridView_Plasiyerliste.RowTemplate.Height = 18;
			dataGridView_Plasiyerliste.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			dataGridView_Plasiyerliste.Size = new System.Drawing.Size(547, 370);
			dataGridView_Plasiyerliste.TabIndex = 7;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.NullValue = null;
			dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle2;
			dataGridViewTextBoxColumn5.HeaderText = "Plasiyer";
			dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			dataGridViewTextBoxColumn5.ReadOnly = true;
			dataGridViewTextBoxColumn5.Width = 175;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.Format = "G";
			dataGridViewCellStyle3.NullValue = "0";
			dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle3;
			dataGridViewTextBoxColumn6.HeaderText = "Son Bilgi Alma Zamanı";
			dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
			dataGridViewTextBoxColumn6.ReadOnly = true;
			dataGridViewTextBoxColumn6.Width = 130;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Aqua;
			dataGridViewCellStyle4.Format = "N0";
			dataGridViewCellStyle4.NullValue = null;
			dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle4;
			dataGridViewTextBoxColumn7.HeaderText = "Toplam Ziyaret";
			dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
			dataGridViewTextBoxColumn7.ReadOnly = true;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle5.Format = "N2";
			dataGridViewCellStyle5.NullValue = null;
			Column2.DefaultCellStyle = dataGridViewCellStyle5;
			Column2.HeaderText = "Bugünkü Sipariş Tutarı";
			Column2.Name = "Column2";
			Column2.ReadOnly = true;
			Column2.Width = 130;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.Black;
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle6.Format = "N2";
			dataGridViewCellStyle6.NullValue = null;
			Column1.DefaultCellStyle = dataGridViewCellStyle6;
			Column1.HeaderText = "Bugünkü Tahsilat Tutarı";
			Column1.Name = "Column1";
			Column1.ReadOnly = true;
			Column1.Width = 130;
			Column4.HeaderText = "plasiyerkod";
			Column4.Name = "Column4";
			Column4.ReadOnly = true;
			Column4.Visible = false;
			groupBox2.Controls.Add(chartControl1);
			groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			groupBox2.Location = new System.Drawing.Point(0, 0);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(488, 434);
			groupBox2.TabIndex = 1;
			groupBox2.TabStop = false;
			groupBox2.Text = "Yıl Ciro Dağılımı";
			chartControl1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			chartControl1.AppearanceNameSerializable = "Dark";
			chartControl1.CrosshairOptions.ShowArgumentLabels = true;
			diagram.RotationMatrixSerializable = "0.766044443118978;-0.219846310392954;0.604022773555054;0;0;0.939692620785908;0.342020143325669;0;-0.642787609686539;-0.262002630229385;0.719846310392954;0;0;0;0;1";
			diagram.RuntimeRotation = true;
			diagram.RuntimeScrolling = true;
			diagram.RuntimeZooming = true;
			chartControl1.Diagram = diagram;
			chartControl1.Legend.Name = "Default Legend";
			chartControl1.Location = new System.Drawing.Point(6, 16);
			chartControl1.Name = "chartControl1";
			series.Name = "Series 1";
			series.View = sideBySideBar3DSeriesView;
			series2.Name = "Series 2";
			series2.View = sideBySideBar3DSeriesView2;
			chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[]
			{
				series,
				series2
			};
			chartControl1.SeriesTemplate.View = seriesTemplate;
			chartControl1.Size = new System.Drawing.Size(476, 258);
			chartControl1.TabIndex = 0;
			tabControl1.Controls.Add(tabPage1);
			tabControl1.Controls.Add(tabPage2);
			tabControl1.Controls.Add(tabPage3);
			tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			tabControl1.Location = new System.Drawing.Point(0, 0);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new System.Drawing.Size(1059, 561);
			tabControl1.TabIndex = 1;
			tabPage1.Controls.Add(splitContainer1);
			tabPage1.Location = new System.Drawing.Point(4, 22);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new System.Windows.Forms.Padding(3);
			tabPage1.Size = new System.Drawing.Size(1051, 535);
			tabPage1.TabIndex = 0;
			tabPage1.Text = "Genel";
			tabPage1.UseVisualStyleBackColor = true;
			tabPage2.Controls.Add(splitContainer5);
			tabPage2.Location = new System.Drawing.Point(4, 22);
			tabPage2.Name = "tabPage2";
			tabPage2.Padding = new System.Windows.Forms.Padding(3);
			tabPage2.Size = new System.Drawing.Size(1051, 535);
			tabPage2.TabIndex = 1;
			tabPage2.Text = "Online İşlemler Takvim";
			tabPage2.UseVisualStyleBackColor = true;
			splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainer5.Location = new System.Drawing.Point(3, 3);
			splitContainer5.Name = "splitContainer5";
			splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
			splitContainer5.Panel1.Controls.Add(splitContainer7);
			splitContainer5.Panel2.Controls.Add(splitContainer6);
			splitContainer5.Size = new System.Drawing.Size(1045, 529);
			splitContainer5.SplitterDistance = 474;
			splitContainer5.TabIndex = 0;
			splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainer7.Location = new System.Drawing.Point(0, 0);
			splitContainer7.Name = "splitContainer7";
			splitContainer7.Panel1.Controls.Add(simpleButtonYazdir);
			splitContainer7.Panel1.Controls.Add(dateNavigator1);
			splitContainer7.Panel2.Controls.Add(schedulerControl1);
			splitContainer7.Size = new System.Drawing.Size(1045, 474);
			splitContainer7.SplitterDistance = 210;
			splitContainer7.TabIndex = 0;
			simpleButtonYazdir.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			simpleButtonYazdir.Location = new System.Drawing.Point(3, 447);
			simpleButtonYazdir.Name = "simpleButtonYazdir";
			simpleButtonYazdir.Size = new System.Drawing.Size(75, 23);
			simpleButtonYazdir.TabIndex = 14;
			simpleButtonYazdir.Text = "Yazdır";
			simpleButtonYazdir.Click += new System.EventHandler(simpleButtonYazdir_Click);
			dateNavigator1.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			dateNavigator1.Appearance.Options.UseBackColor = true;
			dateNavigator1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			dateNavigator1.CellPadding = new System.Windows.Forms.Padding(2);
			dateNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
			dateNavigator1.FirstDayOfWeek = System.DayOfWeek.Monday;
			dateNavigator1.Location = new System.Drawing.Point(0, 0);
			dateNavigator1.LookAndFeel.SkinName = "Lilian";
			dateNavigator1.LookAndFeel.UseDefaultLookAndFeel = false;
			dateNavigator1.Name = "dateNavigator1";
			dateNavigator1.SchedulerControl = schedulerControl1;
			dateNavigator1.Size = new System.Drawing.Size(210, 474);
			dateNavigator1.TabIndex = 13;
			dateNavigator1.Click += new System.EventHandler(dateNavigator1_Click);
			schedulerControl1.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.Month;
			schedulerControl1.DataStorage = schedulerStorage1;
			schedulerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			schedulerControl1.Location = new System.Drawing.Point(0, 0);
			schedulerControl1.LookAndFeel.SkinName = "Money Twins";
			schedulerControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			schedulerControl1.Name = "schedulerControl1";
			schedulerControl1.OptionsCustomization.AllowAppointmentCopy = (DevExpress.XtraScheduler.UsedAppointmentType.None);
			schedulerControl1.OptionsCustomization.AllowAppointmentCreate = (DevExpress.XtraScheduler.UsedAppointmentType.None);
			schedulerControl1.OptionsCustomization.AllowAppointmentDelete = (DevExpress.XtraScheduler.UsedAppointmentType.None);
			schedulerControl1.OptionsCustomization.AllowAppointmentDrag = (DevExpress.XtraScheduler.UsedAppointmentType.None);
			schedulerControl1.OptionsCustomization.AllowAppointmentDragBetweenResources = (DevExpress.XtraScheduler.UsedAppointmentType.None);
			schedulerControl1.OptionsCustomization.AllowAppointmentEdit = (DevExpress.XtraScheduler.UsedAppointmentType.NonRecurring);
			schedulerControl1.OptionsCustomization.AllowAppointmentMultiSelect = false;
			schedulerControl1.OptionsCustomization.AllowAppointmentResize = (DevExpress.XtraScheduler.UsedAppointmentType.None);
			schedulerControl1.OptionsCustomization.AllowInplaceEditor = (DevExpress.XtraScheduler.UsedAppointmentType.None);
			schedulerControl1.OptionsView.NavigationButtons.NextCaption = "Sonraki Kayıt";
			schedulerControl1.OptionsView.NavigationButtons.PrevCaption = "Önceki Kayıt";
			schedulerControl1.PaintStyleName = "Office2003";
			resourceColorSchema.Cell = System.Drawing.Color.FromArgb(155, 194, 206);
			resourceColorSchema.CellBorder = System.Drawing.Color.FromArgb(138, 172, 184);
			resourceColorSchema.CellBorderDark = System.Drawing.Color.FromArgb(112, 140, 149);
			resourceColorSchema.CellLight = System.Drawing.Color.FromArgb(173, 216, 230);
			resourceColorSchema.CellLightBorder = System.Drawing.Color.FromArgb(147, 183, 195);
			resourceColorSchema.CellLightBorderDark = System.Drawing.Color.FromArgb(121, 151, 160);
			resourceColorSchema2.Cell = System.Drawing.Color.FromArgb(240, 240, 240);
			resourceColorSchema2.CellBorder = System.Drawing.Color.FromArgb(160, 160, 160);
			resourceColorSchema2.CellBorderDark = System.Drawing.Color.FromArgb(160, 160, 160);
			resourceColorSchema2.CellLight = System.Drawing.Color.FromArgb(255, 255, 255);
			resourceColorSchema2.CellLightBorder = System.Drawing.Color.FromArgb(160, 160, 160);
			resourceColorSchema2.CellLightBorderDark = System.Drawing.Color.FromArgb(160, 160, 160);
			resourceColorSchema3.Cell = System.Drawing.Color.FromArgb(179, 212, 151);
			resourceColorSchema3.CellBorder = System.Drawing.Color.FromArgb(168, 203, 138);
			resourceColorSchema3.CellBorderDark = System.Drawing.Color.FromArgb(140, 180, 104);
			resourceColorSchema3.CellLight = System.Drawing.Color.FromArgb(213, 236, 188);
			resourceColorSchema3.CellLightBorder = System.Drawing.Color.FromArgb(205, 228, 180);
			resourceColorSchema3.CellLightBorderDark = System.Drawing.Color.FromArgb(186, 209, 162);
			resourceColorSchema4.Cell = System.Drawing.Color.FromArgb(139, 158, 191);
			resourceColorSchema4.CellBorder = System.Drawing.Color.FromArgb(128, 147, 181);
			resourceColorSchema4.CellBorderDark = System.Drawing.Color.FromArgb(97, 116, 152);
			resourceColorSchema4.CellLight = System.Drawing.Color.FromArgb(207, 216, 230);
			resourceColorSchema4.CellLightBorder = System.Drawing.Color.FromArgb(193, 201, 219);
			resourceColorSchema4.CellLightBorderDark = System.Drawing.Color.FromArgb(161, 175, 204);
			resourceColorSchema5.Cell = System.Drawing.Color.FromArgb(190, 134, 161);
			resourceColorSchema5.CellBorder = System.Drawing.Color.FromArgb(180, 124, 149);
			resourceColorSchema5.CellBorderDark = System.Drawing.Color.FromArgb(156, 101, 122);
			resourceColorSchema5.CellLight = System.Drawing.Color.FromArgb(227, 203, 214);
			resourceColorSchema5.CellLightBorder = System.Drawing.Color.FromArgb(218, 189, 199);
			resourceColorSchema5.CellLightBorderDark = System.Drawing.Color.FromArgb(197, 163, 171);
			resourceColorSchema6.Cell = System.Drawing.Color.FromArgb(137, 177, 167);
			resourceColorSchema6.CellBorder = System.Drawing.Color.FromArgb(123, 168, 156);
			resourceColorSchema6.CellBorderDark = System.Drawing.Color.FromArgb(84, 142, 128);
			resourceColorSchema6.CellLight = System.Drawing.Color.FromArgb(193, 214, 209);
			resourceColorSchema6.CellLightBorder = System.Drawing.Color.FromArgb(174, 202, 195);
			resourceColorSchema6.CellLightBorderDark = System.Drawing.Color.FromArgb(145, 182, 173);
			resourceColorSchema7.Cell = System.Drawing.Color.FromArgb(247, 180, 127);
			resourceColorSchema7.CellBorder = System.Drawing.Color.FromArgb(235, 167, 113);
			resourceColorSchema7.CellBorderDark = System.Drawing.Color.FromArgb(202, 131, 71);
			resourceColorSchema7.CellLight = System.Drawing.Color.FromArgb(250, 208, 174);
			resourceColorSchema7.CellLightBorder = System.Drawing.Color.FromArgb(238, 196, 163);
			resourceColorSchema7.CellLightBorderDark = System.Drawing.Color.FromArgb(225, 166, 118);
			resourceColorSchema8.Cell = System.Drawing.Color.FromArgb(221, 140, 142);
			resourceColorSchema8.CellBorder = System.Drawing.Color.FromArgb(210, 129, 131);
			resourceColorSchema8.CellBorderDark = System.Drawing.Color.FromArgb(179, 100, 101);
			resourceColorSchema8.CellLight = System.Drawing.Color.FromArgb(239, 200, 201);
			resourceColorSchema8.CellLightBorder = System.Drawing.Color.FromArgb(233, 187, 189);
			resourceColorSchema8.CellLightBorderDark = System.Drawing.Color.FromArgb(222, 164, 166);
			resourceColorSchema9.Cell = System.Drawing.Color.FromArgb(137, 150, 132);
			resourceColorSchema9.CellBorder = System.Drawing.Color.FromArgb(129, 138, 122);
			resourceColorSchema9.CellBorderDark = System.Drawing.Color.FromArgb(102, 100, 89);
			resourceColorSchema9.CellLight = System.Drawing.Color.FromArgb(208, 216, 203);
			resourceColorSchema9.CellLightBorder = System.Drawing.Color.FromArgb(196, 207, 191);
			resourceColorSchema9.CellLightBorderDark = System.Drawing.Color.FromArgb(172, 181, 169);
			resourceColorSchema10.Cell = System.Drawing.Color.FromArgb(0, 199, 200);
			resourceColorSchema10.CellBorder = System.Drawing.Color.FromArgb(0, 186, 187);
			resourceColorSchema10.CellBorderDark = System.Drawing.Color.FromArgb(0, 151, 153);
			resourceColorSchema10.CellLight = System.Drawing.Color.FromArgb(168, 236, 236);
			resourceColorSchema10.CellLightBorder = System.Drawing.Color.FromArgb(144, 226, 227);
			resourceColorSchema10.CellLightBorderDark = System.Drawing.Color.FromArgb(84, 203, 204);
			resourceColorSchema11.Cell = System.Drawing.Color.FromArgb(168, 148, 207);
			resourceColorSchema11.CellBorder = System.Drawing.Color.FromArgb(155, 136, 194);
			resourceColorSchema11.CellBorderDark = System.Drawing.Color.FromArgb(118, 99, 155);
			resourceColorSchema11.CellLight = System.Drawing.Color.FromArgb(221, 213, 236);
			resourceColorSchema11.CellLightBorder = System.Drawing.Color.FromArgb(210, 199, 230);
			resourceColorSchema11.CellLightBorderDark = System.Drawing.Color.FromArgb(185, 169, 216);
			resourceColorSchema12.Cell = System.Drawing.Color.FromArgb(204, 204, 204);
			resourceColorSchema12.CellBorder = System.Drawing.Color.FromArgb(189, 189, 189);
			resourceColorSchema12.CellBorderDark = System.Drawing.Color.FromArgb(121, 121, 121);
			resourceColorSchema12.CellLight = System.Drawing.Color.FromArgb(230, 230, 230);
			resourceColorSchema12.CellLightBorder = System.Drawing.Color.FromArgb(204, 204, 204);
			resourceColorSchema12.CellLightBorderDark = System.Drawing.Color.FromArgb(177, 177, 177);
			schedulerControl1.ResourceColorSchemas.Add(resourceColorSchema);
			schedulerControl1.ResourceColorSchemas.Add(resourceColorSchema2);
			schedulerControl1.ResourceColorSchemas.Add(resourceColorSchema3);
			schedulerControl1.ResourceColorSchemas.Add(resourceColorSchema4);
			schedulerControl1.ResourceColorSchemas.Add(resourceColorSchema5);
			schedulerControl1.ResourceColorSchemas.Add(resourceColorSchema6);
			schedulerControl1.ResourceColorSchemas.Add(resourceColorSchema7);
			schedulerControl1.ResourceColorSchemas.Add(resourceColorSchema8);
			schedulerControl1.ResourceColorSchemas.Add(resourceColorSchema9);
			schedulerControl1.ResourceColorSchemas.Add(resourceColorSchema10);
			schedulerControl1.ResourceColorSchemas.Add(resourceColorSchema11);
			schedulerControl1.ResourceColorSchemas.Add(resourceColorSchema12);
			schedulerControl1.Size = new System.Drawing.Size(831, 474);
			schedulerControl1.Start = new System.DateTime(2012, 3, 5, 0, 0, 0, 0);
			schedulerControl1.TabIndex = 12;
			schedulerControl1.Text = "schedulerControl1";
			schedulerControl1.ToolTipController = toolTipController1;
			schedulerControl1.Views.DayView.Appearance.Selection.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
			schedulerControl1.Views.DayView.Appearance.Selection.Options.UseBackColor = true;
			schedulerControl1.Views.DayView.DisplayName = "Günlük Kayıtlar";
			schedulerControl1.Views.DayView.MenuCaption = "&Gün Görünümü";
			schedulerControl1.Views.DayView.ShortDisplayName = "Gün";
			schedulerControl1.Views.DayView.TimeRulers.Add(timeRuler);
			schedulerControl1.Views.DayView.WorkTime = new DevExpress.XtraScheduler.WorkTimeInterval(System.TimeSpan.Parse("08:00:00"), System.TimeSpan.Parse("18:00:00"));
			schedulerControl1.Views.MonthView.DisplayName = "Aylık Kayıtlar";
			schedulerControl1.Views.MonthView.MenuCaption = "&Ay Görünümü";
			schedulerControl1.Views.TimelineView.DisplayName = "Zaman Çizelgesi";
			schedulerControl1.Views.TimelineView.MenuCaption = "&Zaman Görünümü";
			schedulerControl1.Views.TimelineView.ShortDisplayName = "ZamanÇizgi";
			schedulerControl1.Views.WeekView.DisplayName = "Haftalık Kayıtlar";
			schedulerControl1.Views.WeekView.MenuCaption = "&Hafta Görünümü";
			schedulerControl1.Views.WorkWeekView.DisplayName = "Haftalık İş Günü Kayıtları";
			schedulerControl1.Views.WorkWeekView.Enabled = false;
			schedulerControl1.Views.WorkWeekView.TimeRulers.Add(timeRuler2);
			schedulerControl1.Views.WorkWeekView.WorkTime = new DevExpress.XtraScheduler.WorkTimeInterval(System.TimeSpan.Parse("08:00:00"), System.TimeSpan.Parse("18:00:00"));
			schedulerControl1.PreparePopupMenu += new DevExpress.XtraScheduler.PreparePopupMenuEventHandler(schedulerControl1_PreparePopupMenu);
			schedulerStorage1.Appointments.Labels.Add(System.Drawing.SystemColors.Window, "None", "&None");
			schedulerStorage1.Appointments.Labels.Add(System.Drawing.Color.FromArgb(128, 255, 128), "Sipariş", "&Siparis");
			schedulerStorage1.Appointments.Labels.Add(System.Drawing.Color.FromArgb(168, 213, 255), "Ziyaret (Siparişsiz)", "&Ziyaret");
			schedulerStorage1.Appointments.Labels.Add(System.Drawing.Color.FromArgb(255, 128, 255), "Tahsilat", "&Tahsilat");
			schedulerStorage1.Appointments.Labels.Add(System.Drawing.Color.FromArgb(243, 228, 199), "Vacation", "&Vacation");
			schedulerStorage1.Appointments.Labels.Add(System.Drawing.Color.FromArgb(244, 206, 147), "Must Attend", "Must &Attend");
			schedulerStorage1.Appointments.Labels.Add(System.Drawing.Color.FromArgb(199, 244, 255), "Travel Required", "&Travel Required");
			schedulerStorage1.Appointments.Labels.Add(System.Drawing.Color.FromArgb(207, 219, 152), "Needs Preparation", "&Needs Preparation");
			schedulerStorage1.Appointments.Labels.Add(System.Drawing.Color.FromArgb(224, 207, 233), "Birthday", "&Birthday");
			schedulerStorage1.Appointments.Labels.Add(System.Drawing.Color.FromArgb(141, 233, 223), "Anniversary", "&Anniversary");
			schedulerStorage1.Appointments.Labels.Add(System.Drawing.Color.FromArgb(255, 247, 165), "Phone Call", "Phone &Call");
			splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainer6.Location = new System.Drawing.Point(0, 0);
			splitContainer6.Name = "splitContainer6";
			splitContainer6.Panel1.Controls.Add(groupBox7);
			splitContainer6.Panel2.Controls.Add(groupBox6);
			splitContainer6.Size = new System.Drawing.Size(1045, 51);
			splitContainer6.SplitterDistance = 586;
			splitContainer6.TabIndex = 0;
			groupBox7.Controls.Add(textBoxSevkoran);
			groupBox7.Controls.Add(label17);
			groupBox7.Controls.Add(label16);
			groupBox7.Controls.Add(textBox1);
			groupBox7.Controls.Add(textBoxSiparisToplamTutar);
			groupBox7.Controls.Add(label15);
			groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
			groupBox7.Location = new System.Drawing.Point(0, 0);
			groupBox7.Name = "groupBox7";
			groupBox7.Size = new System.Drawing.Size(586, 51);
			groupBox7.TabIndex = 2;
			groupBox7.TabStop = false;
			groupBox7.Text = "Toplam Tutarlar";
			textBoxSevkoran.Location = new System.Drawing.Point(495, 17);
			textBoxSevkoran.Name = "textBoxSevkoran";
			textBoxSevkoran.Size = new System.Drawing.Size(49, 20);
			textBoxSevkoran.TabIndex = 5;
			textBoxSevkoran.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			label17.AutoSize = true;
			label17.Location = new System.Drawing.Point(418, 21);
			label17.Name = "label17";
			label17.Size = new System.Drawing.Size(71, 13);
			label17.TabIndex = 4;
			label17.Text = "Sevk Oranı %";
			label16.AutoSize = true;
			label16.Location = new System.Drawing.Point(218, 21);
			label16.Name = "label16";
			label16.Size = new System.Drawing.Size(88, 13);
			label16.TabIndex = 3;
			label16.Text = "Sevkedilen Tutar";
			textBox1.Location = new System.Drawing.Point(312, 17);
			textBox1.Name = "textBox1";
			textBox1.Size = new System.Drawing.Size(100, 20);
			textBox1.TabIndex = 2;
			textBoxSiparisToplamTutar.Location = new System.Drawing.Point(112, 17);
			textBoxSiparisToplamTutar.Name = "textBoxSiparisToplamTutar";
			textBoxSiparisToplamTutar.Size = new System.Drawing.Size(100, 20);
			textBoxSiparisToplamTutar.TabIndex = 2;
			label15.AutoSize = true;
			label15.Location = new System.Drawing.Point(6, 21);
			label15.Name = "label15";
			label15.Size = new System.Drawing.Size(100, 13);
			label15.TabIndex = 1;
			label15.Text = "Alınan Sipariş Tutarı";
			groupBox6.Controls.Add(textBoxTahsilatSayisi);
			groupBox6.Controls.Add(label3);
			groupBox6.Controls.Add(textBoxZiyaretsayisi);
			groupBox6.Controls.Add(label14);
			groupBox6.Controls.Add(textBoxSiparisSayisi);
			groupBox6.Controls.Add(label13);
			groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
			groupBox6.Location = new System.Drawing.Point(0, 0);
			groupBox6.Name = "groupBox6";
			groupBox6.Size = new System.Drawing.Size(455, 51);
			groupBox6.TabIndex = 1;
			groupBox6.TabStop = false;
			groupBox6.Text = "Toplam İstatislikler";
			textBoxTahsilatSayisi.Location = new System.Drawing.Point(369, 14);
			textBoxTahsilatSayisi.Name = "textBoxTahsilatSayisi";
			textBoxTahsilatSayisi.Size = new System.Drawing.Size(37, 20);
			textBoxTahsilatSayisi.TabIndex = 3;
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(295, 18);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(74, 13);
			label3.TabIndex = 2;
			label3.Text = "Tahsilat Sayısı";
			textBoxZiyaretsayisi.Location = new System.Drawing.Point(250, 16);
			textBoxZiyaretsayisi.Name = "textBoxZiyaretsayisi";
			textBoxZiyaretsayisi.Size = new System.Drawing.Size(40, 20);
			textBoxZiyaretsayisi.TabIndex = 1;
			label14.AutoSize = true;
			label14.Location = new System.Drawing.Point(126, 20);
			label14.Name = "label14";
			label14.Size = new System.Drawing.Size(118, 13);
			label14.TabIndex = 0;
			label14.Text = "Ziyaret(Siparişsiz) Sayısı";
			textBoxSiparisSayisi.Location = new System.Drawing.Point(83, 16);
			textBoxSiparisSayisi.Name = "textBoxSiparisSayisi";
			textBoxSiparisSayisi.Size = new System.Drawing.Size(37, 20);
			textBoxSiparisSayisi.TabIndex = 1;
			label13.AutoSize = true;
			label13.Location = new System.Drawing.Point(9, 20);
			label13.Name = "label13";
			label13.Size = new System.Drawing.Size(68, 13);
			label13.TabIndex = 0;
			label13.Text = "Sipariş Sayısı";
			tabPage3.Controls.Add(splitContainer8);
			tabPage3.Location = new System.Drawing.Point(4, 22);
			tabPage3.Name = "tabPage3";
			tabPage3.Padding = new System.Windows.Forms.Padding(3);
			tabPage3.Size = new System.Drawing.Size(1051, 535);
			tabPage3.TabIndex = 2;
			tabPage3.Text = "Online İşlemler Liste";
			tabPage3.UseVisualStyleBackColor = true;
			splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainer8.Location = new System.Drawing.Point(3, 3);
			splitContainer8.Name = "splitContainer8";
			splitContainer8.Orientation = System.Windows.Forms.Orientation.Horizontal;
			splitContainer8.Panel1.Controls.Add(simpleButtonYazdirliste);
			splitContainer8.Panel2.Controls.Add(gridControl1);
			splitContainer8.Size = new System.Drawing.Size(1045, 529);
			splitContainer8.SplitterDistance = 46;
			splitContainer8.TabIndex = 1;
			simpleButtonYazdirliste.Location = new System.Drawing.Point(5, 3);
			simpleButtonYazdirliste.Name = "simpleButtonYazdirliste";
			simpleButtonYazdirliste.Size = new System.Drawing.Size(75, 30);
			simpleButtonYazdirliste.TabIndex = 15;
			simpleButtonYazdirliste.Text = "Yazdır";
			simpleButtonYazdirliste.Click += new System.EventHandler(simpleButtonYazdirliste_Click);
			gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			gridControl1.Location = new System.Drawing.Point(0, 0);
			gridControl1.LookAndFeel.SkinName = "Blue";
			gridControl1.MainView = gridView1;
			gridControl1.Name = "gridControl1";
			gridControl1.Size = new System.Drawing.Size(1045, 479);
			gridControl1.TabIndex = 0;
			gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				gridView1
			});
			gridView1.GridControl = gridControl1;
			gridView1.Name = "gridView1";
			gridView1.OptionsView.ColumnAutoWidth = false;
			gridView1.OptionsView.ShowFooter = true;
			contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				detayGosterToolStripMenuItem,
				yenileToolStripMenuItem
			});
			contextMenuStrip1.Name = "contextMenuStrip1";
			contextMenuStrip1.Size = new System.Drawing.Size(142, 48);
			detayGosterToolStripMenuItem.Name = "detayGosterToolStripMenuItem";
			detayGosterToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			detayGosterToolStripMenuItem.Text = "Detay Göster";
			detayGosterToolStripMenuItem.Click += new System.EventHandler(detayGosterToolStripMenuItem_Click);
			yenileToolStripMenuItem.Name = "yenileToolStripMenuItem";
			yenileToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			yenileToolStripMenuItem.Text = "Yenile";
			yenileToolStripMenuItem.Click += new System.EventHandler(yenileToolStripMenuItem_Click);
			chartBarController1.Control = chartControl1;
			chartControlCommandGalleryItemGroup2DColumn.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createBarChartItem,
				createFullStackedBarChartItem,
				createSideBySideFullStackedBarChartItem,
				createSideBySideStackedBarChartItem,
				createStackedBarChartItem
			});
			chartControlCommandGalleryItemGroup3DColumn.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createBar3DChartItem,
				createFullStackedBar3DChartItem,
				createManhattanBarChartItem,
				createSideBySideFullStackedBar3DChartItem,
				createSideBySideStackedBar3DChartItem,
				createStackedBar3DChartItem
			});
			chartControlCommandGalleryItemGroupCylinderColumn.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createCylinderBar3DChartItem,
				createCylinderFullStackedBar3DChartItem,
				createCylinderManhattanBarChartItem,
				createCylinderSideBySideFullStackedBar3DChartItem,
				createCylinderSideBySideStackedBar3DChartItem,
				createCylinderStackedBar3DChartItem
			});
			chartControlCommandGalleryItemGroupConeColumn.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createConeBar3DChartItem,
				createConeFullStackedBar3DChartItem,
				createConeManhattanBarChartItem,
				createConeSideBySideFullStackedBar3DChartItem,
				createConeSideBySideStackedBar3DChartItem,
				createConeStackedBar3DChartItem
			});
			chartControlCommandGalleryItemGroupPyramidColumn.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createPyramidBar3DChartItem,
				createPyramidFullStackedBar3DChartItem,
				createPyramidManhattanBarChartItem,
				createPyramidSideBySideFullStackedBar3DChartItem,
				createPyramidSideBySideStackedBar3DChartItem,
				createPyramidStackedBar3DChartItem
			});
			commandBarGalleryDropDown1.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[]
			{
				chartControlCommandGalleryItemGroup2DColumn,
				chartControlCommandGalleryItemGroup3DColumn,
				chartControlCommandGalleryItemGroupCylinderColumn,
				chartControlCommandGalleryItemGroupConeColumn,
				chartControlCommandGalleryItemGroupPyramidColumn
			});
			commandBarGalleryDropDown1.Manager = null;
			commandBarGalleryDropDown1.Name = "commandBarGalleryDropDown1";
			chartControlCommandGalleryItemGroup2DLine.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createLineChartItem,
				createFullStackedLineChartItem,
				createScatterLineChartItem,
				createSplineChartItem,
				createStackedLineChartItem,
				createStepLineChartItem
			});
			chartControlCommandGalleryItemGroup3DLine.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createLine3DChartItem,
				createFullStackedLine3DChartItem,
				createSpline3DChartItem,
				createStackedLine3DChartItem,
				createStepLine3DChartItem
			});
			commandBarGalleryDropDown2.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[]
			{
				chartControlCommandGalleryItemGroup2DLine,
				chartControlCommandGalleryItemGroup3DLine
			});
			commandBarGalleryDropDown2.Manager = null;
			commandBarGalleryDropDown2.Name = "commandBarGalleryDropDown2";
			chartControlCommandGalleryItemGroup2DPie.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createPieChartItem,
				createDoughnutChartItem
			});
			chartControlCommandGalleryItemGroup3DPie.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createPie3DChartItem,
				createDoughnut3DChartItem
			});
			commandBarGalleryDropDown3.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[]
			{
				chartControlCommandGalleryItemGroup2DPie,
				chartControlCommandGalleryItemGroup3DPie
			});
			commandBarGalleryDropDown3.Manager = null;
			commandBarGalleryDropDown3.Name = "commandBarGalleryDropDown3";
			chartControlCommandGalleryItemGroup2DBar.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createRotatedBarChartItem,
				createRotatedFullStackedBarChartItem,
				createRotatedSideBySideFullStackedBarChartItem,
				createRotatedSideBySideStackedBarChartItem,
				createRotatedStackedBarChartItem
			});
			commandBarGalleryDropDown4.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[]
			{
				chartControlCommandGalleryItemGroup2DBar
			});
			commandBarGalleryDropDown4.Manager = null;
			commandBarGalleryDropDown4.Name = "commandBarGalleryDropDown4";
			chartControlCommandGalleryItemGroup2DArea.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createAreaChartItem,
				createFullStackedAreaChartItem,
				createFullStackedSplineAreaChartItem,
				createSplineAreaChartItem,
				createStackedAreaChartItem,
				createStackedSplineAreaChartItem,
				createStepAreaChartItem
			});
			chartControlCommandGalleryItemGroup3DArea.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createArea3DChartItem,
				createFullStackedArea3DChartItem,
				createFullStackedSplineArea3DChartItem,
				createSplineArea3DChartItem,
				createStackedArea3DChartItem,
				createStackedSplineArea3DChartItem,
				createStepArea3DChartItem
			});
			commandBarGalleryDropDown5.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[]
			{
				chartControlCommandGalleryItemGroup2DArea,
				chartControlCommandGalleryItemGroup3DArea
			});
			commandBarGalleryDropDown5.Manager = null;
			commandBarGalleryDropDown5.Name = "commandBarGalleryDropDown5";
			chartControlCommandGalleryItemGroupPoint.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createPointChartItem,
				createBubbleChartItem
			});
			chartControlCommandGalleryItemGroupFunnel.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createFunnelChartItem,
				createFunnel3DChartItem
			});
			chartControlCommandGalleryItemGroupFinancial.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createStockChartItem,
				createCandleStickChartItem
			});
			chartControlCommandGalleryItemGroupRadar.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createRadarPointChartItem,
				createRadarLineChartItem,
				createRadarAreaChartItem
			});
			chartControlCommandGalleryItemGroupPolar.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createPolarPointChartItem,
				createPolarLineChartItem,
				createPolarAreaChartItem
			});
			chartControlCommandGalleryItemGroupRange.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createRangeBarChartItem,
				createSideBySideRangeBarChartItem,
				createRangeAreaChartItem,
				createRangeArea3DChartItem
			});
			chartControlCommandGalleryItemGroupGantt.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				createGanttChartItem,
				createSideBySideGanttChartItem
			});
			commandBarGalleryDropDown6.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[]
			{
				chartControlCommandGalleryItemGroupPoint,
				chartControlCommandGalleryItemGroupFunnel,
				chartControlCommandGalleryItemGroupFinancial,
				chartControlCommandGalleryItemGroupRadar,
				chartControlCommandGalleryItemGroupPolar,
				chartControlCommandGalleryItemGroupRange,
				chartControlCommandGalleryItemGroupGantt
			});
			commandBarGalleryDropDown6.Manager = null;
			commandBarGalleryDropDown6.Name = "commandBarGalleryDropDown6";
			chartSkins.Caption = "Apex";
			chartSkins.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image");
			chartSkins.Tag = "Apex";
			chartSkins2.Caption = "Aspect";
			chartSkins2.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image1");
			chartSkins2.Tag = "Aspect";
			chartSkins3.Caption = "Black and White";
			chartSkins3.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image2");
			chartSkins3.Tag = "Black and White";
			chartSkins4.Caption = "Chameleon";
			chartSkins4.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image3");
			chartSkins4.Tag = "Chameleon";
			chartSkins5.Caption = "Civic";
			chartSkins5.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image4");
			chartSkins5.Tag = "Civic";
			chartSkins6.Caption = "Concourse";
			chartSkins6.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image5");
			chartSkins6.Tag = "Concourse";
			chartSkins7.Caption = "Default";
			chartSkins7.Checked = true;
			chartSkins7.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image6");
			chartSkins7.Tag = "Default";
			chartSkins8.Caption = "Equity";
			chartSkins8.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image7");
			chartSkins8.Tag = "Equity";
			chartSkins9.Caption = "Flow";
			chartSkins9.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image8");
			chartSkins9.Tag = "Flow";
			chartSkins10.Caption = "Foundry";
			chartSkins10.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image9");
			chartSkins10.Tag = "Foundry";
			chartSkins11.Caption = "Grayscale";
			chartSkins11.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image10");
			chartSkins11.Tag = "Grayscale";
			chartSkins12.Caption = "In A Fog";
			chartSkins12.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image11");
			chartSkins12.Tag = "In A Fog";
			chartSkins13.Caption = "Median";
			chartSkins13.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image12");
			chartSkins13.Tag = "Median";
			chartSkins14.Caption = "Metro";
			chartSkins14.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image13");
			chartSkins14.Tag = "Metro";
			chartSkins15.Caption = "Module";
			chartSkins15.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image14");
			chartSkins15.Tag = "Module";
			chartSkins16.Caption = "Nature Colors";
			chartSkins16.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image15");
			chartSkins16.Tag = "Nature Colors";
			chartSkins17.Caption = "Northern Lights";
			chartSkins17.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image16");
			chartSkins17.Tag = "Northern Lights";
			chartSkins18.Caption = "Office";
			chartSkins18.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image17");
			chartSkins18.Tag = "Office";
			chartSkins19.Caption = "Opulent";
			chartSkins19.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image18");
			chartSkins19.Tag = "Opulent";
			chartSkins20.Caption = "Oriel";
			chartSkins20.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image19");
			chartSkins20.Tag = "Oriel";
			chartSkins21.Caption = "Origin";
			chartSkins21.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image20");
			chartSkins21.Tag = "Origin";
			chartSkins22.Caption = "Paper";
			chartSkins22.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image21");
			chartSkins22.Tag = "Paper";
			chartSkins23.Caption = "Pastel Kit";
			chartSkins23.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image22");
			chartSkins23.Tag = "Pastel Kit";
			chartSkins24.Caption = "Solstice";
			chartSkins24.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image23");
			chartSkins24.Tag = "Solstice";
			chartSkins25.Caption = "Technic";
			chartSkins25.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image24");
			chartSkins25.Tag = "Technic";
			chartSkins26.Caption = "Terracotta Pie";
			chartSkins26.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image25");
			chartSkins26.Tag = "Terracotta Pie";
			chartSkins27.Caption = "The Mixed";
			chartSkins27.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image26");
			chartSkins27.Tag = "Mixed";
			chartSkins28.Caption = "The Trees";
			chartSkins28.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image27");
			chartSkins28.Tag = "The Trees";
			chartSkins29.Caption = "Trek";
			chartSkins29.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image28");
			chartSkins29.Tag = "Trek";
			chartSkins30.Caption = "Urban";
			chartSkins30.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image29");
			chartSkins30.Tag = "Urban";
			galleryItem.Caption = "Verve";
			galleryItem.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("resource.Image30");
			galleryItem.Tag = "Verve";
			galleryItemGroup.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[]
			{
				chartSkins,
				chartSkins2,
				chartSkins3,
				chartSkins4,
				chartSkins5,
				chartSkins6,
				chartSkins7,
				chartSkins8,
				chartSkins9,
				chartSkins10,
				chartSkins11,
				chartSkins12,
				chartSkins13,
				chartSkins14,
				chartSkins15,
				chartSkins16,
				chartSkins17,
				chartSkins18,
				chartSkins19,
				chartSkins20,
				chartSkins21,
				chartSkins22,
				chartSkins23,
				chartSkins24,
				chartSkins25,
				chartSkins26,
				chartSkins27,
				chartSkins28,
				chartSkins29,
				chartSkins30,
				galleryItem
			});
			commandBarGalleryDropDown7.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[]
			{
				galleryItemGroup
			});
			commandBarGalleryDropDown7.Manager = null;
			commandBarGalleryDropDown7.Name = "commandBarGalleryDropDown7";
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1059, 561);
			Controls.Add(tabControl1);
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			Name = "FormSaticiIncele";
			Text = " Plasiyer İzleme";
			Load += new System.EventHandler(FrmMusteriIncele_Load);
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
			splitContainer1.ResumeLayout(false);
			splitContainer2.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
			splitContainer2.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			splitContainer3.Panel1.ResumeLayout(false);
			splitContainer3.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainer3).EndInit();
			splitContainer3.ResumeLayout(false);
			splitContainer4.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainer4).EndInit();
			splitContainer4.ResumeLayout(false);
			groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dataGridView_Plasiyerliste).EndInit();
			groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)diagram).EndInit();
			((System.ComponentModel.ISupportInitialize)sideBySideBar3DSeriesView).EndInit();
			((System.ComponentModel.ISupportInitialize)series).EndInit();
			((System.ComponentModel.ISupportInitialize)sideBySideBar3DSeriesView2).EndInit();
			((System.ComponentModel.ISupportInitialize)series2).EndInit();
			((System.ComponentModel.ISupportInitialize)seriesTemplate).EndInit();
			((System.ComponentModel.ISupportInitialize)chartControl1).EndInit();
			tabControl1.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			tabPage2.ResumeLayout(false);
			splitContainer5.Panel1.ResumeLayout(false);
			splitContainer5.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainer5).EndInit();
			splitContainer5.ResumeLayout(false);
			splitContainer7.Panel1.ResumeLayout(false);
			splitContainer7.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainer7).EndInit();
			splitContainer7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dateNavigator1.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)dateNavigator1).EndInit();
			((System.ComponentModel.ISupportInitialize)schedulerControl1).EndInit();
			((System.ComponentModel.ISupportInitialize)schedulerStorage1).EndInit();
			splitContainer6.Panel1.ResumeLayout(false);
			splitContainer6.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainer6).EndInit();
			splitContainer6.ResumeLayout(false);
			groupBox7.ResumeLayout(false);
			groupBox7.PerformLayout();
			groupBox6.ResumeLayout(false);
			groupBox6.PerformLayout();
			tabPage3.ResumeLayout(false);
			splitContainer8.Panel1.ResumeLayout(false);
			splitContainer8.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainer8).EndInit();
			splitContainer8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
			((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
			contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)chartBarController1).EndInit();
			((System.ComponentModel.ISupportInitialize)commandBarGalleryDropDown1).EndInit();
			((System.ComponentModel.ISupportInitialize)commandBarGalleryDropDown2).EndInit();
			((System.ComponentModel.ISupportInitialize)commandBarGalleryDropDown3).EndInit();
			((System.ComponentModel.ISupportInitialize)commandBarGalleryDropDown4).EndInit();
			((System.ComponentModel.ISupportInitialize)commandBarGalleryDropDown5).EndInit();
			((System.ComponentModel.ISupportInitialize)commandBarGalleryDropDown6).EndInit();
			((System.ComponentModel.ISupportInitialize)commandBarGalleryDropDown7).EndInit();
			ResumeLayout(false);
		}
	}
}

/*
 * Builds a sales report per salesperson for a manager console form. tumunuraporla picks a worker
 * thread by FormMenu.TicariProgramTuru; PlasiyerSatishesapla then builds one aggregate SQL query
 * over invoice headers and stock movement lines, filtered by date range, branch and optional depot
 * and group exclusions. The result fills the salesperson grid through Invoke, ending with a red
 * bold grand total row. It also fills tablografikplasiyer for a bar chart. Finally it starts
 * UrunGrupSatishesapla on a new thread, so the report steps run one after another off the UI
 * thread.
 */
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Kutuphanem;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
	public partial class FormRaporlamaYoneticiKonsoluSatis : Form
	{
		private ToolTipController tltpcntrlr;

		private DataSet Stoklar = new DataSet();

		/// <summary>
		/// Chart source for salesperson sales: column 0 is the label and column 1 a Double amount.
		/// PlasiyerSatishesapla rebuilds both columns and rows on every run.
		/// </summary>
		private DataTable tablografikplasiyer = new DataTable();

		private DataTable tablografikurungrubu = new DataTable();

		private DataTable tablografiktop100 = new DataTable();

		private IniFile dosya_in = new IniFile();

		private _CryptoEngine cr = new _CryptoEngine("CRYPTO_KEY_PLACEHOLDER");

		/// <summary>
		/// Branch codes, read by branch combo index minus one, because combo entry 0 adds no branch
		/// filter.
		/// </summary>
		private DataTable tablosube = new DataTable();

		private string kalanzamansaniye;

		private string kalanzamandakika;

		private int topzamansaniye;

		private IContainer components = null;

		private RadioButton radioButtonBuyil;

		private TextBox textBoxGuncelleme;

		private Label label2;

		private Label label1;

		private NumericUpDown numericUpDown1;

		private ComboBoxEdit comboBoxEdit1;

		private LabelControl labelControl3;

		private DateEdit dateEdit2;

		private LabelControl labelControl2;

		private ImageList ımageList1;

		private NavBarItem navBarItem1;

		private NavBarItem navBarItem4;

		private NavBarGroup navBarGroup1;

		private RadioButton radioButtonDiger;

		private RadioButton radioButtonBugun;

		private RadioButton radioButtonBuay;

		private NavBarControl navBarControl1;

		private NavBarItem navBarItem7;

		private System.Windows.Forms.Timer timer2;

		private LabelControl labelControl1;

		private FontDialog fontDialog1;

		private System.Windows.Forms.Timer timer1;

		private LabelControl labelControl7;

		private LabelControl labelControl6;

		private LabelControl labelControl5;

		private LabelControl labelControl4;

		private TextEdit textEditTotalUruncesidi;

		private TextEdit textEditTotalNokta;

		private TextEdit textEditTotalDahilSatis;

		private TextEdit textEditTotalNetsatis;

		private RadioButton radioButtonCariHesap;

		private GroupControl groupControl3;

		private RadioButton radioButtonUrun;

		private DataGridView dataGridViewTop25;

		private DateEdit dateEdit1;

		private GroupControl groupControl5;

		private SplitContainer splitContainer7;

		private GroupControl groupControl1;

		private SplitContainer splitContainer3;

		private GroupControl groupControl2;

		private DataGridView dataGridViewPlasiyerSatis;

		private ContextMenuStrip contextMenuStrip2;

		private ToolStripMenuItem toolStripMenuItem1;

		private ToolStripMenuItem toolStripMenuItem2;

		private ToolStripMenuItem toolStripMenuItem3;

		private ToolStripMenuItem toolStripMenuItem4;

		private ToolStripMenuItem plasiyerDetayıToolStripMenuItem;

		private ToolStripMenuItem ürünDetayıToolStripMenuItem;

		private ToolStripMenuItem cariHesapDetayiToolStripMenuItem;

		private ToolStripMenuItem detaylarıGörToolStripMenuItem;

		private ContextMenuStrip contextMenuStrip1;

		private DataGridView dataGridViewUrunSatis;

		private GroupControl groupControl6;

		private SplitContainer splitContainer5;

		private SplitContainer splitContainer1;

		private SplitContainer splitContainer2;

		private SplitContainer splitContainer4;

		private GroupControl groupControl4;

		private ChartControl chartControl1;

		private SplitContainer splitContainer6;

		private GroupControl groupControl7;

		private ChartControl chartControl2;

		private GroupControl groupControl8;

		private ChartControl chartControl3;

		private SimpleButton simpleButtonKapat;

		private ComboBoxEdit comboBoxEditNetsisSubeler;

		private LabelControl labelControlnetsissube;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;

		private DataGridViewTextBoxColumn Column6;

		private DataGridViewTextBoxColumn Column1;

		private DataGridViewTextBoxColumn Column5;

		private DataGridViewTextBoxColumn Column9;

		private DataGridViewTextBoxColumn Column2;

		private DataGridViewTextBoxColumn Column3;

		private DataGridViewTextBoxColumn Column8;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;

		private DataGridViewTextBoxColumn Column10;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;

		private DataGridViewTextBoxColumn Column4;

		private DataGridViewTextBoxColumn Column7;

		public FormRaporlamaYoneticiKonsoluSatis()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Program type 1 or 2 runs PlasiyerSatishesaplaLogo, any other value runs
		/// PlasiyerSatishesapla. Either way the work runs on a new thread, which is why the methods
		/// touch controls only through Invoke or BeginInvoke.
		/// </summary>
		private void tumunuraporla()
		{
			if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
			{
				new Thread(PlasiyerSatishesaplaLogo).Start();
			}
			else
			{
				new Thread(PlasiyerSatishesapla).Start();
			}
		}

		private void PlasiyerSatishesapla()
		{
			try
			{
				// The date edits are read straight from this worker thread; only their DateTime
				// values are used, to bound the invoice date.
				DateTime dateTime = dateEdit1.DateTime;
				DateTime dateTime2 = dateEdit2.DateTime;
				tablografikplasiyer.Rows.Clear();
				tablografikplasiyer.Columns.Clear();
				tablografikplasiyer.Columns.Add("Urun Grubu");
				tablografikplasiyer.Columns.Add("Tutar", Type.GetType("System.Double"));
				DataTable dataTable = new DataTable();
				// The loop below reads columns by position, so this SELECT order must stay: 0
				// salesperson description (NULL when empty), 1 net amount, 2 distinct customers, 3
				// distinct stock codes, 4 salesperson code, 5 amount including VAT.
				string text = "SELECT [Stems]=(select NULLIF(dbo.TRK(PLASIYER_ACIKLAMA),'') from  ";
				text += "TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU ),";
				text += "[Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
				text += "WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
				text += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
				text += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
				// Net adds up the sign times ABS(STHAR_NF) times the quantity. A zero quantity on
				// an 'E' type line counts as 1. Example: NF 10, quantity 3, a kept sale line gives
				// +30.
				text += "ELSE -1 END * ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
				text += "THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)),";
				text += "[Nokta]=COUNT( DISTINCT CARI_KODU),";
				text += "[Ürün Sayisi]=count(DISTINCT TBLSTHAR.STOK_KODU) ,";
				text += "[Kodu]=TBLFATUIRS.PLA_KODU, ";
				text += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
				text += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
				text += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
				text += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
				// Same as Net, but the unit amount gains VAT: NF + NF/100*KDV. With NF 10, KDV 18
				// and quantity 3 this is 11.8 * 3 = 35.4.
				text += " ELSE -1 END * ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
				text += " THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))  ";
				text += "FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  , TBLSTSABIT  WITH (NOLOCK)";
				text += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
				text += " AND (TBLSTSABIT.STOK_KODU=TBLSTHAR.STOK_KODU )  ";
				text += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
				text += "AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
				text += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
				text += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
				// The setting text goes into NOT IN unchanged, so it must already be a valid SQL
				// value list. A blank or null setting adds no filter.
				if (FormMenu.YoneticiKonsHizmetbedelFfdeposu != "" && FormMenu.YoneticiKonsHizmetbedelFfdeposu != null)
				{
					text = text + "and (TBLSTSABIT.DEPO_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfdeposu + "))";
				}
				if (FormMenu.YoneticiKonsHizmetbedelFfGrubu != "" && FormMenu.YoneticiKonsHizmetbedelFfGrubu != null)
				{
					// A NOT IN test is never true for a NULL group, so the OR keeps lines whose
					// stock has no group code.
					text = text + "and (TBLSTSABIT.GRUP_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + ") OR TBLSTSABIT.GRUP_KODU  IS NULL)";
				}
				// Lines are always limited to the FormMenu.BolumNo branches. A combo choice other
				// than 0 narrows them further to one tablosube row, e.g. index 2 uses row 1.
				text = text + "AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ")) ";
				if (comboBoxEditNetsisSubeler.SelectedIndex != 0)
				{
					text = text + "AND (TBLSTHAR.SUBE_KODU IN (" + tablosube.Rows[comboBoxEditNetsisSubeler.SelectedIndex - 1][0].ToString() + ")) ";
				}
				// Only lines where this CASE gives 1 are kept: type '1' unless TIPI is 4 or 5,
				// type '2' only with TIPI 4 or 5, type '3' always, type '4' never. With the sign
				// CASE above, kept lines count as follows: '1' is +1, '2' is -1, '3' is -1 with
				// TIPI 4 or 5 and +1 otherwise.
				text += "AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
				text += "WHEN TBLFATUIRS.FTIRSIP='2' THEN  (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
				text += "WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 1 END) ";
				text += "WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 0 END)  ELSE 0 END  )=1";
				// Dates are sent as day-month-year without zero padding and read with style 103
				// (dd/mm/yyyy). For example, day 5 of month 3 becomes '5-3-' followed by the year.
				// Both bounds are inclusive.
				text = text + "AND TBLFATUIRS.TARIH >=CONVERT(DATETIME,'" + dateTime.Day + "-" + dateTime.Month + "-" + dateTime.Year + "',103)" + "AND TBLFATUIRS.TARIH <=CONVERT(DATETIME,'" + dateTime2.Day + "-" + dateTime2.Month + "-" + dateTime2.Year + "',103)";
				text += " GROUP BY TBLFATUIRS.PLA_KODU ";
				text += "ORDER BY TBLFATUIRS.PLA_KODU ";
				// The rows read below come from dataTable after this call.
				Datatable_islem.data_tablo_doldur_sql_d_source_met(dataTable, text);
				EmptyDelegate method = delegate
				{
					dataGridViewPlasiyerSatis.Rows.Clear();
				};
				// Invoke waits until the grid is empty, so the old rows never mix with the new
				// ones.
				Invoke(method);
				Stoklar.Tables.Clear();
				// num sums the net amounts and num2 sums the amounts with VAT; both feed the grand
				// total row.
				double num = 0.0;
				double num2 = 0.0;
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string plasiyer = dataTable.Rows[i][0].ToString();
					double num3 = 0.0;
					// A NULL or unparsable cell gives an empty or bad string, Convert throws, and
					// the value stays 0.
					try
					{
						num3 = Convert.ToDouble(dataTable.Rows[i][1].ToString());
					}
					catch
					{
					}
					num += num3;
					double num4 = 0.0;
					try
					{
						num4 = Convert.ToDouble(dataTable.Rows[i][2].ToString());
					}
					catch
					{
					}
					double num5 = 0.0;
					try
					{
						num5 = Convert.ToDouble(dataTable.Rows[i][3].ToString());
					}
					catch
					{
					}
					double num6 = 0.0;
					try
					{
						num6 = Convert.ToDouble(dataTable.Rows[i][5].ToString());
					}
					catch
					{
					}
					num2 += num6;
					// The chart gets the description and the net amount, not the amount with VAT.
					tablografikplasiyer.Rows.Add();
					tablografikplasiyer.Rows[tablografikplasiyer.Rows.Count - 1][0] = plasiyer;
					tablografikplasiyer.Rows[tablografikplasiyer.Rows.Count - 1][1] = num3;
					// The cells hold name, net, gross, customer count, product count and code.
					// Counts of 0 leave their cell empty. Invoke blocks until the delegate runs,
					// so the captured i is still this row's index.
					EmptyDelegate method2 = delegate
					{
						dataGridViewPlasiyerSatis.Rows.Add();
						dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[0].Value = plasiyer;
						dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[1].Value = num3;
						dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[2].Value = num6;
						if (num4 != 0.0)
						{
							dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[3].Value = num4;
						}
						if (num5 != 0.0)
						{
							dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[4].Value = num5;
						}
						dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[5].Value = dataTable.Rows[i][4].ToString();
					};
					Invoke(method2);
				}
				// The grand total row fills only the name, net and gross cells, each in bold red
				// with the grid's default font family and size.
				EmptyDelegate method3 = delegate
				{
					dataGridViewPlasiyerSatis.Rows.Add();
					dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[0].Value = "Genel Toplam";
					dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[1].Value = num;
					dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[2].Value = num2;
					dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[0].Style.Font = new Font(dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.Size, System.Drawing.FontStyle.Bold, GraphicsUnit.Point);
					dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[0].Style.ForeColor = Color.Red;
					dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[1].Style.Font = new Font(dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.Size, System.Drawing.FontStyle.Bold, GraphicsUnit.Point);
					dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[1].Style.ForeColor = Color.Red;
					dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[2].Style.Font = new Font(dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.Size, System.Drawing.FontStyle.Bold, GraphicsUnit.Point);
					dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[2].Style.ForeColor = Color.Red;
				};
				Invoke(method3);
				// BeginInvoke queues the chart drawing without waiting, so the next report thread
				// starts while the chart may still be pending.
				EmptyDelegate method4 = delegate
				{
					grafikyap_datatableden(chartControl2, tablografikplasiyer, ViewType.Bar);
				};
				BeginInvoke(method4);
				// The product-group step starts only after the salesperson rows are done. An
				// exception anywhere above skips to the empty catch, and this step then never
				// starts.
				new Thread(UrunGrupSatishesapla).Start();
			}
			catch (Exception)
			{
			}
		}
	}
}

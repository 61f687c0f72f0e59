/*
 * Builds the salesperson part of a sales comparison report on a background thread and shows it in
 * a grid and a bar chart. tumunuraporla picks the worker by FormMenu.TicariProgramTuru:
 * PlasiyerSatishesaplaLogo for types 1 and 2, PlasiyerSatishesapla otherwise. PlasiyerSatishesapla
 * builds one SQL query from the date editors, branch combo and FormMenu settings, and loads the
 * result into a DataTable. It then passes each grid change to the UI thread with Invoke, adds a
 * bold red grand total row and queues the chart with BeginInvoke. Last, it starts
 * UrunGrupSatishesapla on a new thread, so the report stages run one after another.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using Kutuphanem;




namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluSatisMukayese : Form
    {
        String kalanzamansaniye;
        String kalanzamandakika;
        int topzamansaniye = 0;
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
        private RadioButton radioButtonDiger;
        private RadioButton radioButtonBugun;
        private RadioButton radioButtonBuay;
        private System.Windows.Forms.Timer timer2;
        /// <summary>
        /// Its tables are cleared on each salesperson run.
        /// </summary>
        private System.Data.DataSet Stoklar = new System.Data.DataSet();
        /// <summary>
        /// Rebuilt on each run with a text label column and a Double "Tutar" column, then fed to
        /// chartControl2 as bar chart data.
        /// </summary>
        private System.Data.DataTable tablografikplasiyer = new System.Data.DataTable();
        private System.Data.DataTable tablografikurungrubu = new System.Data.DataTable();
        private System.Data.DataTable tablografiktop100 = new System.Data.DataTable();
        private LabelControl labelControl1;
        private System.Windows.Forms.Timer timer1;
        Kutuphanem.IniFile dosya_in = new IniFile();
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
        /// <summary>
        /// Row n holds the branch code for combo item n+1 in column 0, because combo item 0 means
        /// all branches.
        /// </summary>
        private System.Data.DataTable tablosube = new System.Data.DataTable();
        private DataGridView dataGridViewTop25;
        private DateEdit dateEdit1;
        private GroupControl groupControl5;
        private SplitContainer splitContainer7;
        private GroupControl groupControl1;
        private SplitContainer splitContainer3;
        private GroupControl groupControl2;
        private RadioButton radioButtonNetTutar;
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
        private RadioButton radioButton1;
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
        private SimpleButton simpleButtonKapat;
        private ComboBoxEdit comboBoxEditNetsisSubeler;
        private LabelControl labelControlnetsissube;
        private SimpleButton simpleButtonYeniRaporla;
        private LabelControl labelControl8;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit textEditTotalUruncesidiGecenYil;
        private DevExpress.XtraEditors.TextEdit textEditTotalNoktaGecenYil;
        private DevExpress.XtraEditors.TextEdit textEditTotalDahilSatisGecenYil;
        private DevExpress.XtraEditors.TextEdit textEditTotalNetsatisGecenYil;
        private DevExpress.XtraEditors.DateEdit dateEdit4;
        private DevExpress.XtraEditors.DateEdit dateEdit3;
        private GroupControl groupControl8;
        private RadioButton radioButton2;
        private DataGridView dataGridViewIlIlce;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column20;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the designer controls; no report is run until tumunuraporla is called.
        /// </summary>
        public FormRaporlamaYoneticiKonsoluSatisMukayese()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Starts the report and returns at once; the thread is not joined, so results arrive later
        /// through Invoke calls on the form.
        /// </summary>
        private void tumunuraporla()
        {
            // Types 1 and 2 use the Logo query path; every other value uses the query below.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                System.Threading.Thread thr_yazdir = new System.Threading.Thread(new System.Threading.ThreadStart(PlasiyerSatishesaplaLogo));
                thr_yazdir.Start();
            }
            else
            {
                System.Threading.Thread thr_yazdir = new System.Threading.Thread(new System.Threading.ThreadStart(PlasiyerSatishesapla));
                thr_yazdir.Start();
            }

        }

        /// <summary>
        /// PLASİYER
        /// </summary>
        #region
        private void PlasiyerSatishesapla()
        {
            // Any exception in the body goes to the empty catch at the end. The grid may then be
            // left partly filled, and the product group thread is not started.
            try
            {


                #region
                // Both dates are read once at the start, on the worker thread, and used for the
                // whole query.
                DateTime tarih1 = dateEdit1.DateTime;
                DateTime tarih2 = dateEdit2.DateTime;
                // Rows and columns are both cleared so the table always has exactly the two
                // columns the chart reads, even after an earlier run.
                tablografikplasiyer.Rows.Clear();
                tablografikplasiyer.Columns.Clear();
                tablografikplasiyer.Columns.Add("Urun Grubu");
                tablografikplasiyer.Columns.Add("Tutar", System.Type.GetType("System.Double"));

                System.Data.DataTable table = new System.Data.DataTable();
                // NULLIF turns an empty salesperson description into NULL, which later reads back
                // as an empty string through DBNull.ToString.
                String sorgu = "SELECT [Stems]=(select NULLIF(dbo.TRK(PLASIYER_ACIKLAMA),'') from  ";
                sorgu += "TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU ),";
                // SQL CASE takes the first WHEN that matches. FTIRSIP 1 or 3 with TIPI 4 or 5
                // gives -1. FTIRSIP 1 to 4 with TIPI outside 4 and 5 gives +1. Anything else, such
                // as FTIRSIP 2 with TIPI 4, gives -1.
                sorgu += "[Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu += "WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sorgu += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                // The sign is multiplied by ABS(STHAR_NF) times STHAR_GCMIK, where quantity is
                // treated as 1 when it is 0 and STHAR_HTUR is 'E'. Example: FTIRSIP '1', TIPI 2,
                // NF 12.5, quantity 4 gives +50.
                sorgu += "ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
                sorgu += "THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)),";
                // Column order matters: the loop reads Stems, Net, Nokta and Ürün Sayisi by index
                // 0 to 3; Kodu at index 4 is not read here.
                sorgu += "[Nokta]=COUNT( DISTINCT CARI_KODU),";
                sorgu += "[Ürün Sayisi]=count(DISTINCT TBLSTHAR.STOK_KODU) ,";
                sorgu += "[Kodu]=TBLFATUIRS.PLA_KODU  ";
                // The three tables are joined in the WHERE clause on document type, current
                // account code, branch and invoice number.
                sorgu += "FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  , TBLSTSABIT  WITH (NOLOCK)";
                sorgu += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                sorgu += " AND (TBLSTSABIT.STOK_KODU=TBLSTHAR.STOK_KODU )  ";
                sorgu += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                sorgu += "AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                sorgu += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                sorgu += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
                // The setting is pasted as written inside NOT IN(...), so it must already be a
                // valid SQL value list; null or empty skips the filter.
                if (FormMenu.YoneticiKonsHizmetbedelFfdeposu != "" && FormMenu.YoneticiKonsHizmetbedelFfdeposu != null)
                {

                    sorgu = sorgu + "and (TBLSTSABIT.DEPO_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfdeposu + "))";

                }
                // IS NULL is needed because NOT IN is never true for a NULL GRUP_KODU, so stock
                // with no group would otherwise be dropped.
                if (FormMenu.YoneticiKonsHizmetbedelFfGrubu != "" && FormMenu.YoneticiKonsHizmetbedelFfGrubu != null)
                {

                    sorgu = sorgu + "and (TBLSTSABIT.GRUP_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + ") OR TBLSTSABIT.GRUP_KODU IS NULL )";

                }
                // FormMenu.BolumNo always limits branches; the combo filter below can only narrow
                // this set further.
                sorgu = sorgu + "AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ")) ";
                // Combo index 3, for example, reads the branch code from tablosube row 2.
                if (comboBoxEditNetsisSubeler.SelectedIndex != 0)
                {

                    sorgu = sorgu + "AND (TBLSTHAR.SUBE_KODU IN (" + tablosube.Rows[comboBoxEditNetsisSubeler.SelectedIndex - 1][0].ToString() + ")) ";

                }
                // Keeps only rows where the CASE gives 1: FTIRSIP 1 with TIPI outside 4 and 5,
                // FTIRSIP 2 with TIPI 4 or 5, and FTIRSIP 3 with any TIPI. FTIRSIP 4 and other
                // values are excluded.
                sorgu += "AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                sorgu += "WHEN TBLFATUIRS.FTIRSIP='2' THEN  (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                sorgu += "WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 1 END) ";
                sorgu += "WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 0 END)  ELSE 0 END  )=1";
                // The date is written as day-month-year to match CONVERT style 103. Only the date
                // part is used, so each bound is midnight of the chosen day.
                sorgu = sorgu + "AND TBLFATUIRS.TARIH >=CONVERT(DATETIME,'" + tarih1.Day.ToString() + "-" + tarih1.Month.ToString() + "-" + tarih1.Year.ToString() + "',103)";
                sorgu = sorgu + "AND TBLFATUIRS.TARIH <=CONVERT(DATETIME,'" + tarih2.Day.ToString() + "-" + tarih2.Month.ToString() + "-" + tarih2.Year.ToString() + "',103)";

                // One result row per salesperson code, in code order, so the grid and chart follow
                // that order.
                sorgu += " GROUP BY TBLFATUIRS.PLA_KODU ";
                sorgu += "ORDER BY TBLFATUIRS.PLA_KODU ";
                // Runs on the worker thread, so a slow query does not block the form.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(table, sorgu);
                // Invoke waits until the UI thread has cleared the grid, so no new rows can be
                // added before the old ones are removed.
                this.Invoke((EmptyDelegate)delegate () { dataGridViewPlasiyerSatis.Rows.Clear(); });
                Stoklar.Tables.Clear();

                #endregion
                #region Tabloyu dola

                // Running sum of every row's Net value, shown in the grand total row.
                double toplam = 0;
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    #region Değerler
                    // An empty string when the description was NULL or empty.
                    String plasiyer = table.Rows[i][0].ToString();

                    double tutar = 0;
                    // A failed conversion, such as an empty string from a NULL Net, leaves the
                    // value at 0 without stopping the loop.
                    try
                    {
                        tutar = Convert.ToDouble(table.Rows[i][1].ToString());
                    }
                    catch { }
                    toplam = toplam + tutar;

                    double nokta = 0;
                    try
                    {
                        nokta = Convert.ToDouble(table.Rows[i][2].ToString());
                    }
                    catch { }
                    double uruncesidi = 0;
                    try
                    {
                        uruncesidi = Convert.ToDouble(table.Rows[i][3].ToString());
                    }
                    catch { }

                    #endregion
                    // The chart table is filled on the worker thread; the UI thread only reads it
                    // later, when the chart is drawn.
                    tablografikplasiyer.Rows.Add();
                    tablografikplasiyer.Rows[tablografikplasiyer.Rows.Count - 1][0] = plasiyer;
                    tablografikplasiyer.Rows[tablografikplasiyer.Rows.Count - 1][1] = tutar;


                    // The delegate captures locals declared inside this loop pass, so each call
                    // writes that row's own values.
                    EmptyDelegate method4 = delegate ()
                    {
                        dataGridViewPlasiyerSatis.Rows.Add();
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[0].Value = plasiyer;
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[1].Value = tutar;
                        // A zero count leaves the cell blank instead of showing 0.
                        if (nokta != 0)
                            dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[2].Value = nokta;
                        if (uruncesidi != 0)
                            dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[3].Value = uruncesidi;

                    };
                    this.Invoke(method4);
                }
                // Added after the loop, so the grand total row is always the last grid row; with
                // no result rows it shows a total of 0.
                EmptyDelegate method3 = delegate ()
                {
                    dataGridViewPlasiyerSatis.Rows.Add();
                    dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[0].Value = "Genel Toplam";
                    dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[1].Value = toplam;

                    // The bold font reuses the family and size of the row template's default
                    // style, so the total row matches the other rows except for weight and colour.
                    dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[0].Style.Font = new Font(dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
                    dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[0].Style.ForeColor = Color.Red;
                    dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[1].Style.Font = new Font(dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
                    dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[1].Style.ForeColor = Color.Red;
                };
                this.Invoke(method3);

                #endregion
                #region Grafik


                // Draws chartControl2 as a bar chart from the salesperson table.
                EmptyDelegate method5 = delegate ()
                {
                    grafikyap_datatableden(chartControl2, tablografikplasiyer, DevExpress.XtraCharts.ViewType.Bar);
                };
                // BeginInvoke does not wait, so the next stage's thread may start before the chart
                // has been drawn.
                this.BeginInvoke(method5);


                //threadlerin başla

                System.Threading.Thread thr_yazdir6 = new System.Threading.Thread(new System.Threading.ThreadStart(UrunGrupSatishesapla));
                // Chains the product group stage; it runs only after the salesperson query and
                // grid fill have finished without an exception.
                thr_yazdir6.Start();


                #endregion

            }
            catch (Exception ex)
            {

            }
        }
        #endregion





    }
}

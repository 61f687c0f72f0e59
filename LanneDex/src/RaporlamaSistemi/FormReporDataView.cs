/*
 * Shows the result of a caller-supplied SQL command as a read-only report window. The caller sets
 * GelenKomut and GelenRaporAdi before the form loads, because the Load handler reads both. Loading
 * runs the command into a DataTable, binds it to a DevExpress grid and gives Double and Decimal
 * columns a numeric display format. Two bottom buttons reuse that grid: one opens a ribbon print
 * preview, the other exports it to an xlsx file with the window title as the header. If loading
 * fails, an error box is shown and the form disposes itself.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;

namespace LanneDex.RaporlamaSistemi
{
    public class FormReporDataView : Form
    {
        /// <summary>
        /// Public fields with no validation: a null or failing command is only caught by the try
        /// block in the Load handler.
        /// </summary>
        public System.Data.SqlClient.SqlCommand GelenKomut;
        public string GelenRaporAdi;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private SimpleButton simpleButton1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private SimpleButton simpleButtonExcel;
        private IContainer components = null;

        public FormReporDataView()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so it switches the thread's UI culture but not
            // resources already loaded by the designer code.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("tr");
        }

        private void FormReporDataView_Load(object sender, EventArgs e)
        {
            // The title is also used later as the Excel export header.
            this.Text = "Rapor Göster : " + GelenRaporAdi;
            try
            {
                DataTable dtDataBinding = new DataTable();
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(dtDataBinding, GelenKomut, false);
                gridControl1.DataSource = dtDataBinding;
                gridView1.BestFitColumns();

                foreach (DataColumn objDtColumn in dtDataBinding.Columns)
                {
                    // Only Double and Decimal columns get a display format; all other types keep
                    // the grid's defaults.
                    if (objDtColumn.DataType == Type.GetType("System.Double") || objDtColumn.DataType == Type.GetType("System.Decimal"))
                    {
                        // The double negation reduces to: the name contains "Miktar", "Adet" or
                        // "Koli", or contains "Birim". The check is case-sensitive. For example,
                        // "ToplamAdet" and "BirimFiyat" get N1, while "Tutar" gets N2.
                        if (!(!objDtColumn.ColumnName.Contains("Miktar") && !objDtColumn.ColumnName.Contains("Adet") && !objDtColumn.ColumnName.Contains("Koli")) || objDtColumn.ColumnName.Contains("Birim"))
                        {
                            gridView1.Columns[objDtColumn.ColumnName].DisplayFormat.FormatType = FormatType.Numeric;
                            gridView1.Columns[objDtColumn.ColumnName].DisplayFormat.FormatString = "N1";
                        }
                        else
                        {
                            gridView1.Columns[objDtColumn.ColumnName].DisplayFormat.FormatType = FormatType.Numeric;
                            gridView1.Columns[objDtColumn.ColumnName].DisplayFormat.FormatString = "N2";
                        }
                    }
                }
            }
            catch (Exception Hata)
            {
                // Shows the full exception text, then tears the form down; any error during that
                // teardown is swallowed.
                FormMesaj.ShowBox(Hata.ToString(), "Hata Oluştu", 1000, FormMesaj.MesajTuru.Hata);
                try
                {

                    Dispose();
                    Close();
                }
                catch (Exception)
                {
                }

            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            gridControl1.ShowRibbonPrintPreview();
        }

        private void simpleButtonExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel Dosyası (2007-2013) (*.xlsx)|*.xlsx";
            saveFileDialog1.Title = "Excel Dosyası (2007-2013 Formatı) Olarak Kaydet.";
            // The dialog result is ignored. Because this is a new dialog, cancelling leaves
            // FileName empty, and the check below skips the export.
            saveFileDialog1.ShowDialog();
            if (!string.IsNullOrEmpty(saveFileDialog1.FileName))
            {
                try
                {
                    PrintingSystem ps = new PrintingSystem();

                    PrintableComponentLinkBase link1 = new PrintableComponentLinkBase();

                    link1.PrintingSystemBase = ps;

                    link1.RtfReportHeader = this.Text;
                    link1.Component = gridControl1;

                    // TextExportMode.Value writes cell values rather than display text, so the
                    // N1/N2 grid formats are not applied in the file.
                    var xlsxOptions = new XlsxExportOptions(TextExportMode.Value, false, false);
                    xlsxOptions.ExportMode = XlsxExportMode.SingleFile;

                    link1.ExportToXlsx(saveFileDialog1.FileName, xlsxOptions);

                    // The file is opened with its associated program only when ShowBox returns
                    // "1".
                    if (FormMesaj.ShowBox(saveFileDialog1.FileName + " Konumuna Kayıt Başarılı.", "Kayıt Edildi.", 10, Color.Green, "Dosyayı Aç", "Kapat", FormMesaj.MesajTuru.Ok) == "1")
                    {
                        System.Diagnostics.Process.Start(saveFileDialog1.FileName);
                    }
                }
                catch (Exception Hata)
                {
                    FormMesaj.ShowBox("Dosya Kaydetmesi İptal Edildi!  " + Hata.ToString(), "Dosya Kaydetmesi İptal Edildi!", 999, FormMesaj.MesajTuru.Hata);
                }
            }
        }

        /// <summary>
        /// Disposes the designer components container before the base form cleanup.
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
        /// Designer layout: the grid fills the single tab page, and both buttons are anchored
        /// bottom-left so they stay in place under the resizable tab control.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormReporDataView));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButton1 = new SimpleButton();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.simpleButtonExcel = new SimpleButton();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.Location = new Point(3, 3);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new Size(637, 489);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.simpleButton1.Image = (Image)resources.GetObject("simpleButton1.Image");
            this.simpleButton1.ImageLocation = ImageLocation.MiddleCenter;
            this.simpleButton1.Location = new Point(3, 528);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(55, 38);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new Point(3, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(651, 521);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gridControl1);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(643, 495);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Data1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // simpleButtonExcel
            // 
            this.simpleButtonExcel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.simpleButtonExcel.Image = (Image)resources.GetObject("simpleButtonExcel.Image");
            this.simpleButtonExcel.ImageLocation = ImageLocation.MiddleCenter;
            this.simpleButtonExcel.Location = new Point(64, 528);
            this.simpleButtonExcel.Name = "simpleButtonExcel";
            this.simpleButtonExcel.Size = new Size(55, 38);
            this.simpleButtonExcel.TabIndex = 1;
            this.simpleButtonExcel.Click += new EventHandler(this.simpleButtonExcel_Click);
            // 
            // FormReporDataView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(654, 569);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.simpleButtonExcel);
            this.Controls.Add(this.simpleButton1);
            this.Name = "FormReporDataView";
            this.Text = "Rapor Data Önizleme";
            this.Load += new EventHandler(this.FormReporDataView_Load);
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

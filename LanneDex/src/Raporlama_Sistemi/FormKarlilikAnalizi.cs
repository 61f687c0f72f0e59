/*
 * Builds a profitability report window: the user picks a date range and filter codes, and the
 * report button hands the work to a BackgroundWorker whose DoWork runs one of two sets of three
 * report routines, chosen by FormMenu.TicariProgramTuru. Results fill a detail grid and several
 * pivot grids on tab pages. Two of the pivots get an unbound KarlilikOrani field at load, whose
 * totals come from a custom summary and whose cell text is recomputed from each cell's Maliyet and
 * Net Tutar. Filter codes are read from an INI file on load, and the detail grid and the first
 * pivot can be print-previewed or saved as xlsx.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;

using System.Windows.Forms;
using Kutuphanem;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.Data.PivotGrid;

using DevExpress.Utils;

using DevExpress.XtraPivotGrid;
using DevExpress.Data;
namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormKarlilikAnalizi : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraBars.FormAssistant formAssistant1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRaporla;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraGrid.GridControl gridControlDetay;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSiparisler;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMaliyetTuru;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEditAmbarNo;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControlCariozet;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField1;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField2;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField3;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField4;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField5;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField6;
        private DevExpress.XtraEditors.LabelControl labelControlRaporlamaZamani;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDetayExcelKaydet;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDetayYaz;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPivot1Excel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPivot1Yazdir;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPivot2Excel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonpivot2Yazdir;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControlMalzemeOzet;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField7;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField8;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField9;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField10;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField11;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField12;
        /// <summary>
        /// Runs the report routines off the UI thread through backgroundWorker1_DoWork, so the form
        /// stays responsive while the data is gathered.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControlAylikGiderler;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField13;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField14;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField15;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField16;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField18;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField17;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField19;
        private DevExpress.XtraEditors.CheckEdit checkEditTumYiliGiderRaporla;
        private DevExpress.XtraEditors.TextEdit textEditHizmetBitisi;
        private DevExpress.XtraEditors.TextEdit textEditHizmetOzelKodu;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEditHizmetBaslangici;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField20;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControlVerilenHizmet;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField22;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField23;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField24;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField25;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField26;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField27;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField28;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField29;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField30;
        private DevExpress.XtraEditors.CheckEdit checkEditVerilenHizmetTumyiliRaporla;
        private DevExpress.XtraEditors.TextEdit textEditVerilenHizmetKodBitisi;
        private DevExpress.XtraEditors.TextEdit textEditVerilenHizmetOzelKodu;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textEditVerilenHizmetKodBasi;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField31;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField32;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField33;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField34;
        private DevExpress.XtraEditors.CheckEdit checkEditIthalatMasrafiDusulsun;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField35;
        private System.ComponentModel.IContainer components = null;

        public FormKarlilikAnalizi()
        {
            // Turns off the WinForms check that throws when a control is touched from a thread
            // other than its creator. DoWork reads dateEdit1 and dateEdit2 on the worker thread
            // and relies on this setting.
            Control.CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();
        }

        private void simpleButtonRaporla_Click(object sender, EventArgs e)
        {
            // Disabling the button keeps a second click from calling RunWorkerAsync while the
            // worker is still busy, which BackgroundWorker answers with an
            // InvalidOperationException.
            simpleButtonRaporla.Enabled = false;
            backgroundWorker1.RunWorkerAsync();
           
        }

        /// <summary>
        /// Replaces the shown text of KarlilikOrani cells in the Cariozet pivot. It recomputes the
        /// percentage from the Maliyet and Net Tutar values that the same cell's row and column
        /// hold, instead of showing the stored summary value.
        /// </summary>
        private void pivotGridControl1_CustomCellDisplayText(object sender, PivotCellDisplayTextEventArgs e)
        {
            // Every other data field keeps its normal text, because the handler leaves the display
            // text untouched.
            if (e.DataField.FieldName != "KarlilikOrani") return;

            decimal maliyet = Convert.ToDecimal(e.GetFieldValue(pivotGridControlCariozet.Fields["Maliyet"]));
            decimal tutar = Convert.ToDecimal(e.GetFieldValue(pivotGridControlCariozet.Fields["Net Tutar"]));
            // The ratio is profit over cost, not over sales. With Maliyet 80 and Net Tutar 100 it
            // gives (100 - 80) / 80 * 100 = 25. A zero cost yields 0 instead of a
            // DivideByZeroException.
            decimal islem = maliyet == 0 ? 0 : ((tutar - maliyet) / maliyet) * 100;
            // The n3 format shows three decimals, which overrides the n2 CellFormat set in Load
            // for the shown text only. With the example above the cell reads 25.000, using the
            // current culture's separators.
            e.DisplayText = String.Format("{0:n3}", islem);
        }

        /// <summary>
        /// Same calculation as the handler above, but it looks up Maliyet and Net Tutar in the
        /// MalzemeOzet pivot's field collection, so each handler belongs to its own grid.
        /// </summary>
        private void pivotGridControl1_CustomCellDisplayText2(object sender, PivotCellDisplayTextEventArgs e)
        {
            if (e.DataField.FieldName != "KarlilikOrani") return;

            decimal maliyet = Convert.ToDecimal(e.GetFieldValue(pivotGridControlMalzemeOzet.Fields["Maliyet"]));
            decimal tutar = Convert.ToDecimal(e.GetFieldValue(pivotGridControlMalzemeOzet.Fields["Net Tutar"]));
            decimal islem = maliyet == 0 ? 0 : ((tutar - maliyet) / maliyet) * 100;
            e.DisplayText = String.Format("{0:n3}", islem);
        }

        /// <summary>
        /// Supplies the value for the KarlilikOrani field, whose SummaryType is set to Custom in
        /// Load. It works on e.FieldName only, so the same handler serves either pivot it is
        /// attached to.
        /// </summary>
        private void pivotGridControl1_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {
            if (e.FieldName != "KarlilikOrani") return;

            decimal genelTopKar = 0;
            decimal genelToplam = 0;
            // The drill-down source holds the underlying data rows that make up the current cell,
            // so the totals are rebuilt from raw rows rather than from the ratios of sub-cells.
            PivotDrillDownDataSource ds = e.CreateDrillDownDataSource();
            for (int i = 0; i < ds.RowCount; i++)
            {
                PivotDrillDownDataRow row = ds[i];
                decimal maliyet2 = Convert.ToDecimal(row["Maliyet"]);
                decimal tutar2 = Convert.ToDecimal(row["Net Tutar"]);
                // Profit and cost are summed separately and divided once at the end. Averaging
                // per-row ratios would give a different, unweighted result.
                genelTopKar += tutar2 - maliyet2;
                genelToplam += maliyet2;
            }

            // Worked example with rows (cost 100, sales 120) and (cost 50, sales 40): profit 20 +
            // (-10) = 10, cost 150, so 10 / 150 * 100 ≈ 6.667. Averaging the row ratios of 20% and
            // -20% would give 0. A zero total cost, including a cell with no rows, yields 0.
            e.CustomValue = genelToplam == 0 ? 0 : (genelTopKar / genelToplam) * 100;
        }

        /// <summary>
        /// Gives access to the INI file whose path is set in Load; both the reads in Load and the
        /// write in textEditAmbarNo_EditValueChanged go through it.
        /// </summary>
        private IniFile dosya_in = new IniFile();
        private void FormKarlilikAnalizi_Load(object sender, EventArgs e)
        {
            // The path must be set before any IniReadValue or IniWriteValue call, so this line
            // comes first.
            dosya_in.path = FormMenu.inifile_path;
            // Each key is read in its own try with an empty catch. A failed read leaves that
            // editor unchanged while the remaining keys still load.
            try
            {
                textEditAmbarNo.Text = dosya_in.IniReadValue("KarlilikAnalizi", "Ambar");
            }
            catch
            {

            }
            try
            {
                textEditHizmetBaslangici.Text = dosya_in.IniReadValue("KarlilikAnalizi", "HizmetBaslangici");
            }
            catch
            {

            }
            try
            {
                textEditHizmetBitisi.Text = dosya_in.IniReadValue("KarlilikAnalizi", "HizmetBitisi");
            }
            catch
            {

            }
            try
            {
                textEditHizmetOzelKodu.Text = dosya_in.IniReadValue("KarlilikAnalizi", "HizmetOzelKodu");
            }
            catch
            {

            }

            try
            {
                textEditVerilenHizmetKodBasi.Text = dosya_in.IniReadValue("KarlilikAnalizi", "VHizmetBaslangici");
            }
            catch
            {

            }
            try
            {
                textEditVerilenHizmetKodBitisi.Text = dosya_in.IniReadValue("KarlilikAnalizi", "VHizmetBitisi");
            }
            catch
            {

            }
            try
            {
                textEditVerilenHizmetOzelKodu.Text = dosya_in.IniReadValue("KarlilikAnalizi", "VHizmetOzelKodu");
            }
            catch
            {

            }
            // Both ends of the range start at today's date, so the default report covers a single
            // day.
            dateEdit1.DateTime = DateTime.Today.Date;
            dateEdit2.DateTime = DateTime.Today.Date;
            // Adds KarlilikOrani as an unbound decimal data field. It is not read from the data
            // source; its value comes from pivotGridControl1_CustomSummary, and Custom below is
            // what makes the grid raise that event.
            PivotGridField pk = pivotGridControlCariozet.Fields.Add("KarlilikOrani", PivotArea.DataArea);
            pk.UnboundType = UnboundColumnType.Decimal;
            pk.SummaryType = PivotSummaryType.Custom;
            pk.CellFormat.FormatType = FormatType.Numeric;
            pk.CellFormat.FormatString = "n2";

            // Same setup for the MalzemeOzet pivot, so both summary grids carry the ratio column.
            PivotGridField pk2 = pivotGridControlMalzemeOzet.Fields.Add("KarlilikOrani", PivotArea.DataArea);
            pk2.UnboundType = UnboundColumnType.Decimal;
            pk2.SummaryType = PivotSummaryType.Custom;
            pk2.CellFormat.FormatType = FormatType.Numeric;
            pk2.CellFormat.FormatString = "n2";
            // When TicariProgramTuru is 3, the four filter labels on the two expense and service
            // tabs are retitled. This matches the alternative set of report routines chosen in
            // DoWork.
            if (FormMenu.TicariProgramTuru == 3)
            {
                labelControl5.Text = "Stok Grup Kodu";
                labelControl6.Text = "Stok Grup Kodu";

                labelControl2.Text = "Stok Kod Aralığı";
                labelControl7.Text = "Stok Kod Aralığı";
            }
        }

        private void textEditAmbarNo_EditValueChanged(object sender, EventArgs e)
        {
            // Writes the current Ambar text back to the KarlilikAnalizi section on every edit, so
            // the next Load restores it.
            dosya_in.IniWriteValue("KarlilikAnalizi", "Ambar", textEditAmbarNo.Text);
        }

        private void simpleButtonDetayYaz_Click(object sender, EventArgs e)
        {
            // Opens the DevExpress ribbon print preview for the detail grid, where printing and
            // exporting are done by the preview itself.
            gridControlDetay.ShowRibbonPrintPreview();
        }
        
        /// <summary>
        /// Exports the detail grid to an xlsx file chosen by the user, then offers to open it.
        /// </summary>
        private void simpleButtonDetayExcelKaydet_Click(object sender, EventArgs e)
        {
            SaveFileDialog kaydet = new SaveFileDialog();
            kaydet.Filter = "Excel Dosyası (2007-2013) (*.xlsx)|*.xlsx";
            kaydet.ShowDialog();
            kaydet.Title = "Excel Dosyası (2007-2013 Formatı) Olarak Kaydet.";

            if (kaydet.FileName != null)
            {
                try
                {
                    // A new PrintingSystem and link are built on each export, with the grid as the
                    // printed component and the form caption as the report header.
                    DevExpress.XtraPrinting.PrintingSystem printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem();
                    PrintableComponentLinkBase printableComponentLink1 = new PrintableComponentLinkBase();

                    printableComponentLink1.PrintingSystemBase = printingSystem1;
                    printableComponentLink1.RtfReportHeader = this.Text;
                    printableComponentLink1.Component = gridControlDetay;

                    // TextExportMode.Value writes cells as their values rather than their shown
                    // text. SingleFile puts the whole document into one workbook file.
                    XlsxExportOptions options = new XlsxExportOptions(TextExportMode.Value, false, false);
                    options.ExportMode = XlsxExportMode.SingleFile;

                    printableComponentLink1.ExportToXlsx(kaydet.FileName, options);

                    // A ShowBox result of "1" opens the saved file with its associated program via
                    // Process.Start.
                    if (FormMesaj.ShowBox(kaydet.FileName + " Konumuna Kayıt Başarılı.", "Kayıt Edildi.", 10, Color.Green, "Dosyayı Aç", "Kapat", FormMesaj.MesajTuru.Ok) == "1")
                    {
                        System.Diagnostics.Process.Start(kaydet.FileName);
                    }
                }
                catch (Exception hata)
                {
                    // Any failure during export or opening is caught here and the full exception
                    // text is shown in the message.
                    FormMesaj.ShowBox("Dosya Kaydetmesi İptal Edildi!  " + hata.ToString(), "Dosya Kaydetmesi İptal Edildi!", 999, FormMesaj.MesajTuru.Hata);
                }
            }
        }

        private void simpleButtonPivot1Yazdir_Click(object sender, EventArgs e)
        {
            // Opens the ribbon print preview for the Cariozet pivot.
            pivotGridControlCariozet.ShowRibbonPrintPreview();
        }

        /// <summary>
        /// Same export flow as the detail grid's Excel button, but with the Cariozet pivot as the
        /// component. Value mode means KarlilikOrani cells carry the custom summary value, not the
        /// n3 text from the display handler.
        /// </summary>
        private void simpleButtonPivot1Excel_Click(object sender, EventArgs e)
        {
            SaveFileDialog kaydet = new SaveFileDialog();
            kaydet.Filter = "Excel Dosyası (2007-2013) (*.xlsx)|*.xlsx";
            kaydet.ShowDialog();
            kaydet.Title = "Excel Dosyası (2007-2013 Formatı) Olarak Kaydet.";

            if (kaydet.FileName != null)
            {
                try
                {
                    DevExpress.XtraPrinting.PrintingSystem printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem();
                    PrintableComponentLinkBase printableComponentLink1 = new PrintableComponentLinkBase();

                    printableComponentLink1.PrintingSystemBase = printingSystem1;
                    printableComponentLink1.RtfReportHeader = this.Text;
                    printableComponentLink1.Component = pivotGridControlCariozet;

                    XlsxExportOptions options = new XlsxExportOptions(TextExportMode.Value, false, false);
                    options.ExportMode = XlsxExportMode.SingleFile;

                    printableComponentLink1.ExportToXlsx(kaydet.FileName, options);

                    if (FormMesaj.ShowBox(kaydet.FileName + " Konumuna Kayıt Başarılı.", "Kayıt Edildi.", 10, Color.Green, "Dosyayı Aç", "Kapat", FormMesaj.MesajTuru.Ok) == "1")
                    {
                        System.Diagnostics.Process.Start(kaydet.FileName);
                    }
                }
                catch (Exception hata)
                {
                    FormMesaj.ShowBox("Dosya Kaydetmesi İptal Edildi!  " + hata.ToString(), "Dosya Kaydetmesi İptal Edildi!", 999, FormMesaj.MesajTuru.Hata);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread after RunWorkerAsync. The report routines are called one after
        /// another, and each waits for the one before it to finish.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // .Date drops any time part, so the two picked days become midnight-based bounds
            // before they reach the report routines.
            DateTime b1 = dateEdit1.DateTime.Date;
            DateTime b2 = dateEdit2.DateTime.Date;
            // Values 1 and 2 share the first set of routines: the dated main report, then
            // expenses, then income. Any other value except 3 runs no report at all.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {

                // An empty string is passed as the third argument.
                Raporla(b1, b2, "");
                RaporlaGiderler();

                RaporlaGelirler();
            }
            else if (FormMenu.TicariProgramTuru == 3)
            {
                // Value 3 runs the alternative set in the same order as the other branch, with the
                // same dates and the same empty third argument.
                RaporlaNetsis(b1, b2, "");
                RaporlaGiderlerNetsis();
                RaporlaGelirlerNetsis();
            }
        }

    }
}

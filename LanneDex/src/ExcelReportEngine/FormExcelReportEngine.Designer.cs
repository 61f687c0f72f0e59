namespace LanneDex.ExcelReportEngine
{
    partial class FormExcelReportEngine
    {
        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.spreadsheetControl1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl { Name = "spreadsheetControl1", Dock = System.Windows.Forms.DockStyle.Fill };
            OzelFonksiyonlariKaydet();
            this.Controls.Add(this.spreadsheetControl1);
            this.Name = "FormExcelReportEngine";
            this.Text = "Excel Rapor Geliştirme";
            this.Size = new System.Drawing.Size(1100, 700);
        }

        /// <summary>Motorun özel hesap fonksiyonlarını (ENGINE_...) tabloya tanıtır: FormExcelReportEngine.Fonksiyonlar.cs.</summary>
        partial void OzelFonksiyonlariKaydet();
    }
}

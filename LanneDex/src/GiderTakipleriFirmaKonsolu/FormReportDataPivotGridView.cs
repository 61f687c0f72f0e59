/*
 * Shows a report as a DevExpress pivot grid. The caller sets GelenKomut and GelenRaporAdi before
 * the form loads. The Load handler then runs the command into Tablo, adds one pivot field for each
 * result column and binds the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Kutuphanem;

namespace LanneDex.Raporlama_Sistemi.Konsollar
{
    /// <summary>Firma konsolunun pivot türündeki detay raporu: verilen komutu çalıştırıp sonucunu pivotta gösterir.</summary>
    public class FormReportDataPivotGridView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Must be set before the form is shown, because it is only read in the Load handler.
        /// </summary>
        public System.Data.SqlClient.SqlCommand GelenKomut;
        public string GelenRaporAdi;
        public DataTable Tablo = new DataTable();
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl { Name = "pivotGridControl1", Dock = DockStyle.Fill };

        public FormReportDataPivotGridView()
        {
            Controls.Add(pivotGridControl1);
            Size = new System.Drawing.Size(900, 600);
            Load += FormReportDataPivotGridView_Load;
        }

        private void FormReportDataPivotGridView_Load(object sender, EventArgs e)
        {
            Text = "Rapor Göster : " + GelenRaporAdi;
            // The field loop below works on whatever columns this call leaves in Tablo, so an
            // empty result gives a grid with no fields.
            Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(Tablo, GelenKomut, false);
            for (int i = 0; i < Tablo.Columns.Count; i++)
            {
                DataColumn k = Tablo.Columns[i];
                // Only decimal, double and int columns go to the data area. Every other type,
                // including long, float, DateTime and text, becomes a row field.
                bool sayi = k.DataType == typeof(decimal) || k.DataType == typeof(double) || k.DataType == typeof(int);
                pivotGridControl1.Fields.Add(new DevExpress.XtraPivotGrid.PivotGridField(k.ColumnName, sayi ? DevExpress.XtraPivotGrid.PivotArea.DataArea : DevExpress.XtraPivotGrid.PivotArea.RowArea));
            }
            // Binding comes after the fields exist, so the grid opens with every field already
            // placed.
            pivotGridControl1.DataSource = Tablo;
        }
    }
}

/*
 * Shows a caller-supplied DataTable in a full-window DevExpress grid, titled by report type. The
 * caller must set gelentablo and GelenRaporturu before the form loads, because the Load handler
 * reads both.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace LanneDex.Raporlama_Sistemi
{
    /// <summary>Filtre ekranının (FormRaporlamaFiltre) hazırladığı rapor tablosunu bir tabloda gösterir.</summary>
    public class FormRaporlamaRaporGoster : DevExpress.XtraEditors.XtraForm
    {
        public DataTable gelentablo;
        public int GelenRaporturu;
        public GridControl gridControl1 = new GridControl { Dock = DockStyle.Fill };
        public GridView gridView1 = new GridView();

        /// <summary>
        /// Indexed by GelenRaporturu; index 0 is the generic fallback title.
        /// </summary>
        static readonly string[] Basliklar = { "Rapor", "Stok Durum Raporu", "Satış Hareketleri Dökümü", "Hareket Görmeyen Stok Listesi", "Cari Hesap Durum Raporu", "Satınalma Hareketleri Raporu", "Ambarlara Göre Stok Durum Raporu" };

        public FormRaporlamaRaporGoster()
        {
            ClientSize = new System.Drawing.Size(1000, 600);
            gridControl1.MainView = gridView1;
            // With auto width off, BestFitColumns can size columns to their content instead of
            // squeezing them into the form width.
            gridView1.OptionsView.ColumnAutoWidth = false;
            Controls.Add(gridControl1);
            Load += (s, e) =>
            {
                // Out-of-range codes such as 7 or -1 fall back to index 0.
                Text = Basliklar[GelenRaporturu >= 0 && GelenRaporturu < Basliklar.Length ? GelenRaporturu : 0];
                gridControl1.DataSource = gelentablo;
                // Runs after DataSource is set, so the bound columns exist to be fitted.
                gridView1.BestFitColumns();
            };
        }
    }
}

/*
 * Clears and labels a grid of overdue current-account rows on the finance console form.
 * GunuGecCariTemizle empties the grid, and GunuGecCariToplamEkle appends a row labelled "Genel
 * Toplam" and then hands selected columns to a library helper with fixed colours. The form's other
 * code supplies the data rows.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluFinans : Form
    {
        private void GunuGecCariTemizle()
        {
            // Removes every row, including any total row appended earlier, so a later total call
            // starts from an empty grid.
            dataGridViewGunuGecCariTop100.Rows.Clear();

        }

        private void GunuGecCariToplamEkle()
        {
            dataGridViewGunuGecCariTop100.Rows.Add();

            // Puts the label in cell 0 of the grid's last row, which is the target for the helper
            // calls below.
            dataGridViewGunuGecCariTop100.Rows[dataGridViewGunuGecCariTop100.Rows.Count - 1].Cells[0].Value = "Genel Toplam";

            // The same call runs for column indices 1 to 8, 10 and 11, each with LightPink, Black
            // and false. Column 9 is not passed.
            Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewGunuGecCariTop100, 1, System.Drawing.Color.LightPink, System.Drawing.Color.Black, false);
            Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewGunuGecCariTop100, 2, System.Drawing.Color.LightPink, System.Drawing.Color.Black, false);
            Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewGunuGecCariTop100, 3, System.Drawing.Color.LightPink, System.Drawing.Color.Black, false);
            Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewGunuGecCariTop100, 4, System.Drawing.Color.LightPink, System.Drawing.Color.Black, false);
            Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewGunuGecCariTop100, 5, System.Drawing.Color.LightPink, System.Drawing.Color.Black, false);
            Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewGunuGecCariTop100, 6, System.Drawing.Color.LightPink, System.Drawing.Color.Black, false);
            Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewGunuGecCariTop100, 7, System.Drawing.Color.LightPink, System.Drawing.Color.Black, false);
            Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewGunuGecCariTop100, 8, System.Drawing.Color.LightPink, System.Drawing.Color.Black, false);
            Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewGunuGecCariTop100, 10, System.Drawing.Color.LightPink, System.Drawing.Color.Black, false);
            Kutuphanem.datagridislem.datagrid_sutun_alttopla(dataGridViewGunuGecCariTop100, 11, System.Drawing.Color.LightPink, System.Drawing.Color.Black, false);

        }

        private delegate void EmptyDelegate();

    }
}

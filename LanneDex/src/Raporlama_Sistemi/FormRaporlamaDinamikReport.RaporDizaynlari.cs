/*
 * Handles the report toolbar and the saved layouts. The Raporla button starts a new DataTable and
 * calls raporla. The two check boxes switch their filter inputs on and off. The save, open and
 * delete buttons move pivot layouts between the grid and the ReportsPivotLayout table. The ID in
 * the list's second column links a row to its stored layout, and AktifId holds the layout that was
 * opened last.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Kutuphanem;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaDinamikReport
    {
        private void simpleButtonRapor_Click(object sender, EventArgs e)
        {
            // A fresh table is assigned before each run, so raporla fills an empty table instead
            // of one that still holds the previous run's rows.
            kaynak_tablo = new DataTable();
            raporla(dateTimePicker1.Value, dateTimePicker2.Value, textBox1.Text, checkBox1.Checked);
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePicker1.Enabled = dateTimePicker2.Enabled = textBox1.Enabled = checkBox1.Checked;
        }

        private void checkBoxCariHesapFiltre_CheckedChanged(object sender, EventArgs e)
        {
            gridLookUpCariler.Enabled = listBoxControlCariler.Enabled = checkBoxCariHesapFiltre.Checked;
        }

        /// <summary>
        /// Writes the layout with the same options that the open button uses to read it back, so a
        /// saved stream can be restored.
        /// </summary>
        MemoryStream Dizayn()
        {
            MemoryStream akis = new MemoryStream();
            pivotGridControl1.SaveLayoutToStream(akis, GetOptionsLayoutPivotGrid());
            return akis;
        }

        private void simpleButtonKaydet_Click(object sender, EventArgs e)
        {
            RaporKaydet(AktifId, Dizayn());
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Unlike Kaydet, this passes 0 instead of AktifId as the record ID.
            RaporKaydet(0, Dizayn());
        }

        int SeciliId()
        {
            // Returns 0 when nothing is selected. Otherwise it parses the ID column, which throws
            // if that text is not an integer.
            return listView1.SelectedItems.Count == 0 ? 0 : Convert.ToInt32(listView1.SelectedItems[0].SubItems[1].Text);
        }

        /// <summary>Listede seçili kayıtlı dizaynı pivota yükler; sonraki Kaydet bu kaydı günceller.</summary>
        private void simpleButtonAc_Click(object sender, EventArgs e)
        {
            int id = SeciliId();
            if (id == 0) return;
            SqlCommand komut = new SqlCommand("SELECT Adi,Desing FROM " + FormMenu.SqlDatabaseName + ".dbo.ReportsPivotLayout WHERE ID=@P1");
            komut.Parameters.AddWithValue("@P1", id);
            DataTable tablo = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(tablo, komut, false);
            // Returns without changes when the row is gone or Desing holds no byte array, for
            // example a NULL. The current layout and AktifId then stay as they were.
            if (tablo.Rows.Count == 0 || !(tablo.Rows[0]["Desing"] is byte[] dizayn)) return;
            pivotGridControl1.RestoreLayoutFromStream(new MemoryStream(dizayn), GetOptionsLayoutPivotGrid());
            AktifId = id;
            yenidizayn = false;
            labelAktifRapor.Text = "Aktfi Rapor :" + tablo.Rows[0]["Adi"];
        }

        private void simpleButtonSil_Click(object sender, EventArgs e)
        {
            int id = SeciliId();
            if (id == 0 || MessageBox.Show("Seçili Rapor Silinsin mi?", "Dikkat!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            SqlCommand komut = new SqlCommand("DELETE FROM " + FormMenu.SqlDatabaseName + ".dbo.ReportsPivotLayout WHERE ID=@P1");
            komut.Parameters.AddWithValue("@P1", id);
            sqlsorgularım.sqlkomutcalistir_komut_nesne(komut, true);
            // Clearing AktifId keeps the next Kaydet from passing the deleted ID.
            if (AktifId == id) AktifId = 0;
            listele();
        }
    }
}

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Kutuphanem
{
    public class datagridislem
    {
        /// <summary>
        /// Writes the sum of the column's shown rows above the grid's last row (the total row the caller has just added)
        /// into that last row's cell, painted with the two colours (back, fore); kalin makes it bold.
        /// Cells that are not numbers are skipped.
        /// </summary>
        public static void datagrid_sutun_alttopla(DataGridView grid, int sutun, Color arkaRenk, Color yaziRenk, bool kalin)
        {
            if (grid.Rows.Count == 0)
                return;
            DataGridViewRow toplamSatir = grid.Rows[grid.Rows.Count - 1];
            double toplam = 0;
            foreach (DataGridViewRow satir in grid.Rows)
            {
                if (satir == toplamSatir || satir.IsNewRow || !satir.Visible)
                    continue;
                double deger;
                if (satir.Cells[sutun].Value != null && double.TryParse(satir.Cells[sutun].Value.ToString(), out deger))
                    toplam += deger;
            }
            toplamSatir.Cells[sutun].Value = toplam;
            toplamSatir.Cells[sutun].Style.BackColor = arkaRenk;
            toplamSatir.Cells[sutun].Style.ForeColor = yaziRenk;
            if (kalin)
                toplamSatir.Cells[sutun].Style.Font = new Font(grid.Font, FontStyle.Bold);
        }

        /// <summary>Runs the query on the program's connection and lists its columns 0 to kolonsayisi (as many as it has) in the grid's own columns.</summary>
        public static void datagriddoldur2_sql_manual_liste_met(DataGridView grid, string sqlcumle, int kolonsayisi)
        {
            DataTable tablo = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, sqlcumle);
            datagriddoldur2_datatable_manual_liste_met(grid, tablo, kolonsayisi);
        }

        /// <summary>Clears the grid's rows and adds the table's rows, their values 0 to kolonsayisi (as many as the row has) into the grid's columns by position.</summary>
        public static void datagriddoldur2_datatable_manual_liste_met(DataGridView grid, DataTable tablo, int kolonsayisi)
        {
            grid.Rows.Clear();
            foreach (DataRow satir in tablo.Rows)
            {
                object[] degerler = new object[Math.Min(kolonsayisi + 1, satir.ItemArray.Length)];
                Array.Copy(satir.ItemArray, degerler, degerler.Length);
                grid.Rows.Add(degerler);
            }
        }

        /// <summary>The given grid columns (header texts as column names) as a table of the cells' values as they are; the new-row placeholder is left out.</summary>
        public static DataTable DatagridView_To_DataTable_BelliSutunlari(DataGridView grid, params int[] sutunlar)
        {
            DataTable tablo = new DataTable();
            foreach (int sutun in sutunlar)
            {
                string ad = grid.Columns[sutun].HeaderText;
                tablo.Columns.Add(tablo.Columns.Contains(ad) || ad == "" ? grid.Columns[sutun].Name : ad, typeof(object));
            }
            foreach (DataGridViewRow satir in grid.Rows)
            {
                if (satir.IsNewRow)
                    continue;
                DataRow yeni = tablo.NewRow();
                for (int i = 0; i < sutunlar.Length; i++)
                    yeni[i] = satir.Cells[sutunlar[i]].Value ?? DBNull.Value;
                tablo.Rows.Add(yeni);
            }
            return tablo;
        }
    }

    public class checkboxlistislem
    {
        /// <summary>Lists the first column of the query's rows (program's connection) as the box's items.</summary>
        public static void checklistbox_sqldoldur_isim(CheckedListBox liste, string sqlcumle)
        {
            DataTable tablo = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, sqlcumle);
            liste.Items.Clear();
            foreach (DataRow satir in tablo.Rows)
                liste.Items.Add(satir[0].ToString());
        }

        public static void check_tumunu_sec_temizle(CheckedListBox liste, bool sec)
        {
            for (int i = 0; i < liste.Items.Count; i++)
                liste.SetItemChecked(i, sec);
        }
    }
}

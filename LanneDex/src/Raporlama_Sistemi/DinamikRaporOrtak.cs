/*
 * Fills a customer lookup from whichever ERP database is active, keeps a list box of chosen
 * customers as "code;name" strings, and picks the pivot cells that go to the chart. CarileriDoldur
 * has to run before CariEkle, because CariEkle reads the customer's name back from the DataSource
 * table that CarileriDoldur binds.
 */
using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using Kutuphanem;

namespace LanneDex.Raporlama_Sistemi
{
    /// <summary>Dinamik satış/alım raporlarının ortak parçaları: cari seçimi ve pivotun grafiğe giden seçimi.</summary>
    internal static class DinamikRaporOrtak
    {
        /// <summary>Cari listesini ERP'ye göre (Kodu, Adi) doldurur; seçim kapalı başlar.</summary>
        public static void CarileriDoldur(GridLookUpEdit cariler, ListBoxControl secilenler)
        {
            // TicariProgramTuru 1 or 2 reads the CLCARD table of company FormMenu.SirketNo. Any
            // other value reads TBLCASABIT, limited to the branches in FormMenu.BolumNo. Both
            // queries return the same Kodu/Adi columns, so the binding below does not depend on
            // the ERP.
            string sorgu = FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2
                ? "SELECT [Kodu]=CODE,[Adi]=DEFINITION_  from LG_" + FormMenu.SirketNo + "_CLCARD ORDER BY CODE "
                : "SELECT [Kodu]=CARI_KOD,[Adi]=DBO.TRK(CARI_ISIM)  from TBLCASABIT WHERE SUBE_KODU IN(" + FormMenu.BolumNo + ") ORDER BY CARI_KOD ";
            DataTable tablo = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, sorgu);
            cariler.Properties.DataSource = tablo;
            cariler.Properties.ValueMember = "Kodu";
            cariler.Properties.DisplayMember = "Kodu";
            // Both controls start disabled, and nothing in this method enables them.
            cariler.Enabled = secilenler.Enabled = false;
        }

        /// <summary>Seçili cariyi "Kodu;Adı" olarak ekler; raporlar ';' öncesini okur.</summary>
        public static void CariEkle(GridLookUpEdit cariler, ListBoxControl secilenler)
        {
            string kod = Convert.ToString(cariler.EditValue);
            if (kod == "") return;
            DataTable tablo = cariler.Properties.DataSource as DataTable;
            // Quotes in the code are doubled so the DataTable.Select filter stays well formed.
            // With no table or no matching row, the name part is left empty and the item becomes
            // just "code;".
            DataRow[] satir = tablo == null ? new DataRow[0] : tablo.Select("Kodu='" + kod.Replace("'", "''") + "'");
            string oge = kod + ";" + (satir.Length > 0 ? satir[0]["Adi"].ToString() : "");
            // Duplicates are checked on the whole "Kodu;Adi" string.
            if (!secilenler.Items.Contains(oge))
                secilenler.Items.Add(oge);
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is highlighted, and then nothing is removed.
        /// </summary>
        public static void CariCikar(ListBoxControl secilenler)
        {
            if (secilenler.SelectedIndex >= 0)
                secilenler.Items.RemoveAt(secilenler.SelectedIndex);
        }

        /// <summary>FormRaporlamaDinamikReport.CreateSelectedPoints ile aynı: her kolonun 0. ve 2. satırı.</summary>
        public static Point[] SeciliNoktalar(PivotGridControl pivot)
        {
            // The first half of the array holds row 0 of every column and the second half holds
            // row 2. For 3 columns this gives (0,0),(1,0),(2,0),(0,2),(1,2),(2,2).
            int n = pivot.Cells.ColumnCount;
            Point[] noktalar = new Point[n * 2];
            for (int i = 0; i < n; i++)
            {
                noktalar[i] = new Point(i, 0);
                noktalar[i + n] = new Point(i, 2);
            }
            return noktalar;
        }
    }
}

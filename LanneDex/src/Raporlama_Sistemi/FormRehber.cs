/*
 * Shows a DataTable in a modal grid and, in pick mode, returns the first column of the chosen row.
 * ShowBox builds the form, waits on ShowDialog, then reads secilen before the form is disposed.
 * Rehber fills a table from a SQL query through the library helper and opens it in pick mode. The
 * public lookups differ only in their title and query.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LanneDex
{
    /// <summary>
    /// A list window over a table: the rows to look at, or (secim) to pick one by double click or Enter.
    /// ShowBox gives the first column of the row picked, "" when none. The Rehber lookups list the Netsis
    /// cards of the company database (the program's connection).
    /// </summary>
    public class FormRehber : Form
    {
        /// <summary>
        /// Starts as "", so closing with Escape or the window's close button returns an empty
        /// string.
        /// </summary>
        string secilen = "";
        readonly DataGridView liste = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };

        FormRehber(string baslik, DataTable tablo, bool secim)
        {
            Text = baslik;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(700, 450);
            liste.DataSource = tablo;
            Controls.Add(liste);
            // The form sees Enter and Escape before the grid does.
            KeyPreview = true;
            if (secim)
            {
                // A RowIndex of -1 is the header row, so double-clicking a header picks nothing.
                liste.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Sec(); };
                KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; Sec(); } };
            }
            // Escape works in both modes and leaves secilen unchanged.
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
        }

        void Sec()
        {
            // CurrentRow is null on an empty table, so the caller gets "".
            if (liste.CurrentRow != null)
                secilen = Convert.ToString(liste.CurrentRow.Cells[0].Value);
            Close();
        }

        public static string ShowBox(string baslik, DataTable tablo, bool secim)
        {
            using (FormRehber form = new FormRehber(baslik, tablo, secim))
            {
                form.ShowDialog();
                // Read after the dialog closes but before the using block disposes the form.
                return form.secilen;
            }
        }

        static string Rehber(string baslik, string sorgu)
        {
            DataTable tablo = new DataTable();
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, sorgu);
            return ShowBox(baslik, tablo, true);
        }

        public static string ShowBoxCariRehber() => Rehber("Cari Hesaplar", "SELECT [Kodu]=CARI_KOD,[Adı]=dbo.TRK(CARI_ISIM) FROM TBLCASABIT ORDER BY CARI_KOD");

        /// <summary>
        /// DISTINCT and the ISNULL test list each non-empty code once and drop null or empty codes.
        /// </summary>
        public static string ShowBoxCariKod1Rehber() => Rehber("Cari Kod 1", "SELECT DISTINCT [Kod 1]=RAPOR_KODU1 FROM TBLCASABIT WHERE ISNULL(RAPOR_KODU1,'')<>'' ORDER BY RAPOR_KODU1");

        public static string ShowBoxCariGrupRehber() => Rehber("Cari Grup Kodları", "SELECT DISTINCT [Grup Kodu]=GRUP_KODU FROM TBLCASABIT WHERE ISNULL(GRUP_KODU,'')<>'' ORDER BY GRUP_KODU");

        public static string ShowBoxPlasiyerRehber() => Rehber("Plasiyerler", "SELECT [Kodu]=PLASIYER_KODU,[Adı]=dbo.TRK(PLASIYER_ACIKLAMA) FROM TBLCARIPLASIYER ORDER BY PLASIYER_KODU");
    }
}

/*
 * Combines a TextBox and a "..." button into one control. Clicking the button builds a SELECT from
 * the sorgu_* properties, runs it on the SQL Server or OLE DB connection and shows the rows in a
 * modal grid. Double-clicking a row closes the grid and writes one or both of its first two
 * columns into the box through deger.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace my_browser_textbox
{
    /// <summary>
    /// A text box with a list button: the button lists sorgu_alanadi1..4 of sorgu_tablo (WHERE sorgu_wheresonek) from
    /// baglanti (or baglanti_ole) under the browser_kolon_N_ismi headings, and the row picked is written into the box:
    /// browserdan_aktarımtur_0_1_2 0 the first field, 1 the second, 2 both joined with browserdan_aktarım_2_ayraci.
    /// </summary>
    public class textbox_browser_sql : UserControl
    {
        readonly TextBox kutu = new TextBox { Dock = DockStyle.Fill };
        readonly Button buton = new Button { Dock = DockStyle.Right, Width = 24, Text = "..." };

        public SqlConnection baglanti { get; set; }
        public OleDbConnection baglanti_ole { get; set; }
        public string Browserbaslik { get; set; }
        public string browser_kolon_1_ismi { get; set; }
        public string browser_kolon_2_ismi { get; set; }
        public string browser_kolon_3_ismi { get; set; }
        public string browser_kolon_4_ismi { get; set; }
        public string browserdan_aktarım_2_ayraci { get; set; }
        public int browserdan_aktarımtur_0_1_2 { get; set; }
        public string sorgu_alanadi1 { get; set; }
        public string sorgu_alanadi2 { get; set; }
        public string sorgu_alanadi3 { get; set; }
        public string sorgu_alanadi4 { get; set; }
        public string sorgu_tablo { get; set; }
        public string sorgu_wheresonek { get; set; }
        /// <summary>
        /// Color.Empty and null are ignored, so designer values left unset keep the text box's own
        /// look.
        /// </summary>
        public Color textbox_arkaplan_renk { get => kutu.BackColor; set { if (!value.IsEmpty) kutu.BackColor = value; } }
        public Color textbox_yazi_renk { get => kutu.ForeColor; set { if (!value.IsEmpty) kutu.ForeColor = value; } }
        public Font textbox_yazi_style { get => kutu.Font; set { if (value != null) kutu.Font = value; } }
        public string deger { get => kutu.Text; set => kutu.Text = value; }

        public textbox_browser_sql()
        {
            Controls.Add(kutu);
            Controls.Add(buton);
            // Uses the inner box's preferred height, so the control has the height of a plain text
            // box.
            Height = kutu.PreferredHeight;
            buton.Click += (s, e) => Listele();
        }

        void Listele()
        {
            string[] alanlar = { sorgu_alanadi1, sorgu_alanadi2, sorgu_alanadi3, sorgu_alanadi4 };
            string[] basliklar = { browser_kolon_1_ismi, browser_kolon_2_ismi, browser_kolon_3_ismi, browser_kolon_4_ismi };
            string secim = "";
            // Skips blank field names and closes up the columns. With fields KOD, "", ADI and no
            // headings the list is [Kolon1]=KOD,[Kolon3]=ADI, so the second column read later is
            // ADI.
            for (int i = 0; i < 4; i++)
                if (!string.IsNullOrEmpty(alanlar[i]))
                    secim += (secim == "" ? "" : ",") + "[" + (string.IsNullOrEmpty(basliklar[i]) ? "Kolon" + (i + 1) : basliklar[i]) + "]=" + alanlar[i];
            // The WHERE clause is added only when sorgu_wheresonek contains non-blank text, and
            // that text is used exactly as written.
            string sorgu = "SELECT " + secim + " FROM " + sorgu_tablo + (string.IsNullOrWhiteSpace(sorgu_wheresonek) ? "" : " WHERE " + sorgu_wheresonek);
            DataTable tablo = new DataTable();
            try
            {
                // baglanti wins when both connections are set. When neither is set, the OLE DB
                // Fill throws and the catch reports the error.
                if (baglanti != null)
                    new SqlDataAdapter(sorgu, baglanti).Fill(tablo);
                else
                    new OleDbDataAdapter(sorgu, baglanti_ole).Fill(tablo);
            }
            catch (Exception hata)
            {
                Kutuphanem.messageboxlarım.hata_mesaj(hata.Message, "Liste Hatası");
                // On any error, deger is left as it was.
                return;
            }
            // The grid window is owned by this control and is modal. Closing it without a
            // double-click leaves secilen null and the box unchanged.
            using (Form pencere = new Form { Text = Browserbaslik ?? "", StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(600, 400) })
            {
                DataGridView liste = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, DataSource = tablo };
                DataRow secilen = null;
                liste.CellDoubleClick += (s, e) =>
                {
                    // RowIndex is -1 on the header row, so double-clicking the header is ignored.
                    if (e.RowIndex < 0) return;
                    secilen = ((DataRowView)liste.Rows[e.RowIndex].DataBoundItem).Row;
                    pencere.Close();
                };
                pencere.Controls.Add(liste);
                pencere.ShowDialog(this);
                if (secilen == null)
                    return;
                // Empty when the query returned only one column.
                string ikinci = tablo.Columns.Count > 1 ? secilen[1].ToString() : "";
                // Mode 1 writes the second column, mode 2 writes the first column, the separator
                // and the second column, and any other value writes the first column. In mode 2,
                // the row (K1, Merkez) with separator " - " gives "K1 - Merkez".
                deger = browserdan_aktarımtur_0_1_2 == 1 ? ikinci : browserdan_aktarımtur_0_1_2 == 2 ? secilen[0] + browserdan_aktarım_2_ayraci + ikinci : secilen[0].ToString();
            }
        }
    }
}

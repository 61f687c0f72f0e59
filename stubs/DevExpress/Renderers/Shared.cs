// Stand-in for the data-reading and file-export engine of the DevExpress renderers (outside renderer, not served): reads rows of a data source, writes tables to xlsx/pdf/html/csv/text/image files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Renderers
{
    /// <summary>Reads the rows and columns of whatever the code binds (DataTable, DataView, DataSet+member, lists, EF results).</summary>
    internal static class VeriOkuyucu
    {
        public static IList Liste(object kaynak, string uye = null)
        {
            if (kaynak == null) return new object[0];
            if (kaynak is DataSet ds) kaynak = !string.IsNullOrEmpty(uye) && ds.Tables.Contains(uye) ? ds.Tables[uye] : (ds.Tables.Count > 0 ? ds.Tables[0] : null);
            if (kaynak is DataTable dt) return dt.DefaultView;
            if (kaynak is IListSource ls) return ls.GetList();
            if (kaynak is IList l) return l;
            if (kaynak is IEnumerable e && !(kaynak is string)) return e.Cast<object>().ToList();
            return new[] { kaynak };
        }

        public static PropertyDescriptorCollection Alanlar(IList liste) => ListBindingHelper.GetListItemProperties(liste);

        public static object Deger(object satir, string alan)
        {
            if (satir == null || string.IsNullOrEmpty(alan)) return null;
            if (satir is DataRowView drv) return drv.Row.Table.Columns.Contains(alan) ? drv[alan] : null;
            if (satir is DataRow dr) return dr.Table.Columns.Contains(alan) ? dr[alan] : null;
            if (satir is IDictionary d) return d[alan];
            var p = TypeDescriptor.GetProperties(satir).Find(alan, true);
            return p?.GetValue(satir);
        }

        /// <summary>The list as a DataTable (all columns).</summary>
        public static DataTable Tablo(object kaynak, string uye = null)
        {
            if (kaynak is DataTable t0) return t0;
            if (kaynak is DataView v0) return v0.ToTable();
            var liste = Liste(kaynak, uye);
            if (liste is DataView v) return v.ToTable();
            var t = new DataTable(uye ?? "Tablo");
            var props = Alanlar(liste);
            foreach (PropertyDescriptor p in props) t.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (var r in liste) t.Rows.Add(props.Cast<PropertyDescriptor>().Select(p => p.GetValue(r) ?? DBNull.Value).ToArray());
            return t;
        }

        public static double Sayi(object o)
        {
            if (o == null || o == DBNull.Value) return 0;
            try { return Convert.ToDouble(o, CultureInfo.CurrentCulture); } catch { return 0; }
        }

        /// <summary>What a component shows as a table: a renderer's own table, a grid's visible columns and rows, else a control's first DataGridView.</summary>
        public static DataTable GorunenTablo(object bilesen)
        {
            if (bilesen is ITabloVeren tv) return tv.GorunenTablo();
            if (bilesen is DevExpress.XtraGrid.GridControl gc && gc.MainView is DevExpress.XtraGrid.Views.Base.ColumnView cv)
            {
                var g = new DataTable(gc.Name); var kol = cv.VisibleColumns;
                foreach (var c in kol) g.Columns.Add(Benzersiz(g, c.Caption), typeof(object));
                for (int i = 0; i < cv.RowCount; i++) g.Rows.Add(kol.Select(c => cv.GetRowCellValue(i, c) ?? DBNull.Value).ToArray());
                return g;
            }
            var dgv = bilesen as DataGridView ?? (bilesen as Control)?.Controls.Cast<Control>().SelectMany(Tum).OfType<DataGridView>().FirstOrDefault();
            var t = new DataTable((bilesen as Control)?.Name ?? "Tablo");
            if (dgv == null) return t;
            var kolonlar = dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            foreach (var c in kolonlar) t.Columns.Add(Benzersiz(t, string.IsNullOrEmpty(c.HeaderText) ? c.Name : c.HeaderText), typeof(object));
            foreach (DataGridViewRow r in dgv.Rows)
                if (!r.IsNewRow && r.Visible) t.Rows.Add(kolonlar.Select(c => r.Cells[c.Index].Value ?? DBNull.Value).ToArray());
            return t;
        }

        static string Benzersiz(DataTable t, string ad) { ad = string.IsNullOrEmpty(ad) ? "Kolon" : ad; var a = ad; for (int i = 2; t.Columns.Contains(a); i++) a = ad + i; return a; }
        static IEnumerable<Control> Tum(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Tum));
    }

    /// <summary>Runs a refresh once the code that changed a renderer is done (on the next idle).</summary>
    internal class Bosta
    {
        readonly Action is_; bool bekliyor;
        internal Bosta(Action is_) { this.is_ = is_; }
        internal void Planla() { if (bekliyor) return; bekliyor = true; Application.Idle += Calis; }
        void Calis(object s, EventArgs e) { Application.Idle -= Calis; bekliyor = false; is_(); }
    }

    /// <summary>A renderer that can give what it shows as a table (for links, exports and printing).</summary>
    internal interface ITabloVeren { DataTable GorunenTablo(); }

    /// <summary>Writes a table to a file in the format the export call names.</summary>
    internal static class Disari
    {
        public static void Xlsx(DataTable t, string yol, string baslik = null)
        {
            using (var wb = new ClosedXML.Excel.XLWorkbook())
            {
                var ws = wb.Worksheets.Add(string.IsNullOrEmpty(t.TableName) ? "Sheet1" : new string(t.TableName.Take(31).Where(ch => "[]*?/\\:".IndexOf(ch) < 0).ToArray()));
                int satir = 1;
                if (!string.IsNullOrEmpty(baslik)) ws.Cell(satir++, 1).Value = baslik;
                for (int c = 0; c < t.Columns.Count; c++) ws.Cell(satir, c + 1).Value = t.Columns[c].Caption;
                foreach (DataRow r in t.Rows)
                {
                    satir++;
                    for (int c = 0; c < t.Columns.Count; c++)
                    {
                        var v = r[c];
                        if (v == DBNull.Value || v == null) continue;
                        var hucre = ws.Cell(satir, c + 1);
                        if (v is DateTime dtm) hucre.Value = dtm;
                        else if (v is bool b) hucre.Value = b;
                        else if (v is IConvertible && !(v is string) && !(v is char)) hucre.Value = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                        else hucre.Value = v.ToString();
                    }
                }
                wb.SaveAs(yol);
            }
        }

        public static void Metin(DataTable t, string yol, string ayrac = "\t", string baslik = null)
        {
            var sb = new StringBuilder();
            if (!string.IsNullOrEmpty(baslik)) sb.AppendLine(baslik);
            sb.AppendLine(string.Join(ayrac, t.Columns.Cast<DataColumn>().Select(c => Kacis(c.Caption, ayrac))));
            foreach (DataRow r in t.Rows) sb.AppendLine(string.Join(ayrac, r.ItemArray.Select(v => Kacis(Convert.ToString(v), ayrac))));
            File.WriteAllText(yol, sb.ToString(), Encoding.UTF8);
        }

        static string Kacis(string s, string ayrac) => ayrac == "," && (s.Contains(",") || s.Contains("\"")) ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;

        public static void Html(DataTable t, string yol, string baslik = null)
        {
            Func<object, string> e = o => System.Net.WebUtility.HtmlEncode(Convert.ToString(o));
            var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>" + e(baslik ?? t.TableName) + "</title></head><body>");
            if (!string.IsNullOrEmpty(baslik)) sb.Append("<h3>" + e(baslik) + "</h3>");
            sb.Append("<table border=\"1\" cellspacing=\"0\"><tr>");
            foreach (DataColumn c in t.Columns) sb.Append("<th>" + e(c.Caption) + "</th>");
            sb.Append("</tr>");
            foreach (DataRow r in t.Rows) sb.Append("<tr>" + string.Concat(r.ItemArray.Select(v => "<td>" + e(v) + "</td>")) + "</tr>");
            File.WriteAllText(yol, sb.Append("</table></body></html>").ToString(), Encoding.UTF8);
        }

        /// <summary>A minimal valid PDF: one line a row, as many A4 pages as the rows need.</summary>
        public static void Pdf(DataTable t, string yol, string baslik = null)
        {
            // The PDF holds only text lines in Courier, 60 lines a page, with no layout, styling
            // or embedded fonts, unlike DevExpress PDF export, which renders the document's
            // formatted pages.
            var satirlar = new List<string>();
            if (!string.IsNullOrEmpty(baslik)) satirlar.Add(baslik);
            satirlar.Add(string.Join(" | ", t.Columns.Cast<DataColumn>().Select(c => c.Caption)));
            foreach (DataRow r in t.Rows) satirlar.Add(string.Join(" | ", r.ItemArray.Select(v => Convert.ToString(v))));
            var sayfalar = satirlar.Select((s, i) => new { s, i }).GroupBy(x => x.i / 60).Select(g => g.Select(x => x.s).ToList()).ToList();
            if (sayfalar.Count == 0) sayfalar.Add(new List<string>());
            var nesneler = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>" };
            var kids = new List<string>();
            foreach (var sayfa in sayfalar)
            {
                var icerik = new StringBuilder("BT /F1 8 Tf 30 810 Td 11 TL\n");
                foreach (var s in sayfa) icerik.Append("(" + PdfMetin(s) + ") '\n");
                icerik.Append("ET");
                nesneler.Add("<< /Length " + Encoding.GetEncoding(1252).GetByteCount(icerik.ToString()) + " >>\nstream\n" + icerik + "\nendstream");
                nesneler.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (nesneler.Count) + " 0 R >>");
                kids.Add(nesneler.Count + " 0 R");
            }
            nesneler[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + kids.Count + " >>";
            var enc = Encoding.GetEncoding(1252);
            using (var ms = new MemoryStream())
            {
                Action<string> yaz = s => { var b = enc.GetBytes(s); ms.Write(b, 0, b.Length); };
                yaz("%PDF-1.4\n");
                var konumlar = new List<long>();
                for (int i = 0; i < nesneler.Count; i++) { konumlar.Add(ms.Position); yaz((i + 1) + " 0 obj\n" + nesneler[i] + "\nendobj\n"); }
                long xref = ms.Position;
                yaz("xref\n0 " + (nesneler.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var k in konumlar) yaz(k.ToString("D10") + " 00000 n \n");
                yaz("trailer\n<< /Size " + (nesneler.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                File.WriteAllBytes(yol, ms.ToArray());
            }
        }

        static string PdfMetin(string s)
        {
            // Turkish letters are swapped for plain Latin ones because the text is written in code
            // page 1252 with a standard Type1 font and no embedded font.
            var tr = s.Normalize(NormalizationForm.FormC).Replace("ı", "i").Replace("İ", "I").Replace("ş", "s").Replace("Ş", "S").Replace("ğ", "g").Replace("Ğ", "G");
            return tr.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        }

        /// <summary>A picture of the table as text rows (for ExportToImage).</summary>
        public static void Resim(DataTable t, string yol)
        {
            var satirlar = new[] { string.Join(" | ", t.Columns.Cast<DataColumn>().Select(c => c.Caption)) }.Concat(t.Rows.Cast<DataRow>().Select(r => string.Join(" | ", r.ItemArray))).ToList();
            using (var f = new Font(FontFamily.GenericMonospace, 9))
            using (var bmp = new Bitmap(Math.Max(200, Math.Min(4000, 8 * satirlar.Max(s => s.Length) + 20)), Math.Max(40, Math.Min(8000, 16 * satirlar.Count + 20))))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    for (int i = 0; i < satirlar.Count; i++) g.DrawString(satirlar[i], f, Brushes.Black, 10, 10 + 16 * i);
                }
                bmp.Save(yol, Path.GetExtension(yol).ToLowerInvariant() == ".jpg" ? System.Drawing.Imaging.ImageFormat.Jpeg : System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        /// <summary>Writes by the file's extension.</summary>
        public static void Dosya(DataTable t, string yol, string baslik = null)
        {
            switch (Path.GetExtension(yol).ToLowerInvariant())
            {
                // An .xls path gets the same xlsx workbook from ClosedXML, unlike DevExpress
                // ExportToXls, which writes the binary Excel 97-2003 format.
                case ".xlsx": case ".xls": Xlsx(t, yol, baslik); break;
                case ".pdf": Pdf(t, yol, baslik); break;
                // An .mht path gets a plain HTML page, unlike DevExpress ExportToMht, which writes
                // a single-file MIME web archive.
                case ".html": case ".htm": case ".mht": Html(t, yol, baslik); break;
                case ".csv": Metin(t, yol, ",", baslik); break;
                // Image files here hold only the table's text rows drawn in a monospace font,
                // unlike DevExpress ExportToImage, which renders the document as it is laid out.
                case ".png": case ".jpg": case ".bmp": Resim(t, yol); break;
                default: Metin(t, yol, "\t", baslik); break;
            }
        }
    }

    /// <summary>The plain print/preview window of the renderers: the rows in a read-only grid; Print sends them as text lines to the printer.</summary>
    internal class OnizlemeFormu : Form
    {
        readonly DataTable tablo; readonly string baslik;
        public OnizlemeFormu(DataTable t, string baslik)
        {
            tablo = t; this.baslik = baslik; Text = string.IsNullOrEmpty(baslik) ? "Baskı Önizleme" : baslik; Size = new Size(900, 600); StartPosition = FormStartPosition.CenterScreen;
            // The preview shows only the data rows in a read-only grid, unlike the DevExpress
            // ribbon preview, which shows the report's rendered pages with their bands.
            var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = t, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells };
            var arac = new ToolStrip();
            arac.Items.Add("Yazdır", null, (s, e) => Yazdir(tablo, baslik, true));
            arac.Items.Add("Kaydet", null, (s, e) => { using (var d = new SaveFileDialog { Filter = "Excel|*.xlsx|PDF|*.pdf|HTML|*.html|CSV|*.csv|Metin|*.txt" }) if (d.ShowDialog(this) == DialogResult.OK) Disari.Dosya(tablo, d.FileName, baslik); });
            Controls.Add(grid); Controls.Add(arac);
        }

        public static void Goster(DataTable t, string baslik, bool modal = false)
        {
            var f = new OnizlemeFormu(t, baslik);
            if (modal) f.ShowDialog(); else f.Show();
        }

        /// <summary>Prints the rows as text lines; with dialog, the printer dialog comes first.</summary>
        public static void Yazdir(DataTable t, string baslik, bool dialog)
        {
            // Printing here sends the caption line and one text line per row in a monospace font,
            // unlike DevExpress printing, which prints the laid-out report or control.
            var satirlar = new List<string>();
            if (!string.IsNullOrEmpty(baslik)) satirlar.Add(baslik);
            satirlar.Add(string.Join(" | ", t.Columns.Cast<DataColumn>().Select(c => c.Caption)));
            satirlar.AddRange(t.Rows.Cast<DataRow>().Select(r => string.Join(" | ", r.ItemArray)));
            using (var doc = new System.Drawing.Printing.PrintDocument { DocumentName = baslik ?? "Rapor" })
            {
                int i = 0;
                doc.PrintPage += (s, e) =>
                {
                    using (var f = new Font(FontFamily.GenericMonospace, 8))
                    {
                        float y = e.MarginBounds.Top;
                        while (i < satirlar.Count && y + f.Height < e.MarginBounds.Bottom) { e.Graphics.DrawString(satirlar[i++], f, Brushes.Black, e.MarginBounds.Left, y); y += f.Height; }
                    }
                    e.HasMorePages = i < satirlar.Count;
                };
                if (dialog) using (var pd = new PrintDialog { Document = doc }) if (pd.ShowDialog() != DialogResult.OK) return;
                doc.Print();
            }
        }
    }
}

// Stand-in for DevExpress printing/export of grids (outside library, not served): xlsx through ClosedXML, xls as SpreadsheetML, pdf/html/text/csv/rtf written plainly; print preview is a PrintPreviewDialog.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Value, Text }
    public enum XlsxExportMode { SingleFile, SingleFilePageByPage, DifferentFiles }
    public enum XlsExportMode { SingleFile, SingleFilePageByPage, DifferentFiles }
    /// <summary>Xlsx export settings; files are written with cell values (TextExportMode.Value) either way.</summary>
    public class XlsxExportOptions
    {
        /// <summary>
        /// The three arguments are dropped in this stub, while DevExpress stores them as the
        /// TextExportMode, ShowGridLines and ExportHyperlinks settings.
        /// </summary>
        public XlsxExportOptions(TextExportMode mode, bool showGridLines, bool exportHyperlinks) { }
        public XlsxExportMode ExportMode { get; set; }
    }
    public class XlsExportOptions
    {
        /// <summary>
        /// As with the xlsx options, the arguments are dropped here, unlike DevExpress, which keeps
        /// them.
        /// </summary>
        public XlsExportOptions(TextExportMode mode, bool showGridLines, bool exportHyperlinks) { }
        public XlsExportMode ExportMode { get; set; }
    }
}

namespace DevExpress.Data
{
    internal static class Export
    {
        static bool IsNum(object v) => v is decimal || v is double || v is float || v is int || v is long || v is short || v is byte;

        public static void Xlsx(string path, string[] head, object[][] rows)
        {
            using (var wb = new ClosedXML.Excel.XLWorkbook())
            {
                var ws = wb.Worksheets.Add("Sheet1");
                for (int c = 0; c < head.Length; c++) ws.Cell(1, c + 1).Value = head[c];
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < head.Length; c++)
                    {
                        var v = rows[r][c]; var cell = ws.Cell(r + 2, c + 1);
                        if (v is DateTime d) cell.Value = d; else if (IsNum(v)) cell.Value = Convert.ToDouble(v); else if (v is bool b) cell.Value = b; else cell.Value = ListHelper.Text(v);
                    }
                ws.Row(1).Style.Font.Bold = true;
                wb.SaveAs(path);
            }
        }

        /// <summary>
        /// DevExpress writes a binary Excel 97-2003 workbook for xls, while this stub writes
        /// SpreadsheetML XML text. Dates are stored in it as text in yyyy-MM-dd HH:mm:ss form.
        /// </summary>
        public static void Xls(string path, string[] head, object[][] rows)
        {
            string Cell(object v) => v is DateTime d ? "<Cell><Data ss:Type=\"String\">" + d.ToString("yyyy-MM-dd HH:mm:ss") + "</Data></Cell>"
                : IsNum(v) ? "<Cell><Data ss:Type=\"Number\">" + Convert.ToDouble(v).ToString(CultureInfo.InvariantCulture) + "</Data></Cell>"
                : "<Cell><Data ss:Type=\"String\">" + WebUtility.HtmlEncode(ListHelper.Text(v)) + "</Data></Cell>";
            var sb = new StringBuilder("<?xml version=\"1.0\"?>\n<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"><Worksheet ss:Name=\"Sheet1\"><Table>\n");
            sb.Append("<Row>").Append(string.Concat(head.Select(h => Cell(h)))).Append("</Row>\n");
            foreach (var r in rows) sb.Append("<Row>").Append(string.Concat(r.Select(Cell))).Append("</Row>\n");
            File.WriteAllText(path, sb.Append("</Table></Worksheet></Workbook>").ToString(), Encoding.UTF8);
        }

        public static void Html(string path, string[] head, string[][] rows)
        {
            var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\" cellspacing=\"0\">\n<tr>");
            foreach (var h in head) sb.Append("<th>").Append(WebUtility.HtmlEncode(h)).Append("</th>");
            sb.Append("</tr>\n");
            foreach (var r in rows) { sb.Append("<tr>"); foreach (var c in r) sb.Append("<td>").Append(WebUtility.HtmlEncode(c)).Append("</td>"); sb.Append("</tr>\n"); }
            File.WriteAllText(path, sb.Append("</table></body></html>").ToString(), Encoding.UTF8);
        }

        public static void Delimited(string path, string[] head, string[][] rows, string sep) =>
            File.WriteAllLines(path, new[] { head }.Concat(rows).Select(r => string.Join(sep, r)), Encoding.UTF8);

        public static void Rtf(string path, string[] head, string[][] rows)
        {
            string E(string s) => string.Concat(s.Select(ch => ch == '\\' || ch == '{' || ch == '}' ? "\\" + ch : ch > 127 ? "\\u" + (short)ch + "?" : ch.ToString()));
            var sb = new StringBuilder("{\\rtf1\\ansi\n");
            foreach (var r in new[] { head }.Concat(rows)) sb.Append(E(string.Join("\t", r))).Append("\\par\n");
            File.WriteAllText(path, sb.Append("}").ToString(), Encoding.ASCII);
        }

        static string Lines(string[] r) => string.Join(" | ", r);

        /// <summary>A minimal PDF: Helvetica text lines, 50 rows a page.</summary>
        public static void Pdf(string path, string[] head, string[][] rows)
        {
            // DevExpress embeds fonts, but this stub uses the built-in Helvetica. So ş becomes s,
            // ı becomes i, and any other character above 255 becomes a question mark.
            string A(string s) => new string(s.Select(c => c == 'ş' ? 's' : c == 'Ş' ? 'S' : c == 'ğ' ? 'g' : c == 'Ğ' ? 'G' : c == 'ı' ? 'i' : c == 'İ' ? 'I' : c > 255 ? '?' : c).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
            var pages = rows.Select((r, i) => new { r, i }).GroupBy(x => x.i / 50).Select(g => g.Select(x => x.r).ToList()).ToList();
            if (pages.Count == 0) pages.Add(new System.Collections.Generic.List<string[]>());
            var objs = new System.Collections.Generic.List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            var kids = new StringBuilder();
            foreach (var p in pages)
            {
                var cs = new StringBuilder("BT /F1 8 Tf 30 810 Td 11 TL\n(" + A(Lines(head)) + ") Tj T*\n");
                foreach (var r in p) cs.Append("(" + A(Lines(r)) + ") Tj T*\n");
                cs.Append("ET");
                objs.Add("<< /Length " + Encoding.GetEncoding(1252).GetByteCount(cs.ToString()) + " >>\nstream\n" + cs + "\nendstream");
                objs.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objs.Count + " 0 R >>");
                kids.Append(objs.Count + " 0 R ");
            }
            objs[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>";
            var enc = Encoding.GetEncoding(1252);
            using (var ms = new MemoryStream())
            {
                void W(string s) { var b = enc.GetBytes(s); ms.Write(b, 0, b.Length); }
                W("%PDF-1.4\n"); var offs = new long[objs.Count];
                for (int i = 0; i < objs.Count; i++) { offs[i] = ms.Position; W((i + 1) + " 0 obj\n" + objs[i] + "\nendobj\n"); }
                var x = ms.Position;
                W("xref\n0 " + (objs.Count + 1) + "\n0000000000 65535 f \n" + string.Concat(offs.Select(o => o.ToString("D10") + " 00000 n \n")));
                W("trailer\n<< /Size " + (objs.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + x + "\n%%EOF\n");
                File.WriteAllBytes(path, ms.ToArray());
            }
        }

        /// <summary>Print preview / print of the rows as text lines.</summary>
        public static void Preview(string title, string[] head, string[][] rows, bool print)
        {
            // DevExpress previews the grid as drawn, with its cells and styles. Here each row is a
            // single text line, with its values joined by " | ".
            var all = new[] { head }.Concat(rows).Select(Lines).ToList(); int at = 0;
            var doc = new PrintDocument { DocumentName = title ?? "" };
            doc.BeginPrint += (s, e) => at = 0;
            doc.PrintPage += (s, e) =>
            {
                using (var f = new Font("Arial", 8))
                {
                    float y = e.MarginBounds.Top;
                    while (at < all.Count && y < e.MarginBounds.Bottom) { e.Graphics.DrawString(all[at++], f, Brushes.Black, e.MarginBounds.Left, y); y += f.GetHeight(e.Graphics); }
                }
                e.HasMorePages = at < all.Count;
            };
            if (print) doc.Print();
            else using (var d = new PrintPreviewDialog { Document = doc }) d.ShowDialog();
        }
    }
}

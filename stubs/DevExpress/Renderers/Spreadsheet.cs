// Stand-in for DevExpress Spreadsheet / XtraSpreadsheet (outside engine, not served): custom-function contracts, a workbook of cells (values, additive formulas, formats kept as set) shown in a plain grid.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Spreadsheet
{
    public enum SpreadsheetHorizontalAlignment { General, Left, Center, Right, Fill, Justify, CenterContinuous, Distributed }
    public enum SpreadsheetVerticalAlignment { Top, Center, Bottom, Justify, Distributed }

    /// <summary>A cell's value: text, number, date or boolean.</summary>
    public class CellValue
    {
        readonly object deger;
        CellValue(object d) { deger = d; }
        public bool IsText => deger is string;
        public bool IsNumeric => deger is double;
        internal bool IsEmpty => deger == null;
        public string TextValue => deger is string s ? s : Convert.ToString(deger, CultureInfo.CurrentCulture);
        public double NumericValue => deger is double d ? d : deger is DateTime t ? t.ToOADate() : double.TryParse(Convert.ToString(deger), out var x) ? x : 0;
        public DateTime DateTimeValue => deger is DateTime t ? t : deger is double d ? DateTime.FromOADate(d) : DateTime.TryParse(Convert.ToString(deger), out var x) ? x : DateTime.MinValue;
        internal object Nesne => deger;
        internal static CellValue FromObject(object o) => o == null || o == DBNull.Value ? new CellValue(null) : o is string || o is DateTime || o is bool ? new CellValue(o) : o is IConvertible c && !(o is char) ? new CellValue(Convert.ToDouble(c, CultureInfo.InvariantCulture)) : new CellValue(o.ToString());
        public static implicit operator CellValue(string v) => new CellValue(v);
        public static implicit operator CellValue(double v) => new CellValue(v);
        public static implicit operator CellValue(DateTime v) => new CellValue(v);
        public static implicit operator CellValue(bool v) => new CellValue(v);
        public override string ToString() => TextValue;
    }

    public class SpreadsheetFont { public string Name { get; set; } public double Size { get; set; } public Color Color { get; set; } public bool Bold { get; set; } }
    public class Alignment { public SpreadsheetHorizontalAlignment Horizontal { get; set; } public SpreadsheetVerticalAlignment Vertical { get; set; } public bool WrapText { get; set; } }

    /// <summary>A block of cells (A1-style reference); formatting set on it is kept.</summary>
    public class CellRange
    {
        internal readonly Worksheet Sayfa; internal readonly int Satir1, Kolon1, Satir2, Kolon2;
        internal CellRange(Worksheet s, int r1, int c1, int r2, int c2) { Sayfa = s; Satir1 = r1; Kolon1 = c1; Satir2 = r2; Kolon2 = c2; }
        public SpreadsheetFont Font { get; } = new SpreadsheetFont();
        public Alignment Alignment { get; } = new Alignment();
        public string NumberFormat { get; set; }
        public double ColumnWidth { get; set; }
        /// <summary>
        /// Does nothing in this stub; in DevExpress Spreadsheet, AutoFitRows changes each row's
        /// height to fit what its cells hold.
        /// </summary>
        public void AutoFitRows() { }
        public CellValue Value { get => Sayfa.Hucre(Satir1, Kolon1).Value; set { for (int r = Satir1; r <= Satir2; r++) for (int c = Kolon1; c <= Kolon2; c++) Sayfa.Hucre(r, c).Value = value; } }
        /// <summary>
        /// Setting a formula on a range here fills only its top-left cell, whereas DevExpress puts
        /// the formula into every cell of the range.
        /// </summary>
        public string Formula { get => Sayfa.Hucre(Satir1, Kolon1).Formula; set => Sayfa.Hucre(Satir1, Kolon1).Formula = value; }
        public CellRange this[string reference] => Sayfa.Aralik(reference);
    }

    public class Cell : CellRange
    {
        CellValue deger = CellValue.FromObject(null); string formul;
        internal Cell(Worksheet s, int r, int c) : base(s, r, c, r, c) { }
        public new CellValue Value { get => formul == null ? deger : Sayfa.Hesapla(this, new HashSet<Cell>()); set { deger = value ?? CellValue.FromObject(null); formul = null; } }
        public new string Formula { get => formul; set => formul = value; }
        internal CellValue HamDeger => deger;
    }

    public class Column : CellRange { internal Column(Worksheet s, int c) : base(s, 0, c, 1048575, c) { } public double Width { get; set; } }
    public class ColumnCollection { readonly Worksheet s; internal ColumnCollection(Worksheet s) { this.s = s; } public Column this[string heading] => s.Kolon(Worksheet.KolonNo(heading)); public Column this[int index] => s.Kolon(index); }

    public class Worksheet
    {
        readonly Dictionary<long, Cell> hucreler = new Dictionary<long, Cell>(); readonly Dictionary<int, Column> kolonlar = new Dictionary<int, Column>();
        internal Calisma Kitap;
        internal Worksheet(string ad) { Name = ad; Cells = new CellRange(this, 0, 0, 1048575, 16383); Columns = new ColumnCollection(this); }
        public string Name { get; set; }
        public CellRange Cells { get; }
        public ColumnCollection Columns { get; }
        /// <summary>
        /// Charts added here are only kept in the list and are never drawn, unlike the DevExpress
        /// control, which renders them on the sheet.
        /// </summary>
        public DevExpress.Spreadsheet.Charts.ChartCollection Charts { get; } = new DevExpress.Spreadsheet.Charts.ChartCollection();
        public CellRange Range => Cells;
        public CellRange this[string reference] => Aralik(reference);

        internal Cell Hucre(int r, int c) { long k = (long)r << 20 | (uint)c; if (!hucreler.TryGetValue(k, out var h)) hucreler[k] = h = new Cell(this, r, c); return h; }
        internal Column Kolon(int c) { if (!kolonlar.TryGetValue(c, out var k)) kolonlar[c] = k = new Column(this, c); return k; }
        internal IEnumerable<Cell> DoluHucreler => hucreler.Values.Where(h => h.Formula != null || !h.HamDeger.IsEmpty);

        internal static int KolonNo(string harf) { int n = 0; foreach (var ch in harf.ToUpperInvariant()) n = n * 26 + (ch - 'A' + 1); return n - 1; }
        internal static string KolonAdi(int c) { var s = ""; for (c++; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s; return s; }
        static (int r, int c) Adres(string a) { var m = Regex.Match(a.Trim().Replace("$", ""), @"^([A-Za-z]+)(\d+)$"); return (int.Parse(m.Groups[2].Value) - 1, KolonNo(m.Groups[1].Value)); }

        internal CellRange Aralik(string reference)
        {
            var p = reference.Split(':');
            var (r1, c1) = Adres(p[0]);
            if (p.Length == 1) return Hucre(r1, c1);
            var (r2, c2) = Adres(p[1]);
            return new CellRange(this, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
        }

        /// <summary>Puts the table at (firstRow, firstColumn), with its column names first when asked.</summary>
        public void Import(DataTable source, bool addHeader, int firstRowIndex, int firstColumnIndex)
        {
            int r = firstRowIndex;
            if (addHeader) { for (int c = 0; c < source.Columns.Count; c++) Hucre(r, firstColumnIndex + c).Value = source.Columns[c].ColumnName; r++; }
            foreach (DataRow row in source.Rows) { for (int c = 0; c < source.Columns.Count; c++) Hucre(r, firstColumnIndex + c).Value = CellValue.FromObject(row[c]); r++; }
        }

        /// <summary>Formulas of cell references and numbers joined by + and - (what the code writes), or a call of a registered custom function.</summary>
        internal CellValue Hesapla(Cell h, HashSet<Cell> yol)
        {
            if (!yol.Add(h)) return "#REF!";
            var fm = Regex.Match(h.Formula.TrimStart('='), @"^\s*(\w+)\s*\((.*)\)\s*$");
            var f = fm.Success ? Kitap?.CustomFunctions.Find(x => string.Equals(x.Name, fm.Groups[1].Value, StringComparison.OrdinalIgnoreCase)) : null;
            if (f != null)
            {
                var arglar = new List<DevExpress.Spreadsheet.Functions.ParameterValue>();
                foreach (Match a in Regex.Matches(fm.Groups[2].Value, @"""([^""]*)""|([A-Za-z]+\d+:[A-Za-z]+\d+)|([A-Za-z]+\d+)|(-?\d+(?:[.,]\d+)?)"))
                    arglar.Add(a.Groups[1].Success ? a.Groups[1].Value : a.Groups[2].Success ? DevExpress.Spreadsheet.Functions.ParameterValue.Aralik(Aralik(a.Groups[2].Value))
                        : a.Groups[3].Success ? (DevExpress.Spreadsheet.Functions.ParameterValue)(((Cell)Aralik(a.Groups[3].Value)).Formula != null ? Hesapla((Cell)Aralik(a.Groups[3].Value), yol) : ((Cell)Aralik(a.Groups[3].Value)).HamDeger)
                        : double.Parse(a.Groups[4].Value.Replace(',', '.'), CultureInfo.InvariantCulture));
                DevExpress.Spreadsheet.Functions.ParameterValue sonuc;
                try { sonuc = f.Evaluate(arglar, new DevExpress.Spreadsheet.Functions.EvaluationContext()); } catch { sonuc = "#VALUE!"; }
                yol.Remove(h);
                return sonuc.IsNumeric ? (CellValue)sonuc.NumericValue : sonuc.TextValue;
            }
            double toplam = 0;
            // Only signed numbers and cell references are summed, so any other operator or
            // built-in function is dropped: "=A1*2" with A1 holding 5 gives 5 + 2 = 7 here, where
            // the real engine gives 10 and also evaluates functions such as SUM.
            foreach (Match m in Regex.Matches(h.Formula.TrimStart('='), @"([+-]?)\s*([A-Za-z]+\d+|\d+(?:[.,]\d+)?)"))
            {
                var t = m.Groups[2].Value;
                double v = char.IsLetter(t[0]) ? (Aralik(t) is Cell c && c.Formula != null ? Hesapla(c, yol).NumericValue : ((Cell)Aralik(t)).HamDeger.NumericValue) : double.Parse(t.Replace(',', '.'), CultureInfo.InvariantCulture);
                toplam += m.Groups[1].Value == "-" ? -v : v;
            }
            yol.Remove(h);
            return toplam;
        }

        internal DataTable Tablo()
        {
            var dolu = DoluHucreler.ToList(); var t = new DataTable(Name);
            // One empty row and column past the filled cells, to type into.
            int sonKolon = dolu.Count == 0 ? 0 : dolu.Max(h => h.Kolon1) + 1, sonSatir = dolu.Count == 0 ? 0 : dolu.Max(h => h.Satir1) + 1;
            for (int c = 0; c <= sonKolon; c++) t.Columns.Add(KolonAdi(c));
            for (int r = 0; r <= sonSatir; r++) t.Rows.Add(new object[sonKolon + 1]);
            // Only two kinds of NumberFormat take effect here: a code holding "0" and "." shows
            // N2, one holding "0" alone shows N0, and any other shows plain text. DevExpress
            // applies the full Excel format code, and fonts, alignment and widths set on ranges
            // are not shown here at all.
            foreach (var h in dolu) { var v = h.Value; var nf = Kolon(h.Kolon1).NumberFormat; t.Rows[h.Satir1][h.Kolon1] = v.IsNumeric && !string.IsNullOrEmpty(nf) && nf.Contains("0") ? v.NumericValue.ToString(nf.Contains(".") ? "N2" : "N0") : v.TextValue; }
            return t;
        }
    }

    public class WorksheetCollection : List<Worksheet>
    {
        public Worksheet this[string name] => Find(w => w.Name == name);
        internal Calisma Kitap;
        internal Worksheet Add(string name) { var w = new Worksheet(name) { Kitap = Kitap }; Add(w); return w; }
        /// <summary>A workbook keeps at least one worksheet: removing the last one is refused.</summary>
        public new void RemoveAt(int index) { if (Count == 1) throw new InvalidOperationException("The workbook must keep at least one worksheet."); base.RemoveAt(index); }
    }

    public interface IWorkbook
    {
        WorksheetCollection Worksheets { get; }
        object MailMergeDataSource { get; set; }
        string MailMergeDataMember { get; set; }
        CustomFunctionCollection CustomFunctions { get; }
    }

    public class CustomFunctionCollection : List<DevExpress.Spreadsheet.Functions.ICustomFunction>
    {
        public bool Contains(string name) => Exists(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    internal class Calisma : IWorkbook
    {
        internal Calisma() { Worksheets.Kitap = this; Worksheets.Add("Sheet1"); }
        public CustomFunctionCollection CustomFunctions { get; } = new CustomFunctionCollection();
        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();
        public object MailMergeDataSource { get; set; }
        public string MailMergeDataMember { get; set; }
    }
}

namespace DevExpress.Spreadsheet.Charts
{
    public enum ChartType { ColumnClustered, ColumnStacked, BarClustered, Line, Pie, Area }
    public class ChartTitle { public bool Visible { get; set; } public string Text { get; private set; } public void SetValue(string value) { Text = value; } }
    public class Legend { public bool Visible { get; set; } = true; }
    public class ChartView { public bool VaryColors { get; set; } }
    public class Chart
    {
        internal Chart(ChartType t, CellRange veri) { ChartType = t; Veri = veri; }
        public ChartType ChartType { get; }
        internal CellRange Veri;
        public CellRange TopLeftCell { get; set; }
        public CellRange BottomRightCell { get; set; }
        public ChartTitle Title { get; } = new ChartTitle();
        public Legend Legend { get; } = new Legend();
        public List<ChartView> Views { get; } = new List<ChartView> { new ChartView() };
    }
    public class ChartCollection : List<Chart> { public Chart Add(ChartType type, CellRange range) { var c = new Chart(type, range); Add(c); return c; } }
}

namespace DevExpress.Spreadsheet.Functions
{
    public enum ParameterType { Any, Value, Reference, Array }
    public enum ParameterAttributes { Required, Optional, OptionalUnlimited }

    public class ParameterInfo
    {
        public ParameterInfo(ParameterType type, ParameterAttributes attributes) { Type = type; Attributes = attributes; }
        internal ParameterType Type { get; }
        internal ParameterAttributes Attributes { get; }
    }

    /// <summary>A function argument or result: a value or a cell range.</summary>
    public class ParameterValue
    {
        readonly CellValue deger; readonly CellRange aralik;
        ParameterValue(CellValue d, CellRange a) { deger = d; aralik = a; }
        public bool IsRange => aralik != null;
        public bool IsText => !IsRange && deger.IsText;
        public bool IsNumeric => !IsRange && deger.IsNumeric;
        public string TextValue => deger?.TextValue;
        public double NumericValue => deger?.NumericValue ?? 0;
        public DateTime DateTimeValue => deger?.DateTimeValue ?? DateTime.MinValue;
        public CellRange RangeValue => aralik;
        internal static ParameterValue Aralik(CellRange a) => new ParameterValue(null, a);
        public override string ToString() => IsRange ? "" : TextValue;
        public static implicit operator ParameterValue(double v) => new ParameterValue(v, null);
        public static implicit operator ParameterValue(string v) => new ParameterValue(v, null);
        public static implicit operator ParameterValue(DateTime v) => new ParameterValue(v, null);
        public static implicit operator ParameterValue(bool v) => new ParameterValue(v, null);
        public static implicit operator ParameterValue(CellValue v) => new ParameterValue(v, null);
    }

    public class EvaluationContext { }

    public interface IFunction
    {
        string Name { get; }
        ParameterInfo[] Parameters { get; }
        ParameterType ReturnType { get; }
        bool Volatile { get; }
        ParameterValue Evaluate(IList<ParameterValue> parameters, EvaluationContext context);
        string GetName(CultureInfo culture);
    }
    public interface ICustomFunction : IFunction { }
}

namespace DevExpress.XtraSpreadsheet
{
    /// <summary>Shows the first worksheet's cells in a plain grid; what the user types in it goes into the cell (a value, or a formula when it starts with =).</summary>
    public class SpreadsheetControl : UserControl, System.ComponentModel.ISupportInitialize
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
        readonly DevExpress.Spreadsheet.IWorkbook belge = new DevExpress.Spreadsheet.Calisma(); readonly DevExpress.Renderers.Bosta yenileme;
        object onceki; bool duzenleniyor;
        public SpreadsheetControl()
        {
            Controls.Add(grid); yenileme = new DevExpress.Renderers.Bosta(Yenile);
            grid.CellBeginEdit += (s, e) => { duzenleniyor = true; onceki = grid[e.ColumnIndex, e.RowIndex].Value; };
            grid.CellEndEdit += (s, e) => { if (duzenleniyor) { duzenleniyor = false; Yaz(e.RowIndex, e.ColumnIndex); } };
        }
        /// <summary>The workbook; the grid shows its first sheet again once the code that used it is done.</summary>
        public DevExpress.Spreadsheet.IWorkbook Document { get { yenileme.Planla(); return belge; } }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); Yenile(); }
        void Yenile()
        {
            if (IsDisposed || belge.Worksheets.Count == 0) return;
            var yer = grid.CurrentCellAddress;
            // Only the first worksheet is shown, with no sheet tabs, unlike the DevExpress
            // SpreadsheetControl, which shows the active worksheet and lets the user switch
            // between sheets.
            grid.DataSource = belge.Worksheets[0].Tablo();
            if (yer.Y >= 0 && yer.Y < grid.RowCount && yer.X >= 0 && yer.X < grid.ColumnCount) grid.CurrentCell = grid[yer.X, yer.Y];
        }

        void Yaz(int satir, int kolon)
        {
            object yeni = grid[kolon, satir].Value;
            if (Equals(yeni, onceki)) return;
            var h = belge.Worksheets[0].Hucre(satir, kolon); string y = Convert.ToString(yeni);
            if (y.StartsWith("=")) h.Formula = y;
            else h.Value = y == "" ? DevExpress.Spreadsheet.CellValue.FromObject(null) : double.TryParse(y, NumberStyles.Any, CultureInfo.CurrentCulture, out var d) ? d : (DevExpress.Spreadsheet.CellValue)y;
            BeginInvoke((Action)Yenile);
        }
    }
}

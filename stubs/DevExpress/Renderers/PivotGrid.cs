// Stand-in for DevExpress XtraPivotGrid (outside renderer, not served): groups its DataSource rows by the row/column fields, summarises the data fields and lists the result in a plain grid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data.PivotGrid;
using DevExpress.Renderers;
using DevExpress.Utils;

namespace DevExpress.Data.PivotGrid
{
    public enum PivotSummaryType { Count, Sum, Min, Max, Average, StdDev, StdDevp, Var, Varp, Custom }
}

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }

    public class PivotGridField : Component
    {
        string fieldName, caption; PivotArea area; int areaIndex = -1; PivotSummaryType summaryType = PivotSummaryType.Sum; bool visible = true;
        internal PivotGridControl Owner;
        public PivotGridField() { }
        public PivotGridField(string fieldName, PivotArea area) { this.fieldName = fieldName; this.area = area; }
        void Degisti() => Owner?.Gecersiz();
        public string FieldName { get => fieldName; set { fieldName = value; Degisti(); } }
        public string Caption { get => string.IsNullOrEmpty(caption) ? fieldName : caption; set { caption = value; Degisti(); } }
        public string Name { get; set; }
        public PivotArea Area { get => area; set { area = value; Degisti(); } }
        public int AreaIndex { get => areaIndex; set { areaIndex = value; Degisti(); } }
        public PivotSummaryType SummaryType { get => summaryType; set { summaryType = value; Degisti(); } }
        public bool Visible { get => visible; set { visible = value; Degisti(); } }
        /// <summary>
        /// Width is stored and written to layouts but never applied to the grid's columns, while
        /// the library sizes the field's header and cells by it.
        /// </summary>
        public int Width { get; set; } = 100;
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        public FormatInfo CellFormat { get; } = new FormatInfo();
        public FormatInfo ValueFormat { get; } = new FormatInfo();
        public override string ToString() => Caption;

        internal string Bicimle(object v) => CellFormat.GetDisplayText(v);
    }

    public class PivotGridFieldCollection : Collection<PivotGridField>
    {
        readonly PivotGridControl owner;
        internal PivotGridFieldCollection(PivotGridControl owner) { this.owner = owner; }
        public PivotGridField this[string name] => this.FirstOrDefault(f => f.FieldName == name) ?? this.FirstOrDefault(f => f.Name == name) ?? this.FirstOrDefault(f => f.Caption == name);
        public PivotGridField Add(string fieldName, PivotArea area) { var f = new PivotGridField(fieldName, area); Add(f); return f; }
        public void AddRange(PivotGridField[] fields) { foreach (var f in fields) Add(f); }
        protected override void InsertItem(int index, PivotGridField item) { item.Owner = owner; base.InsertItem(index, item); owner.Gecersiz(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); owner.Gecersiz(); }
        protected override void ClearItems() { foreach (var f in this) f.Owner = null; base.ClearItems(); owner.Gecersiz(); }
    }

    /// <summary>The source rows behind one result row.</summary>
    public class PivotDrillDownDataSource : IList
    {
        readonly List<PivotDrillDownDataRow> satirlar;
        internal PivotDrillDownDataSource(IEnumerable<object> kaynak) { satirlar = kaynak.Select((r, i) => new PivotDrillDownDataRow(r, i)).ToList(); }
        public int RowCount => satirlar.Count;
        public PivotDrillDownDataRow this[int index] => satirlar[index];
        object IList.this[int index] { get => satirlar[index]; set => throw new NotSupportedException(); }
        public int Count => satirlar.Count;
        public IEnumerator GetEnumerator() => satirlar.GetEnumerator();
        bool IList.IsReadOnly => true; bool IList.IsFixedSize => true; object ICollection.SyncRoot => this; bool ICollection.IsSynchronized => false;
        int IList.Add(object value) => throw new NotSupportedException(); void IList.Clear() => throw new NotSupportedException();
        bool IList.Contains(object value) => satirlar.Contains(value); int IList.IndexOf(object value) => satirlar.IndexOf(value as PivotDrillDownDataRow);
        void IList.Insert(int index, object value) => throw new NotSupportedException(); void IList.Remove(object value) => throw new NotSupportedException();
        void IList.RemoveAt(int index) => throw new NotSupportedException(); void ICollection.CopyTo(Array array, int index) => ((ICollection)satirlar).CopyTo(array, index);
    }

    public class PivotDrillDownDataRow
    {
        readonly object satir;
        internal PivotDrillDownDataRow(object satir, int index) { this.satir = satir; Index = index; }
        public int Index { get; }
        public object this[string fieldName] => VeriOkuyucu.Deger(satir, fieldName);
        public object this[PivotGridField field] => VeriOkuyucu.Deger(satir, field.FieldName);
    }

    public class PivotCellDisplayTextEventArgs : EventArgs
    {
        readonly PivotGridControl.Hucre hucre;
        internal PivotCellDisplayTextEventArgs(PivotGridControl.Hucre h, PivotGridField dataField, object value, string text) { hucre = h; DataField = dataField; Value = value; DisplayText = text; }
        public PivotGridField DataField { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        /// <summary>A row/column field's value of this cell, or a data field's summary in it.</summary>
        public object GetFieldValue(PivotGridField field) => field == null ? null : hucre.Deger(field);
    }
    public delegate void PivotCellDisplayTextEventHandler(object sender, PivotCellDisplayTextEventArgs e);

    public class PivotGridCustomSummaryEventArgs : EventArgs
    {
        readonly IEnumerable<object> satirlar;
        internal PivotGridCustomSummaryEventArgs(PivotGridField f, IEnumerable<object> satirlar) { DataField = f; this.satirlar = satirlar; }
        public PivotGridField DataField { get; }
        public string FieldName => DataField.FieldName;
        public object CustomValue { get; set; }
        public PivotDrillDownDataSource CreateDrillDownDataSource() => new PivotDrillDownDataSource(satirlar);
    }
    public delegate void PivotGridCustomSummaryEventHandler(object sender, PivotGridCustomSummaryEventArgs e);

    public class PivotGridOptionsLayout
    {
        public bool AddNewGroups { get; set; }
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreDataSettings { get; set; }
        public bool StoreVisualOptions { get; set; }
        public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout();
        public class OptionsColumnLayout { public bool AddNewColumns { get; set; } public bool RemoveOldColumns { get; set; } public bool StoreAllOptions { get; set; } public bool StoreAppearance { get; set; } public bool StoreLayout { get; set; } }
    }

    public class PivotGridCells
    {
        readonly PivotGridControl owner;
        internal PivotGridCells(PivotGridControl o) { owner = o; }
        /// <summary>
        /// This counts the data fields and the result rows, total row included. The library counts
        /// its cross-tab cell columns and rows, which depend on the column and row field values and
        /// on totals.
        /// </summary>
        public int ColumnCount => owner.VeriAlanlari().Count;
        public int RowCount => owner.Sonuc.Rows.Count;
        public PivotGridMultiSelection MultiSelection { get; } = new PivotGridMultiSelection();
    }
    public class PivotGridMultiSelection
    {
        internal Point[] SeciliHucreler = new Point[0];
        /// <summary>
        /// The points are only stored and the grid's selection does not change, unlike the library,
        /// which selects those cells.
        /// </summary>
        public void SetSelection(Point[] cells) { SeciliHucreler = cells ?? new Point[0]; }
    }

    /// <summary>Pivot grid: result rows = groups of the row+column fields (with a grand total row), columns = those fields and the data fields' summaries.</summary>
    public class PivotGridControl : UserControl, ISupportInitialize, ITabloVeren
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoGenerateColumns = true, SelectionMode = DataGridViewSelectionMode.CellSelect };
        object dataSource; bool baslatiliyor, kirli = true; readonly Bosta yenileme; DataTable sonuc = new DataTable("Pivot"); List<Hucre> hucreler = new List<Hucre>();

        public PivotGridControl()
        {
            Fields = new PivotGridFieldCollection(this); Cells = new PivotGridCells(this); yenileme = new Bosta(Yenile);
            Controls.Add(grid);
            grid.CellFormatting += (s, e) => { if (e.RowIndex >= 0 && e.RowIndex < hucreler.Count && e.ColumnIndex >= 0) { e.Value = HucreMetni(e.RowIndex, grid.Columns[e.ColumnIndex].DataPropertyName); e.FormattingApplied = true; } };
        }

        public PivotGridFieldCollection Fields { get; }
        public PivotGridCells Cells { get; }
        public object DataSource { get => dataSource; set { dataSource = value; Gecersiz(); } }
        public string DataMember { get; set; }
        public event PivotCellDisplayTextEventHandler CustomCellDisplayText;
        public event PivotGridCustomSummaryEventHandler CustomSummary;

        public void BeginInit() { baslatiliyor = true; }
        public void EndInit() { baslatiliyor = false; Gecersiz(); }

        internal void Gecersiz()
        {
            kirli = true;
            if (!baslatiliyor) yenileme.Planla();
        }

        internal List<PivotGridField> VeriAlanlari() => Alan(PivotArea.DataArea);
        List<PivotGridField> Alan(PivotArea a) => Fields.Where(f => f.Visible && f.Area == a && !string.IsNullOrEmpty(f.FieldName)).Select((f, i) => new { f, i }).OrderBy(x => x.f.AreaIndex < 0 ? int.MaxValue : x.f.AreaIndex).ThenBy(x => x.i).Select(x => x.f).ToList();

        internal DataTable Sonuc { get { if (kirli) Hesapla(); return sonuc; } }

        /// <summary>One result row: its key values and its source rows.</summary>
        internal class Hucre
        {
            internal PivotGridControl Sahip; internal bool Toplam; internal Dictionary<PivotGridField, object> Anahtar = new Dictionary<PivotGridField, object>(); internal List<object> Satirlar; internal Dictionary<PivotGridField, object> Ozet = new Dictionary<PivotGridField, object>();
            internal object Deger(PivotGridField f) => Anahtar.TryGetValue(f, out var v) ? v : Ozet.TryGetValue(f, out v) ? v : Sahip.Ozetle(f, Satirlar);
        }

        void Hesapla()
        {
            kirli = false;
            var satirlar = VeriOkuyucu.Liste(dataSource, DataMember).Cast<object>().ToList();
            // FilterArea fields are never read here, while in the library their filter values
            // decide which source rows are summarised.
            var anahtarlar = Alan(PivotArea.RowArea).Concat(Alan(PivotArea.ColumnArea)).ToList();
            var veri = VeriAlanlari();
            var t = new DataTable("Pivot"); hucreler = new List<Hucre>();
            if (anahtarlar.Count == 0 && veri.Count == 0)
            {
                t = VeriOkuyucu.Tablo(dataSource, DataMember).Copy();
                foreach (DataRow r in t.Rows) hucreler.Add(new Hucre { Sahip = this, Satirlar = new List<object> { r } });
                sonuc = t; return;
            }
            var kolonlar = anahtarlar.Concat(veri).ToList();
            for (int i = 0; i < kolonlar.Count; i++) t.Columns.Add("c" + i, typeof(object)).Caption = kolonlar[i].Caption;
            var gruplar = satirlar.GroupBy(r => string.Join("\u0001", anahtarlar.Select(f => Convert.ToString(VeriOkuyucu.Deger(r, f.FieldName)))))
                .Select(g => g.ToList()).ToList();
            IEnumerable<List<object>> sirali = gruplar;
            // Groups are always sorted ascending by each key field in turn. The library's fields
            // can also sort descending or by a summary.
            for (int k = anahtarlar.Count - 1; k >= 0; k--) { var f = anahtarlar[k]; sirali = sirali.OrderBy(g => VeriOkuyucu.Deger(g[0], f.FieldName), Karsilastirici.Ornek); }
            var liste = sirali.ToList();
            // A null group stands for the single grand total row over all source rows. The library
            // also adds subtotal rows per outer row-field value and total columns, which are not
            // produced here.
            if (anahtarlar.Count > 0) liste.Add(null);
            foreach (var g in liste)
            {
                var h = new Hucre { Sahip = this, Satirlar = g ?? satirlar, Toplam = g == null };
                foreach (var f in anahtarlar) h.Anahtar[f] = g == null ? (f == anahtarlar[0] ? "Genel Toplam" : null) : VeriOkuyucu.Deger(g[0], f.FieldName);
                foreach (var f in veri) h.Ozet[f] = Ozetle(f, h.Satirlar);
                hucreler.Add(h);
                t.Rows.Add(kolonlar.Select(f => h.Deger(f) ?? DBNull.Value).ToArray());
            }
            sonuc = t;
        }

        internal object Ozetle(PivotGridField f, List<object> satirlar)
        {
            if (f.SummaryType == PivotSummaryType.Custom)
            {
                var e = new PivotGridCustomSummaryEventArgs(f, satirlar);
                CustomSummary?.Invoke(this, e);
                return e.CustomValue;
            }
            var degerler = satirlar.Select(r => VeriOkuyucu.Deger(r, f.FieldName)).Where(v => v != null && v != DBNull.Value).ToList();
            if (f.SummaryType == PivotSummaryType.Count) return degerler.Count;
            if (f.SummaryType == PivotSummaryType.Min || f.SummaryType == PivotSummaryType.Max)
            {
                if (degerler.Count == 0) return null;
                var s = degerler.OrderBy(v => v, Karsilastirici.Ornek);
                return f.SummaryType == PivotSummaryType.Min ? s.First() : s.Last();
            }
            if (degerler.Count > 0 && !degerler.All(v => v is IConvertible && !(v is string) && !(v is DateTime))) return degerler.Count;
            var d = degerler.Select(v => Convert.ToDecimal(v)).ToList();
            switch (f.SummaryType)
            {
                case PivotSummaryType.Average: return d.Count == 0 ? (object)null : d.Average();
                case PivotSummaryType.StdDev: case PivotSummaryType.StdDevp: case PivotSummaryType.Var: case PivotSummaryType.Varp:
                    int n = d.Count - (f.SummaryType == PivotSummaryType.StdDev || f.SummaryType == PivotSummaryType.Var ? 1 : 0);
                    if (n <= 0) return null;
                    var ort = d.Average(); var varyans = (double)d.Sum(x => (x - ort) * (x - ort)) / n;
                    return f.SummaryType == PivotSummaryType.Var || f.SummaryType == PivotSummaryType.Varp ? varyans : Math.Sqrt(varyans);
                default: return d.Sum();
            }
        }

        string HucreMetni(int satir, string kolon)
        {
            var h = hucreler[satir];
            var anahtarlar = Alan(PivotArea.RowArea).Concat(Alan(PivotArea.ColumnArea)).ToList();
            var kolonlar = anahtarlar.Concat(VeriAlanlari()).ToList();
            int i = kolon != null && kolon.StartsWith("c") && int.TryParse(kolon.Substring(1), out var n) ? n : -1;
            if (i < 0 || i >= kolonlar.Count) return Convert.ToString(sonuc.Rows[satir][kolon ?? ""]);
            var f = kolonlar[i]; var v = h.Deger(f);
            // CellFormat formats row and column field values as well as data cells, and
            // ValueFormat is never used. The library formats field values with ValueFormat.
            if (f.Area != PivotArea.DataArea) return f.Bicimle(v);
            var e = new PivotCellDisplayTextEventArgs(h, f, v, f.Bicimle(v));
            CustomCellDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        void Yenile()
        {
            if (IsDisposed) return;
            if (kirli) Hesapla();
            grid.DataSource = null; grid.DataSource = sonuc;
            foreach (DataGridViewColumn c in grid.Columns) { var dc = sonuc.Columns[c.DataPropertyName]; if (dc != null) c.HeaderText = dc.Caption; }
        }

        /// <summary>The result with display texts (what the grid shows).</summary>
        DataTable ITabloVeren.GorunenTablo() => GorunenTablo();
        internal DataTable GorunenTablo()
        {
            var s = Sonuc; var t = new DataTable(Name);
            foreach (DataColumn c in s.Columns) t.Columns.Add(c.Caption, typeof(string));
            for (int r = 0; r < s.Rows.Count; r++) t.Rows.Add(s.Columns.Cast<DataColumn>().Select(c => (object)HucreMetni(r, c.ColumnName)).ToArray());
            return t;
        }
        DataTable DegerTablosu() { var s = Sonuc.Copy(); foreach (DataColumn c in s.Columns) c.ColumnName = "\u0001" + c.Ordinal; foreach (DataColumn c in s.Columns) { var a = c.Caption; for (int i = 2; s.Columns.Contains(a); i++) a = c.Caption + i; c.ColumnName = a; } return s; }

        /// <summary>Writes the fields' layout (name, field, caption, area, order, summary, width, format) as XML.</summary>
        public void SaveLayoutToStream(Stream stream, PivotGridOptionsLayout options)
        {
            // The options argument is ignored and the XML is a plain list of fields, not the
            // library's layout format.
            new XElement("PivotGrid", Fields.Select(f => new XElement("Field", new XAttribute("Name", f.Name ?? ""), new XAttribute("FieldName", f.FieldName ?? ""), new XAttribute("Caption", f.Caption ?? ""),
                new XAttribute("Area", f.Area), new XAttribute("AreaIndex", f.AreaIndex), new XAttribute("Visible", f.Visible), new XAttribute("SummaryType", f.SummaryType), new XAttribute("Width", f.Width),
                new XAttribute("FormatType", f.CellFormat.FormatType), new XAttribute("FormatString", f.CellFormat.FormatString ?? "")))).Save(stream);
            stream.Flush();
        }

        /// <summary>Reads back what SaveLayoutToStream wrote; fields missing here are added or fields absent from the layout removed as the options say.</summary>
        public void RestoreLayoutFromStream(Stream stream, PivotGridOptionsLayout options)
        {
            // Of the options, only Columns.AddNewColumns and Columns.RemoveOldColumns are read,
            // and the Store flags have no effect. In the library those flags choose what the
            // layout restores.
            var kok = XElement.Load(stream); var gorulen = new List<PivotGridField>();
            baslatiliyor = true;
            foreach (var x in kok.Elements("Field"))
            {
                string ad = (string)x.Attribute("Name"), alan = (string)x.Attribute("FieldName");
                var f = Fields.FirstOrDefault(p => !string.IsNullOrEmpty(ad) && p.Name == ad) ?? Fields.FirstOrDefault(p => p.FieldName == alan && !gorulen.Contains(p));
                if (f == null) { if (!options.Columns.AddNewColumns) continue; Fields.Add(f = new PivotGridField { Name = ad, FieldName = alan }); }
                f.Caption = (string)x.Attribute("Caption"); f.Area = (PivotArea)Enum.Parse(typeof(PivotArea), (string)x.Attribute("Area"));
                f.AreaIndex = (int)x.Attribute("AreaIndex"); f.Visible = (bool)x.Attribute("Visible"); f.Width = (int)x.Attribute("Width");
                f.SummaryType = (PivotSummaryType)Enum.Parse(typeof(PivotSummaryType), (string)x.Attribute("SummaryType"));
                f.CellFormat.FormatType = (FormatType)Enum.Parse(typeof(FormatType), (string)x.Attribute("FormatType")); f.CellFormat.FormatString = (string)x.Attribute("FormatString");
                gorulen.Add(f);
            }
            if (options.Columns.RemoveOldColumns) foreach (var f in Fields.Except(gorulen).ToList()) Fields.Remove(f);
            EndInit();
        }

        public void ShowCustomization()
        {
            // This is a modal dialog that edits only each field's area and applies the changes
            // unless it is cancelled. The library's customization form is a non-modal field list
            // with drag and drop.
            using (var f = new Form { Text = "Alan Listesi", Size = new Size(420, 500), StartPosition = FormStartPosition.CenterParent })
            {
                var g = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
                g.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Alan", ReadOnly = true });
                var alanKolonu = new DataGridViewComboBoxColumn { HeaderText = "Bölge", DataSource = Enum.GetNames(typeof(PivotArea)) };
                g.Columns.Add(alanKolonu);
                var liste = Fields.ToList();
                f.Load += (s, e) => { foreach (var x in liste) g.Rows.Add(x.Caption, x.Area.ToString()); };
                f.Controls.Add(g);
                if (f.ShowDialog(FindForm()) != DialogResult.Cancel)
                    for (int i = 0; i < liste.Count && i < g.Rows.Count; i++) liste[i].Area = (PivotArea)Enum.Parse(typeof(PivotArea), Convert.ToString(g.Rows[i].Cells[1].Value));
            }
        }

        public void ShowRibbonPrintPreview() => OnizlemeFormu.Goster(GorunenTablo(), Name);
        public void Print() => OnizlemeFormu.Yazdir(GorunenTablo(), Name, false);
        public void ExportToXlsx(string filePath) => Disari.Xlsx(DegerTablosu(), filePath);
        /// <summary>
        /// This writes the same xlsx output as ExportToXlsx, whereas the library's ExportToXls
        /// writes the older binary XLS format.
        /// </summary>
        public void ExportToXls(string filePath) => Disari.Xlsx(DegerTablosu(), filePath);
        public void ExportToPdf(string filePath) => Disari.Pdf(GorunenTablo(), filePath);
        public void ExportToHtml(string filePath) => Disari.Html(GorunenTablo(), filePath);
        public void ExportToImage(string filePath) => Disari.Resim(GorunenTablo(), filePath);

        /// <summary>Rows for a chart bound to this pivot: Series = column-field values, Arguments = row-field values, Values = first data field.</summary>
        internal IList GrafikVerisi()
        {
            var s = Sonuc; var satirAlan = Alan(PivotArea.RowArea); var kolonAlan = Alan(PivotArea.ColumnArea); var veri = VeriAlanlari();
            var t = new DataTable(); t.Columns.Add("Series"); t.Columns.Add("Arguments"); t.Columns.Add("Values", typeof(double));
            foreach (var h in hucreler.Where(h => !h.Toplam))
                foreach (var vf in veri)
                    t.Rows.Add(kolonAlan.Count > 0 ? string.Join(" | ", kolonAlan.Select(f => h.Deger(f))) : vf.Caption, string.Join(" | ", satirAlan.Select(f => h.Deger(f))), VeriOkuyucu.Sayi(h.Deger(vf)));
            return t.DefaultView;
        }
    }

    /// <summary>Orders numbers, dates and texts the way a person reads them.</summary>
    internal class Karsilastirici : IComparer<object>
    {
        internal static readonly Karsilastirici Ornek = new Karsilastirici();
        public int Compare(object a, object b)
        {
            if (a == DBNull.Value) a = null; if (b == DBNull.Value) b = null;
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a.GetType() == b.GetType() && a is IComparable c) return c.CompareTo(b);
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string)) try { return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)); } catch { }
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }
    }
}

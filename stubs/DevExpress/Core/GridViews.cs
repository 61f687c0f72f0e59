// Stand-in for DevExpress XtraGrid views (outside library, not served): rows of the DataSource, focus, cell values, search filter, layout and events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prev, int focused) { PrevFocusedRowHandle = prev; FocusedRowHandle = focused; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int h, GridColumn c, object v) { RowHandle = h; Column = c; Value = v; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>The filter the search box above the grid sets (the auto filter row here).</summary>
    public class ViewFilter { internal ColumnView View; public void Clear() { View.find = ""; View.ActiveFilterString = ""; View.GridControl?.ShowFind(""); } }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public bool AllowIncrementalSearch { get; set; }
    }

    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; } = "";
        public void BeginInit() { }
        public void EndInit() { }
        internal virtual void Bind() { }
        public void ShowRibbonPrintPreview() => GridControl?.ShowRibbonPrintPreview();
    }

    /// <summary>Rows of the grid's DataSource after sort and search; a row handle is the position in this list.</summary>
    public class ColumnView : BaseView
    {
        const int Invalid = GridControl.InvalidRowHandle;
        internal IList rows = new ArrayList();
        IList ext, src = new ArrayList();
        IBindingList watched;
        int focused = Invalid;
        internal string find = "", filter = "";
        readonly Dictionary<object, Dictionary<string, object>> unbound = new Dictionary<object, Dictionary<string, object>>();
        public ColumnView() { Columns = new GridColumnCollection(this); ActiveFilter = new ViewFilter { View = this }; }
        public GridColumnCollection Columns { get; }
        public List<GridColumn> VisibleColumns => Columns.VisibleColumns;
        public ViewFilter ActiveFilter { get; }
        internal readonly ColumnViewOptionsBehavior Behavior = new ColumnViewOptionsBehavior();
        /// <summary>The filter criteria; applied as a row filter on DataTable/DataView sources.</summary>
        public string ActiveFilterString { get => filter; set { filter = value ?? ""; RefreshData(); } }
        bool filterOn = true;
        /// <summary>Off, the filter criteria stay but no row is filtered out.</summary>
        public bool ActiveFilterEnabled { get => filterOn; set { filterOn = value; RefreshData(); } }
        /// <summary>The text typed in the search box (the auto filter row here): rows showing it in a visible column stay.</summary>
        internal void Search(string text) { find = text ?? ""; RefreshData(); }

        internal void SetRows(IList r) { ext = r; RefreshData(); }
        internal override void Bind()
        {
            if (Columns.Count == 0 && (ext ?? GridControl?.DataSource) != null)
            {
                RefreshData(false);
                foreach (var p in src is DataView dv ? dv.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName) : ListHelper.Props(src).Cast<PropertyDescriptor>().Select(p => p.Name)) Columns.AddVisible(p);
            }
            RefreshData();
        }
        internal void RefreshData() => RefreshData(true);
        void RefreshData(bool notify)
        {
            src = ext ?? (GridControl == null ? new ArrayList() : ListHelper.ToList(GridControl.DataSource, GridControl.DataMember));
            var sorts = Columns.Where(c => c.SortOrder != ColumnSortOrder.None).ToList();
            IList r = src;
            var filter = filterOn ? this.filter : "";
            // Filter criteria reach only DataView sources, as DataView RowFilter expressions. On
            // any other list they are kept but filter out no row, while DevExpress filters every
            // source. Criteria the DataView cannot parse or evaluate are dropped, which leaves
            // only the source's own row filter.
            if (src is DataView dv && (sorts.Count > 0 || filter != ""))
            {
                var f = filter == "" ? dv.RowFilter : string.IsNullOrEmpty(dv.RowFilter) ? filter : "(" + dv.RowFilter + ") AND (" + filter + ")";
                var so = sorts.Count > 0 ? string.Join(",", sorts.Select(c => "[" + c.FieldName + "]" + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : ""))) : dv.Sort;
                try { r = new DataView(dv.Table, f, so, dv.RowStateFilter); } catch (Exception e) when (e is EvaluateException || e is SyntaxErrorException) { r = new DataView(dv.Table, dv.RowFilter, so, dv.RowStateFilter); }
            }
            else if (sorts.Count > 0)
            {
                IOrderedEnumerable<object> o = null;
                foreach (var c in sorts)
                {
                    Func<object, object> k = x => ListHelper.GetValue(x, c.FieldName);
                    var d = c.SortOrder == ColumnSortOrder.Descending;
                    o = o == null ? (d ? src.Cast<object>().OrderByDescending(k) : src.Cast<object>().OrderBy(k)) : (d ? o.ThenByDescending(k) : o.ThenBy(k));
                }
                r = new ArrayList(o.ToList());
            }
            if (find != "") r = new ArrayList(r.Cast<object>().Where(x => VisibleColumns.Any(c => ListHelper.Text(ListHelper.GetValue(x, c.FieldName)).IndexOf(find, StringComparison.CurrentCultureIgnoreCase) >= 0)).ToList());
            rows = r;
            if (watched != src as IBindingList) { if (watched != null) watched.ListChanged -= Changed; watched = src as IBindingList; if (watched != null) watched.ListChanged += Changed; }
            if (!notify) return;
            var nf = rows.Count == 0 ? Invalid : focused < 0 || focused >= rows.Count ? 0 : focused;
            GridControl?.Rebuild();
            if (nf != focused) SetFocused(nf);
        }
        void Changed(object s, ListChangedEventArgs e) { if (rows != src) RefreshData(); else { if (focused >= rows.Count) SetFocused(rows.Count - 1); GridControl?.Rebuild(); } }

        /// <summary>
        /// There is no grouping here, so RowCount, DataRowCount and visible indexes all equal
        /// positions in the row list. In DevExpress, group rows make them differ and get negative
        /// handles.
        /// </summary>
        public int RowCount => rows.Count;
        public int DataRowCount => rows.Count;
        bool Valid(int h) => h >= 0 && h < rows.Count;
        public int GetVisibleRowHandle(int index) => Valid(index) ? index : Invalid;
        public bool IsDataRow(int h) => Valid(h);
        public RowVisibleState IsRowVisible(int h) => !Valid(h) ? RowVisibleState.Hidden : GridControl?.RowState(h) ?? RowVisibleState.Visible;

        public int FocusedRowHandle { get => focused; set => SetFocused(value, true); }
        internal void SetFocused(int h, bool program = false)
        {
            h = h < 0 || rows.Count == 0 ? Invalid : Math.Min(rows.Count - 1, h);
            if (program) GridControl?.ShowFocus(h);
            if (h == focused) return;
            var p = focused; focused = h;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(p, h));
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }
        GridColumn fcol;
        public GridColumn FocusedColumn { get => fcol ?? VisibleColumns.FirstOrDefault(); set { fcol = value; GridControl?.ShowFocus(focused); } }
        /// <summary>One row is selected: the focused one.</summary>
        public int[] GetSelectedRows() => Valid(focused) ? new[] { focused } : new int[0];
        public void SelectRow(int h) { if (Valid(h)) FocusedRowHandle = h; }
        /// <summary>
        /// The column argument is ignored. Any column of the focused row counts as selected, even
        /// where DevExpress selects single cells.
        /// </summary>
        public bool IsCellSelected(int h, GridColumn c) => h == focused && Valid(h);

        object Key(object item) => item is DataRowView v ? v.Row : item;
        bool HasField(string field) => src is DataView dv ? dv.Table.Columns.Contains(field) : ListHelper.Props(src).Find(field, true) != null;
        public object GetRowCellValue(int h, string field)
        {
            if (!Valid(h)) return null;
            var item = rows[h];
            // A field the source lacks is read from the values SetRowCellValue stored for that
            // item. No CustomUnboundColumnData event is raised, as DevExpress would raise it for
            // unbound columns.
            if (!HasField(field)) return unbound.TryGetValue(Key(item), out var d) && d.TryGetValue(field, out var v) ? v : null;
            return ListHelper.GetValue(item, field);
        }
        public object GetRowCellValue(int h, GridColumn c) => c == null ? null : GetRowCellValue(h, c.FieldName);
        public object GetFocusedRowCellValue(string field) => GetRowCellValue(focused, field);
        public object GetFocusedRowCellValue(GridColumn c) => GetRowCellValue(focused, c);
        public object GetRow(int h) => Valid(h) ? rows[h] : null;
        public DataRow GetDataRow(int h) => (GetRow(h) as DataRowView)?.Row;
        public object GetFocusedRow() => GetRow(focused);
        public DataRow GetFocusedDataRow() => GetDataRow(focused);
        internal string DisplayText(GridColumn c, object v)
        {
            if (c.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase lk && lk.DataSource != null) v = lk.DisplayValue(v) ?? v;
            return c.DisplayFormat.GetDisplayText(v);
        }

        public void SetRowCellValue(int h, string field, object value)
        {
            if (!Valid(h)) return;
            var item = rows[h]; var c = Columns.ColumnByFieldName(field);
            // CellValueChanging is raised here for changes made in code too. DevExpress raises it
            // only while the user edits a cell.
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(h, c, value));
            if (!HasField(field) || !ListHelper.SetValue(item, field, value))
            {
                if (!unbound.TryGetValue(Key(item), out var d)) unbound[Key(item)] = d = new Dictionary<string, object>();
                d[field] = value;
            }
            GridControl?.InvalidateRow(h);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(h, c, value));
        }
        public void SetRowCellValue(int h, GridColumn c, object value) { if (c != null) SetRowCellValue(h, c.FieldName, value); }

        /// <summary>Adds an empty row to the data source and focuses it.</summary>
        public void AddNewRow()
        {
            // The new row goes straight into the source, and a list that is not a generic,
            // resizable one gets no row at all. In DevExpress the row stays pending in the new
            // item row until it is ended.
            if (src is DataView dv) dv.Table.Rows.Add(dv.Table.NewRow());
            else if (!src.IsFixedSize && !src.IsReadOnly && src.GetType().IsGenericType) src.Add(Activator.CreateInstance(src.GetType().GetGenericArguments()[0]));
            else return;
            RefreshData();
            SetFocused(rows.Count - 1, true);
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(focused));
        }
        public void DeleteRow(int h)
        {
            if (!Valid(h)) return;
            var item = rows[h];
            if (item is DataRowView v) v.Row.Delete();
            else if (!src.IsFixedSize && !src.IsReadOnly) src.Remove(item);
            RefreshData();
        }

        internal void LayoutChanged() => GridControl?.Rebuild();
        public void BestFitColumns() => GridControl?.BestFit();
        /// <summary>
        /// The argument is ignored: every row is measured, as in the overload without it.
        /// </summary>
        public void BestFitColumns(bool visibleRowsOnly) => BestFitColumns();
        public void UpdateSummary() => GridControl?.Rebuild();

        // layout: columns (visible, order, width, sort) as XML
        XElement SaveLayout() => new XElement("Layout", Columns.Select(c => new XElement("Column", new XAttribute("Name", c.Name ?? ""), new XAttribute("FieldName", c.FieldName), new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width), new XAttribute("SortOrder", c.SortOrder))));
        void RestoreLayout(XElement x)
        {
            GridColumn Col(XElement e) => Columns.FirstOrDefault(k => k.Name != "" && k.Name == (string)e.Attribute("Name")) ?? Columns.ColumnByFieldName((string)e.Attribute("FieldName"));
            foreach (var e in x.Elements("Column"))
            {
                var c = Col(e); if (c == null) continue;
                c.Width = (int)e.Attribute("Width"); c.Visible = (int)e.Attribute("VisibleIndex") >= 0;
                Enum.TryParse((string)e.Attribute("SortOrder"), out ColumnSortOrder so); c.SortOrder = so;
            }
            foreach (var e in x.Elements("Column").Where(e => (int)e.Attribute("VisibleIndex") >= 0).OrderBy(e => (int)e.Attribute("VisibleIndex")))
                if (Col(e) is GridColumn c) c.VisibleIndex = (int)e.Attribute("VisibleIndex");
        }
        /// <summary>
        /// The options argument is ignored here and in the other layout methods. The XML keeps only
        /// each column's name, field, visible index, width and sort order, far less than a
        /// DevExpress layout holds.
        /// </summary>
        public void SaveLayoutToStream(Stream s, OptionsLayoutBase o = null) => SaveLayout().Save(s);
        public void RestoreLayoutFromStream(Stream s, OptionsLayoutBase o = null) { try { RestoreLayout(XElement.Load(s)); } catch (System.Xml.XmlException) { } }
        static string RegKey(string path) => Regex.Replace(path ?? "", @"^(HKEY_CURRENT_USER|HKCU)\\", "", RegexOptions.IgnoreCase);
        public void SaveLayoutToRegistry(string path, OptionsLayoutBase o) { using (var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegKey(path))) k?.SetValue("Layout", SaveLayout().ToString()); }
        public void RestoreLayoutFromRegistry(string path, OptionsLayoutBase o)
        {
            using (var k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegKey(path)))
                if (k?.GetValue("Layout") is string s) try { RestoreLayout(XElement.Parse(s)); } catch (System.Xml.XmlException) { }
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event SelectionChangedEventHandler SelectionChanged;
        public event InitNewRowEventHandler InitNewRow;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        internal void OnDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void OnMouse(MouseEventArgs e, bool down) { if (down) MouseDown?.Invoke(this, e); else MouseUp?.Invoke(this, e); }
        internal void OnKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void OnKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
    }
}

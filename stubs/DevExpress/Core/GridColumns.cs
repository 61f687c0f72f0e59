// Stand-in for DevExpress XtraGrid columns and summaries (outside library, not served): column settings, visible order and summaries computed from the rows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType type, string field, string format) { SummaryType = type; FieldName = field; DisplayFormat = format; }
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        internal GridColumn Column;
        /// <summary>The summary computed from the view's current rows, formatted with DisplayFormat.</summary>
        internal string SummaryText
        {
            get
            {
                var v = Column?.View == null ? null : Compute(Column.View, string.IsNullOrEmpty(FieldName) ? Column.FieldName : FieldName, SummaryType);
                if (v == null) return "";
                var f = DisplayFormat; if (string.IsNullOrEmpty(f)) return v.ToString();
                try { return f.Contains("{") ? string.Format(f.Replace("{ 0", "{0"), v) : string.Format("{0:" + f + "}", v); } catch (FormatException) { return v.ToString(); }
            }
        }
        static object Compute(ColumnView v, string field, SummaryItemType t)
        {
            // Custom yields no value here, while DevExpress raises the view's
            // CustomSummaryCalculate event so the program can supply one.
            if (t == SummaryItemType.None || t == SummaryItemType.Custom) return null;
            if (t == SummaryItemType.Count) return v.DataRowCount;
            var nums = Enumerable.Range(0, v.DataRowCount).Select(h => v.GetRowCellValue(h, field)).Where(o => o != null && !(o is DBNull))
                .Select(o => { try { return (decimal?)Convert.ToDecimal(o); } catch (Exception) { return null; } }).Where(d => d.HasValue).Select(d => d.Value).ToList();
            if (nums.Count == 0) return t == SummaryItemType.Sum ? (object)0m : null;
            switch (t) { case SummaryItemType.Sum: return nums.Sum(); case SummaryItemType.Min: return nums.Min(); case SummaryItemType.Max: return nums.Max(); default: return nums.Average(); }
        }
    }
    public class GridGroupSummaryItem : GridSummaryItem
    {
        /// <summary>
        /// showInColumn is dropped in this stub, while DevExpress keeps it as
        /// ShowInGroupColumnFooter.
        /// </summary>
        public GridGroupSummaryItem(SummaryItemType type, string field, GridColumn showInColumn, string format) : base(type, field, format) { }
    }
    public class GridSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridColumn : System.ComponentModel.Component
    {
        internal int vi = -1;
        string caption, fld = "";
        int width = 75;
        ColumnSortOrder sort;
        public GridColumn() { SummaryItem = new GridSummaryItem { Column = this }; }
        internal ColumnView View;
        public string Name { get; set; } = "";
        public string FieldName { get => fld; set { fld = value ?? ""; Ch(); } }
        public string Caption { get => caption ?? fld; set { caption = value; Ch(); } }
        public bool Visible { get => vi >= 0; set { if (value != Visible) VisibleIndex = value ? int.MaxValue : -1; } }
        /// <summary>Place among the visible columns; setting it moves the column there (-1 hides it).</summary>
        public int VisibleIndex
        {
            get => View == null ? vi : View.Columns.VisibleColumns.IndexOf(this);
            set { vi = value < 0 ? -1 : value; View?.Columns.Place(this, value); Ch(); }
        }
        public int Width { get => width; set { width = value; Ch(); } }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridSummaryItem SummaryItem { get; }
        public ColumnSortOrder SortOrder { get => sort; set { sort = value; View?.RefreshData(); } }
        public FixedStyle Fixed { get; set; }
        void Ch() => View?.LayoutChanged();
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView v) { view = v; }
        internal List<GridColumn> VisibleColumns => this.Where(c => c.vi >= 0).OrderBy(c => c.vi).ToList();
        internal void Place(GridColumn c, int index)
        {
            var l = VisibleColumns; l.Remove(c);
            if (index >= 0) l.Insert(Math.Min(index, l.Count), c);
            for (int i = 0; i < l.Count; i++) l[i].vi = i;
        }
        protected override void InsertItem(int i, GridColumn c) { base.InsertItem(i, c); c.View = view; if (c.vi >= 0) Place(c, c.vi); view.LayoutChanged(); }
        protected override void RemoveItem(int i) { var c = this[i]; base.RemoveItem(i); c.View = null; Place(c, -1); view.LayoutChanged(); }
        protected override void ClearItems() { foreach (var c in this) c.View = null; base.ClearItems(); view.LayoutChanged(); }
        /// <summary>The column bound to this field, else the one with this name.</summary>
        public GridColumn this[string name] => ColumnByFieldName(name) ?? this.FirstOrDefault(c => c.Name == name);
        internal GridColumn ColumnByFieldName(string f) => this.FirstOrDefault(c => string.Equals(c.FieldName, f, StringComparison.OrdinalIgnoreCase));
        public void AddRange(GridColumn[] cols) { foreach (var c in cols) Add(c); }
        internal void AddVisible(string field) { var c = new GridColumn { FieldName = field, Name = "col" + field }; c.vi = int.MaxValue; Add(c); }
    }
}

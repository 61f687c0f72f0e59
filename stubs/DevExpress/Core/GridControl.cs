// Stand-in for DevExpress XtraGrid GridControl (outside library, not served): shows the main view's rows in a DataGridView in virtual mode.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class ViewRepositoryCollection : Collection<BaseView> { public void AddRange(BaseView[] v) { foreach (var x in v) Add(x); } }
    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }
    public class GridLevelNodeCollection : Collection<GridLevelNode> { public void AddRange(GridLevelNode[] n) { foreach (var x in n) Add(x); } }
    public class NavigatorButton { public bool Visible { get; set; } = true; }
    public class NavigatorButtons
    {
        public NavigatorButton First { get; } = new NavigatorButton();
        public NavigatorButton PrevPage { get; } = new NavigatorButton();
        public NavigatorButton Prev { get; } = new NavigatorButton();
        public NavigatorButton Next { get; } = new NavigatorButton();
        public NavigatorButton NextPage { get; } = new NavigatorButton();
        public NavigatorButton Last { get; } = new NavigatorButton();
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
    }
    /// <summary>The record navigator's settings; no navigator bar is drawn here, so ButtonClick is not raised.</summary>
    public class ControlNavigator : Control
    {
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public DevExpress.XtraEditors.NavigatorButtonsTextLocation TextLocation { get; set; }
        public event DevExpress.XtraEditors.NavigatorButtonClickEventHandler ButtonClick;
    }

    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        readonly DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window };
        readonly Label footer = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleLeft };
        readonly TextBox search = new TextBox { Dock = DockStyle.Top, Visible = false };
        object ds; BaseView main; bool dirty, hooked, building;
        public GridControl()
        {
            Controls.Add(dgv); Controls.Add(footer); Controls.Add(search); dgv.BringToFront();
            Size = new Size(400, 200);
            search.TextChanged += (s, e) => { if (!building) V?.Search(search.Text); };
            dgv.CellValueNeeded += (s, e) =>
            {
                var c = Col(e.ColumnIndex); if (c == null || V == null) return; var v = V.GetRowCellValue(e.RowIndex, c);
                e.Value = dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? (object)(v != null && !(v is DBNull) && Convert.ToBoolean(v))
                    : dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn ? Choices(c).Where(x => Equals(x.value, v) || x.value?.ToString() == v?.ToString() && v != null).Select(x => x.text).FirstOrDefault() ?? ListHelper.Text(v) : v;
            };
            dgv.CellValuePushed += (s, e) =>
            {
                var c = Col(e.ColumnIndex); if (c == null) return;
                var val = dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn ? Choices(c).Where(x => x.text == e.Value as string).Select(x => x.value).FirstOrDefault() ?? e.Value : e.Value;
                try { V?.SetRowCellValue(e.RowIndex, c, val); } catch (FormatException) { } catch (InvalidCastException) { } catch (OverflowException) { } // an invalid entry is not taken, as the grid's editor would refuse it
            };
            dgv.CellFormatting += CellFormatting;
            dgv.DataError += (s, e) => e.ThrowException = false;
            dgv.CurrentCellChanged += (s, e) => { if (building || V == null || dgv.CurrentCell == null) return; V.SetFocused(dgv.CurrentCell.RowIndex); var c = Col(dgv.CurrentCell.ColumnIndex); if (c != null && c != V.FocusedColumn) V.FocusedColumn = c; };
            dgv.ColumnHeaderMouseClick += (s, e) =>
            {
                var c = Col(e.ColumnIndex); if (c == null || e.Button != MouseButtons.Left || V is GridView g && !g.OptionsCustomization.AllowSort) return;
                var o = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
                // Every other column's sort is always cleared, so DevExpress's Shift-click sorting
                // by several columns has no counterpart here.
                foreach (var x in V.Columns) if (x != c && x.SortOrder != ColumnSortOrder.None) x.SortOrder = ColumnSortOrder.None;
                c.SortOrder = o;
            };
            dgv.ColumnWidthChanged += (s, e) => { if (!building && Col(e.Column.Index) is GridColumn c) { building = true; try { c.Width = e.Column.Width; } finally { building = false; } } };
            dgv.MouseDown += (s, e) => { OnMouseDown(e); V?.OnMouse(Dx(e), true); };
            dgv.MouseUp += (s, e) => { OnMouseUp(e); V?.OnMouse(Dx(e), false); };
            dgv.MouseClick += (s, e) => OnClick(e);
            dgv.MouseDoubleClick += (s, e) => { OnDoubleClick(e); V?.OnDoubleClick(Dx(e)); };
            dgv.KeyDown += (s, e) => { OnKeyDown(e); ProcessGridKey?.Invoke(this, e); V?.OnKeyDown(e); };
            dgv.KeyPress += (s, e) => { OnKeyPress(e); V?.OnKeyPress(e); };
        }
        static DXMouseEventArgs Dx(MouseEventArgs e) => new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        ColumnView V => main as ColumnView;
        GridColumn Col(int i) => i >= 0 && i < dgv.Columns.Count ? dgv.Columns[i].Tag as GridColumn : null;

        /// <summary>DataTable, DataView, DataSet (with DataMember), lists and queries; a view is made when none is set.</summary>
        public object DataSource { get => ds; set { ds = value; if (main == null) MainView = new GridView(); foreach (var v in ViewCollection.Concat(new[] { main }).Distinct().ToList()) v.Bind(); } }
        /// <summary>
        /// Setting it starts no rebinding here, unlike DevExpress. A new value counts only when the
        /// views next bind, as on a DataSource or MainView set or in EndInit.
        /// </summary>
        public string DataMember { get; set; }
        public BaseView MainView { get => main; set { main = value; if (value == null) return; value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); value.Bind(); } }
        /// <summary>
        /// The setter ignores its value, so this always gives the main view. In DevExpress, setting
        /// it moves focus to the given view.
        /// </summary>
        public BaseView FocusedView { get => main; set { } }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public bool UseEmbeddedNavigator { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public event KeyEventHandler ProcessGridKey;
        /// <summary>
        /// This is empty here, so views bind at once on every DataSource or MainView set during
        /// initialization, while DevExpress waits for EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { main?.Bind(); }
        protected override void OnContextMenuStripChanged(EventArgs e) { base.OnContextMenuStripChanged(e); dgv.ContextMenuStrip = ContextMenuStrip; }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Flush(); }

        internal void Rebuild()
        {
            if (building) return;
            dirty = true;
            if (!hooked) { hooked = true; Application.Idle += Idle; }
        }
        void Idle(object s, EventArgs e) { Application.Idle -= Idle; hooked = false; if (!IsDisposed) Flush(); }
        void Flush() { if (dirty) Build(); }
        void Build()
        {
            dirty = false; var v = V; if (v == null) return;
            var g = v as GridView;
            building = true;
            try
            {
                var cols = v.VisibleColumns;
                choices.Clear();
                // Only left-fixed columns are moved to the front and frozen. Right-fixed columns
                // stay in their place, while DevExpress keeps them at the right edge.
                cols = cols.Where(c => c.Fixed == FixedStyle.Left).Concat(cols.Where(c => c.Fixed != FixedStyle.Left)).ToList();
                if (!cols.Select(c => (c, Kind(c))).SequenceEqual(dgv.Columns.Cast<DataGridViewColumn>().Select(d => (d.Tag as GridColumn, d.GetType()))))
                {
                    dgv.RowCount = 0; dgv.Columns.Clear();
                    foreach (var c in cols)
                    {
                        var d = (DataGridViewColumn)Activator.CreateInstance(Kind(c));
                        d.Tag = c; d.SortMode = DataGridViewColumnSortMode.Programmatic; d.Frozen = c.Fixed == FixedStyle.Left;
                        dgv.Columns.Add(d);
                    }
                }
                foreach (DataGridViewColumn d in dgv.Columns)
                {
                    var c = (GridColumn)d.Tag;
                    if (d is DataGridViewComboBoxColumn cc)
                    {
                        cc.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                        cc.Items.Clear(); cc.Items.AddRange(Choices(c).Select(x => (object)x.text).Distinct().ToArray());
                    }
                    d.HeaderText = c.Caption; d.Width = Math.Max(5, c.Width);
                    d.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                    d.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                }
                dgv.RowCount = 0;
                if (dgv.Columns.Count > 0) dgv.RowCount = v.RowCount;
                dgv.ReadOnly = g == null || !g.Editable;
                if (g != null)
                {
                    // Auto width applies here only below 15 columns, so 15 or more keep their set
                    // widths. DevExpress has no such limit.
                    dgv.AutoSizeColumnsMode = g.OptionsView.ColumnAutoWidth && dgv.Columns.Count < 15 ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                    if (g.RowHeight > 0) dgv.RowTemplate.Height = g.RowHeight;
                    // DevExpress shows the auto filter row as a filter cell under each column
                    // header, while this stub shows one search box above the grid instead.
                    search.Visible = g.OptionsView.ShowAutoFilterRow;
                    footer.Visible = g.OptionsView.ShowFooter;
                    // DevExpress draws each summary under its own column. Here all summaries sit
                    // in one footer label as caption: text pairs, three spaces apart.
                    footer.Text = string.Join("   ", v.Columns.Where(c => c.SummaryItem.SummaryType != SummaryItemType.None).Select(c => c.Caption + ": " + c.SummaryItem.SummaryText));
                }
                ShowFocusNow(v.FocusedRowHandle);
                dgv.Invalidate();
            }
            finally { building = false; }
        }
        /// <summary>The cell kind a column's editor asks for: check box, drop-down list (combo box, lookup) or text.</summary>
        static Type Kind(GridColumn c) => c.ColumnEdit is RepositoryItemCheckEdit ? typeof(DataGridViewCheckBoxColumn) : c.ColumnEdit is RepositoryItemLookUpEditBase || c.ColumnEdit is RepositoryItemComboBox ? typeof(DataGridViewComboBoxColumn) : typeof(DataGridViewTextBoxColumn);
        /// <summary>The (shown text, value) pairs of a combo box or lookup column: its items, or the lookup rows' DisplayMember/ValueMember.</summary>
        readonly Dictionary<GridColumn, (string text, object value)[]> choices = new Dictionary<GridColumn, (string, object)[]>();
        (string text, object value)[] Choices(GridColumn c) => choices.TryGetValue(c, out var x) ? x : choices[c] = ReadChoices(c);
        static (string text, object value)[] ReadChoices(GridColumn c) =>
            c.ColumnEdit is RepositoryItemLookUpEditBase lk ? ListHelper.ToList(lk.DataSource).Cast<object>().Select(r => (ListHelper.Text(ListHelper.GetValue(r, lk.DisplayMember) ?? r), ListHelper.GetValue(r, lk.ValueMember) ?? r)).ToArray()
            : ((RepositoryItemComboBox)c.ColumnEdit).Items.Select(o => (ListHelper.Text(o), o)).ToArray();
        internal void ShowFocus(int h) { Flush(); building = true; try { ShowFocusNow(h); } finally { building = false; } }
        void ShowFocusNow(int h)
        {
            if (h < 0 || h >= dgv.RowCount || dgv.Columns.Count == 0) return;
            var ci = V?.FocusedColumn == null ? 0 : Math.Max(0, dgv.Columns.Cast<DataGridViewColumn>().ToList().FindIndex(c => c.Tag == V.FocusedColumn));
            try { dgv.CurrentCell = dgv.Rows[h].Cells[ci]; } catch (InvalidOperationException) { }
        }
        internal void ShowFind(string text) { building = true; try { search.Text = text; } finally { building = false; } }
        internal void InvalidateRow(int h) { if (h >= 0 && h < dgv.RowCount) dgv.InvalidateRow(h); if (footer.Visible) Rebuild(); }
        internal void BestFit() { Flush(); dgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells); }
        /// <summary>Whether the row is on screen: wholly, partly or not (a grid not yet shown counts every row as visible).</summary>
        internal RowVisibleState RowState(int h)
        {
            Flush();
            if (!dgv.IsHandleCreated || h >= dgv.RowCount) return RowVisibleState.Visible;
            var full = dgv.GetRowDisplayRectangle(h, false).Height; var seen = dgv.GetRowDisplayRectangle(h, true).Height;
            return seen == 0 ? RowVisibleState.Hidden : seen < full ? RowVisibleState.Partially : RowVisibleState.Visible;
        }
        internal GridHitInfo HitInfo(Point p)
        {
            Flush();
            var h = dgv.HitTest(p.X, p.Y - (search.Visible ? search.Height : 0));
            var r = new GridHitInfo { Column = Col(h.ColumnIndex) };
            if (h.Type == DataGridViewHitTestType.Cell || h.Type == DataGridViewHitTestType.RowHeader) { r.RowHandle = h.RowIndex; r.row = true; r.cell = h.Type == DataGridViewHitTestType.Cell; }
            return r;
        }
        void CellFormatting(object s, DataGridViewCellFormattingEventArgs e)
        {
            var c = Col(e.ColumnIndex); if (c == null || V == null || e.RowIndex < 0) return;
            if (dgv.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn) { e.Value = V.DisplayText(c, V.GetRowCellValue(e.RowIndex, c)); e.FormattingApplied = true; }
            if (!(V is GridView g)) return;
            var a = new AppearanceObject();
            g.Style(e.RowIndex, c, a, V.GetRowCellValue(e.RowIndex, c));
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) e.CellStyle.BackColor = a.BackColor;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.ForeColor;
            if (a.Options.UseFont) e.CellStyle.Font = a.Font;
        }

        /// <summary>The visible columns' captions and the rows' values, for export and print.</summary>
        (string[] head, object[][] rows, GridColumn[] cols) Table()
        {
            var v = V; if (v == null) return (new string[0], new object[0][], new GridColumn[0]);
            var cols = v.VisibleColumns.ToArray();
            return (cols.Select(c => c.Caption).ToArray(), Enumerable.Range(0, v.RowCount).Select(h => cols.Select(c => v.GetRowCellValue(h, c)).ToArray()).ToArray(), cols);
        }
        string[][] Texts() { var t = Table(); return t.rows.Select(r => r.Select((x, i) => V.DisplayText(t.cols[i], x)).ToArray()).ToArray(); }
        public void ExportToXlsx(string path) { var t = Table(); Export.Xlsx(path, t.head, t.rows); }
        /// <summary>
        /// The options are ignored here, unlike DevExpress, which applies them. The file is written
        /// as by the one-argument overload.
        /// </summary>
        public void ExportToXlsx(string path, DevExpress.XtraPrinting.XlsxExportOptions o) => ExportToXlsx(path);
        public void ExportToXls(string path) { var t = Table(); Export.Xls(path, t.head, t.rows); }
        public void ExportToPdf(string path) => Export.Pdf(path, Table().head, Texts());
        public void ExportToHtml(string path) => Export.Html(path, Table().head, Texts());
        /// <summary>
        /// DevExpress writes an MHT web archive, while this stub writes the same plain HTML page as
        /// ExportToHtml.
        /// </summary>
        public void ExportToMht(string path) => Export.Html(path, Table().head, Texts());
        public void ExportToText(string path) => Export.Delimited(path, Table().head, Texts(), "\t");
        public void ExportToRtf(string path) => Export.Rtf(path, Table().head, Texts());
        public void ShowPrintPreview() => Export.Preview(Name, Table().head, Texts(), false);
        public void ShowRibbonPrintPreview() => ShowPrintPreview();
        /// <summary>
        /// The printer and settings picked in the dialog are not passed on, so printing goes to the
        /// default printer. DevExpress prints with the chosen ones.
        /// </summary>
        public void PrintDialog() { using (var d = new PrintDialog { UseEXDialog = true }) if (d.ShowDialog() == DialogResult.OK) Export.Preview(Name, Table().head, Texts(), true); }
    }
}

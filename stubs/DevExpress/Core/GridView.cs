// Stand-in for DevExpress XtraGrid GridView (outside library, not served): view options, row/cell style events, hit info; layout view.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// A LayoutView here is a plain ColumnView with no card layout or layout options of its own,
    /// unlike the DevExpress LayoutView, which shows records as cards.
    /// </summary>
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum RowVisibleState { Hidden, Visible, Partially }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool AutoCalcPreviewLineCount { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
    }
    public class GridOptionsSelection
    {
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }
    public class GridOptionsCustomization
    {
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
    }
    public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } = true; }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int h, AppearanceObject a) { RowHandle = h; Appearance = a; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int h, GridColumn c, AppearanceObject a, object v) { RowHandle = h; Column = c; Appearance = a; CellValue = v; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
        public object CellValue { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    public class InitNewRowEventArgs : EventArgs { public InitNewRowEventArgs(int h) { RowHandle = h; } public int RowHandle { get; } }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int h, GridColumn c, DevExpress.XtraEditors.Repository.RepositoryItem i) { RowHandle = h; Column = c; RepositoryItem = i; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public DevExpress.XtraEditors.Repository.RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class GridView : ColumnView
    {
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public ColumnViewOptionsBehavior OptionsBehavior => Behavior;
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridSummaryItemCollection GroupSummary { get; } = new GridSummaryItemCollection();
        public int RowHeight { get; set; } = -1;
        public Rectangle CustomizationFormBounds { get; set; }
        internal bool Editable => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
        public GridHitInfo CalcHitInfo(Point p) => GridControl?.HitInfo(p) ?? new GridHitInfo();
        /// <summary>Only the focused cell is selected: there is nothing more to unselect.</summary>
        public void UnselectCell(int h, GridColumn c) { }

        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        /// <summary>Cells keep the column's editor here: the event is kept for its handlers and not raised.</summary>
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        /// <summary>
        /// RowStyle is raised again for every cell this styles, with the cell's appearance object.
        /// DevExpress raises RowStyle once per row and RowCellStyle once per cell.
        /// </summary>
        internal void Style(int h, GridColumn c, AppearanceObject a, object v)
        {
            RowStyle?.Invoke(this, new RowStyleEventArgs(h, a));
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(h, c, a, v));
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        internal bool row, cell;
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRow => row;
        public bool InRowCell => cell;
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutView : ColumnView { }
}

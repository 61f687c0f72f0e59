// Stand-in for DevExpress Utils/Data/LookAndFeel (outside library, not served): appearance, formats, tooltips, shared enums.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public string GetDisplayText(object v)
        {
            if (v == null || v is DBNull) return "";
            var f = FormatString ?? "";
            if (f.Length == 0) return v.ToString();
            try { return f.Contains("{") ? string.Format(f, v) : (v is IFormattable x ? x.ToString(f, null) : v.ToString()); } catch (FormatException) { return v.ToString(); }
        }
    }

    public class TextOptions { public HorzAlignment HAlignment { get; set; } }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        internal bool UseForeColor;
    }

    /// <summary>Colours and font of one element; applied to the owning control where there is one.</summary>
    public class AppearanceObject
    {
        internal Control Owner;
        Color back, fore; Font font;
        public AppearanceObject() { }
        internal AppearanceObject(Control owner) { Owner = owner; }
        public Color BackColor { get => back; set { back = value; Options.UseBackColor = true; if (Owner != null && !value.IsEmpty) Owner.BackColor = value; } }
        public Color ForeColor { get => fore; set { fore = value; Options.UseForeColor = true; if (Owner != null && !value.IsEmpty) Owner.ForeColor = value; } }
        public Font Font { get => font ?? Owner?.Font ?? Control.DefaultFont; set { font = value; Options.UseFont = true; if (Owner != null && value != null) Owner.Font = value; } }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    /// <summary>
    /// This stub holds no images at all, unlike DevExpress, whose ImageCollection stores images
    /// that controls can draw.
    /// </summary>
    public class ImageCollection : Component { }

    public class PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class ToolTipItem { public string Text { get; set; } }
    public class ToolTipTitleItem : ToolTipItem { }
    public class SuperToolTip { public List<ToolTipItem> Items { get; } = new List<ToolTipItem>(); }

    /// <summary>Shows hints through a WinForms ToolTip.</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        Control last;
        public ToolTipController() { }
        public ToolTipController(IContainer c) { c?.Add(this); }
        public void ShowHint(string text, Control c) { if (c == null) return; last = c; tip.Show(text, c, 5000); }
        public void ShowHint(string text) { if (Form.ActiveForm != null) ShowHint(text, Form.ActiveForm); }
        public void ShowHint(object text, Point ekranNoktasi) { var f = Form.ActiveForm; if (f == null) return; last = f; tip.Show(Convert.ToString(text), f, f.PointToClient(ekranNoktasi), 5000); }
        public void HideHint() { if (last != null) tip.Hide(last); }
    }

    public class OptionsLayoutBase { }
    public class OptionsLayoutGrid : OptionsLayoutBase
    {
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreDataSettings { get; set; } = true;
        public bool StoreVisualOptions { get; set; } = true;
        public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout();
        public void Reset() { StoreAllOptions = StoreAppearance = false; StoreDataSettings = StoreVisualOptions = true; Columns.StoreAllOptions = Columns.StoreAppearance = false; Columns.StoreLayout = true; }
    }
    public class OptionsColumnLayout
    {
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreLayout { get; set; } = true;
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons b, int clicks, int x, int y, int delta) : base(b, clicks, x, y, delta) { }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum ColumnSortOrder { None, Ascending, Descending }
    public class SelectionChangedEventArgs : EventArgs { }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        /// <summary>
        /// SkinName and UseDefaultLookAndFeel are stored but never change how anything is painted
        /// here; in DevExpress they pick the skin that a control draws with.
        /// </summary>
        public string SkinName { get; set; } = "";
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}

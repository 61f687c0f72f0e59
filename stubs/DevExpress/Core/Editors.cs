// Stand-in for DevExpress XtraEditors (outside library, not served): forms, labels, buttons, panels and editors built on WinForms controls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum NavigatorButtonsTextLocation { None, Begin, Center, End }
    public class NavigatorButtonClickEventArgs : EventArgs { }
    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    /// <summary>
    /// A plain Form in this stub, so no DevExpress skin or look-and-feel is applied.
    /// </summary>
    public class XtraForm : Form { }

    public class LabelControl : Label
    {
        public LabelControl() { Appearance = new AppearanceObject(this); AutoSize = true; }
        public AppearanceObject Appearance { get; }
    }

    public class SimpleButtonImageOptions
    {
        internal Button Owner;
        public Image Image { get => Owner.Image; set => Owner.Image = value; }
    }
    public class SimpleButton : Button
    {
        public SimpleButton() { ImageOptions = new SimpleButtonImageOptions { Owner = this }; }
        public SimpleButtonImageOptions ImageOptions { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ImageLocation ImageLocation { get; set; }
        public new Image Image { get => base.Image; set => base.Image = value; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A SplitContainer whose panels hold the controls; Horizontal puts the panels side by side.</summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        readonly SplitContainer sc = new SplitContainer { Dock = DockStyle.Fill };
        int pos = -1;
        public SplitContainerControl()
        {
            Panel1 = new Panel { Dock = DockStyle.Fill }; Panel2 = new Panel { Dock = DockStyle.Fill };
            sc.Panel1.Controls.Add(Panel1); sc.Panel2.Controls.Add(Panel2); Controls.Add(sc);
            sc.SplitterMoved += (s, e) => pos = sc.SplitterDistance;
        }
        public Panel Panel1 { get; }
        public Panel Panel2 { get; }
        public bool Horizontal { get => sc.Orientation == Orientation.Vertical; set => sc.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        public int SplitterPosition { get => sc.SplitterDistance; set { pos = value; Apply(); } }
        void Apply() { if (pos >= sc.Panel1MinSize && pos < (Horizontal ? sc.Width : sc.Height) - sc.Panel2MinSize - sc.SplitterWidth) sc.SplitterDistance = pos; }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (pos >= 0) Apply(); }
        public SplitPanelVisibility PanelVisibility
        {
            get => sc.Panel1Collapsed ? SplitPanelVisibility.Panel2 : sc.Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both;
            set { sc.Panel1Collapsed = value == SplitPanelVisibility.Panel2; sc.Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Base of the editors: hosts one WinForms control and keeps EditValue.</summary>
    public class BaseEdit : Control, ISupportInitialize
    {
        protected readonly Control ic;
        readonly RepositoryItem props;
        readonly ToolTip tip = new ToolTip();
        object ev;
        protected bool upd;
        public BaseEdit()
        {
            props = CreateProps(); props.Owner = this;
            ic = CreateInner(); ic.Dock = DockStyle.Fill; Controls.Add(ic);
            ic.KeyDown += (s, e) => OnKeyDown(e); ic.KeyPress += (s, e) => OnKeyPress(e); ic.KeyUp += (s, e) => OnKeyUp(e);
            ic.Click += (s, e) => OnClick(e); ic.DoubleClick += (s, e) => OnDoubleClick(e);
            ic.MouseDown += (s, e) => OnMouseDown(e); ic.MouseUp += (s, e) => OnMouseUp(e);
            ic.Leave += (s, e) => OnLeave(e); ic.Enter += (s, e) => OnEnter(e);
            ic.Validating += (s, e) => OnValidating(e); ic.Validated += (s, e) => OnValidated(e);
            Size = new Size(100, 20);
        }
        protected virtual RepositoryItem CreateProps() => new RepositoryItem();
        protected virtual Control CreateInner() => new Panel();
        internal RepositoryItem Props => props;
        public virtual object EditValue { get => ev; set => SetEv(value, true); }
        protected void SetEv(object v, bool show)
        {
            if (Equals(ev, v)) return;
            ev = v;
            if (show) { upd = true; try { ShowValue(); } finally { upd = false; } }
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void ShowValue() { }
        internal virtual void Sync() { }
        public event EventHandler EditValueChanged;
        public override string Text { get => ic.Text; set => ic.Text = value; }
        public override Font Font { get => base.Font; set { base.Font = value; ic.Font = value; } }
        public bool ReadOnly { get => props.ReadOnly; set => props.ReadOnly = value; }
        public string ToolTip { get => tip.GetToolTip(ic); set => tip.SetToolTip(ic, value); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); ic.Focus(); }
        public void BeginInit() { }
        public void EndInit() { Sync(); }
    }

    public class TextEdit : BaseEdit
    {
        protected TextBox Tb => ic as TextBox;
        /// <summary>
        /// Only a Numeric mask changes parsing in this stub, and no mask restricts typing, unlike
        /// DevExpress, whose masks reject input that does not match; so under a numeric mask
        /// EditValue can still be a non-numeric string, and empty text gives null.
        /// </summary>
        public TextEdit() { ic.TextChanged += (s, e) => { if (!upd) SetEv(ParseText(ic.Text), false); OnTextChanged(e); }; }
        protected override Control CreateInner() => new TextBox();
        protected override RepositoryItem CreateProps() => new RepositoryItemTextEdit();
        public RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)Props;
        /// <summary>A numeric mask gives a decimal EditValue, other text stays a string.</summary>
        protected virtual object ParseText(string t) =>
            Properties.Mask.MaskType == MaskType.Numeric ? (decimal.TryParse(t, out var d) ? (object)d : t == "" ? null : t) : t;
        protected override void ShowValue()
        {
            var v = EditValue;
            ic.Text = v is IFormattable && !string.IsNullOrEmpty(Properties.DisplayFormat.FormatString) ? Properties.DisplayFormat.GetDisplayText(v)
                : v is IFormattable f && Properties.Mask.MaskType == MaskType.Numeric && Properties.Mask.EditMask.Length > 0 ? f.ToString(Properties.Mask.EditMask, null) : ListHelper.Text(v);
        }
        internal override void Sync()
        {
            if (Tb == null) return;
            Tb.ReadOnly = Properties.ReadOnly; Tb.PasswordChar = Properties.PasswordChar;
            var h = Properties.Appearance.TextOptions.HAlignment;
            Tb.TextAlign = h == HorzAlignment.Far ? HorizontalAlignment.Right : h == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            if (Properties.Appearance.Options.UseFont) ic.Font = Properties.Appearance.Font;
            if (Properties.ContextMenuStrip != null) ic.ContextMenuStrip = Properties.ContextMenuStrip;
        }
    }

    public class MemoEdit : TextEdit
    {
        protected override Control CreateInner() => new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true };
        protected override RepositoryItem CreateProps() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)Props;
    }

    public class MemoExEdit : TextEdit
    {
        protected override Control CreateInner() => new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true };
        protected override RepositoryItem CreateProps() => new RepositoryItemMemoExEdit();
    }

    /// <summary>A text box with the editor's buttons on the right; a click raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly System.Collections.Generic.List<Button> shown = new System.Collections.Generic.List<Button>();
        public ButtonEdit() { Properties.Buttons.Changed = Sync; Sync(); }
        protected override RepositoryItem CreateProps() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)Props;
        internal override void Sync()
        {
            base.Sync();
            foreach (var b in shown) { Controls.Remove(b); b.Dispose(); }
            shown.Clear();
            foreach (var eb in Properties.Buttons)
            {
                if (this is PopupBaseEdit && eb.Kind == ButtonPredefines.Combo) continue;
                var k = eb.Kind; var eb2 = eb;
                // DevExpress draws glyphs for these button kinds, while this stub shows text
                // symbols; Combo buttons are skipped on popup editors because their inner control
                // already has its own drop arrow.
                var b = new Button { Width = 22, Dock = DockStyle.Right, FlatStyle = FlatStyle.Flat, TabStop = false, Text = k == ButtonPredefines.Combo || k == ButtonPredefines.DropDown ? "▼" : k == ButtonPredefines.Delete || k == ButtonPredefines.Close ? "X" : k == ButtonPredefines.Plus ? "+" : k == ButtonPredefines.Minus ? "-" : "…" };
                b.Click += (s, e) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(eb2));
                shown.Add(b); Controls.Add(b);
            }
            ic.BringToFront();
        }
        public event ButtonPressedEventHandler ButtonClick;
    }

    public class PopupBaseEdit : ButtonEdit
    {
        public PopupBaseEdit() { if (Cb != null) Cb.DropDown += (s, e) => Popup?.Invoke(this, e); }
        protected ComboBox Cb => ic as ComboBox;
        public event EventHandler Popup;
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit()
        {
            Properties.Items.Changed = Sync; Sync();
            Cb.SelectedIndexChanged += (s, e) =>
            {
                if (upd) return;
                SetEv(Cb.SelectedIndex >= 0 ? Properties.Items[Cb.SelectedIndex] : Cb.Text, false);
                SelectedIndexChanged?.Invoke(this, e); Properties.OnSelectedIndexChanged(this);
            };
        }
        protected override Control CreateInner() => new ComboBox();
        protected override RepositoryItem CreateProps() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)Props;
        protected override object ParseText(string t) => Cb.SelectedIndex >= 0 && Cb.SelectedIndex < Properties.Items.Count ? Properties.Items[Cb.SelectedIndex] : t;
        internal override void Sync()
        {
            base.Sync();
            if (Cb == null || Properties?.Items == null) return;
            upd = true;
            try
            {
                Cb.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                Cb.Items.Clear(); foreach (var o in Properties.Items) Cb.Items.Add(o ?? "");
                ShowValue();
            }
            finally { upd = false; }
        }
        protected override void ShowValue()
        {
            var i = -1;
            for (int k = 0; k < Properties.Items.Count && i < 0; k++) if (Equals(Properties.Items[k], EditValue) || EditValue != null && Properties.Items[k]?.ToString() == EditValue.ToString()) i = k;
            Cb.SelectedIndex = i < Cb.Items.Count ? i : -1;
            if (Cb.SelectedIndex < 0 && Cb.DropDownStyle == ComboBoxStyle.DropDown) Cb.Text = ListHelper.Text(EditValue);
        }
        public int SelectedIndex { get => Cb.SelectedIndex; set { if (value < Cb.Items.Count) Cb.SelectedIndex = value; } }
        public object SelectedItem { get => Cb.SelectedItem; set => SelectedIndex = Properties.Items.IndexOf(value); }
        public event EventHandler SelectedIndexChanged;
    }
    public class ImageComboBoxEdit : ComboBoxEdit { }

    /// <summary>A DateTimePicker; an empty EditValue shows a blank box.</summary>
    public class DateEdit : PopupBaseEdit
    {
        DateTimePicker Dp => (DateTimePicker)ic;
        public DateEdit()
        {
            Fmt();
            Dp.ValueChanged += (s, e) => { if (!upd) { SetEv(HasTime ? Dp.Value : Dp.Value.Date, false); Fmt(); } OnTextChanged(e); };
        }
        bool HasTime => (Properties.Mask.EditMask ?? "").IndexOfAny(new[] { 'H', 'h' }) >= 0;
        void Fmt()
        {
            var f = Properties.Mask.EditMask; if (string.IsNullOrEmpty(f)) f = Properties.DisplayFormat.FormatString;
            Dp.Format = DateTimePickerFormat.Custom;
            // A null EditValue shows a blank box in this stub rather than DevExpress's null text,
            // and a one-character format such as "d" is replaced by the current culture's short
            // date pattern.
            Dp.CustomFormat = !(EditValue is DateTime) ? " " : !string.IsNullOrEmpty(f) && f.Length > 1 ? f : System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }
        protected override Control CreateInner() => new DateTimePicker();
        protected override RepositoryItem CreateProps() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)Props;
        public DateTime DateTime { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
        protected override void ShowValue() { if (EditValue is DateTime d && d >= Dp.MinDate && d <= Dp.MaxDate) Dp.Value = d; Fmt(); }
        /// <summary>
        /// ReadOnly disables the picker in this stub, so it looks greyed out, and LookUpEditBase
        /// and CheckEdit do the same; a read-only DevExpress editor stays enabled-looking and only
        /// blocks changes.
        /// </summary>
        internal override void Sync() { Fmt(); Dp.Enabled = !Properties.ReadOnly; }
        public override string Text
        {
            get => EditValue is DateTime d ? d.ToString(Dp.CustomFormat) : ListHelper.Text(EditValue);
            set => EditValue = DateTime.TryParse(value, out var d) ? (object)d : null;
        }
    }

    /// <summary>Drop-down list of DataSource rows showing DisplayMember; EditValue is the row's ValueMember.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        internal IList rows = new ArrayList();
        public LookUpEditBase()
        {
            Cb.DropDownStyle = ComboBoxStyle.DropDownList;
            Cb.SelectedIndexChanged += (s, e) => { if (upd) return; var r = Cb.SelectedIndex >= 0 && Cb.SelectedIndex < rows.Count ? rows[Cb.SelectedIndex] : null; Selected(Cb.SelectedIndex); SetEv(r == null ? null : ListHelper.GetValue(r, P.ValueMember) ?? r, false); };
        }
        RepositoryItemLookUpEditBase P => (RepositoryItemLookUpEditBase)Props;
        protected override Control CreateInner() => new ComboBox();
        protected override object ParseText(string t) => EditValue;
        internal virtual void Selected(int i) { }
        internal override void Sync()
        {
            if (Cb == null || P == null) return;
            upd = true;
            try
            {
                rows = ListHelper.ToList(P.DataSource);
                Cb.Items.Clear();
                foreach (var r in rows) Cb.Items.Add(ListHelper.Text(string.IsNullOrEmpty(P.DisplayMember) ? r : ListHelper.GetValue(r, P.DisplayMember)));
                Cb.Enabled = !P.ReadOnly;
                ShowValue();
            }
            finally { upd = false; }
        }
        int IndexOf(object v)
        {
            if (v == null || v is DBNull) return -1;
            for (int i = 0; i < rows.Count; i++) { var x = ListHelper.GetValue(rows[i], P.ValueMember) ?? rows[i]; if (Equals(x, v) || ListHelper.Text(x) == ListHelper.Text(v)) return i; }
            return -1;
        }
        protected override void ShowValue() { var i = IndexOf(EditValue); if (i < Cb.Items.Count) Cb.SelectedIndex = i; Selected(i); }
        /// <summary>The shown text: DisplayMember of the selected row, or NullText.</summary>
        public override string Text { get => Cb.SelectedIndex >= 0 ? Cb.Text : EditValue == null ? P.NullText : ListHelper.Text(EditValue); set { } }
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateProps() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)Props;
    }

    /// <summary>A lookup whose popup view (Properties.View) holds the same rows and follows the selection.</summary>
    public class GridLookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateProps() => new RepositoryItemGridLookUpEdit();
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)Props;
        /// <summary>
        /// The drop-down is a plain list of DisplayMember texts in this stub, not the DevExpress
        /// grid popup; Properties.View only receives the rows and the focused row.
        /// </summary>
        internal override void Sync() { base.Sync(); Properties.View?.SetRows(rows); }
        internal override void Selected(int i) { if (Properties.View != null) Properties.View.FocusedRowHandle = i; }
    }

    public class CheckEdit : BaseEdit
    {
        CheckBox Ck => (CheckBox)ic;
        public CheckEdit()
        {
            Ck.CheckedChanged += (s, e) => { if (!upd) SetEv(Ck.Checked ? Properties.ValueChecked : Properties.ValueUnchecked, false); CheckedChanged?.Invoke(this, e); };
            EditValue = Properties.ValueUnchecked;
        }
        protected override Control CreateInner() => new CheckBox();
        protected override RepositoryItem CreateProps() => new RepositoryItemCheckEdit();
        public RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)Props;
        protected override void ShowValue() { Ck.Checked = Equals(EditValue, Properties.ValueChecked) || EditValue is bool b && b; }
        internal override void Sync() { Ck.Text = Properties.Caption; Ck.Enabled = !Properties.ReadOnly; }
        public bool Checked { get => Ck.Checked; set => Ck.Checked = value; }
        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }
        public event EventHandler CheckedChanged;
    }

    public class PictureEdit : BaseEdit
    {
        protected PictureBox Pb => (PictureBox)ic;
        protected override Control CreateInner() => new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };
        protected override RepositoryItem CreateProps() => new RepositoryItemPictureEdit();
        protected override void ShowValue() => Pb.Image = EditValue is Image i ? i : EditValue is byte[] b && b.Length > 0 ? SafeImage(b) : null;
        static Image SafeImage(byte[] b) { try { return Image.FromStream(new System.IO.MemoryStream(b)); } catch (ArgumentException) { return null; } }
    }

    /// <summary>A picture box; a double click loads an image file into EditValue.</summary>
    public class ImageEdit : PictureEdit
    {
        public ImageEdit() { ic.DoubleClick += (s, e) => { using (var d = new OpenFileDialog { Filter = "Resim|*.png;*.jpg;*.jpeg;*.bmp;*.gif;*.ico|*.*|*.*" }) if (d.ShowDialog() == DialogResult.OK) EditValue = Image.FromFile(d.FileName); }; }
        protected override RepositoryItem CreateProps() => new RepositoryItemImageEdit();
    }

    public class ProgressBarControl : BaseEdit
    {
        ProgressBar Bar => (ProgressBar)ic;
        protected override Control CreateInner() => new ProgressBar();
        protected override RepositoryItem CreateProps() => new RepositoryItemProgressBar();
        public RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)Props;
        internal override void Sync() { Bar.Maximum = Math.Max(0, Properties.Maximum); ShowValue(); }
        protected override void ShowValue() { var p = EditValue == null ? 0 : Convert.ToInt32(EditValue); Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, p)); }
    }

    public class MarqueeProgressBarControl : BaseEdit
    {
        protected override Control CreateInner() => new ProgressBar { Style = ProgressBarStyle.Marquee };
        protected override RepositoryItem CreateProps() => new RepositoryItemMarqueeProgressBar();
        public RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)Props;
        internal override void Sync() { ((ProgressBar)ic).MarqueeAnimationSpeed = Properties.Stopped ? 0 : Properties.MarqueeAnimationSpeed; }
    }
}

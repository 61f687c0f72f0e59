// Stand-in for DevExpress XtraEditors repository items and editor parts (outside library, not served): settings shared by an editor and grid cells.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// Repository items hold editor settings. A setter that changes how an editor looks calls S,
    /// which asks the attached Owner editor to sync. Item lists built on NotifyList do the same on
    /// each change, and AddRange sends one notice for a whole batch. Lookup settings find a display
    /// value by scanning the DataSource through ListHelper.
    /// </summary>
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Ellipsis, Combo, DropDown, SpinUp, SpinDown, SpinRight, SpinLeft, Search, Clear, Separator }
    public enum TextEditStyles { Standard, HideTextEditor, DisableTextEditor }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        internal ButtonPredefines Kind;
    }

    /// <summary>List that tells its owner when it changes.</summary>
    public class NotifyList<T> : Collection<T>
    {
        internal Action Changed;
        protected override void InsertItem(int i, T v) { base.InsertItem(i, v); Changed?.Invoke(); }
        protected override void RemoveItem(int i) { base.RemoveItem(i); Changed?.Invoke(); }
        protected override void SetItem(int i, T v) { base.SetItem(i, v); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
        public void AddRange(IEnumerable<T> items) { var c = Changed; Changed = null; foreach (var i in items) Add(i); Changed = c; c?.Invoke(); }
    }
    public class ComboBoxItemCollection : NotifyList<object> { public new int Add(object o) { base.Add(o); return Count - 1; } }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public override string ToString() => Description ?? Value?.ToString() ?? "";
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal BaseEdit Owner;
        bool ro;
        protected void S() => Owner?.Sync();
        public string Name { get; set; }
        public bool ReadOnly { get => ro; set { ro = value; S(); } }
        public bool AutoHeight { get; set; } = true;
        public string NullText { get; set; } = "";
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public ContextMenuStrip ContextMenuStrip { get; set; }
        /// <summary>
        /// BeginInit defers nothing in this stub, so each setter syncs the owner at once and
        /// EndInit only syncs once more. The library instead holds change notices until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() => S();
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        char pw;
        public MaskProperties Mask { get; } = new MaskProperties();
        public char PasswordChar { get => pw; set { pw = value; S(); } }
    }
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        public NotifyList<EditorButton> Buttons { get; } = new NotifyList<EditorButton>();
        public TextEditStyles TextEditStyle { get => style; set { style = value; S(); } }
    }
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit { public Size PopupFormMinSize { get; set; } }
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.Changed = S; }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public event EventHandler SelectedIndexChanged;
        internal void OnSelectedIndexChanged(object editor) => SelectedIndexChanged?.Invoke(editor, EventArgs.Empty);
    }
    public class RepositoryItemFontEdit : RepositoryItemComboBox { }
    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase { }
    public class RepositoryItemDateEdit : RepositoryItemPopupBase { public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit(); }
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit { }
    public class RepositoryItemCalcEdit : RepositoryItemPopupBase { }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object ds; string dm = "", vm = "";
        public object DataSource { get => ds; set { ds = value; S(); } }
        public string DisplayMember { get => dm; set { dm = value ?? ""; S(); } }
        public string ValueMember { get => vm; set { vm = value ?? ""; S(); } }
        /// <summary>DisplayMember of the DataSource row whose ValueMember is the key.</summary>
        internal object DisplayValue(object key)
        {
            foreach (var r in ListHelper.ToList(ds)) { var k = ListHelper.GetValue(r, vm); if (Equals(k, key) || k != null && k.ToString() == key?.ToString()) return ListHelper.GetValue(r, dm); }
            return null;
        }
    }
    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase { }
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        DevExpress.XtraGrid.Views.Grid.GridView view = new DevExpress.XtraGrid.Views.Grid.GridView();
        public DevExpress.XtraGrid.Views.Grid.GridView View { get => view; set { view = value; S(); } }
        public DevExpress.XtraGrid.Views.Base.ColumnView PopupView { get => view; set { if (value is DevExpress.XtraGrid.Views.Grid.GridView g) View = g; } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string cap = "";
        public string Caption { get => cap; set { cap = value ?? ""; S(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
    }

    public class RepositoryItemPictureEdit : RepositoryItem { }
    public class RepositoryItemImageEdit : RepositoryItemPictureEdit { }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int max = 100;
        public int Maximum { get => max; set { max = value; S(); } }
    }
    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        bool stopped; int speed = 100;
        public bool Stopped { get => stopped; set { stopped = value; S(); } }
        public int MarqueeAnimationSpeed { get => speed; set { speed = value; S(); } }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase { public NotifyList<CheckedListBoxItem> Items { get; } = new NotifyList<CheckedListBoxItem>(); }
}

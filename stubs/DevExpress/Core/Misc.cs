// Stand-in for DevExpress XtraEditors extras, XtraLayout and XtraVerticalGrid (outside library, not served): list boxes, popup container, colour edit, file dialog, property grid rows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Plain WinForms controls stand in for the editors. The list boxes derive from ListBox, and
    /// the popup container is a hidden bordered Panel. The colour editor is a button that opens
    /// ColorDialog, and the file dialog wraps OpenFileDialog. The vertical grid shows caption and
    /// value lines in a DataGridView.
    /// </summary>
    public class ImageListBoxItemImageOptions { public int ImageIndex { get; set; } = -1; }
    public class ImageListBoxItem
    {
        public ImageListBoxItem() { }
        public ImageListBoxItem(object value, string description, ImageListBoxItemImageOptions imageOptions, object tag) { Value = value; Description = description; ImageOptions = imageOptions ?? new ImageListBoxItemImageOptions(); }
        public object Value { get; set; }
        public string Description { get; set; }
        public ImageListBoxItemImageOptions ImageOptions { get; } = new ImageListBoxItemImageOptions();
        public override string ToString() => string.IsNullOrEmpty(Description) ? Value?.ToString() ?? "" : Description;
    }
}

namespace DevExpress.XtraEditors
{
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl() { IntegralHeight = false; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class ImageListBoxControl : ListBoxControl { public ImageList ImageList { get; set; } }

    public class PopupContainerControl : Panel, ISupportInitialize
    {
        public PopupContainerControl() { Visible = false; BorderStyle = BorderStyle.FixedSingle; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A colour swatch button that opens a ColorDialog; EditValue is the Color.</summary>
    public class ColorEdit : BaseEdit
    {
        public ColorEdit() { ic.Click += (s, e) => { using (var d = new ColorDialog { Color = Color }) if (d.ShowDialog() == DialogResult.OK) Color = d.Color; }; }
        protected override Control CreateInner() => new Button { FlatStyle = FlatStyle.Flat };
        public Color Color { get => EditValue is Color c ? c : Color.Empty; set => EditValue = value; }
        protected override void ShowValue() { ic.BackColor = Color.IsEmpty ? SystemColors.Control : Color; ic.Text = Color.IsEmpty ? "" : Color.Name; }
    }

    public class XtraOpenFileDialog : Component
    {
        readonly OpenFileDialog d = new OpenFileDialog();
        public XtraOpenFileDialog(IContainer c) { c?.Add(this); d.FileOk += (s, e) => FileOk?.Invoke(this, e); }
        public string FileName { get => d.FileName; set => d.FileName = value; }
        public event CancelEventHandler FileOk;
        public DialogResult ShowDialog() => d.ShowDialog();
    }
}

namespace DevExpress.XtraLayout
{
    public class LayoutControlItem : Component { }
    public class LayoutControlGroup : Component { }
    public class LayoutControl : Panel { }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        public string Caption { get; set; }
        public RepositoryItem RowEdit { get; set; }
        public object Value { get; set; }
    }
    public class MultiEditorRowProperties : RowProperties { }
    public class BaseRow { public virtual RowProperties Properties { get; } = new RowProperties(); }
    public class EditorRow : BaseRow { }
    public class MultiEditorRow : BaseRow
    {
        public Collection<MultiEditorRowProperties> PropertiesCollection { get; } = new Collection<MultiEditorRowProperties>();
        public override RowProperties Properties => PropertiesCollection.Count > 0 ? PropertiesCollection[0] : base.Properties;
    }
    public class VGridRows : Collection<BaseRow> { public void AddRange(BaseRow[] r) { foreach (var x in r) Add(x); } }
}

namespace DevExpress.XtraVerticalGrid
{
    using DevExpress.XtraVerticalGrid.Rows;
    /// <summary>Rows as caption/value lines of a DataGridView; values typed by the user are kept on the row properties; a check list row opens its items on double click.</summary>
    public class VGridControl : Control, ISupportInitialize
    {
        readonly DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        public VGridControl()
        {
            Controls.Add(dgv);
            dgv.Columns.Add("c", ""); dgv.Columns.Add("v", ""); dgv.Columns[0].ReadOnly = true;
            dgv.CellValueChanged += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex == 1 && dgv.Rows[e.RowIndex].Tag is RowProperties p) p.Value = dgv.Rows[e.RowIndex].Cells[1].Value; };
            dgv.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex < 0 || !(dgv.Rows[e.RowIndex].Tag is RowProperties p) || !(p.RowEdit is RepositoryItemCheckedComboBoxEdit ck)) return;
                using (var f = new Form { Text = p.Caption, Size = new Size(300, 350), StartPosition = FormStartPosition.CenterParent })
                {
                    var l = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                    foreach (var i in ck.Items) l.Items.Add(i, i.CheckState == CheckState.Checked);
                    f.Controls.Add(l); f.ShowDialog(this);
                    for (int i = 0; i < ck.Items.Count; i++) ck.Items[i].CheckState = l.GetItemChecked(i) ? CheckState.Checked : CheckState.Unchecked;
                    dgv.Rows[e.RowIndex].Cells[1].Value = string.Join(", ", ck.Items.Where(i => i.CheckState == CheckState.Checked));
                }
            };
        }
        public VGridRows Rows { get; } = new VGridRows();
        public void BeginInit() { }
        /// <summary>
        /// Lines appear only when EndInit runs, because it rebuilds every line from Rows. Rows
        /// added later stay hidden until it runs again, unlike VGridControl, which shows row
        /// changes at once.
        /// </summary>
        public void EndInit()
        {
            dgv.Rows.Clear();
            foreach (var r in Rows)
                foreach (var p in r is MultiEditorRow m ? m.PropertiesCollection.Cast<RowProperties>() : new[] { r.Properties })
                    dgv.Rows[dgv.Rows.Add(p.Caption, p.Value)].Tag = p;
        }
        public void CloseEditor() => dgv.EndEdit();
        /// <summary>
        /// This stub ignores recordIndex and returns the value stored on the row properties,
        /// whereas VGridControl reads the record at that index.
        /// </summary>
        public object GetCellValue(BaseRow row, int recordIndex) => row?.Properties.Value;
        public object GetCellValue(MultiEditorRow row, int recordIndex, int cellIndex) => row != null && cellIndex < row.PropertiesCollection.Count ? row.PropertiesCollection[cellIndex].Value : null;
    }
}

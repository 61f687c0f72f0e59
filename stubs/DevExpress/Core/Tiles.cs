// Stand-in for DevExpress XtraEditors TileControl (outside library, not served): groups of tiles as buttons in a flow panel; left/right click raise ItemClick/RightItemClick.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Tiles are built as flat buttons in a flow panel, and each group is headed by a bold label on
    /// its own line. Adding a group or tile, or clearing, rebuilds all buttons. A button's mouse-up
    /// raises RightItemClick for the right button or ItemClick for the left.
    /// </summary>
    public enum TileItemSize { Default, Small, Medium, Wide, Large }
    public enum TileItemImageScaleMode { Default, NoScale, Stretch, StretchHorizontal, StretchVertical, ZoomInside, ZoomOutside, Squeeze }
    public class TileItemAppearances { public AppearanceObject Normal { get; } = new AppearanceObject(); }
    public class TileItemEventArgs : EventArgs { public TileItem Item { get; set; } }
    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);

    public class TileItem : Component
    {
        public string Text { get; set; }
        public object Tag { get; set; }
        public bool Checked { get; set; }
        public Image Image { get; set; }
        public TileItemImageScaleMode ImageScaleMode { get; set; }
        public TileItemSize ItemSize { get; set; }
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
    }
    public class TileItemCollection : Collection<TileItem>
    {
        internal TileGroup Group;
        protected override void InsertItem(int i, TileItem t) { base.InsertItem(i, t); Group?.Owner?.Rebuild(); }
        protected override void ClearItems() { base.ClearItems(); Group?.Owner?.Rebuild(); }
    }
    public class TileGroup : Component
    {
        public TileGroup() { Items = new TileItemCollection { Group = this }; }
        internal TileControl Owner;
        public string Text { get; set; }
        public TileItemCollection Items { get; }
    }
    public class TileGroupCollection : Collection<TileGroup>
    {
        internal TileControl Owner;
        protected override void InsertItem(int i, TileGroup g) { g.Owner = Owner; base.InsertItem(i, g); Owner.Rebuild(); }
        protected override void RemoveItem(int i) { base.RemoveItem(i); Owner.Rebuild(); }
        protected override void ClearItems() { base.ClearItems(); Owner.Rebuild(); }
    }

    public class TileControl : Control, ISupportInitialize
    {
        readonly FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
        public TileControl() { Groups = new TileGroupCollection { Owner = this }; Controls.Add(flow); }
        public TileGroupCollection Groups { get; }
        public event TileItemClickEventHandler ItemClick;
        public event TileItemClickEventHandler RightItemClick;
        public void BeginInit() { }
        public void EndInit() => Rebuild();
        internal void Rebuild()
        {
            flow.SuspendLayout(); flow.Controls.Clear();
            foreach (var g in Groups)
            {
                if (flow.Controls.Count > 0) flow.SetFlowBreak(flow.Controls[flow.Controls.Count - 1], true);
                var cap = new Label { Text = g.Text ?? "", AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
                flow.Controls.Add(cap); flow.SetFlowBreak(cap, true);
                foreach (var t in g.Items)
                {
                    // Checked and ImageScaleMode play no part in the button, whereas TileControl
                    // marks checked tiles and scales the image.
                    var w = t.ItemSize == TileItemSize.Small ? 70 : t.ItemSize == TileItemSize.Wide || t.ItemSize == TileItemSize.Large ? 250 : 120;
                    var b = new Button { Text = t.Text, Width = w, Height = t.ItemSize == TileItemSize.Small ? 70 : 120, Image = t.Image, TextImageRelation = TextImageRelation.ImageAboveText, FlatStyle = FlatStyle.Flat };
                    var a = t.AppearanceItem.Normal;
                    if (!a.BackColor.IsEmpty) b.BackColor = a.BackColor;
                    if (!a.ForeColor.IsEmpty) b.ForeColor = a.ForeColor;
                    var ti = t;
                    b.MouseUp += (s, e) =>
                    {
                        var ea = new TileItemEventArgs { Item = ti };
                        if (e.Button == MouseButtons.Right) RightItemClick?.Invoke(this, ea);
                        else if (e.Button == MouseButtons.Left) ItemClick?.Invoke(this, ea);
                    };
                    b.ContextMenuStrip = ContextMenuStrip;
                    flow.Controls.Add(b);
                }
            }
            flow.ResumeLayout();
        }
    }
}

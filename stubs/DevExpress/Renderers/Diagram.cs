// Stand-in for DevExpress XtraDiagram (outside renderer, not served): keeps shapes and connectors as set and draws them plainly (boxes with their text, lines between points).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Utils;

namespace DevExpress.Diagram.Core
{
    public enum CanvasSizeMode { None, AutoSize, Fill }
    public enum PropertiesPanelVisibility { Hidden, Collapsed, Visible }

    public class ShapeDescription { internal ShapeDescription(string ad) { Name = ad; } public string Name { get; } public override string ToString() => Name; }
    public class ArrowDescription { internal ArrowDescription(string ad) { Name = ad; } public string Name { get; } public override string ToString() => Name; }
    public static class BasicShapes { public static ShapeDescription Rectangle { get; } = new ShapeDescription("Rectangle"); public static ShapeDescription Triangle { get; } = new ShapeDescription("Triangle"); public static ShapeDescription Can { get; } = new ShapeDescription("Can"); }
    public static class BasicFlowchartShapes { public static ShapeDescription Process { get; } = new ShapeDescription("Process"); }
    public static class DecorativeShapes { public static ShapeDescription Cloud { get; } = new ShapeDescription("Cloud"); }
    public static class SoftwareIcons { public static ShapeDescription Forward { get; } = new ShapeDescription("Forward"); }
    public static class ArrowDescriptions { public static ArrowDescription Filled90 { get; } = new ArrowDescription("Filled90"); }

    public class StencilCollection : Collection<string> { public StencilCollection(string[] stencils) { foreach (var s in stencils) Add(s); } }
}

namespace DevExpress.XtraDiagram
{
    public class DiagramItem
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public PointFloat Position { get; set; } = new PointFloat(0, 0);
        public Size Size { get; set; } = new Size(100, 75);
        public string Content { get; set; }
        internal RectangleF Kutu => new RectangleF(Position.X, Position.Y, Size.Width, Size.Height);
    }
    public class DiagramShape : DiagramItem { public ShapeDescription Shape { get; set; } = BasicShapes.Rectangle; }
    public class DiagramConnector : DiagramItem
    {
        public DiagramItem BeginItem { get; set; }
        public DiagramItem EndItem { get; set; }
        public int BeginItemPointIndex { get; set; } = -1;
        public int EndItemPointIndex { get; set; } = -1;
        public PointFloat BeginPoint { get; set; } = new PointFloat(0, 0);
        public PointFloat EndPoint { get; set; } = new PointFloat(0, 0);
        public ArrowDescription EndArrow { get; set; }
    }
    public class DiagramItemCollection : Collection<DiagramItem> { public void AddRange(DiagramItem[] items) { foreach (var i in items) Add(i); } }

    public class DiagramOptionsBehavior { public PropertiesPanelVisibility PropertiesPanelVisibility { get; set; } }
    public class DiagramOptionsView
    {
        internal Control Owner;
        bool grid;
        public Padding FitToDrawingMargin { get; set; }
        public SizeF PageSize { get; set; } = new SizeF(800, 600);
        public bool ShowGrid { get => grid; set { grid = value; Owner?.Invalidate(); } }
        /// <summary>
        /// This is only stored and OnPaint draws no rulers, while the library shows rulers along
        /// the canvas when this is true.
        /// </summary>
        public bool ShowRulers { get; set; }
        public float ZoomFactor { get; set; } = 1;
    }

    public class DiagramControl : Control, ISupportInitialize
    {
        public DiagramControl() { DoubleBuffered = true; BackColor = Color.White; OptionsView.Owner = this; }
        public DiagramItemCollection Items { get; } = new DiagramItemCollection();
        public CanvasSizeMode CanvasSizeMode { get; set; }
        public object DocumentSource { get; set; }
        public string FileDialogFilter { get; set; }
        public DiagramOptionsBehavior OptionsBehavior { get; } = new DiagramOptionsBehavior();
        public DiagramOptionsView OptionsView { get; } = new DiagramOptionsView();
        public StencilCollection SelectedStencils { get; set; }
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics; float z = OptionsView.ZoomFactor <= 0 ? 1 : OptionsView.ZoomFactor;
            g.ScaleTransform(z, z);
            if (OptionsView.ShowGrid) using (var p = new Pen(Color.Gainsboro)) for (int x = 0; x < OptionsView.PageSize.Width; x += 20) for (int y = 0; y < OptionsView.PageSize.Height; y += 20) g.DrawRectangle(p, x, y, 20, 20);
            foreach (var c in Items.OfType<DiagramConnector>())
                using (var p = new Pen(c.Appearance.BorderColor.IsEmpty ? Color.Black : c.Appearance.BorderColor, 1.5f) { CustomEndCap = c.EndArrow != null ? new System.Drawing.Drawing2D.AdjustableArrowCap(4, 4) : null })
                {
                    if (c.EndArrow == null) p.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
                    // Uc ignores BeginItemPointIndex and EndItemPointIndex. A connector bound to
                    // an item starts or ends at that item's centre when its own point is null or
                    // (0,0), and at the point itself otherwise. The library instead attaches it to
                    // the item's connection point with that index.
                    PointF b = Uc(c.BeginItem, c.BeginPoint), s = Uc(c.EndItem, c.EndPoint);
                    g.DrawLine(p, b, s);
                    if (!string.IsNullOrEmpty(c.Content)) g.DrawString(c.Content, Font, Brushes.Black, (b.X + s.X) / 2, (b.Y + s.Y) / 2);
                }
            foreach (var s in Items.OfType<DiagramShape>())
            {
                var k = s.Kutu;
                using (var dolgu = new SolidBrush(s.Appearance.BackColor.IsEmpty ? Color.LightSteelBlue : s.Appearance.BackColor))
                using (var kalem = new Pen(s.Appearance.BorderColor.IsEmpty ? Color.Black : s.Appearance.BorderColor))
                using (var yazi = new SolidBrush(s.Appearance.ForeColor.IsEmpty ? Color.Black : s.Appearance.ForeColor))
                {
                    // Only shapes named Cloud or Can get another outline, an ellipse. Every other
                    // shape, triangles included, is drawn as a box, while the library draws each
                    // shape's own geometry.
                    if (s.Shape?.Name == "Cloud" || s.Shape?.Name == "Can") { g.FillEllipse(dolgu, k); g.DrawEllipse(kalem, k.X, k.Y, k.Width, k.Height); }
                    else { g.FillRectangle(dolgu, k); g.DrawRectangle(kalem, k.X, k.Y, k.Width, k.Height); }
                    g.DrawString(s.Content ?? "", Font, yazi, k, new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
                }
            }
        }
        static PointF Uc(DiagramItem oge, PointFloat p) => oge != null && (p == null || (p.X == 0 && p.Y == 0)) ? new PointF(oge.Kutu.X + oge.Kutu.Width / 2, oge.Kutu.Y + oge.Kutu.Height / 2) : new PointF(p?.X ?? 0, p?.Y ?? 0);
    }
}

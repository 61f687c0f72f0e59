// Stand-in for DevExpress XtraCharts (outside renderer, not served): series, points from the bound data, views and diagrams as plain settings; the chart lists its points in a plain grid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Renderers;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, StackedBar, FullStackedBar, SideBySideStackedBar, SideBySideFullStackedBar, Pie, Doughnut, NestedDoughnut, Funnel, Point, Bubble, Line, StackedLine, FullStackedLine, StepLine, Spline, ScatterLine, SwiftPlot, Area, StepArea, SplineArea, StackedArea, StackedStepArea, StackedSplineArea, FullStackedArea, FullStackedStepArea, FullStackedSplineArea, RangeArea, Stock, CandleStick, SideBySideRangeBar, RangeBar, SideBySideGantt, Gantt, PolarPoint, PolarLine, ScatterPolarLine, PolarArea, PolarRangeArea, RadarPoint, RadarLine, ScatterRadarLine, RadarArea, RadarRangeArea, Bar3D, StackedBar3D, FullStackedBar3D, ManhattanBar, SideBySideStackedBar3D, SideBySideFullStackedBar3D, Pie3D, Doughnut3D, Funnel3D, Line3D, StackedLine3D, FullStackedLine3D, StepLine3D, Area3D, StackedArea3D, FullStackedArea3D, StepArea3D, Spline3D, SplineArea3D, StackedSplineArea3D, FullStackedSplineArea3D, RangeArea3D }
    public enum ScaleType { Qualitative, Numerical, DateTime, Auto, TimeSpan }
    public enum PointView { Argument, Values, ArgumentAndValues, SeriesName, Undefined }
    public enum PieExplodeMode { None, All, MinValue, MaxValue, UsePoints, UseFilters }
    public enum PieSweepDirection { Clockwise, Counterclockwise }

    public class SeriesPoint
    {
        public SeriesPoint() { }
        public SeriesPoint(object argument, params double[] values) { Argument = argument; Values = values ?? new double[0]; }
        public object Argument { get; set; }
        public double[] Values { get; set; } = new double[0];
        public object Tag { get; set; }
        public override string ToString() => Convert.ToString(Argument);
    }

    public class SeriesPointCollection : Collection<SeriesPoint> { }

    public class ValueDataMemberCollection : Collection<string>
    {
        public void AddRange(string[] members) { foreach (var m in members) Add(m); }
    }

    public class PointOptions { public PointView PointView { get; set; } = PointView.Argument; }

    public abstract class SeriesLabelBase : ISupportInitialize
    {
        public void BeginInit() { } public void EndInit() { }
        public string TextPattern { get; set; } = "";
        public DefaultBoolean LineVisibility { get; set; }
        public bool Visible { get; set; } = true;
        public Font Font { get; set; }
    }
    public class PointSeriesLabel : SeriesLabelBase { }
    public class BarSeriesLabel : SeriesLabelBase { }
    public class SideBySideBarSeriesLabel : BarSeriesLabel { }
    public class PieSeriesLabel : SeriesLabelBase { }
    public class Pie3DSeriesLabel : PieSeriesLabel { }

    public abstract class SeriesViewBase : ISupportInitialize { public void BeginInit() { } public void EndInit() { } internal abstract ViewType Tur { get; } internal bool UcBoyutlu => Tur.ToString().EndsWith("3D") || Tur == ViewType.ManhattanBar; }
    public class SeriesView : SeriesViewBase { readonly ViewType tur; internal SeriesView(ViewType t) { tur = t; } internal override ViewType Tur => tur; }
    public class SideBySideBarSeriesView : SeriesViewBase { internal override ViewType Tur => ViewType.Bar; }
    public class SideBySideBar3DSeriesView : SeriesViewBase { internal override ViewType Tur => ViewType.Bar3D; }
    public class PieSeriesView : SeriesViewBase
    {
        internal override ViewType Tur => ViewType.Pie;
        public PieExplodeMode ExplodeMode { get; set; }
        public PieSweepDirection SweepDirection { get; set; }
    }
    public class Pie3DSeriesView : PieSeriesView
    {
        internal override ViewType Tur => ViewType.Pie3D;
        public int Depth { get; set; }
        public double SizeAsPercentage { get; set; } = 100;
    }

    /// <summary>What series and the series template share.</summary>
    public class SeriesBase : ISupportInitialize
    {
        public void BeginInit() { } public void EndInit() { }
        SeriesViewBase view = new SideBySideBarSeriesView(); SeriesLabelBase label = new SideBySideBarSeriesLabel();
        public string ArgumentDataMember { get; set; }
        public ValueDataMemberCollection ValueDataMembers { get; } = new ValueDataMemberCollection();
        public ScaleType ArgumentScaleType { get; set; } = ScaleType.Auto;
        public ScaleType ValueScaleType { get; set; } = ScaleType.Numerical;
        public PointOptions LegendPointOptions { get; } = new PointOptions();
        public DefaultBoolean LabelsVisibility { get; set; }
        public DefaultBoolean ToolTipEnabled { get; set; }
        public SeriesViewBase View { get => view; set { view = value ?? new SideBySideBarSeriesView(); label = YeniEtiket(view); } }
        public SeriesLabelBase Label { get => label; set => label = value ?? label; }
        public void ChangeView(ViewType viewType)
        {
            SeriesViewBase v;
            switch (viewType)
            {
                case ViewType.Bar: v = new SideBySideBarSeriesView(); break;
                case ViewType.Bar3D: v = new SideBySideBar3DSeriesView(); break;
                case ViewType.Pie: v = new PieSeriesView(); break;
                case ViewType.Pie3D: v = new Pie3DSeriesView(); break;
                // Only Bar, Bar3D, Pie and Pie3D get their own view classes in this stub; every
                // other type gets a plain SeriesView that holds nothing but the type. DevExpress
                // gives each type its own view class with its own settings, such as a line view
                // for Line.
                default: v = new SeriesView(viewType); break;
            }
            View = v;
        }
        static SeriesLabelBase YeniEtiket(SeriesViewBase v) => v is Pie3DSeriesView ? new Pie3DSeriesLabel() : v is PieSeriesView ? new PieSeriesLabel() : v.Tur.ToString().Contains("Bar") ? (SeriesLabelBase)new SideBySideBarSeriesLabel() : new PointSeriesLabel();
        internal void Kopyala(SeriesBase h) { h.ArgumentDataMember = ArgumentDataMember; foreach (var m in ValueDataMembers) h.ValueDataMembers.Add(m); h.View = View; h.Label.TextPattern = Label.TextPattern; h.ArgumentScaleType = ArgumentScaleType; h.ValueScaleType = ValueScaleType; }
    }

    public class Series : SeriesBase
    {
        readonly SeriesPointCollection points = new SeriesPointCollection();
        internal ChartControl Owner;
        internal bool Uretildi;
        string imza;
        public Series() { }
        public string Name { get; set; }
        public object DataSource { get; set; }
        /// <summary>The points: from the bound data when ArgumentDataMember is set, else the ones added.</summary>
        public SeriesPointCollection Points
        {
            get
            {
                var ds = DataSource ?? (Uretildi ? null : Owner?.VeriKaynagi());
                if (string.IsNullOrEmpty(ArgumentDataMember) || ds == null) return points;
                var liste = VeriOkuyucu.Liste(ds, Owner?.DataMember);
                var yeniImza = System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(liste) + "|" + ArgumentDataMember + "|" + string.Join(",", ValueDataMembers) + "|" + liste.Count;
                if (yeniImza == imza) return points;
                imza = yeniImza; points.Clear();
                foreach (var r in liste)
                    points.Add(new SeriesPoint(VeriOkuyucu.Deger(r, ArgumentDataMember), ValueDataMembers.Select(m => VeriOkuyucu.Sayi(VeriOkuyucu.Deger(r, m))).ToArray()) { Tag = r });
                return points;
            }
        }
        internal SeriesPointCollection UretilenNoktalar => points;
        public override string ToString() => Name;
    }

    public class SeriesCollection : Collection<Series>
    {
        readonly ChartControl owner;
        internal SeriesCollection(ChartControl o) { owner = o; }
        public Series this[string name] => this.FirstOrDefault(s => s.Name == name);
        public void AddRange(Series[] series) { foreach (var s in series) Add(s); }
        protected override void InsertItem(int index, Series item) { item.Owner = owner; base.InsertItem(index, item); owner.Yenile(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Yenile(); }
        protected override void ClearItems() { base.ClearItems(); owner.Yenile(); }
    }

    public class Diagram : ISupportInitialize { public void BeginInit() { } public void EndInit() { } }
    public class AxisRange { public bool AutoSideMargins { get; set; } = true; }
    public class AxisLabel { public int Angle { get; set; } public Font Font { get; set; } }
    public class Axis
    {
        public AxisRange WholeRange { get; } = new AxisRange();
        public AxisLabel Label { get; } = new AxisLabel();
        public string VisibleInPanesSerializable { get; set; }
    }
    public class XYDiagramPane { public DevExpress.Utils.DefaultBoolean EnableAxisXZooming { get; set; } public DevExpress.Utils.DefaultBoolean EnableAxisXScrolling { get; set; } public DevExpress.Utils.DefaultBoolean EnableAxisYZooming { get; set; } public DevExpress.Utils.DefaultBoolean EnableAxisYScrolling { get; set; } }
    public class XYDiagram : Diagram
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public XYDiagramPane DefaultPane { get; } = new XYDiagramPane();
        public bool EnableAxisXZooming { get; set; }
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisYZooming { get; set; }
        public bool EnableAxisYScrolling { get; set; }
        public int PaneDistance { get; set; }
    }
    public class SimpleDiagram : Diagram { }
    public class Diagram3D : Diagram
    {
        public bool RuntimeRotation { get; set; }
        public bool RuntimeZooming { get; set; }
        public bool RuntimeScrolling { get; set; }
        public string RotationMatrixSerializable { get; set; }
    }
    public class SimpleDiagram3D : Diagram3D { }
    public class XYDiagram3D : Diagram3D { }

    public class Legend { public DefaultBoolean Visibility { get; set; } public string Name { get; set; } }
    public class ChartText { public Font Font { get; set; } public bool Antialiasing { get; set; } }
    public class CrosshairOptions { public bool ShowArgumentLabels { get; set; } }

    public class ChartHitInfo
    {
        internal ChartHitInfo(Series s, SeriesPoint p) { Series = s; SeriesPoint = p; }
        public Series Series { get; }
        public SeriesPoint SeriesPoint { get; }
    }
    public class HotTrackEventArgs : EventArgs
    {
        internal HotTrackEventArgs(object o, object ek, ChartHitInfo hi) { Object = o; AdditionalObject = ek; HitInfo = hi; }
        public object Object { get; }
        public object AdditionalObject { get; }
        public ChartHitInfo HitInfo { get; }
        public bool Cancel { get; set; }
    }
    public delegate void HotTrackEventHandler(object sender, HotTrackEventArgs e);

    /// <summary>Chart: lists series name, argument and values of every point in a plain grid.</summary>
    public class ChartControl : UserControl, ISupportInitialize, ITabloVeren
    {
        /// <summary>
        /// The stub lists points as rows of this read-only grid instead of drawing a chart as
        /// DevExpress XtraCharts does. Each row holds the series name, the argument and the values
        /// formatted as N2 and joined with "; ". For example, a point with values 1.5 and 2 shows
        /// "1.50; 2.00" in the usual culture.
        /// </summary>
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        object dataSource; Diagram diagram; bool baslatiliyor; readonly Bosta yenileme; readonly List<Tuple<Series, SeriesPoint>> satirlar = new List<Tuple<Series, SeriesPoint>>();

        public ChartControl()
        {
            Series = new SeriesCollection(this); yenileme = new Bosta(Goster);
            Controls.Add(grid);
            grid.CellMouseEnter += (s, e) =>
            {
                if (e.RowIndex < 0 || e.RowIndex >= satirlar.Count) return;
                var sp = satirlar[e.RowIndex];
                // The event fires when the mouse enters a grid row, with the series' Label as
                // Object and the point as AdditionalObject. DevExpress fires it while hovering
                // chart elements, with the hovered element itself, such as the Series, as Object.
                ObjectHotTracked?.Invoke(this, new HotTrackEventArgs(sp.Item1.Label, sp.Item2, new ChartHitInfo(sp.Item1, sp.Item2)));
            };
        }

        public SeriesCollection Series { get; }
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();
        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); Series.AddRange(value ?? new Series[0]); } }
        public object DataSource { get => dataSource; set { dataSource = value; Yenile(); } }
        public string DataMember { get; set; }
        public string SeriesDataMember { get; set; }
        public Diagram Diagram
        {
            get
            {
                var v = Series.FirstOrDefault()?.View ?? SeriesTemplate.View;
                // The diagram's axis, zoom, scroll and rotation settings are kept but never change
                // the grid output, unlike DevExpress, where they shape the drawn chart.
                if (diagram == null || (v.UcBoyutlu != diagram is Diagram3D)) diagram = v.UcBoyutlu ? (v is PieSeriesView ? new SimpleDiagram3D() : (Diagram)new XYDiagram3D()) : v is PieSeriesView ? new SimpleDiagram() : (Diagram)new XYDiagram();
                return diagram;
            }
            set => diagram = value;
        }
        public Legend Legend { get; } = new Legend();
        public ChartText EmptyChartText { get; } = new ChartText();
        public ChartText SmallChartText { get; } = new ChartText();
        public CrosshairOptions CrosshairOptions { get; } = new CrosshairOptions();
        public string AppearanceNameSerializable { get; set; }
        /// <summary>
        /// Palette, appearance, legend and chart text settings are only stored in this stub and
        /// never affect what is shown, whereas DevExpress uses them to colour and label the chart.
        /// </summary>
        public string PaletteName { get; set; }
        public int PaletteBaseColorNumber { get; set; }
        public int SideBySideBarDistanceFixed { get; set; }
        public event HotTrackEventHandler ObjectHotTracked;

        public void BeginInit() { baslatiliyor = true; }
        public void EndInit() { baslatiliyor = false; Yenile(); }

        internal object VeriKaynagi() => dataSource is XtraPivotGrid.PivotGridControl p ? p.GrafikVerisi() : dataSource;

        /// <summary>Series made from the template, one a value of SeriesDataMember, when that is set.</summary>
        IEnumerable<Series> TumSeriler()
        {
            var ds = VeriKaynagi();
            if (string.IsNullOrEmpty(SeriesDataMember) || ds == null) return Series;
            var uretilen = VeriOkuyucu.Liste(ds, DataMember).Cast<object>().GroupBy(r => Convert.ToString(VeriOkuyucu.Deger(r, SeriesDataMember))).Select(g =>
            {
                var s = new Series { Name = g.Key, Owner = this, Uretildi = true }; SeriesTemplate.Kopyala(s);
                foreach (var r in g) s.UretilenNoktalar.Add(new SeriesPoint(VeriOkuyucu.Deger(r, SeriesTemplate.ArgumentDataMember), SeriesTemplate.ValueDataMembers.Select(m => VeriOkuyucu.Sayi(VeriOkuyucu.Deger(r, m))).ToArray()) { Tag = r });
                return s;
            }).ToList();
            return Series.Concat(uretilen);
        }

        DataTable ITabloVeren.GorunenTablo() => GorunenTablo();
        internal DataTable GorunenTablo()
        {
            var t = new DataTable(Name); t.Columns.Add("Seri"); t.Columns.Add("Argüman"); t.Columns.Add("Değer", typeof(string));
            satirlar.Clear();
            foreach (var s in TumSeriler())
                foreach (var p in s.Uretildi ? s.UretilenNoktalar : s.Points)
                {
                    satirlar.Add(Tuple.Create(s, p));
                    t.Rows.Add(s.Name, Convert.ToString(p.Argument), string.Join("; ", p.Values.Select(v => v.ToString("N2"))));
                }
            return t;
        }

        internal void Yenile() { if (!baslatiliyor) yenileme.Planla(); }
        void Goster()
        {
            if (IsDisposed) return;
            try { grid.DataSource = GorunenTablo(); } catch (Exception) { grid.DataSource = null; }
        }

    }
}

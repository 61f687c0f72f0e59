// Stand-in for DevExpress XtraCharts ribbon commands (outside renderer, not served): chart-type gallery groups and items, each naming the view type it stands for.
using System.ComponentModel;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraCharts.UI
{
    /// <summary>Ties the chart command galleries to the chart they change.</summary>
    public class ChartBarController : Component, ISupportInitialize
    {
        public ChartBarController() { }
        public ChartBarController(IContainer container) { container?.Add(this); }
        public ChartControl Control { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A gallery item standing for one view type (cone, cylinder, pyramid and rotated kinds fall back to their plain type).</summary>
    public class CreateChartItem : GalleryItem
    {
        internal readonly ViewType Tur;
        /// <summary>
        /// Only the view type is kept, and this class does nothing when the item is picked. In the
        /// library, picking a chart-type item changes the series view of the chart bound through
        /// ChartBarController.
        /// </summary>
        protected CreateChartItem(ViewType tur) { Tur = tur; }
    }
    public class ChangePaletteGalleryItem : GalleryItem { public DevExpress.XtraBars.BarItemImageOptions ImageOptions { get; } = new DevExpress.XtraBars.BarItemImageOptions(); }

    public class ChartControlCommandGalleryItemGroup2DArea : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroup2DBar : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroup2DColumn : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroup2DLine : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroup2DPie : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroup3DArea : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroup3DColumn : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroup3DLine : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroup3DPie : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroupConeColumn : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroupCylinderColumn : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroupFinancial : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroupFunnel : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroupGantt : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroupPoint : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroupPolar : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroupPyramidColumn : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroupRadar : GalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroupRange : GalleryItemGroup { }
    public class CreateArea3DChartItem : CreateChartItem { public CreateArea3DChartItem() : base(ViewType.Area3D) { } }
    public class CreateAreaChartItem : CreateChartItem { public CreateAreaChartItem() : base(ViewType.Area) { } }
    public class CreateBar3DChartItem : CreateChartItem { public CreateBar3DChartItem() : base(ViewType.Bar3D) { } }
    public class CreateBarChartItem : CreateChartItem { public CreateBarChartItem() : base(ViewType.Bar) { } }
    public class CreateBubbleChartItem : CreateChartItem { public CreateBubbleChartItem() : base(ViewType.Bubble) { } }
    public class CreateCandleStickChartItem : CreateChartItem { public CreateCandleStickChartItem() : base(ViewType.CandleStick) { } }
    public class CreateConeBar3DChartItem : CreateChartItem { public CreateConeBar3DChartItem() : base(ViewType.Bar3D) { } }
    public class CreateConeFullStackedBar3DChartItem : CreateChartItem { public CreateConeFullStackedBar3DChartItem() : base(ViewType.FullStackedBar3D) { } }
    public class CreateConeManhattanBarChartItem : CreateChartItem { public CreateConeManhattanBarChartItem() : base(ViewType.ManhattanBar) { } }
    public class CreateConeSideBySideFullStackedBar3DChartItem : CreateChartItem { public CreateConeSideBySideFullStackedBar3DChartItem() : base(ViewType.SideBySideFullStackedBar3D) { } }
    public class CreateConeSideBySideStackedBar3DChartItem : CreateChartItem { public CreateConeSideBySideStackedBar3DChartItem() : base(ViewType.SideBySideStackedBar3D) { } }
    public class CreateConeStackedBar3DChartItem : CreateChartItem { public CreateConeStackedBar3DChartItem() : base(ViewType.StackedBar3D) { } }
    public class CreateCylinderBar3DChartItem : CreateChartItem { public CreateCylinderBar3DChartItem() : base(ViewType.Bar3D) { } }
    public class CreateCylinderFullStackedBar3DChartItem : CreateChartItem { public CreateCylinderFullStackedBar3DChartItem() : base(ViewType.FullStackedBar3D) { } }
    public class CreateCylinderManhattanBarChartItem : CreateChartItem { public CreateCylinderManhattanBarChartItem() : base(ViewType.ManhattanBar) { } }
    public class CreateCylinderSideBySideFullStackedBar3DChartItem : CreateChartItem { public CreateCylinderSideBySideFullStackedBar3DChartItem() : base(ViewType.SideBySideFullStackedBar3D) { } }
    public class CreateCylinderSideBySideStackedBar3DChartItem : CreateChartItem { public CreateCylinderSideBySideStackedBar3DChartItem() : base(ViewType.SideBySideStackedBar3D) { } }
    public class CreateCylinderStackedBar3DChartItem : CreateChartItem { public CreateCylinderStackedBar3DChartItem() : base(ViewType.StackedBar3D) { } }
    public class CreateDoughnut3DChartItem : CreateChartItem { public CreateDoughnut3DChartItem() : base(ViewType.Doughnut3D) { } }
    public class CreateDoughnutChartItem : CreateChartItem { public CreateDoughnutChartItem() : base(ViewType.Doughnut) { } }
    public class CreateFullStackedArea3DChartItem : CreateChartItem { public CreateFullStackedArea3DChartItem() : base(ViewType.FullStackedArea3D) { } }
    public class CreateFullStackedAreaChartItem : CreateChartItem { public CreateFullStackedAreaChartItem() : base(ViewType.FullStackedArea) { } }
    public class CreateFullStackedBar3DChartItem : CreateChartItem { public CreateFullStackedBar3DChartItem() : base(ViewType.FullStackedBar3D) { } }
    public class CreateFullStackedBarChartItem : CreateChartItem { public CreateFullStackedBarChartItem() : base(ViewType.FullStackedBar) { } }
    public class CreateFullStackedLine3DChartItem : CreateChartItem { public CreateFullStackedLine3DChartItem() : base(ViewType.FullStackedLine3D) { } }
    public class CreateFullStackedLineChartItem : CreateChartItem { public CreateFullStackedLineChartItem() : base(ViewType.FullStackedLine) { } }
    public class CreateFullStackedSplineArea3DChartItem : CreateChartItem { public CreateFullStackedSplineArea3DChartItem() : base(ViewType.FullStackedSplineArea3D) { } }
    public class CreateFullStackedSplineAreaChartItem : CreateChartItem { public CreateFullStackedSplineAreaChartItem() : base(ViewType.FullStackedSplineArea) { } }
    public class CreateFunnel3DChartItem : CreateChartItem { public CreateFunnel3DChartItem() : base(ViewType.Funnel3D) { } }
    public class CreateFunnelChartItem : CreateChartItem { public CreateFunnelChartItem() : base(ViewType.Funnel) { } }
    public class CreateGanttChartItem : CreateChartItem { public CreateGanttChartItem() : base(ViewType.Gantt) { } }
    public class CreateLine3DChartItem : CreateChartItem { public CreateLine3DChartItem() : base(ViewType.Line3D) { } }
    public class CreateLineChartItem : CreateChartItem { public CreateLineChartItem() : base(ViewType.Line) { } }
    public class CreateManhattanBarChartItem : CreateChartItem { public CreateManhattanBarChartItem() : base(ViewType.ManhattanBar) { } }
    public class CreatePie3DChartItem : CreateChartItem { public CreatePie3DChartItem() : base(ViewType.Pie3D) { } }
    public class CreatePieChartItem : CreateChartItem { public CreatePieChartItem() : base(ViewType.Pie) { } }
    public class CreatePointChartItem : CreateChartItem { public CreatePointChartItem() : base(ViewType.Point) { } }
    public class CreatePolarAreaChartItem : CreateChartItem { public CreatePolarAreaChartItem() : base(ViewType.PolarArea) { } }
    public class CreatePolarLineChartItem : CreateChartItem { public CreatePolarLineChartItem() : base(ViewType.PolarLine) { } }
    public class CreatePolarPointChartItem : CreateChartItem { public CreatePolarPointChartItem() : base(ViewType.PolarPoint) { } }
    public class CreatePyramidBar3DChartItem : CreateChartItem { public CreatePyramidBar3DChartItem() : base(ViewType.Bar3D) { } }
    public class CreatePyramidFullStackedBar3DChartItem : CreateChartItem { public CreatePyramidFullStackedBar3DChartItem() : base(ViewType.FullStackedBar3D) { } }
    public class CreatePyramidManhattanBarChartItem : CreateChartItem { public CreatePyramidManhattanBarChartItem() : base(ViewType.ManhattanBar) { } }
    public class CreatePyramidSideBySideFullStackedBar3DChartItem : CreateChartItem { public CreatePyramidSideBySideFullStackedBar3DChartItem() : base(ViewType.SideBySideFullStackedBar3D) { } }
    public class CreatePyramidSideBySideStackedBar3DChartItem : CreateChartItem { public CreatePyramidSideBySideStackedBar3DChartItem() : base(ViewType.SideBySideStackedBar3D) { } }
    public class CreatePyramidStackedBar3DChartItem : CreateChartItem { public CreatePyramidStackedBar3DChartItem() : base(ViewType.StackedBar3D) { } }
    public class CreateRadarAreaChartItem : CreateChartItem { public CreateRadarAreaChartItem() : base(ViewType.RadarArea) { } }
    public class CreateRadarLineChartItem : CreateChartItem { public CreateRadarLineChartItem() : base(ViewType.RadarLine) { } }
    public class CreateRadarPointChartItem : CreateChartItem { public CreateRadarPointChartItem() : base(ViewType.RadarPoint) { } }
    public class CreateRangeArea3DChartItem : CreateChartItem { public CreateRangeArea3DChartItem() : base(ViewType.RangeArea3D) { } }
    public class CreateRangeAreaChartItem : CreateChartItem { public CreateRangeAreaChartItem() : base(ViewType.RangeArea) { } }
    public class CreateRangeBarChartItem : CreateChartItem { public CreateRangeBarChartItem() : base(ViewType.RangeBar) { } }
    public class CreateRotatedBarChartItem : CreateChartItem { public CreateRotatedBarChartItem() : base(ViewType.Bar) { } }
    public class CreateRotatedFullStackedBarChartItem : CreateChartItem { public CreateRotatedFullStackedBarChartItem() : base(ViewType.FullStackedBar) { } }
    public class CreateRotatedSideBySideFullStackedBarChartItem : CreateChartItem { public CreateRotatedSideBySideFullStackedBarChartItem() : base(ViewType.SideBySideFullStackedBar) { } }
    public class CreateRotatedSideBySideStackedBarChartItem : CreateChartItem { public CreateRotatedSideBySideStackedBarChartItem() : base(ViewType.SideBySideStackedBar) { } }
    public class CreateRotatedStackedBarChartItem : CreateChartItem { public CreateRotatedStackedBarChartItem() : base(ViewType.StackedBar) { } }
    public class CreateScatterLineChartItem : CreateChartItem { public CreateScatterLineChartItem() : base(ViewType.ScatterLine) { } }
    public class CreateSideBySideFullStackedBar3DChartItem : CreateChartItem { public CreateSideBySideFullStackedBar3DChartItem() : base(ViewType.SideBySideFullStackedBar3D) { } }
    public class CreateSideBySideFullStackedBarChartItem : CreateChartItem { public CreateSideBySideFullStackedBarChartItem() : base(ViewType.SideBySideFullStackedBar) { } }
    public class CreateSideBySideGanttChartItem : CreateChartItem { public CreateSideBySideGanttChartItem() : base(ViewType.SideBySideGantt) { } }
    public class CreateSideBySideRangeBarChartItem : CreateChartItem { public CreateSideBySideRangeBarChartItem() : base(ViewType.SideBySideRangeBar) { } }
    public class CreateSideBySideStackedBar3DChartItem : CreateChartItem { public CreateSideBySideStackedBar3DChartItem() : base(ViewType.SideBySideStackedBar3D) { } }
    public class CreateSideBySideStackedBarChartItem : CreateChartItem { public CreateSideBySideStackedBarChartItem() : base(ViewType.SideBySideStackedBar) { } }
    public class CreateSpline3DChartItem : CreateChartItem { public CreateSpline3DChartItem() : base(ViewType.Spline3D) { } }
    public class CreateSplineArea3DChartItem : CreateChartItem { public CreateSplineArea3DChartItem() : base(ViewType.SplineArea3D) { } }
    public class CreateSplineAreaChartItem : CreateChartItem { public CreateSplineAreaChartItem() : base(ViewType.SplineArea) { } }
    public class CreateSplineChartItem : CreateChartItem { public CreateSplineChartItem() : base(ViewType.Spline) { } }
    public class CreateStackedArea3DChartItem : CreateChartItem { public CreateStackedArea3DChartItem() : base(ViewType.StackedArea3D) { } }
    public class CreateStackedAreaChartItem : CreateChartItem { public CreateStackedAreaChartItem() : base(ViewType.StackedArea) { } }
    public class CreateStackedBar3DChartItem : CreateChartItem { public CreateStackedBar3DChartItem() : base(ViewType.StackedBar3D) { } }
    public class CreateStackedBarChartItem : CreateChartItem { public CreateStackedBarChartItem() : base(ViewType.StackedBar) { } }
    public class CreateStackedLine3DChartItem : CreateChartItem { public CreateStackedLine3DChartItem() : base(ViewType.StackedLine3D) { } }
    public class CreateStackedLineChartItem : CreateChartItem { public CreateStackedLineChartItem() : base(ViewType.StackedLine) { } }
    public class CreateStackedSplineArea3DChartItem : CreateChartItem { public CreateStackedSplineArea3DChartItem() : base(ViewType.StackedSplineArea3D) { } }
    public class CreateStackedSplineAreaChartItem : CreateChartItem { public CreateStackedSplineAreaChartItem() : base(ViewType.StackedSplineArea) { } }
    public class CreateStepArea3DChartItem : CreateChartItem { public CreateStepArea3DChartItem() : base(ViewType.StepArea3D) { } }
    public class CreateStepAreaChartItem : CreateChartItem { public CreateStepAreaChartItem() : base(ViewType.StepArea) { } }
    public class CreateStepLine3DChartItem : CreateChartItem { public CreateStepLine3DChartItem() : base(ViewType.StepLine3D) { } }
    public class CreateStepLineChartItem : CreateChartItem { public CreateStepLineChartItem() : base(ViewType.StepLine) { } }
    public class CreateStockChartItem : CreateChartItem { public CreateStockChartItem() : base(ViewType.Stock) { } }
}

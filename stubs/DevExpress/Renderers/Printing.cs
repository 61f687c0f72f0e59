// Stand-in for DevExpress XtraPrinting / XtraPrintingLinks (outside renderer and printing device, not served): links export what their component shows (xlsx via ClosedXML).
using System;
using System.ComponentModel;
using System.Data;
using DevExpress.Renderers;

namespace DevExpress.XtraPrinting
{
    public enum TextAlignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, TopJustify, MiddleJustify, BottomJustify }

    public class PaddingInfo
    {
        public PaddingInfo() { }
        public PaddingInfo(int left, int right, int top, int bottom, float dpi) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    /// <summary>The printing system: holds the links that print through it.</summary>
    public class PrintingSystem : Component
    {
        public PrintingSystem() { }
        public PrintingSystem(IContainer container) { container?.Add(this); }
        internal System.Collections.Generic.List<object> Links { get; } = new System.Collections.Generic.List<object>();
    }

    /// <summary>A link over a component (grid, pivot, chart): exports and previews the rows that component shows.</summary>
    public class PrintableComponentLink : Component
    {
        PrintingSystem ps;
        public PrintableComponentLink() { }
        public PrintableComponentLink(PrintingSystem ps) { PrintingSystemBase = ps; }
        public object Component { get; set; }
        public PrintingSystem PrintingSystemBase { get => ps; set { ps = value; ps?.Links.Add(this); } }
        public string RtfReportHeader { get; set; }
        DataTable Tablo() { var t = VeriOkuyucu.GorunenTablo(Component); return t; }
        string Baslik => string.IsNullOrEmpty(RtfReportHeader) || RtfReportHeader.TrimStart().StartsWith("{\\rtf") ? null : RtfReportHeader;
        public void ExportToXlsx(string filePath, XlsxExportOptions options) => Disari.Xlsx(Tablo(), filePath, Baslik);
        public void ExportToXls(string filePath, XlsExportOptions options) => Disari.Xlsx(Tablo(), filePath, Baslik);
    }
}

namespace DevExpress.XtraPrintingLinks
{
    public class PrintableComponentLinkBase : DevExpress.XtraPrinting.PrintableComponentLink
    {
        public PrintableComponentLinkBase() { }
        public PrintableComponentLinkBase(DevExpress.XtraPrinting.PrintingSystem ps) : base(ps) { }
    }
}

// Stand-in for DevExpress XtraDiagram ribbon commands (outside renderer, not served): the diagram's ribbon pages, groups and command items as plain bar items keeping what the designer sets.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraDiagram.Bars
{
    public class DiagramImageUri { public string Uri { get; set; } }

    /// <summary>
    /// Captions come from the type name with Diagram, BarItem, CheckItem and PopupMenu cut out, so
    /// DiagramShowGridCheckItem reads ShowGrid and DiagramUndoBarItem reads Undo. The library's
    /// items take localized captions from their commands.
    /// </summary>
    internal static class KomutAdi { internal static string Ad(System.Type t) => t.Name.Replace("Diagram", "").Replace("BarItem", "").Replace("CheckItem", "").Replace("PopupMenu", ""); }

    public class DiagramCommandBarButtonItem : BarButtonItem
    {
        public DiagramCommandBarButtonItem() { Caption = KomutAdi.Ad(GetType()); }
        public new DefaultBoolean AllowGlyphSkinning { get; set; }
        public DiagramImageUri ImageUri { get; } = new DiagramImageUri();
        public bool RememberLastCommand { get; set; }
        public bool BeginGroup { get; set; }
        public Color Color { get; set; }
    }
    public class DiagramCommandBarCheckItem : BarCheckItem
    {
        public DiagramCommandBarCheckItem() { Caption = KomutAdi.Ad(GetType()); }
        public new DefaultBoolean AllowGlyphSkinning { get; set; }
        public DiagramImageUri ImageUri { get; } = new DiagramImageUri();
    }

    public class DiagramOpenDocumentBarItem : DiagramCommandBarButtonItem { }
    public class DiagramSaveDocumentBarItem : DiagramCommandBarButtonItem { }
    public class DiagramSaveDocumentAsBarItem : DiagramCommandBarButtonItem { }
    public class DiagramUndoBarItem : DiagramCommandBarButtonItem { }
    public class DiagramRedoBarItem : DiagramCommandBarButtonItem { }
    public class DiagramPasteBarItem : DiagramCommandBarButtonItem { }
    public class DiagramCutBarItem : DiagramCommandBarButtonItem { }
    public class DiagramCopyBarItem : DiagramCommandBarButtonItem { }
    public class DiagramFontSizeIncreaseBarItem : DiagramCommandBarButtonItem { }
    public class DiagramFontSizeDecreaseBarItem : DiagramCommandBarButtonItem { }
    public class DiagramFontBackColorBarItem : DiagramCommandBarButtonItem { }
    public class DiagramFontColorBarItem : DiagramCommandBarButtonItem { }
    public class DiagramShapeToolSelectionBarItem : DiagramCommandBarButtonItem { }
    public class DiagramBringForwardPopupMenuBarItem : DiagramCommandBarButtonItem { }
    public class DiagramBringToFrontPopupMenuBarItem : DiagramCommandBarButtonItem { }
    public class DiagramSendBackwardPopupMenuBarItem : DiagramCommandBarButtonItem { }
    public class DiagramSendToBackPopupMenuBarItem : DiagramCommandBarButtonItem { }
    public class DiagramBringToFrontBarItem : DiagramCommandBarButtonItem { }
    public class DiagramSendToBackBarItem : DiagramCommandBarButtonItem { }
    public class DiagramShowRulerCheckItem : DiagramCommandBarCheckItem { }
    public class DiagramShowGridCheckItem : DiagramCommandBarCheckItem { }
    public class DiagramFontBoldStyleBarItem : DiagramCommandBarCheckItem { }
    public class DiagramFontItalicStyleBarItem : DiagramCommandBarCheckItem { }
    public class DiagramFontUnderlineStyleBarItem : DiagramCommandBarCheckItem { }
    public class DiagramFontStrikethroughStyleBarItem : DiagramCommandBarCheckItem { }
    public class DiagramAlignTopBarItem : DiagramCommandBarCheckItem { }
    public class DiagramAlignMiddleBarItem : DiagramCommandBarCheckItem { }
    public class DiagramAlignBottomBarItem : DiagramCommandBarCheckItem { }
    public class DiagramAlignLeftBarItem : DiagramCommandBarCheckItem { }
    public class DiagramAlignCenterBarItem : DiagramCommandBarCheckItem { }
    public class DiagramAlignRightBarItem : DiagramCommandBarCheckItem { }
    public class DiagramPointerToolBarItem : DiagramCommandBarCheckItem { }
    public class DiagramConnectorToolBarItem : DiagramCommandBarCheckItem { }
    public class DiagramRectangleToolBarItem : DiagramCommandBarCheckItem { }
    public class DiagramEllipseToolBarItem : DiagramCommandBarCheckItem { }
    public class DiagramRightTriangleToolBarItem : DiagramCommandBarCheckItem { }
    public class DiagramHexagonToolBarItem : DiagramCommandBarCheckItem { }
    public class DiagramFontNameEditItem : BarEditItem { }
    public class DiagramFontSizeBarItem : BarEditItem { }
    public class DiagramSkinGalleryBarItem : BarButtonItem { }

    public class DiagramClipboardRibbonPageGroup : RibbonPageGroup { }
    public class DiagramFontRibbonPageGroup : RibbonPageGroup { }
    public class DiagramParagraphRibbonPageGroup : RibbonPageGroup { }
    public class DiagramToolsRibbonPageGroup : RibbonPageGroup { }
    public class DiagramArrangeRibbonPageGroup : RibbonPageGroup { }
    public class DiagramDocumentRibbonPageGroup : RibbonPageGroup { }
    public class DiagramShowRibbonPageGroup : RibbonPageGroup { }
    public class DiagramAppearanceRibbonPageGroup : RibbonPageGroup { }
    public class DiagramHomeRibbonPage : RibbonPage { }
    public class DiagramViewRibbonPage : RibbonPage { }

    public class RepositoryItemDiagramFontSizeEdit : DevExpress.XtraEditors.Repository.RepositoryItemComboBox { public DiagramControl Diagram { get; set; } }

    /// <summary>Ties the command items to the diagram they act on.</summary>
    public class DiagramBarController : Component, ISupportInitialize
    {
        public DiagramBarController() { }
        public DiagramBarController(IContainer container) { container?.Add(this); }
        public List<BarItem> BarItems { get; } = new List<BarItem>();
        /// <summary>
        /// Control is only stored and no item here runs a command on it. The library's controller
        /// makes each command item act on this diagram and update its state.
        /// </summary>
        public DiagramControl Control { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

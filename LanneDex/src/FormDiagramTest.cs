/*
 * A Windows Forms window that hosts a diagram editor with a ribbon of editing commands, opened on
 * a small prebuilt sample diagram. The constructor runs InitializeComponent, which creates every
 * control and places the ribbon items into pages, groups, the application menu and three drop-down
 * popups. It registers the command items with a bar controller bound to the diagram control, so
 * those commands act on that canvas. It also adds five shapes and four connectors to the canvas.
 * Dispose then releases the components container that owns the menus.
 */
namespace LanneDex {
    public class FormDiagramTest : System.Windows.Forms.Form {
        /// <summary>
        /// Canvas docked to fill the space below the ribbon; the bar controller and the font size
        /// editor both point at it, so replacing it means rebinding both.
        /// </summary>
        private DevExpress.XtraDiagram.DiagramControl diagramControl1;
        /// <summary>
        /// Hosts the Home and View pages. Item Ids run from 0 (the expand/collapse item) to 44, and
        /// MaxItemId is set to 45, one above the highest Id.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        /// <summary>
        /// Application button menu listing open, save and save-as; the same three items also appear
        /// in the Home page's Document group.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu1;
        private DevExpress.XtraDiagram.Bars.DiagramOpenDocumentBarItem diagramOpenDocumentBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramSaveDocumentBarItem diagramSaveDocumentBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramSaveDocumentAsBarItem diagramSaveDocumentAsBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramShowRulerCheckItem diagramShowRulerCheckItem1;
        private DevExpress.XtraDiagram.Bars.DiagramShowGridCheckItem diagramShowGridCheckItem1;
        private DevExpress.XtraDiagram.Bars.DiagramSkinGalleryBarItem diagramSkinGalleryBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramUndoBarItem diagramUndoBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramRedoBarItem diagramRedoBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramPasteBarItem diagramPasteBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramCutBarItem diagramCutBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramCopyBarItem diagramCopyBarItem1;
        /// <summary>
        /// Holds the font name editor, the size editor and the size increase and decrease buttons,
        /// and is tagged "Font".
        /// </summary>
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        private DevExpress.XtraDiagram.Bars.DiagramFontNameEditItem diagramFontNameEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryItemFontEdit1;
        private DevExpress.XtraDiagram.Bars.DiagramFontSizeBarItem diagramFontSizeBarItem1;
        private DevExpress.XtraDiagram.Bars.RepositoryItemDiagramFontSizeEdit repositoryItemDiagramFontSizeEdit1;
        private DevExpress.XtraDiagram.Bars.DiagramFontSizeIncreaseBarItem diagramFontSizeIncreaseBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramFontSizeDecreaseBarItem diagramFontSizeDecreaseBarItem1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup2;
        private DevExpress.XtraDiagram.Bars.DiagramFontBoldStyleBarItem diagramFontBoldStyleBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramFontItalicStyleBarItem diagramFontItalicStyleBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramFontUnderlineStyleBarItem diagramFontUnderlineStyleBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramFontStrikethroughStyleBarItem diagramFontStrikethroughStyleBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramFontBackColorBarItem diagramFontBackColorBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramFontColorBarItem diagramFontColorBarItem1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup3;
        private DevExpress.XtraDiagram.Bars.DiagramAlignTopBarItem diagramAlignTopBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramAlignMiddleBarItem diagramAlignMiddleBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramAlignBottomBarItem diagramAlignBottomBarItem1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup4;
        private DevExpress.XtraDiagram.Bars.DiagramAlignLeftBarItem diagramAlignLeftBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramAlignCenterBarItem diagramAlignCenterBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramAlignRightBarItem diagramAlignRightBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramPointerToolBarItem diagramPointerToolBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramConnectorToolBarItem diagramConnectorToolBarItem1;
        /// <summary>
        /// Check drop-down that opens popupMenu1's four shape tools; RememberLastCommand keeps the
        /// last chosen tool on the button, and its caption and tooltip start at Rectangle.
        /// </summary>
        private DevExpress.XtraDiagram.Bars.DiagramShapeToolSelectionBarItem diagramShapeToolSelectionBarItem1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraDiagram.Bars.DiagramRectangleToolBarItem diagramRectangleToolBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramEllipseToolBarItem diagramEllipseToolBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramRightTriangleToolBarItem diagramRightTriangleToolBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramHexagonToolBarItem diagramHexagonToolBarItem1;
        /// <summary>
        /// Drop-down whose popupMenu2 offers bring-forward and bring-to-front.
        /// </summary>
        private DevExpress.XtraDiagram.Bars.DiagramBringToFrontBarItem diagramBringToFrontBarItem1;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraDiagram.Bars.DiagramBringForwardPopupMenuBarItem diagramBringForwardPopupMenuBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramBringToFrontPopupMenuBarItem diagramBringToFrontPopupMenuBarItem1;
        /// <summary>
        /// Drop-down whose popupMenu3 offers send-backward and send-to-back.
        /// </summary>
        private DevExpress.XtraDiagram.Bars.DiagramSendToBackBarItem diagramSendToBackBarItem1;
        private DevExpress.XtraBars.PopupMenu popupMenu3;
        private DevExpress.XtraDiagram.Bars.DiagramSendBackwardPopupMenuBarItem diagramSendBackwardPopupMenuBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramSendToBackPopupMenuBarItem diagramSendToBackPopupMenuBarItem1;
        private DevExpress.XtraDiagram.Bars.DiagramHomeRibbonPage diagramHomeRibbonPage1;
        private DevExpress.XtraDiagram.Bars.DiagramDocumentRibbonPageGroup diagramDocumentRibbonPageGroup1;
        private DevExpress.XtraDiagram.Bars.DiagramClipboardRibbonPageGroup diagramClipboardRibbonPageGroup1;
        private DevExpress.XtraDiagram.Bars.DiagramFontRibbonPageGroup diagramFontRibbonPageGroup1;
        private DevExpress.XtraDiagram.Bars.DiagramParagraphRibbonPageGroup diagramParagraphRibbonPageGroup1;
        private DevExpress.XtraDiagram.Bars.DiagramToolsRibbonPageGroup diagramToolsRibbonPageGroup1;
        private DevExpress.XtraDiagram.Bars.DiagramArrangeRibbonPageGroup diagramArrangeRibbonPageGroup1;
        private DevExpress.XtraDiagram.Bars.DiagramViewRibbonPage diagramViewRibbonPage1;
        private DevExpress.XtraDiagram.Bars.DiagramShowRibbonPageGroup diagramShowRibbonPageGroup1;
        private DevExpress.XtraDiagram.Bars.DiagramAppearanceRibbonPageGroup diagramAppearanceRibbonPageGroup1;
        /// <summary>
        /// Binds the listed command items to diagramControl1. Button groups, popups and ribbon
        /// groups are not in its list, only the items that run commands.
        /// </summary>
        private DevExpress.XtraDiagram.Bars.DiagramBarController diagramBarController1;
        /// <summary>
        /// Forward icon at (410,180), 70x39; connector1 ends at (410,200) near its left edge but
        /// has no EndItem, so the end stays fixed.
        /// </summary>
        private DevExpress.XtraDiagram.DiagramShape diagramShape1;
        /// <summary>
        /// Process shape at (110,137.5), 100x92. Point index 1 is its right middle, (210,183.5),
        /// and index 2 its bottom middle, (160,229.5); connectors use these exact points.
        /// </summary>
        private DevExpress.XtraDiagram.DiagramShape diagramShape2;
        private DevExpress.XtraDiagram.DiagramConnector diagramConnector1;
        /// <summary>
        /// Triangle at (110,310) whose top apex (160,310) is connector2's start.
        /// </summary>
        private DevExpress.XtraDiagram.DiagramShape diagramShape3;
        private DevExpress.XtraDiagram.DiagramConnector diagramConnector2;
        /// <summary>
        /// Can at (290,260), 70x90; point index 4 gives (290,305), the left middle, where
        /// connector3 ends.
        /// </summary>
        private DevExpress.XtraDiagram.DiagramShape diagramShape4;
        private DevExpress.XtraDiagram.DiagramConnector diagramConnector3;
        /// <summary>
        /// Cloud at (230,60), 100x60. Connector4 ends at its bottom center, (280,120), but without
        /// an EndItem.
        /// </summary>
        private DevExpress.XtraDiagram.DiagramShape diagramShape5;
        private DevExpress.XtraDiagram.DiagramConnector diagramConnector4;

        /// <summary>
        /// Owns the application menu and the three popup menus, which are created with this
        /// container, so disposing it releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the whole window through InitializeComponent; no other setup follows.
        /// </summary>
        public FormDiagramTest() {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the owned components only on an explicit dispose, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Brackets all setup with BeginInit/EndInit and SuspendLayout so properties apply
        /// together. The canvas starts at y=141, the ribbon's height, and 141 + 555 gives the
        /// 696-pixel client height.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDiagramTest));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.diagramControl1 = new DevExpress.XtraDiagram.DiagramControl();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.applicationMenu1 = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.diagramOpenDocumentBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramOpenDocumentBarItem();
            this.diagramSaveDocumentBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramSaveDocumentBarItem();
            this.diagramSaveDocumentAsBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramSaveDocumentAsBarItem();
            this.diagramShowRulerCheckItem1 = new DevExpress.XtraDiagram.Bars.DiagramShowRulerCheckItem();
            this.diagramShowGridCheckItem1 = new DevExpress.XtraDiagram.Bars.DiagramShowGridCheckItem();
            this.diagramSkinGalleryBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramSkinGalleryBarItem();
            this.diagramUndoBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramUndoBarItem();
            this.diagramRedoBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramRedoBarItem();
            this.diagramPasteBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramPasteBarItem();
            this.diagramCutBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramCutBarItem();
            this.diagramCopyBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramCopyBarItem();
            this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
            this.diagramFontNameEditItem1 = new DevExpress.XtraDiagram.Bars.DiagramFontNameEditItem();
            this.repositoryItemFontEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            this.diagramFontSizeBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramFontSizeBarItem();
            this.repositoryItemDiagramFontSizeEdit1 = new DevExpress.XtraDiagram.Bars.RepositoryItemDiagramFontSizeEdit();
            this.diagramFontSizeIncreaseBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramFontSizeIncreaseBarItem();
            this.diagramFontSizeDecreaseBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramFontSizeDecreaseBarItem();
            this.barButtonGroup2 = new DevExpress.XtraBars.BarButtonGroup();
            this.diagramFontBoldStyleBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramFontBoldStyleBarItem();
            this.diagramFontItalicStyleBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramFontItalicStyleBarItem();
            this.diagramFontUnderlineStyleBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramFontUnderlineStyleBarItem();
            this.diagramFontStrikethroughStyleBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramFontStrikethroughStyleBarItem();
            this.diagramFontBackColorBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramFontBackColorBarItem();
            this.diagramFontColorBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramFontColorBarItem();
            this.barButtonGroup3 = new DevExpress.XtraBars.BarButtonGroup();
            this.diagramAlignTopBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramAlignTopBarItem();
            this.diagramAlignMiddleBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramAlignMiddleBarItem();
            this.diagramAlignBottomBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramAlignBottomBarItem();
            this.barButtonGroup4 = new DevExpress.XtraBars.BarButtonGroup();
            this.diagramAlignLeftBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramAlignLeftBarItem();
            this.diagramAlignCenterBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramAlignCenterBarItem();
            this.diagramAlignRightBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramAlignRightBarItem();
            this.diagramPointerToolBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramPointerToolBarItem();
            this.diagramConnectorToolBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramConnectorToolBarItem();
            this.diagramShapeToolSelectionBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramShapeToolSelectionBarItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.diagramRectangleToolBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramRectangleToolBarItem();
            this.diagramEllipseToolBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramEllipseToolBarItem();
            this.diagramRightTriangleToolBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramRightTriangleToolBarItem();
            this.diagramHexagonToolBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramHexagonToolBarItem();
            this.diagramBringToFrontBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramBringToFrontBarItem();
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.diagramBringForwardPopupMenuBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramBringForwardPopupMenuBarItem();
            this.diagramBringToFrontPopupMenuBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramBringToFrontPopupMenuBarItem();
            this.diagramSendToBackBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramSendToBackBarItem();
            this.popupMenu3 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.diagramSendBackwardPopupMenuBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramSendBackwardPopupMenuBarItem();
            this.diagramSendToBackPopupMenuBarItem1 = new DevExpress.XtraDiagram.Bars.DiagramSendToBackPopupMenuBarItem();
            this.diagramHomeRibbonPage1 = new DevExpress.XtraDiagram.Bars.DiagramHomeRibbonPage();
            this.diagramDocumentRibbonPageGroup1 = new DevExpress.XtraDiagram.Bars.DiagramDocumentRibbonPageGroup();
            this.diagramClipboardRibbonPageGroup1 = new DevExpress.XtraDiagram.Bars.DiagramClipboardRibbonPageGroup();
            this.diagramFontRibbonPageGroup1 = new DevExpress.XtraDiagram.Bars.DiagramFontRibbonPageGroup();
            this.diagramParagraphRibbonPageGroup1 = new DevExpress.XtraDiagram.Bars.DiagramParagraphRibbonPageGroup();
            this.diagramToolsRibbonPageGroup1 = new DevExpress.XtraDiagram.Bars.DiagramToolsRibbonPageGroup();
            this.diagramArrangeRibbonPageGroup1 = new DevExpress.XtraDiagram.Bars.DiagramArrangeRibbonPageGroup();
            this.diagramViewRibbonPage1 = new DevExpress.XtraDiagram.Bars.DiagramViewRibbonPage();
            this.diagramShowRibbonPageGroup1 = new DevExpress.XtraDiagram.Bars.DiagramShowRibbonPageGroup();
            this.diagramAppearanceRibbonPageGroup1 = new DevExpress.XtraDiagram.Bars.DiagramAppearanceRibbonPageGroup();
            this.diagramBarController1 = new DevExpress.XtraDiagram.Bars.DiagramBarController();
            this.diagramShape1 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape2 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramConnector1 = new DevExpress.XtraDiagram.DiagramConnector();
            this.diagramShape3 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramConnector2 = new DevExpress.XtraDiagram.DiagramConnector();
            this.diagramShape4 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramConnector3 = new DevExpress.XtraDiagram.DiagramConnector();
            this.diagramShape5 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramConnector4 = new DevExpress.XtraDiagram.DiagramConnector();
            ((System.ComponentModel.ISupportInitialize)(this.diagramControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDiagramFontSizeEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagramBarController1)).BeginInit();
            this.SuspendLayout();
            this.diagramControl1.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.Fill;
            this.diagramControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagramControl1.DocumentSource = null;
            this.diagramControl1.FileDialogFilter = "Xml files (*.xml)|*.xml|All files (*.*)|*.*";
            this.diagramControl1.Items.AddRange(new DevExpress.XtraDiagram.DiagramItem[] {
            this.diagramShape1,
            this.diagramShape2,
            this.diagramConnector1,
            this.diagramShape3,
            this.diagramConnector2,
            this.diagramShape4,
            this.diagramConnector3,
            this.diagramShape5,
            this.diagramConnector4});
            this.diagramControl1.Location = new System.Drawing.Point(0, 141);
            this.diagramControl1.Name = "diagramControl1";
            this.diagramControl1.OptionsBehavior.PropertiesPanelVisibility = DevExpress.Diagram.Core.PropertiesPanelVisibility.Visible;
            this.diagramControl1.OptionsView.FitToDrawingMargin = new System.Windows.Forms.Padding(10);
            this.diagramControl1.OptionsView.PageSize = new System.Drawing.SizeF(800F, 600F);
            this.diagramControl1.OptionsView.ShowGrid = true;
            this.diagramControl1.OptionsView.ShowRulers = true;
            this.diagramControl1.OptionsView.ZoomFactor = 0.80625F;
            this.diagramControl1.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] {
            "BasicShapes",
            "BasicFlowchartShapes",
            "SDLDiagramShapes",
            "ArrowShapes",
            "SoftwareIcons",
            "DecorativeShapes"});
            this.diagramControl1.Size = new System.Drawing.Size(1096, 555);
            this.diagramControl1.TabIndex = 0;
            this.diagramControl1.Text = "diagramControl1";
            this.ribbonControl1.ApplicationButtonDropDownControl = this.applicationMenu1;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.diagramShowRulerCheckItem1,
            this.diagramShowGridCheckItem1,
            this.diagramSkinGalleryBarItem1,
            this.diagramOpenDocumentBarItem1,
            this.diagramSaveDocumentBarItem1,
            this.diagramSaveDocumentAsBarItem1,
            this.diagramUndoBarItem1,
            this.diagramRedoBarItem1,
            this.diagramPasteBarItem1,
            this.diagramCutBarItem1,
            this.diagramCopyBarItem1,
            this.barButtonGroup1,
            this.diagramFontNameEditItem1,
            this.diagramFontSizeBarItem1,
            this.diagramFontSizeIncreaseBarItem1,
            this.diagramFontSizeDecreaseBarItem1,
            this.barButtonGroup2,
            this.diagramFontBoldStyleBarItem1,
            this.diagramFontItalicStyleBarItem1,
            this.diagramFontUnderlineStyleBarItem1,
            this.diagramFontStrikethroughStyleBarItem1,
            this.diagramFontBackColorBarItem1,
            this.diagramFontColorBarItem1,
            this.barButtonGroup3,
            this.diagramAlignTopBarItem1,
            this.diagramAlignMiddleBarItem1,
            this.diagramAlignBottomBarItem1,
            this.barButtonGroup4,
            this.diagramAlignLeftBarItem1,
            this.diagramAlignCenterBarItem1,
            this.diagramAlignRightBarItem1,
            this.diagramPointerToolBarItem1,
            this.diagramConnectorToolBarItem1,
            this.diagramShapeToolSelectionBarItem1,
            this.diagramRectangleToolBarItem1,
            this.diagramEllipseToolBarItem1,
            this.diagramRightTriangleToolBarItem1,
            this.diagramHexagonToolBarItem1,
            this.diagramBringToFrontBarItem1,
            this.diagramSendToBackBarItem1,
            this.diagramBringForwardPopupMenuBarItem1,
            this.diagramBringToFrontPopupMenuBarItem1,
            this.diagramSendBackwardPopupMenuBarItem1,
            this.diagramSendToBackPopupMenuBarItem1});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 45;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.diagramHomeRibbonPage1,
            this.diagramViewRibbonPage1});
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemFontEdit1,
            this.repositoryItemDiagramFontSizeEdit1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbonControl1.Size = new System.Drawing.Size(1096, 141);
            this.ribbonControl1.Toolbar.ItemLinks.Add(this.diagramUndoBarItem1);
            this.ribbonControl1.Toolbar.ItemLinks.Add(this.diagramRedoBarItem1);
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
            this.applicationMenu1.ItemLinks.Add(this.diagramOpenDocumentBarItem1);
            this.applicationMenu1.ItemLinks.Add(this.diagramSaveDocumentBarItem1);
            this.applicationMenu1.ItemLinks.Add(this.diagramSaveDocumentAsBarItem1);
            this.applicationMenu1.MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.LargeImagesTextDescription;
            this.applicationMenu1.MinWidth = 350;
            this.applicationMenu1.Name = "applicationMenu1";
            this.applicationMenu1.Ribbon = this.ribbonControl1;
            this.diagramOpenDocumentBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramOpenDocumentBarItem1.Description = "Open a diagram file";
            this.diagramOpenDocumentBarItem1.Id = 8;
            this.diagramOpenDocumentBarItem1.ImageUri.Uri = "open;Colored;Size32x32";
            this.diagramOpenDocumentBarItem1.Name = "diagramOpenDocumentBarItem1";
            this.diagramSaveDocumentBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramSaveDocumentBarItem1.Description = "Save this diagram";
            this.diagramSaveDocumentBarItem1.Id = 9;
            this.diagramSaveDocumentBarItem1.ImageUri.Uri = "save;Colored;Size32x32";
            this.diagramSaveDocumentBarItem1.Name = "diagramSaveDocumentBarItem1";
            this.diagramSaveDocumentAsBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramSaveDocumentAsBarItem1.Description = "Save this diagram with a different name";
            this.diagramSaveDocumentAsBarItem1.Id = 10;
            this.diagramSaveDocumentAsBarItem1.ImageUri.Uri = "SaveAs;Colored;Size32x32";
            this.diagramSaveDocumentAsBarItem1.Name = "diagramSaveDocumentAsBarItem1";
            this.diagramShowRulerCheckItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramShowRulerCheckItem1.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.diagramShowRulerCheckItem1.Id = 1;
            this.diagramShowRulerCheckItem1.Name = "diagramShowRulerCheckItem1";
            this.diagramShowRulerCheckItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.diagramShowGridCheckItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramShowGridCheckItem1.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.diagramShowGridCheckItem1.Id = 2;
            this.diagramShowGridCheckItem1.Name = "diagramShowGridCheckItem1";
            this.diagramShowGridCheckItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.diagramSkinGalleryBarItem1.Id = 3;
            this.diagramSkinGalleryBarItem1.Name = "diagramSkinGalleryBarItem1";
            this.diagramUndoBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramUndoBarItem1.Description = "Undo the last operation.";
            this.diagramUndoBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramUndoBarItem1.Glyph")));
            this.diagramUndoBarItem1.Id = 11;
            this.diagramUndoBarItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("diagramUndoBarItem1.LargeGlyph")));
            this.diagramUndoBarItem1.Name = "diagramUndoBarItem1";
            this.diagramRedoBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramRedoBarItem1.Description = "Redo the last operation.";
            this.diagramRedoBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramRedoBarItem1.Glyph")));
            this.diagramRedoBarItem1.Id = 12;
            this.diagramRedoBarItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("diagramRedoBarItem1.LargeGlyph")));
            this.diagramRedoBarItem1.Name = "diagramRedoBarItem1";
            this.diagramPasteBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramPasteBarItem1.Description = "Add content on the Clipboard to your document.";
            this.diagramPasteBarItem1.Id = 13;
            this.diagramPasteBarItem1.ImageUri.Uri = "paste;Colored;Size32x32";
            this.diagramPasteBarItem1.Name = "diagramPasteBarItem1";
            this.diagramCutBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramCutBarItem1.Description = "Remove the selection and put it on the Clipboard so you can paste it somewhere e" +
    "lse.";
            this.diagramCutBarItem1.Id = 14;
            this.diagramCutBarItem1.ImageUri.Uri = "cut;Colored;Size16x16";
            this.diagramCutBarItem1.Name = "diagramCutBarItem1";
            this.diagramCutBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.diagramCopyBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramCopyBarItem1.Description = "Put a copy of the selection on the Clipboard so you can paste it somewhere else." +
    "";
            this.diagramCopyBarItem1.Id = 15;
            this.diagramCopyBarItem1.ImageUri.Uri = "copy;Colored;Size16x16";
            this.diagramCopyBarItem1.Name = "diagramCopyBarItem1";
            this.diagramCopyBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonGroup1.Id = 4;
            this.barButtonGroup1.ItemLinks.Add(this.diagramFontNameEditItem1);
            this.barButtonGroup1.ItemLinks.Add(this.diagramFontSizeBarItem1);
            this.barButtonGroup1.ItemLinks.Add(this.diagramFontSizeIncreaseBarItem1);
            this.barButtonGroup1.ItemLinks.Add(this.diagramFontSizeDecreaseBarItem1);
            this.barButtonGroup1.Name = "barButtonGroup1";
            this.barButtonGroup1.Tag = "Font";
            this.diagramFontNameEditItem1.Edit = this.repositoryItemFontEdit1;
            this.diagramFontNameEditItem1.EditWidth = 130;
            this.diagramFontNameEditItem1.Id = 16;
            this.diagramFontNameEditItem1.Name = "diagramFontNameEditItem1";
            this.repositoryItemFontEdit1.AutoHeight = false;
            this.repositoryItemFontEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFontEdit1.Name = "repositoryItemFontEdit1";
            this.diagramFontSizeBarItem1.Edit = this.repositoryItemDiagramFontSizeEdit1;
            this.diagramFontSizeBarItem1.Id = 17;
            this.diagramFontSizeBarItem1.Name = "diagramFontSizeBarItem1";
            this.repositoryItemDiagramFontSizeEdit1.AutoHeight = false;
            this.repositoryItemDiagramFontSizeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDiagramFontSizeEdit1.Diagram = this.diagramControl1;
            this.repositoryItemDiagramFontSizeEdit1.Name = "repositoryItemDiagramFontSizeEdit1";
            this.diagramFontSizeIncreaseBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramFontSizeIncreaseBarItem1.Description = "Make your text a bit bigger.";
            this.diagramFontSizeIncreaseBarItem1.Id = 18;
            this.diagramFontSizeIncreaseBarItem1.ImageUri.Uri = "fontsizeincrease;Colored;Size16x16";
            this.diagramFontSizeIncreaseBarItem1.Name = "diagramFontSizeIncreaseBarItem1";
            this.diagramFontSizeIncreaseBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.diagramFontSizeDecreaseBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramFontSizeDecreaseBarItem1.Description = "Make your text a bit smaller.";
            this.diagramFontSizeDecreaseBarItem1.Id = 19;
            this.diagramFontSizeDecreaseBarItem1.ImageUri.Uri = "fontsizedecrease;Colored;Size16x16";
            this.diagramFontSizeDecreaseBarItem1.Name = "diagramFontSizeDecreaseBarItem1";
            this.diagramFontSizeDecreaseBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonGroup2.Id = 5;
            this.barButtonGroup2.ItemLinks.Add(this.diagramFontBoldStyleBarItem1);
            this.barButtonGroup2.ItemLinks.Add(this.diagramFontItalicStyleBarItem1);
            this.barButtonGroup2.ItemLinks.Add(this.diagramFontUnderlineStyleBarItem1);
            this.barButtonGroup2.ItemLinks.Add(this.diagramFontStrikethroughStyleBarItem1);
            this.barButtonGroup2.ItemLinks.Add(this.diagramFontBackColorBarItem1);
            this.barButtonGroup2.ItemLinks.Add(this.diagramFontColorBarItem1);
            this.barButtonGroup2.Name = "barButtonGroup2";
            this.barButtonGroup2.Tag = "FontStyle";
            this.diagramFontBoldStyleBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramFontBoldStyleBarItem1.Id = 20;
            this.diagramFontBoldStyleBarItem1.ImageUri.Uri = "bold;Colored;Size16x16";
            this.diagramFontBoldStyleBarItem1.Name = "diagramFontBoldStyleBarItem1";
            this.diagramFontBoldStyleBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.diagramFontItalicStyleBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramFontItalicStyleBarItem1.Id = 21;
            this.diagramFontItalicStyleBarItem1.ImageUri.Uri = "italic;Colored;Size16x16";
            this.diagramFontItalicStyleBarItem1.Name = "diagramFontItalicStyleBarItem1";
            this.diagramFontItalicStyleBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.diagramFontUnderlineStyleBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramFontUnderlineStyleBarItem1.Id = 22;
            this.diagramFontUnderlineStyleBarItem1.ImageUri.Uri = "underline;Colored;Size16x16";
            this.diagramFontUnderlineStyleBarItem1.Name = "diagramFontUnderlineStyleBarItem1";
            this.diagramFontUnderlineStyleBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.diagramFontStrikethroughStyleBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramFontStrikethroughStyleBarItem1.Id = 23;
            this.diagramFontStrikethroughStyleBarItem1.ImageUri.Uri = "strikeout;Colored;Size16x16";
            this.diagramFontStrikethroughStyleBarItem1.Name = "diagramFontStrikethroughStyleBarItem1";
            this.diagramFontStrikethroughStyleBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.diagramFontBackColorBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramFontBackColorBarItem1.BeginGroup = true;
            this.diagramFontBackColorBarItem1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.diagramFontBackColorBarItem1.Color = System.Drawing.Color.Empty;
            this.diagramFontBackColorBarItem1.Description = "Change the background color.";
            this.diagramFontBackColorBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramFontBackColorBarItem1.Glyph")));
            this.diagramFontBackColorBarItem1.Id = 24;
            this.diagramFontBackColorBarItem1.Name = "diagramFontBackColorBarItem1";
            this.diagramFontBackColorBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.diagramFontColorBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramFontColorBarItem1.BeginGroup = true;
            this.diagramFontColorBarItem1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.diagramFontColorBarItem1.Color = System.Drawing.Color.Empty;
            this.diagramFontColorBarItem1.Description = "Change the color of your text.";
            this.diagramFontColorBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramFontColorBarItem1.Glyph")));
            this.diagramFontColorBarItem1.Id = 25;
            this.diagramFontColorBarItem1.Name = "diagramFontColorBarItem1";
            this.diagramFontColorBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonGroup3.Id = 6;
            this.barButtonGroup3.ItemLinks.Add(this.diagramAlignTopBarItem1);
            this.barButtonGroup3.ItemLinks.Add(this.diagramAlignMiddleBarItem1);
            this.barButtonGroup3.ItemLinks.Add(this.diagramAlignBottomBarItem1);
            this.barButtonGroup3.Name = "barButtonGroup3";
            this.barButtonGroup3.Tag = "VerticalAlignment";
            this.diagramAlignTopBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramAlignTopBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramAlignTopBarItem1.Glyph")));
            this.diagramAlignTopBarItem1.Id = 26;
            this.diagramAlignTopBarItem1.Name = "diagramAlignTopBarItem1";
            this.diagramAlignTopBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.diagramAlignMiddleBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramAlignMiddleBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramAlignMiddleBarItem1.Glyph")));
            this.diagramAlignMiddleBarItem1.Id = 27;
            this.diagramAlignMiddleBarItem1.Name = "diagramAlignMiddleBarItem1";
            this.diagramAlignMiddleBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.diagramAlignBottomBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramAlignBottomBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramAlignBottomBarItem1.Glyph")));
            this.diagramAlignBottomBarItem1.Id = 28;
            this.diagramAlignBottomBarItem1.Name = "diagramAlignBottomBarItem1";
            this.diagramAlignBottomBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonGroup4.Id = 7;
            this.barButtonGroup4.ItemLinks.Add(this.diagramAlignLeftBarItem1);
            this.barButtonGroup4.ItemLinks.Add(this.diagramAlignCenterBarItem1);
            this.barButtonGroup4.ItemLinks.Add(this.diagramAlignRightBarItem1);
            this.barButtonGroup4.Name = "barButtonGroup4";
            this.barButtonGroup4.Tag = "HorizontalAlignment";
            this.diagramAlignLeftBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramAlignLeftBarItem1.Id = 29;
            this.diagramAlignLeftBarItem1.ImageUri.Uri = "alignleft;Colored;Size16x16";
            this.diagramAlignLeftBarItem1.Name = "diagramAlignLeftBarItem1";
            this.diagramAlignLeftBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.diagramAlignCenterBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramAlignCenterBarItem1.Id = 30;
            this.diagramAlignCenterBarItem1.ImageUri.Uri = "aligncenter;Colored;Size16x16";
            this.diagramAlignCenterBarItem1.Name = "diagramAlignCenterBarItem1";
            this.diagramAlignCenterBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.diagramAlignRightBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramAlignRightBarItem1.Id = 31;
            this.diagramAlignRightBarItem1.ImageUri.Uri = "alignright;Colored;Size16x16";
            this.diagramAlignRightBarItem1.Name = "diagramAlignRightBarItem1";
            this.diagramAlignRightBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.diagramPointerToolBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramPointerToolBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramPointerToolBarItem1.Glyph")));
            this.diagramPointerToolBarItem1.Id = 32;
            this.diagramPointerToolBarItem1.Name = "diagramPointerToolBarItem1";
            this.diagramPointerToolBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.diagramConnectorToolBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramConnectorToolBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramConnectorToolBarItem1.Glyph")));
            this.diagramConnectorToolBarItem1.Id = 33;
            this.diagramConnectorToolBarItem1.Name = "diagramConnectorToolBarItem1";
            this.diagramConnectorToolBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.diagramShapeToolSelectionBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramShapeToolSelectionBarItem1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.CheckDropDown;
            this.diagramShapeToolSelectionBarItem1.Caption = "Rectangle";
            this.diagramShapeToolSelectionBarItem1.DropDownControl = this.popupMenu1;
            this.diagramShapeToolSelectionBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramShapeToolSelectionBarItem1.Glyph")));
            this.diagramShapeToolSelectionBarItem1.Id = 34;
            this.diagramShapeToolSelectionBarItem1.Name = "diagramShapeToolSelectionBarItem1";
            this.diagramShapeToolSelectionBarItem1.RememberLastCommand = true;
            this.diagramShapeToolSelectionBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipTitleItem1.Text = "Rectangle";
            toolTipItem1.Text = "Drag to draw a rectangle.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.diagramShapeToolSelectionBarItem1.SuperTip = superToolTip1;
            this.popupMenu1.ItemLinks.Add(this.diagramRectangleToolBarItem1);
            this.popupMenu1.ItemLinks.Add(this.diagramEllipseToolBarItem1);
            this.popupMenu1.ItemLinks.Add(this.diagramRightTriangleToolBarItem1);
            this.popupMenu1.ItemLinks.Add(this.diagramHexagonToolBarItem1);
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.Ribbon = this.ribbonControl1;
            this.diagramRectangleToolBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramRectangleToolBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramRectangleToolBarItem1.Glyph")));
            this.diagramRectangleToolBarItem1.Id = 35;
            this.diagramRectangleToolBarItem1.Name = "diagramRectangleToolBarItem1";
            this.diagramEllipseToolBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramEllipseToolBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramEllipseToolBarItem1.Glyph")));
            this.diagramEllipseToolBarItem1.Id = 36;
            this.diagramEllipseToolBarItem1.Name = "diagramEllipseToolBarItem1";
            this.diagramRightTriangleToolBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramRightTriangleToolBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramRightTriangleToolBarItem1.Glyph")));
            this.diagramRightTriangleToolBarItem1.Id = 37;
            this.diagramRightTriangleToolBarItem1.Name = "diagramRightTriangleToolBarItem1";
            this.diagramHexagonToolBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramHexagonToolBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramHexagonToolBarItem1.Glyph")));
            this.diagramHexagonToolBarItem1.Id = 38;
            this.diagramHexagonToolBarItem1.Name = "diagramHexagonToolBarItem1";
            this.diagramBringToFrontBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramBringToFrontBarItem1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.diagramBringToFrontBarItem1.Description = "Bring the selected object in front of all other objects.";
            this.diagramBringToFrontBarItem1.DropDownControl = this.popupMenu2;
            this.diagramBringToFrontBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramBringToFrontBarItem1.Glyph")));
            this.diagramBringToFrontBarItem1.Id = 39;
            this.diagramBringToFrontBarItem1.Name = "diagramBringToFrontBarItem1";
            this.diagramBringToFrontBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.popupMenu2.ItemLinks.Add(this.diagramBringForwardPopupMenuBarItem1);
            this.popupMenu2.ItemLinks.Add(this.diagramBringToFrontPopupMenuBarItem1);
            this.popupMenu2.Name = "popupMenu2";
            this.popupMenu2.Ribbon = this.ribbonControl1;
            this.diagramBringForwardPopupMenuBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramBringForwardPopupMenuBarItem1.Description = "Bring Forward";
            this.diagramBringForwardPopupMenuBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramBringForwardPopupMenuBarItem1.Glyph")));
            this.diagramBringForwardPopupMenuBarItem1.Id = 41;
            this.diagramBringForwardPopupMenuBarItem1.Name = "diagramBringForwardPopupMenuBarItem1";
            this.diagramBringToFrontPopupMenuBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramBringToFrontPopupMenuBarItem1.Description = "Bring the selected object in front of all other objects.";
            this.diagramBringToFrontPopupMenuBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramBringToFrontPopupMenuBarItem1.Glyph")));
            this.diagramBringToFrontPopupMenuBarItem1.Id = 42;
            this.diagramBringToFrontPopupMenuBarItem1.Name = "diagramBringToFrontPopupMenuBarItem1";
            this.diagramSendToBackBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramSendToBackBarItem1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.diagramSendToBackBarItem1.Description = "Send the selected object behind all other objects.";
            this.diagramSendToBackBarItem1.DropDownControl = this.popupMenu3;
            this.diagramSendToBackBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramSendToBackBarItem1.Glyph")));
            this.diagramSendToBackBarItem1.Id = 40;
            this.diagramSendToBackBarItem1.Name = "diagramSendToBackBarItem1";
            this.diagramSendToBackBarItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.popupMenu3.ItemLinks.Add(this.diagramSendBackwardPopupMenuBarItem1);
            this.popupMenu3.ItemLinks.Add(this.diagramSendToBackPopupMenuBarItem1);
            this.popupMenu3.Name = "popupMenu3";
            this.popupMenu3.Ribbon = this.ribbonControl1;
            this.diagramSendBackwardPopupMenuBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramSendBackwardPopupMenuBarItem1.Description = "Send Backward";
            this.diagramSendBackwardPopupMenuBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramSendBackwardPopupMenuBarItem1.Glyph")));
            this.diagramSendBackwardPopupMenuBarItem1.Id = 43;
            this.diagramSendBackwardPopupMenuBarItem1.Name = "diagramSendBackwardPopupMenuBarItem1";
            this.diagramSendToBackPopupMenuBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.diagramSendToBackPopupMenuBarItem1.Description = "Send the selected object behind all other objects.";
            this.diagramSendToBackPopupMenuBarItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("diagramSendToBackPopupMenuBarItem1.Glyph")));
            this.diagramSendToBackPopupMenuBarItem1.Id = 44;
            this.diagramSendToBackPopupMenuBarItem1.Name = "diagramSendToBackPopupMenuBarItem1";
            this.diagramHomeRibbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.diagramDocumentRibbonPageGroup1,
            this.diagramClipboardRibbonPageGroup1,
            this.diagramFontRibbonPageGroup1,
            this.diagramParagraphRibbonPageGroup1,
            this.diagramToolsRibbonPageGroup1,
            this.diagramArrangeRibbonPageGroup1});
            this.diagramHomeRibbonPage1.Name = "diagramHomeRibbonPage1";
            this.diagramDocumentRibbonPageGroup1.ItemLinks.Add(this.diagramOpenDocumentBarItem1);
            this.diagramDocumentRibbonPageGroup1.ItemLinks.Add(this.diagramSaveDocumentBarItem1);
            this.diagramDocumentRibbonPageGroup1.ItemLinks.Add(this.diagramSaveDocumentAsBarItem1);
            this.diagramDocumentRibbonPageGroup1.ItemLinks.Add(this.diagramUndoBarItem1);
            this.diagramDocumentRibbonPageGroup1.ItemLinks.Add(this.diagramRedoBarItem1);
            this.diagramDocumentRibbonPageGroup1.Name = "diagramDocumentRibbonPageGroup1";
            this.diagramClipboardRibbonPageGroup1.ItemLinks.Add(this.diagramPasteBarItem1);
            this.diagramClipboardRibbonPageGroup1.ItemLinks.Add(this.diagramCutBarItem1);
            this.diagramClipboardRibbonPageGroup1.ItemLinks.Add(this.diagramCopyBarItem1);
            this.diagramClipboardRibbonPageGroup1.Name = "diagramClipboardRibbonPageGroup1";
            this.diagramFontRibbonPageGroup1.ItemLinks.Add(this.barButtonGroup1);
            this.diagramFontRibbonPageGroup1.ItemLinks.Add(this.barButtonGroup2);
            this.diagramFontRibbonPageGroup1.Name = "diagramFontRibbonPageGroup1";
            this.diagramParagraphRibbonPageGroup1.ItemLinks.Add(this.barButtonGroup3);
            this.diagramParagraphRibbonPageGroup1.ItemLinks.Add(this.barButtonGroup4);
            this.diagramParagraphRibbonPageGroup1.Name = "diagramParagraphRibbonPageGroup1";
            this.diagramToolsRibbonPageGroup1.ItemLinks.Add(this.diagramPointerToolBarItem1);
            this.diagramToolsRibbonPageGroup1.ItemLinks.Add(this.diagramConnectorToolBarItem1);
            this.diagramToolsRibbonPageGroup1.ItemLinks.Add(this.diagramShapeToolSelectionBarItem1);
            this.diagramToolsRibbonPageGroup1.Name = "diagramToolsRibbonPageGroup1";
            this.diagramArrangeRibbonPageGroup1.ItemLinks.Add(this.diagramBringToFrontBarItem1);
            this.diagramArrangeRibbonPageGroup1.ItemLinks.Add(this.diagramSendToBackBarItem1);
            this.diagramArrangeRibbonPageGroup1.Name = "diagramArrangeRibbonPageGroup1";
            this.diagramViewRibbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.diagramShowRibbonPageGroup1,
            this.diagramAppearanceRibbonPageGroup1});
            this.diagramViewRibbonPage1.Name = "diagramViewRibbonPage1";
            this.diagramShowRibbonPageGroup1.ItemLinks.Add(this.diagramShowRulerCheckItem1);
            this.diagramShowRibbonPageGroup1.ItemLinks.Add(this.diagramShowGridCheckItem1);
            this.diagramShowRibbonPageGroup1.Name = "diagramShowRibbonPageGroup1";
            this.diagramAppearanceRibbonPageGroup1.ItemLinks.Add(this.diagramSkinGalleryBarItem1);
            this.diagramAppearanceRibbonPageGroup1.Name = "diagramAppearanceRibbonPageGroup1";
            this.diagramBarController1.BarItems.Add(this.diagramShowRulerCheckItem1);
            this.diagramBarController1.BarItems.Add(this.diagramShowGridCheckItem1);
            this.diagramBarController1.BarItems.Add(this.diagramSkinGalleryBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramOpenDocumentBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramSaveDocumentBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramSaveDocumentAsBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramUndoBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramRedoBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramPasteBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramCutBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramCopyBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramFontNameEditItem1);
            this.diagramBarController1.BarItems.Add(this.diagramFontSizeBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramFontSizeIncreaseBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramFontSizeDecreaseBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramFontBoldStyleBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramFontItalicStyleBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramFontUnderlineStyleBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramFontStrikethroughStyleBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramFontBackColorBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramFontColorBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramAlignTopBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramAlignMiddleBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramAlignBottomBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramAlignLeftBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramAlignCenterBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramAlignRightBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramPointerToolBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramConnectorToolBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramRectangleToolBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramEllipseToolBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramRightTriangleToolBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramHexagonToolBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramShapeToolSelectionBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramBringForwardPopupMenuBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramBringToFrontPopupMenuBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramBringToFrontBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramSendBackwardPopupMenuBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramSendToBackPopupMenuBarItem1);
            this.diagramBarController1.BarItems.Add(this.diagramSendToBackBarItem1);
            this.diagramBarController1.Control = this.diagramControl1;
            this.diagramShape1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.diagramShape1.Content = "Send Data";
            this.diagramShape1.Position = new DevExpress.Utils.PointFloat(410F, 180F);
            this.diagramShape1.Shape = DevExpress.Diagram.Core.SoftwareIcons.Forward;
            this.diagramShape1.Size = new System.Drawing.Size(70, 39);
            this.diagramShape2.Content = "Erp Editing Data";
            this.diagramShape2.Position = new DevExpress.Utils.PointFloat(110F, 137.5F);
            this.diagramShape2.Shape = DevExpress.Diagram.Core.BasicFlowchartShapes.Process;
            this.diagramShape2.Size = new System.Drawing.Size(100, 92);
            this.diagramConnector1.BeginItem = this.diagramShape2;
            this.diagramConnector1.BeginItemPointIndex = 1;
            this.diagramConnector1.BeginPoint = new DevExpress.Utils.PointFloat(210F, 183.5F);
            this.diagramConnector1.EndArrow = DevExpress.Diagram.Core.ArrowDescriptions.Filled90;
            this.diagramConnector1.EndPoint = new DevExpress.Utils.PointFloat(410F, 200F);
            this.diagramShape3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(214)))), ((int)(((byte)(155)))));
            this.diagramShape3.Content = "Data";
            this.diagramShape3.Position = new DevExpress.Utils.PointFloat(110F, 310F);
            this.diagramShape3.Shape = DevExpress.Diagram.Core.BasicShapes.Triangle;
            this.diagramShape3.Size = new System.Drawing.Size(100, 90);
            this.diagramConnector2.BeginItem = this.diagramShape3;
            this.diagramConnector2.BeginPoint = new DevExpress.Utils.PointFloat(160F, 310F);
            this.diagramConnector2.EndArrow = DevExpress.Diagram.Core.ArrowDescriptions.Filled90;
            this.diagramConnector2.EndItem = this.diagramShape2;
            this.diagramConnector2.EndItemPointIndex = 2;
            this.diagramConnector2.EndPoint = new DevExpress.Utils.PointFloat(160F, 229.5F);
            this.diagramShape4.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(192)))), ((int)(((byte)(143)))));
            this.diagramShape4.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.diagramShape4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(54)))), ((int)(((byte)(93)))));
            this.diagramShape4.Content = "Database";
            this.diagramShape4.Position = new DevExpress.Utils.PointFloat(290F, 260F);
            this.diagramShape4.Shape = DevExpress.Diagram.Core.BasicShapes.Can;
            this.diagramShape4.Size = new System.Drawing.Size(70, 90);
            this.diagramConnector3.BeginItem = this.diagramShape2;
            this.diagramConnector3.BeginItemPointIndex = 1;
            this.diagramConnector3.BeginPoint = new DevExpress.Utils.PointFloat(210F, 183.5F);
            this.diagramConnector3.EndArrow = DevExpress.Diagram.Core.ArrowDescriptions.Filled90;
            this.diagramConnector3.EndItem = this.diagramShape4;
            this.diagramConnector3.EndItemPointIndex = 4;
            this.diagramConnector3.EndPoint = new DevExpress.Utils.PointFloat(290F, 305F);
            this.diagramShape5.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(55)))), ((int)(((byte)(52)))));
            this.diagramShape5.Content = "Evrorel Cloud ";
            this.diagramShape5.Position = new DevExpress.Utils.PointFloat(230F, 60F);
            this.diagramShape5.Shape = DevExpress.Diagram.Core.DecorativeShapes.Cloud;
            this.diagramShape5.Size = new System.Drawing.Size(100, 60);
            this.diagramConnector4.BeginItem = this.diagramShape2;
            this.diagramConnector4.BeginItemPointIndex = 1;
            this.diagramConnector4.BeginPoint = new DevExpress.Utils.PointFloat(210F, 183.5F);
            this.diagramConnector4.EndArrow = DevExpress.Diagram.Core.ArrowDescriptions.Filled90;
            this.diagramConnector4.EndPoint = new DevExpress.Utils.PointFloat(280F, 120F);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 696);
            this.Controls.Add(this.diagramControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "FormDiagramTest";
            this.Text = "FormDiagramTest";
            ((System.ComponentModel.ISupportInitialize)(this.diagramControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDiagramFontSizeEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagramBarController1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

// Stand-in for DevExpress XtraBars (outside library, not served): bar items raising ItemClick, ribbon shown as a ToolStrip, tile navigation, widget documents.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum MenuDrawMode { Default, SmallImagesText, LargeImagesText, LargeImagesTextDescription }
    public enum CheckBoxVisibility { None, BeforeText, AfterText }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions { public Image Image { get; set; } }

    public class BarItem : Component
    {
        public string Caption { get; set; } = "";
        public string Name { get; set; } = "";
        public int Id { get; set; }
        public string Description { get; set; }
        public object Tag { get; set; }
        public Image Glyph { get; set; }
        public Image LargeGlyph { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        /// <summary>
        /// Kept but never shown by this stub, unlike DevExpress, which shows it as the item's
        /// tooltip.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }
        public event ItemClickEventHandler ItemClick;
        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));
    }
    public class BarButtonItem : BarItem
    {
        public BarButtonStyle ButtonStyle { get; set; }
        public PopupMenu DropDownControl { get; set; }
    }
    public class BarCheckItem : BarItem { public CheckBoxVisibility CheckBoxVisibility { get; set; } }
    public class BarEditItem : BarItem
    {
        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = 100;
    }
    public class BarLinkContainerItem : BarItem { public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection(); }
    public class BarButtonGroup : BarLinkContainerItem { }

    public class BarItemLinkCollection : Collection<BarItem> { public new BarItem Add(BarItem item) { base.Add(item); return item; } }
    public class BarItems : Collection<BarItem> { public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); } }

    /// <summary>
    /// An empty component in this stub, unlike DevExpress, where BarManager hosts and draws the
    /// bars and their items.
    /// </summary>
    public class BarManager : Component { }

    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu(IContainer c) { c?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }
        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class FormAssistant : Component { }
}

namespace DevExpress.XtraBars.Ribbon
{
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013 }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    public class RibbonPageGroup
    {
        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }
    public class RibbonPageGroupCollection : Collection<RibbonPageGroup> { public void AddRange(RibbonPageGroup[] g) { foreach (var x in g) Add(x); } }
    public class RibbonPage
    {
        public string Name { get; set; }
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }
    public class RibbonPageCollection : Collection<RibbonPage> { public void AddRange(RibbonPage[] p) { foreach (var x in p) Add(x); } }
    public class RibbonQuickAccessToolbar { public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection(); }

    /// <summary>The pages' group items as one ToolStrip (built at EndInit); a button click raises the item's ItemClick.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
        public RibbonControl() { Controls.Add(strip); Dock = DockStyle.Top; Height = 50; }
        public BarItems Items { get; } = new BarItems();
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public BarItem ExpandCollapseItem { get; } = new BarButtonItem();
        public int MaxItemId { get; set; }
        public Control ApplicationButtonDropDownControl { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public RibbonControlStyle RibbonStyle { get; set; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public void BeginInit() { }
        /// <summary>
        /// Unlike the DevExpress ribbon, which shows pages as tabs of groups, this stub flattens
        /// every page's groups into one toolbar, and only at EndInit, so items added to groups
        /// afterwards never appear; Toolbar, ApplicationButtonDropDownControl and RibbonStyle are
        /// kept but not shown.
        /// </summary>
        public void EndInit()
        {
            strip.Items.Clear();
            foreach (var g in Pages.SelectMany(p => p.Groups))
            {
                if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                foreach (var i in g.ItemLinks) { var it = i; strip.Items.Add(new ToolStripButton(i.Caption, i.Glyph, (s, e) => it.PerformClick())); }
            }
        }
    }

    public class ApplicationMenu : Control, ISupportInitialize
    {
        public ApplicationMenu(IContainer c) { c?.Add(this); }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public MenuDrawMode MenuDrawMode { get; set; }
        public int MinWidth { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GalleryItem
    {
        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Checked { get; set; }
    }
    public class GalleryItemCollection : Collection<GalleryItem> { public void AddRange(GalleryItem[] i) { foreach (var x in i) Add(x); } }
    public class GalleryItemGroup { public GalleryItemCollection Items { get; } = new GalleryItemCollection(); }
    public class GalleryItemGroupCollection : Collection<GalleryItemGroup> { public void AddRange(GalleryItemGroup[] g) { foreach (var x in g) Add(x); } }
    public class GalleryControlGallery { public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection(); }
    public class GalleryDropDown : PopupMenu
    {
        public GalleryDropDown(IContainer c) : base(c) { }
        public GalleryControlGallery Gallery { get; } = new GalleryControlGallery();
    }
}

namespace DevExpress.XtraBars.Commands
{
    public class CommandBarGalleryDropDown : DevExpress.XtraBars.Ribbon.GalleryDropDown { public CommandBarGalleryDropDown(IContainer c) : base(c) { } }
}

namespace DevExpress.XtraBars.Navigation
{
    public class NavElement : Component
    {
        string caption;
        internal Action CaptionChanged;
        public string Caption { get => caption; set { caption = value; CaptionChanged?.Invoke(); } }
        public event NavElementClickEventHandler ElementClick;
        public void PerformClick() => ElementClick?.Invoke(this, new NavElementEventArgs(this));
    }
    /// <summary>The pane's buttons as a ToolStrip; a button shows its element's caption and a click raises its ElementClick.</summary>
    public class TileNavPane : ToolStrip
    {
        public TileNavPane() { GripStyle = ToolStripGripStyle.Hidden; Buttons = new NavElementCollection { Pane = this }; }
        public NavElementCollection Buttons { get; }
        internal void Add(NavElement e)
        {
            var b = new ToolStripButton(e.Caption, null, (s, a) => e.PerformClick());
            e.CaptionChanged = () => b.Text = e.Caption;
            Items.Add(b);
        }
    }
    public class NavElementCollection : Collection<NavElement>
    {
        internal TileNavPane Pane;
        /// <summary>
        /// Removing an element from Buttons leaves its button on the pane in this stub, while
        /// DevExpress removes it.
        /// </summary>
        protected override void InsertItem(int i, NavElement e) { base.InsertItem(i, e); Pane.Add(e); }
        public void AddRange(NavElement[] e) { foreach (var x in e) Add(x); }
    }
    public class NavElementEventArgs : EventArgs { public NavElementEventArgs(NavElement e) { Element = e; } public NavElement Element { get; } }
    public delegate void NavElementClickEventHandler(object sender, NavElementEventArgs e);
    public class NavButton : NavElement { }
    public class TileNavCategory : NavElement { }
    public class TileBarItem : TileItem { }
    public class TileBarGroup : TileGroup { }
    public class TileBar : TileControl { }
}

namespace DevExpress.XtraBars.Docking2010
{
    /// <summary>
    /// Views and documents are only stored in this stub and nothing is drawn, unlike DevExpress,
    /// where DocumentManager shows its View's documents in the host container.
    /// </summary>
    public class DocumentManager : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public DocumentManager(IContainer c) { c?.Add(this); }
        public Views.BaseView View { get; set; }
        public Views.BaseViewCollection ViewCollection { get; } = new Views.BaseViewCollection();
        public DefaultBoolean ShowThumbnailsInTaskBar { get; set; }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public class BaseView : Component, ISupportInitialize { public void BeginInit() { } public void EndInit() { } }
    public class BaseDocument : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public string Caption { get; set; }
        public string ControlName { get; set; }
        public string ControlTypeName { get; set; }
        public string Footer { get; set; }
    }
    public class BaseViewCollection : Collection<BaseView> { public void AddRange(BaseView[] v) { foreach (var x in v) Add(x); } }
    public class BaseDocumentCollection : Collection<BaseDocument> { public void AddRange(BaseDocument[] d) { foreach (var x in d) Add(x); } }
}

namespace DevExpress.XtraBars.Docking2010.Views.NoDocuments
{
    public class NoDocumentsView : BaseView { public NoDocumentsView(IContainer c) { c?.Add(this); } }
}

namespace DevExpress.XtraBars.Docking2010.Views.Widget
{
    public enum LayoutMode { FlowLayout, TableLayout, ByColumns, ByRows }
    public class Length { public double UnitValue { get; set; } = 1; }
    public class ColumnDefinition : ISupportInitialize { public Length Length { get; } = new Length(); public void BeginInit() { } public void EndInit() { } }
    public class RowDefinition : ISupportInitialize { public void BeginInit() { } public void EndInit() { } }
    public class DefinitionCollection<T> : Collection<T> { public void AddRange(T[] d) { foreach (var x in d) Add(x); } }
    public class DocumentProperties { public bool AllowClose { get; set; } = true; }
    public class DocumentItemProperties { public DefaultBoolean AllowMaximize { get; set; } }
    public class Document : BaseDocument
    {
        public Document(IContainer c) { c?.Add(this); }
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public int RowSpan { get; set; } = 1;
        public int ColumnSpan { get; set; } = 1;
        public DocumentItemProperties Properties { get; } = new DocumentItemProperties();
    }
    public class WidgetView : BaseView
    {
        public WidgetView(IContainer c) { c?.Add(this); }
        public DefinitionCollection<ColumnDefinition> Columns { get; } = new DefinitionCollection<ColumnDefinition>();
        public DefinitionCollection<RowDefinition> Rows { get; } = new DefinitionCollection<RowDefinition>();
        public BaseDocumentCollection Documents { get; } = new BaseDocumentCollection();
        public DocumentProperties DocumentProperties { get; } = new DocumentProperties();
        public LayoutMode LayoutMode { get; set; }
        public int DocumentSpacing { get; set; }
    }
}

// Stand-in for DevExpress XtraNavBar and XtraTab (outside library, not served): nav bar as a TreeView of groups and links, tab control on WinForms TabControl.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraNavBar
{
    /// <summary>
    /// The nav bar is a TreeView: visible groups are root nodes and links to visible items are
    /// their children. Changing a caption, visibility, expansion or collection rebuilds the whole
    /// tree, at once if the handle exists or else on the next idle. The tab control is a WinForms
    /// TabControl with its page list wrapped.
    /// </summary>
    [Flags] public enum NavBarDragDrop { Default = 0, None = 1, AllowDrag = 2, AllowDrop = 4, AllowOuterDrop = 8 }

    public class NavBarImageOptions
    {
        public Image SmallImage { get; set; }
        public Image LargeImage { get; set; }
        public int SmallImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
    }

    public class NavElement : Component
    {
        string caption = "";
        bool vis = true;
        internal NavBarControl Bar;
        public string Name { get; set; } = "";
        public string Caption { get => caption; set { caption = value ?? ""; Bar?.Rebuild(); } }
        public Image SmallImage { get => ImageOptions.SmallImage; set => ImageOptions.SmallImage = value; }
        public int SmallImageIndex { get => ImageOptions.SmallImageIndex; set => ImageOptions.SmallImageIndex = value; }
        public NavBarImageOptions ImageOptions { get; } = new NavBarImageOptions();
        public bool Visible { get => vis; set { vis = value; Bar?.Rebuild(); } }
    }

    public class NavBarItem : NavElement
    {
        public NavBarItem() { }
        public NavBarItem(string caption) { Caption = caption; }
        public bool Enabled { get; set; } = true;
        public Collection<NavBarItemLink> Links { get; } = new Collection<NavBarItemLink>();
        public event NavBarLinkEventHandler LinkClicked;
        public event NavBarLinkEventHandler LinkPressed;
        /// <summary>
        /// Both events fire together, LinkPressed first, on one left click or Enter. NavBarControl
        /// instead raises LinkPressed on the press and LinkClicked on the completed click.
        /// </summary>
        internal void Raise(NavBarLinkEventArgs a) { LinkPressed?.Invoke(this, a); LinkClicked?.Invoke(this, a); }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        internal NavBarItem Item { get; }
    }

    public class NavBarItemLinkCollection : Collection<NavBarItemLink>
    {
        internal NavBarGroup Group;
        protected override void InsertItem(int i, NavBarItemLink l) { base.InsertItem(i, l); if (!l.Item.Links.Contains(l)) l.Item.Links.Add(l); Group.Bar?.Rebuild(); }
        protected override void RemoveItem(int i) { base.RemoveItem(i); Group.Bar?.Rebuild(); }
        protected override void ClearItems() { base.ClearItems(); Group.Bar?.Rebuild(); }
        public NavBarItemLink Add(NavBarItem item) { var l = new NavBarItemLink(item); Add(l); return l; }
        public void AddRange(NavBarItemLink[] links) { foreach (var l in links) Add(l); }
    }

    public class NavBarGroup : NavElement
    {
        internal bool exp;
        public NavBarGroup() { ItemLinks = new NavBarItemLinkCollection { Group = this }; }
        public NavBarGroup(string caption) : this() { Caption = caption; }
        public NavBarItemLinkCollection ItemLinks { get; }
        public bool Expanded { get => exp; set { exp = value; Bar?.Rebuild(); } }
        /// <summary>
        /// The flags are only stored and no drag or drop is handled, unlike NavBarControl, which
        /// acts on them.
        /// </summary>
        public NavBarDragDrop DragDropFlags { get; set; }
    }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarElementCollection<T> : Collection<T> where T : NavElement
    {
        internal NavBarControl Bar;
        protected override void InsertItem(int i, T v) { v.Bar = Bar; base.InsertItem(i, v); Bar.Rebuild(); }
        protected override void RemoveItem(int i) { base.RemoveItem(i); Bar.Rebuild(); }
        protected override void ClearItems() { base.ClearItems(); Bar.Rebuild(); }
        public void AddRange(T[] items) { foreach (var x in items) Add(x); }
    }
    public class NavBarGroupCollection : NavBarElementCollection<NavBarGroup> { }
    public class NavBarItemCollection : NavBarElementCollection<NavBarItem> { }

    public class OptionsNavPane { public int ExpandedWidth { get; set; } }

    /// <summary>Groups as root nodes, item links as child nodes; a click raises the item's LinkClicked.</summary>
    public class NavBarControl : Control, ISupportInitialize
    {
        readonly TreeView tv = new TreeView { Dock = DockStyle.Fill, HideSelection = false, ShowLines = false, FullRowSelect = true };
        bool dirty, hooked, building;
        NavBarGroup active;
        public NavBarControl()
        {
            Groups = new NavBarGroupCollection { Bar = this }; Items = new NavBarItemCollection { Bar = this };
            Controls.Add(tv); Size = new Size(150, 300);
            tv.NodeMouseClick += (s, e) => { if (e.Node.Tag is NavBarItemLink l && e.Button == MouseButtons.Left) Click(l); };
            tv.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && tv.SelectedNode?.Tag is NavBarItemLink l) Click(l); };
            tv.AfterExpand += (s, e) => { if (!building && e.Node.Tag is NavBarGroup g) { active = g; g.exp = true; } };
            tv.AfterCollapse += (s, e) => { if (!building && e.Node.Tag is NavBarGroup g) g.exp = false; };
        }
        static void Click(NavBarItemLink l) { if (l.Item.Enabled) l.Item.Raise(new NavBarLinkEventArgs(l)); }
        public NavBarGroupCollection Groups { get; }
        public NavBarItemCollection Items { get; }
        public NavBarGroup ActiveGroup { get => active ?? Groups.FirstOrDefault(); set => active = value; }
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public bool StoreDefaultPaintStyleName { get; set; }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() => Rebuild();
        internal void Rebuild() { dirty = true; if (IsHandleCreated) Build(); else if (!hooked) { hooked = true; Application.Idle += Idle; } }
        void Idle(object s, EventArgs e) { Application.Idle -= Idle; hooked = false; if (dirty && !IsDisposed) Build(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); if (dirty) Build(); }
        void Build()
        {
            dirty = false; building = true; tv.BeginUpdate(); tv.Nodes.Clear();
            foreach (var g in Groups.Where(g => g.Visible))
            {
                // Nodes show captions only, because the image options and image lists are never
                // drawn in this stub. NavBarControl shows these images beside groups and links.
                var n = tv.Nodes.Add(g.Caption); n.Tag = g; n.NodeFont = new Font(tv.Font, FontStyle.Bold);
                foreach (var l in g.ItemLinks.Where(l => l.Item.Visible)) n.Nodes.Add(new TreeNode(l.Item.Caption) { Tag = l });
                if (g.Expanded || Groups.Count == 1) n.Expand();
            }
            tv.EndUpdate(); building = false;
        }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }
    public class XtraTabPageCollection
    {
        readonly TabControl.TabPageCollection pages;
        internal XtraTabPageCollection(TabControl c) { pages = c.TabPages; }
        public XtraTabPage this[int i] => (XtraTabPage)pages[i];
        public void Add(XtraTabPage p) => pages.Add(p);
        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; pages.Add(p); return p; }
        public void AddRange(XtraTabPage[] p) => pages.AddRange(p);
    }
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prev, XtraTabPage page) { PrevPage = prev; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage last;
        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        public new XtraTabPageCollection TabPages { get; }
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        public int SelectedTabPageIndex { get => SelectedIndex; set => SelectedIndex = value; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public event TabPageChangedEventHandler SelectedPageChanged;
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var p = SelectedTabPage; if (p == last) return;
            var a = new TabPageChangedEventArgs(last, p); last = p;
            SelectedPageChanged?.Invoke(this, a);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

// Stand-in for DevExpress XtraTreeList (outside library, not served): nodes with column values, shown in a WinForms TreeView.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn { public bool AllowEdit { get; set; } = true; }
    public class TreeListColumn : Component
    {
        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string FieldNameSort { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
    }
    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        internal TreeList Tree;
        protected override void InsertItem(int i, TreeListColumn c) { base.InsertItem(i, c); Tree.Rebuild(); }
        public void AddRange(TreeListColumn[] c) { foreach (var x in c) Add(x); }
        public TreeListColumn AddField(string field) { var c = new TreeListColumn { FieldName = field, Caption = field }; Add(c); return c; }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : Collection<TreeListNode>
    {
        internal TreeList Tree; internal TreeListNode Parent;
        protected override void InsertItem(int i, TreeListNode n) { n.ParentNode = Parent; base.InsertItem(i, n); Tree?.Rebuild(); }
        protected override void RemoveItem(int i) { base.RemoveItem(i); Tree?.Rebuild(); }
        protected override void ClearItems() { base.ClearItems(); Tree?.Rebuild(); }
    }

    /// <summary>A node: values by column (AppendNode data in column order, or the DataSource row's fields).</summary>
    public class TreeListNode
    {
        readonly object[] data; internal readonly object row;
        readonly TreeList tree;
        bool vis = true;
        internal bool Expanded;
        internal TreeListNode(TreeList t, object[] d, object r) { tree = t; data = d ?? new object[0]; row = r; Nodes = new TreeListNodes { Tree = t, Parent = this }; }
        public TreeListNodes Nodes { get; }
        internal TreeListNode ParentNode;
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public bool Visible { get => vis; set { vis = value; tree.Rebuild(); } }
        /// <summary>
        /// In this stub a value below zero is shown as image 0, because Flush clamps it with
        /// Math.Max, whereas DevExpress shows no image for a node whose ImageIndex is -1.
        /// </summary>
        public int ImageIndex { get; set; } = -1;
        public object Tag { get; set; }
        /// <summary>The value of a column given as a TreeListColumn, its field name or its index.</summary>
        public object GetValue(object col)
        {
            var c = col is TreeListColumn tc ? tc : col is int i ? (i < tree.Columns.Count ? tree.Columns[i] : null) : tree.Columns.FirstOrDefault(x => x.FieldName == col?.ToString()) ?? tree.Columns.FirstOrDefault(x => x.Name == col?.ToString());
            if (row != null) return ListHelper.GetValue(row, c?.FieldName ?? col?.ToString());
            var k = c == null ? -1 : tree.Columns.IndexOf(c);
            return k >= 0 && k < data.Length ? data[k] : null;
        }
        public object this[object col] => GetValue(col);
    }
}

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Neither Editable nor ReadOnly, nor the column's AllowEdit, is read anywhere in this stub, so
    /// nodes can never be edited; DevExpress uses these flags to allow or block in-place cell
    /// editing.
    /// </summary>
    public class TreeListOptionsBehavior { public bool Editable { get; set; } = true; public bool ReadOnly { get; set; } }
    /// <summary>
    /// Only Node is filled in this stub; DevExpress hit info also reports the column and the kind
    /// of element under the point.
    /// </summary>
    public class TreeListHitInfo { public TreeListNode Node { get; internal set; } }
    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode old, TreeListNode node) { OldNode = old; Node = node; }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    /// <summary>Nodes of AppendNode or of DataSource (KeyFieldName/ParentFieldName); visible nodes shown in a TreeView.</summary>
    public class TreeList : Control, ISupportInitialize
    {
        readonly TreeView tv = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        bool dirty, hooked, loading, building;
        object ds;
        TreeListNode focused;
        public TreeList()
        {
            Columns = new TreeListColumnCollection { Tree = this }; Nodes = new TreeListNodes { Tree = this };
            Controls.Add(tv); Size = new Size(200, 300);
            tv.AfterSelect += (s, e) => { if (!building) FocusedNode = e.Node?.Tag as TreeListNode; };
            tv.AfterExpand += (s, e) => { if (!building && e.Node.Tag is TreeListNode n) n.Expanded = true; };
            tv.AfterCollapse += (s, e) => { if (!building && e.Node.Tag is TreeListNode n) n.Expanded = false; };
            tv.MouseDown += (s, e) => { var n = tv.GetNodeAt(e.Location); if (n != null) tv.SelectedNode = n; OnMouseDown(e); };
            tv.MouseUp += (s, e) => OnMouseUp(e);
            tv.MouseClick += (s, e) => OnMouseClick(e);
            tv.MouseDoubleClick += (s, e) => { OnMouseDoubleClick(e); OnDoubleClick(e); };
            tv.KeyDown += (s, e) => OnKeyDown(e);
        }
        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public ImageList SelectImageList { get => tv.ImageList; set => tv.ImageList = value; }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public object RootValue { get; set; } = 0;
        public object DataSource { get => ds; set { ds = value; LoadData(); } }
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public TreeListNode FocusedNode
        {
            get => focused;
            set
            {
                if (value == focused) return;
                var old = focused; focused = value;
                if (!building) { Flush(); building = true; try { tv.SelectedNode = Find(tv.Nodes, value); } finally { building = false; } }
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, value));
            }
        }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var n = new TreeListNode(this, nodeData as object[] ?? new[] { nodeData }, null) { Tag = tag };
            (parentNode?.Nodes ?? Nodes).Add(n);
            if (focused == null && !loading) FocusedNode = n;
            return n;
        }
        /// <summary>Every node at every depth, parents before their children.</summary>
        public List<TreeListNode> GetNodeList() { var l = new List<TreeListNode>(); void Walk(TreeListNodes ns) { foreach (var n in ns) { l.Add(n); Walk(n.Nodes); } } Walk(Nodes); return l; }
        public void BeginUnboundLoad() => loading = true;
        public void EndUnboundLoad() { loading = false; if (focused == null && Nodes.Count > 0) FocusedNode = Nodes[0]; Rebuild(); }
        public void BeginInit() { }
        public void EndInit() => Rebuild();
        public void ExpandAll() { foreach (var n in GetNodeList()) n.Expanded = true; Rebuild(); }
        public TreeListHitInfo CalcHitInfo(Point p) { Flush(); return new TreeListHitInfo { Node = tv.GetNodeAt(p)?.Tag as TreeListNode }; }
        void LoadData()
        {
            var rows = ListHelper.ToList(ds);
            loading = true; Nodes.Clear(); focused = null;
            if (Columns.Count == 0) foreach (PropertyDescriptor p in ListHelper.Props(rows)) Columns.Add(new TreeListColumn { FieldName = p.Name, Caption = p.Name, Visible = true });
            var all = rows.Cast<object>().Select(r => new TreeListNode(this, null, r)).ToList();
            var byKey = new Dictionary<string, TreeListNode>();
            foreach (var n in all) byKey[ListHelper.Text(ListHelper.GetValue(n.row, KeyFieldName))] = n;
            foreach (var n in all)
            {
                var pk = ListHelper.Text(ListHelper.GetValue(n.row, ParentFieldName));
                (pk != ListHelper.Text(RootValue) && byKey.TryGetValue(pk, out var p) && p != n ? p.Nodes : Nodes).Add(n);
            }
            loading = false;
            if (Nodes.Count > 0) FocusedNode = Nodes[0];
            Rebuild();
        }
        static TreeNode Find(TreeNodeCollection ns, TreeListNode n)
        {
            foreach (TreeNode t in ns) { if (t.Tag == n) return t; var f = Find(t.Nodes, n); if (f != null) return f; }
            return null;
        }
        internal void Rebuild() { if (loading) return; dirty = true; if (!hooked) { hooked = true; Application.Idle += Idle; } }
        void Idle(object s, EventArgs e) { Application.Idle -= Idle; hooked = false; if (!IsDisposed) Flush(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Flush(); }
        void Flush()
        {
            if (!dirty) return; dirty = false; building = true;
            try
            {
                var cols = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
                if (cols.Count == 0 && Columns.Count > 0) cols.Add(Columns[0]);
                tv.BeginUpdate(); tv.Nodes.Clear();
                void Add(TreeNodeCollection to, TreeListNodes from)
                {
                    foreach (var n in from.Where(n => n.Visible))
                    {
                        // All visible columns are joined with " | " into one TreeView label, with
                        // no column headers, while DevExpress draws each column in its own cell
                        // under a header. For example, columns Name and Size with values "a" and 3
                        // give the label "a | 3".
                        var t = new TreeNode(string.Join(" | ", cols.Select(c => ListHelper.Text(n.GetValue(c))))) { Tag = n, ImageIndex = Math.Max(0, n.ImageIndex), SelectedImageIndex = Math.Max(0, n.ImageIndex) };
                        to.Add(t); Add(t.Nodes, n.Nodes);
                        if (n.Expanded) t.Expand();
                    }
                }
                Add(tv.Nodes, Nodes);
                tv.SelectedNode = Find(tv.Nodes, focused);
                tv.EndUpdate();
            }
            finally { building = false; }
        }
    }
}

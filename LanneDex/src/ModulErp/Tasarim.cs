/*
 * Lays out a screen's controls from its own fields, and supplies a small row-picker dialog and
 * placeholder images for image lists. Yerlestir reads every Component field the screen's own
 * assembly declares, in field order, and sorts each one. Loose menu, bar and nav items are
 * attached to a context menu, to buttons or to a nav group. Unparented controls go to a top flow
 * panel, a left-docked nav bar, or a centre area that is a single filled control or a tab set.
 * Grids without a view of their own are matched to unattached view fields by name suffix. Sec and
 * SecDeger share one modal grid dialog and differ only in how the chosen cell is returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraNavBar;

namespace LanneDex
{
    /// <summary>
    /// Sade yerleşim: tasarımı kayıp ekranların InitializeComponent'i kontrollerini oluşturup olaylarını bağladıktan sonra
    /// bunu çağırır. Ekranın alanlarındaki kontroller bildirim sırasıyla yerleşir: ızgara/ağaç gibi büyük kontroller
    /// ortayı doldurur (birden çoksa sekmelere), diğerleri üstte bir akış panelinde durur; menü öğeleri bağlam menüsüne,
    /// bar/nav öğeleri düğmelere, ızgara görünümleri adı eşleşen ızgaraya bağlanır. Zaten bir üst kontrolü olanlara dokunulmaz.
    /// </summary>
    public static class Tasarim
    {
        /// <summary>
        /// Type names that count as large content; they fill the centre. Matching walks the
        /// base-type chain, so subclasses of these also count.
        /// </summary>
        static readonly string[] Buyukler = { "GridControl", "TreeList", "PivotGridControl", "ChartControl", "VGridControl", "DataGridView", "ListView", "RichTextBox", "SpreadsheetControl", "DocumentViewer", "PrintControl", "DiagramControl" };
        /// <summary>
        /// Container type names. Such fields are never moved or added anywhere, so they stay
        /// wherever the screen already put them.
        /// </summary>
        static readonly string[] Kaplar = { "SplitContainer", "SplitContainerControl", "Panel", "PanelControl", "GroupControl", "GroupBox", "XtraTabControl", "TabControl", "XtraTabPage", "TabPage", "FlowLayoutPanel", "TableLayoutPanel", "LayoutControl", "SidePanel", "XtraScrollableControl", "DockPanel", "ControlContainer", "NavBarGroupControlContainer" };

        /// <summary>
        /// Compares only the simple Type.Name along the inheritance chain, so namespaces are
        /// ignored: any class named "Panel" matches, whatever library it comes from.
        /// </summary>
        static bool Tur(object o, string[] adlar)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType) if (adlar.Contains(t.Name)) return true;
            return false;
        }

        /// <summary>
        /// Must run after the controls exist and their events are bound, because it only reads
        /// field values and rearranges them. Controls that already have a parent are left
        /// untouched.
        /// </summary>
        public static void Yerlestir(Control ekran)
        {
            var alanlar = new List<KeyValuePair<string, object>>();
            // Stops at the first base type from another assembly, so framework base classes such
            // as Form contribute no fields. DeclaredOnly keeps each field from being listed again
            // through derived types; derived-type fields come first.
            for (Type t = ekran.GetType(); t != null && t.Assembly == ekran.GetType().Assembly; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(ekran);
                    // Only Components are kept, and the screen's reference to itself is skipped.
                    if (v is Component && v != ekran) alanlar.Add(new KeyValuePair<string, object>(f.Name, v));
                }
            var ust = new FlowLayoutPanel { Name = "panelTasarimUst", Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
            var buyuk = new List<Control>();
            // The first context menu in field order receives every ownerless ToolStripItem and
            // becomes the menu of each large control that has none.
            ContextMenuStrip menu = alanlar.Select(a => a.Value).OfType<ContextMenuStrip>().FirstOrDefault();
            // Only a nav bar with no parent is used; one already placed by the screen is left
            // alone.
            NavBarControl nav = alanlar.Select(a => a.Value).OfType<NavBarControl>().FirstOrDefault(n => n.Parent == null);
            // Grid views not yet attached to a grid, recognised by their field-name pattern. The
            // loop below consumes this list so that each view is used at most once.
            var gorunumler = alanlar.Where(a => a.Value is BaseView v && v.GridControl == null && (a.Key.StartsWith("gridView") || a.Key.EndsWith("GridView") || a.Key.StartsWith("bandedGridView") || a.Key.StartsWith("advBandedGridView") || a.Key.StartsWith("layoutView") || a.Key.StartsWith("cardView"))).ToList();
            // When any Bar or RibbonControl exists, bar items are left to it; only without one are
            // they turned into plain buttons.
            bool cubuklu = alanlar.Any(x => Tur(x.Value, new[] { "Bar", "RibbonControl" }));
            foreach (var a in alanlar)
            {
                object o = a.Value;
                // Items that already have an owner are skipped. Without a context menu, loose
                // items are not placed at all.
                if (o is ToolStripItem ti && ti.Owner == null && menu != null)
                {
                    if (string.IsNullOrEmpty(ti.Text)) ti.Text = a.Key;
                    menu.Items.Add(ti);
                }
                else if (o is BarItem bi && !(o is BarLinkContainerItem) && !cubuklu)
                {
                    // The caption is used as the button text, with the field name as fallback; the
                    // click is forwarded through PerformClick so the item's own handlers run.
                    var b = new Button { Text = string.IsNullOrEmpty(bi.Caption) ? a.Key : bi.Caption, AutoSize = true };
                    b.Click += (s, e) => bi.PerformClick();
                    ust.Controls.Add(b);
                }
                else if (o is NavBarItem ni && ni.Links.Count == 0 && nav != null)
                {
                    if (string.IsNullOrEmpty(ni.Caption)) ni.Caption = a.Key;
                    // A default expanded "İşlemler" group is created only when the nav bar has no
                    // groups; every loose item goes to the first group.
                    if (nav.Groups.Count == 0) nav.Groups.Add(new NavBarGroup("İşlemler") { Expanded = true });
                    nav.Groups[0].ItemLinks.Add(ni);
                }
                else if (o is Control c && c.Parent == null && !(o is Form) && !(o is ContextMenuStrip) && !Tur(o, Kaplar))
                {
                    // The field name becomes the control's Name; grid-view matching and the tab
                    // titles below depend on it.
                    c.Name = a.Key;
                    if (Tur(o, Buyukler)) { buyuk.Add(c); if (menu != null && c.ContextMenuStrip == null) c.ContextMenuStrip = menu; }
                    else if (o == nav) { c.Dock = DockStyle.Left; ekran.Controls.Add(c); }
                    else
                    {
                        // Labels and buttons get AutoSize and, when their text is empty, the field
                        // name, so they are visible in the flow panel.
                        if (c is Label || c is ButtonBase) { c.AutoSize = true; if (string.IsNullOrEmpty(c.Text)) c.Text = a.Key; }
                        ust.Controls.Add(c);
                    }
                }
            }
            // Covers grids with no MainView, and grids whose MainView is not one of the screen's
            // fields, such as one the grid created for itself.
            foreach (var g in buyuk.OfType<GridControl>().Where(g => g.MainView == null || !alanlar.Any(a => a.Value == g.MainView)))
            {
                string ek = g.Name.Replace("gridControl", "").ToLowerInvariant();
                // The grid name minus "gridControl" is compared with the view name after "View".
                // For example, gridControl1 gives "1", and gridView1 gives "1" as well, so they
                // pair. An empty suffix never matches.
                var v = gorunumler.FirstOrDefault(x => x.Key.Substring(x.Key.IndexOf("View") + 4).ToLowerInvariant() == ek && ek != "");
                // With no name match, the first remaining view is used; when none remain, the grid
                // is skipped.
                if (v.Value == null) v = gorunumler.FirstOrDefault();
                if (v.Value == null) continue;
                gorunumler.Remove(v);
                g.MainView = (BaseView)v.Value;
            }
            if (buyuk.Count == 1) { buyuk[0].Dock = DockStyle.Fill; ekran.Controls.Add(buyuk[0]); }
            else if (buyuk.Count > 1)
            {
                var sekmeler = new TabControl { Name = "tabControlTasarim", Dock = DockStyle.Fill };
                foreach (Control c in buyuk)
                {
                    var s = new TabPage(c.Name);
                    c.Dock = DockStyle.Fill;
                    s.Controls.Add(c);
                    sekmeler.TabPages.Add(s);
                }
                ekran.Controls.Add(sekmeler);
            }
            if (ust.Controls.Count > 0) ekran.Controls.Add(ust);
            // WinForms docks controls in reverse z-order, so bringing Fill controls to the front
            // docks them last. The top panel and left nav bar then take their edges first, and the
            // centre fills what is left.
            foreach (Control c in ekran.Controls.OfType<Control>().Where(c => c.Dock == DockStyle.Fill).ToList()) c.BringToFront();
        }

        /// <summary>
        /// A plain picker dialog: the rows of kaynak in a grid; "Seç" (or a double click) returns the idAlani value
        /// of the chosen row, "Vazgeç" or closing returns 0.
        /// </summary>
        public static int Sec(string baslik, object kaynak, string idAlani = "Id") => Convert.ToInt32(SecDeger(baslik, kaynak, idAlani) ?? 0);

        /// <summary>The same picker; returns the chosen row's alan value, null when nothing was chosen.</summary>
        public static object SecDeger(string baslik, object kaynak, string alan)
        {
            // The using block disposes the form after the modal dialog closes, once the value has
            // been read.
            using (var f = new Form { Text = baslik, Size = new System.Drawing.Size(700, 450), StartPosition = FormStartPosition.CenterParent })
            {
                // Read-only grid with single full-row selection. The add-row line is hidden, so
                // CurrentRow is always a data row.
                var izgara = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, DataSource = kaynak };
                var alt = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
                var sec = new Button { Text = "Seç", DialogResult = DialogResult.OK };
                // RightToLeft flow places the first-added "Vazgeç" at the far right, with "Seç" to
                // its left.
                alt.Controls.Add(new Button { Text = "Vazgeç", DialogResult = DialogResult.Cancel });
                alt.Controls.Add(sec);
                f.Controls.Add(izgara);
                f.Controls.Add(alt);
                f.AcceptButton = sec;
                // A RowIndex of -1 is the header row, so double-clicking a header does not select
                // anything. Setting DialogResult closes the modal form as OK.
                izgara.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) f.DialogResult = DialogResult.OK; };
                // Cancel, closing the window, or an empty grid all give null; Sec turns null into
                // 0.
                if (f.ShowDialog() != DialogResult.OK || izgara.CurrentRow == null) return null;
                // The cell is looked up by column name, so alan must name a bound column.
                return izgara.CurrentRow.Cells[alan].Value;
            }
        }

        /// <summary>The image list's art is not in the project: blank images up to the count its designer names.</summary>
        public static void BosResimler(ImageList liste, int adet)
        {
            while (liste.Images.Count < adet) liste.Images.Add(new System.Drawing.Bitmap(Math.Max(1, liste.ImageSize.Width), Math.Max(1, liste.ImageSize.Height)));
        }
    }
}

/*
 * Holds the controls of a production work-order window as fields and starts it up in a fixed
 * order. The constructor creates every control through InitializeComponent, and the Load handler
 * then calls ListeleSiparis to fill the window. Two grids sit side by side,
 * gridControlUretimSiparisleri and gridControlLotlar. A third grid, gridControlTedarikStogu, and a
 * recipe lookup each sit inside their own popup container control. Export, print and close
 * commands appear both as nav bar items and as context menu items.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using Color = System.Drawing.Color;

namespace LanneDex.DisTicaret
{
    public partial class FormUretimIsEmirleri : Form
    {
        /// <summary>
        /// Starts at zero on construction, and neither the constructor nor the load handler changes
        /// it, so it is still zero when the order list is first filled.
        /// </summary>
        private int aktifdetayid= 0;
        /// <summary>
        /// Outer layout container. The nav bar, the check boxes and the grids are arranged in it
        /// and in splitContainer2 and splitContainerControl1.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer3;
        /// <summary>
        /// Holds the nav bar groups navBarGroupDiger and navBarGroup1 together with their items.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupDiger;
        private DevExpress.XtraNavBar.NavBarItem navBarItemExcel;
        private DevExpress.XtraNavBar.NavBarItem navBarItemPdfKaydet;
        private DevExpress.XtraNavBar.NavBarItem navBarItemYazdir;
        private DevExpress.XtraNavBar.NavBarItem navBarItem6;
        /// <summary>
        /// The name begins with a dotless ı, not a Latin i. Every reference must use that same
        /// character or it will not compile. The same applies to the other fields here that contain
        /// Turkish letters, such as listeyiYazdırToolStripMenuItem and
        /// reçeteBağlaToolStripMenuItem.
        /// </summary>
        private System.Windows.Forms.ImageList ımageList1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// These are two separate CheckBox controls, not radio buttons. Either, both or neither can
        /// be checked at the same time.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAktif;
        private System.Windows.Forms.CheckBox checkBoxPasif;
        /// <summary>
        /// A repository item is a shared editor setting that grid columns point to. Changing one
        /// repository item changes every column that uses it.
        /// </summary>
        private RepositoryItemComboBox repositoryItemComboBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem yenileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem listeyiKaydetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kaydetPdfToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listeyiYazdırToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        /// <summary>
        /// The GridControl is the container, and gridViewSiparisler is the view that holds its
        /// columns and rows. Code that reads the focused row or a cell value must go through the
        /// view.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlUretimSiparisleri;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSiparisler;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        /// <summary>
        /// Lookup editor used as a column editor. It shows a display value for a stored key, so the
        /// column's cell value is the key.
        /// </summary>
        private RepositoryItemLookUpEdit repositoryItemLookUpEditMalzeme;
        private GridColumn gridColumn17;
        private GridColumn gridColumn3;
        private RepositoryItemComboBox repositoryItemComboBoxBirim;
        private RepositoryItemComboBox repositoryItemComboBoxDoviz;
        private GridColumn gridColumn10;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private GridColumn gridColumn7;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        /// <summary>
        /// Second grid. Its view, gridViewLotlar, is separate from gridViewSiparisler, so the two
        /// have their own focus and selection.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlLotlar;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLotlar;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        private GridColumn gridColumn28;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        /// <summary>
        /// One of two check-box repository items. The other is repositoryItemCheckEdit2, and each
        /// column is bound to one specific instance.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn gridColumnStok;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        private GridColumn gridColumn33;
        private GridColumn gridColumn34;
        private GridColumn gridColumn35;
        private GridColumn gridColumn37;
        private GridColumn gridColumn38;
        private GridColumn gridColumn39;
        private GridColumn gridColumn40;
        private GridColumn gridColumn36;
        private GridColumn gridColumn42;
        private GridColumn gridColumn41;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarItem navBarItemKapandi;
        private DevExpress.XtraNavBar.NavBarItem navBarItemKapatmaGerial;
        /// <summary>
        /// The name is spelled with a double n and must be referenced exactly as written.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditKapannlariGizle;
        private System.Windows.Forms.ToolStripMenuItem kapandıToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kapatmaGeriAlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detaylarıYazdırToolStripMenuItem;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private System.Windows.Forms.ToolStripMenuItem hammaddeAnaliziYapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reçeteBağlaToolStripMenuItem;
        private DevExpress.XtraNavBar.NavBarItem navBarItemHmmAnaliz;
        /// <summary>
        /// A popup container control is shown only while a popup editor that uses it is open. Until
        /// then, its child controls exist but are not visible.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlRecete;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// gridLookUpEdit1View is the drop-down view for this editor, not a view of either main
        /// grid.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditReceteBagli;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReceteKaydet;
        /// <summary>
        /// Holds gridControlTedarikStogu, label1 and the buttons simpleButtonKapat and
        /// simpleButtonYazdir.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlGerekliMalzemeler;
        private DevExpress.XtraGrid.GridControl gridControlTedarikStogu;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn11;
        private GridColumn gridColumn18;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private System.Windows.Forms.Label label1;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKapat;
        private DevExpress.XtraEditors.SimpleButton simpleButtonYazdir;
        /// <summary>
        /// Stays null unless a container is assigned to it; code that disposes through it has to
        /// allow for null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Every control field above is null until InitializeComponent assigns it, so nothing here
        /// may touch a control before that call.
        /// </summary>
        public FormUretimIsEmirleri()
        {
            // This call must stay first; any code placed before it that uses a grid, menu item or
            // nav bar item would throw a NullReferenceException.
            InitializeComponent();
        }

        /// <summary>
        /// Only the order list is filled here; no lot grid, recipe popup or material popup is
        /// loaded in this handler. It relies on InitializeComponent having already run in the
        /// constructor.
        /// </summary>
        private void FormUretimSiparisEmirHareketleri_Load(object sender, EventArgs e)
        {

            // This is the only step run on Load. A Form raises Load once, before it is first
            // shown, so this call runs once per form instance.
            ListeleSiparis();
     

        }
    }
}

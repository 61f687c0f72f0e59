/*
 * Declares the controls and state of a Windows Forms window built from DevExpress editors, grids
 * and buttons, and starts it up. The constructor builds the controls through InitializeComponent,
 * and the Load handler then calls Listele. Most fields are controls, many in sets of seven
 * numbered members (Etiket, Onizleme, DetayIsim, DetaySorgu, RaporTuru and DesingView), alongside
 * two grids, two context menus and an image list. Three integer fields hold identifiers. One is
 * public so other code can assign it, and two are private.
 */
using System;
using System.Windows.Forms;

namespace LanneDex.GiderTakipleriFirmaKonsolu
{
    public partial class FormFirmalarDesinger : Form
    {
        /// <summary>
        /// Public, so code outside the form can write it. Like any int field without an initializer
        /// it reads 0 until assigned, so a caller's value must be set before the form is shown for
        /// Load to see it.
        /// </summary>
        public int gelenmainlistid;

        /// <summary>
        /// Private and without an initializer, so it reads 0 until assigned. A stored identifier of
        /// 0 therefore cannot be told apart from one that was never set.
        /// </summary>
        private int AktifDetayId;
        /// <summary>
        /// The name ends in a dotless ı, which C# treats as a different character from i, so every
        /// reference must spell it exactly as written here.
        /// </summary>
        private int AktifMainıd;

        /// <summary>
        /// The seven Etiket editors with their labels are declared from 7 down to 1. Declaration
        /// order has no effect on the form, because placement and tab order come from property
        /// values and the order controls are added.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit textEditEtiket7;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEditEtiket6;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textEditEtiket5;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEditEtiket4;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textEditEtiket3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEditEtiket2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEditEtiket1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// A DevExpress GridControl shows its data through a view such as the GridView below. Which
        /// view owns gridColumn1 to gridColumn10 is set where the columns are added, not by these
        /// declarations.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlKonsol;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDinamikKonsol;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        /// <summary>
        /// Repository items are editor definitions a grid column uses through its ColumnEdit
        /// property, so one item can serve several columns at once.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKaydet;
        private DevExpress.XtraGrid.GridControl gridControlParametre;
        /// <summary>
        /// The name holds a dotted capital İ, a distinct identifier character in C#, so references
        /// must copy it exactly.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDİnamikParametre;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        /// <summary>
        /// Seven preview buttons numbered 1 to 7, one per numbered Etiket editor above. A click
        /// does nothing unless a handler is subscribed to its Click event.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonOnizleme1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOnizleme2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOnizleme3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOnizleme4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOnizleme5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOnizleme6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOnizleme7;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSil;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        /// <summary>
        /// A ContextMenuStrip appears only on controls whose ContextMenuStrip property refers to
        /// it. Its grouping depends on the order items and separators are added to its Items
        /// collection, not on the separator numbers, which run 4, 3, 1, 2, 5 in this list.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fonksiyonlarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bugünToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dünToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yarınToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem haftaBaşıToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem haftaSonuToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ayBaşıToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ayınSonGünüToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem quarterBaşıToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quarterSonuToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem yılBaşıToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yılSonuToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem birÖncekiAyınSonGünüBA2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem birÖncekiAyınİlkGünüBA1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem slToolStripMenuItem;
        /// <summary>
        /// Holds the seven DetayIsim editors with their labels, in descending order like the Etiket
        /// set.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControlDetaySorgusu;
        private DevExpress.XtraEditors.TextEdit textEditDetayIsim7;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit textEditDetayIsim6;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit textEditDetayIsim5;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit textEditDetayIsim4;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit textEditDetayIsim3;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit textEditDetayIsim2;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit textEditDetayIsim1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        /// <summary>
        /// A SplitContainerControl divides its area into two panels with a movable splitter, so
        /// controls placed in it resize with the splitter position.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        /// <summary>
        /// MemoExEdit keeps multi-line text in a dropdown popup, so long content can sit behind a
        /// single-line box on the form.
        /// </summary>
        private DevExpress.XtraEditors.MemoExEdit memoExEditDetaySorgu1;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.MemoExEdit memoExEditDetaySorgu2;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.MemoExEdit memoExEditDetaySorgu7;
        private DevExpress.XtraEditors.MemoExEdit memoExEditDetaySorgu6;
        private DevExpress.XtraEditors.MemoExEdit memoExEditDetaySorgu5;
        private DevExpress.XtraEditors.MemoExEdit memoExEditDetaySorgu4;
        private DevExpress.XtraEditors.MemoExEdit memoExEditDetaySorgu3;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        /// <summary>
        /// The name begins with a dotless ı, so it must be spelled exactly. Each ImageComboBoxEdit
        /// item pairs a value and a description with an image index, and that index resolves
        /// against whatever image collection the editor is given, such as ımageList1.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit ımageComboBoxEditRaporTuru7;
        private DevExpress.XtraEditors.ImageComboBoxEdit ımageComboBoxEditRaporTuru6;
        private DevExpress.XtraEditors.ImageComboBoxEdit ımageComboBoxEditRaporTuru5;
        private DevExpress.XtraEditors.ImageComboBoxEdit ımageComboBoxEditRaporTuru4;
        private DevExpress.XtraEditors.ImageComboBoxEdit ımageComboBoxEditRaporTuru3;
        private DevExpress.XtraEditors.ImageComboBoxEdit ımageComboBoxEditRaporTuru2;
        private DevExpress.XtraEditors.ImageComboBoxEdit ımageComboBoxEditRaporTuru1;
        /// <summary>
        /// An ImageList supplies images by index. If an index in an image combo item exceeds the
        /// list's count, that item shows no picture.
        /// </summary>
        private System.Windows.Forms.ImageList ımageList1;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        /// <summary>
        /// Handlers for this button bind to this exact identifier, spelled as it stands.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeyatKaydet;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDetayDuzenle;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDesingView7;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDesingView6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDesingView5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDesingView4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDesingView3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDesingView2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDesingView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        /// <summary>
        /// A LookUpEdit repository item shows a display field from its data source while the cell
        /// stores the matching value field, so the bound column holds keys, not the shown text.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditSube;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        /// <summary>
        /// Holds a single menu item and, like contextMenuStrip1, only appears on controls that
        /// reference it.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem seçiliSorguyuTümSutunaGüncelleToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        /// <summary>
        /// A CheckEdit repository item renders a cell as a checkbox, which suits columns holding
        /// boolean values.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        /// <summary>
        /// Starts null and stays null unless initialization creates a container. Components
        /// registered in it are disposed when the container is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormFirmalarDesinger()
        {
            // Must run before any control field is used. Until it returns, every control field
            // declared above is null, so touching one earlier would throw a
            // NullReferenceException.
            InitializeComponent();
        }

        /// <summary>
        /// Runs only if it is subscribed to the form's Load event, because the method name alone
        /// does not bind it. Load fires once, after the constructor and before the form first
        /// appears, so all controls exist by then.
        /// </summary>
        private void FormKonsolDinamikMainDesinger_Load(object sender, EventArgs e)
        {
            // Listele takes no arguments, so any input it needs comes from the form's fields and
            // controls at this moment. That includes gelenmainlistid, which must be assigned
            // before Show or ShowDialog triggers Load.
            Listele();
        }
    }
}

/*
 * Lists export vouchers in a DevExpress grid for tracking premiums and shipping costs, with tile
 * groups that act as filters. The constructor builds the designer controls and switches the
 * thread's UI culture to Turkish. On load, the filter fields are reset to -1 and listele is
 * called. The saved grid layout is then restored from the registry, and one tile is added per
 * delivery term read from the database. gridlayoutduzenle reads and writes one registry key, so a
 * layout saved there is the one restored on a later load.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Kutuphanem;
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SeltaNo;

namespace LanneDex.DisTicaret
{
    public partial class FormihracatFisleriPrimNakliye : DevExpress.XtraEditors.XtraForm
    {
        private int seciliindexsatiri;
        /// <summary>
        /// Set to -1 on load along with tasimatipi and teslimsekli; it is public, so code outside
        /// this form can read or change it.
        /// </summary>
        public int GelenDurumKapali;
        private int tasimatipi;
        /// <summary>
        /// kontroldurumu is not reset in the load handler, so until other code assigns it, it keeps
        /// the int default of 0 rather than -1.
        /// </summary>
        private int teslimsekli;    private int kontroldurumu;
        private SeltaNo.DisTicaretIhracatFisFaturalari primaktifuretimfatura;
        private ImageList ımageList1;
        private SplitContainer splitContainer2;
        private GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl gridControlListe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewliste;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private RepositoryItemComboBox repositoryItemComboBox2;
        private SplitContainer splitContainer3;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupDiger;
        private DevExpress.XtraNavBar.NavBarItem navBarItemExcel;
        private DevExpress.XtraNavBar.NavBarItem navBarItemPdfKaydet;
        private DevExpress.XtraNavBar.NavBarItem navBarItemYazdir;
        private DevExpress.XtraNavBar.NavBarItem navBarItem6;
        private GroupBox groupBox2;
        private CheckBox checkBoxAktif;
        private CheckBox checkBoxPasif;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private GridColumn gridColumn6;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem düzenleToolStripMenuItem;
        private ToolStripMenuItem yenileToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem listeyiKaydetToolStripMenuItem;
        private ToolStripMenuItem kaydetPdfToolStripMenuItem;
        private ToolStripMenuItem listeyiYazdırToolStripMenuItem;
        private GridColumn gridColumn14;
        private GridColumn gridColumn3;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraBars.Navigation.TileBar tileBar1;
        private DevExpress.XtraBars.Navigation.TileBarGroup tileBarGroupGeneldurum;
        private DevExpress.XtraBars.Navigation.TileBarItem tileBarItemAciklar;
        private DevExpress.XtraBars.Navigation.TileBarItem tileBarItemKapalilar;
        private DevExpress.XtraBars.Navigation.TileBarItem tileBarIteTumu;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn7;
        private DevExpress.XtraBars.FormAssistant formAssistant1;
        private GridColumn gridColumn11;
        private GridColumn gridColumn10;
        private GridColumn gridColumn12;
        private ToolStripSeparator toolStripSeparator1;
        private DevExpress.XtraBars.Navigation.TileBarGroup tileBarGroupTeslimSekilleri;
        private GridColumn gridColumn13;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private DevExpress.XtraNavBar.NavBarItem navBarItemPrim;
        private GridColumn gridColumnNakliyeAnlasilanSira1;
        private GridColumn gridColumnNakliyeGelenSira1;
        private GridColumn gridColumnNakliyeAnlasilanSira2;
        private GridColumn gridColumnNakliyeGelenSira2;
        private GridColumn gridColumnNakliyeAnlasilanSira3;
        private GridColumn gridColumnNakliyeGelenSira3;
        private GridColumn gridColumnNakliyeAnlasilanSira4;
        private GridColumn gridColumnNakliyeGelenSira4;
        private DevExpress.XtraNavBar.NavBarItem navBarItemNakliyeDetaylari;
        private DevExpress.XtraNavBar.NavBarItem navBarItemIfracatFisiAc;
        private DevExpress.XtraNavBar.NavBarItem navBarItem1;
        private DevExpress.XtraBars.Navigation.TileBarGroup tileBarGroupKontrol;
        private DevExpress.XtraBars.Navigation.TileBarItem tileBarItemBekleyenler;
        private DevExpress.XtraBars.Navigation.TileBarItem tileBarItemOnaylandi;
        private DevExpress.XtraBars.Navigation.TileBarItem tileBarItemTumu;
        private DevExpress.XtraNavBar.NavBarItem navBarItem2;
        private ToolStripMenuItem primTakibiToolStripMenuItem;
        private ToolStripMenuItem nakliyeDetaylarıToolStripMenuItem;
        private ToolStripMenuItem kontrolEdildiOnaylaToolStripMenuItem;
        private ToolStripMenuItem onayGeriAlToolStripMenuItem;
        private PopupContainerControl popupContainerControl1;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit textEditPrimOran;
        private TextEdit textEditPrimKuru;
        private LabelControl labelControl3;
        private TextEdit textEditPrimTutar;
        private LabelControl labelControlDovizCinsi;
        private TextEdit textEditPrimOdemeDekont;
        private LabelControl labelControl4;
        private CheckEdit checkEditPrimOdendi;
        private DateEdit dateEditPrimOdemeTarihi;
        private LabelControl labelControl5;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButtonprimkaydet;
        private TextEdit textEditPrimOdenenTutar;
        private LabelControl labelControl6;
        private LabelControl labelControlprimOdenenDovizTutar;
        private PopupContainerControl popupContainerControlnakliye;
        private DisTicaret.Yeni.UserControlNakliyeGiderleri userControlNakliyeGiderleri1;
        private SimpleButton simpleButtonNakliyeKapat;
        private SimpleButton simpleButtonNakliyegiderKaydet;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        /// <summary>
        /// Resolved once, when this form is constructed, by looking up an open form by its Name,
        /// not its type; it is null if no form named FormMenu is open.
        /// </summary>
        FormMenu frmana = (FormMenu)System.Windows.Forms.Application.OpenForms["FormMenu"];
        private System.ComponentModel.IContainer components = null;
        public FormihracatFisleriPrimNakliye()
        {
            InitializeComponent();
            // Set after InitializeComponent, so it only affects culture-dependent lookups made
            // later on this thread, not what the designer code already loaded.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("tr");
            }
        /// <summary>
        /// Passing true writes the grid layout and form settings to the registry, and false reads
        /// them back; the load handler calls it with false.
        /// </summary>
        void gridlayoutduzenle(bool save)
        {
            // When the user has chosen not to keep filters, the active filter is cleared first; on
            // save this keeps it out of the stored layout, since data settings are stored below.
            if (FormMenu.AktifKullanici.FormFiltreleriSakla == false)
            {
                gridViewliste.ActiveFilter.Clear();
            }
            DevExpress.Utils.OptionsLayoutGrid optionsLayoutGrid = new DevExpress.Utils.OptionsLayoutGrid();
            // Reset is called first so only the flags set next decide what is stored: column
            // options, appearance and layout, plus data settings such as sorting and filtering and
            // visual options.
            optionsLayoutGrid.Reset();
            optionsLayoutGrid.Columns.StoreAllOptions = true;
            optionsLayoutGrid.Columns.StoreAppearance = true;
            optionsLayoutGrid.Columns.StoreLayout = true;
            optionsLayoutGrid.StoreAllOptions = true;
            optionsLayoutGrid.StoreAppearance = true;
            optionsLayoutGrid.StoreDataSettings = true;
            optionsLayoutGrid.StoreVisualOptions = true;
            // Save and restore share this key under HKEY_CURRENT_USER, so each Windows user keeps
            // a separate layout; a renamed key starts empty and ignores layouts stored under the
            // old one.
            string layout = @"HKEY_CURRENT_USER\Software\EvroRel\OtomasyonSistemleri\GridReportLayout\IhracatFisleriPrimTakip3";
            if (save)
            {
                gridViewliste.SaveLayoutToRegistry(layout, optionsLayoutGrid);
                // Form settings go under the EvroRel\OtomasyonSistemleri base, separate from the
                // grid layout key, and are read back from the same base in the restore branch.
                Kutuphanem.Utilty.FormAyarlariniRegeditteSakla("EvroRel\\OtomasyonSistemleri", this, true);
            }
            else
            {
                gridViewliste.RestoreLayoutFromRegistry(layout, optionsLayoutGrid);
                Kutuphanem.Utilty.FormAyarlariniRegedittenGetir("EvroRel\\OtomasyonSistemleri", this, true);
            }
        }
        /// <summary>
        /// Load order is fixed: the filters are reset, then listele runs, then the layout is
        /// restored, and the delivery-term tiles are added last.
        /// </summary>
        private void FormFirmaKrediKarti_Load(object sender, EventArgs e)
        {
            // These three fields must hold -1 before listele is called, because listele runs right
            // after them.
            tasimatipi = -1;
            GelenDurumKapali= -1;
            teslimsekli = -1;
            listele();
            // When the global FormMenu.GridKolonlarınıYenidenAyarla flag is set, the stored layout
            // is not applied and the grid keeps its designer layout.
            if (!FormMenu.GridKolonlarınıYenidenAyarla)
                gridlayoutduzenle(false);

            // The context is disposed when the block ends, so the query is turned into a list with
            // ToList and the tiles are built from that list inside the block.
            using (OtomasyonSistemleriEntities dtx = new OtomasyonSistemleriEntities())
            {
                var teslimsekiller = from t in dtx.DisTicaretTeslimSekli
                                     select t;
                foreach (var r in teslimsekiller.ToList())
                {
                    DevExpress.XtraEditors.TileItem tileItem1 = new DevExpress.XtraEditors.TileItem();
                    tileItem1.Text = r.Aciklama;
                    // The tag joins a fixed prefix with the row Id, so Id 3 gives "Tes3"; taking
                    // away the three prefix characters gives the Id back.
                    tileItem1.Tag = "Tes" + r.Id.ToString();
                    // Tiles are appended on each Load call and nothing here clears the group
                    // first, so the rows are added to whatever items the designer already put
                    // there.
                    tileBarGroupTeslimSekilleri.Items.Add(tileItem1);
                }
            }
        }
    }
}

/*
 * Payment-tracking form: it builds its controls, switches the thread's UI culture to Turkish, and
 * on load fills the list grid through listele before optionally restoring saved state.
 * gridlayoutduzenle both saves and restores the list grid's layout and the form's own settings,
 * using one registry key and one set of layout options for both directions, so a restore reads
 * back the same categories a save wrote. Whether the grid's active filter survives depends on the
 * current user's FormFiltreleriSakla flag. The four integer fields hold selection and record ids,
 * and each starts at 0.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using SeltaNo;
using Kutuphanem;
using ToolTip = System.Windows.Forms.ToolTip;
using System.Data.Entity;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using System.Drawing.Printing;
using DevExpress.XtraGrid.Columns;

namespace LanneDex.DisTicaret.Yeni
{
    public partial class FormOdemeTakibi : Form
    {
        public FormOdemeTakibi()
        {
            // Creates the designer controls; the fields used by gridlayoutduzenle and the Load
            // handler are null until this runs.
            InitializeComponent();

            // Only UI-culture lookups made on this thread after this point see Turkish; controls
            // already built by InitializeComponent were created under the previous culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("tr");
        }

        private int seciliindexsatiri = 0;
        private int SiparisId = 0;
        private int IhracatId = 0;
        private int OdemeHareketId = 0;
        private ImageList ımageList1;
        private SplitContainer splitContainer2;
        private GroupBox groupBox1;
        private GridControl gridControlListe;
        private GridView gridViewliste;
        private GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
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
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem yenileToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem listeyiKaydetToolStripMenuItem;
        private ToolStripMenuItem kaydetPdfToolStripMenuItem;
        private ToolStripMenuItem listeyiYazdırToolStripMenuItem;
        private GridColumn gridColumn14;
        private GridColumn gridColumn1;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn11;
        private GridColumn gridColumn10;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private DevExpress.XtraNavBar.NavBarItem navBarItem2;
        private DevExpress.XtraNavBar.NavBarItem navBarItemSil;
        private DevExpress.XtraNavBar.NavBarItem navBarItemDuzenle;
        private DevExpress.XtraNavBar.NavBarItem navBarItemYeni;
        private GridColumn gridColumn9;
        private GridColumn gridColumn15;
        private PopupContainerControl popupContainerControl1;
        private GridControl gridControlOdemeler;
        private GridView gridViewodeme;
        private GridColumn gridColumn16;
        private GridColumn gridColumn19;
        private GridColumn gridColumn26;
        private GridColumn gridColumn18;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn gridColumn17;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private GridColumn gridColumn20;
        private LabelControl labelControl1;
        private DateEdit dateEditVade;
        private TextEdit textEditTutar;
        private LabelControl labelControl2;
        private SimpleButton simpleButtonPlanaEkle;
        private SimpleButton simpleButtonPlanSil;
        private SimpleButton simpleButtonOdemeGeldi;
        private SimpleButton simpleButtonodemeKaydet;
        private GridLookUpEdit gridLookUpEdit1;
        private GridView gridLookUpEdit1View;
        private ToolStripMenuItem ödemePlanıToolStripMenuItem;
        private SimpleButton simpleButtonPopupClose;
        private LabelControl labelControlSiparisNo;
        private GridColumn gridColumn21;
        private DevExpress.XtraNavBar.NavBarItem navBarItem1;
        private ToolStripMenuItem ödemeŞekliOnaylaBankaBilgisiToolStripMenuItem;
        private PopupContainerControl popupContainerControl2;
        private TextEdit textEditBanka;
        private TextEdit textEditOdemeSekli;
        private LabelControl labelControl7;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private TextEdit textEditBankaSwift;
        private TextEdit textEditBankaIban;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton1;
        private MemoEdit memoEditBankaDigerNotlar;
        private CheckEdit checkEditSevkEdilebilir;
        private CheckEdit checkEditUretilebilir;
        /// <summary>
        /// Resolved once, while the form is being constructed, by looking up the open form named
        /// FormMenu; if none is open the lookup yields null. Because it is stored, it keeps
        /// pointing at that instance even if the menu form is later closed.
        /// </summary>
        FormMenu frmana = (FormMenu)System.Windows.Forms.Application.OpenForms["FormMenu"];
        private System.ComponentModel.IContainer components = null;

        #region gridlayoutduzenle
        /// <summary>
        /// Persists the list grid when save is true and reloads it when false; both directions
        /// share the same options and registry path below.
        /// </summary>
        private void gridlayoutduzenle(bool save)
        {

            // Runs in both directions, before the save or restore. When the user has not chosen to
            // keep filters, a save under this setting therefore writes the layout with no active
            // filter.
            if (FormMenu.AktifKullanici.FormFiltreleriSakla == false)
            {
                gridViewliste.ActiveFilter.Clear();
            }
            // Reset gives a known baseline; every store flag is then switched on, so columns,
            // appearance, data settings and visual options are all written and read.
            DevExpress.Utils.OptionsLayoutGrid gridOptions = new DevExpress.Utils.OptionsLayoutGrid();
            gridOptions.Reset();
            gridOptions.Columns.StoreAllOptions = true;
            gridOptions.Columns.StoreAppearance = true;
            gridOptions.Columns.StoreLayout = true;
            gridOptions.StoreAllOptions = true;
            gridOptions.StoreAppearance = true;
            gridOptions.StoreDataSettings = true;
            gridOptions.StoreVisualOptions = true;
            // Lives under HKEY_CURRENT_USER, so each Windows user keeps a separate layout for this
            // grid.
            string registryPath = @"HKEY_CURRENT_USER\Software\EvroRel\OtomasyonSistemleri\GridReportLayout\OdemeTakibi";
            if (save)
            {
                // The grid layout is written first, then the form settings under the shared
                // EvroRel\OtomasyonSistemleri root.
                gridViewliste.SaveLayoutToRegistry(registryPath, gridOptions);
                Kutuphanem.Utilty.FormAyarlariniRegeditteSakla(@"EvroRel\OtomasyonSistemleri", this, true);
            }
            else
            {
                // Restore mirrors the save order: the grid layout from the same key, then the form
                // settings from the same root.
                gridViewliste.RestoreLayoutFromRegistry(registryPath, gridOptions);
                Kutuphanem.Utilty.FormAyarlariniRegedittenGetir(@"EvroRel\OtomasyonSistemleri", this, true);
            }
        }
        #endregion gridlayoutduzenle

        private void FormFirmaKrediKarti_Load(object sender, EventArgs e)
        {
            // listele runs before any layout restore, so the saved layout is applied to a grid
            // that has already been filled.
            listele();

            // When FormMenu.GridKolonlarınıYenidenAyarla is true, nothing is read from the
            // registry, and the grid keeps the layout it has after InitializeComponent and
            // listele.
            if (FormMenu.GridKolonlarınıYenidenAyarla == false)
            {
                gridlayoutduzenle(false);
            }
        }
    }

}

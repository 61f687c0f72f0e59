/*
 * Holds the control references for a DevExpress form with tabbed editors, grids, picture boxes,
 * file dialogs and context menus, plus its constructor and a helper that writes or reads the
 * form's stored settings. The constructor builds the controls through InitializeComponent first
 * and only then switches the UI culture of the current thread, so anything created inside that
 * call sees the culture that was in effect before. The gridlayoutduzenle helper picks one of two
 * Kutuphanem.Utilty calls from its flag, and both calls share the same path and arguments. Two
 * public fields let code outside the instance hand values to the form.
 */
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Kutuphanem;

namespace LanneDex.MalzemeYonetimi
{
    public partial class FormMalzemeYeni : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Public and writable so the code that creates the form can set it before showing it. It
        /// starts at 0, so a caller that never assigns it leaves the form holding 0 rather than an
        /// unset value.
        /// </summary>
        public int gelenid = 0;
        /// <summary>
        /// Public flag set from outside the instance. It defaults to false, so the form sees false
        /// unless the creating code sets it to true before use.
        /// </summary>
        public bool gelenkopya = false;

        /// <summary>
        /// Control references from here down to the container field are assigned in
        /// InitializeComponent, which the constructor calls first. Nothing else in this class
        /// creates them, so reading any of them before that call would give null.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonResim1FarkliKaydet;
        private System.Windows.Forms.Button buttonResim1Sil;
        private System.Windows.Forms.Button buttonResim1Yukle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.CheckEdit checkAktif;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditAdi;
        private DevExpress.XtraEditors.TextEdit textEditKodu;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEditKod5;
        private DevExpress.XtraEditors.TextEdit textEditKod4;
        private DevExpress.XtraEditors.TextEdit textEditKod3;
        private DevExpress.XtraEditors.TextEdit textEditKod2;
        private DevExpress.XtraEditors.TextEdit textEditKod1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonResim2FarkliKaydet;
        private System.Windows.Forms.Button buttonResim2Sil;
        private System.Windows.Forms.Button buttonResim2Yukle;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DevExpress.XtraEditors.MemoEdit memoEditAciklama1;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKapat;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKaydet;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.ComboBox comboBoxTuru;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        /// <summary>
        /// The form keeps one save dialog and two open dialogs as separate fields. Each open dialog
        /// keeps its own state, such as a last folder or filter, apart from the other.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog save_resim;
        private System.Windows.Forms.OpenFileDialog resimacfiledylg;
        private System.Windows.Forms.OpenFileDialog resimacfiledylg2;
        private DevExpress.XtraEditors.ButtonEdit buttonEditKategori;
        private DevExpress.XtraEditors.ButtonEdit buttonEditGrup;
        private DevExpress.XtraEditors.ButtonEdit buttonEditAltKategori;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.MemoEdit memoEditAciklama2;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        /// <summary>
        /// Fields with the same trailing digit, 1 to 4, across the unit text edits and the
        /// multiplier, volume, gross and net weight CurrencyBox fields form four parallel sets. A
        /// change to one set's controls usually needs the same change in the other three so the
        /// rows stay aligned.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditBirim1;
        private CurrencyBox.CurrencyBox currencyBoxCarpan1;
        private CurrencyBox.CurrencyBox currencyBoxHacim1;
        private CurrencyBox.CurrencyBox currencyBoxBrutAgirlik1;
        private CurrencyBox.CurrencyBox currencyBoxNetAgirlik1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private CurrencyBox.CurrencyBox currencyBoxBrutAgirlik4;
        private CurrencyBox.CurrencyBox currencyBoxBrutAgirlik3;
        private CurrencyBox.CurrencyBox currencyBoxBrutAgirlik2;
        private CurrencyBox.CurrencyBox currencyBoxNetAgirlik4;
        private CurrencyBox.CurrencyBox currencyBoxNetAgirlik3;
        private CurrencyBox.CurrencyBox currencyBoxNetAgirlik2;
        private CurrencyBox.CurrencyBox currencyBoxHacim4;
        private CurrencyBox.CurrencyBox currencyBoxHacim3;
        private CurrencyBox.CurrencyBox currencyBoxHacim2;
        private CurrencyBox.CurrencyBox currencyBoxCarpan4;
        private CurrencyBox.CurrencyBox currencyBoxCarpan3;
        private CurrencyBox.CurrencyBox currencyBoxCarpan2;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit textEditBirim4;
        private DevExpress.XtraEditors.TextEdit textEditBirim3;
        private DevExpress.XtraEditors.TextEdit textEditBirim2;
        private System.Windows.Forms.Panel panel1;
        private CurrencyBox.CurrencyBox currencyBoxKdvAlis;
        private CurrencyBox.CurrencyBox currencyBoxKdv;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private CurrencyBox.CurrencyBox currencyBoxStokDurmagun;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.ButtonEdit buttonEditSatisOdemeKodu;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        /// <summary>
        /// The prices, features and barcode areas each pair a GridControl with its own GridView
        /// field. The repository items declared nearby are the in-cell editors those views can use,
        /// such as calc, date, combo, check and image editors.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlFiyatlar;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFiyatlar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnbrmbiyat;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private System.Windows.Forms.NumericUpDown numericUpDownRestauranButon;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.CheckEdit checkEditButonUrunisim;
        private DevExpress.XtraEditors.CheckEdit checkEditButonResimGoster;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraGrid.GridControl gridControlOzellikler;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOzellik;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        /// <summary>
        /// The identifier starts with a dotless i and is used as written. Any code that refers to
        /// this field has to match that exact character.
        /// </summary>
        private System.Windows.Forms.ImageList ımageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripYeniNumara;
        private System.Windows.Forms.ToolStripMenuItem yeniNumaraVerToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripOzellik;
        private System.Windows.Forms.ToolStripMenuItem diğerMalzemelereÖzellikleriKopyalaToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFiyat;
        private System.Windows.Forms.ToolStripMenuItem satırSilToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem silToolStripMenuItem;
        private DevExpress.XtraBars.FormAssistant formAssistant1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxFiyatDoviz;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraGrid.GridControl gridControlBarkod;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBarkod;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colKategorikodu;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxbirimsira;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripBarkod;
        private System.Windows.Forms.ToolStripMenuItem barkodSilToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.CheckEdit checkEditMarketTartiliUrun;
        private DevExpress.XtraEditors.CheckEdit checkEditMarketYaziGoster;
        private DevExpress.XtraEditors.CheckEdit checkEditMarketResimGoster;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private System.Windows.Forms.NumericUpDown numericUpDownMarketButonno;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.CheckEdit checkEditTeknikservistakibi;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditMalzemeUstSinif;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.CheckEdit checkEditTevfikatVar;
        private CurrencyBox.CurrencyBox currencyBoxTevfikatSatisPayda;
        private CurrencyBox.CurrencyBox currencyBoxTevfikatAlisPayda;
        private CurrencyBox.CurrencyBox currencyBoxTevfikatSatisPay;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private CurrencyBox.CurrencyBox currencyBoxTevfikatAlisPay;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.TextEdit textEditUretimAmbalajKg;
        /// <summary>
        /// Container for components that are not controls. It starts as null and only holds
        /// something once it is assigned.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Needs no arguments. Values for the public fields are therefore assigned after
        /// construction, not passed in here.
        /// </summary>
        public FormMalzemeYeni()
        {
            // Must run before anything touches the control fields, because it is the only place in
            // this class where they are assigned.
            InitializeComponent();
            // Setting CurrentUICulture on the running thread changes resource lookups for all
            // later code on that thread, not only for this form, and the change stays after the
            // form closes. Because it runs after InitializeComponent, resources loaded while the
            // controls were being built still used the previous UI culture. Only code that runs
            // after this line, such as later dialogs, messages or editor strings, picks up the
            // Turkish culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("tr");
        }

        /// <summary>
        /// Picks between storing and restoring the form's settings with one flag. For example,
        /// gridlayoutduzenle(true) takes the first branch and gridlayoutduzenle(false) takes the
        /// second. Both branches pass this form instance, so the helper works on this form's
        /// current controls.
        /// </summary>
        private void gridlayoutduzenle(bool save)
        {
            // True goes to the save helper and false to the read helper. There is no third case,
            // so every call does exactly one of the two.
            if (save)
            {
                // The path string, the form instance and the trailing true match the arguments of
                // the read call below. Keeping them the same means settings are written to the
                // same place they are later read from. If the path or flag here changed while the
                // other branch stayed the same, stored settings would no longer be found when read
                // back.
                Kutuphanem.Utilty.FormAyarlariniRegeditteSakla("EvroRel\\ErpEntity", this, true);

            }
            else
            {
                // Uses the same path and flag as the save branch, so it reads what that branch
                // wrote. Calling this after InitializeComponent matters because it works on this
                // form's existing controls.
                Kutuphanem.Utilty.FormAyarlariniRegedittenGetir("EvroRel\\ErpEntity", this, true);

            }


        }


    }
}

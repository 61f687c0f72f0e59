/*
 * Declares the state of a DevExpress XtraForm as one part of a partial class: four public fields
 * that code creating the form can assign, two DataTables, a list of
 * UretimSiparisiIstenilenEvraklar items, five decimal values, a saved grid row handle, and
 * references to the grids, editors, popups, buttons and menu items of its layout. Because the
 * class is partial, members declared in its other parts share these fields directly. The
 * constructor's only statement calls InitializeComponent. Until something assigns them, reference
 * fields hold null, numbers hold zero and flags hold false.
 */
namespace LanneDex.Uretim
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using SeltaNo;
    
    public partial class FormUretimSiparisi : XtraForm
    {
        // Fields
        public int gelenid;
        /// <summary>
        /// Together with gelenid above, these public fields are the only members here that outside
        /// code can set. Assignments after new, including object initializer syntax, run only after
        /// the constructor and therefore InitializeComponent have returned. Code running inside
        /// InitializeComponent sees gelenid as 0 and all three flags as false.
        /// </summary>
        public bool gelenkopya;
        public bool geleninceleme;
        public bool gelenteklif;
        /// <summary>
        /// Both tables start as null. A DataTable exists only after some code constructs or loads
        /// one, so reading Rows or Columns before that throws NullReferenceException.
        /// </summary>
        private DataTable tablo;
        private DataTable tablodetay;
        /// <summary>
        /// Starts as null, not as an empty list, so calling Add or Count on it throws until a List
        /// is assigned.
        /// </summary>
        private List<UretimSiparisiIstenilenEvraklar> Evraklistesi;
        /// <summary>
        /// These five decimals start at 0m. Decimal division by zero throws DivideByZeroException
        /// instead of yielding infinity. Any ratio formed from them, for example 12.5 divided by a
        /// zero aracm3, therefore fails unless the divisor is checked first.
        /// </summary>
        private decimal toplamm3;
        private decimal aracm3;
        private decimal arackg;
        private decimal toplamkg;
        private decimal doluluk;
        /// <summary>
        /// Defaults to 0, which in a DevExpress GridView is the handle of the first data row.
        /// Invalid and new-item handles are negative, so 0 on its own does not mean that no row was
        /// recorded.
        /// </summary>
        private int duzenlenengirdrowhandle;
        private GridControl gridControlListe;
        /// <summary>
        /// Row handles, such as the one saved above, belong to a GridView. They change when that
        /// view is sorted, filtered or grouped, while indices into the underlying data source do
        /// not.
        /// </summary>
        private GridView gridViewliste;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn5;
        private GridColumn gridColumn8;
        private GridColumn gridColumn4;
        private GridColumn gridColumn10;
        private ProgressBarControl progressBarControlAracDoluluk;
        /// <summary>
        /// Repository items are editor settings that grid columns use for in-place editing. A
        /// single item can be assigned to several columns, and each cell's editor is built from it
        /// when editing starts.
        /// </summary>
        private RepositoryItemComboBox repositoryItemComboBoxDoviz;
        private PanelControl panelControl1;
        private SimpleButton simpleButtonKaydet;
        private MemoEdit memoEditAciklama;
        private TextEdit textEditGenelTutari;
        private TextEdit textEditKdvTutari;
        private TextEdit textEditNetTutar;
        private LabelControl labelControl9;
        private LabelControl labelControl8;
        private LabelControl labelControl7;
        private GroupControl groupControl4;
        private SplitContainerControl splitContainerControl1;
        private SplitContainerControl splitContainerControl3;
        private GroupControl groupControl1;
        private DateEdit dateTimePickerTarih;
        private TextEdit textEditFisEk;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private SplitContainerControl splitContainerControl4;
        private GroupControl groupControl2;
        private GridLookUpEdit gridLookUpEditCariKodu;
        private GridView gridLookUpEdit1View;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private LookUpEdit lookUpEditPlasiyer;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private SplitContainerControl splitContainerControl5;
        private SplitContainerControl splitContainerControl2;
        private GroupControl groupControl3;
        private ComboBoxEdit comboBoxEditOncelikTuru;
        private DateEdit dateEditTemrinTarihi;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private GridColumn gridColumn17;
        private GridColumn gridColumn3;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        private GroupControl groupControl5;
        private TextEdit textEditDovizliGenelTutar;
        private TextEdit textEditDovizliKdvTutar;
        private TextEdit textEditDovizliNetTutar;
        private LabelControl labelControl13;
        private LabelControl labelControl12;
        private LabelControl labelControl11;
        private GridColumn gridColumn6;
        private RepositoryItemComboBox repositoryItemComboBoxBirim;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private GridColumn gridColumn7;
        private LabelControl labelControl14;
        private GridColumn gridColumn9;
        private GridColumn gridColumn11;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn32;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        private GridColumn gridColumn28;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        private GridColumn gridColumn31;
        private LabelControl labelControl15;
        private SimpleButton simpleButtonPopupKaydet;
        private TextEdit textEditKontrolMadde1;
        private SimpleButton simpleButtonKapat;
        private LabelControl labelControl22;
        private LabelControl labelControl21;
        private LabelControl labelControl20;
        private LabelControl labelControl19;
        private LabelControl labelControl18;
        private LabelControl labelControl17;
        private LabelControl labelControl16;
        private TextEdit textEditKontrolMadde8;
        private TextEdit textEditKontrolMadde7;
        private TextEdit textEditKontrolMadde6;
        private TextEdit textEditKontrolMadde5;
        private TextEdit textEditKontrolMadde4;
        private TextEdit textEditKontrolMadde3;
        private TextEdit textEditKontrolMadde2;
        private LabelControl labelControl23;
        /// <summary>
        /// FormAssistant is the only type declared here that comes from the DevExpress.XtraBars
        /// namespace, so that using directive is needed for this field to compile.
        /// </summary>
        private FormAssistant formAssistant1;
        private PopupContainerControl popupContainerControl1;
        /// <summary>
        /// ContextMenuStrip and ToolStripMenuItem are standard Windows Forms types from
        /// System.Windows.Forms, used here alongside the DevExpress controls.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem silToolStripMenuItem;
        private ToolStripMenuItem kontrolMaddeleriniTamamınaKopyalaToolStripMenuItem;
        private SimpleButton simpleButtonExcel;
        private SimpleButton simpleButtonYazdir;
        /// <summary>
        /// A RepositoryItemGridLookUpEdit shows its dropdown rows through a GridView, which is the
        /// type of the view field declared after it.
        /// </summary>
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditMalzeme;
        private GridView repositoryItemGridLookUpEdit1View;
        private GridColumn gridColumn33;
        private GridColumn gridColumn34;
        private GridColumn gridColumn35;
        private GridColumn gridColumn36;
        private GridColumn gridColumn37;
        private GridColumn gridColumn38;
        private LabelControl labelControl27;
        private LabelControl labelControl26;
        private LabelControl labelControl25;
        private LabelControl labelControl24;
        private TextEdit textEditKontrolMadde12;
        private TextEdit textEditKontrolMadde11;
        private TextEdit textEditKontrolMadde10;
        private TextEdit textEditKontrolMadde9;
        private ComboBoxEdit comboBoxEditUretimDurumu;
        private LabelControl labelControl28;
        private GridColumn gridColumn39;
        private GridLookUpEdit gridLookUpEditAraclar;
        private GridView gridView1;
        private GridColumn gridColumn40;
        private GridColumn gridColumn41;
        private LabelControl labelControl29;
        private PictureEdit pictureEdit1;
        private GridColumn gridColumn42;
        private GridColumn gridColumn43;
        private GridColumn gridColumn44;
        private GridColumn gridColumn45;
        private GridColumn gridColumn46;
        private LabelControl labelControlHacim;
        private LabelControl labelControlAgirlik;
        private GridColumn gridColumn47;
        private TextEdit textEditFisNo;
        private GridColumn gridColumn48;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditMalzemeKodu;
        private GridView gridView2;
        private GridColumn gridColumn49;
        private ComboBoxEdit comboBoxEditOzelKod;
        private LabelControl labelControl30;
        private TextEdit textEditUlkeKodu;
        private LabelControl labelControl31;
        private GridColumn gridColumn50;
        private GridColumn gridColumn51;
        private PopupContainerControl popupContainerControlTasima;
        private SimpleButton simpleButtonTasimaTamam;
        private GroupControl groupControl6;
        private ComboBoxEdit comboBoxEditTasimaTipi;
        private DateEdit dateEditIstenilenTeslimTarihi;
        private ComboBoxEdit comboBoxEditTeslimSekli;
        private LabelControl labelControl33;
        private LabelControl labelControl34;
        private LabelControl labelControl35;
        private SimpleButton simpleButtonTeslimTasima;
        private ComboBoxEdit comboBoxEditOdemeSekli;
        private LabelControl labelControl10;
        private LabelControl labelControl32;
        /// <summary>
        /// Unless its properties are changed, a Windows Forms NumericUpDown has Minimum 0, Maximum
        /// 100 and no decimal places, and its Value is a decimal. Setting Value outside
        /// Minimum..Maximum in code throws ArgumentOutOfRangeException, while typed input is
        /// clamped to the range.
        /// </summary>
        private NumericUpDown numericUpDownOdemeGunu;
        private ComboBoxEdit comboBoxEditTeslimEdilecekGumruk;
        private LabelControl labelControl36;
        private PopupContainerControl popupContainerControlIstenilenEvraklar;
        private SimpleButton simpleButtonEvrakEkle;
        private SimpleButton simpleButtonEvraksil;
        private GridControl gridControlIstenilenEvraklar;
        private GridView gridViewIstenilenEvraklar;
        private GridColumn gridColumn52;
        private GridColumn gridColumn53;
        private GridColumn gridColumn54;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn gridColumn55;
        private GridColumn gridColumn56;
        private GridColumn gridColumn57;
        private RepositoryItemComboBox repositoryItemComboBox2;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit2;
        private RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private GridView gridView4;
        private GridColumn gridColumn58;
        private GridColumn gridColumn59;
        private GridColumn gridColumn60;
        private GridColumn gridColumn61;
        /// <summary>
        /// The same NumericUpDown defaults apply here and to numericUpDownOncelikSira. A value such
        /// as 150 assigned in code throws unless Maximum has been raised first.
        /// </summary>
        private NumericUpDown numericUpDownEvrakSayisi;
        private CheckEdit checkEditEvrakOrjinal;
        private SimpleButton simpleButtonIstenilenEvraklar;
        private LabelControl labelControl37;
        private LabelControl labelControl38;
        private LabelControl labelControl39;
        private ComboBoxEdit comboBoxEditEvrakTuru;
        private SimpleButton simpleButtonIstenilenEvrakac;
        /// <summary>
        /// memoEditOdemeSekli and comboBoxEditOdemeSekli are separate fields of different types, a
        /// multi-line MemoEdit and a ComboBoxEdit.
        /// </summary>
        private MemoEdit memoEditOdemeSekli;
        private LabelControl labelControl40;
        private SimpleButton simpleButtonYeniCari;
        private PopupContainerControl popupContainerControlYeniCari;
        private TextEdit textEditYeniCariUlke;
        private TextEdit textEditYeniCariAdi;
        private LabelControl labelControl43;
        private LabelControl labelControl42;
        private LabelControl labelControl41;
        private SimpleButton simpleButtonCariTamam;
        private CheckEdit checkEditYeniCari;
        private LabelControl labelControl44;
        private SimpleButton simpleButtonPackingList;
        /// <summary>
        /// Declared as MemoEdit despite its textEdit prefix, so this editor is multi-line and its
        /// text can contain line breaks.
        /// </summary>
        private MemoEdit textEditYeniCariAdres;
        private TextEdit textEditvergino;
        private TextEdit textEditPostakodu;
        private LabelControl labelControl46;
        private LabelControl labelControl45;
        private TextEdit textEdittelno;
        private LabelControl labelControl47;
        /// <summary>
        /// C# names are case-sensitive, so this field can only be referenced as
        /// COMBOEditTeslimEdilecekYer, with its upper-case prefix.
        /// </summary>
        private ComboBoxEdit COMBOEditTeslimEdilecekYer;
        private TextEdit textEditGenelİndirimTutari;
        private LabelControl labelControl49;
        private NumericUpDown numericUpDownOncelikSira;
        private LabelControl labelControl50;
        private LabelControl labelControl51;
        private LabelControl labelControl52;
        private TextEdit textEditBankaSwift;
        private TextEdit textEditBankaIban;
        private TextEdit textEditBankaAdres;
        private SimpleButton simpleButtonBankaOk;
        private ComboBoxEdit comboBoxEditBanka;
        private LabelControl labelControl53;
        private LabelControl labelControl54;
        private TextEdit textEditBankaHesap;
        private SimpleButton simpleButtonBanka;
        private PopupContainerControl popupContainerControlBanka;
        private GroupControl groupControl7;
        private CheckEdit checkEditSevkCariHesapAyni;
        private MemoEdit memoEditSevkAdres;
        private LabelControl labelControl55;
        private TextEdit textEditSevkTelnr;
        private LabelControl labelControl56;
        private TextEdit textEditSevkVergino;
        private LabelControl labelControl57;
        private LabelControl labelControl60;
        private TextEdit textEditSevkCariAdi;
        private TextEdit textEditSevkUlke;
        private LabelControl labelControl59;
        private TextEdit textEditNavlunTutar;
        private LabelControl labelControl58;
        private TextEdit textEditSigorta;
        private LabelControl labelControl61;
        private GridColumn gridColumn63;
        private GridColumn gridColumn62;
        private GridColumn gridColumn64;
        /// <summary>
        /// Explicitly null. It stays null unless an assignment creates a container, so any code
        /// that disposes it must handle the null case.
        /// </summary>
        private IContainer components = null;
        public FormUretimSiparisi()
        {
            // This call finishes before the constructor returns, so whatever it does has already
            // happened by the time a caller holds a reference to the form.
            InitializeComponent();
        }
    }
}

/*
 * A WinForms user control that holds a DevExpress grid with combo, memo, button and lookup
 * editors, plus a popup with an expense lookup, an amount box, a currency label and buttons.
 * InitializeComponent builds all of these controls. The three public Id fields start at 0. The
 * only logic here is gridlayoutduzenle, which saves the grid's full layout to a fixed per-user
 * registry key or restores it from there.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using System;
using System.Data.Entity;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Hugin.POS.CompactPrinter.FP300;

namespace LanneDex.DisTicaret.Yeni
{
    public partial class UserControlNakliyeGiderleri : UserControl
    {
        /// <summary>
        /// Public and zero by default, like the other two Id fields below it.
        /// </summary>
        public int GelenSiparisId = 0;
        public int GelenTeklifId = 0;
        public int GelenIhracatFisFaturaId = 0;

        //ilk seçilen indexsatırını ve kalan tutarları tutar
        int seciliindexsatiri;
        decimal MasrafKalanTutar = 0;

        private DevExpress.XtraGrid.GridControl gridControlNakliyeGiderleri;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewNakliyeGiderleri;
        private GridColumn gridColumn52;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn1;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private RepositoryItemComboBox repositoryItemComboBox2;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit2;
        private RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private GridColumn gridColumn58;
        private GridColumn gridColumn59;
        private GridColumn gridColumn60;
        private GridColumn gridColumn61;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private PopupContainerControl popupContainerControl1;
        private TextEdit textEditMasrafTutari;
        private LabelControl labelControl22;
        private LabelControl labelControl28;
        private GridLookUpEdit gridLookUpEditMasraflar;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private SimpleButton simpleButtonMasrafEsle;
        private GridColumn gridColumn12;
        private SimpleButton simpleButtonBağla;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButtonkapat;
        private LabelControl labelControlDovizturu;
        private System.ComponentModel.IContainer components = null;

        public UserControlNakliyeGiderleri()
        {
            // Must run first, because it creates the grid and popup controls that every other
            // member works on.
            InitializeComponent();
        }
        /// <summary>
        /// The body is empty, so loading the control does not restore the saved layout;
        /// gridlayoutduzenle(false) has to be called for that.
        /// </summary>
        private void UserControlNakliyeGiderleri_Load(object sender, EventArgs e)
        {

        }

        #region GRİD LAYOUT
        /// <summary>
        /// Pass true to write the layout and false to read it back; both paths use the same option
        /// set, so a restore brings back everything a save stored.
        /// </summary>
        private void gridlayoutduzenle(bool save)
        {
            // Runs before both save and restore. When the current user's setting is false, a save
            // stores no filter and a restore starts from an empty one.
            if (FormMenu.AktifKullanici.FormFiltreleriSakla == false)
            {
                gridViewNakliyeGiderleri.ActiveFilter.Clear();
            }
            OptionsLayoutGrid fullLayout = new OptionsLayoutGrid();

            // Returns the options to their defaults before every Store flag is switched on, so
            // appearance, data settings and visual options are all kept.
            fullLayout.Reset();
            fullLayout.Columns.StoreAllOptions = true;
            fullLayout.Columns.StoreAppearance = true;
            fullLayout.Columns.StoreLayout = true;
            fullLayout.StoreAllOptions = true;
            fullLayout.StoreAppearance = true;
            fullLayout.StoreDataSettings = true;
            fullLayout.StoreVisualOptions = true;
            // A fixed key under HKEY_CURRENT_USER, so each Windows user gets one layout that every
            // instance of this control shares.
            string layoutkey = @"HKEY_CURRENT_USER\Software\EvroRel\OtomasyonSistemleri\GridReportLayout\UserContNakliyeGiderleri2";
            if (save) gridViewNakliyeGiderleri.SaveLayoutToRegistry(layoutkey, fullLayout);
            else gridViewNakliyeGiderleri.RestoreLayoutFromRegistry(layoutkey, fullLayout);
        }
        #endregion
    }
}

using Color = System.Drawing.Color;
using CurrencyBox;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPrinting;
using Microsoft.VisualBasic;
using SellaRix;
using SeltaNo;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows.Forms;
using System;
namespace LanneDex.DisTicaret
{
    // Plain designer: the screen's controls in a plain layout (Tasarim.Yerlestir) with their handlers wired by name.
    public partial class FormUretimIsEmirleri
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            splitContainer3 = new System.Windows.Forms.SplitContainer();
            navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            navBarGroupDiger = new DevExpress.XtraNavBar.NavBarGroup();
            navBarItemExcel = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemPdfKaydet = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemYazdir = new DevExpress.XtraNavBar.NavBarItem();
            navBarItem6 = new DevExpress.XtraNavBar.NavBarItem();
            ımageList1 = new System.Windows.Forms.ImageList();
            groupBox2 = new System.Windows.Forms.GroupBox();
            checkBoxAktif = new System.Windows.Forms.CheckBox();
            checkBoxPasif = new System.Windows.Forms.CheckBox();
            repositoryItemComboBox1 = new RepositoryItemComboBox();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            yenileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            listeyiKaydetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            kaydetPdfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            listeyiYazdırToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            groupBox1 = new System.Windows.Forms.GroupBox();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            gridControlUretimSiparisleri = new DevExpress.XtraGrid.GridControl();
            gridViewSiparisler = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            repositoryItemLookUpEditMalzeme = new RepositoryItemLookUpEdit();
            gridColumn17 = new GridColumn();
            gridColumn3 = new GridColumn();
            repositoryItemComboBoxBirim = new RepositoryItemComboBox();
            repositoryItemComboBoxDoviz = new RepositoryItemComboBox();
            gridColumn10 = new GridColumn();
            repositoryItemMemoExEdit1 = new RepositoryItemMemoExEdit();
            gridColumn7 = new GridColumn();
            repositoryItemMemoEdit1 = new RepositoryItemMemoEdit();
            gridControlLotlar = new DevExpress.XtraGrid.GridControl();
            gridViewLotlar = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn12 = new GridColumn();
            gridColumn13 = new GridColumn();
            gridColumn14 = new GridColumn();
            gridColumn15 = new GridColumn();
            gridColumn16 = new GridColumn();
            gridColumn22 = new GridColumn();
            gridColumn23 = new GridColumn();
            gridColumn24 = new GridColumn();
            gridColumn25 = new GridColumn();
            gridColumn26 = new GridColumn();
            gridColumn27 = new GridColumn();
            gridColumn28 = new GridColumn();
            gridColumn29 = new GridColumn();
            gridColumn30 = new GridColumn();
            repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            gridColumnStok = new GridColumn();
            gridColumn31 = new GridColumn();
            gridColumn32 = new GridColumn();
            gridColumn33 = new GridColumn();
            gridColumn34 = new GridColumn();
            gridColumn35 = new GridColumn();
            gridColumn37 = new GridColumn();
            gridColumn38 = new GridColumn();
            gridColumn39 = new GridColumn();
            gridColumn40 = new GridColumn();
            gridColumn36 = new GridColumn();
            gridColumn42 = new GridColumn();
            gridColumn41 = new GridColumn();
            navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            navBarItemKapandi = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemKapatmaGerial = new DevExpress.XtraNavBar.NavBarItem();
            checkEditKapannlariGizle = new DevExpress.XtraEditors.CheckEdit();
            kapandıToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            kapatmaGeriAlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            detaylarıYazdırToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            gridColumn4 = new GridColumn();
            gridColumn5 = new GridColumn();
            gridColumn6 = new GridColumn();
            hammaddeAnaliziYapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            reçeteBağlaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            navBarItemHmmAnaliz = new DevExpress.XtraNavBar.NavBarItem();
            popupContainerControlRecete = new DevExpress.XtraEditors.PopupContainerControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            gridLookUpEditReceteBagli = new DevExpress.XtraEditors.GridLookUpEdit();
            gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonReceteKaydet = new DevExpress.XtraEditors.SimpleButton();
            popupContainerControlGerekliMalzemeler = new DevExpress.XtraEditors.PopupContainerControl();
            gridControlTedarikStogu = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn8 = new GridColumn();
            gridColumn9 = new GridColumn();
            gridColumn11 = new GridColumn();
            gridColumn18 = new GridColumn();
            repositoryItemCheckEdit2 = new RepositoryItemCheckEdit();
            label1 = new System.Windows.Forms.Label();
            gridColumn19 = new GridColumn();
            gridColumn20 = new GridColumn();
            simpleButtonKapat = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonYazdir = new DevExpress.XtraEditors.SimpleButton();
            Load += FormUretimSiparisEmirHareketleri_Load;
            checkEditKapannlariGizle.CheckedChanged += checkEditKapannlariGizle_CheckedChanged;
            yenileToolStripMenuItem.Click += yenileToolStripMenuItem_Click;
            kapandıToolStripMenuItem.Click += kapandıToolStripMenuItem_Click;
            kapatmaGeriAlToolStripMenuItem.Click += kapatmaGeriAlToolStripMenuItem_Click;
            navBarItemKapandi.LinkClicked += navBarItemKapandi_LinkClicked;
            navBarItemKapatmaGerial.LinkClicked += navBarItemKapatmaGerial_LinkClicked;
            navBarItemExcel.LinkClicked += navBarItemExcel_LinkClicked;
            navBarItemPdfKaydet.LinkClicked += navBarItemPdfKaydet_LinkClicked;
            navBarItemYazdir.LinkClicked += navBarItemYazdir_LinkClicked;
            listeyiKaydetToolStripMenuItem.Click += listeyiKaydetToolStripMenuItem_Click;
            kaydetPdfToolStripMenuItem.Click += kaydetPdfToolStripMenuItem_Click;
            listeyiYazdırToolStripMenuItem.Click += listeyiYazdırToolStripMenuItem_Click;
            detaylarıYazdırToolStripMenuItem.Click += detaylarıYazdırToolStripMenuItem_Click;
            gridViewSiparisler.FocusedRowChanged += gridViewSiparisler_FocusedRowChanged;
            navBarItemHmmAnaliz.LinkClicked += navBarItemHmmAnaliz_LinkClicked;
            hammaddeAnaliziYapToolStripMenuItem.Click += hammaddeAnaliziYapToolStripMenuItem_Click;
            reçeteBağlaToolStripMenuItem.Click += reçeteBağlaToolStripMenuItem_Click;
            Text = "FormUretimIsEmirleri";
            ClientSize = new System.Drawing.Size(1000, 600);
            Tasarim.Yerlestir(this);
        }

        /// <summary>Fills the recipe picker with the company's active recipes that produce the given item code.</summary>
        private void receteleridoldur(string malzemeKodu)
        {
            using (var db = new OtomasyonSistemleriEntities())
            {
                gridLookUpEditReceteBagli.Properties.DataSource = (from r in db.UretimReceteleri
                                                                   join m in db.Malzemeler on r.MalzemeId equals m.MalzemeId
                                                                   where m.Kodu == malzemeKodu && r.SirketKodu == FormMenu.SirketNo && r.Aktif == true
                                                                   select new { r.ReceteId, r.No, r.Aciklama, r.Miktar, r.Brm }).ToList();
                gridLookUpEditReceteBagli.Properties.ValueMember = "ReceteId";
                gridLookUpEditReceteBagli.Properties.DisplayMember = "No";
            }
        }
    }
}

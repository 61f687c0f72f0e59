using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;

namespace LanneDex.MalzemeYonetimi
{
    // Plain designer: item list with the class tree, the status filter, the picker button, its menu and nav items.
    public partial class FormMalzemeler
    {
        private System.ComponentModel.IContainer components = null;
        private SplitContainerControl splitContainerControl1;
        private TreeList treeListSinifAgaci;
        private GridControl gridControlListe;
        private GridView gridViewliste;
        private GridColumn gridColumnstok;
        private ComboBoxEdit comboBoxEditDurumu;
        private SimpleButton buttonSecveKapat;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem yeniToolStripMenuItem, düzenleToolStripMenuItem, silToolStripMenuItem, kopyalaToolStripMenuItem, yenileToolStripMenuItem,
            hareketlerToolStripMenuItem, etiketYazdırmaToolStripMenuItem, hızlıEtiketVeBarkodYazdırmaToolStripMenuItem, malzemeDurumuToolStripMenuItem,
            ambarParametreleriToolStripMenuItem, malzemeSınıfAğacınıGösterGizleToolStripMenuItem, listeyiKaydetToolStripMenuItem, kaydetPdfToolStripMenuItem,
            listeyiYazdırToolStripMenuItem, rehberDüzeniSıfırlaToolStripMenuItem;
        private NavBarControl navBarControl1;
        private NavBarItem navBarItemYeni, navBarItemDuzenle, navBarItemSil, navBarItemExcel, navBarItemPdfKaydet, navBarItemYazdir, navBarItemdurumu, navBarItemDisProgramImport;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            splitContainerControl1 = new SplitContainerControl();
            treeListSinifAgaci = new TreeList();
            gridControlListe = new GridControl();
            gridViewliste = new GridView();
            gridColumnstok = new GridColumn { FieldName = "Bakiye", Caption = "Stok", Visible = true };
            comboBoxEditDurumu = new ComboBoxEdit();
            comboBoxEditDurumu.Properties.Items.AddRange(new object[] { "Tümü", "Aktif", "Pasif" });
            comboBoxEditDurumu.SelectedIndex = 1;
            buttonSecveKapat = new SimpleButton { Text = "Seç ve Kapat", Visible = false };
            contextMenuStrip1 = new ContextMenuStrip(components);
            yeniToolStripMenuItem = new ToolStripMenuItem("Yeni"); düzenleToolStripMenuItem = new ToolStripMenuItem("Düzenle"); silToolStripMenuItem = new ToolStripMenuItem("Sil");
            kopyalaToolStripMenuItem = new ToolStripMenuItem("Kopyala"); yenileToolStripMenuItem = new ToolStripMenuItem("Yenile"); hareketlerToolStripMenuItem = new ToolStripMenuItem("Hareketler");
            etiketYazdırmaToolStripMenuItem = new ToolStripMenuItem("Etiket Yazdırma"); hızlıEtiketVeBarkodYazdırmaToolStripMenuItem = new ToolStripMenuItem("Hızlı Etiket Ve Barkod Yazdırma");
            malzemeDurumuToolStripMenuItem = new ToolStripMenuItem("Malzeme Durumu"); ambarParametreleriToolStripMenuItem = new ToolStripMenuItem("Ambar Parametreleri");
            malzemeSınıfAğacınıGösterGizleToolStripMenuItem = new ToolStripMenuItem("Malzeme Sınıf Ağacını Göster/Gizle"); listeyiKaydetToolStripMenuItem = new ToolStripMenuItem("Kaydet Excel");
            kaydetPdfToolStripMenuItem = new ToolStripMenuItem("Kaydet Pdf"); listeyiYazdırToolStripMenuItem = new ToolStripMenuItem("Liste Yazdır");
            rehberDüzeniSıfırlaToolStripMenuItem = new ToolStripMenuItem("Rehber Düzeni Sıfırla");
            navBarControl1 = new NavBarControl();
            navBarItemYeni = new NavBarItem("Yeni"); navBarItemDuzenle = new NavBarItem("Düzenle"); navBarItemSil = new NavBarItem("Sil"); navBarItemExcel = new NavBarItem("Excel");
            navBarItemPdfKaydet = new NavBarItem("Pdf Kaydet"); navBarItemYazdir = new NavBarItem("Yazdır"); navBarItemdurumu = new NavBarItem("Malzeme Durumu");
            navBarItemDisProgramImport = new NavBarItem("Dış Programdan Al");

            FormClosing += FormCariler_FormClosing;
            Load += FormCariler_Load;
            navBarItemYeni.LinkClicked += navBarItemYeni_LinkClicked; navBarItemDuzenle.LinkClicked += navBarItemDuzenle_LinkClicked; navBarItemSil.LinkClicked += navBarItemSil_LinkClicked;
            navBarItemExcel.LinkClicked += navBarItemExcel_LinkClicked; navBarItemPdfKaydet.LinkClicked += navBarItemPdfKaydet_LinkClicked; navBarItemYazdir.LinkClicked += navBarItemYazdir_LinkClicked;
            navBarItemdurumu.LinkClicked += navBarItemdurumu_LinkClicked; navBarItemDisProgramImport.LinkClicked += navBarItemDisProgramImport_LinkClicked;
            yeniToolStripMenuItem.Click += yeniToolStripMenuItem_Click; düzenleToolStripMenuItem.Click += düzenleToolStripMenuItem_Click; silToolStripMenuItem.Click += silToolStripMenuItem_Click;
            kopyalaToolStripMenuItem.Click += kopyalaToolStripMenuItem_Click; yenileToolStripMenuItem.Click += yenileToolStripMenuItem_Click; hareketlerToolStripMenuItem.Click += hareketlerToolStripMenuItem_Click;
            etiketYazdırmaToolStripMenuItem.Click += etiketYazdırmaToolStripMenuItem_Click; hızlıEtiketVeBarkodYazdırmaToolStripMenuItem.Click += hızlıEtiketVeBarkodYazdırmaToolStripMenuItem_Click;
            malzemeDurumuToolStripMenuItem.Click += malzemeDurumuToolStripMenuItem_Click; ambarParametreleriToolStripMenuItem.Click += ambarParametreleriToolStripMenuItem_Click;
            malzemeSınıfAğacınıGösterGizleToolStripMenuItem.Click += malzemeSınıfAğacınıGösterGizleToolStripMenuItem_Click; listeyiKaydetToolStripMenuItem.Click += listeyiKaydetToolStripMenuItem_Click;
            kaydetPdfToolStripMenuItem.Click += kaydetPdfToolStripMenuItem_Click; listeyiYazdırToolStripMenuItem.Click += listeyiYazdırToolStripMenuItem_Click;
            rehberDüzeniSıfırlaToolStripMenuItem.Click += rehberDüzeniSıfırlaToolStripMenuItem_Click;
            gridViewliste.RowStyle += gridViewliste_RowStyle; gridViewliste.KeyDown += gridViewliste_KeyDown; gridViewliste.DoubleClick += gridViewliste_DoubleClick; gridViewliste.MouseUp += gridViewliste_MouseUp;
            gridControlListe.Click += gridControlListe_Click;
            buttonSecveKapat.Click += buttonSecveKapat_Click;
            comboBoxEditDurumu.SelectedIndexChanged += comboBoxEditDurumu_SelectedIndexChanged;
            treeListSinifAgaci.FocusedNodeChanged += treeListSinifAgaci_FocusedNodeChanged;
            treeListSinifAgaci.Columns.AddField("Sınıf");
            treeListSinifAgaci.Dock = DockStyle.Left;
            treeListSinifAgaci.Width = 220;
            Controls.Add(treeListSinifAgaci);
            Name = "FormMalzemeler";
            Text = "Malzemeler";
            ClientSize = new System.Drawing.Size(1100, 650);
            Tasarim.Yerlestir(this);
        }
    }
}

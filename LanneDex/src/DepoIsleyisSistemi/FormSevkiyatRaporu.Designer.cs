using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

namespace LanneDex.DepoIsleyisSistemi
{
    partial class FormSevkiyatRaporu
    {
        /// <summary>Açılan sevkiyatın kimliği; yeni sevkiyat kaydedilene dek -(kullanıcı kimliği).</summary>
        public int gelenid;

        private DateTimePicker dateTimePicker1;
        private TextBox textBoxNo, textBoxAciklama;
        private GridLookUpEdit gridLookUpEditBolge, gridLookUpEditArac, gridLookUpEditSofor1, gridLookUpEditMuavin1, gridLookUpEditMuavin2, gridLookUpEditMuavin3, gridLookUpEditKontrolEden, gridLookUpEditPaletTuru;
        private CurrencyBox.CurrencyBox currencyBoxharcirah, currencyBoxpaletmiktar;
        private SimpleButton simpleButtonKaydet;
        private Button buttonPaletEkle;
        private DateEdit dateEdit1;
        private XtraTabControl xtraTabControl1, xtraTabControl2;
        private GridControl gridControlSatisFaturalari, gridControlSevkedilecekirsaliye, gridControl8, gridControlIadeFaturalari, gridControlBorcTutanaklari, gridControlalacaktutanaklari, gridControlNamaSevk,
            gridControlSevEdilmemisFaturalar, gridControlSevkEdilmemisIrsaliyeler, gridControlAlimIade;
        private GridView gridViewSatisFaturalari, gridViewSevkedilecekirsaliye, gridView8, gridViewIadeFaturalari, gridViewBorctutanaklari, gridViewalacaktutanaklari, gridViewNamaSevk,
            gridViewSevEdilmemisFaturalar, gridViewSevkEdilmemisIrsaliyeler, gridViewAlimIade;
        private DataGridView dataGridViewPaletler;
        private ContextMenuStrip contextMenuStripEkle, contextMenuStripSatis, contextMenuStripIrsaliye, contextMenuStrip8, contextMenuStripBorc, contextMenuStripAlacak, contextMenuStripPalet, contextMenuStripNamaSevk;
        private ToolStripMenuItem ekleToolStripMenuItem, yenileToolStripMenuItem, toolStripMenuItemSevkEdilecekSatisFaturaCıkar, toolStripMenuItemSevkedilecekyenile, toolStripMenuItem1, toolStripMenuItem2,
            toolStripMenuItem3, toolStripMenuItem4, toolStripMenuItem5, toolStripMenuItem6, toolStripMenuItem7, toolStripMenuItem8, toolStripMenuItem9, toolStripMenuItem10, yenileToolStripMenuItem1, çıkarToolStripMenuItem;
        private System.ComponentModel.IContainer components = null;

        public FormSevkiyatRaporu()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DuzTasarim.Olustur(this);
            Text = "Sevkiyat";
            Name = "FrmSevkiyatRaporu";
            Size = new System.Drawing.Size(1150, 750);
            simpleButtonKaydet.Text = "Kaydet"; buttonPaletEkle.Text = "Palet Ekle";
            dateTimePicker1.Format = DateTimePickerFormat.Short;
            dateEdit1.DateTime = System.DateTime.Today;
            foreach (GridLookUpEdit l in new[] { gridLookUpEditBolge, gridLookUpEditArac, gridLookUpEditSofor1, gridLookUpEditMuavin1, gridLookUpEditMuavin2, gridLookUpEditMuavin3, gridLookUpEditKontrolEden, gridLookUpEditPaletTuru })
                l.Width = 120;
            // Sevkiyatın içeriği (üst sekmeler) ve sevkiyata eklenebilecek belgeler (alt sekmeler).
            Sekme(xtraTabControl1, "Satış Faturaları", gridControlSatisFaturalari, gridViewSatisFaturalari, contextMenuStripSatis);
            Sekme(xtraTabControl1, "Sevk İrsaliyeleri", gridControlSevkedilecekirsaliye, gridViewSevkedilecekirsaliye, contextMenuStripIrsaliye);
            Sekme(xtraTabControl1, "Alım İadeleri", gridControl8, gridView8, contextMenuStrip8);
            Sekme(xtraTabControl1, "İade Faturaları", gridControlIadeFaturalari, gridViewIadeFaturalari, null);
            Sekme(xtraTabControl1, "Borç Tutanakları", gridControlBorcTutanaklari, gridViewBorctutanaklari, contextMenuStripBorc);
            Sekme(xtraTabControl1, "Alacak Tutanakları", gridControlalacaktutanaklari, gridViewalacaktutanaklari, contextMenuStripAlacak);
            Sekme(xtraTabControl1, "Nama Sevk", gridControlNamaSevk, gridViewNamaSevk, contextMenuStripNamaSevk);
            XtraTabPage palet = xtraTabControl1.TabPages.Add("Paletler");
            dataGridViewPaletler.Dock = DockStyle.Fill; dataGridViewPaletler.ReadOnly = true; dataGridViewPaletler.AllowUserToAddRows = false;
            dataGridViewPaletler.ContextMenuStrip = contextMenuStripPalet;
            FlowLayoutPanel paletUst = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            paletUst.Controls.AddRange(new Control[] { gridLookUpEditPaletTuru, currencyBoxpaletmiktar, buttonPaletEkle });
            palet.Controls.Add(dataGridViewPaletler); palet.Controls.Add(paletUst);
            Sekme(xtraTabControl2, "Sevk Edilmemiş Satış Faturaları", gridControlSevEdilmemisFaturalar, gridViewSevEdilmemisFaturalar, contextMenuStripEkle);
            Sekme(xtraTabControl2, "Sevk Edilmemiş İrsaliyeler", gridControlSevkEdilmemisIrsaliyeler, gridViewSevkEdilmemisIrsaliyeler, contextMenuStripEkle);
            Sekme(xtraTabControl2, "Alım İade Faturaları", gridControlAlimIade, gridViewAlimIade, contextMenuStripEkle);
            xtraTabControl2.TabPages[0].Controls.Add(dateEdit1);
            dateEdit1.Dock = DockStyle.Top;
            foreach (GridView v in new[] { gridViewIadeFaturalari, gridViewBorctutanaklari, gridViewalacaktutanaklari, gridViewNamaSevk })
            { v.OptionsBehavior.Editable = true; v.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom; }
            contextMenuStripEkle.Items.AddRange(new ToolStripItem[] { ekleToolStripMenuItem, yenileToolStripMenuItem });
            contextMenuStripSatis.Items.AddRange(new ToolStripItem[] { toolStripMenuItemSevkEdilecekSatisFaturaCıkar, toolStripMenuItemSevkedilecekyenile });
            contextMenuStripBorc.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem2 });
            contextMenuStripAlacak.Items.AddRange(new ToolStripItem[] { toolStripMenuItem3, toolStripMenuItem4 });
            contextMenuStripPalet.Items.AddRange(new ToolStripItem[] { toolStripMenuItem5, toolStripMenuItem6 });
            contextMenuStrip8.Items.AddRange(new ToolStripItem[] { toolStripMenuItem7, toolStripMenuItem8 });
            contextMenuStripIrsaliye.Items.AddRange(new ToolStripItem[] { toolStripMenuItem9, toolStripMenuItem10 });
            contextMenuStripNamaSevk.Items.AddRange(new ToolStripItem[] { çıkarToolStripMenuItem, yenileToolStripMenuItem1 });
            ekleToolStripMenuItem.Text = "Sevkiyata Ekle"; yenileToolStripMenuItem.Text = toolStripMenuItemSevkedilecekyenile.Text = toolStripMenuItem2.Text = toolStripMenuItem4.Text = toolStripMenuItem8.Text = toolStripMenuItem10.Text = yenileToolStripMenuItem1.Text = "Yenile";
            toolStripMenuItemSevkEdilecekSatisFaturaCıkar.Text = toolStripMenuItem1.Text = toolStripMenuItem3.Text = toolStripMenuItem7.Text = toolStripMenuItem9.Text = çıkarToolStripMenuItem.Text = "Sevkiyattan Çıkar";
            toolStripMenuItem5.Text = "Paleti Sil"; toolStripMenuItem6.Text = "Yenile";
            SplitContainer bolme = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            xtraTabControl1.Dock = xtraTabControl2.Dock = DockStyle.Fill;
            bolme.Panel1.Controls.Add(xtraTabControl1);
            bolme.Panel2.Controls.Add(xtraTabControl2);
            Controls.Add(bolme);
            FlowLayoutPanel ust = DuzTasarim.Serbestler(this, this);
            ust.Controls.SetChildIndex(simpleButtonKaydet, ust.Controls.Count - 1);
            Load += (s, e) => { SevkiyatGetir(); listele(); };
            FormClosing += FrmSevkiyatRaporu_FormClosing;
            simpleButtonKaydet.Click += simpleButtonKaydet_Click;
            buttonPaletEkle.Click += buttonPaletEkle_Click;
            dateEdit1.EditValueChanged += dateEdit1_EditValueChanged;
            gridViewIadeFaturalari.CellValueChanged += gridViewIadeFaturalari_CellValueChanged;
            gridViewBorctutanaklari.CellValueChanged += gridViewBorctutanaklari_CellValueChanged;
            gridViewalacaktutanaklari.CellValueChanged += gridViewalacaktutanaklari_CellValueChanged;
            gridViewNamaSevk.CellValueChanged += gridViewNamaSevk_CellValueChanged;
            gridControlBorcTutanaklari.Click += gridControlBorcTutanaklari_Click;
            ekleToolStripMenuItem.Click += ekleToolStripMenuItem_Click;
            yenileToolStripMenuItem.Click += yenileToolStripMenuItem_Click;
            toolStripMenuItemSevkEdilecekSatisFaturaCıkar.Click += toolStripMenuItemSevkEdilecekSatisFaturaCıkar_Click;
            toolStripMenuItemSevkedilecekyenile.Click += toolStripMenuItemSevkedilecekyenile_Click;
            toolStripMenuItem1.Click += toolStripMenuItem1_Click; toolStripMenuItem2.Click += toolStripMenuItem2_Click;
            toolStripMenuItem3.Click += toolStripMenuItem3_Click; toolStripMenuItem4.Click += toolStripMenuItem4_Click;
            toolStripMenuItem5.Click += toolStripMenuItem5_Click; toolStripMenuItem6.Click += toolStripMenuItem6_Click;
            toolStripMenuItem7.Click += toolStripMenuItem7_Click; toolStripMenuItem8.Click += toolStripMenuItem8_Click;
            toolStripMenuItem9.Click += toolStripMenuItem9_Click; toolStripMenuItem10.Click += toolStripMenuItem10_Click;
            yenileToolStripMenuItem1.Click += yenileToolStripMenuItem1_Click;
            çıkarToolStripMenuItem.Click += çıkarToolStripMenuItem_Click;
        }

        static void Sekme(XtraTabControl sekmeler, string baslik, GridControl grid, GridView gorunum, ContextMenuStrip menu)
        {
            grid.MainView = gorunum;
            grid.Dock = DockStyle.Fill;
            grid.ContextMenuStrip = menu;
            gorunum.OptionsBehavior.Editable = false;
            sekmeler.TabPages.Add(baslik).Controls.Add(grid);
        }
    }
}

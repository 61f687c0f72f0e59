using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Kutuphanem;

namespace LanneDex.Raporlama_Sistemi
{
    partial class FormRaporlamaYoneticiKonsoluSatis2
    {
        private System.ComponentModel.IContainer components = null;
        private IniFile dosya_in = new IniFile();
        private _CryptoEngine cr = new _CryptoEngine("CRYPTO_KEY_PLACEHOLDER");
        private DataTable tablografiktop100 = new DataTable();
        private DataTable tablosube = new DataTable();
        private string kalanzamansaniye, kalanzamandakika;
        private DataGridView dataGridViewAysatis, dataGridViewMusteriGrubu, dataGridViewTop25, dataGridViewUrunSatis;
        private DateEdit dateEdit1, dateEdit2;
        private GridLookUpEdit gridLookUpEdit1;
        private ComboBoxEdit comboBoxEditNetsisSubeler;
        private FontDialog fontDialog1;
        private System.Windows.Forms.Timer timer1, timer2;
        private NumericUpDown numericUpDown1;
        private RadioButton radioButtonBuay, radioButtonUrun, radioButtonCariHesap;
        private TextEdit textEditTotalNetsatis, textEditTotalNokta, textEditTotalUruncesidi, textEditTotalDahilSatis;
        private LabelControl labelControl4, labelControl5, labelControl6, labelControl7, labelControlnetsissube;
        private NavBarControl navBarControl1;
        private NavBarGroup navBarGroup1;
        private NavBarItem navBarItem1, navBarItem4;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem cariHesapDetayiToolStripMenuItem, ürünDetayıToolStripMenuItem;

        public FormRaporlamaYoneticiKonsoluSatis2()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Aylık satışlar; AySatishesapla bitince ilk 100'ü, o da toplamları başlatır.</summary>
        private void tumunuraporla()
        {
            new Thread(AySatishesapla).Start();
        }

        static DataGridView Tablo(int kolon, params string[] basliklar)
        {
            DataGridView tablo = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false };
            for (int i = 0; i < kolon; i++)
                tablo.Columns.Add("K" + i, i < basliklar.Length ? basliklar[i] : "");
            return tablo;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            dataGridViewAysatis = Tablo(7, "Ay", "Bu Yıl Tutar", "Bu Yıl Kg", "Geçen Yıl Tutar", "Geçen Yıl Kg", "Tutar Değişim %", "Kg Değişim %");
            dataGridViewMusteriGrubu = Tablo(3, "Müşteri Grubu", "Tutar", "Nokta");
            dataGridViewTop25 = Tablo(3, "Ad", "Net Tutar", "Nokta/Ürün");
            dataGridViewUrunSatis = Tablo(6, "Ürün", "Net Tutar", "KDV Dahil", "Nokta", "Tutar", "Kodu");
            dataGridViewTop25.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dateEdit1 = new DateEdit { DateTime = new DateTime(DateTime.Today.Year, 1, 1) };
            dateEdit2 = new DateEdit { DateTime = DateTime.Today };
            gridLookUpEdit1 = new GridLookUpEdit { Width = 200 };
            comboBoxEditNetsisSubeler = new ComboBoxEdit { Width = 150 };
            comboBoxEditNetsisSubeler.Properties.Items.Add("Tümü");
            comboBoxEditNetsisSubeler.SelectedIndex = 0;
            fontDialog1 = new FontDialog();
            timer1 = new System.Windows.Forms.Timer(components);
            timer2 = new System.Windows.Forms.Timer(components);
            numericUpDown1 = new NumericUpDown { Maximum = 1440 };
            radioButtonBuay = new RadioButton { Text = "Bu Ay", AutoSize = true };
            radioButtonUrun = new RadioButton { Text = "Ürün", AutoSize = true, Checked = true };
            radioButtonCariHesap = new RadioButton { Text = "Cari Hesap", AutoSize = true };
            textEditTotalNetsatis = new TextEdit(); textEditTotalNokta = new TextEdit(); textEditTotalUruncesidi = new TextEdit(); textEditTotalDahilSatis = new TextEdit();
            labelControl4 = new LabelControl { Text = "Net Satış" }; labelControl5 = new LabelControl { Text = "Nokta" };
            labelControl6 = new LabelControl { Text = "Ürün Çeşidi" }; labelControl7 = new LabelControl { Text = "KDV Dahil" };
            labelControlnetsissube = new LabelControl { Text = "Şube" };
            navBarControl1 = new NavBarControl { Dock = DockStyle.Left, Width = 170 };
            navBarGroup1 = new NavBarGroup { Caption = "İşlemler", Expanded = true };
            navBarItem1 = new NavBarItem { Caption = "Yazı Tipi" };
            navBarItem4 = new NavBarItem { Caption = "Yenile" };
            navBarControl1.Groups.Add(navBarGroup1);
            navBarControl1.Items.Add(navBarItem4); navBarGroup1.ItemLinks.Add(navBarItem4);
            navBarControl1.Items.Add(navBarItem1); navBarGroup1.ItemLinks.Add(navBarItem1);
            contextMenuStrip1 = new ContextMenuStrip(components);
            cariHesapDetayiToolStripMenuItem = new ToolStripMenuItem { Text = "Cari Hesap Detayı" };
            ürünDetayıToolStripMenuItem = new ToolStripMenuItem { Text = "Ürün Detayı" };
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { cariHesapDetayiToolStripMenuItem, ürünDetayıToolStripMenuItem });
            dataGridViewUrunSatis.ContextMenuStrip = contextMenuStrip1;
            FlowLayoutPanel donem = new FlowLayoutPanel { AutoSize = true };
            donem.Controls.AddRange(new Control[] { radioButtonBuay });
            FlowLayoutPanel tur = new FlowLayoutPanel { AutoSize = true };
            tur.Controls.AddRange(new Control[] { radioButtonUrun, radioButtonCariHesap });
            FlowLayoutPanel ust = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            ust.Controls.AddRange(new Control[] { dateEdit1, dateEdit2, new Label { Text = "Karşılaştırılan Firma:", AutoSize = true }, gridLookUpEdit1, labelControlnetsissube, comboBoxEditNetsisSubeler, donem, tur,
                new Label { Text = "Yenileme (dk)", AutoSize = true }, numericUpDown1, labelControl4, textEditTotalNetsatis, labelControl5, textEditTotalNokta, labelControl6, textEditTotalUruncesidi, labelControl7, textEditTotalDahilSatis });
            TabControl sekmeler = new TabControl { Dock = DockStyle.Fill };
            sekmeler.TabPages.Add(new TabPage("Aylık Satışlar") { Controls = { dataGridViewAysatis } });
            sekmeler.TabPages.Add(new TabPage("İlk 100") { Controls = { dataGridViewTop25 } });
            sekmeler.TabPages.Add(new TabPage("Ürün Satışları") { Controls = { dataGridViewUrunSatis } });
            sekmeler.TabPages.Add(new TabPage("Müşteri Grupları") { Controls = { dataGridViewMusteriGrubu } });
            ClientSize = new System.Drawing.Size(1200, 700);
            Controls.Add(sekmeler); Controls.Add(ust); Controls.Add(navBarControl1);
            Text = "Satış Yönetici Konsolu 2";
            Load += FormRaporlamaYoneticiKonsoluSatis_Load;
            navBarItem4.LinkClicked += navBarItem4_LinkClicked;
            navBarItem1.LinkClicked += navBarItem1_LinkClicked;
            cariHesapDetayiToolStripMenuItem.Click += cariHesapDetayiToolStripMenuItem_Click;
            ürünDetayıToolStripMenuItem.Click += ürünDetayıToolStripMenuItem_Click;
        }
    }
}

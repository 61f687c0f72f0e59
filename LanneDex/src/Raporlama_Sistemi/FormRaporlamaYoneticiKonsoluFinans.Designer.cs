using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;

namespace LanneDex.Raporlama_Sistemi
{
    partial class FormRaporlamaYoneticiKonsoluFinans
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tltpcntrlr = new ToolTipController();
            detaylarıGösterToolStripMenuItem = new ToolStripMenuItem { Text = "Detayları Göster" };
            Column22 = new DataGridViewTextBoxColumn { HeaderText = "Grup" };
            Column9 = new DataGridViewTextBoxColumn { HeaderText = "Plasiyer" };
            Column6 = new DataGridViewTextBoxColumn { HeaderText = "0-10 Gün" };
            Column10 = new DataGridViewTextBoxColumn { HeaderText = "11-20 Gün" };
            Column2 = new DataGridViewTextBoxColumn { HeaderText = "21-30 Gün" };
            Column4 = new DataGridViewTextBoxColumn { HeaderText = "31 Ve Yukarısı" };
            Column8 = new DataGridViewTextBoxColumn { HeaderText = "Toplam Gecikmiş" };
            Column7 = new DataGridViewTextBoxColumn { HeaderText = "Gecikmiş %" };
            Column5 = new DataGridViewTextBoxColumn { HeaderText = "Vadesi Gelmemiş" };
            Column1 = new DataGridViewTextBoxColumn { HeaderText = "Toplam" };
            Column17 = new DataGridViewTextBoxColumn { HeaderText = "Plasiyer Kodu" };
            groupControl2 = new GroupControl();
            dataGridViewSenet = new DataGridView { AllowUserToAddRows = false, RowHeadersVisible = false, Dock = DockStyle.Fill };
            contextMenuStrip2 = new ContextMenuStrip(components);
            Column27 = new DataGridViewTextBoxColumn { HeaderText = "Grup" };
            Column21 = new DataGridViewTextBoxColumn { HeaderText = "Plasiyer" };
            Column14 = new DataGridViewTextBoxColumn { HeaderText = "0-10 Gün" };
            Column15 = new DataGridViewTextBoxColumn { HeaderText = "11-20 Gün" };
            Column13 = new DataGridViewTextBoxColumn { HeaderText = "21-30 Gün" };
            Column12 = new DataGridViewTextBoxColumn { HeaderText = "31-60 Gün" };
            Column25 = new DataGridViewTextBoxColumn { HeaderText = "61-90 Gün" };
            Column24 = new DataGridViewTextBoxColumn { HeaderText = "91-120 Gün" };
            Column23 = new DataGridViewTextBoxColumn { HeaderText = "121 Ve Yukarısı" };
            Column3 = new DataGridViewTextBoxColumn { HeaderText = "Toplam Gecikmiş" };
            splitContainer3 = new SplitContainer();
            groupControl5 = new GroupControl();
            chartControl1 = new ChartControl { Dock = DockStyle.Fill };
            groupControl3 = new GroupControl();
            dataGridViewGunuGecCariTop100 = new DataGridView { AllowUserToAddRows = false, RowHeadersVisible = false, Dock = DockStyle.Fill };
            dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn { HeaderText = "Cari Hesap" };
            dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn { HeaderText = "0-10 Gün" };
            dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn { HeaderText = "11-20 Gün" };
            dataGridViewTextBoxColumn14 = new DataGridViewTextBoxColumn { HeaderText = "21-30 Gün" };
            dataGridViewTextBoxColumn17 = new DataGridViewTextBoxColumn { HeaderText = "31-60 Gün" };
            dataGridViewTextBoxColumn18 = new DataGridViewTextBoxColumn { HeaderText = "61-90 Gün" };
            dataGridViewTextBoxColumn19 = new DataGridViewTextBoxColumn { HeaderText = "91-120 Gün" };
            dataGridViewTextBoxColumn20 = new DataGridViewTextBoxColumn { HeaderText = "121 Ve Yukarısı" };
            dataGridViewTextBoxColumn21 = new DataGridViewTextBoxColumn { HeaderText = "Toplam" };
            dataGridViewTextBoxColumn22 = new DataGridViewTextBoxColumn { HeaderText = "Grup" };
            dataGridViewTextBoxColumn23 = new DataGridViewTextBoxColumn { HeaderText = "Toplam Gecikmiş" };
            dataGridViewTextBoxColumn24 = new DataGridViewTextBoxColumn { HeaderText = "Vadesi Gelmemiş" };
            dataGridViewTextBoxColumn25 = new DataGridViewTextBoxColumn { HeaderText = "Gecikmiş %" };
            Column19 = new DataGridViewTextBoxColumn { HeaderText = "Cari Adı" };
            contextMenuStrip3 = new ContextMenuStrip(components);
            toolStripMenuItem1 = new ToolStripMenuItem { Text = "Ürün Grubu Detayı" };
            hesapExtresiToolStripMenuItem = new ToolStripMenuItem { Text = "Hesap Ekstresi" };
            mToolStripMenuItem = new ToolStripMenuItem { Text = "Detay" };
            fontDialog1 = new FontDialog();
            timer1 = new Timer(components);
            Column11 = new DataGridViewTextBoxColumn { HeaderText = "Gecikmiş %" };
            dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn { HeaderText = "Vadesi Gelmemiş" };
            timer2 = new Timer(components);
            checkBoxSaticilar = new CheckBox { Text = "Satıcılar", AutoSize = true };
            checkBoxAlicilar = new CheckBox { Text = "Alıcılar", AutoSize = true };
            groupControl1 = new GroupControl();
            dateTimePicker1 = new DateTimePicker();
            marqueeProgressBarControl1 = new MarqueeProgressBarControl();
            checkBoxCheckBoxOtokapatmalar = new CheckBox { Text = "Otomatik Kapatmalar", AutoSize = true };
            groupBox1 = new GroupBox();
            radioButtonHareketPlasiyer = new RadioButton { Text = "Hareket Plasiyer Bazlı", Checked = true, AutoSize = true };
            radioButtonCariPlasiyer = new RadioButton { Text = "Cari Plasiyer Bazlı", AutoSize = true };
            textBoxGuncelleme = new TextBox();
            label2 = new Label { Text = "Kalan" };
            label3 = new Label { Text = "" };
            label1 = new Label { Text = "Yenileme (dk)" };
            numericUpDown1 = new NumericUpDown();
            comboBoxEdit1 = new ComboBoxEdit();
            labelControl3 = new LabelControl { Text = "" };
            ımageList1 = new ImageList(components);
            navBarItem7 = new NavBarItem { Caption = "-" };
            navBarItem3 = new NavBarItem { Caption = "Yazı Tipi" };
            splitContainer1 = new SplitContainer();
            splitContainer5 = new SplitContainer();
            navBarControl1 = new NavBarControl();
            navBarGroup1 = new NavBarGroup();
            navBarItem4 = new NavBarItem { Caption = "Yenile" };
            navBarItem2 = new NavBarItem { Caption = "Tahsilat Excel'e Aktar" };
            navBarItem1 = new NavBarItem { Caption = "Excel'e Aktar" };
            splitContainer2 = new SplitContainer();
            splitContainer4 = new SplitContainer();
            groupControl4 = new GroupControl();
            radioButtonIslemTarihi = new RadioButton { Text = "İşlem Tarihi", AutoSize = true };
            dataGridViewTahsilatIslemTarih = new DataGridView { AllowUserToAddRows = false, RowHeadersVisible = false, Dock = DockStyle.Fill };
            dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn { HeaderText = "Grup" };
            dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn { HeaderText = "Plasiyer" };
            dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn { HeaderText = "0-15 Gün" };
            dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn { HeaderText = "16-30 Gün" };
            dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn { HeaderText = "31-45 Gün" };
            dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn { HeaderText = "46-90 Gün" };
            Column18 = new DataGridViewTextBoxColumn { HeaderText = "90 Ve Yukarısı" };
            dataGridViewTextBoxColumn15 = new DataGridViewTextBoxColumn { HeaderText = "30 Gün Üstü" };
            dataGridViewTextBoxColumn16 = new DataGridViewTextBoxColumn { HeaderText = "Toplam" };
            Column20 = new DataGridViewTextBoxColumn { HeaderText = "Plasiyer Kodu" };
            Column26 = new DataGridViewTextBoxColumn { HeaderText = "Grup Kodu" };
            contextMenuStrip1 = new ContextMenuStrip(components);
            detayGösterToolStripMenuItem = new ToolStripMenuItem { Text = "Detay Göster" };
            radioButtonVadeTarihi = new RadioButton { Text = "Vade Tarihi", Checked = true, AutoSize = true };
            dataGridViewTahsilatAcik = new DataGridView { AllowUserToAddRows = false, RowHeadersVisible = false, Dock = DockStyle.Fill };
            Column16 = new DataGridViewTextBoxColumn { HeaderText = "Toplam" };
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn { HeaderText = "Plasiyer Kodu" };
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn { HeaderText = "Grup Kodu" };
            dataGridViewSenet.Columns.AddRange(new DataGridViewColumn[] { Column22, Column9, Column6, Column10, Column2, Column4, Column8, Column7, Column5, Column1, Column17 });
            dataGridViewGunuGecCariTop100.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn4, dataGridViewTextBoxColumn5, dataGridViewTextBoxColumn13, dataGridViewTextBoxColumn14, dataGridViewTextBoxColumn17, dataGridViewTextBoxColumn18, dataGridViewTextBoxColumn19, dataGridViewTextBoxColumn20, dataGridViewTextBoxColumn21, dataGridViewTextBoxColumn22, dataGridViewTextBoxColumn23, dataGridViewTextBoxColumn24, dataGridViewTextBoxColumn25, Column19 });
            dataGridViewTahsilatIslemTarih.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn7, dataGridViewTextBoxColumn8, dataGridViewTextBoxColumn9, dataGridViewTextBoxColumn10, dataGridViewTextBoxColumn11, dataGridViewTextBoxColumn12, Column18, dataGridViewTextBoxColumn15, dataGridViewTextBoxColumn16, Column20, Column26 });
            dataGridViewTahsilatAcik.Columns.AddRange(new DataGridViewColumn[] { Column27, Column21, Column14, Column15, Column13, Column12, Column25, Column24, Column23, Column3, Column11, dataGridViewTextBoxColumn6, Column16, dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn3 });
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { detayGösterToolStripMenuItem });
            contextMenuStrip2.Items.AddRange(new ToolStripItem[] { detaylarıGösterToolStripMenuItem });
            contextMenuStrip3.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1, hesapExtresiToolStripMenuItem, mToolStripMenuItem });
            dataGridViewTahsilatAcik.ContextMenuStrip = contextMenuStrip1;
            dataGridViewTahsilatIslemTarih.ContextMenuStrip = contextMenuStrip1;
            dataGridViewSenet.ContextMenuStrip = contextMenuStrip2;
            dataGridViewGunuGecCariTop100.ContextMenuStrip = contextMenuStrip3;
            navBarControl1.Dock = DockStyle.Left; navBarControl1.Width = 170;
            navBarControl1.Groups.Add(navBarGroup1); navBarGroup1.Caption = "İşlemler"; navBarGroup1.Expanded = true;
            navBarControl1.Items.Add(navBarItem7); navBarGroup1.ItemLinks.Add(navBarItem7);
            navBarControl1.Items.Add(navBarItem3); navBarGroup1.ItemLinks.Add(navBarItem3);
            navBarControl1.Items.Add(navBarItem4); navBarGroup1.ItemLinks.Add(navBarItem4);
            navBarControl1.Items.Add(navBarItem2); navBarGroup1.ItemLinks.Add(navBarItem2);
            navBarControl1.Items.Add(navBarItem1); navBarGroup1.ItemLinks.Add(navBarItem1);
            FlowLayoutPanel ust = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            ust.Controls.AddRange(new Control[] { checkBoxSaticilar, checkBoxAlicilar, dateTimePicker1, marqueeProgressBarControl1, checkBoxCheckBoxOtokapatmalar, Grup(radioButtonHareketPlasiyer, radioButtonCariPlasiyer), textBoxGuncelleme, label2, label3, label1, numericUpDown1, comboBoxEdit1, labelControl3, Grup(radioButtonIslemTarihi, radioButtonVadeTarihi) });
            TabControl sekmeler = new TabControl { Dock = DockStyle.Fill };
            sekmeler.TabPages.Add(new TabPage("Senetler") { Controls = { dataGridViewSenet } });
            sekmeler.TabPages.Add(new TabPage("Grafik") { Controls = { chartControl1 } });
            sekmeler.TabPages.Add(new TabPage("Günü Geçen İlk 100 Cari") { Controls = { dataGridViewGunuGecCariTop100 } });
            sekmeler.TabPages.Add(new TabPage("İşlem Tarihine Göre Alacaklar") { Controls = { dataGridViewTahsilatIslemTarih } });
            sekmeler.TabPages.Add(new TabPage("Vadesi Geçen Alacaklar") { Controls = { dataGridViewTahsilatAcik } });
            ClientSize = new System.Drawing.Size(1200, 700);
            Controls.Add(sekmeler); Controls.Add(ust);
            Controls.Add(navBarControl1);
            Text = "Finans Yönetici Konsolu";
            radioButtonCariPlasiyer.CheckedChanged += radioButtonCariPlasiyer_CheckedChanged;
            dateTimePicker1.ValueChanged += dateTimePicker1_ValueChanged;
            checkBoxAlicilar.CheckedChanged += checkBoxAlicilar_CheckedChanged;
            checkBoxSaticilar.CheckedChanged += checkBoxSaticilar_CheckedChanged;
            navBarItem4.LinkClicked += navBarItem4_LinkClicked;
            navBarItem2.LinkClicked += navBarItem2_LinkClicked;
            navBarItem1.LinkClicked += navBarItem1_LinkClicked;
            navBarItem3.LinkClicked += navBarItem3_LinkClicked;
            detayGösterToolStripMenuItem.Click += detayGösterToolStripMenuItem_Click;
            detaylarıGösterToolStripMenuItem.Click += detaylarıGösterToolStripMenuItem_Click;
            toolStripMenuItem1.Click += toolStripMenuItem1_Click;
            Load += FormRaporlamaYoneticiKonsoluFinans_Load;
        }

        static FlowLayoutPanel Grup(params Control[] kontroller)
        {
            FlowLayoutPanel grup = new FlowLayoutPanel { AutoSize = true, BorderStyle = BorderStyle.FixedSingle };
            grup.Controls.AddRange(kontroller);
            return grup;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}

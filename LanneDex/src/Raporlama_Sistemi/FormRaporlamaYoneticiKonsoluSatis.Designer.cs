using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;

namespace LanneDex.Raporlama_Sistemi
{
    partial class FormRaporlamaYoneticiKonsoluSatis
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tltpcntrlr = new ToolTipController();
            radioButtonBuyil = new RadioButton { Text = "Bu Yıl", AutoSize = true };
            textBoxGuncelleme = new TextBox();
            label2 = new Label { Text = "Kalan", AutoSize = true };
            label1 = new Label { Text = "Yenileme (dk)", AutoSize = true };
            numericUpDown1 = new NumericUpDown();
            comboBoxEdit1 = new ComboBoxEdit();
            labelControl3 = new LabelControl();
            dateEdit2 = new DateEdit();
            labelControl2 = new LabelControl();
            ımageList1 = new ImageList(components);
            navBarItem1 = new NavBarItem { Caption = "Yazı Tipi" };
            navBarItem4 = new NavBarItem { Caption = "Yenile" };
            navBarGroup1 = new NavBarGroup();
            radioButtonDiger = new RadioButton { Text = "Diğer", AutoSize = true };
            radioButtonBugun = new RadioButton { Text = "Bugün", AutoSize = true };
            radioButtonBuay = new RadioButton { Text = "Bu Ay", AutoSize = true };
            navBarControl1 = new NavBarControl();
            navBarItem7 = new NavBarItem { Caption = "-" };
            timer2 = new System.Windows.Forms.Timer(components);
            labelControl1 = new LabelControl();
            fontDialog1 = new FontDialog();
            timer1 = new System.Windows.Forms.Timer(components);
            labelControl7 = new LabelControl { Text = "KDV Dahil" };
            labelControl6 = new LabelControl { Text = "Ürün Çeşidi" };
            labelControl5 = new LabelControl { Text = "Nokta" };
            labelControl4 = new LabelControl { Text = "Net Satış" };
            textEditTotalUruncesidi = new TextEdit();
            textEditTotalNokta = new TextEdit();
            textEditTotalDahilSatis = new TextEdit();
            textEditTotalNetsatis = new TextEdit();
            radioButtonCariHesap = new RadioButton { Text = "Cari Hesap", AutoSize = true };
            groupControl3 = new GroupControl();
            radioButtonUrun = new RadioButton { Text = "Ürün", AutoSize = true };
            dataGridViewTop25 = new DataGridView { AllowUserToAddRows = false, RowHeadersVisible = false, Dock = DockStyle.Fill };
            dateEdit1 = new DateEdit();
            groupControl5 = new GroupControl();
            splitContainer7 = new SplitContainer();
            groupControl1 = new GroupControl();
            splitContainer3 = new SplitContainer();
            groupControl2 = new GroupControl();
            dataGridViewPlasiyerSatis = new DataGridView { AllowUserToAddRows = false, RowHeadersVisible = false, Dock = DockStyle.Fill };
            contextMenuStrip2 = new ContextMenuStrip(components);
            toolStripMenuItem1 = new ToolStripMenuItem { Text = "toolStripMenuItem1" };
            toolStripMenuItem2 = new ToolStripMenuItem { Text = "Detay Göster" };
            toolStripMenuItem3 = new ToolStripMenuItem { Text = "toolStripMenuItem3" };
            toolStripMenuItem4 = new ToolStripMenuItem { Text = "toolStripMenuItem4" };
            plasiyerDetayıToolStripMenuItem = new ToolStripMenuItem { Text = "Plasiyer Detayı" };
            ürünDetayıToolStripMenuItem = new ToolStripMenuItem { Text = "Ürün Detayı" };
            cariHesapDetayiToolStripMenuItem = new ToolStripMenuItem { Text = "Cari Hesap Detayı" };
            detaylarıGörToolStripMenuItem = new ToolStripMenuItem { Text = "Detayları Gör" };
            contextMenuStrip1 = new ContextMenuStrip(components);
            dataGridViewUrunSatis = new DataGridView { AllowUserToAddRows = false, RowHeadersVisible = false, Dock = DockStyle.Fill };
            groupControl6 = new GroupControl();
            splitContainer5 = new SplitContainer();
            splitContainer1 = new SplitContainer();
            splitContainer2 = new SplitContainer();
            splitContainer4 = new SplitContainer();
            groupControl4 = new GroupControl();
            chartControl1 = new ChartControl { Dock = DockStyle.Fill };
            splitContainer6 = new SplitContainer();
            groupControl7 = new GroupControl();
            chartControl2 = new ChartControl { Dock = DockStyle.Fill };
            groupControl8 = new GroupControl();
            chartControl3 = new ChartControl { Dock = DockStyle.Fill };
            simpleButtonKapat = new SimpleButton { Text = "Kapat" };
            comboBoxEditNetsisSubeler = new ComboBoxEdit();
            labelControlnetsissube = new LabelControl { Text = "Şube" };
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn { HeaderText = "Ad" };
            dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn { HeaderText = "Net Tutar" };
            Column6 = new DataGridViewTextBoxColumn { HeaderText = "Nokta/Ürün" };
            Column1 = new DataGridViewTextBoxColumn { HeaderText = "Plasiyer" };
            Column5 = new DataGridViewTextBoxColumn { HeaderText = "Net Tutar" };
            Column9 = new DataGridViewTextBoxColumn { HeaderText = "KDV Dahil" };
            Column2 = new DataGridViewTextBoxColumn { HeaderText = "Nokta" };
            Column3 = new DataGridViewTextBoxColumn { HeaderText = "Ürün Çeşidi" };
            Column8 = new DataGridViewTextBoxColumn { HeaderText = "Kodu" };
            dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn { HeaderText = "Ürün Grubu" };
            dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn { HeaderText = "Net Tutar" };
            Column10 = new DataGridViewTextBoxColumn { HeaderText = "KDV Dahil" };
            dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn { HeaderText = "Nokta" };
            Column4 = new DataGridViewTextBoxColumn { HeaderText = "Ürün Çeşidi" };
            Column7 = new DataGridViewTextBoxColumn { HeaderText = "Kodu" };
            dataGridViewTop25.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn4, Column6 });
            dataGridViewPlasiyerSatis.Columns.AddRange(new DataGridViewColumn[] { Column1, Column5, Column9, Column2, Column3, Column8 });
            dataGridViewUrunSatis.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn7, dataGridViewTextBoxColumn8, Column10, dataGridViewTextBoxColumn9, Column4, Column7 });
            dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font = dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            for (int i = dataGridViewPlasiyerSatis.Columns.Count; i < 9; i++) dataGridViewPlasiyerSatis.Columns.Add("K" + i, "");
            for (int i = dataGridViewUrunSatis.Columns.Count; i < 9; i++) dataGridViewUrunSatis.Columns.Add("K" + i, "");
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { plasiyerDetayıToolStripMenuItem, ürünDetayıToolStripMenuItem, cariHesapDetayiToolStripMenuItem, detaylarıGörToolStripMenuItem });
            contextMenuStrip2.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem4 });
            dataGridViewUrunSatis.ContextMenuStrip = contextMenuStrip1;
            dataGridViewPlasiyerSatis.ContextMenuStrip = contextMenuStrip2;
            navBarControl1.Dock = DockStyle.Left; navBarControl1.Width = 170;
            navBarControl1.Groups.Add(navBarGroup1); navBarGroup1.Caption = "İşlemler"; navBarGroup1.Expanded = true;
            navBarControl1.Items.Add(navBarItem1); navBarGroup1.ItemLinks.Add(navBarItem1);
            navBarControl1.Items.Add(navBarItem4); navBarGroup1.ItemLinks.Add(navBarItem4);
            navBarControl1.Items.Add(navBarItem7); navBarGroup1.ItemLinks.Add(navBarItem7);
            comboBoxEditNetsisSubeler.Properties.Items.Add("Tümü");
            comboBoxEditNetsisSubeler.SelectedIndex = 0;
            dateEdit1.DateTime = new DateTime(DateTime.Today.Year, 1, 1);
            dateEdit2.DateTime = DateTime.Today;
            FlowLayoutPanel ust = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            ust.Controls.AddRange(new Control[] { textBoxGuncelleme, label2, label1, numericUpDown1, comboBoxEdit1, labelControl3, dateEdit2, labelControl2, Grup(radioButtonBugun, radioButtonBuay, radioButtonBuyil, radioButtonDiger), labelControl1, labelControl7, labelControl6, labelControl5, labelControl4, textEditTotalUruncesidi, textEditTotalNokta, textEditTotalDahilSatis, textEditTotalNetsatis, Grup(radioButtonUrun, radioButtonCariHesap), dateEdit1, simpleButtonKapat, comboBoxEditNetsisSubeler, labelControlnetsissube });
            TabControl sekmeler = new TabControl { Dock = DockStyle.Fill };
            sekmeler.TabPages.Add(new TabPage("İlk 100") { Controls = { dataGridViewTop25 } });
            sekmeler.TabPages.Add(new TabPage("Plasiyer Satışları") { Controls = { dataGridViewPlasiyerSatis } });
            sekmeler.TabPages.Add(new TabPage("Ürün Grubu Satışları") { Controls = { dataGridViewUrunSatis } });
            sekmeler.TabPages.Add(new TabPage("Ürün Grubu Grafiği") { Controls = { chartControl1 } });
            sekmeler.TabPages.Add(new TabPage("Plasiyer Grafiği") { Controls = { chartControl2 } });
            sekmeler.TabPages.Add(new TabPage("İlk 100 Grafiği") { Controls = { chartControl3 } });
            ClientSize = new System.Drawing.Size(1200, 700);
            Controls.Add(sekmeler); Controls.Add(ust);
            Controls.Add(navBarControl1);
            Text = "Satış Yönetici Konsolu";
            plasiyerDetayıToolStripMenuItem.Click += plasiyerDetayıToolStripMenuItem_Click;
            toolStripMenuItem2.Click += toolStripMenuItem2_Click;
            timer1.Tick += timer1_Tick;
            comboBoxEditNetsisSubeler.SelectedIndexChanged += comboBoxEditNetsisSubeler_SelectedIndexChanged;
            Load += FormRaporlamaYoneticiKonsoluSatis_Load;
        }

        static FlowLayoutPanel Grup(params Control[] kontroller)
        {
            FlowLayoutPanel grup = new FlowLayoutPanel { AutoSize = true, BorderStyle = BorderStyle.FixedSingle };
            grup.Controls.AddRange(kontroller);
            return grup;
        }
    }
}

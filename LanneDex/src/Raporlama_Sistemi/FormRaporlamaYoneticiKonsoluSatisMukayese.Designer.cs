using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;

namespace LanneDex.Raporlama_Sistemi
{
    partial class FormRaporlamaYoneticiKonsoluSatisMukayese
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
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
            radioButtonDiger = new RadioButton { Text = "Diğer", AutoSize = true };
            radioButtonBugun = new RadioButton { Text = "Bugün", AutoSize = true };
            radioButtonBuay = new RadioButton { Text = "Bu Ay", AutoSize = true };
            timer2 = new System.Windows.Forms.Timer(components);
            labelControl1 = new LabelControl();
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
            radioButtonNetTutar = new RadioButton { Text = "Net Tutar", AutoSize = true };
            dataGridViewPlasiyerSatis = new DataGridView { AllowUserToAddRows = false, RowHeadersVisible = false, Dock = DockStyle.Fill };
            contextMenuStrip2 = new ContextMenuStrip(components);
            toolStripMenuItem1 = new ToolStripMenuItem { Text = "toolStripMenuItem1" };
            toolStripMenuItem2 = new ToolStripMenuItem { Text = "toolStripMenuItem2" };
            toolStripMenuItem3 = new ToolStripMenuItem { Text = "toolStripMenuItem3" };
            toolStripMenuItem4 = new ToolStripMenuItem { Text = "toolStripMenuItem4" };
            plasiyerDetayıToolStripMenuItem = new ToolStripMenuItem { Text = "plasiyerDetayı" };
            ürünDetayıToolStripMenuItem = new ToolStripMenuItem { Text = "ürünDetayı" };
            cariHesapDetayiToolStripMenuItem = new ToolStripMenuItem { Text = "cariHesapDetayi" };
            detaylarıGörToolStripMenuItem = new ToolStripMenuItem { Text = "detaylarıGör" };
            contextMenuStrip1 = new ContextMenuStrip(components);
            radioButton1 = new RadioButton { Text = "KDV Dahil", AutoSize = true };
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
            simpleButtonKapat = new SimpleButton { Text = "Kapat" };
            comboBoxEditNetsisSubeler = new ComboBoxEdit();
            labelControlnetsissube = new LabelControl { Text = "Şube" };
            simpleButtonYeniRaporla = new SimpleButton { Text = "Raporla" };
            labelControl8 = new LabelControl { Text = "Geçen Yıl Firma/Dönem" };
            gridLookUpEdit1 = new DevExpress.XtraEditors.GridLookUpEdit();
            gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            labelControl10 = new DevExpress.XtraEditors.LabelControl { Text = "Geçen Yıl Tarihleri" };
            labelControl9 = new DevExpress.XtraEditors.LabelControl { Text = "Geçen Yıl" };
            textEditTotalUruncesidiGecenYil = new DevExpress.XtraEditors.TextEdit();
            textEditTotalNoktaGecenYil = new DevExpress.XtraEditors.TextEdit();
            textEditTotalDahilSatisGecenYil = new DevExpress.XtraEditors.TextEdit();
            textEditTotalNetsatisGecenYil = new DevExpress.XtraEditors.TextEdit();
            dateEdit4 = new DevExpress.XtraEditors.DateEdit();
            dateEdit3 = new DevExpress.XtraEditors.DateEdit();
            groupControl8 = new GroupControl();
            radioButton2 = new RadioButton { Text = "-", AutoSize = true };
            dataGridViewIlIlce = new DataGridView { AllowUserToAddRows = false, RowHeadersVisible = false, Dock = DockStyle.Fill };
            Column1 = new DataGridViewTextBoxColumn { HeaderText = "Ad" };
            Column5 = new DataGridViewTextBoxColumn { HeaderText = "Net Tutar" };
            Column10 = new DataGridViewTextBoxColumn { HeaderText = "Nokta/Ürün" };
            Column17 = new DataGridViewTextBoxColumn { HeaderText = "Plasiyer" };
            Column2 = new DataGridViewTextBoxColumn { HeaderText = "Bu Yıl Tutar" };
            Column12 = new DataGridViewTextBoxColumn { HeaderText = "Geçen Yıl Tutar" };
            Column18 = new DataGridViewTextBoxColumn { HeaderText = "Tutar Değişim %" };
            Column3 = new DataGridViewTextBoxColumn { HeaderText = "Bu Yıl Nokta" };
            Column8 = new DataGridViewTextBoxColumn { HeaderText = "Geçen Yıl Nokta" };
            dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn { HeaderText = "Nokta Değişim %" };
            dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn { HeaderText = "Ürün Çeşidi" };
            Column9 = new DataGridViewTextBoxColumn { HeaderText = "Kodu" };
            Column19 = new DataGridViewTextBoxColumn { HeaderText = "Ürün Grubu" };
            dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn { HeaderText = "Bu Yıl Tutar" };
            Column11 = new DataGridViewTextBoxColumn { HeaderText = "Geçen Yıl Tutar" };
            Column20 = new DataGridViewTextBoxColumn { HeaderText = "Tutar Değişim %" };
            Column4 = new DataGridViewTextBoxColumn { HeaderText = "Bu Yıl Nokta" };
            Column7 = new DataGridViewTextBoxColumn { HeaderText = "Geçen Yıl Nokta" };
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn { HeaderText = "Nokta Değişim %" };
            dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn { HeaderText = "Ürün Çeşidi" };
            Column13 = new DataGridViewTextBoxColumn { HeaderText = "Kodu" };
            Column6 = new DataGridViewTextBoxColumn { HeaderText = "İl/İlçe" };
            Column14 = new DataGridViewTextBoxColumn { HeaderText = "Bu Yıl Tutar" };
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn { HeaderText = "Geçen Yıl Tutar" };
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn { HeaderText = "Tutar Değişim %" };
            dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn { HeaderText = "Bu Yıl Nokta" };
            dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn { HeaderText = "Geçen Yıl Nokta" };
            dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn { HeaderText = "Nokta Değişim %" };
            dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn { HeaderText = "Ürün Çeşidi" };
            dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn { HeaderText = "İl" };
            dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn { HeaderText = "" };
            dataGridViewTextBoxColumn14 = new DataGridViewTextBoxColumn { HeaderText = "" };
            dataGridViewTop25.Columns.AddRange(new DataGridViewColumn[] { Column1, Column5, Column10 });
            dataGridViewPlasiyerSatis.Columns.AddRange(new DataGridViewColumn[] { Column17, Column2, Column12, Column18, Column3, Column8, dataGridViewTextBoxColumn7, dataGridViewTextBoxColumn8, Column9 });
            dataGridViewUrunSatis.Columns.AddRange(new DataGridViewColumn[] { Column19, dataGridViewTextBoxColumn9, Column11, Column20, Column4, Column7, dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn4, Column13 });
            dataGridViewIlIlce.Columns.AddRange(new DataGridViewColumn[] { Column6, Column14, dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn3, dataGridViewTextBoxColumn5, dataGridViewTextBoxColumn6, dataGridViewTextBoxColumn10, dataGridViewTextBoxColumn11, dataGridViewTextBoxColumn12 });
            for (int i = dataGridViewIlIlce.Columns.Count; i < 9; i++) dataGridViewIlIlce.Columns.Add("K" + i, "");
            dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font = dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font = dataGridViewIlIlce.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { plasiyerDetayıToolStripMenuItem, ürünDetayıToolStripMenuItem, cariHesapDetayiToolStripMenuItem, detaylarıGörToolStripMenuItem });
            contextMenuStrip2.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem4 });
            dataGridViewUrunSatis.ContextMenuStrip = contextMenuStrip1;
            dataGridViewPlasiyerSatis.ContextMenuStrip = contextMenuStrip2;
            gridColumn4.FieldName = "SirketKodu"; gridColumn5.FieldName = "Birlesmis"; gridColumn6.FieldName = "DonemBaşlangıcı"; gridColumn7.FieldName = "DonemBitisi";
            gridLookUpEdit1View.Columns.AddRange(new[] { gridColumn4, gridColumn5, gridColumn6, gridColumn7 });
            gridLookUpEdit1.Properties.View = gridLookUpEdit1View;
            comboBoxEditNetsisSubeler.Properties.Items.Add("Tümü");
            comboBoxEditNetsisSubeler.SelectedIndex = 0;
            radioButtonUrun.Checked = true; radioButtonNetTutar.Checked = true;
            FlowLayoutPanel ust = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            ust.Controls.AddRange(new Control[] { textBoxGuncelleme, label2, label1, numericUpDown1, comboBoxEdit1, labelControl3, dateEdit2, labelControl2, Grup(radioButtonBugun, radioButtonBuay, radioButtonBuyil, radioButtonDiger), labelControl1, labelControl7, labelControl6, labelControl5, labelControl4, textEditTotalUruncesidi, textEditTotalNokta, textEditTotalDahilSatis, textEditTotalNetsatis, Grup(radioButtonUrun, radioButtonCariHesap), dateEdit1, Grup(radioButtonNetTutar, radioButton1, radioButton2), simpleButtonKapat, comboBoxEditNetsisSubeler, labelControlnetsissube, simpleButtonYeniRaporla, labelControl8, gridLookUpEdit1, labelControl10, labelControl9, textEditTotalUruncesidiGecenYil, textEditTotalNoktaGecenYil, textEditTotalDahilSatisGecenYil, textEditTotalNetsatisGecenYil, dateEdit4, dateEdit3 });
            TabControl sekmeler = new TabControl { Dock = DockStyle.Fill };
            sekmeler.TabPages.Add(new TabPage("İlk 100") { Controls = { dataGridViewTop25 } });
            sekmeler.TabPages.Add(new TabPage("Plasiyer Satışları") { Controls = { dataGridViewPlasiyerSatis } });
            sekmeler.TabPages.Add(new TabPage("Ürün Grubu Satışları") { Controls = { dataGridViewUrunSatis } });
            sekmeler.TabPages.Add(new TabPage("Ürün Grubu Grafiği") { Controls = { chartControl1 } });
            sekmeler.TabPages.Add(new TabPage("Plasiyer Grafiği") { Controls = { chartControl2 } });
            sekmeler.TabPages.Add(new TabPage("İl/İlçe Satışları") { Controls = { dataGridViewIlIlce } });
            ClientSize = new System.Drawing.Size(1200, 700);
            Controls.Add(sekmeler); Controls.Add(ust);
            Text = "Satış Geçen Yıl Mukayese Konsolu";
            Load += FormRaporlamaYoneticiKonsoluSatisMukayese_Load;
            simpleButtonYeniRaporla.Click += simpleButtonYeniRaporla_Click;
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

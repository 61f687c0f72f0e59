using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;

namespace LanneDex.Raporlama_Sistemi
{
    partial class FormRaporlamaDinamikReport
    {
        public FormRaporlamaDinamikReport()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ımageList1 = new ImageList(components); ımageList2 = new ImageList(components);
            formAssistant1 = new DevExpress.XtraBars.FormAssistant();
            splitContainerControl1 = new SplitContainerControl { Dock = DockStyle.Left, Width = 300 };
            navBarControl1 = new NavBarControl { Dock = DockStyle.Top, Height = 10, Visible = false };
            navBarGroup1 = new NavBarGroup(); navBarGroup2 = new NavBarGroup();
            navBarItem1 = new NavBarItem(); navBarItem2 = new NavBarItem(); navBarItem3 = new NavBarItem(); navBarItem4 = new NavBarItem(); navBarItem5 = new NavBarItem(); navBarItem6 = new NavBarItem();
            navBarItem7 = new NavBarItem(); navBarItem8 = new NavBarItem(); navBarItem9 = new NavBarItem(); navBarItem10 = new NavBarItem(); navBarItem11 = new NavBarItem();
            splitContainer2 = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 260 };
            tableLayoutPanel3 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
            listView1 = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
            columnHeader1 = new ColumnHeader { Text = "Rapor Adı", Width = 120 }; columnHeader2 = new ColumnHeader { Text = "ID", Width = 40 };
            columnHeader3 = new ColumnHeader { Text = "Kayıt Tarihi", Width = 80 }; columnHeader4 = new ColumnHeader { Text = "Düzenleme Tarihi", Width = 80 };
            listView1.Columns.AddRange(new[] { columnHeader1, columnHeader2, columnHeader3, columnHeader4 });
            flowLayoutPanel2 = new FlowLayoutPanel { Dock = DockStyle.Fill, Height = 70 };
            simpleButtonAc = new SimpleButton { Text = "Aç", Width = 60 }; simpleButton1 = new SimpleButton { Text = "Farklı Kaydet", Width = 90 };
            simpleButtonKaydet = new SimpleButton { Text = "Kaydet", Width = 60 }; simpleButtonSil = new SimpleButton { Text = "Sil", Width = 60 };
            flowLayoutPanel2.Controls.AddRange(new Control[] { simpleButtonAc, simpleButtonKaydet, simpleButton1, simpleButtonSil });
            labelAktifRapor = new Label { Dock = DockStyle.Fill, AutoSize = true, Text = "Aktif Rapor :" };
            tableLayoutPanel3.Controls.Add(labelAktifRapor, 0, 0); tableLayoutPanel3.Controls.Add(listView1, 0, 1); tableLayoutPanel3.Controls.Add(flowLayoutPanel2, 0, 2);
            tableLayoutPanel2 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 4 };
            checkBoxCariHesapFiltre = new CheckBox { Text = "Cari Hesap Filtresi", AutoSize = true };
            gridLookUpCariler = new GridLookUpEdit { Dock = DockStyle.Fill };
            gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Kodu", Caption = "Kodu", Visible = true };
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Adi", Caption = "Adı", Visible = true };
            gridLookUpEdit1View.Columns.AddRange(new[] { gridColumn1, gridColumn2 });
            gridLookUpCariler.Properties.View = gridLookUpEdit1View;
            labelControl3 = new LabelControl { Text = "Seçilen Cariler" };
            flowLayoutPanel1 = new FlowLayoutPanel { AutoSize = true };
            simpleButtonEkle = new SimpleButton { Text = "Ekle", Width = 60 }; simpleButtonCikar = new SimpleButton { Text = "Çıkar", Width = 60 };
            flowLayoutPanel1.Controls.AddRange(new Control[] { simpleButtonEkle, simpleButtonCikar, labelControl3 });
            listBoxControlCariler = new ListBoxControl { Dock = DockStyle.Fill };
            tableLayoutPanel2.Controls.Add(checkBoxCariHesapFiltre, 0, 0); tableLayoutPanel2.Controls.Add(gridLookUpCariler, 0, 1);
            tableLayoutPanel2.Controls.Add(flowLayoutPanel1, 0, 2); tableLayoutPanel2.Controls.Add(listBoxControlCariler, 0, 3);
            splitContainer2.Panel1.Controls.Add(tableLayoutPanel3); splitContainer2.Panel2.Controls.Add(tableLayoutPanel2);
            splitContainerControl1.Panel1.Controls.Add(splitContainer2);
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl { Dock = DockStyle.Top, Height = 36 };
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem(); layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem(); layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem(); layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            checkBox1 = new CheckBox { Text = "Tarih Filtresi", Location = new Point(6, 8), AutoSize = true };
            dateTimePicker1 = new DateTimePicker { Location = new Point(110, 6), Width = 110, Format = DateTimePickerFormat.Short, Value = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1) };
            dateTimePicker2 = new DateTimePicker { Location = new Point(225, 6), Width = 110, Format = DateTimePickerFormat.Short };
            textBox1 = new TextBox { Location = new Point(340, 6), Width = 160 };
            simpleButtonRapor = new SimpleButton { Text = "Raporla", Location = new Point(505, 4), Width = 90 };
            layoutControl1.Controls.AddRange(new Control[] { checkBox1, dateTimePicker1, dateTimePicker2, textBox1, simpleButtonRapor });
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl { Dock = DockStyle.Top, Height = 32 };
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem(); layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem(); layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem(); layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            ceShowColumnGrandTotals = new CheckEdit { Text = "Kolon Genel Toplamları", Location = new Point(6, 6), Width = 150 };
            ceShowRowGrandTotals = new CheckEdit { Text = "Satır Genel Toplamları", Location = new Point(160, 6), Width = 150 };
            ceSelectionOnly = new CheckEdit { Text = "Sadece Seçim", Location = new Point(314, 6), Width = 110, Checked = true };
            ceChartDataVertical = new CheckEdit { Text = "Dikey Veri", Location = new Point(428, 6), Width = 100 };
            comboBoxEdit1 = new ComboBoxEdit { Location = new Point(532, 6), Width = 120 };
            layoutControl2.Controls.AddRange(new Control[] { ceShowColumnGrandTotals, ceShowRowGrandTotals, ceSelectionOnly, ceChartDataVertical, comboBoxEdit1 });
            splitContainer1 = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 300 };
            pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl { Dock = DockStyle.Fill };
            chartControl1 = new DevExpress.XtraCharts.ChartControl { Dock = DockStyle.Fill };
            splitContainer1.Panel1.Controls.Add(pivotGridControl1); splitContainer1.Panel2.Controls.Add(chartControl1);
            splitContainerControl1.Panel2.Visible = false;
            ClientSize = new Size(1200, 700);
            Controls.Add(splitContainer1); Controls.Add(layoutControl2); Controls.Add(layoutControl1); Controls.Add(splitContainerControl1); Controls.Add(navBarControl1);
            Text = "Dinamik Satış-Alım Raporu";
            Load += FormRaporlamaDinamikReport_Load;
            simpleButtonRapor.Click += simpleButtonRapor_Click;
            checkBox1.CheckedChanged += checkBox1_CheckedChanged;
            checkBoxCariHesapFiltre.CheckedChanged += checkBoxCariHesapFiltre_CheckedChanged;
            simpleButtonEkle.Click += (s, e) => DinamikRaporOrtak.CariEkle(gridLookUpCariler, listBoxControlCariler);
            simpleButtonCikar.Click += (s, e) => DinamikRaporOrtak.CariCikar(listBoxControlCariler);
            simpleButtonKaydet.Click += simpleButtonKaydet_Click; simpleButton1.Click += simpleButton1_Click;
            simpleButtonAc.Click += simpleButtonAc_Click; listView1.DoubleClick += simpleButtonAc_Click; simpleButtonSil.Click += simpleButtonSil_Click;
        }
    }
}

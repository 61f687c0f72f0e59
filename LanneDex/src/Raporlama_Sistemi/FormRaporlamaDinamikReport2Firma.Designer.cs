using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LanneDex.Raporlama_Sistemi
{
    partial class FormRaporlamaDinamikReport2Firma
    {
        private System.ComponentModel.IContainer components = null;
        DataTable kaynak_tablo = new DataTable();
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private CheckBox checkBoxTarihFiltresi;
        private DateTimePicker dateTimePickerBaslangic, dateTimePickerBitis;
        private DateTimePicker dateTimePickerDigerBaslangic, dateTimePickerDigerBitis;
        private TextEdit textEditDigerSirket, textEditDigerDonem;
        private SimpleButton simpleButtonRapor;

        public FormRaporlamaDinamikReport2Firma()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private Point[] CreateSelectedPoints() => DinamikRaporOrtak.SeciliNoktalar(pivotGridControl1);

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            FlowLayoutPanel ust = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            checkBoxTarihFiltresi = new CheckBox { Text = "Tarih Filtresi", AutoSize = true, Checked = true };
            dateTimePickerBaslangic = new DateTimePicker { Width = 110, Format = DateTimePickerFormat.Short, Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1) };
            dateTimePickerBitis = new DateTimePicker { Width = 110, Format = DateTimePickerFormat.Short };
            textEditDigerSirket = new TextEdit { Width = 60, ToolTip = "Diğer Firma No" };
            textEditDigerDonem = new TextEdit { Width = 40, ToolTip = "Diğer Dönem No" };
            dateTimePickerDigerBaslangic = new DateTimePicker { Width = 110, Format = DateTimePickerFormat.Short, Value = dateTimePickerBaslangic.Value.AddYears(-1) };
            dateTimePickerDigerBitis = new DateTimePicker { Width = 110, Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddYears(-1) };
            simpleButtonRapor = new SimpleButton { Text = "Raporla", Width = 90 };
            ust.Controls.AddRange(new Control[] { checkBoxTarihFiltresi, dateTimePickerBaslangic, dateTimePickerBitis, new Label { Text = "Diğer Firma/Dönem:", AutoSize = true }, textEditDigerSirket, textEditDigerDonem, dateTimePickerDigerBaslangic, dateTimePickerDigerBitis, simpleButtonRapor });
            SplitContainer bolme = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 300 };
            pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl { Dock = DockStyle.Fill };
            chartControl1 = new DevExpress.XtraCharts.ChartControl { Dock = DockStyle.Fill };
            bolme.Panel1.Controls.Add(pivotGridControl1);
            bolme.Panel2.Controls.Add(chartControl1);
            ClientSize = new Size(1200, 700);
            Controls.Add(bolme); Controls.Add(ust);
            Text = "Dinamik Satış Raporu 2 Firma Birleştirme";
            simpleButtonRapor.Click += simpleButtonRapor_Click;
        }

        private void simpleButtonRapor_Click(object sender, EventArgs e)
        {
            kaynak_tablo = new DataTable();
            raporla(dateTimePickerBaslangic.Value, dateTimePickerBitis.Value, dateTimePickerDigerBaslangic.Value, dateTimePickerDigerBitis.Value, checkBoxTarihFiltresi.Checked);
        }
    }
}

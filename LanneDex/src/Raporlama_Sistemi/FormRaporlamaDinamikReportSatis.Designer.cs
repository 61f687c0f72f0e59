using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LanneDex.Raporlama_Sistemi
{
    partial class FormRaporlamaDinamikReportSatis
    {
        private System.ComponentModel.IContainer components = null;
        DataTable kaynak_tablo = new DataTable();
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private CheckBox checkBoxCariHesapFiltre, checkBoxTarihFiltresi;
        private GridLookUpEdit gridLookUpCariler;
        private ListBoxControl listBoxControlCariler;
        private DateTimePicker dateTimePickerBaslangic, dateTimePickerBitis;
        private TextBox textBoxAranan;
        private CheckEdit checkEditSatisiolmayanraporla;
        private SimpleButton simpleButtonRapor, simpleButtonEkle, simpleButtonCikar;

        public FormRaporlamaDinamikReportSatis()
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
            textBoxAranan = new TextBox { Width = 160 };
            checkEditSatisiolmayanraporla = new CheckEdit { Text = "Satışı Olmayanları da Raporla", Width = 200 };
            simpleButtonRapor = new SimpleButton { Text = "Raporla", Width = 90 };
            ust.Controls.AddRange(new Control[] { checkBoxTarihFiltresi, dateTimePickerBaslangic, dateTimePickerBitis, textBoxAranan, checkEditSatisiolmayanraporla, simpleButtonRapor });
            FlowLayoutPanel cari = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            checkBoxCariHesapFiltre = new CheckBox { Text = "Cari Hesap Filtresi", AutoSize = true };
            gridLookUpCariler = new GridLookUpEdit { Width = 200 };
            simpleButtonEkle = new SimpleButton { Text = "Ekle", Width = 60 };
            simpleButtonCikar = new SimpleButton { Text = "Çıkar", Width = 60 };
            listBoxControlCariler = new ListBoxControl { Width = 300, Height = 28 };
            cari.Controls.AddRange(new Control[] { checkBoxCariHesapFiltre, gridLookUpCariler, simpleButtonEkle, simpleButtonCikar, listBoxControlCariler });
            SplitContainer bolme = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 300 };
            pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl { Dock = DockStyle.Fill };
            chartControl1 = new DevExpress.XtraCharts.ChartControl { Dock = DockStyle.Fill };
            bolme.Panel1.Controls.Add(pivotGridControl1);
            bolme.Panel2.Controls.Add(chartControl1);
            ClientSize = new Size(1200, 700);
            Controls.Add(bolme); Controls.Add(cari); Controls.Add(ust);
            Text = "Dinamik Satış Raporu";
            Load += (s, e) => DinamikRaporOrtak.CarileriDoldur(gridLookUpCariler, listBoxControlCariler);
            checkBoxCariHesapFiltre.CheckedChanged += (s, e) => gridLookUpCariler.Enabled = listBoxControlCariler.Enabled = checkBoxCariHesapFiltre.Checked;
            simpleButtonEkle.Click += (s, e) => DinamikRaporOrtak.CariEkle(gridLookUpCariler, listBoxControlCariler);
            simpleButtonCikar.Click += (s, e) => DinamikRaporOrtak.CariCikar(listBoxControlCariler);
            simpleButtonRapor.Click += simpleButtonRapor_Click;
        }

        private void simpleButtonRapor_Click(object sender, EventArgs e)
        {
            kaynak_tablo = new DataTable();
            raporla(dateTimePickerBaslangic.Value, dateTimePickerBitis.Value, textBoxAranan.Text, checkBoxTarihFiltresi.Checked);
        }
    }
}

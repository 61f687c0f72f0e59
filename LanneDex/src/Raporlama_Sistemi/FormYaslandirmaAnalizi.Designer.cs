using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;

namespace LanneDex.Raporlama_Sistemi
{
    partial class FormYaslandirmaAnalizi
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            formAssistant1 = new DevExpress.XtraBars.FormAssistant();
            progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            simpleButtonRaporla = new DevExpress.XtraEditors.SimpleButton { Text = "Raporla" };
            radioButtonvade = new System.Windows.Forms.RadioButton { Text = "Vade Tarihine Göre", AutoSize = true };
            radioButtonIslem = new System.Windows.Forms.RadioButton { Text = "İşlem Tarihine Göre", AutoSize = true };
            gridControl1 = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            simpleButtonKapat = new DevExpress.XtraEditors.SimpleButton { Text = "Kapat" };
            checkEditKapanmamisKapat = new DevExpress.XtraEditors.CheckEdit { Text = "Bakiyeye Göre Kapat" };
            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            simpleButtonDetayExcelKaydet = new DevExpress.XtraEditors.SimpleButton { Text = "Excel" };
            simpleButtonDetayYaz = new DevExpress.XtraEditors.SimpleButton { Text = "Yazdır" };
            labelControl10 = new DevExpress.XtraEditors.LabelControl { Text = "Firma" };
            labelControl3 = new DevExpress.XtraEditors.LabelControl { Text = "Aktif Firma" };
            textEditAktifFirma = new DevExpress.XtraEditors.TextEdit();
            gridLookUpEdit1 = new DevExpress.XtraEditors.GridLookUpEdit();
            gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            checkEditGecenyildaRaporla = new DevExpress.XtraEditors.CheckEdit { Text = "Geçen Yılda Raporla" };
            radioButtonIslemKapatmalariDikkateAlma = new System.Windows.Forms.RadioButton { Text = "İşlem Tarihi (Kapatmalar Dikkate Alınmadan)", AutoSize = true };
            radioButtonIslemTarihineGore6Aylik = new System.Windows.Forms.RadioButton { Text = "İşlem Tarihine Göre Aylık", AutoSize = true };
            radioButtonVadeTarihineGore6Aylik = new System.Windows.Forms.RadioButton { Text = "Vade Tarihine Göre Aylık", AutoSize = true };
            gridControl1.MainView = gridView1;
            radioButtonIslem.Checked = true;
            backgroundWorker1.WorkerReportsProgress = true;
            gridColumn4.FieldName = "SirketKodu"; gridColumn5.FieldName = "Birlesmis";
            gridLookUpEdit1View.Columns.AddRange(new[] { gridColumn4, gridColumn5, gridColumn6, gridColumn7 });
            gridLookUpEdit1.Properties.View = gridLookUpEdit1View;
            textEditAktifFirma.Text = FormMenu.SirketNo + "-" + FormMenu.BolumNo;
            FlowLayoutPanel ust = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            ust.Controls.AddRange(new Control[] { progressBarControl1, simpleButtonRaporla, Grup(radioButtonIslem, radioButtonvade, radioButtonIslemKapatmalariDikkateAlma, radioButtonIslemTarihineGore6Aylik, radioButtonVadeTarihineGore6Aylik), simpleButtonKapat, checkEditKapanmamisKapat, simpleButtonDetayExcelKaydet, simpleButtonDetayYaz, labelControl10, labelControl3, textEditAktifFirma, gridLookUpEdit1, checkEditGecenyildaRaporla });
            TabControl sekmeler = new TabControl { Dock = DockStyle.Fill };
            sekmeler.TabPages.Add(new TabPage("Yaşlandırma") { Controls = { gridControl1 } });
            ClientSize = new System.Drawing.Size(1200, 700);
            Controls.Add(sekmeler); Controls.Add(ust);
            Text = "Cari Hesap Yaşlandırma Analizi";
            simpleButtonKapat.Click += simpleButtonKapat_Click;
            simpleButtonRaporla.Click += simpleButtonRaporla_Click;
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

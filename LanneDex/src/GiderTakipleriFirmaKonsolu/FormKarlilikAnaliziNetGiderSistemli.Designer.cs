using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPivotGrid;
using SeltaNo;

namespace LanneDex.GiderTakipleriFirmaKonsolu
{
    partial class FormKarlilikAnaliziNetGiderSistemli
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>Raporlanacak firma (Firmalar.Id); konsol verir.</summary>
        public int GelenFirmaId;
        /// <summary>Açılınca kendiliğinden hesaplayıp kapanır (tüm firmaların toplu çalışması).</summary>
        public bool OtohesaplaKapat;
        /// <summary>Raporlanacak ay (1-12); 0 ise tarihler bu ay.</summary>
        public int OtogelenAyno;
        private Firmalar aktiffirma;
        private PivotGridControl pivotGridControlMalzemeOzet;
        private DevExpress.XtraEditors.DateEdit dateEdit1, dateEdit2;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.TextEdit textEditBrutKar, textEditBrutkarlilikoran, textEditGiderToplami, textEditKesilenFiyatFarki, textEditAlinanFiyatFarki, textEditNetKar, textEditNetKarlilikOrani;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRaporla, simpleButtonExcelAktar, simpleButtonPrint;
        private DevExpress.XtraEditors.LabelControl labelControlRaporlamaZamani;
        private DevExpress.XtraGauges.Win.Gauges.State.StateIndicatorComponent stateIndicatorComponent1;

        public FormKarlilikAnaliziNetGiderSistemli()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.stateIndicatorComponent1 = new DevExpress.XtraGauges.Win.Gauges.State.StateIndicatorComponent();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true };
            this.backgroundWorker1.DoWork += this.backgroundWorker1_DoWork;
            this.backgroundWorker1.ProgressChanged += this.backgroundWorker1_ProgressChanged;
            this.backgroundWorker1.RunWorkerCompleted += this.backgroundWorker1_RunWorkerCompleted;
            FlowLayoutPanel ust = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 90 };
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit { Name = "dateEdit1", Width = 110 };
            this.dateEdit2 = new DevExpress.XtraEditors.DateEdit { Name = "dateEdit2", Width = 110 };
            this.simpleButtonRaporla = new DevExpress.XtraEditors.SimpleButton { Name = "simpleButtonRaporla", Text = "Raporla" };
            this.simpleButtonExcelAktar = new DevExpress.XtraEditors.SimpleButton { Name = "simpleButtonExcelAktar", Text = "Excel" };
            this.simpleButtonPrint = new DevExpress.XtraEditors.SimpleButton { Name = "simpleButtonPrint", Text = "Yazdır" };
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl { Name = "progressBarControl1", Width = 200 };
            this.labelControlRaporlamaZamani = new DevExpress.XtraEditors.LabelControl { Name = "labelControlRaporlamaZamani", AutoSize = true };
            ust.Controls.AddRange(new Control[] { this.dateEdit1, this.dateEdit2, this.simpleButtonRaporla, this.simpleButtonExcelAktar, this.simpleButtonPrint, this.progressBarControl1, this.labelControlRaporlamaZamani });
            string[] basliklar = { "Brüt Kar", "Brüt Karlılık %", "Gider Toplamı", "Kesilen Fiyat Farkı", "Alınan Fiyat Farkı", "Net Kar", "Net Karlılık %" };
            DevExpress.XtraEditors.TextEdit[] kutular = {
                this.textEditBrutKar = new DevExpress.XtraEditors.TextEdit { Name = "textEditBrutKar" },
                this.textEditBrutkarlilikoran = new DevExpress.XtraEditors.TextEdit { Name = "textEditBrutkarlilikoran" },
                this.textEditGiderToplami = new DevExpress.XtraEditors.TextEdit { Name = "textEditGiderToplami" },
                this.textEditKesilenFiyatFarki = new DevExpress.XtraEditors.TextEdit { Name = "textEditKesilenFiyatFarki" },
                this.textEditAlinanFiyatFarki = new DevExpress.XtraEditors.TextEdit { Name = "textEditAlinanFiyatFarki" },
                this.textEditNetKar = new DevExpress.XtraEditors.TextEdit { Name = "textEditNetKar" },
                this.textEditNetKarlilikOrani = new DevExpress.XtraEditors.TextEdit { Name = "textEditNetKarlilikOrani" } };
            for (int i = 0; i < kutular.Length; i++)
            {
                kutular[i].Width = 100;
                ust.Controls.Add(new DevExpress.XtraEditors.LabelControl { Text = basliklar[i], AutoSize = true });
                ust.Controls.Add(kutular[i]);
            }
            this.pivotGridControlMalzemeOzet = new PivotGridControl { Name = "pivotGridControlMalzemeOzet", Dock = DockStyle.Fill };
            this.pivotGridControlMalzemeOzet.Fields.Add("Malzeme Kodu", PivotArea.RowArea);
            this.pivotGridControlMalzemeOzet.Fields.Add("Malzeme Açıklaması", PivotArea.RowArea);
            foreach (string alan in new[] { "MiktarAnaBrm", "Net Tutar", "Maliyet", "Kar" })
                this.pivotGridControlMalzemeOzet.Fields.Add(alan, PivotArea.DataArea);
            this.simpleButtonRaporla.Click += this.simpleButtonRaporla_Click;
            this.simpleButtonExcelAktar.Click += this.simpleButtonExcelAktar_Click;
            this.simpleButtonPrint.Click += this.simpleButtonPrint_Click;
            this.Controls.Add(this.pivotGridControlMalzemeOzet);
            this.Controls.Add(ust);
            this.Name = "FormKarlilikAnaliziNetGiderSistemli";
            this.Text = "Net Karlılık Analizi";
            this.Size = new System.Drawing.Size(1100, 700);
            this.Load += this.FormKarlilikAnaliziNetGiderSistemli_Load;
        }

        /// <summary>Firmayı okur, tarihleri ayın başı/sonuna kurar; OtohesaplaKapat ise raporu başlatır.</summary>
        private void FormKarlilikAnaliziNetGiderSistemli_Load(object sender, EventArgs e)
        {
            using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
                aktiffirma = db.Firmalar.FirstOrDefault(f => f.Id == GelenFirmaId);
            int ay = OtogelenAyno > 0 ? OtogelenAyno : DateTime.Today.Month;
            dateEdit1.DateTime = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(ay, DateTime.Today.Year);
            dateEdit2.DateTime = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(ay, DateTime.Today.Year);
            if (aktiffirma != null) Text = "Net Karlılık Analizi : " + aktiffirma.FirmaAdi;
            if (OtohesaplaKapat) simpleButtonRaporla_Click(this, EventArgs.Empty);
        }

        private void simpleButtonRaporla_Click(object sender, EventArgs e)
        {
            if (aktiffirma == null || backgroundWorker1.IsBusy) return;
            simpleButtonRaporla.Enabled = false;
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>Karlılık oranı hücresi: (net tutar - maliyet) / maliyet * 100.</summary>
        private void pivotGridControl1_CustomCellDisplayText2(object sender, PivotCellDisplayTextEventArgs e)
        {
            if (e.DataField.FieldName != "KarlilikOrani") return;
            decimal maliyet = Convert.ToDecimal(e.GetFieldValue(pivotGridControlMalzemeOzet.Fields["Maliyet"]));
            decimal tutar = Convert.ToDecimal(e.GetFieldValue(pivotGridControlMalzemeOzet.Fields["Net Tutar"]));
            decimal islem = maliyet == 0 ? 0 : ((tutar - maliyet) / maliyet) * 100;
            e.DisplayText = String.Format("{0:n3}", islem);
        }
    }
}

using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using Kutuphanem;

namespace LanneDex.Raporlama_Sistemi
{
    partial class FormRaporlamaYoneticiKonsoluStokLogo
    {
        private System.ComponentModel.IContainer components = null;
        private IniFile dosya_in = new IniFile();
        private _CryptoEngine cr = new _CryptoEngine("CRYPTO_KEY_PLACEHOLDER");
        private DataTable tablotumgrup = new DataTable(), tablofiltreligrup = new DataTable(), tablografikurungrubu = new DataTable();
        private string kalanzamansaniye, kalanzamandakika;
        private int topzamansaniye;
        private DataGridView dataGridViewUrunStogu, dataGridViewhareketgormeyenler, dataGridViewtop100;
        private ChartControl chartControl1, chartControlstokpay;
        private ComboBoxEdit comboBoxEdit1;
        private DateEdit dateEdit2;
        private LabelControl labelControl4, labelControl5, labelControl6, labelControl7;
        private MarqueeProgressBarControl marqueeProgressBarControl1;
        private NumericUpDown numericUpDown1;
        private TextBox textBoxGuncelleme;
        private TextEdit textEditKodbaslangici, textEditkodbitisi, textEditambarlar, textEditStokGunu, textEditTotalBrutStok, textEditTotalNetStok, textEditTotalUruncesidi;
        private System.Windows.Forms.Timer timer1, timer2;
        private RadioButton radioButtonCariHesap;
        private GroupControl groupControl5;
        private SimpleButton simpleButtonKapat, simpleButtonYeniRaporla;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem buÜrününHareketGörmeyenleriToolStripMenuItem, filtreyiTemizleToolStripMenuItem, buÜrününStokDetayıToolStripMenuItem;

        static DataGridView Tablo(params string[] basliklar)
        {
            DataGridView tablo = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false };
            foreach (string b in basliklar)
                tablo.Columns.Add("K" + tablo.Columns.Count, b);
            return tablo;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            dataGridViewUrunStogu = Tablo("Malzeme Grubu", "Brüt Stok Tutarı", "Net Stok Tutarı", "Stok Günü");
            dataGridViewhareketgormeyenler = Tablo("Malzeme Adı", "Miktar", "Net Tutar", "Birim", "Son Satış Tarihi", "Gün", "Malzeme Kodu", "Açıklama", "Malzeme Grubu");
            dataGridViewtop100 = Tablo("Malzeme Adı", "Net Tutar", "Brüt Tutar", "Stok Günü", "Son Satış Tarihi", "Malzeme Kodu", "Malzeme Grubu");
            dataGridViewUrunStogu.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            chartControl1 = new ChartControl { Dock = DockStyle.Fill };
            chartControlstokpay = new ChartControl { Dock = DockStyle.Fill };
            comboBoxEdit1 = new ComboBoxEdit { Width = 120 };
            foreach (ViewType tur in new[] { ViewType.Bar, ViewType.Pie, ViewType.Line, ViewType.Area, ViewType.Doughnut })
                comboBoxEdit1.Properties.Items.Add(tur);
            dateEdit2 = new DateEdit { DateTime = DateTime.Today };
            labelControl4 = new LabelControl { Text = "Net Stok" }; labelControl5 = new LabelControl { Text = "Brüt Stok" };
            labelControl6 = new LabelControl { Text = "Ürün Çeşidi" }; labelControl7 = new LabelControl { Text = "Stok Günü" };
            marqueeProgressBarControl1 = new MarqueeProgressBarControl { Width = 200 };
            numericUpDown1 = new NumericUpDown { Maximum = 1440, Width = 60 };
            textBoxGuncelleme = new TextBox { Width = 60, ReadOnly = true };
            textEditKodbaslangici = new TextEdit { Width = 100 }; textEditkodbitisi = new TextEdit { Width = 100 }; textEditambarlar = new TextEdit { Width = 100 };
            textEditStokGunu = new TextEdit(); textEditTotalBrutStok = new TextEdit(); textEditTotalNetStok = new TextEdit(); textEditTotalUruncesidi = new TextEdit();
            timer1 = new System.Windows.Forms.Timer(components);
            timer2 = new System.Windows.Forms.Timer(components);
            radioButtonCariHesap = new RadioButton { Visible = false };
            groupControl5 = new GroupControl { Visible = false };
            simpleButtonKapat = new SimpleButton { Text = "Kapat" };
            simpleButtonYeniRaporla = new SimpleButton { Text = "Raporla" };
            contextMenuStrip1 = new ContextMenuStrip(components);
            buÜrününHareketGörmeyenleriToolStripMenuItem = new ToolStripMenuItem { Text = "Bu Ürün Grubunun Hareket Görmeyenleri" };
            filtreyiTemizleToolStripMenuItem = new ToolStripMenuItem { Text = "Filtreyi Temizle" };
            buÜrününStokDetayıToolStripMenuItem = new ToolStripMenuItem { Text = "Bu Ürün Grubunun Stok Detayı" };
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { buÜrününHareketGörmeyenleriToolStripMenuItem, filtreyiTemizleToolStripMenuItem, buÜrününStokDetayıToolStripMenuItem });
            dataGridViewUrunStogu.ContextMenuStrip = contextMenuStrip1;
            FlowLayoutPanel ust = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            ust.Controls.AddRange(new Control[] { new Label { Text = "Tarih", AutoSize = true }, dateEdit2, new Label { Text = "Ambarlar", AutoSize = true }, textEditambarlar,
                new Label { Text = "Malzeme Kodu", AutoSize = true }, textEditKodbaslangici, textEditkodbitisi, simpleButtonYeniRaporla, new Label { Text = "Yenileme (dk)", AutoSize = true }, numericUpDown1, textBoxGuncelleme,
                comboBoxEdit1, marqueeProgressBarControl1, labelControl4, textEditTotalNetStok, labelControl5, textEditTotalBrutStok, labelControl6, textEditTotalUruncesidi, labelControl7, textEditStokGunu, simpleButtonKapat, radioButtonCariHesap, groupControl5 });
            TabControl sekmeler = new TabControl { Dock = DockStyle.Fill };
            sekmeler.TabPages.Add(new TabPage("Ürün Grubu Stokları") { Controls = { dataGridViewUrunStogu } });
            sekmeler.TabPages.Add(new TabPage("Hareket Görmeyenler") { Controls = { dataGridViewhareketgormeyenler } });
            sekmeler.TabPages.Add(new TabPage("İlk 100") { Controls = { dataGridViewtop100 } });
            sekmeler.TabPages.Add(new TabPage("Grafik") { Controls = { chartControl1 } });
            sekmeler.TabPages.Add(new TabPage("Stok Payı") { Controls = { chartControlstokpay } });
            ClientSize = new System.Drawing.Size(1200, 700);
            Controls.Add(sekmeler); Controls.Add(ust);
            Text = "Yönetici Konsolu Stok Durum Raporu";
            Load += FormRaporlamaYoneticiKonsoluSatis_Load;
            comboBoxEdit1.SelectedIndexChanged += comboBoxEdit1_SelectedIndexChanged;
            radioButtonCariHesap.CheckedChanged += radioButtonCariHesap_CheckedChanged;
            textEditambarlar.EditValueChanged += textEditambarlar_EditValueChanged;
            dateEdit2.EditValueChanged += dateEdit2_EditValueChanged;
            textEditKodbaslangici.EditValueChanged += textEditKodbaslangici_EditValueChanged;
            textEditkodbitisi.EditValueChanged += textEditkodbitisi_EditValueChanged;
            groupControl5.Paint += groupControl5_Paint;
            simpleButtonKapat.Click += simpleButtonKapat_Click;
            timer2.Tick += timer2_Tick;
            numericUpDown1.ValueChanged += numericUpDown1_ValueChanged;
            timer1.Tick += timer1_Tick;
            buÜrününHareketGörmeyenleriToolStripMenuItem.Click += buÜrününHareketGörmeyenleriToolStripMenuItem_Click;
            filtreyiTemizleToolStripMenuItem.Click += filtreyiTemizleToolStripMenuItem_Click;
            buÜrününStokDetayıToolStripMenuItem.Click += buÜrününStokDetayıToolStripMenuItem_Click;
            simpleButtonYeniRaporla.Click += simpleButtonYeniRaporla_Click;
        }
    }
}

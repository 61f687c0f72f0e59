using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Kutuphanem;

namespace LanneDex.Raporlama_Sistemi
{
    partial class FormYoneticiKonsoluFinansDenge
    {
        private System.ComponentModel.IContainer components = null;
        private CheckEdit checkEditAcikHesapAlacaklar, checkEditAcikHesaplarBorclar, checkEditBankaBakiye, checkEditBankaSenetler, checkEditBankaTahsilCekler, checkEditBorcTakiptenRaporla,
            checkEditDigerOdemeler, checkEditElimizdekiCekler, checkEditKasa, checkEditKrediler, checkEditOdenecekCekler, checkEditOdenecekSenetler, checkEditPortfoydekiSenetler, checkEditVisa;
        private DateEdit dateEdit1, dateEdit2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl1;
        private TextEdit textEditAlacakKodbas, textEditAlacakKodbit, textEditBorcKodbas, textEditBorcKodbit, textEditCariHesap, textEditKasaKodlari;
        private SimpleButton simpleButtonRaporla, simpleButtonDetay, simpleButtonDigerOdemeVeAlicilar;

        public FormYoneticiKonsoluFinansDenge()
        {
            InitializeComponent();
        }

        static CheckEdit Secim(string metin) => new CheckEdit { Text = metin, Checked = true, Width = 210 };

        static TextEdit Kod(string ipucu) => new TextEdit { Width = 90, ToolTip = ipucu };

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            checkEditAcikHesapAlacaklar = Secim("Açık Hesap Alacaklarımız"); checkEditAcikHesaplarBorclar = Secim("Açık Hesap Borçlarımız");
            checkEditBankaBakiye = Secim("Bankadaki Hesaplarım"); checkEditBankaSenetler = Secim("Bankadaki Senetler"); checkEditBankaTahsilCekler = Secim("Banka Tahsildeki Çekler");
            checkEditElimizdekiCekler = Secim("Portföydeki Çekler"); checkEditPortfoydekiSenetler = Secim("Portföydeki Senetler");
            checkEditOdenecekCekler = Secim("Ödenecek Çekler"); checkEditOdenecekSenetler = Secim("Ödenecek Senetler"); checkEditVisa = Secim("Vısalar");
            checkEditKrediler = Secim("Ödenecek Krediler"); checkEditDigerOdemeler = Secim("Diğer Ödeme ve Alacaklar"); checkEditKasa = Secim("Kasa Bakiyesi");
            checkEditBorcTakiptenRaporla = new CheckEdit { Text = "Borç Takipten Raporla", Width = 210 };
            dateEdit1 = new DateEdit { DateTime = DateTime.Today };
            dateEdit2 = new DateEdit { DateTime = DateTime.Today.AddMonths(1) };
            textEditBorcKodbas = Kod("Borç Kodu Başlangıç"); textEditBorcKodbit = Kod("Borç Kodu Bitiş"); textEditAlacakKodbas = Kod("Alacak Kodu Başlangıç"); textEditAlacakKodbit = Kod("Alacak Kodu Bitiş");
            textEditCariHesap = Kod("Cari Hesap"); textEditKasaKodlari = Kod("Kasa Kodları");
            simpleButtonRaporla = new SimpleButton { Text = "Raporla" }; simpleButtonDetay = new SimpleButton { Text = "Detay" };
            simpleButtonDigerOdemeVeAlicilar = new SimpleButton { Text = "Diğer Ödeme ve Alacaklar", Width = 160 };
            gridControl1 = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridControl1.MainView = gridView1;
            spreadsheetControl1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl { Dock = DockStyle.Fill };
            FlowLayoutPanel secimler = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            secimler.Controls.AddRange(new Control[] { checkEditAcikHesapAlacaklar, checkEditAcikHesaplarBorclar, checkEditBankaBakiye, checkEditBankaSenetler, checkEditBankaTahsilCekler,
                checkEditElimizdekiCekler, checkEditPortfoydekiSenetler, checkEditOdenecekCekler, checkEditOdenecekSenetler, checkEditVisa, checkEditKrediler, checkEditDigerOdemeler, checkEditKasa, checkEditBorcTakiptenRaporla });
            FlowLayoutPanel ust = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            ust.Controls.AddRange(new Control[] { new Label { Text = "Tarih", AutoSize = true }, dateEdit1, dateEdit2, new Label { Text = "Borç Kodları", AutoSize = true }, textEditBorcKodbas, textEditBorcKodbit,
                new Label { Text = "Alacak Kodları", AutoSize = true }, textEditAlacakKodbas, textEditAlacakKodbit, new Label { Text = "Cari", AutoSize = true }, textEditCariHesap,
                new Label { Text = "Kasa", AutoSize = true }, textEditKasaKodlari, simpleButtonRaporla, simpleButtonDetay, simpleButtonDigerOdemeVeAlicilar });
            TabControl sekmeler = new TabControl { Dock = DockStyle.Fill };
            sekmeler.TabPages.Add(new TabPage("Denge") { Controls = { gridControl1 } });
            sekmeler.TabPages.Add(new TabPage("Takvim") { Controls = { spreadsheetControl1 } });
            ClientSize = new System.Drawing.Size(1200, 700);
            Controls.Add(sekmeler); Controls.Add(secimler); Controls.Add(ust);
            Text = "Yönetici Konsolu Finans Denge Raporu";
            Load += FormYoneticiKonsoluFinansDenge_Load;
            simpleButtonRaporla.Click += simpleButtonRaporla_Click;
            simpleButtonDetay.Click += simpleButtonDetay_Click;
            simpleButtonDigerOdemeVeAlicilar.Click += simpleButtonDigerOdemeVeAlicilar_Click;
            textEditBorcKodbas.EditValueChanged += textEditBorcKodbas_EditValueChanged;
            textEditBorcKodbit.EditValueChanged += textEditBorcKodbit_EditValueChanged;
            textEditAlacakKodbas.EditValueChanged += textEditAlacakKodbas_EditValueChanged;
            textEditAlacakKodbit.EditValueChanged += textEditAlacakKodbit_EditValueChanged;
            textEditCariHesap.EditValueChanged += textEditCariHesap_EditValueChanged;
            textEditKasaKodlari.EditValueChanged += textEditKasaKodlari_EditValueChanged;
        }

        /// <summary>Kayıt defterine yazılan kod aralıklarını geri okur.</summary>
        private void FormYoneticiKonsoluFinansDenge_Load(object sender, EventArgs e)
        {
            string anahtar = @"Software\Evrorel\OtomasyonSistemleri";
            TextEdit[] alanlar = { textEditBorcKodbas, textEditBorcKodbit, textEditAlacakKodbas, textEditAlacakKodbit, textEditCariHesap, textEditKasaKodlari };
            string[] adlar = { "FinansDengeBorcKodbasi", "FinansDengeBorcKodbitis", "FinansDengeAlacakKodbasi", "FinansDengeAlacakKodbitis", "DbsCariHesaplar", "DbsKasaKodlari" };
            for (int i = 0; i < alanlar.Length; i++)
            {
                try
                {
                    alanlar[i].Text = regeditislem.reg_oku(anahtar, adlar[i]) ?? "";
                }
                catch
                {
                }
            }
        }
    }
}

using System.Windows.Forms;

namespace LanneDex.DepoOtomasyonSistemi
{
    partial class FormAracYukleme
    {
        /// <summary>Yüklenen belgenin türü; yukle() bu türe göre satırları okur.</summary>
        public enum tur { Fatura, Siparis, Alimiade, Irsaliye, ParcaliSevk, AmbarFisi }

        /// <summary>Yükleme emrinin kimliği (YuklemeSekli 1 iken yüklemeler bu emre yazılır).</summary>
        public int gelenemirid;

        private DataGridView dataGridViewYuklenmemis, dataGridViewYuklenen;
        private DateTimePicker dateTimePickerTarihbas, dateTimePickerTarihbit;
        private RadioButton radioButtonFatura, radioButtonSiparis, radioButtonAlimIade, radioButtonSatisIrsaliye, radioButtonEmanet, radioButtonAmbarFisi;
        private CheckedListBox checkedListBox1;
        private TextBox textBoxFiltre;
        private ComboBox comboBoxBolge;
        private CurrencyBox.CurrencyBox currencyBoxYuklenmemisToplamKg, currencyBoxYuklenmemisToplamTl;
        private Button buttonSeciliYukle;
        private System.ComponentModel.IContainer components = null;

        public FormAracYukleme()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DuzTasarim.Olustur(this);
            Text = "Araç Yükleme";
            Size = new System.Drawing.Size(1100, 700);
            radioButtonFatura.Text = "Fatura"; radioButtonSiparis.Text = "Sipariş"; radioButtonAlimIade.Text = "Alım İade"; radioButtonSatisIrsaliye.Text = "Satış İrsaliye";
            radioButtonEmanet.Text = "Parçalı Sevk"; radioButtonAmbarFisi.Text = "Ambar Fişi"; buttonSeciliYukle.Text = "Seçilileri Yükle";
            radioButtonSiparis.Checked = true;
            dateTimePickerTarihbas.Format = dateTimePickerTarihbit.Format = DateTimePickerFormat.Short;
            dateTimePickerTarihbas.Value = System.DateTime.Today.AddDays(-7);
            checkedListBox1.Items.Add("Tümü", true);
            checkedListBox1.Height = 60;
            currencyBoxYuklenmemisToplamKg.ReadOnly = currencyBoxYuklenmemisToplamTl.ReadOnly = true;
            // Yüklenmemiş belgeler: 14 sütun konumla okunur; 2 seçim (1/0), 8 tutar, 9 kg, 10 belge referansı.
            string[] basliklar = { "Tarih", "Fiş No", "Seç", "Cari Kodu", "Cari Adı", "İl", "İlçe", "Açıklama", "Tutar", "Kg", "Referans", "Sevk Şube", "Sevk Adres", "Plasiyer" };
            for (int i = 0; i < basliklar.Length; i++)
                dataGridViewYuklenmemis.Columns.Add(i == 2 ? new DataGridViewCheckBoxColumn { TrueValue = "1", FalseValue = "0" } : new DataGridViewTextBoxColumn { ReadOnly = true });
            for (int i = 0; i < basliklar.Length; i++) dataGridViewYuklenmemis.Columns[i].HeaderText = basliklar[i];
            // Mono's check box cell keeps true/false when ticked, not the column's TrueValue/FalseValue ("1"/"0") that the load reads.
            dataGridViewYuklenmemis.CellValueChanged += (s, e) => { if (e.ColumnIndex == 2 && e.RowIndex >= 0 && dataGridViewYuklenmemis[2, e.RowIndex].Value is bool b) dataGridViewYuklenmemis[2, e.RowIndex].Value = b ? "1" : "0"; };
            dataGridViewYuklenmemis.AllowUserToAddRows = dataGridViewYuklenen.AllowUserToAddRows = false;
            dataGridViewYuklenen.ReadOnly = true;
            SplitContainer bolme = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            dataGridViewYuklenmemis.Dock = dataGridViewYuklenen.Dock = DockStyle.Fill;
            bolme.Panel1.Controls.Add(dataGridViewYuklenmemis);
            bolme.Panel2.Controls.Add(dataGridViewYuklenen);
            Controls.Add(bolme);
            DuzTasarim.Serbestler(this, this);
            Load += (s, e) => { listeleYuklenmemisListe(); listeleYukleneyeVerilen(); };
            radioButtonFatura.CheckedChanged += radioButtonFatura_CheckedChanged;
            foreach (RadioButton r in new[] { radioButtonFatura, radioButtonSiparis, radioButtonAlimIade, radioButtonSatisIrsaliye, radioButtonEmanet, radioButtonAmbarFisi })
                r.CheckedChanged += (s, e) => { if (((RadioButton)s).Checked && IsHandleCreated) listeleYuklenmemisListe(); };
            dateTimePickerTarihbas.ValueChanged += dateTimePickerTarihbas_ValueChanged;
            dateTimePickerTarihbit.ValueChanged += dateTimePickerTarihbit_ValueChanged;
            buttonSeciliYukle.Click += buttonSeciliYukle_Click;
        }
    }
}

using System.Windows.Forms;

namespace LanneDex.SatisOtomasyonSistemi
{
    partial class FormHedefRaporFiltresi
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DuzTasarim.Olustur(this);
            Text = "Hedef Raporları";
            Name = "FrmHedefRaporFiltresi";
            Size = new System.Drawing.Size(560, 520);
            Label10.Text = "Şirket"; Label9.Text = "Dönem"; Label1.Text = "Hedef Türü"; Label2.Text = "Yıl"; Label3.Text = "Ay"; Label_tarih.Text = "Tarih Aralığı";
            GroupBox1.Text = "Firma"; GroupBox2.Text = "Rapor Türü"; GroupBox3.Text = "Çıktı"; GroupBox4.Text = "Plasiyer Aralığı"; GroupBox5.Text = "Hedef";
            Radiobtn_urune_gore.Text = "Ürün Grubuna Göre"; RadioBtn_satistems_gore.Text = "Satış Temsilcisine Göre"; radioButtonAnaTotal.Text = "Ana Toplam";
            RadioBtn_cr_rapor.Text = "Rapor"; RadioBtn_tablo_rapor.Text = "Tablo"; CheckBox_satisolmayan_st_listele.Text = "Satışı Olmayan Plasiyerleri Listele";
            CheckBox_ana.Text = "Ana Hedef"; CheckBox_diger.Text = "Diğer Hedefler"; Btn_raporla.Text = "Raporla";
            Radiobtn_urune_gore.Checked = RadioBtn_tablo_rapor.Checked = CheckBox_ana.Checked = true;
            Text_stkodbas.Enabled = Text_stkodbit.Enabled = false;
            Label_tarih.Visible = DateTimePicker_bastarih.Visible = DateTimePicker_bittarih.Visible = false;
            ComboBox_ay.DropDownStyle = ComboBox_hedef_tur.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBox_ay.Items.AddRange(new object[] { "Ocak", "Şubat", "Mart", "Nisan", "Mayıs", "Haziran", "Temmuz", "Ağustos", "Eylül", "Ekim", "Kasım", "Aralık", "Tarih Aralığı" });
            ComboBox_hedef_tur.Items.AddRange(new object[] { "Tümü", "Net TL", "Brüt TL", "Adet", "Koli", "Nokta", "Kg", "Genel TL" });
            for (int yil = System.DateTime.Today.Year - 5; yil <= System.DateTime.Today.Year + 1; yil++) ComboBox_yil.Items.Add(yil.ToString());
            PictureBox1.Visible = false;
            Grup(GroupBox1, Label10, Text_sirketno1, Label9, Text_donemno1);
            Grup(GroupBox2, Radiobtn_urune_gore, RadioBtn_satistems_gore, radioButtonAnaTotal);
            Grup(GroupBox3, RadioBtn_cr_rapor, RadioBtn_tablo_rapor);
            Grup(GroupBox4, CheckBox_satisolmayan_st_listele, Text_stkodbas, Text_stkodbit);
            Grup(GroupBox5, Label1, ComboBox_hedef_tur, CheckBox_ana, CheckBox_diger);
            FlowLayoutPanel donem = new FlowLayoutPanel { AutoSize = true };
            donem.Controls.AddRange(new Control[] { Label2, ComboBox_yil, Label3, ComboBox_ay, Label_tarih, DateTimePicker_bastarih, DateTimePicker_bittarih });
            FlowLayoutPanel ana = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            ana.Controls.AddRange(new Control[] { GroupBox1, donem, GroupBox5, GroupBox4, GroupBox2, GroupBox3, Btn_raporla, PictureBox1 });
            Controls.Add(ana);
            Load += FrmHedefRaporFiltresi_Load;
            Btn_raporla.Click += Btn_raporla_Click;
            ComboBox_ay.SelectedIndexChanged += ComboBox_ay_SelectedIndexChanged;
            CheckBox_satisolmayan_st_listele.CheckedChanged += CheckBox_satisolmayan_st_listele_CheckedChanged;
        }

        static void Grup(GroupBox kutu, params Control[] icerik)
        {
            FlowLayoutPanel akis = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
            foreach (Control c in icerik) { if (c is Label || c is ButtonBase) c.AutoSize = true; akis.Controls.Add(c); }
            kutu.AutoSize = true;
            kutu.MinimumSize = new System.Drawing.Size(500, 0);
            kutu.Controls.Add(akis);
        }
    }
}

using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

namespace LanneDex.Perakende
{
    partial class FormWincorAktarim
    {
        private XtraTabControl xtraTabControl1;
        private TextEdit textEditSqlMainDatabase;
        private DateEdit dateEditSatisKontrol, dateEditIadeTarihi, dateEditTahsilatTarih;
        private CheckEdit checkEditLobjectOturumHerKayitta;
        private SimpleButton simpleButtonListele, simpleButtonRaporla, simpleButtonAktar, simpleButtonsil, simpleButtonIadeListele, simpleButtonIadeAktar, simpleButtonTahsilatListele, simpleButton2;
        private GridControl gridControlKasa, gridControlKasaİade, gridControlKasaRAporwincor, gridControlLogoSatisRaporu, gridControlKasaTahsilatlari;
        private GridView gridViewKasa, gridViewKasaİade, gridView1, gridView2, gridViewkasatahsilatlari;
        private ListBox listBoxSonuc;
        private System.ComponentModel.IContainer components = null;

        public FormWincorAktarim()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DuzTasarim.Olustur(this);
            Text = "Wincor Kasa Aktarım";
            Size = new System.Drawing.Size(1100, 700);
            simpleButtonListele.Text = "Malzemeleri Kasaya Aktar"; simpleButtonRaporla.Text = "Raporla"; simpleButtonAktar.Text = "Satışları Logoya Aktar"; simpleButtonsil.Text = "Mükerrerleri Sil";
            simpleButtonIadeListele.Text = "İadeleri Listele"; simpleButtonIadeAktar.Text = "İadeleri Aktar"; simpleButtonTahsilatListele.Text = "Tahsilatları Listele"; simpleButton2.Text = "Tahsilatları Logoya Aktar";
            checkEditLobjectOturumHerKayitta.Text = "Her Kayıtta Logo Oturumu Aç";
            textEditSqlMainDatabase.Properties.ReadOnly = true;
            foreach (DateEdit d in new[] { dateEditSatisKontrol, dateEditIadeTarihi, dateEditTahsilatTarih }) d.DateTime = System.DateTime.Today;
            Sayfa("Malzeme", null, null, textEditSqlMainDatabase, simpleButtonListele);
            Sayfa("Satışlar", gridControlKasa, gridViewKasa, dateEditSatisKontrol, simpleButtonRaporla, simpleButtonAktar, simpleButtonsil, checkEditLobjectOturumHerKayitta);
            Sayfa("Wincor Kasa Raporu", gridControlKasaRAporwincor, gridView1);
            Sayfa("Logo Satış Raporu", gridControlLogoSatisRaporu, gridView2);
            Sayfa("İadeler", gridControlKasaİade, gridViewKasaİade, dateEditIadeTarihi, simpleButtonIadeListele, simpleButtonIadeAktar);
            Sayfa("Tahsilatlar", gridControlKasaTahsilatlari, gridViewkasatahsilatlari, dateEditTahsilatTarih, simpleButtonTahsilatListele, simpleButton2);
            listBoxSonuc.Dock = DockStyle.Fill;
            xtraTabControl1.TabPages[0].Controls.Add(listBoxSonuc);
            listBoxSonuc.BringToFront();
            xtraTabControl1.Dock = DockStyle.Fill;
            Controls.Add(xtraTabControl1);
            Load += (s, e) => Baglantilar();
            FormClosing += FormWincorAktarim_FormClosing;
            simpleButtonListele.Click += simpleButtonListele_Click;
            simpleButtonRaporla.Click += simpleButtonRaporla_Click;
            simpleButtonAktar.Click += simpleButtonAktar_Click;
            simpleButtonsil.Click += simpleButtonsil_Click;
            simpleButtonIadeListele.Click += simpleButtonIadeListele_Click;
            simpleButtonIadeAktar.Click += simpleButtonIadeAktar_Click;
            simpleButtonTahsilatListele.Click += simpleButtonTahsilatListele_Click;
            simpleButton2.Click += simpleButton2_Click;
            gridViewKasa.RowStyle += gridViewKasa_RowStyle;
            gridViewKasaİade.RowStyle += gridViewKasaİade_RowStyle;
        }

        void Sayfa(string baslik, GridControl grid, GridView gorunum, params Control[] ust)
        {
            XtraTabPage sayfa = xtraTabControl1.TabPages.Add(baslik);
            if (grid != null) { grid.MainView = gorunum; grid.Dock = DockStyle.Fill; gorunum.OptionsBehavior.Editable = false; sayfa.Controls.Add(grid); }
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            foreach (Control c in ust) { if (c is ButtonBase || c is CheckEdit) c.AutoSize = true; panel.Controls.Add(c); }
            sayfa.Controls.Add(panel);
        }
    }
}

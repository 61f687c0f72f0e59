using System;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.GiderTakipleriFirmaKonsolu
{
    partial class FormFirmalarMain
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>Kartı odaklanan firmanın Id'si; detay rapor düğmeleri bu firmayı çalıştırır.</summary>
        public int AktifMainId;
        private DevExpress.XtraBars.Navigation.NavButton navButton1, navButton2, navButton3, navButton4, navButton5, navButton6, navButton7;
        private DevExpress.XtraBars.Navigation.TileNavPane tileNavPane1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditSube;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Layout.LayoutView layoutView;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarItem navBarItemstokMaliyetServisi, navBarItemKarlilikAnalizi, navBarItemKarlilikAnaliziTum;

        public FormFirmalarMain()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit { Name = "comboBoxEdit1", Location = new System.Drawing.Point(8, 8), Width = 150 };
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] { "Ocak", "Şubat", "Mart", "Nisan", "Mayıs", "Haziran", "Temmuz", "Ağustos", "Eylül", "Ekim", "Kasım", "Aralık" });
            this.gridLookUpEditSube = new DevExpress.XtraEditors.GridLookUpEdit { Name = "gridLookUpEditSube", Location = new System.Drawing.Point(170, 8), Width = 200 };
            this.gridLookUpEditSube.Properties.ValueMember = "Id";
            this.gridLookUpEditSube.Properties.DisplayMember = "Adi";
            Panel ust = new Panel { Dock = DockStyle.Top, Height = 36 };
            ust.Controls.Add(this.comboBoxEdit1);
            ust.Controls.Add(this.gridLookUpEditSube);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
            this.layoutView = new DevExpress.XtraGrid.Views.Layout.LayoutView { Name = "layoutView" };
            this.gridControl1.MainView = this.layoutView;
            this.navButton1 = new DevExpress.XtraBars.Navigation.NavButton();
            this.navButton2 = new DevExpress.XtraBars.Navigation.NavButton();
            this.navButton3 = new DevExpress.XtraBars.Navigation.NavButton();
            this.navButton4 = new DevExpress.XtraBars.Navigation.NavButton();
            this.navButton5 = new DevExpress.XtraBars.Navigation.NavButton();
            this.navButton6 = new DevExpress.XtraBars.Navigation.NavButton();
            this.navButton7 = new DevExpress.XtraBars.Navigation.NavButton();
            this.tileNavPane1 = new DevExpress.XtraBars.Navigation.TileNavPane { Name = "tileNavPane1", Dock = DockStyle.Top };
            this.tileNavPane1.Buttons.AddRange(new DevExpress.XtraBars.Navigation.NavElement[] { this.navButton1, this.navButton2, this.navButton3, this.navButton4, this.navButton5, this.navButton6, this.navButton7 });
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl { Name = "navBarControl1", Dock = DockStyle.Left, Width = 200 };
            this.navBarItemstokMaliyetServisi = new DevExpress.XtraNavBar.NavBarItem { Caption = "Stok Maliyet Servisi", Name = "navBarItemstokMaliyetServisi" };
            this.navBarItemKarlilikAnalizi = new DevExpress.XtraNavBar.NavBarItem { Caption = "Karlılık Analizi", Name = "navBarItemKarlilikAnalizi" };
            this.navBarItemKarlilikAnaliziTum = new DevExpress.XtraNavBar.NavBarItem { Caption = "Tüm Firmalar Karlılık Analizi", Name = "navBarItemKarlilikAnaliziTum" };
            DevExpress.XtraNavBar.NavBarGroup grup = new DevExpress.XtraNavBar.NavBarGroup { Caption = "İşlemler", Expanded = true };
            this.navBarControl1.Groups.Add(grup);
            this.navBarControl1.Items.AddRange(new[] { this.navBarItemstokMaliyetServisi, this.navBarItemKarlilikAnalizi, this.navBarItemKarlilikAnaliziTum });
            grup.ItemLinks.Add(new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemstokMaliyetServisi));
            grup.ItemLinks.Add(new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemKarlilikAnalizi));
            grup.ItemLinks.Add(new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemKarlilikAnaliziTum));
            this.navButton1.ElementClick += this.navButton1_ElementClick;
            this.navButton2.ElementClick += this.navButton2_ElementClick;
            this.navButton3.ElementClick += this.navButton3_ElementClick;
            this.navButton4.ElementClick += this.navButton4_ElementClick;
            this.navButton5.ElementClick += this.navButton5_ElementClick;
            this.navButton6.ElementClick += this.navButton6_ElementClick;
            this.navButton7.ElementClick += this.navButton7_ElementClick;
            this.navBarItemstokMaliyetServisi.LinkClicked += this.navBarItemstokMaliyetServisi_LinkClicked;
            this.navBarItemKarlilikAnalizi.LinkClicked += this.navBarItemKarlilikAnalizi_LinkClicked;
            this.navBarItemKarlilikAnaliziTum.LinkClicked += this.navBarItemKarlilikAnaliziTum_LinkClicked;
            this.layoutView.FocusedRowChanged += this.layoutView_FocusedRowChanged;
            this.comboBoxEdit1.SelectedIndexChanged += this.comboBoxEdit1_SelectedIndexChanged;
            this.gridLookUpEditSube.EditValueChanged += this.gridLookUpEditSube_EditValueChanged;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.navBarControl1);
            this.Controls.Add(ust);
            this.Controls.Add(this.tileNavPane1);
            this.Name = "FormFirmalarMain";
            this.Text = "Firma Konsolu";
            this.Size = new System.Drawing.Size(1100, 700);
            this.Load += this.FormFirmalarMain_Load;
        }

        /// <summary>Şube listesini doldurur ve bu ayı seçer (seçim konsolu çalıştırır).</summary>
        private void FormFirmalarMain_Load(object sender, EventArgs e)
        {
            using (SeltaNo.OtomasyonSistemleriEntities db = new SeltaNo.OtomasyonSistemleriEntities())
                gridLookUpEditSube.Properties.DataSource = db.Subeler.Select(s => new { s.Id, s.Adi }).ToList();
            comboBoxEdit1.SelectedIndex = DateTime.Today.Month - 1;
        }
    }
}

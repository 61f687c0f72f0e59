/*
 * Main menu form: on load it reads the current user's setting for hiding shortcuts, calls
 * MenuListele, and hides menu-tree nodes that the licensed modules, the project code or the chosen
 * commercial program do not allow. It then sets up the panels either for permission mode or for
 * normal use, and starts backgroundWorker1. Two shared flags drive these branches: YetkiModu and
 * the active user's AdminYetki. The shortcut popup is filled from the Kisayollar row whose Id is
 * in Kisayolid. That row's module number and program name are kept in kisayolraporno and
 * kisayolraporadi, and the close button hides the popup and clears some of its editors.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using SeltaNo;
using Kutuphanem;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex
{
    public partial class FormYeniAnaMenu : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs once per process, before the first instance is built. Turning off
        /// CheckForIllegalCrossThreadCalls affects every control in the application, not only this
        /// form: touching a control from a thread other than the one that created it no longer
        /// raises the debugger's cross-thread exception. The flyout dialog service is registered
        /// globally for MVVMContext.
        /// </summary>
        static FormYeniAnaMenu()
        {
            Control.CheckForIllegalCrossThreadCalls = false;

            DevExpress.Utils.MVVM.MVVMContext.RegisterFlyoutDialogService();
        }

        /// <summary>
        /// When true, the form works in permission mode for the user in KullaniciAdi. It is read in
        /// the Load handler, so it has effect only if it is set before the form loads.
        /// </summary>
        public bool YetkiModu;
        /// <summary>
        /// In permission mode this must already hold the target user's name, because it goes into
        /// the window title. Otherwise the Load handler overwrites it with the active user's name.
        /// </summary>
        public string KullaniciAdi;
        /// <summary>
        /// Id of the Kisayollar row that the edit menu item opens. Any value of 0 or less makes
        /// duzenleToolStripMenuItem_Click do nothing.
        /// </summary>
        private int Kisayolid=0;
        /// <summary>
        /// Filled from Kisayollar.ModuleNo when a shortcut is opened for editing. The close button
        /// does not reset it.
        /// </summary>
        private string kisayolraporno = "";
        /// <summary>
        /// Filled from Kisayollar.NameProgram when a shortcut is opened for editing. The close
        /// button does not reset it.
        /// </summary>
        private string kisayolraporadi = "";
        private Ortak ortak = new Ortak();
        /// <summary>
        /// Field initializers run before the constructor body, so this lookup happens when the form
        /// object is created. Application.OpenForms indexed by name returns null if no open form
        /// has the name "FormMenu", and the cast then yields null.
        /// </summary>
        private FormMenu menu = (FormMenu)Application.OpenForms["FormMenu"];

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Navigation.NavButton navButtonHome;
        private DevExpress.XtraBars.Navigation.TileNavCategory tileNavCategory2;
        private DevExpress.Utils.MVVM.MVVMContext mvvmContext;
        private DevExpress.XtraBars.BarManager menuManager;
        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileGroup tileGroup3;
        private DevExpress.XtraEditors.TileItem tileItem1;
        private DevExpress.XtraEditors.TileGroup tileGroup4;
        private DevExpress.Utils.ImageCollection ımageCollection1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTile;
        private System.Windows.Forms.ToolStripMenuItem duzenleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem silToolStripMenuItem;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private System.Windows.Forms.ImageList ımageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem yetkiVarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yetkiYokToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kısayollaraEkleToolStripMenuItem;
        private DevExpress.XtraBars.FormAssistant formAssistant1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnLogo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNetsis;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnReportNo;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKapat;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKisayolKaydet;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ImageEdit ımageEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBoyut;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditKisayolGrup;
        private DevExpress.XtraEditors.ColorEdit colorEditKisayolRengi;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdikisayoltIsmi;
        private DevExpress.XtraEditors.ColorEdit colorEditYazi;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlGenel;
        private DevExpress.XtraEditors.LabelControl labelControlSatisNokta;
        private DevExpress.XtraEditors.LabelControl labelControlSatisKdvDahil;
        private DevExpress.XtraEditors.LabelControl labelControlOdemeBanka;
        private DevExpress.XtraEditors.LabelControl labelControlOdemeCekSenet;
        private DevExpress.XtraEditors.LabelControl labelControlOdemeKrediKarti;
        private DevExpress.XtraEditors.LabelControl labelControlOdemeNakit;
        private DevExpress.XtraEditors.LabelControl labelControlGelenTahsilatBanka;
        private DevExpress.XtraEditors.LabelControl labelControlGelenTahsilatCek;
        private DevExpress.XtraEditors.LabelControl labelControlGelenTahsilatKart;
        private DevExpress.XtraEditors.LabelControl labelControlGelenTahsilatNakit;
        private DevExpress.XtraEditors.LabelControl labelControlAlisKdvdahil;
        private DevExpress.XtraEditors.LabelControl labelControlAlisKdvHaric;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControlToplamsatis;
        private DevExpress.XtraGauges.Win.GaugeControl gaugeControlKasaBanka;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge3;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponentOdeme;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleRangeBarComponent arcScaleRangeBarComponent3;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponentOdeme;
        private DevExpress.XtraGauges.Win.GaugeControl gaugeControlTahsilat;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge2;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponentTahsilat;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleRangeBarComponent arcScaleRangeBarComponent2;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponentTahsilat;
        private DevExpress.XtraGauges.Win.GaugeControl gaugeControlAlis;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge4;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponentAlis;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleRangeBarComponent arcScaleRangeBarComponent4;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponentAlis;
        private DevExpress.XtraGauges.Win.GaugeControl gaugeControlSatis;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge1;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponentSatis;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleRangeBarComponent arcScaleRangeBarComponent1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponentSatis;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBuyukluk;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditZaman;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.LabelControl labelControlOnayBekleen;
        private DevExpress.XtraEditors.LabelControl labelControlOkunmayanMesaj;
        private DevExpress.XtraEditors.LabelControl labelControlGelenTahsilat;
        private DevExpress.XtraEditors.LabelControl labelControlGelenSiparis;
        private DevExpress.XtraGauges.Win.GaugeControl gaugeControlGelenTahsilat;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge5;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponent2;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleRangeBarComponent arcScaleRangeBarComponent5;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent2;
        private DevExpress.XtraGauges.Win.GaugeControl gaugeControlGelenSiparis;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge6;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponent1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleRangeBarComponent arcScaleRangeBarComponent6;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent1;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKonsoleski;
        private DevExpress.XtraEditors.CheckEdit checkEditTumKullanici;
        private DevExpress.XtraEditors.CheckEdit checkEditTumKullanicilarinkisayolunugizle;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnMicro;
        private DevExpress.XtraEditors.SimpleButton simpleButtonYenile;
        private DevExpress.XtraEditors.CheckEdit checkEditOtomatikGuncelle;

        /// <summary>
        /// InitializeComponent builds all the designer controls declared above. Nothing else can
        /// use those fields before it has run.
        /// </summary>
        public FormYeniAnaMenu()
        {
            InitializeComponent();
        }
       
        /// <summary>
        /// The order of steps matters: the user flag is read first, then MenuListele, then
        /// TreeListele, then the admin panel layout, and the background worker is started last.
        /// </summary>
        private void FormYeniAnaMenu_Load(object sender, EventArgs e)
        {
            // The context exists only to read one user row and is disposed at the end of the using
            // block.
            using (OtomasyonSistemleriEntities Context = new OtomasyonSistemleriEntities())
            {
                Kullanicilar k = Context.Kullanicilar.Where(x => x.ID == FormMenu.AktifKullanici.ID).FirstOrDefault();
                // FirstOrDefault gives null when no user row has the active ID, and .Value throws
                // when the nullable column is empty. Both errors are swallowed here, so the
                // checkbox keeps its designer state.
                try
                {
                    checkEditTumKullanicilarinkisayolunugizle.Checked = k.TumKullaniciKisayollariniGizle.Value;
                }
                catch
                { }
            }
            // In permission mode only Panel1 of splitContainerControl1 stays visible. In normal
            // mode KullaniciAdi is set before MenuListele is called, so MenuListele sees the
            // active user's name.
            if (YetkiModu)
            {
                MenuListele();
                splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel1;
            }
            else
            {
                KullaniciAdi = FormMenu.AktifKullanici.KullaniciAdi;
                MenuListele();
            }
            TreeListele();
            // AdminYetki is a nullable bool, and .Value throws InvalidOperationException when it
            // holds null. Admins get both panels of splitContainerControlGenel and the all-users
            // checkbox; everyone else gets Panel1 only.
            if (FormMenu.AktifKullanici.AdminYetki.Value)
            {
                splitContainerControlGenel.PanelVisibility = SplitPanelVisibility.Both;
                checkEditTumKullanici.Visible = true;
            }
            else
            {
                splitContainerControlGenel.PanelVisibility = SplitPanelVisibility.Panel1;
                checkEditTumKullanici.Visible = false;
            }
            // The refresh button is disabled just before the worker starts. RunWorkerAsync throws
            // InvalidOperationException if the worker is already busy.
            simpleButtonYenile.Enabled = false;
            backgroundWorker1.RunWorkerAsync();
        }
        /// <summary>
        /// Hides menu-tree nodes in three steps: top-level module menus by licence flag or project
        /// code, then any node marked "0" in the Logo or Netsis column, and finally it applies the
        /// permission-mode title and calls YetkiDurumListele. Nodes are only hidden here, never
        /// made visible again.
        /// </summary>
        private void TreeListele()
        {
            treeListColumn1.OptionsColumn.AllowEdit = false;
            // GetNodeList returns every node in the tree as a flat list. Only Level 0 nodes are
            // tested, so module menus are matched by their top-level MenuAdi text alone.
            List<DevExpress.XtraTreeList.Nodes.TreeListNode> nodeler = treeList1.GetNodeList();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in nodeler)
            {
                if (node.Level == 0)
                {
                    // Each test is an exact, case-sensitive string comparison with the MenuAdi
                    // cell. A top-level menu whose text differs even slightly is not hidden by its
                    // module flag.
                    if (FormMenu.ModulSatinalmaSistemiAktif == false && node.GetValue("MenuAdi").ToString() == "Satınalma Sistemi")
                    {
                        node.Visible = false;
                    }
                    if (FormMenu.ModulFirmaKrediKartiAktif == false && node.GetValue("MenuAdi").ToString() == "Firma Kredi Kartı")
                    {
                        node.Visible = false;
                    }
                    if (FormMenu.ModulRaporlamaAktif == false && node.GetValue("MenuAdi").ToString() == "Raporlama Sistemi")
                    {
                        node.Visible = false;
                    }
                    if (FormMenu.ModulDepoOtomasyonAktif == false && node.GetValue("MenuAdi").ToString() == "Depo Otomasyon Sistemi")
                    {
                        node.Visible = false;
                    }
                    if (FormMenu.ModulSatisOtomasyonAktif == false && node.GetValue("MenuAdi").ToString() == "Satış Otomasyon Sistemi")
                    {
                        node.Visible = false;
                    }
                    if (FormMenu.ModulDepoısleyisAktif == false && node.GetValue("MenuAdi").ToString() == "Depo İşleyiş Sistemi")
                    {
                        node.Visible = false;
                    }
                    if (FormMenu.ModulEmutabakatAktif == false && node.GetValue("MenuAdi").ToString() == "Online E-Mutabakat Sistemi")
                    {
                        node.Visible = false;
                    }
                    if (FormMenu.ModulEmailAktif == false && node.GetValue("MenuAdi").ToString() == "Email Report Engine")
                    {
                        node.Visible = false;
                    }
                    if (FormMenu.ModulAraclarAktif == false && node.GetValue("MenuAdi").ToString() == "Araçlar")
                    {
                        node.Visible = false;
                    }
                    if (FormMenu.ModulButceAktif == false && node.GetValue("MenuAdi").ToString() == "Bütçe Takip Sistemi")
                    {
                        node.Visible = false;
                    }
                    if (FormMenu.ModulFinansYonetimiAktif == false && node.GetValue("MenuAdi").ToString() == "Finans Yönetimi")
                    {
                        node.Visible = false;
                    }
                    if (FormMenu.ModulPerakendeAktif == false && node.GetValue("MenuAdi").ToString() == "Perakende Sistemi")
                    {
                        node.Visible = false;
                    }
                    if (FormMenu.ModulSatisSistemiAktif == false && node.GetValue("MenuAdi").ToString() == "Satış Sistemi")
                    {
                        node.Visible = false;
                    }
                    if (FormMenu.ModulUretimAktif == false && node.GetValue("MenuAdi").ToString() == "Üretim")
                    {
                        node.Visible = false;
                    }
                    // The project-specific menus stay visible only when ProjeKodu equals that
                    // exact code. For example, with ProjeKodu "Sera", the "Güçbir Gıda Özel Menü"
                    // and "Allenor Özel Menü" nodes are hidden and "Sera Plastik Özel Menü" is
                    // kept.
                    if (FormMenu.ProjeKodu != "Güçbir" && node.GetValue("MenuAdi").ToString() == "Güçbir Gıda Özel Menü")
                    {
                        node.Visible = false;
                    }
                    if (FormMenu.ProjeKodu != "Allenor" && node.GetValue("MenuAdi").ToString() == "Allenor Özel Menü")
                    {
                        node.Visible = false;
                    }
                    if (FormMenu.ProjeKodu != "Sera" && node.GetValue("MenuAdi").ToString() == "Sera Plastik Özel Menü")
                    {
                        node.Visible = false;
                    }
                }
            }

            // TicariProgramTuru 1 or 2 selects the Logo column; any other value, including 0,
            // falls through to the Netsis branch. The loops reach five levels: the root nodes (i)
            // and four levels of children (k, t, l, p). Nodes below the fifth level are not
            // tested.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2) //Logo secili
            {
                for (int i = 0; i < treeList1.Nodes.Count; i++)
                {
                    for (int k = 0; k < treeList1.Nodes[i].Nodes.Count; k++)
                    {
                        for (int t = 0; t < treeList1.Nodes[i].Nodes[k].Nodes.Count; t++)
                        {
                            for (int l = 0; l < treeList1.Nodes[i].Nodes[k].Nodes[t].Nodes.Count; l++)
                            {
                                for (int p = 0; p < treeList1.Nodes[i].Nodes[k].Nodes[t].Nodes[l].Nodes.Count; p++)
                                {
                                    // Children are tested before their parent. The cell is turned
                                    // into a string, so both an integer 0 and the text "0" match.
                                    // Hiding a parent also hides its whole subtree: a third-level
                                    // node with "0" is hidden at the t level even if its children
                                    // hold "1".
                                    if (treeList1.Nodes[i].Nodes[k].Nodes[t].Nodes[l].Nodes[p][treeListColumnLogo].ToString() == "0")
                                    {
                                        treeList1.Nodes[i].Nodes[k].Nodes[t].Nodes[l].Nodes[p].Visible = false;
                                    }
                                }
                                if (treeList1.Nodes[i].Nodes[k].Nodes[t].Nodes[l][treeListColumnLogo].ToString() == "0")
                                {
                                    treeList1.Nodes[i].Nodes[k].Nodes[t].Nodes[l].Visible = false;
                                }
                            }
                            if (treeList1.Nodes[i].Nodes[k].Nodes[t][treeListColumnLogo].ToString() == "0")
                            {
                                treeList1.Nodes[i].Nodes[k].Nodes[t].Visible = false;
                            }
                        }
                        if (treeList1.Nodes[i].Nodes[k][treeListColumnLogo].ToString() == "0")
                        {
                            treeList1.Nodes[i].Nodes[k].Visible = false;
                        }
                    }
                    if (treeList1.Nodes[i][treeListColumnLogo].ToString() == "0")
                    {
                        treeList1.Nodes[i].Visible = false;
                    }
                }
            }

            else //Netsis secili
            {
                // Same five-level walk as the Logo branch, but it reads treeListColumnNetsis, so a
                // node is hidden when its Netsis cell is "0".
                for (int i = 0; i < treeList1.Nodes.Count; i++)
                {
                    for (int k = 0; k < treeList1.Nodes[i].Nodes.Count; k++)
                    {
                        for (int t = 0; t < treeList1.Nodes[i].Nodes[k].Nodes.Count; t++)
                        {
                            for (int l = 0; l < treeList1.Nodes[i].Nodes[k].Nodes[t].Nodes.Count; l++)
                            {
                                for (int p = 0; p < treeList1.Nodes[i].Nodes[k].Nodes[t].Nodes[l].Nodes.Count; p++)
                                {
                                    if (treeList1.Nodes[i].Nodes[k].Nodes[t].Nodes[l].Nodes[p][treeListColumnNetsis].ToString() == "0")
                                    {
                                        treeList1.Nodes[i].Nodes[k].Nodes[t].Nodes[l].Nodes[p].Visible = false;
                                    }
                                }
                                if (treeList1.Nodes[i].Nodes[k].Nodes[t].Nodes[l][treeListColumnNetsis].ToString() == "0")
                                {
                                    treeList1.Nodes[i].Nodes[k].Nodes[t].Nodes[l].Visible = false;
                                }
                            }
                            if (treeList1.Nodes[i].Nodes[k].Nodes[t][treeListColumnNetsis].ToString() == "0")
                            {
                                treeList1.Nodes[i].Nodes[k].Nodes[t].Visible = false;
                            }
                        }
                        if (treeList1.Nodes[i].Nodes[k][treeListColumnNetsis].ToString() == "0")
                        {
                            treeList1.Nodes[i].Nodes[k].Visible = false;
                        }
                    }
                    if (treeList1.Nodes[i][treeListColumnNetsis].ToString() == "0")
                    {
                        treeList1.Nodes[i].Visible = false;
                    }
                }
            }           

            // In permission mode the title becomes the target user's name followed by " Kullanıcı
            // Yetkileri", and YetkiDurumListele is called with false. In normal mode the grant and
            // revoke menu items are disabled.
            if (YetkiModu)
            {
                StartPosition = FormStartPosition.CenterScreen;
                this.Text = KullaniciAdi + " Kullanıcı Yetkileri";
                YetkiDurumListele(false);
            }
            else
            {
                yetkiVarToolStripMenuItem.Enabled = false;
                yetkiYokToolStripMenuItem.Enabled = false;
                // Comparing a nullable bool with false is true only when the value is exactly
                // false. A null AdminYetki therefore skips this call, whereas the Load handler's
                // .Value throws on null. Admins outside permission mode never call
                // YetkiDurumListele.
                if (FormMenu.AktifKullanici.AdminYetki == false)
                {
                    YetkiDurumListele(true);
                }
            }
        }

        /// <summary>
        /// The handler has an empty body, so this event does nothing on this form.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Fills the shortcut popup from the Kisayollar row with Id Kisayolid and then shows the
        /// popup. Nothing happens when Kisayolid is 0 or negative.
        /// </summary>
        private void duzenleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Kisayolid > 0)
            {
                using (OtomasyonSistemleriEntities Context = new OtomasyonSistemleriEntities())
                {
                    Kisayollar k = Context.Kisayollar.Where(x => x.Id == Kisayolid).FirstOrDefault();
                    comboBoxEditKisayolGrup.Text = k.GrupAdi;
                    // If ByteToImage fails, the error is swallowed and the image editor keeps
                    // whatever it showed before.
                    try
                    {
                        ımageEdit1.EditValue = EntityGerecleri.ByteToImage(k.Image);

                    }
                    catch
                    { }
                    // The stored integer is read as a packed ARGB value; for example -16777216
                    // (0xFF000000) gives opaque black. When the column is null, .Value throws, the
                    // catch ignores it, and the previous colour stays.
                    try
                    {
                        colorEditKisayolRengi.Color = Color.FromArgb(k.ArkaplanRengi.Value);
                    }
                    catch { }
                    // The text colour is read the same way as the background colour. A null or
                    // failing value leaves colorEditYazi unchanged.
                    try
                    {
                        colorEditYazi.Color = Color.FromArgb(k.YaziRengi.Value);
                    }
                    catch { }
                    // BoyutTuru is used directly as an index into comboBoxEditBoyut's items and is
                    // not inside a try block, unlike the image and colour values.
                    comboBoxEditBoyut.SelectedIndex = k.BoyutTuru.Value;
                    // The module number and program name go into fields rather than editors, so
                    // the user can change the shortcut's name but not these two values.
                    kisayolraporno = k.ModuleNo;
                    textEdikisayoltIsmi.Text = k.Name;
                    kisayolraporadi = k.NameProgram;
                    // GroupBy on GrupAdi gives one entry per distinct group name across all
                    // shortcuts. The query runs against the database when ToList is called in the
                    // foreach. The item list is cleared first, so opening the editor again does
                    // not add duplicate names.
                    var kisayolgruplar = Context.Kisayollar.GroupBy(v => v.GrupAdi).Select(g => new { name = g.Key });
                    comboBoxEditKisayolGrup.Properties.Items.Clear();
                    foreach (var kisayolgrup in kisayolgruplar.ToList())
                    {
                        comboBoxEditKisayolGrup.Properties.Items.Add(kisayolgrup.name);
                    }
                    // The popup is shown only after every editor has been filled. The context is
                    // disposed right after, at the end of the using block.
                    popupContainerControl1.Show();
                }
            }
        }

        /// <summary>
        /// Only the popup's name, image and background colour are cleared here. The group text,
        /// text colour, size selection, kisayolraporno and kisayolraporadi keep their values until
        /// the next edit overwrites them.
        /// </summary>
        private void simpleButtonKapat_Click(object sender, EventArgs e)
        {
            popupContainerControl1.Hide();
            textEdikisayoltIsmi.Text="";
            ımageEdit1.EditValue=null;
            colorEditKisayolRengi.EditValue=null;

        }

        /// <summary>
        /// Clicking this navigation button closes the form.
        /// </summary>
        private void navButtonKapat_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            Close();
        }
    }
}

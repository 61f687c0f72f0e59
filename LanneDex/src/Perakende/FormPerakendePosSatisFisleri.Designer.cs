namespace LanneDex.Perakende
{
    partial class FormPerakendePosSatisFisleri
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPerakendePosSatisFisleri));
            this.ımageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gridControlListe = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.inceleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.düzenleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktarılmayanlarınTümünüAktarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktarılmadıYapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iptalEtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iptaşlGeriAlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yenileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.listeyiKaydetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kaydetPdfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listeyiYazdırToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.rehberDüzeniniSıfırlaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridViewliste = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemAktar = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemIncele = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemTumunuAktar = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemIptal = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroupDiger = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemExcel = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemPdfKaydet = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemYazdir = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem6 = new DevExpress.XtraNavBar.NavBarItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxAktif = new System.Windows.Forms.CheckBox();
            this.checkBoxPasif = new System.Windows.Forms.CheckBox();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.yazarkasayaGönderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlListe)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewliste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ımageList1
            // 
            this.ımageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ımageList1.ImageStream")));
            this.ımageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.ımageList1.Images.SetKeyName(0, "edit (2).ico");
            this.ımageList1.Images.SetKeyName(1, "New.png");
            this.ımageList1.Images.SetKeyName(2, "Ok-icon.png");
            this.ımageList1.Images.SetKeyName(3, "source_moc.png");
            this.ımageList1.Images.SetKeyName(4, "Action-cancel-icon.png");
            this.ımageList1.Images.SetKeyName(5, "Add-icon.png");
            this.ımageList1.Images.SetKeyName(6, "App-clean-icon.png");
            this.ımageList1.Images.SetKeyName(7, "App-kcmdf-cubes-icon.png");
            this.ımageList1.Images.SetKeyName(8, "New%20File.png");
            this.ımageList1.Images.SetKeyName(9, "ok-icon-hi.png");
            this.ımageList1.Images.SetKeyName(10, "rapor.ico");
            this.ımageList1.Images.SetKeyName(11, "excel.jpg");
            this.ımageList1.Images.SetKeyName(12, "Inkjet-Printer-icon.png");
            this.ımageList1.Images.SetKeyName(13, "PDF-icon.png");
            this.ımageList1.Images.SetKeyName(14, "edit.png");
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer2.Size = new System.Drawing.Size(888, 520);
            this.splitContainer2.SplitterDistance = 714;
            this.splitContainer2.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gridControlListe);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(714, 520);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // gridControlListe
            // 
            this.gridControlListe.ContextMenuStrip = this.contextMenuStrip1;
            this.gridControlListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlListe.Location = new System.Drawing.Point(3, 16);
            this.gridControlListe.LookAndFeel.SkinName = "Lilian";
            this.gridControlListe.MainView = this.gridViewliste;
            this.gridControlListe.Name = "gridControlListe";
            this.gridControlListe.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox2});
            this.gridControlListe.Size = new System.Drawing.Size(708, 501);
            this.gridControlListe.TabIndex = 1;
            this.gridControlListe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewliste});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inceleToolStripMenuItem,
            this.düzenleToolStripMenuItem,
            this.aktarılmayanlarınTümünüAktarToolStripMenuItem,
            this.aktarılmadıYapToolStripMenuItem,
            this.iptalEtToolStripMenuItem,
            this.iptaşlGeriAlToolStripMenuItem,
            this.yenileToolStripMenuItem,
            this.toolStripSeparator1,
            this.yazarkasayaGönderToolStripMenuItem,
            this.toolStripSeparator2,
            this.listeyiKaydetToolStripMenuItem,
            this.kaydetPdfToolStripMenuItem,
            this.listeyiYazdırToolStripMenuItem,
            this.toolStripSeparator4,
            this.rehberDüzeniniSıfırlaToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(223, 308);
            // 
            // inceleToolStripMenuItem
            // 
            this.inceleToolStripMenuItem.Name = "inceleToolStripMenuItem";
            this.inceleToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.inceleToolStripMenuItem.Text = "İncele";
            this.inceleToolStripMenuItem.Click += new System.EventHandler(this.inceleToolStripMenuItem_Click);
            // 
            // düzenleToolStripMenuItem
            // 
            this.düzenleToolStripMenuItem.Image = global::LanneDex.Properties.Resources.edit;
            this.düzenleToolStripMenuItem.Name = "düzenleToolStripMenuItem";
            this.düzenleToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.düzenleToolStripMenuItem.Text = "Aktar";
            this.düzenleToolStripMenuItem.Click += new System.EventHandler(this.düzenleToolStripMenuItem_Click);
            // 
            // aktarılmayanlarınTümünüAktarToolStripMenuItem
            // 
            this.aktarılmayanlarınTümünüAktarToolStripMenuItem.Name = "aktarılmayanlarınTümünüAktarToolStripMenuItem";
            this.aktarılmayanlarınTümünüAktarToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.aktarılmayanlarınTümünüAktarToolStripMenuItem.Text = "Aktarılmayanların Tümünü Aktar";
            this.aktarılmayanlarınTümünüAktarToolStripMenuItem.Click += new System.EventHandler(this.aktarılmayanlarınTümünüAktarToolStripMenuItem_Click);
            // 
            // aktarılmadıYapToolStripMenuItem
            // 
            this.aktarılmadıYapToolStripMenuItem.Name = "aktarılmadıYapToolStripMenuItem";
            this.aktarılmadıYapToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.aktarılmadıYapToolStripMenuItem.Text = "Aktarılmadı Yap";
            this.aktarılmadıYapToolStripMenuItem.Click += new System.EventHandler(this.aktarılmadıYapToolStripMenuItem_Click);
            // 
            // iptalEtToolStripMenuItem
            // 
            this.iptalEtToolStripMenuItem.Name = "iptalEtToolStripMenuItem";
            this.iptalEtToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.iptalEtToolStripMenuItem.Text = "İptal Et";
            this.iptalEtToolStripMenuItem.Click += new System.EventHandler(this.iptalEtToolStripMenuItem_Click);
            // 
            // iptaşlGeriAlToolStripMenuItem
            // 
            this.iptaşlGeriAlToolStripMenuItem.Name = "iptaşlGeriAlToolStripMenuItem";
            this.iptaşlGeriAlToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.iptaşlGeriAlToolStripMenuItem.Text = "İptal Geri Al";
            this.iptaşlGeriAlToolStripMenuItem.Click += new System.EventHandler(this.iptaşlGeriAlToolStripMenuItem_Click);
            // 
            // yenileToolStripMenuItem
            // 
            this.yenileToolStripMenuItem.Image = global::LanneDex.Properties.Resources.btn;
            this.yenileToolStripMenuItem.Name = "yenileToolStripMenuItem";
            this.yenileToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.yenileToolStripMenuItem.Text = "Yenile";
            this.yenileToolStripMenuItem.Click += new System.EventHandler(this.yenileToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(219, 6);
            // 
            // listeyiKaydetToolStripMenuItem
            // 
            this.listeyiKaydetToolStripMenuItem.Image = global::LanneDex.Properties.Resources.excelicon;
            this.listeyiKaydetToolStripMenuItem.Name = "listeyiKaydetToolStripMenuItem";
            this.listeyiKaydetToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.listeyiKaydetToolStripMenuItem.Text = "Kaydet Excel";
            this.listeyiKaydetToolStripMenuItem.Click += new System.EventHandler(this.listeyiKaydetToolStripMenuItem_Click);
            // 
            // kaydetPdfToolStripMenuItem
            // 
            this.kaydetPdfToolStripMenuItem.Image = global::LanneDex.Properties.Resources.PDF_icon;
            this.kaydetPdfToolStripMenuItem.Name = "kaydetPdfToolStripMenuItem";
            this.kaydetPdfToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.kaydetPdfToolStripMenuItem.Text = "Kaydet Pdf";
            this.kaydetPdfToolStripMenuItem.Click += new System.EventHandler(this.kaydetPdfToolStripMenuItem_Click);
            // 
            // listeyiYazdırToolStripMenuItem
            // 
            this.listeyiYazdırToolStripMenuItem.Image = global::LanneDex.Properties.Resources.Inkjet_Printer_icon;
            this.listeyiYazdırToolStripMenuItem.Name = "listeyiYazdırToolStripMenuItem";
            this.listeyiYazdırToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.listeyiYazdırToolStripMenuItem.Text = "Yazdır";
            this.listeyiYazdırToolStripMenuItem.Click += new System.EventHandler(this.listeyiYazdırToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(219, 6);
            // 
            // rehberDüzeniniSıfırlaToolStripMenuItem
            // 
            this.rehberDüzeniniSıfırlaToolStripMenuItem.Name = "rehberDüzeniniSıfırlaToolStripMenuItem";
            this.rehberDüzeniniSıfırlaToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.rehberDüzeniniSıfırlaToolStripMenuItem.Text = "Rehber Düzenini Sıfırla";
            this.rehberDüzeniniSıfırlaToolStripMenuItem.Click += new System.EventHandler(this.rehberDüzeniniSıfırlaToolStripMenuItem_Click);
            // 
            // gridViewliste
            // 
            this.gridViewliste.CustomizationFormBounds = new System.Drawing.Rectangle(1049, 589, 210, 172);
            this.gridViewliste.GridControl = this.gridControlListe;
            this.gridViewliste.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TUTAR", null, "")});
            this.gridViewliste.Name = "gridViewliste";
            this.gridViewliste.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewliste.OptionsBehavior.Editable = false;
            this.gridViewliste.OptionsBehavior.ReadOnly = true;
            this.gridViewliste.OptionsView.ColumnAutoWidth = false;
            this.gridViewliste.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewliste.OptionsView.ShowFooter = true;
            this.gridViewliste.OptionsView.ShowGroupPanel = false;
            this.gridViewliste.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewliste_MouseUp);
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.navBarControl1);
            this.splitContainer3.Size = new System.Drawing.Size(170, 520);
            this.splitContainer3.SplitterDistance = 479;
            this.splitContainer3.TabIndex = 3;
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1,
            this.navBarGroupDiger});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItemYazdir,
            this.navBarItemExcel,
            this.navBarItemAktar,
            this.navBarItemPdfKaydet,
            this.navBarItem6,
            this.navBarItemIncele,
            this.navBarItemTumunuAktar,
            this.navBarItemIptal});
            this.navBarControl1.LargeImages = this.ımageList1;
            this.navBarControl1.Location = new System.Drawing.Point(0, 0);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 170;
            this.navBarControl1.Size = new System.Drawing.Size(170, 479);
            this.navBarControl1.SmallImages = this.ımageList1;
            this.navBarControl1.StoreDefaultPaintStyleName = true;
            this.navBarControl1.TabIndex = 1;
            this.navBarControl1.Text = "navBarControl1";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "İşlemler";
            this.navBarGroup1.DragDropFlags = ((DevExpress.XtraNavBar.NavBarDragDrop)((((DevExpress.XtraNavBar.NavBarDragDrop.Default | DevExpress.XtraNavBar.NavBarDragDrop.AllowDrag) 
            | DevExpress.XtraNavBar.NavBarDragDrop.AllowDrop) 
            | DevExpress.XtraNavBar.NavBarDragDrop.AllowOuterDrop)));
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemAktar),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemIncele),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemTumunuAktar),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemIptal)});
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarItemAktar
            // 
            this.navBarItemAktar.Caption = "Aktar";
            this.navBarItemAktar.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarItemAktar.ImageOptions.SmallImage")));
            this.navBarItemAktar.Name = "navBarItemAktar";
            this.navBarItemAktar.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemAktar_LinkClicked);
            // 
            // navBarItemIncele
            // 
            this.navBarItemIncele.Caption = "İncele";
            this.navBarItemIncele.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarItemIncele.ImageOptions.SmallImage")));
            this.navBarItemIncele.Name = "navBarItemIncele";
            this.navBarItemIncele.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemIncele_LinkClicked);
            // 
            // navBarItemTumunuAktar
            // 
            this.navBarItemTumunuAktar.Caption = "Aktarılmayanları Aktar";
            this.navBarItemTumunuAktar.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarItemTumunuAktar.ImageOptions.SmallImage")));
            this.navBarItemTumunuAktar.Name = "navBarItemTumunuAktar";
            this.navBarItemTumunuAktar.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemTumunuAktar_LinkClicked);
            // 
            // navBarItemIptal
            // 
            this.navBarItemIptal.Caption = "Satış İptali";
            this.navBarItemIptal.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarItemIptal.ImageOptions.SmallImage")));
            this.navBarItemIptal.Name = "navBarItemIptal";
            this.navBarItemIptal.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemIptal_LinkClicked);
            // 
            // navBarGroupDiger
            // 
            this.navBarGroupDiger.Caption = "Diğer";
            this.navBarGroupDiger.Expanded = true;
            this.navBarGroupDiger.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemExcel),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemPdfKaydet),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemYazdir)});
            this.navBarGroupDiger.Name = "navBarGroupDiger";
            // 
            // navBarItemExcel
            // 
            this.navBarItemExcel.Caption = "Excel Xlsx 2010 Kaydet";
            this.navBarItemExcel.ImageOptions.LargeImageIndex = 11;
            this.navBarItemExcel.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarItemExcel.ImageOptions.SmallImage")));
            this.navBarItemExcel.ImageOptions.SmallImageIndex = 11;
            this.navBarItemExcel.Name = "navBarItemExcel";
            this.navBarItemExcel.LinkPressed += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemExcel_LinkPressed);
            this.navBarItemExcel.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemExcel_LinkClicked);
            // 
            // navBarItemPdfKaydet
            // 
            this.navBarItemPdfKaydet.Caption = "Pdf Dosyası Kaydet";
            this.navBarItemPdfKaydet.ImageOptions.LargeImageIndex = 13;
            this.navBarItemPdfKaydet.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarItemPdfKaydet.ImageOptions.SmallImage")));
            this.navBarItemPdfKaydet.ImageOptions.SmallImageIndex = 13;
            this.navBarItemPdfKaydet.Name = "navBarItemPdfKaydet";
            this.navBarItemPdfKaydet.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemPdfKaydet_LinkClicked);
            // 
            // navBarItemYazdir
            // 
            this.navBarItemYazdir.Caption = "Yazdır";
            this.navBarItemYazdir.ImageOptions.LargeImageIndex = 12;
            this.navBarItemYazdir.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarItemYazdir.ImageOptions.SmallImage")));
            this.navBarItemYazdir.ImageOptions.SmallImageIndex = 12;
            this.navBarItemYazdir.Name = "navBarItemYazdir";
            this.navBarItemYazdir.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemYazdir_LinkClicked);
            // 
            // navBarItem6
            // 
            this.navBarItem6.Caption = "Html Dosya Kaydet";
            this.navBarItem6.ImageOptions.SmallImageIndex = 13;
            this.navBarItem6.Name = "navBarItem6";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.checkBoxAktif);
            this.groupBox2.Controls.Add(this.checkBoxPasif);
            this.groupBox2.Location = new System.Drawing.Point(3, 443);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(165, 18);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Filtreler";
            // 
            // checkBoxAktif
            // 
            this.checkBoxAktif.AutoSize = true;
            this.checkBoxAktif.Checked = true;
            this.checkBoxAktif.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAktif.Location = new System.Drawing.Point(13, 20);
            this.checkBoxAktif.Name = "checkBoxAktif";
            this.checkBoxAktif.Size = new System.Drawing.Size(47, 17);
            this.checkBoxAktif.TabIndex = 10;
            this.checkBoxAktif.Text = "Aktif";
            this.checkBoxAktif.UseVisualStyleBackColor = true;
            // 
            // checkBoxPasif
            // 
            this.checkBoxPasif.AutoSize = true;
            this.checkBoxPasif.Location = new System.Drawing.Point(13, 41);
            this.checkBoxPasif.Name = "checkBoxPasif";
            this.checkBoxPasif.Size = new System.Drawing.Size(49, 17);
            this.checkBoxPasif.TabIndex = 10;
            this.checkBoxPasif.Text = "Pasif";
            this.checkBoxPasif.UseVisualStyleBackColor = true;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // yazarkasayaGönderToolStripMenuItem
            // 
            this.yazarkasayaGönderToolStripMenuItem.Name = "yazarkasayaGönderToolStripMenuItem";
            this.yazarkasayaGönderToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.yazarkasayaGönderToolStripMenuItem.Text = "Yazarkasaya Gönder";
            this.yazarkasayaGönderToolStripMenuItem.Click += new System.EventHandler(this.yazarkasayaGönderToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(219, 6);
            // 
            // FormPerakendePosSatisFisleri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 520);
            this.Controls.Add(this.splitContainer2);
            this.Name = "FormPerakendePosSatisFisleri";
            this.Text = "Perakende Satış Fişleri";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFirmaKrediKarti_FormClosing);
            this.Load += new System.EventHandler(this.FormFirmaKrediKarti_Load);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlListe)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewliste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList ımageList1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl gridControlListe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewliste;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarItem navBarItemAktar;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupDiger;
        private DevExpress.XtraNavBar.NavBarItem navBarItemExcel;
        private DevExpress.XtraNavBar.NavBarItem navBarItemPdfKaydet;
        private DevExpress.XtraNavBar.NavBarItem navBarItemYazdir;
        private DevExpress.XtraNavBar.NavBarItem navBarItem6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxAktif;
        private System.Windows.Forms.CheckBox checkBoxPasif;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem düzenleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yenileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem listeyiKaydetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kaydetPdfToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listeyiYazdırToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem rehberDüzeniniSıfırlaToolStripMenuItem;
        private DevExpress.XtraNavBar.NavBarItem navBarItemIncele;
        private System.Windows.Forms.ToolStripMenuItem inceleToolStripMenuItem;
        private DevExpress.XtraNavBar.NavBarItem navBarItemTumunuAktar;
        private System.Windows.Forms.ToolStripMenuItem aktarılmayanlarınTümünüAktarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iptalEtToolStripMenuItem;
        private DevExpress.XtraNavBar.NavBarItem navBarItemIptal;
        private System.Windows.Forms.ToolStripMenuItem iptaşlGeriAlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aktarılmadıYapToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem yazarkasayaGönderToolStripMenuItem;
    }
}

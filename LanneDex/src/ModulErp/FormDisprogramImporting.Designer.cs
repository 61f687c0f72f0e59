namespace LanneDex.ModulErp
{
    partial class FormDisprogramImporting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDisprogramImporting));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroupDiger = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemListele = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemAktar = new DevExpress.XtraNavBar.NavBarItem();
            this.ımageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.simpleButtonBaglan = new DevExpress.XtraEditors.SimpleButton();
            this.textEditSqlParola = new DevExpress.XtraEditors.TextEdit();
            this.textEditSqlKullanici = new DevExpress.XtraEditors.TextEdit();
            this.textEditSqlVeritabani = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEditSqlName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new System.Windows.Forms.Label();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.gridLookUpEditBolum = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageLogo = new DevExpress.XtraTab.XtraTabPage();
            this.checkEditAciklamalarGuncellensin = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditKodlarGuncellensin = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditLogoFirma = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEditLogoDonem = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageNetsis = new DevExpress.XtraTab.XtraTabPage();
            this.textEditNetsisSqlFiltre = new DevExpress.XtraEditors.TextEdit();
            this.checkEditNetsisAktarilanaKartlarinAciklamalariGuncellensin = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditNetsisAktarilacakBilgiler = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.gridControlListe = new DevExpress.XtraGrid.GridControl();
            this.gridViewliste = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.formAssistant1 = new DevExpress.XtraBars.FormAssistant();
            this.backgroundWorkerEnziraat = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerAkinsoft = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSqlParola.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSqlKullanici.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSqlVeritabani.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSqlName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditBolum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAciklamalarGuncellensin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditKodlarGuncellensin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLogoFirma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLogoDonem.Properties)).BeginInit();
            this.xtraTabPageNetsis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNetsisSqlFiltre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNetsisAktarilanaKartlarinAciklamalariGuncellensin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNetsisAktarilacakBilgiler.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlListe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewliste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.navBarControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupControl1);
            this.splitContainer1.Size = new System.Drawing.Size(914, 575);
            this.splitContainer1.SplitterDistance = 186;
            this.splitContainer1.TabIndex = 0;
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroupDiger;
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroupDiger});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItemAktar,
            this.navBarItemListele});
            this.navBarControl1.LargeImages = this.ımageList1;
            this.navBarControl1.Location = new System.Drawing.Point(0, 0);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 186;
            this.navBarControl1.Size = new System.Drawing.Size(186, 575);
            this.navBarControl1.SmallImages = this.ımageList1;
            this.navBarControl1.StoreDefaultPaintStyleName = true;
            this.navBarControl1.TabIndex = 1;
            this.navBarControl1.Text = "navBarControl1";
            // 
            // navBarGroupDiger
            // 
            this.navBarGroupDiger.Caption = "İşlemler";
            this.navBarGroupDiger.Expanded = true;
            this.navBarGroupDiger.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemListele),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemAktar)});
            this.navBarGroupDiger.Name = "navBarGroupDiger";
            // 
            // navBarItemListele
            // 
            this.navBarItemListele.Caption = "Listele";
            this.navBarItemListele.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarItemListele.ImageOptions.SmallImage")));
            this.navBarItemListele.Name = "navBarItemListele";
            this.navBarItemListele.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemListele_LinkClicked);
            // 
            // navBarItemAktar
            // 
            this.navBarItemAktar.Caption = "Aktar";
            this.navBarItemAktar.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarItemAktar.ImageOptions.SmallImage")));
            this.navBarItemAktar.Name = "navBarItemAktar";
            this.navBarItemAktar.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemAktar_LinkClicked);
            // 
            // ımageList1
            // 
            this.ımageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ımageList1.ImageStream")));
            Tasarim.BosResimler(this.ımageList1, 16);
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
            this.ımageList1.Images.SetKeyName(15, "database-export.ico");
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.splitContainer3);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(724, 575);
            this.groupControl1.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(2, 20);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.simpleButtonBaglan);
            this.splitContainer3.Panel1.Controls.Add(this.textEditSqlParola);
            this.splitContainer3.Panel1.Controls.Add(this.textEditSqlKullanici);
            this.splitContainer3.Panel1.Controls.Add(this.textEditSqlVeritabani);
            this.splitContainer3.Panel1.Controls.Add(this.labelControl4);
            this.splitContainer3.Panel1.Controls.Add(this.textEditSqlName);
            this.splitContainer3.Panel1.Controls.Add(this.labelControl3);
            this.splitContainer3.Panel1.Controls.Add(this.label1);
            this.splitContainer3.Panel1.Controls.Add(this.labelControl2);
            this.splitContainer3.Panel1.Controls.Add(this.gridLookUpEditBolum);
            this.splitContainer3.Panel1.Controls.Add(this.labelControl1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer3.Size = new System.Drawing.Size(720, 553);
            this.splitContainer3.SplitterDistance = 115;
            this.splitContainer3.TabIndex = 2;
            // 
            // simpleButtonBaglan
            // 
            this.simpleButtonBaglan.Location = new System.Drawing.Point(286, 83);
            this.simpleButtonBaglan.Name = "simpleButtonBaglan";
            this.simpleButtonBaglan.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonBaglan.TabIndex = 75;
            this.simpleButtonBaglan.Text = "Bağlan";
            this.simpleButtonBaglan.Click += new System.EventHandler(this.simpleButtonBaglan_Click);
            // 
            // textEditSqlParola
            // 
            this.textEditSqlParola.Location = new System.Drawing.Point(168, 85);
            this.textEditSqlParola.Name = "textEditSqlParola";
            this.textEditSqlParola.Properties.PasswordChar = '*';
            this.textEditSqlParola.Size = new System.Drawing.Size(100, 20);
            this.textEditSqlParola.TabIndex = 74;
            this.textEditSqlParola.EditValueChanged += new System.EventHandler(this.textEditSqlParola_EditValueChanged);
            // 
            // textEditSqlKullanici
            // 
            this.textEditSqlKullanici.Location = new System.Drawing.Point(168, 59);
            this.textEditSqlKullanici.Name = "textEditSqlKullanici";
            this.textEditSqlKullanici.Size = new System.Drawing.Size(100, 20);
            this.textEditSqlKullanici.TabIndex = 74;
            this.textEditSqlKullanici.EditValueChanged += new System.EventHandler(this.textEditSqlKullanici_EditValueChanged);
            // 
            // textEditSqlVeritabani
            // 
            this.textEditSqlVeritabani.Location = new System.Drawing.Point(168, 33);
            this.textEditSqlVeritabani.Name = "textEditSqlVeritabani";
            this.textEditSqlVeritabani.Size = new System.Drawing.Size(100, 20);
            this.textEditSqlVeritabani.TabIndex = 74;
            this.textEditSqlVeritabani.EditValueChanged += new System.EventHandler(this.textEditSqlVeritabani_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 88);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(107, 13);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Dış Program Sql Parola";
            // 
            // textEditSqlName
            // 
            this.textEditSqlName.Location = new System.Drawing.Point(168, 7);
            this.textEditSqlName.Name = "textEditSqlName";
            this.textEditSqlName.Size = new System.Drawing.Size(100, 20);
            this.textEditSqlName.TabIndex = 74;
            this.textEditSqlName.EditValueChanged += new System.EventHandler(this.textEditSqlName_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(13, 62);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(132, 13);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Dış Program Sql Kullanıcı Adı";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(397, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 73;
            this.label1.Text = "Şb / Bölüm";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 36);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(108, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Dış Program Veritabanı";
            // 
            // gridLookUpEditBolum
            // 
            this.gridLookUpEditBolum.EditValue = "";
            this.gridLookUpEditBolum.Location = new System.Drawing.Point(524, 11);
            this.gridLookUpEditBolum.Name = "gridLookUpEditBolum";
            this.gridLookUpEditBolum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.gridLookUpEditBolum.Properties.NullText = "0";
            this.gridLookUpEditBolum.Properties.PopupView = this.gridView1;
            this.gridLookUpEditBolum.Size = new System.Drawing.Size(99, 20);
            this.gridLookUpEditBolum.TabIndex = 72;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn9,
            this.gridColumn13});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Bölüm Kodu";
            this.gridColumn9.FieldName = "BolumKodu";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 0;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Bölüm Adı";
            this.gridColumn13.FieldName = "Adi";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(104, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Dış Program Sql Name";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.xtraTabControl1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.gridControlListe);
            this.splitContainer2.Size = new System.Drawing.Size(720, 434);
            this.splitContainer2.SplitterDistance = 178;
            this.splitContainer2.TabIndex = 1;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageLogo;
            this.xtraTabControl1.Size = new System.Drawing.Size(720, 178);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageLogo,
            this.xtraTabPageNetsis});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            this.xtraTabControl1.Click += new System.EventHandler(this.xtraTabControl1_Click);
            // 
            // xtraTabPageLogo
            // 
            this.xtraTabPageLogo.Controls.Add(this.checkEditAciklamalarGuncellensin);
            this.xtraTabPageLogo.Controls.Add(this.checkEditKodlarGuncellensin);
            this.xtraTabPageLogo.Controls.Add(this.comboBoxEdit1);
            this.xtraTabPageLogo.Controls.Add(this.textEditLogoFirma);
            this.xtraTabPageLogo.Controls.Add(this.labelControl5);
            this.xtraTabPageLogo.Controls.Add(this.textEditLogoDonem);
            this.xtraTabPageLogo.Controls.Add(this.labelControl7);
            this.xtraTabPageLogo.Controls.Add(this.labelControl6);
            this.xtraTabPageLogo.Name = "xtraTabPageLogo";
            this.xtraTabPageLogo.Size = new System.Drawing.Size(714, 150);
            this.xtraTabPageLogo.Text = "Logo";
            this.xtraTabPageLogo.Paint += new System.Windows.Forms.PaintEventHandler(this.xtraTabPageCari_Paint);
            // 
            // checkEditAciklamalarGuncellensin
            // 
            this.checkEditAciklamalarGuncellensin.Location = new System.Drawing.Point(285, 68);
            this.checkEditAciklamalarGuncellensin.Name = "checkEditAciklamalarGuncellensin";
            this.checkEditAciklamalarGuncellensin.Properties.Caption = "Aktarılan Kartların Açıklamaları Güncellensin";
            this.checkEditAciklamalarGuncellensin.Size = new System.Drawing.Size(242, 19);
            this.checkEditAciklamalarGuncellensin.TabIndex = 77;
            // 
            // checkEditKodlarGuncellensin
            // 
            this.checkEditKodlarGuncellensin.Location = new System.Drawing.Point(285, 47);
            this.checkEditKodlarGuncellensin.Name = "checkEditKodlarGuncellensin";
            this.checkEditKodlarGuncellensin.Properties.Caption = "Aktarılan Kartların Kodlarını Güncellensin";
            this.checkEditKodlarGuncellensin.Size = new System.Drawing.Size(207, 19);
            this.checkEditKodlarGuncellensin.TabIndex = 76;
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.EditValue = "Malzemeler";
            this.comboBoxEdit1.Location = new System.Drawing.Point(285, 12);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            "Malzemeler"});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit1.Size = new System.Drawing.Size(261, 20);
            this.comboBoxEdit1.TabIndex = 75;
            // 
            // textEditLogoFirma
            // 
            this.textEditLogoFirma.Location = new System.Drawing.Point(73, 12);
            this.textEditLogoFirma.Name = "textEditLogoFirma";
            this.textEditLogoFirma.Size = new System.Drawing.Size(100, 20);
            this.textEditLogoFirma.TabIndex = 74;
            this.textEditLogoFirma.EditValueChanged += new System.EventHandler(this.textEditLogoFirma_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 15);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(42, 13);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Firma No";
            // 
            // textEditLogoDonem
            // 
            this.textEditLogoDonem.Location = new System.Drawing.Point(73, 38);
            this.textEditLogoDonem.Name = "textEditLogoDonem";
            this.textEditLogoDonem.Size = new System.Drawing.Size(100, 20);
            this.textEditLogoDonem.TabIndex = 74;
            this.textEditLogoDonem.EditValueChanged += new System.EventHandler(this.textEditLogoDonem_EditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(194, 15);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(85, 13);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "Aktarılacak Bilgiler";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 41);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(49, 13);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "Dönem No";
            // 
            // xtraTabPageNetsis
            // 
            this.xtraTabPageNetsis.Controls.Add(this.textEditNetsisSqlFiltre);
            this.xtraTabPageNetsis.Controls.Add(this.checkEditNetsisAktarilanaKartlarinAciklamalariGuncellensin);
            this.xtraTabPageNetsis.Controls.Add(this.comboBoxEditNetsisAktarilacakBilgiler);
            this.xtraTabPageNetsis.Controls.Add(this.labelControl10);
            this.xtraTabPageNetsis.Controls.Add(this.labelControl9);
            this.xtraTabPageNetsis.Controls.Add(this.labelControl8);
            this.xtraTabPageNetsis.Name = "xtraTabPageNetsis";
            this.xtraTabPageNetsis.Size = new System.Drawing.Size(714, 150);
            this.xtraTabPageNetsis.Text = "Netsis";
            // 
            // textEditNetsisSqlFiltre
            // 
            this.textEditNetsisSqlFiltre.Location = new System.Drawing.Point(99, 113);
            this.textEditNetsisSqlFiltre.Name = "textEditNetsisSqlFiltre";
            this.textEditNetsisSqlFiltre.Size = new System.Drawing.Size(278, 20);
            this.textEditNetsisSqlFiltre.TabIndex = 80;
            this.textEditNetsisSqlFiltre.EditValueChanged += new System.EventHandler(this.textEditNetsisSqlFiltre_EditValueChanged);
            // 
            // checkEditNetsisAktarilanaKartlarinAciklamalariGuncellensin
            // 
            this.checkEditNetsisAktarilanaKartlarinAciklamalariGuncellensin.Location = new System.Drawing.Point(99, 41);
            this.checkEditNetsisAktarilanaKartlarinAciklamalariGuncellensin.Name = "checkEditNetsisAktarilanaKartlarinAciklamalariGuncellensin";
            this.checkEditNetsisAktarilanaKartlarinAciklamalariGuncellensin.Properties.Caption = "Aktarılan Kartların Açıklamaları Güncellensin";
            this.checkEditNetsisAktarilanaKartlarinAciklamalariGuncellensin.Size = new System.Drawing.Size(242, 19);
            this.checkEditNetsisAktarilanaKartlarinAciklamalariGuncellensin.TabIndex = 79;
            // 
            // comboBoxEditNetsisAktarilacakBilgiler
            // 
            this.comboBoxEditNetsisAktarilacakBilgiler.EditValue = "Malzemeler";
            this.comboBoxEditNetsisAktarilacakBilgiler.Location = new System.Drawing.Point(99, 15);
            this.comboBoxEditNetsisAktarilacakBilgiler.Name = "comboBoxEditNetsisAktarilacakBilgiler";
            this.comboBoxEditNetsisAktarilacakBilgiler.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditNetsisAktarilacakBilgiler.Properties.Items.AddRange(new object[] {
            "Stok Kartları"});
            this.comboBoxEditNetsisAktarilacakBilgiler.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditNetsisAktarilacakBilgiler.Size = new System.Drawing.Size(261, 20);
            this.comboBoxEditNetsisAktarilacakBilgiler.TabIndex = 77;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(383, 116);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(156, 13);
            this.labelControl10.TabIndex = 76;
            this.labelControl10.Text = "Örnek :  STOK_KODU LIKE \'02%\'";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(8, 116);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(80, 13);
            this.labelControl9.TabIndex = 76;
            this.labelControl9.Text = "Netsis Sql Filtresi";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(8, 18);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(85, 13);
            this.labelControl8.TabIndex = 76;
            this.labelControl8.Text = "Aktarılacak Bilgiler";
            // 
            // gridControlListe
            // 
            this.gridControlListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlListe.Location = new System.Drawing.Point(0, 0);
            this.gridControlListe.LookAndFeel.SkinName = "Lilian";
            this.gridControlListe.MainView = this.gridViewliste;
            this.gridControlListe.Name = "gridControlListe";
            this.gridControlListe.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemCheckEdit1});
            this.gridControlListe.Size = new System.Drawing.Size(720, 252);
            this.gridControlListe.TabIndex = 1;
            this.gridControlListe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewliste});
            // 
            // gridViewliste
            // 
            this.gridViewliste.GridControl = this.gridControlListe;
            this.gridViewliste.Name = "gridViewliste";
            this.gridViewliste.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewliste.OptionsBehavior.Editable = false;
            this.gridViewliste.OptionsBehavior.ReadOnly = true;
            this.gridViewliste.OptionsView.ColumnAutoWidth = false;
            this.gridViewliste.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewliste.OptionsView.ShowFooter = true;
            this.gridViewliste.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // backgroundWorkerEnziraat
            // 
            this.backgroundWorkerEnziraat.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerEnziraat_DoWork);
            this.backgroundWorkerEnziraat.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerEnziraat_RunWorkerCompleted);
            this.backgroundWorkerEnziraat.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerEnziraat_ProgressChanged);
            // 
            // backgroundWorkerAkinsoft
            // 
            this.backgroundWorkerAkinsoft.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerAkinsoft_DoWork);
            this.backgroundWorkerAkinsoft.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerAkinsoft_RunWorkerCompleted);
            // 
            // FormDisprogramImporting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(914, 575);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormDisprogramImporting";
            this.Text = "Dış Programdam Veri Al";
            this.Load += new System.EventHandler(this.FormExceldenImport_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditSqlParola.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSqlKullanici.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSqlVeritabani.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSqlName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditBolum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageLogo.ResumeLayout(false);
            this.xtraTabPageLogo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAciklamalarGuncellensin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditKodlarGuncellensin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLogoFirma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLogoDonem.Properties)).EndInit();
            this.xtraTabPageNetsis.ResumeLayout(false);
            this.xtraTabPageNetsis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNetsisSqlFiltre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNetsisAktarilanaKartlarinAciklamalariGuncellensin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNetsisAktarilacakBilgiler.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlListe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewliste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.ImageList ımageList1;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupDiger;
        private DevExpress.XtraNavBar.NavBarItem navBarItemAktar;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNetsis;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageLogo;
        private DevExpress.XtraGrid.GridControl gridControlListe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewliste;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraNavBar.NavBarItem navBarItemListele;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditBolum;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraBars.FormAssistant formAssistant1;
        private DevExpress.XtraEditors.TextEdit textEditSqlParola;
        private DevExpress.XtraEditors.TextEdit textEditSqlKullanici;
        private DevExpress.XtraEditors.TextEdit textEditSqlVeritabani;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textEditSqlName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEditLogoFirma;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEditLogoDonem;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBaglan;
        private DevExpress.XtraEditors.CheckEdit checkEditAciklamalarGuncellensin;
        private DevExpress.XtraEditors.CheckEdit checkEditKodlarGuncellensin;
        private System.ComponentModel.BackgroundWorker backgroundWorkerEnziraat;
        private System.ComponentModel.BackgroundWorker backgroundWorkerAkinsoft;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNetsisAktarilacakBilgiler;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.CheckEdit checkEditNetsisAktarilanaKartlarinAciklamalariGuncellensin;
        private DevExpress.XtraEditors.TextEdit textEditNetsisSqlFiltre;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;

    }
}

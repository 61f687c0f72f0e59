namespace LanneDex.DisTicaret.Yeni
{
    partial class FormDokumanYonetimSistemi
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDokumanYonetimSistemi));
            DevExpress.XtraEditors.Controls.ImageListBoxItemImageOptions imageListBoxItemImageOptions1 = new DevExpress.XtraEditors.Controls.ImageListBoxItemImageOptions();
            this.textEditBelgeAciklama = new DevExpress.XtraEditors.TextEdit();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonBelgeSil = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonBelgeEkle = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonBelgeAc = new DevExpress.XtraEditors.SimpleButton();
            this.imageListBoxControlBelgeler = new DevExpress.XtraEditors.ImageListBoxControl();
            this.ımageList1 = new System.Windows.Forms.ImageList(this.components);
            this.xtraOpenFileDialog1 = new DevExpress.XtraEditors.XtraOpenFileDialog(this.components);
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.treeListKlasorler = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonklasorEkleKapat = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonKlasorKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditKlasorAdi = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonKlasorSil = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBelgeAciklama.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageListBoxControlBelgeler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListKlasorler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKlasorAdi.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditBelgeAciklama
            // 
            this.textEditBelgeAciklama.Location = new System.Drawing.Point(529, 26);
            this.textEditBelgeAciklama.Name = "textEditBelgeAciklama";
            this.textEditBelgeAciklama.Size = new System.Drawing.Size(174, 20);
            this.textEditBelgeAciklama.TabIndex = 12;
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(451, 29);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(77, 13);
            this.labelControl31.TabIndex = 9;
            this.labelControl31.Text = "Belge Açıklaması";
            // 
            // simpleButtonBelgeSil
            // 
            this.simpleButtonBelgeSil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonBelgeSil.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonBelgeSil.ImageOptions.Image")));
            this.simpleButtonBelgeSil.Location = new System.Drawing.Point(901, 16);
            this.simpleButtonBelgeSil.Name = "simpleButtonBelgeSil";
            this.simpleButtonBelgeSil.Size = new System.Drawing.Size(115, 39);
            this.simpleButtonBelgeSil.TabIndex = 6;
            this.simpleButtonBelgeSil.Text = "Sil";
            this.simpleButtonBelgeSil.Click += new System.EventHandler(this.simpleButtonBelgeSil_Click);
            // 
            // simpleButtonBelgeEkle
            // 
            this.simpleButtonBelgeEkle.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonBelgeEkle.ImageOptions.Image")));
            this.simpleButtonBelgeEkle.Location = new System.Drawing.Point(709, 16);
            this.simpleButtonBelgeEkle.Name = "simpleButtonBelgeEkle";
            this.simpleButtonBelgeEkle.Size = new System.Drawing.Size(115, 39);
            this.simpleButtonBelgeEkle.TabIndex = 7;
            this.simpleButtonBelgeEkle.Text = "Ekle";
            this.simpleButtonBelgeEkle.Click += new System.EventHandler(this.simpleButtonBelgeEkle_Click);
            // 
            // simpleButtonBelgeAc
            // 
            this.simpleButtonBelgeAc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonBelgeAc.ImageOptions.Image")));
            this.simpleButtonBelgeAc.Location = new System.Drawing.Point(322, 16);
            this.simpleButtonBelgeAc.Name = "simpleButtonBelgeAc";
            this.simpleButtonBelgeAc.Size = new System.Drawing.Size(115, 39);
            this.simpleButtonBelgeAc.TabIndex = 8;
            this.simpleButtonBelgeAc.Text = "Belge Aç";
            this.simpleButtonBelgeAc.Click += new System.EventHandler(this.simpleButtonBelgeAc_Click);
            // 
            // imageListBoxControlBelgeler
            // 
            this.imageListBoxControlBelgeler.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageListBoxControlBelgeler.Cursor = System.Windows.Forms.Cursors.Default;
            this.imageListBoxControlBelgeler.ImageList = this.ımageList1;
            imageListBoxItemImageOptions1.ImageIndex = 1;
            this.imageListBoxControlBelgeler.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageListBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageListBoxItem(null, "", imageListBoxItemImageOptions1, null)});
            this.imageListBoxControlBelgeler.Location = new System.Drawing.Point(322, 65);
            this.imageListBoxControlBelgeler.Name = "ımageListBoxControlBelgeler";
            this.imageListBoxControlBelgeler.Size = new System.Drawing.Size(693, 512);
            this.imageListBoxControlBelgeler.TabIndex = 5;
            // 
            // ımageList1
            // 
            this.ımageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ımageList1.ImageStream")));
            Tasarim.BosResimler(this.ımageList1, 10);
            this.ımageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.ımageList1.Images.SetKeyName(0, "doc-icon.png");
            this.ımageList1.Images.SetKeyName(1, "docx.png");
            this.ımageList1.Images.SetKeyName(2, "excel-png-office-xlsx-icon-3.png");
            this.ımageList1.Images.SetKeyName(3, "xls.png");
            this.ımageList1.Images.SetKeyName(4, "jpg.png");
            this.ımageList1.Images.SetKeyName(5, "png-icon.png");
            this.ımageList1.Images.SetKeyName(6, "pdf.png");
            this.ımageList1.Images.SetKeyName(7, "zip.jpg");
            this.ımageList1.Images.SetKeyName(8, "rar.png");
            this.ımageList1.Images.SetKeyName(9, "other.png");
            // 
            // xtraOpenFileDialog1
            // 
            this.xtraOpenFileDialog1.FileName = "xtraOpenFileDialog1";
            this.xtraOpenFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.xtraOpenFileDialog1_FileOk);
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.SynchronizingObject = this;
            // 
            // treeListKlasorler
            // 
            this.treeListKlasorler.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeListKlasorler.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2});
            this.treeListKlasorler.DataSource = null;
            this.treeListKlasorler.Location = new System.Drawing.Point(12, 65);
            this.treeListKlasorler.Name = "treeListKlasorler";
            this.treeListKlasorler.OptionsBehavior.Editable = false;
            this.treeListKlasorler.OptionsBehavior.ReadOnly = true;
            this.treeListKlasorler.Size = new System.Drawing.Size(304, 512);
            this.treeListKlasorler.TabIndex = 13;
            this.treeListKlasorler.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListKlasorler_FocusedNodeChanged);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Klasor Adı";
            this.treeListColumn1.FieldName = "KlasorAdi";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "Id";
            this.treeListColumn2.FieldName = "Id";
            this.treeListColumn2.FieldNameSort = "Id";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.checkEdit1);
            this.popupContainerControl1.Controls.Add(this.simpleButtonklasorEkleKapat);
            this.popupContainerControl1.Controls.Add(this.simpleButtonKlasorKaydet);
            this.popupContainerControl1.Controls.Add(this.labelControl2);
            this.popupContainerControl1.Controls.Add(this.labelControl1);
            this.popupContainerControl1.Controls.Add(this.textEditKlasorAdi);
            this.popupContainerControl1.Location = new System.Drawing.Point(80, 115);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(176, 102);
            this.popupContainerControl1.TabIndex = 14;
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(79, 6);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Root";
            this.checkEdit1.Size = new System.Drawing.Size(75, 19);
            this.checkEdit1.TabIndex = 4;
            // 
            // simpleButtonklasorEkleKapat
            // 
            this.simpleButtonklasorEkleKapat.Location = new System.Drawing.Point(12, 73);
            this.simpleButtonklasorEkleKapat.Name = "simpleButtonklasorEkleKapat";
            this.simpleButtonklasorEkleKapat.Size = new System.Drawing.Size(48, 23);
            this.simpleButtonklasorEkleKapat.TabIndex = 3;
            this.simpleButtonklasorEkleKapat.Text = "Kapat";
            this.simpleButtonklasorEkleKapat.Click += new System.EventHandler(this.simpleButtonklasorEkleKapat_Click);
            // 
            // simpleButtonKlasorKaydet
            // 
            this.simpleButtonKlasorKaydet.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonKlasorKaydet.ImageOptions.Image")));
            this.simpleButtonKlasorKaydet.Location = new System.Drawing.Point(94, 73);
            this.simpleButtonKlasorKaydet.Name = "simpleButtonKlasorKaydet";
            this.simpleButtonKlasorKaydet.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonKlasorKaydet.TabIndex = 2;
            this.simpleButtonKlasorKaydet.Text = "Kaydet";
            this.simpleButtonKlasorKaydet.Click += new System.EventHandler(this.simpleButtonKlasorKaydet_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 9);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Üst Klasör";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 28);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(47, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Klasör Adı";
            // 
            // textEditKlasorAdi
            // 
            this.textEditKlasorAdi.Location = new System.Drawing.Point(12, 47);
            this.textEditKlasorAdi.Name = "textEditKlasorAdi";
            this.textEditKlasorAdi.Size = new System.Drawing.Size(157, 20);
            this.textEditKlasorAdi.TabIndex = 0;
            // 
            // simpleButton1
            // 
            this.simpleButton1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.ImageOptions.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(12, 12);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(97, 39);
            this.simpleButton1.TabIndex = 8;
            this.simpleButton1.Text = "Klasör Ekle";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButtonKlasorSil
            // 
            this.simpleButtonKlasorSil.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonKlasorSil.ImageOptions.Image")));
            this.simpleButtonKlasorSil.Location = new System.Drawing.Point(115, 12);
            this.simpleButtonKlasorSil.Name = "simpleButtonKlasorSil";
            this.simpleButtonKlasorSil.Size = new System.Drawing.Size(91, 39);
            this.simpleButtonKlasorSil.TabIndex = 6;
            this.simpleButtonKlasorSil.Text = "Klasör Sil";
            this.simpleButtonKlasorSil.Click += new System.EventHandler(this.simpleButtonKlasorSil_Click);
            // 
            // FormDokumanYonetimSistemi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1027, 589);
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.treeListKlasorler);
            this.Controls.Add(this.textEditBelgeAciklama);
            this.Controls.Add(this.labelControl31);
            this.Controls.Add(this.simpleButtonKlasorSil);
            this.Controls.Add(this.simpleButtonBelgeSil);
            this.Controls.Add(this.simpleButtonBelgeEkle);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButtonBelgeAc);
            this.Controls.Add(this.imageListBoxControlBelgeler);
            this.Name = "FormDokumanYonetimSistemi";
            this.Text = "Döküman Yönetim Sistemi";
            this.Load += new System.EventHandler(this.FormGenelSertifikalar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEditBelgeAciklama.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageListBoxControlBelgeler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListKlasorler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            this.popupContainerControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKlasorAdi.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.TextEdit textEditBelgeAciklama;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBelgeSil;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBelgeEkle;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBelgeAc;
        private DevExpress.XtraEditors.ImageListBoxControl imageListBoxControlBelgeler;
        private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog1;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private DevExpress.XtraTreeList.TreeList treeListKlasorler;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditKlasorAdi;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKlasorKaydet;
        private System.Windows.Forms.ImageList ımageList1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonklasorEkleKapat;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKlasorSil;
    }
}

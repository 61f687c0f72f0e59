namespace LanneDex.SatisOtomasyonSistemi.PrimSistemi
{
    partial class FormPrimTanimYeni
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrimTanimYeni));
            this.dateEditbaslangic = new DevExpress.XtraEditors.DateEdit();
            this.dateEditBitis = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.dateEditTarih = new DevExpress.XtraEditors.DateEdit();
            this.memoEditAciklama = new DevExpress.XtraEditors.MemoEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditPrimTuru = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.formAssistant1 = new DevExpress.XtraBars.FormAssistant();
            this.textEditOran1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonYazdir = new DevExpress.XtraEditors.SimpleButton();
            this.textEditOran2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.textEditHedefOran1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.textEditHedefOran2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.textEditGrupSayisininYuzdeorani = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.textEditTumhedeftutmasihalindeekoran = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditbaslangic.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditbaslangic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditBitis.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditBitis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditTarih.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditTarih.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditAciklama.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPrimTuru.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOran1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOran2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHedefOran1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHedefOran2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGrupSayisininYuzdeorani.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTumhedeftutmasihalindeekoran.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dateEditbaslangic
            // 
            this.dateEditbaslangic.EditValue = null;
            this.dateEditbaslangic.Location = new System.Drawing.Point(260, 4);
            this.dateEditbaslangic.Name = "dateEditbaslangic";
            this.dateEditbaslangic.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditbaslangic.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditbaslangic.Size = new System.Drawing.Size(100, 20);
            this.dateEditbaslangic.TabIndex = 0;
            // 
            // dateEditBitis
            // 
            this.dateEditBitis.EditValue = null;
            this.dateEditBitis.Location = new System.Drawing.Point(260, 30);
            this.dateEditBitis.Name = "dateEditBitis";
            this.dateEditBitis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditBitis.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditBitis.Size = new System.Drawing.Size(100, 20);
            this.dateEditBitis.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(181, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(73, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Başlangıç Tarihi";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(181, 33);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Bitiş Tarihi";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 15);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(24, 13);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Tarih";
            // 
            // dateEditTarih
            // 
            this.dateEditTarih.EditValue = null;
            this.dateEditTarih.Location = new System.Drawing.Point(57, 12);
            this.dateEditTarih.Name = "dateEditTarih";
            this.dateEditTarih.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditTarih.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditTarih.Size = new System.Drawing.Size(100, 20);
            this.dateEditTarih.TabIndex = 0;
            // 
            // memoEditAciklama
            // 
            this.memoEditAciklama.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.memoEditAciklama.Location = new System.Drawing.Point(57, 456);
            this.memoEditAciklama.Name = "memoEditAciklama";
            this.memoEditAciklama.Size = new System.Drawing.Size(351, 68);
            this.memoEditAciklama.TabIndex = 4;
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.Location = new System.Drawing.Point(57, 75);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(942, 375);
            this.gridControl1.TabIndex = 5;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView1_RowCellStyle);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(902, 485);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(97, 39);
            this.simpleButton1.TabIndex = 6;
            this.simpleButton1.Text = "Kaydet";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 458);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(41, 13);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Açıklama";
            // 
            // comboBoxEditPrimTuru
            // 
            this.comboBoxEditPrimTuru.Location = new System.Drawing.Point(436, 4);
            this.comboBoxEditPrimTuru.Name = "comboBoxEditPrimTuru";
            this.comboBoxEditPrimTuru.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPrimTuru.Properties.Items.AddRange(new object[] {
            "Hedefe Bağlı Net Satış Primi Oran"});
            this.comboBoxEditPrimTuru.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditPrimTuru.Size = new System.Drawing.Size(113, 20);
            this.comboBoxEditPrimTuru.TabIndex = 7;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(375, 11);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(45, 13);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "Prim Türü";
            // 
            // textEditOran1
            // 
            this.textEditOran1.Location = new System.Drawing.Point(436, 53);
            this.textEditOran1.Name = "textEditOran1";
            this.textEditOran1.Size = new System.Drawing.Size(113, 20);
            this.textEditOran1.TabIndex = 8;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 75);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(41, 13);
            this.labelControl6.TabIndex = 9;
            this.labelControl6.Text = "Hedefler";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(376, 56);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(24, 13);
            this.labelControl7.TabIndex = 2;
            this.labelControl7.Text = "Oran";
            // 
            // simpleButtonYazdir
            // 
            this.simpleButtonYazdir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonYazdir.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonYazdir.Image")));
            this.simpleButtonYazdir.Location = new System.Drawing.Point(761, 485);
            this.simpleButtonYazdir.Name = "simpleButtonYazdir";
            this.simpleButtonYazdir.Size = new System.Drawing.Size(97, 39);
            this.simpleButtonYazdir.TabIndex = 6;
            this.simpleButtonYazdir.Text = "Yazdır";
            this.simpleButtonYazdir.Click += new System.EventHandler(this.simpleButtonYazdir_Click);
            // 
            // textEditOran2
            // 
            this.textEditOran2.Location = new System.Drawing.Point(611, 53);
            this.textEditOran2.Name = "textEditOran2";
            this.textEditOran2.Size = new System.Drawing.Size(73, 20);
            this.textEditOran2.TabIndex = 8;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(553, 56);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(38, 13);
            this.labelControl8.TabIndex = 2;
            this.labelControl8.Text = "Ek Oran";
            // 
            // textEditHedefOran1
            // 
            this.textEditHedefOran1.Location = new System.Drawing.Point(436, 30);
            this.textEditHedefOran1.Name = "textEditHedefOran1";
            this.textEditHedefOran1.Size = new System.Drawing.Size(113, 20);
            this.textEditHedefOran1.TabIndex = 8;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(374, 33);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(56, 13);
            this.labelControl9.TabIndex = 2;
            this.labelControl9.Text = "Hedef Oran";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(553, 33);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(56, 13);
            this.labelControl10.TabIndex = 2;
            this.labelControl10.Text = "Hedef Oran";
            // 
            // textEditHedefOran2
            // 
            this.textEditHedefOran2.Location = new System.Drawing.Point(611, 30);
            this.textEditHedefOran2.Name = "textEditHedefOran2";
            this.textEditHedefOran2.Size = new System.Drawing.Size(73, 20);
            this.textEditHedefOran2.TabIndex = 8;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(696, 7);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(122, 39);
            this.labelControl13.TabIndex = 2;
            this.labelControl13.Text = "Hedef Verilen Grubun \r\nSayısının Tutması Halinde \r\nx2 Prim Grup Başarı Orani";
            // 
            // textEditGrupSayisininYuzdeorani
            // 
            this.textEditGrupSayisininYuzdeorani.Location = new System.Drawing.Point(696, 52);
            this.textEditGrupSayisininYuzdeorani.Name = "textEditGrupSayisininYuzdeorani";
            this.textEditGrupSayisininYuzdeorani.Size = new System.Drawing.Size(97, 20);
            this.textEditGrupSayisininYuzdeorani.TabIndex = 8;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(690, 33);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(0, 13);
            this.labelControl11.TabIndex = 2;
            // 
            // textEditTumhedeftutmasihalindeekoran
            // 
            this.textEditTumhedeftutmasihalindeekoran.Location = new System.Drawing.Point(836, 52);
            this.textEditTumhedeftutmasihalindeekoran.Name = "textEditTumhedeftutmasihalindeekoran";
            this.textEditTumhedeftutmasihalindeekoran.Size = new System.Drawing.Size(96, 20);
            this.textEditTumhedeftutmasihalindeekoran.TabIndex = 8;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(836, 11);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(138, 26);
            this.labelControl12.TabIndex = 2;
            this.labelControl12.Text = "Tüm Gruplar Realize Edilir İse\r\nPrim Orani";
            // 
            // FormPrimTanimYeni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1011, 536);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.textEditGrupSayisininYuzdeorani);
            this.Controls.Add(this.textEditHedefOran2);
            this.Controls.Add(this.textEditTumhedeftutmasihalindeekoran);
            this.Controls.Add(this.textEditOran2);
            this.Controls.Add(this.textEditHedefOran1);
            this.Controls.Add(this.textEditOran1);
            this.Controls.Add(this.comboBoxEditPrimTuru);
            this.Controls.Add(this.simpleButtonYazdir);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.memoEditAciklama);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.dateEditBitis);
            this.Controls.Add(this.dateEditTarih);
            this.Controls.Add(this.dateEditbaslangic);
            this.Name = "FormPrimTanimYeni";
            this.Text = "Prim Tanım";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPrimTanimYeni_FormClosing);
            this.Load += new System.EventHandler(this.FormPrimTanimYeni_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dateEditbaslangic.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditbaslangic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditBitis.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditBitis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditTarih.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditTarih.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditAciklama.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPrimTuru.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOran1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOran2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHedefOran1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHedefOran2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGrupSayisininYuzdeorani.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTumhedeftutmasihalindeekoran.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.DateEdit dateEditbaslangic;
        private DevExpress.XtraEditors.DateEdit dateEditBitis;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit dateEditTarih;
        private DevExpress.XtraEditors.MemoEdit memoEditAciklama;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPrimTuru;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraBars.FormAssistant formAssistant1;
        private DevExpress.XtraEditors.TextEdit textEditOran1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton simpleButtonYazdir;
        private DevExpress.XtraEditors.TextEdit textEditOran2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit textEditHedefOran1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit textEditHedefOran2;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit textEditGrupSayisininYuzdeorani;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit textEditTumhedeftutmasihalindeekoran;
        private DevExpress.XtraEditors.LabelControl labelControl12;
    }
}

namespace LanneDex.Raporlama_Sistemi
{
    partial class UserControlFinansBankaDurumu2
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButtonKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.textEditCariOzelKod = new DevExpress.XtraEditors.TextEdit();
            this.textEditCarikodBitis = new DevExpress.XtraEditors.TextEdit();
            this.textEditRaporadi = new DevExpress.XtraEditors.TextEdit();
            this.textEditCarikodBaslangic = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridLookUpEditAktifBolum = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridLookUpEditAktifSirket = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlName = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCariOzelKod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCarikodBitis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRaporadi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCarikodBaslangic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditAktifBolum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditAktifSirket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(441, 248);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 22);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(447, 276);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(441, 248);
            this.xtraTabPage1.Text = "Rapor";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.dateEdit1);
            this.xtraTabPage2.Controls.Add(this.simpleButtonKaydet);
            this.xtraTabPage2.Controls.Add(this.textEditCariOzelKod);
            this.xtraTabPage2.Controls.Add(this.textEditCarikodBitis);
            this.xtraTabPage2.Controls.Add(this.textEditRaporadi);
            this.xtraTabPage2.Controls.Add(this.textEditCarikodBaslangic);
            this.xtraTabPage2.Controls.Add(this.labelControl4);
            this.xtraTabPage2.Controls.Add(this.labelControl5);
            this.xtraTabPage2.Controls.Add(this.labelControl3);
            this.xtraTabPage2.Controls.Add(this.labelControl2);
            this.xtraTabPage2.Controls.Add(this.labelControl1);
            this.xtraTabPage2.Controls.Add(this.gridLookUpEditAktifBolum);
            this.xtraTabPage2.Controls.Add(this.gridLookUpEditAktifSirket);
            this.xtraTabPage2.Controls.Add(this.labelControl9);
            this.xtraTabPage2.Controls.Add(this.labelControl7);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(441, 248);
            this.xtraTabPage2.Text = "Ayarlar";
            // 
            // simpleButtonKaydet
            // 
            this.simpleButtonKaydet.Location = new System.Drawing.Point(318, 132);
            this.simpleButtonKaydet.Name = "simpleButtonKaydet";
            this.simpleButtonKaydet.Size = new System.Drawing.Size(75, 45);
            this.simpleButtonKaydet.TabIndex = 81;
            this.simpleButtonKaydet.Text = "Kaydet / \r\nRaporla";
            this.simpleButtonKaydet.Click += new System.EventHandler(this.simpleButtonKaydet_Click);
            // 
            // textEditCariOzelKod
            // 
            this.textEditCariOzelKod.Location = new System.Drawing.Point(112, 157);
            this.textEditCariOzelKod.Name = "textEditCariOzelKod";
            this.textEditCariOzelKod.Size = new System.Drawing.Size(179, 20);
            this.textEditCariOzelKod.TabIndex = 80;
            // 
            // textEditCarikodBitis
            // 
            this.textEditCarikodBitis.Location = new System.Drawing.Point(112, 131);
            this.textEditCarikodBitis.Name = "textEditCarikodBitis";
            this.textEditCarikodBitis.Size = new System.Drawing.Size(179, 20);
            this.textEditCarikodBitis.TabIndex = 80;
            // 
            // textEditRaporadi
            // 
            this.textEditRaporadi.Location = new System.Drawing.Point(112, 79);
            this.textEditRaporadi.Name = "textEditRaporadi";
            this.textEditRaporadi.Size = new System.Drawing.Size(179, 20);
            this.textEditRaporadi.TabIndex = 80;
            // 
            // textEditCarikodBaslangic
            // 
            this.textEditCarikodBaslangic.Location = new System.Drawing.Point(112, 105);
            this.textEditCarikodBaslangic.Name = "textEditCarikodBaslangic";
            this.textEditCarikodBaslangic.Size = new System.Drawing.Size(179, 20);
            this.textEditCarikodBaslangic.TabIndex = 80;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(25, 82);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(47, 13);
            this.labelControl4.TabIndex = 79;
            this.labelControl4.Text = "Rapor Adı";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(24, 160);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 13);
            this.labelControl3.TabIndex = 79;
            this.labelControl3.Text = "Özel Kodu";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(25, 134);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(46, 13);
            this.labelControl2.TabIndex = 79;
            this.labelControl2.Text = "Bitiş Kodu";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(25, 108);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(71, 13);
            this.labelControl1.TabIndex = 79;
            this.labelControl1.Text = "Başlangıç Kodu";
            // 
            // gridLookUpEditAktifBolum
            // 
            this.gridLookUpEditAktifBolum.EditValue = "Bölüm Seçiniz";
            this.gridLookUpEditAktifBolum.Location = new System.Drawing.Point(112, 54);
            this.gridLookUpEditAktifBolum.Name = "gridLookUpEditAktifBolum";
            this.gridLookUpEditAktifBolum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gridLookUpEditAktifBolum.Properties.NullText = "Bölüm Seçiniz";
            this.gridLookUpEditAktifBolum.Properties.View = this.gridView2;
            this.gridLookUpEditAktifBolum.Size = new System.Drawing.Size(179, 20);
            this.gridLookUpEditAktifBolum.TabIndex = 77;
            this.gridLookUpEditAktifBolum.EditValueChanged += new System.EventHandler(this.gridLookUpEditAktifBolum_EditValueChanged);
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Kodu";
            this.gridColumn1.FieldName = "BolumKodu";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 128;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Adı";
            this.gridColumn2.FieldName = "Adi";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 150;
            // 
            // gridLookUpEditAktifSirket
            // 
            this.gridLookUpEditAktifSirket.EditValue = "Şirket Seçiniz";
            this.gridLookUpEditAktifSirket.Location = new System.Drawing.Point(112, 28);
            this.gridLookUpEditAktifSirket.Name = "gridLookUpEditAktifSirket";
            this.gridLookUpEditAktifSirket.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gridLookUpEditAktifSirket.Properties.NullText = "Şirket Seçiniz";
            this.gridLookUpEditAktifSirket.Properties.View = this.gridLookUpEdit1View;
            this.gridLookUpEditAktifSirket.Size = new System.Drawing.Size(179, 20);
            this.gridLookUpEditAktifSirket.TabIndex = 78;
            this.gridLookUpEditAktifSirket.EditValueChanged += new System.EventHandler(this.gridLookUpEditAktifSirket_EditValueChanged);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Kodu";
            this.gridColumn4.FieldName = "SirketKodu";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 128;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Adı";
            this.gridColumn5.FieldName = "Adi";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.gridColumn5.Width = 150;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Yılı";
            this.gridColumn6.FieldName = "Yıl";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            this.gridColumn6.Width = 106;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(24, 57);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(53, 13);
            this.labelControl9.TabIndex = 75;
            this.labelControl9.Text = "Aktif Bölüm";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(25, 31);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(52, 13);
            this.labelControl7.TabIndex = 76;
            this.labelControl7.Text = "Aktif Şirket";
            // 
            // labelControlName
            // 
            this.labelControlName.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelControlName.Location = new System.Drawing.Point(3, 3);
            this.labelControlName.Name = "labelControlName";
            this.labelControlName.Size = new System.Drawing.Size(62, 13);
            this.labelControlName.TabIndex = 2;
            this.labelControlName.Text = "Rapor İsmi";
            // 
            // dateEdit1
            // 
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(112, 183);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Size = new System.Drawing.Size(179, 20);
            this.dateEdit1.TabIndex = 82;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(25, 186);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(75, 13);
            this.labelControl5.TabIndex = 79;
            this.labelControl5.Text = "Son İşlem Tarihi";
            // 
            // UserControlFinansBankaDurumu2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlName);
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "UserControlFinansBankaDurumu";
            this.Size = new System.Drawing.Size(447, 298);
            this.Load += new System.EventHandler(this.UserControlFinansBakiye_Load);
            this.QueryAccessibilityHelp += new System.Windows.Forms.QueryAccessibilityHelpEventHandler(this.UserControlFinansBakiye_QueryAccessibilityHelp);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCariOzelKod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCarikodBitis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRaporadi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCarikodBaslangic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditAktifBolum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditAktifSirket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditAktifBolum;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditAktifSirket;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditCariOzelKod;
        private DevExpress.XtraEditors.TextEdit textEditCarikodBitis;
        private DevExpress.XtraEditors.TextEdit textEditCarikodBaslangic;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKaydet;
        private DevExpress.XtraEditors.LabelControl labelControlName;
        private DevExpress.XtraEditors.TextEdit textEditRaporadi;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
    }
}

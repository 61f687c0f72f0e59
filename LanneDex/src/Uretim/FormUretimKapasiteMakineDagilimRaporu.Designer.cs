namespace LanneDex.Uretim
{
    partial class FormUretimKapasiteMakineDagilimRaporu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUretimKapasiteMakineDagilimRaporu));
            this.checkEditGunduz = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditGece = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditMesaili = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButtonRaporla = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.formAssistant1 = new DevExpress.XtraBars.FormAssistant();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditPazarTatil = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonYazdir = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditCumartesiTatil = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGunduz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGece.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMesaili.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPazarTatil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCumartesiTatil.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditGunduz
            // 
            this.checkEditGunduz.EditValue = true;
            this.checkEditGunduz.Location = new System.Drawing.Point(5, 29);
            this.checkEditGunduz.Name = "checkEditGunduz";
            this.checkEditGunduz.Properties.Caption = "Gündüz";
            this.checkEditGunduz.Size = new System.Drawing.Size(63, 19);
            this.checkEditGunduz.TabIndex = 0;
            // 
            // checkEditGece
            // 
            this.checkEditGece.Location = new System.Drawing.Point(74, 29);
            this.checkEditGece.Name = "checkEditGece";
            this.checkEditGece.Properties.Caption = "Gece";
            this.checkEditGece.Size = new System.Drawing.Size(51, 19);
            this.checkEditGece.TabIndex = 1;
            // 
            // checkEditMesaili
            // 
            this.checkEditMesaili.Location = new System.Drawing.Point(131, 29);
            this.checkEditMesaili.Name = "checkEditMesaili";
            this.checkEditMesaili.Properties.Caption = "Mesaili (12 saat) Normal (10 Saat)";
            this.checkEditMesaili.Size = new System.Drawing.Size(192, 19);
            this.checkEditMesaili.TabIndex = 2;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.checkEditCumartesiTatil);
            this.groupControl1.Controls.Add(this.checkEditPazarTatil);
            this.groupControl1.Controls.Add(this.checkEditGunduz);
            this.groupControl1.Controls.Add(this.checkEditMesaili);
            this.groupControl1.Controls.Add(this.checkEditGece);
            this.groupControl1.Location = new System.Drawing.Point(12, 7);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(333, 113);
            this.groupControl1.TabIndex = 3;
            this.groupControl1.Text = "Zaman";
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.Location = new System.Drawing.Point(12, 126);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(942, 603);
            this.gridControl1.TabIndex = 4;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            // 
            // simpleButtonRaporla
            // 
            this.simpleButtonRaporla.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonRaporla.ImageOptions.Image")));
            this.simpleButtonRaporla.Location = new System.Drawing.Point(351, 77);
            this.simpleButtonRaporla.Name = "simpleButtonRaporla";
            this.simpleButtonRaporla.Size = new System.Drawing.Size(105, 43);
            this.simpleButtonRaporla.TabIndex = 5;
            this.simpleButtonRaporla.Text = "Raporla";
            this.simpleButtonRaporla.Click += new System.EventHandler(this.simpleButtonRaporla_Click);
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(351, 41);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(216, 33);
            this.progressBarControl1.TabIndex = 6;
            this.progressBarControl1.Visible = false;
            // 
            // memoEdit1
            // 
            this.memoEdit1.EditValue = resources.GetString("memoEdit1.EditValue");
            this.memoEdit1.Location = new System.Drawing.Point(573, 7);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(381, 113);
            this.memoEdit1.TabIndex = 7;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(492, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(75, 13);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "Rapor Hakkında";
            // 
            // checkEditPazarTatil
            // 
            this.checkEditPazarTatil.EditValue = true;
            this.checkEditPazarTatil.Location = new System.Drawing.Point(5, 54);
            this.checkEditPazarTatil.Name = "checkEditPazarTatil";
            this.checkEditPazarTatil.Properties.Caption = "Pazar Günleri Tarihe Ekle";
            this.checkEditPazarTatil.Size = new System.Drawing.Size(318, 19);
            this.checkEditPazarTatil.TabIndex = 9;
            // 
            // simpleButtonYazdir
            // 
            this.simpleButtonYazdir.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonYazdir.ImageOptions.Image")));
            this.simpleButtonYazdir.Location = new System.Drawing.Point(462, 77);
            this.simpleButtonYazdir.Name = "simpleButtonYazdir";
            this.simpleButtonYazdir.Size = new System.Drawing.Size(105, 43);
            this.simpleButtonYazdir.TabIndex = 5;
            this.simpleButtonYazdir.Text = "Yazdır,Aktar";
            this.simpleButtonYazdir.Click += new System.EventHandler(this.simpleButtonYazdir_Click);
            // 
            // checkEditCumartesiTatil
            // 
            this.checkEditCumartesiTatil.EditValue = true;
            this.checkEditCumartesiTatil.Location = new System.Drawing.Point(5, 79);
            this.checkEditCumartesiTatil.Name = "checkEditCumartesiTatil";
            this.checkEditCumartesiTatil.Properties.Caption = "Cumartesi Öğleden Sonra Günleri Tarihe Ekle";
            this.checkEditCumartesiTatil.Size = new System.Drawing.Size(318, 19);
            this.checkEditCumartesiTatil.TabIndex = 9;
            // 
            // FormUretimKapasiteMakineDagilimRaporu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(957, 733);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.progressBarControl1);
            this.Controls.Add(this.simpleButtonYazdir);
            this.Controls.Add(this.simpleButtonRaporla);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "FormUretimKapasiteMakineDagilimRaporu";
            this.Text = "Üretim Kapasite Makine Dagilim Raporu";
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGunduz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGece.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMesaili.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPazarTatil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCumartesiTatil.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.CheckEdit checkEditGunduz;
        private DevExpress.XtraEditors.CheckEdit checkEditGece;
        private DevExpress.XtraEditors.CheckEdit checkEditMesaili;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRaporla;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraBars.FormAssistant formAssistant1;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit checkEditPazarTatil;
        private DevExpress.XtraEditors.SimpleButton simpleButtonYazdir;
        private DevExpress.XtraEditors.CheckEdit checkEditCumartesiTatil;
    }
}

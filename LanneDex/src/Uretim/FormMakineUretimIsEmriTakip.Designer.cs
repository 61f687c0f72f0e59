namespace LanneDex.Uretim
{
    partial class FormMakineUretimIsEmriTakip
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMakineUretimIsEmriTakip));
            this.schedulerStorage1 = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.retlýorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bekliyorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tamamlandıBekliyorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tamamlandıKapandıToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.işEmriniGörüntüleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.işEmriGörüntüleBaskiOnizlemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siparişiGörüntüleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButtonYazdir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRaporla = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.checkEditCumartesiTatil = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditPazarTatil = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditGunduz = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditMesaili = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditGece = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCumartesiTatil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPazarTatil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGunduz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMesaili.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGece.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.AllowDrop = true;
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.gridControl1.Location = new System.Drawing.Point(1, 112);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(918, 568);
            this.gridControl1.TabIndex = 5;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridControl1_DragDrop);
            this.gridControl1.DragOver += new System.Windows.Forms.DragEventHandler(this.gridControl1_DragOver);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.retlýorToolStripMenuItem,
            this.bekliyorToolStripMenuItem,
            this.tamamlandıBekliyorToolStripMenuItem,
            this.tamamlandıKapandıToolStripMenuItem,
            this.toolStripSeparator1,
            this.işEmriniGörüntüleToolStripMenuItem,
            this.işEmriGörüntüleBaskiOnizlemeToolStripMenuItem,
            this.siparişiGörüntüleToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(221, 164);
            // 
            // retlýorToolStripMenuItem
            // 
            this.retlýorToolStripMenuItem.Name = "retlýorToolStripMenuItem";
            this.retlýorToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.retlýorToolStripMenuItem.Text = "Üretiliyor";
            this.retlýorToolStripMenuItem.Click += new System.EventHandler(this.retlýorToolStripMenuItem_Click);
            // 
            // bekliyorToolStripMenuItem
            // 
            this.bekliyorToolStripMenuItem.Name = "bekliyorToolStripMenuItem";
            this.bekliyorToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.bekliyorToolStripMenuItem.Text = "Bekliyor";
            this.bekliyorToolStripMenuItem.Click += new System.EventHandler(this.bekliyorToolStripMenuItem_Click);
            // 
            // tamamlandıBekliyorToolStripMenuItem
            // 
            this.tamamlandıBekliyorToolStripMenuItem.Name = "tamamlandıBekliyorToolStripMenuItem";
            this.tamamlandıBekliyorToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.tamamlandıBekliyorToolStripMenuItem.Text = "Tamamlandı -Bekliyor";
            this.tamamlandıBekliyorToolStripMenuItem.Click += new System.EventHandler(this.tamamlandıBekliyorToolStripMenuItem_Click);
            // 
            // tamamlandıKapandıToolStripMenuItem
            // 
            this.tamamlandıKapandıToolStripMenuItem.Name = "tamamlandıKapandıToolStripMenuItem";
            this.tamamlandıKapandıToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.tamamlandıKapandıToolStripMenuItem.Text = "Tamamlandı -Kapandı";
            this.tamamlandıKapandıToolStripMenuItem.Click += new System.EventHandler(this.tamamlandıKapandıToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(217, 6);
            // 
            // işEmriniGörüntüleToolStripMenuItem
            // 
            this.işEmriniGörüntüleToolStripMenuItem.Name = "işEmriniGörüntüleToolStripMenuItem";
            this.işEmriniGörüntüleToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.işEmriniGörüntüleToolStripMenuItem.Text = "İş Emrini Görüntüle";
            this.işEmriniGörüntüleToolStripMenuItem.Click += new System.EventHandler(this.işEmriniGörüntüleToolStripMenuItem_Click);
            // 
            // işEmriGörüntüleBaskiOnizlemeToolStripMenuItem
            // 
            this.işEmriGörüntüleBaskiOnizlemeToolStripMenuItem.Name = "işEmriGörüntüleBaskiOnizlemeToolStripMenuItem";
            this.işEmriGörüntüleBaskiOnizlemeToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.işEmriGörüntüleBaskiOnizlemeToolStripMenuItem.Text = "İş Emri Görüntüle BaskiOnizleme";
            this.işEmriGörüntüleBaskiOnizlemeToolStripMenuItem.Click += new System.EventHandler(this.işEmriGörüntüleBaskiOnizlemeToolStripMenuItem_Click);
            // 
            // siparişiGörüntüleToolStripMenuItem
            // 
            this.siparişiGörüntüleToolStripMenuItem.Name = "siparişiGörüntüleToolStripMenuItem";
            this.siparişiGörüntüleToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.siparişiGörüntüleToolStripMenuItem.Text = "Siparişi Görüntüle";
            this.siparişiGörüntüleToolStripMenuItem.Click += new System.EventHandler(this.siparişiGörüntüleToolStripMenuItem_Click);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowHeight = 110;
            this.gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView1_RowCellStyle);
            this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            this.gridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseUp);
            // 
            // simpleButtonYazdir
            // 
            this.simpleButtonYazdir.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonYazdir.ImageOptions.Image")));
            this.simpleButtonYazdir.Location = new System.Drawing.Point(451, 12);
            this.simpleButtonYazdir.Name = "simpleButtonYazdir";
            this.simpleButtonYazdir.Size = new System.Drawing.Size(105, 43);
            this.simpleButtonYazdir.TabIndex = 6;
            this.simpleButtonYazdir.Text = "Yazdır,Aktar";
            this.simpleButtonYazdir.Click += new System.EventHandler(this.simpleButtonYazdir_Click);
            // 
            // simpleButtonRaporla
            // 
            this.simpleButtonRaporla.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonRaporla.ImageOptions.Image")));
            this.simpleButtonRaporla.Location = new System.Drawing.Point(340, 12);
            this.simpleButtonRaporla.Name = "simpleButtonRaporla";
            this.simpleButtonRaporla.Size = new System.Drawing.Size(105, 43);
            this.simpleButtonRaporla.TabIndex = 7;
            this.simpleButtonRaporla.Text = "Raporla";
            this.simpleButtonRaporla.Click += new System.EventHandler(this.simpleButtonRaporla_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.checkEditCumartesiTatil);
            this.groupControl1.Controls.Add(this.checkEditPazarTatil);
            this.groupControl1.Controls.Add(this.checkEditGunduz);
            this.groupControl1.Controls.Add(this.checkEditMesaili);
            this.groupControl1.Controls.Add(this.checkEditGece);
            this.groupControl1.Location = new System.Drawing.Point(1, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(333, 104);
            this.groupControl1.TabIndex = 8;
            this.groupControl1.Text = "Zaman";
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
            // checkEditPazarTatil
            // 
            this.checkEditPazarTatil.EditValue = true;
            this.checkEditPazarTatil.Location = new System.Drawing.Point(5, 54);
            this.checkEditPazarTatil.Name = "checkEditPazarTatil";
            this.checkEditPazarTatil.Properties.Caption = "Pazar Günleri Tarihe Ekle";
            this.checkEditPazarTatil.Size = new System.Drawing.Size(318, 19);
            this.checkEditPazarTatil.TabIndex = 9;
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
            // checkEditMesaili
            // 
            this.checkEditMesaili.Location = new System.Drawing.Point(131, 29);
            this.checkEditMesaili.Name = "checkEditMesaili";
            this.checkEditMesaili.Properties.Caption = "Mesaili (12 saat) Normal (10 Saat)";
            this.checkEditMesaili.Size = new System.Drawing.Size(192, 19);
            this.checkEditMesaili.TabIndex = 2;
            // 
            // checkEditGece
            // 
            this.checkEditGece.Location = new System.Drawing.Point(74, 29);
            this.checkEditGece.Name = "checkEditGece";
            this.checkEditGece.Properties.Caption = "Gece";
            this.checkEditGece.Size = new System.Drawing.Size(51, 19);
            this.checkEditGece.TabIndex = 1;
            // 
            // FormMakineUretimIsEmriTakip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(921, 681);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButtonYazdir);
            this.Controls.Add(this.simpleButtonRaporla);
            this.Controls.Add(this.gridControl1);
            this.Name = "FormMakineUretimIsEmriTakip";
            this.Text = "Makine Üretim İş Emri Takibi ";
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCumartesiTatil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPazarTatil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGunduz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMesaili.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGece.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraScheduler.DateNavigator dateNavigator1;
        private DevExpress.XtraScheduler.SchedulerStorage schedulerStorage1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonYazdir;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRaporla;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit checkEditCumartesiTatil;
        private DevExpress.XtraEditors.CheckEdit checkEditPazarTatil;
        private DevExpress.XtraEditors.CheckEdit checkEditGunduz;
        private DevExpress.XtraEditors.CheckEdit checkEditMesaili;
        private DevExpress.XtraEditors.CheckEdit checkEditGece;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem retlýorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bekliyorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tamamlandıBekliyorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tamamlandıKapandıToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem işEmriniGörüntüleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siparişiGörüntüleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem işEmriGörüntüleBaskiOnizlemeToolStripMenuItem;
    }
}

namespace LanneDex.Raporlama_Sistemi.Konsollar
{
    partial class FormBrutKarlilikRaporu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBrutKarlilikRaporu));
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButtonPivot1Excel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPivot1Yazdir = new DevExpress.XtraEditors.SimpleButton();
            this.pivotGridControlCariozet = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.pivotGridField1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField3 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField4 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField5 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField6 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButtonPivot2Excel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonpivot2Yazdir = new DevExpress.XtraEditors.SimpleButton();
            this.pivotGridControlMalzemeOzet = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.pivotGridField7 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField8 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridFieldMalzemeOzelkod4 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField10 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField11 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField12 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridFieldMalzemeOzelkod2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridFieldMalzemeOzelkod3 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridFieldMalzemeOzelkod1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridFieldMalzemeOzelkod5 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditMaliyetTuru = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonRaporla = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.labelControlRaporlamaZamani = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.formAssistant1 = new DevExpress.XtraBars.FormAssistant();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.pivotGridControlTarihFatura = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.pivotGridField13 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField14 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField16 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField17 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField18 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField19 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField20 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField21 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControlCariozet)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControlMalzemeOzet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaliyetTuru.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControlTarihFatura)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(3, 114);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage2;
            this.xtraTabControl1.Size = new System.Drawing.Size(951, 356);
            this.xtraTabControl1.TabIndex = 3;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage1});
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.simpleButtonPivot1Excel);
            this.xtraTabPage2.Controls.Add(this.simpleButtonPivot1Yazdir);
            this.xtraTabPage2.Controls.Add(this.pivotGridControlCariozet);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(945, 328);
            this.xtraTabPage2.Text = "Cari Plasiyer Özet Brüt Karlılık ";
            // 
            // simpleButtonPivot1Excel
            // 
            this.simpleButtonPivot1Excel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonPivot1Excel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonPivot1Excel.ImageOptions.Image")));
            this.simpleButtonPivot1Excel.Location = new System.Drawing.Point(894, 49);
            this.simpleButtonPivot1Excel.Name = "simpleButtonPivot1Excel";
            this.simpleButtonPivot1Excel.Size = new System.Drawing.Size(47, 40);
            this.simpleButtonPivot1Excel.TabIndex = 3;
            // 
            // simpleButtonPivot1Yazdir
            // 
            this.simpleButtonPivot1Yazdir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonPivot1Yazdir.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonPivot1Yazdir.ImageOptions.Image")));
            this.simpleButtonPivot1Yazdir.Location = new System.Drawing.Point(894, 3);
            this.simpleButtonPivot1Yazdir.Name = "simpleButtonPivot1Yazdir";
            this.simpleButtonPivot1Yazdir.Size = new System.Drawing.Size(47, 40);
            this.simpleButtonPivot1Yazdir.TabIndex = 4;
            // 
            // pivotGridControlCariozet
            // 
            this.pivotGridControlCariozet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pivotGridControlCariozet.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.pivotGridField1,
            this.pivotGridField2,
            this.pivotGridField3,
            this.pivotGridField4,
            this.pivotGridField5,
            this.pivotGridField6});
            this.pivotGridControlCariozet.Location = new System.Drawing.Point(2, 1);
            this.pivotGridControlCariozet.Name = "pivotGridControlCariozet";
            this.pivotGridControlCariozet.Size = new System.Drawing.Size(886, 325);
            this.pivotGridControlCariozet.TabIndex = 0;
            this.pivotGridControlCariozet.CustomSummary += new DevExpress.XtraPivotGrid.PivotGridCustomSummaryEventHandler(this.pivotGridControlCariozet_CustomSummary);
            this.pivotGridControlCariozet.CustomCellDisplayText += new DevExpress.XtraPivotGrid.PivotCellDisplayTextEventHandler(this.pivotGridControlCariozet_CustomCellDisplayText);
            // 
            // pivotGridField1
            // 
            this.pivotGridField1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField1.AreaIndex = 1;
            this.pivotGridField1.Caption = "Cari Kodu";
            this.pivotGridField1.FieldName = "Cari Kodu";
            this.pivotGridField1.Name = "pivotGridField1";
            this.pivotGridField1.Width = 110;
            // 
            // pivotGridField2
            // 
            this.pivotGridField2.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField2.AreaIndex = 2;
            this.pivotGridField2.Caption = "Cari Ünvanı";
            this.pivotGridField2.FieldName = "Cari Ünvanı";
            this.pivotGridField2.Name = "pivotGridField2";
            this.pivotGridField2.Width = 220;
            // 
            // pivotGridField3
            // 
            this.pivotGridField3.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField3.AreaIndex = 0;
            this.pivotGridField3.Caption = "Satış Temsilcisi";
            this.pivotGridField3.FieldName = "Satış Temsilcisi";
            this.pivotGridField3.Name = "pivotGridField3";
            // 
            // pivotGridField4
            // 
            this.pivotGridField4.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField4.AreaIndex = 0;
            this.pivotGridField4.Caption = "Net Tutar";
            this.pivotGridField4.CellFormat.FormatString = "N2";
            this.pivotGridField4.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField4.FieldName = "Net Tutar";
            this.pivotGridField4.Name = "pivotGridField4";
            // 
            // pivotGridField5
            // 
            this.pivotGridField5.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField5.AreaIndex = 1;
            this.pivotGridField5.Caption = "Maliyet";
            this.pivotGridField5.CellFormat.FormatString = "N2";
            this.pivotGridField5.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField5.FieldName = "Maliyet";
            this.pivotGridField5.Name = "pivotGridField5";
            // 
            // pivotGridField6
            // 
            this.pivotGridField6.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField6.AreaIndex = 2;
            this.pivotGridField6.Caption = "Kar";
            this.pivotGridField6.CellFormat.FormatString = "N2";
            this.pivotGridField6.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField6.FieldName = "Kar";
            this.pivotGridField6.Name = "pivotGridField6";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.simpleButtonPivot2Excel);
            this.xtraTabPage3.Controls.Add(this.simpleButtonpivot2Yazdir);
            this.xtraTabPage3.Controls.Add(this.pivotGridControlMalzemeOzet);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(945, 328);
            this.xtraTabPage3.Text = "Malzeme (Stok) Özet Brüt Karlılık";
            // 
            // simpleButtonPivot2Excel
            // 
            this.simpleButtonPivot2Excel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonPivot2Excel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonPivot2Excel.ImageOptions.Image")));
            this.simpleButtonPivot2Excel.Location = new System.Drawing.Point(895, 50);
            this.simpleButtonPivot2Excel.Name = "simpleButtonPivot2Excel";
            this.simpleButtonPivot2Excel.Size = new System.Drawing.Size(47, 40);
            this.simpleButtonPivot2Excel.TabIndex = 6;
            // 
            // simpleButtonpivot2Yazdir
            // 
            this.simpleButtonpivot2Yazdir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonpivot2Yazdir.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonpivot2Yazdir.ImageOptions.Image")));
            this.simpleButtonpivot2Yazdir.Location = new System.Drawing.Point(895, 4);
            this.simpleButtonpivot2Yazdir.Name = "simpleButtonpivot2Yazdir";
            this.simpleButtonpivot2Yazdir.Size = new System.Drawing.Size(47, 40);
            this.simpleButtonpivot2Yazdir.TabIndex = 7;
            // 
            // pivotGridControlMalzemeOzet
            // 
            this.pivotGridControlMalzemeOzet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pivotGridControlMalzemeOzet.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.pivotGridField7,
            this.pivotGridField8,
            this.pivotGridFieldMalzemeOzelkod4,
            this.pivotGridField10,
            this.pivotGridField11,
            this.pivotGridField12,
            this.pivotGridFieldMalzemeOzelkod2,
            this.pivotGridFieldMalzemeOzelkod3,
            this.pivotGridFieldMalzemeOzelkod1,
            this.pivotGridFieldMalzemeOzelkod5});
            this.pivotGridControlMalzemeOzet.Location = new System.Drawing.Point(3, 2);
            this.pivotGridControlMalzemeOzet.Name = "pivotGridControlMalzemeOzet";
            this.pivotGridControlMalzemeOzet.Size = new System.Drawing.Size(886, 325);
            this.pivotGridControlMalzemeOzet.TabIndex = 5;
            this.pivotGridControlMalzemeOzet.CustomSummary += new DevExpress.XtraPivotGrid.PivotGridCustomSummaryEventHandler(this.pivotGridControlMalzemeOzet_CustomSummary);
            this.pivotGridControlMalzemeOzet.CustomCellDisplayText += new DevExpress.XtraPivotGrid.PivotCellDisplayTextEventHandler(this.pivotGridControlMalzemeOzet_CustomCellDisplayText);
            // 
            // pivotGridField7
            // 
            this.pivotGridField7.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField7.AreaIndex = 1;
            this.pivotGridField7.Caption = "Malzeme (Stok) Kodu";
            this.pivotGridField7.FieldName = "Malzeme Kodu";
            this.pivotGridField7.Name = "pivotGridField7";
            this.pivotGridField7.Width = 140;
            // 
            // pivotGridField8
            // 
            this.pivotGridField8.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField8.AreaIndex = 2;
            this.pivotGridField8.Caption = "Malzeme(Stok) Açıklaması";
            this.pivotGridField8.FieldName = "Malzeme Açıklaması";
            this.pivotGridField8.Name = "pivotGridField8";
            this.pivotGridField8.Width = 230;
            // 
            // pivotGridFieldMalzemeOzelkod4
            // 
            this.pivotGridFieldMalzemeOzelkod4.AreaIndex = 2;
            this.pivotGridFieldMalzemeOzelkod4.Caption = "Malzeme ÖzelKod4";
            this.pivotGridFieldMalzemeOzelkod4.FieldName = "Malzeme ÖzelKod4";
            this.pivotGridFieldMalzemeOzelkod4.Name = "pivotGridFieldMalzemeOzelkod4";
            // 
            // pivotGridField10
            // 
            this.pivotGridField10.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField10.AreaIndex = 0;
            this.pivotGridField10.Caption = "Net Tutar";
            this.pivotGridField10.CellFormat.FormatString = "N2";
            this.pivotGridField10.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField10.FieldName = "Net Tutar";
            this.pivotGridField10.Name = "pivotGridField10";
            // 
            // pivotGridField11
            // 
            this.pivotGridField11.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField11.AreaIndex = 1;
            this.pivotGridField11.Caption = "Maliyet";
            this.pivotGridField11.CellFormat.FormatString = "N2";
            this.pivotGridField11.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField11.FieldName = "Maliyet";
            this.pivotGridField11.Name = "pivotGridField11";
            // 
            // pivotGridField12
            // 
            this.pivotGridField12.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField12.AreaIndex = 2;
            this.pivotGridField12.Caption = "Kar";
            this.pivotGridField12.CellFormat.FormatString = "N2";
            this.pivotGridField12.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField12.FieldName = "Kar";
            this.pivotGridField12.Name = "pivotGridField12";
            // 
            // pivotGridFieldMalzemeOzelkod2
            // 
            this.pivotGridFieldMalzemeOzelkod2.AreaIndex = 0;
            this.pivotGridFieldMalzemeOzelkod2.Caption = "Malzeme ÖzelKod2";
            this.pivotGridFieldMalzemeOzelkod2.FieldName = "Malzeme ÖzelKod2";
            this.pivotGridFieldMalzemeOzelkod2.Name = "pivotGridFieldMalzemeOzelkod2";
            // 
            // pivotGridFieldMalzemeOzelkod3
            // 
            this.pivotGridFieldMalzemeOzelkod3.AreaIndex = 1;
            this.pivotGridFieldMalzemeOzelkod3.Caption = "Malzeme ÖzelKod3";
            this.pivotGridFieldMalzemeOzelkod3.FieldName = "Malzeme ÖzelKod3";
            this.pivotGridFieldMalzemeOzelkod3.Name = "pivotGridFieldMalzemeOzelkod3";
            // 
            // pivotGridFieldMalzemeOzelkod1
            // 
            this.pivotGridFieldMalzemeOzelkod1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridFieldMalzemeOzelkod1.AreaIndex = 0;
            this.pivotGridFieldMalzemeOzelkod1.Caption = "Malzeme ÖzelKod1";
            this.pivotGridFieldMalzemeOzelkod1.FieldName = "Malzeme ÖzelKod1";
            this.pivotGridFieldMalzemeOzelkod1.Name = "pivotGridFieldMalzemeOzelkod1";
            // 
            // pivotGridFieldMalzemeOzelkod5
            // 
            this.pivotGridFieldMalzemeOzelkod5.AreaIndex = 3;
            this.pivotGridFieldMalzemeOzelkod5.Caption = "Malzeme ÖzelKod5 ";
            this.pivotGridFieldMalzemeOzelkod5.FieldName = "Malzeme ÖzelKod5";
            this.pivotGridFieldMalzemeOzelkod5.Name = "pivotGridFieldMalzemeOzelkod5";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.comboBoxEditMaliyetTuru);
            this.groupControl1.Controls.Add(this.simpleButtonRaporla);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.dateEdit2);
            this.groupControl1.Controls.Add(this.dateEdit1);
            this.groupControl1.Location = new System.Drawing.Point(7, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(392, 105);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "Filtreler";
            // 
            // comboBoxEditMaliyetTuru
            // 
            this.comboBoxEditMaliyetTuru.EditValue = "Fifo Maliyet";
            this.comboBoxEditMaliyetTuru.Location = new System.Drawing.Point(74, 73);
            this.comboBoxEditMaliyetTuru.Name = "comboBoxEditMaliyetTuru";
            this.comboBoxEditMaliyetTuru.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMaliyetTuru.Properties.Items.AddRange(new object[] {
            "Fifo Maliyet",
            "Çıkışan Önceki Son Alış Fiyatlı"});
            this.comboBoxEditMaliyetTuru.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditMaliyetTuru.Size = new System.Drawing.Size(217, 20);
            this.comboBoxEditMaliyetTuru.TabIndex = 4;
            // 
            // simpleButtonRaporla
            // 
            this.simpleButtonRaporla.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonRaporla.ImageOptions.Image")));
            this.simpleButtonRaporla.Location = new System.Drawing.Point(297, 48);
            this.simpleButtonRaporla.Name = "simpleButtonRaporla";
            this.simpleButtonRaporla.Size = new System.Drawing.Size(90, 45);
            this.simpleButtonRaporla.TabIndex = 3;
            this.simpleButtonRaporla.Text = "Raporla";
            this.simpleButtonRaporla.Click += new System.EventHandler(this.simpleButtonRaporla_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(9, 75);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(59, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Maliyet Türü";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 37);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(56, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Tarih Aralığı";
            // 
            // dateEdit2
            // 
            this.dateEdit2.EditValue = null;
            this.dateEdit2.Location = new System.Drawing.Point(184, 34);
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit2.Size = new System.Drawing.Size(107, 20);
            this.dateEdit2.TabIndex = 1;
            // 
            // dateEdit1
            // 
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(74, 34);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Size = new System.Drawing.Size(107, 20);
            this.dateEdit1.TabIndex = 1;
            // 
            // labelControlRaporlamaZamani
            // 
            this.labelControlRaporlamaZamani.Location = new System.Drawing.Point(421, 65);
            this.labelControlRaporlamaZamani.Name = "labelControlRaporlamaZamani";
            this.labelControlRaporlamaZamani.Size = new System.Drawing.Size(98, 13);
            this.labelControlRaporlamaZamani.TabIndex = 5;
            this.labelControlRaporlamaZamani.Text = "Raporlama Zamanı : ";
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(421, 84);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(334, 24);
            this.progressBarControl1.TabIndex = 6;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.simpleButton1);
            this.xtraTabPage1.Controls.Add(this.simpleButton2);
            this.xtraTabPage1.Controls.Add(this.pivotGridControlTarihFatura);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(945, 328);
            this.xtraTabPage1.Text = "Tarih Fatura Brüt Karlılık";
            // 
            // pivotGridControlTarihFatura
            // 
            this.pivotGridControlTarihFatura.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pivotGridControlTarihFatura.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.pivotGridField13,
            this.pivotGridField14,
            this.pivotGridField16,
            this.pivotGridField17,
            this.pivotGridField18,
            this.pivotGridField19,
            this.pivotGridField20,
            this.pivotGridField21});
            this.pivotGridControlTarihFatura.Location = new System.Drawing.Point(3, 3);
            this.pivotGridControlTarihFatura.Name = "pivotGridControlTarihFatura";
            this.pivotGridControlTarihFatura.Size = new System.Drawing.Size(882, 322);
            this.pivotGridControlTarihFatura.TabIndex = 6;
            this.pivotGridControlTarihFatura.CustomSummary += new DevExpress.XtraPivotGrid.PivotGridCustomSummaryEventHandler(this.pivotGridControlTarihFatura_CustomSummary);
            this.pivotGridControlTarihFatura.CustomCellDisplayText += new DevExpress.XtraPivotGrid.PivotCellDisplayTextEventHandler(this.pivotGridControl1_CustomCellDisplayText);
            // 
            // pivotGridField13
            // 
            this.pivotGridField13.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField13.AreaIndex = 1;
            this.pivotGridField13.Caption = "Belge No";
            this.pivotGridField13.FieldName = "Belge No";
            this.pivotGridField13.Name = "pivotGridField13";
            this.pivotGridField13.Width = 110;
            // 
            // pivotGridField14
            // 
            this.pivotGridField14.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField14.AreaIndex = 2;
            this.pivotGridField14.Caption = "Cari Ünvanı";
            this.pivotGridField14.FieldName = "Cari Ünvanı";
            this.pivotGridField14.Name = "pivotGridField14";
            this.pivotGridField14.Width = 220;
            // 
            // pivotGridField16
            // 
            this.pivotGridField16.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField16.AreaIndex = 0;
            this.pivotGridField16.Caption = "Net Tutar";
            this.pivotGridField16.CellFormat.FormatString = "N2";
            this.pivotGridField16.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField16.FieldName = "Net Tutar";
            this.pivotGridField16.Name = "pivotGridField16";
            // 
            // pivotGridField17
            // 
            this.pivotGridField17.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField17.AreaIndex = 1;
            this.pivotGridField17.Caption = "Maliyet";
            this.pivotGridField17.CellFormat.FormatString = "N2";
            this.pivotGridField17.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField17.FieldName = "Maliyet";
            this.pivotGridField17.Name = "pivotGridField17";
            // 
            // pivotGridField18
            // 
            this.pivotGridField18.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField18.AreaIndex = 2;
            this.pivotGridField18.Caption = "Kar";
            this.pivotGridField18.CellFormat.FormatString = "N2";
            this.pivotGridField18.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField18.FieldName = "Kar";
            this.pivotGridField18.Name = "pivotGridField18";
            // 
            // pivotGridField19
            // 
            this.pivotGridField19.AreaIndex = 0;
            this.pivotGridField19.Caption = "Cari Kodu";
            this.pivotGridField19.FieldName = "Cari Kodu";
            this.pivotGridField19.Name = "pivotGridField19";
            // 
            // pivotGridField20
            // 
            this.pivotGridField20.AreaIndex = 1;
            this.pivotGridField20.Caption = "RaporAciklamasi";
            this.pivotGridField20.FieldName = "RaporAciklamasi";
            this.pivotGridField20.Name = "pivotGridField20";
            // 
            // pivotGridField21
            // 
            this.pivotGridField21.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField21.AreaIndex = 0;
            this.pivotGridField21.Caption = "Belge Tarihi";
            this.pivotGridField21.FieldName = "Belge Tarihi";
            this.pivotGridField21.Name = "pivotGridField21";
            this.pivotGridField21.Width = 120;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.ImageOptions.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(891, 49);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(47, 40);
            this.simpleButton1.TabIndex = 8;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton2.ImageOptions.Image")));
            this.simpleButton2.Location = new System.Drawing.Point(891, 3);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(47, 40);
            this.simpleButton2.TabIndex = 9;
            // 
            // FormBrutKarlilikRaporu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(966, 482);
            this.Controls.Add(this.labelControlRaporlamaZamani);
            this.Controls.Add(this.progressBarControl1);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "FormBrutKarlilikRaporu";
            this.Text = "Brüt Karlılık Konsolu";
            this.Load += new System.EventHandler(this.FormBrutKarlilikRaporu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControlCariozet)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControlMalzemeOzet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaliyetTuru.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControlTarihFatura)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPivot1Excel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPivot1Yazdir;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControlCariozet;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField1;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField2;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField3;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField4;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField5;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPivot2Excel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonpivot2Yazdir;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControlMalzemeOzet;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField7;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField8;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridFieldMalzemeOzelkod4;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField10;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField11;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField12;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridFieldMalzemeOzelkod2;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridFieldMalzemeOzelkod3;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridFieldMalzemeOzelkod1;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridFieldMalzemeOzelkod5;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMaliyetTuru;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRaporla;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControlRaporlamaZamani;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraBars.FormAssistant formAssistant1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControlTarihFatura;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField13;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField14;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField16;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField17;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField18;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField19;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField20;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField21;
    }
}

/*
 * Shows one row of bank balances per bank card from the accounting database, using a company, a
 * period and optional filters kept encrypted in a settings file. On load, the settings are read
 * into the SirketNo, DonemNo, KodBas, KodBit and OzelKodu fields, the company and period lookups
 * are filled, and Raporla runs. Raporla reads those fields and the cut-off date and builds one SQL
 * query with a correlated subquery per amount. It then folds each result row into a six-amount
 * table that the grid shows. The save button writes the Ayarlar tab back to the file, stores the
 * grid layout in the registry, reads the values back, pads them as Load does and runs Raporla
 * again.
 */
#pragma warning disable CA1416
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using Kutuphanem;
using System;
using System.ComponentModel;
using System.Data;
using System.Management;
using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
    /// <summary>
    /// This panel shows per-bank balances read from the accounting database. The Ayarlar tab edits
    /// company, period, code range, special code and report name, which are kept encrypted in the
    /// BankaKonsol section of the settings file.
    /// </summary>
    public class UserControlFinansBankaDurumu : UserControl
    {

        /// <summary>
        /// Holds the company code, first as it was saved and then, after Load or the button, padded
        /// to three characters. In that form it is the middle of every LG_ table name in Raporla,
        /// so a saved 5 gives LG_005_BNCARD.
        /// </summary>
        public string SirketNo;
        /// <summary>
        /// Holds the period code, padded to two characters after Load or the button. Together with
        /// SirketNo it names the line table, so company 5 and period 1 give LG_005_01_BNFLINE.
        /// </summary>
        public string DonemNo;
        /// <summary>
        /// This is the suffix of every settings key and of the registry layout key. Two panels with
        /// the same value share company, period, filters, name and layout.
        /// </summary>
        public string RaporNo = "Bank01";

        /// <summary>
        /// KodBas and KodBit are the lower and upper bounds of a BETWEEN filter on the bank card
        /// CODE. The range applies only when KodBas is neither null nor empty.
        /// </summary>
        public string KodBas;
        public string KodBit;
        /// <summary>
        /// Matched with LIKE against SPECODE. A null or empty value adds no condition.
        /// </summary>
        public string OzelKodu;
        /// <summary>
        /// Its path is set at the start of Load, before any read, and the button writes through
        /// this same instance. Saving therefore depends on Load having run first.
        /// </summary>
        IniFile dosya_in = new IniFile();
        /// <summary>
        /// The same engine instance encrypts each value the button writes and decrypts each value
        /// that Load and the button read.
        /// </summary>
        _CryptoEngine cr = new _CryptoEngine("CRYPTO_KEY_PLACEHOLDER");

        #region "UserControl Dispose Edildi"
        /// <summary>
        /// Components created by the designer are released together with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is initialised to null and InitializeComponent never assigns it, so this
            // check is what keeps Dispose from dereferencing null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base control still releases its own
            // resources and child controls.
            base.Dispose(disposing);
        }
        #endregion

        #region "UserControl Tanımlamaları"
        public UserControlFinansBankaDurumu()
        {
            // Only the controls are built here. Settings, lookups and the first report wait for
            // the Load event.
            InitializeComponent();

        }
        #endregion
        #region "Tasarımcı Paneli"
        /// <summary>
        /// Lays out two tabs. Rapor holds the grid, docked to fill the tab, and Ayarlar holds the
        /// lookups, text boxes, date box and save button. It also wires the Load event, the company
        /// lookup's EditValueChanged and the button's Click, which together drive everything else
        /// in the class.
        /// </summary>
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
            // UserControlFinansBankaDurumu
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

        #region "User Compenentler"
        /// <summary>
        /// The grid defines no columns here. They come from the DataTable that Raporla binds, so
        /// the column names used in Raporla and in the saved layout must match that table.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        /// <summary>
        /// This period lookup gets a new data source every time the company changes. Its
        /// ValueMember is what the button stores as the period.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditAktifBolum;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        /// <summary>
        /// Its ValueMember, SirketKodu, is the value that Load assigns and that the button stores
        /// as the company.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditAktifSirket;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private LabelControl labelControl1;
        private TextEdit textEditCariOzelKod;
        private TextEdit textEditCarikodBitis;
        private TextEdit textEditCarikodBaslangic;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private SimpleButton simpleButtonKaydet;
        private LabelControl labelControlName;
        private TextEdit textEditRaporadi;
        private LabelControl labelControl4;
        /// <summary>
        /// This is the report's cut-off date. Raporla uses its year for the DATE_ window and its
        /// full date for the CAPIBLOCK_CREADEDDATE limit.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private LabelControl labelControl5;
        private IContainer components = null;
        #endregion

        #region "Form Load"
        /// <summary>
        /// Form Açıldığında
        /// </summary>
        private void UserControlFinansBakiye_Load(object sender, EventArgs e)
        {
            // The first report runs with a cut-off one week ahead of today. The date is never
            // written to the settings file, so every load starts from this default.
            dateEdit1.DateTime = DateTime.Today.AddDays(7);
            // Every IniReadValue and IniWriteValue in this class depends on this path, which comes
            // from a static on the menu form.
            dosya_in.path = FormMenu.inifile_path;
            // Every setting is read from the BankaKonsol section under a key ending in RaporNo, in
            // the form the button writes.
            SirketNo = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Sirket" + RaporNo), true, false);
            DonemNo = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Donem" + RaporNo), true, false);

            KodBas = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "KodBas" + RaporNo), true, false);
            KodBit = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "KodBit" + RaporNo), true, false);
            OzelKodu = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "OzelKodu" + RaporNo), true, false);
            // The same Adi key is decrypted three times: for the header label, for the Ayarlar
            // text box and for Name. The text box is what the button writes back, so the name
            // survives a save only through that box.
            labelControlName.Text = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Adi" + RaporNo), true, false);
            textEditRaporadi.Text = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Adi" + RaporNo), true, false);
            // The control's Name takes the saved report name, so it changes whenever the settings
            // file does.
            this.Name = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Adi" + RaporNo), true, false);

            // This table is bound even when neither branch below runs, so the lookup always has a
            // data source, even an empty one.
            DataTable dtsirket = new DataTable();

            // Any other TicariProgramTuru leaves dtsirket with no rows or columns, so the company
            // list stays empty.
            if (FormMenu.TicariProgramTuru == 4)
            {
                // With value 4, companies come from the Sirketler table, and Birlesmis shows the
                // code and name joined by a dash, such as 01-Merkez.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dtsirket, "SELECT ID,SirketKodu,Adi,[Birlesmis]=SirketKodu+'-'+Adi,Yıl FROM  Sirketler ORDER BY Yıl,Adi");
            }
            else if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                // One row is returned per period in L_CAPIPERIOD, so a company with several
                // periods appears several times under the same SirketKodu.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dtsirket, "SELECT [SirketKodu]=FIRMNR,[Adi]=(SELECT NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIFIRM WHERE NR=PER.FIRMNR),[Birlesmis]=(SELECT NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIFIRM WHERE NR=PER.FIRMNR),[DonemNo]=NR,[DonemBaşlangıcı]=BEGDATE,[DonemBitisi]=ENDDATE,[Durum]= CASE WHEN ACTIVE=1 THEN 'Aktif' ELSE 'Pasif'END  FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIPERIOD PER ORDER BY FIRMNR");
            }
            // Birlesmis is the text shown in the box. For types 1 and 2 it holds only the firm
            // name, so two periods of one firm look alike in the closed editor.
            gridLookUpEditAktifSirket.Properties.DataSource = dtsirket;
            gridLookUpEditAktifSirket.Properties.DisplayMember = "Birlesmis";
            // EditValue holds a SirketKodu, which for types 1 and 2 is the FIRMNR, and this is the
            // value the button encrypts and saves.
            gridLookUpEditAktifSirket.Properties.ValueMember = "SirketKodu";



            // The value is still the unpadded saved code, so it matches a SirketKodu in the list
            // and the lookup shows that company as chosen.
            gridLookUpEditAktifSirket.EditValue = SirketNo;
            // The period is set after the company because setting the company fires
            // gridLookUpEditAktifSirket_EditValueChanged, which loads the period list this value
            // is looked up in.
            gridLookUpEditAktifBolum.EditValue = DonemNo;
            // Only after the lookup has been set to the raw code is it padded to the widths
            // Raporla uses in the LG_ table names. Prefixing "000" leaves Sagdan enough characters
            // even for a short or empty saved code. Padding first would set the lookup to a value
            // that may not match its SirketKodu column.
            SirketNo = stringislem.Sagdan("000" + SirketNo, 3);
            // For example, a saved period 1 becomes 01 and a saved period 12 stays 12.
            DonemNo = stringislem.Sagdan("000" + DonemNo, 2);
            // The text boxes get the unpadded values, so pressing the button without edits saves
            // them back unchanged.
            textEditCarikodBaslangic.Text = KodBas;
            textEditCarikodBitis.Text = KodBit;
            textEditCariOzelKod.Text = OzelKodu;
            // By now the fields are padded and dateEdit1 holds the default set at the top of this
            // method, so the first report uses that cut-off.
            Raporla();
            // The layout is restored only after the first Raporla has bound the table, so the
            // saved settings find the grid columns they refer to.
            gridlayoutduzenle(false);
        }
        #endregion

        #region "Metodlar"
        /// <summary>
        /// Raporu Oluşturur
        /// </summary>
        private void Raporla()
        {

          
            // alac2 and alac22 are the first and last day of one calendar year, in the same
            // day-month-year form as alac3. Math.Min picks the earlier of the cut-off year and the
            // current year, so a cut-off next year still reports on the current year.
            string alac1 = "01-01-";
            DateTime dt1 = DateTime.Today;
            dt1=dt1.Date;
            string alac2 = alac1 + Math.Min(dateEdit1.DateTime.Year, dt1.Year).ToString();
            string alac12 = "31-12-";
            dt1 = DateTime.Today;
            dt1=dt1.Date;
            string alac22 = alac12 + Math.Min(dateEdit1.DateTime.Year, dt1.Year).ToString();
            // This is an unpadded day-month-year string, such as 5-3 for the fifth of March. Style
            // 103 in CONVERT reads it as day first, so the order of the three parts must not
            // change.
            string alac3 = string.Concat(new string[]
            {
                ""+dateEdit1.DateTime.Day+"",
                "-",
                ""+dateEdit1.DateTime.Month+"",
                "-",
                ""+dateEdit1.DateTime.Year+""
            });
            // The query is built by appending. Each amount column is a correlated subquery that is
            // tied to the outer BNCARD row through BNACC.BANKREF IN (BNCARD.LOGICALREF), so the
            // result has one row per bank card.
            string alac4 = "";

            // Kodu and Banka Adı are read by name in the row loop, so renaming either alias breaks
            // that loop.
            alac4 = "SELECT [Kodu]=BNCARD.CODE,";
            alac4 += "[Banka Adı]=BNCARD.DEFINITION_,";

            //TİCARİ
            alac4 += "[TicariBakiye1]= (SELECT SUM((1-BTRNS.SIGN)*BTRNS.AMOUNT) FROM  ";
            // Lines come from the company-and-period table and accounts from the company-only
            // table, joined in the WHERE on BNACCREF = LOGICALREF. Here (1-SIGN)*AMOUNT counts a
            // SIGN 0 line in full and a SIGN 1 line as zero.
            alac4 += "LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK) ";
            // DATE_ is limited to the calendar year of the cut-off date, or of today when the cut-off
            // falls in a later year. The cut-off also limits CAPIBLOCK_CREADEDDATE, so moving it
            // back leaves out lines recorded later.
            alac4 += "WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + alac3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + alac2 + "', 103)) AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + alac22 + "', 103))) ";
            // This covers only types 1 and 9 on CARDTYPE 1 accounts, and cancelled lines are left
            // out.
            alac4 += "AND (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) AND (BNACC.CARDTYPE = 1) AND ";
            alac4 += "(BTRNS.CANCELLED = 0) AND (BNACC.BANKREF IN (BNCARD.LOGICALREF))),";

            // Here SIGN*AMOUNT keeps only the SIGN 1 lines of types 4 and 12. The loop subtracts
            // this sum from the balance.
            alac4 += "[TicariBakiye2]=(SELECT SUM(BTRNS.SIGN*BTRNS.AMOUNT) FROM ";
            alac4 += "LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK) ";
            alac4 += "WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + alac3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + alac2 + "', 103)) AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + alac22 + "', 103))) ";
            alac4 += "AND (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 4) OR (BTRNS.TRANSTYPE = 12)) AND(BNACC.CARDTYPE = 1) AND ";
            alac4 += "(BTRNS.CANCELLED = 0 )AND (BNACC.BANKREF IN (BNCARD.LOGICALREF))),";

            // This uses the same filter as TicariBakiye1 but sums SIGN*AMOUNT, so it picks up the
            // SIGN 1 lines of types 1 and 9, which the loop then subtracts.
            alac4 += "[TicariBakiye3]=(SELECT SUM(BTRNS.SIGN*BTRNS.AMOUNT) FROM LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK) ";
            alac4 += "WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + alac3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + alac2 + "', 103)) AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + alac22 + "', 103)))";
            alac4 += "AND (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) AND(BNACC.CARDTYPE = 1) AND ";
            alac4 += "(BTRNS.CANCELLED = 0) AND (BNACC.BANKREF IN (BNCARD.LOGICALREF))),";


            //KREDİ
            alac4 += "[KrediBakiye1]=(SELECT ";
            // For SIGN 0 or 1 this adds SIGN-0 lines and subtracts SIGN-1 lines. With 100 on SIGN
            // 0 and 30 on SIGN 1, the result is 70.
            alac4 += "SUM(-(2*BTRNS.SIGN-1)*BTRNS.AMOUNT)";
            // Credit sums cover CARDTYPE 2 accounts. The sign is already applied inside the SQL,
            // so the loop adds all three credit terms.
            alac4 += "FROM LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK) WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + alac3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + alac2 + "', 103)) AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + alac22 + "', 103))) ";
            alac4 += "AND (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 2) OR (BTRNS.TRANSTYPE = 10)) AND (BNACC.CARDTYPE = 2) AND";
            alac4 += "(BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF)) ),";

            alac4 += "[KrediBakiye2]=(SELECT ";
            alac4 += "SUM(-(2*BTRNS.SIGN-1)*BTRNS.AMOUNT)";
            alac4 += "FROM LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK) ";
            // The creation cut-off condition appears twice. Two identical ANDed conditions filter
            // the same as one.
            alac4 += "WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + alac3 + "', 103)) AND (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + alac3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + alac2 + "', 103)) AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + alac22 + "', 103))) ";
            alac4 += "AND (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 4) OR (BTRNS.TRANSTYPE = 12)) AND (BNACC.CARDTYPE = 2)";
            alac4 += "AND (BTRNS.CANCELLED = 0) AND (BNACC.BANKREF IN (BNCARD.LOGICALREF)) ),";

            alac4 += "[KrediBakiye3]=(SELECT SUM(-(2*BTRNS.SIGN-1)*BTRNS.AMOUNT)";
            alac4 += "FROM LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK)  WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + alac3 + "', 103)) AND ";
            alac4 += "((BTRNS.DATE_ >= CONVERT(dateTime, '" + alac2 + "', 103)) AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + alac22 + "', 103))) AND ";
            // KrediBakiye3 adds type 3 to types 1 and 9, so it can include lines that KrediBakiye1
            // and KrediBakiye2 do not.
            alac4 += "(BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)OR (BTRNS.TRANSTYPE = 3)) AND (BNACC.CARDTYPE = 2) ";
            alac4 += "AND (BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF))),";


            //DÖVİZ
            alac4 += "[DövizliTicariBakiyeToplami]=(SELECT SUM(-(2*BTRNS.SIGN-1)*BTRNS.TRNET) FROM LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) ,";
            // The currency sums use TRNET instead of AMOUNT and are limited to CARDTYPE 3
            // accounts.
            alac4 += "LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK)  WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + alac3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + alac2 + "', 103))";
            alac4 += "AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + alac22 + "', 103))) AND ";
            alac4 += "(BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) ";
            alac4 += "AND (BNACC.CARDTYPE = 3) AND (BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF))),";

            // This is the same sum as the total, limited to accounts with CURRENCY 1. The total
            // has no currency condition, so it can differ from the two per-currency columns added
            // together.
            alac4 += "[DövizliTicariBakiyeUSD]=(SELECT SUM(-(2*BTRNS.SIGN-1)*BTRNS.TRNET) FROM LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) ,";
            alac4 += "LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK)  WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + alac3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + alac2 + "', 103))";
            alac4 += "AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + alac22 + "', 103))) AND ";
            alac4 += "(BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) ";
            alac4 += "AND (BNACC.CARDTYPE = 3) AND (BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF)) AND BNACC.CURRENCY=1),";

            // This is the same sum as the total again, limited to accounts with CURRENCY 20.
            alac4 += "[DövizliTicariBakiyeEURO]=(SELECT SUM(-(2*BTRNS.SIGN-1)*BTRNS.TRNET) FROM LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) ,";
            alac4 += "LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK)  WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + alac3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + alac2 + "', 103))";
            alac4 += "AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + alac22 + "', 103))) AND ";
            alac4 += "(BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) ";
            alac4 += "AND (BNACC.CARDTYPE = 3) AND (BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF)) AND BNACC.CURRENCY=20),";


            //KREDİ KART HESABI
            alac4 += "[KrediKartiHesabi]=(SELECT SUM(-(2*BTRNS.SIGN-1)*BTRNS.AMOUNT)";
            // This column covers CARDTYPE 5 accounts with types 1 and 9. As the last column it
            // ends without a comma before the FROM that follows.
            alac4 += "FROM LG_" + SirketNo + "_" + DonemNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + SirketNo + "_BANKACC BNACC WITH(NOLOCK) ";
            alac4 += "WHERE (BTRNS.CAPIBLOCK_CREADEDDATE <= CONVERT(dateTime, '" + alac3 + "', 103)) AND ((BTRNS.DATE_ >= CONVERT(dateTime, '" + alac2 + "', 103)) AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + alac22 + "', 103))) AND ";
            alac4 += "(BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) AND (BNACC.CARDTYPE = 5)";
            alac4 += "AND (BTRNS.CANCELLED = 0)AND (BNACC.BANKREF IN (BNCARD.LOGICALREF)) )";


            // Code range and special code conditions are appended after this WHERE with AND, so it
            // must stay last before them.
            alac4 += "FROM LG_" + SirketNo + "_BNCARD BNCARD WHERE ACTIVE=0  ";

            // FİLTRELEME İŞLEMLERİ
            if (KodBas != null)
            {
                // An empty or missing start code applies no code range at all, whatever the end
                // code is.
                if (KodBas != "")
                {
                    // Quotes are doubled so that a saved code containing an apostrophe stays
                    // inside the SQL literal. A null KodBit becomes '' as the upper bound.
                    alac4 += " AND (CODE BETWEEN '" + KodBas.Replace("'", "''") + "'AND '" + (KodBit ?? "").Replace("'", "''") + "') ";
                }
            }
            // The special code filter is independent of the code range, so both can apply at once.
            if (OzelKodu != null)
            {
                if (OzelKodu != "")
                {
                    // No wildcards are added, so without % or _ typed by the user this is an exact
                    // match on SPECODE.
                    alac4 += " AND (SPECODE LIKE '" + OzelKodu.Replace("'", "''") + "') ";
                }
            }

            // There is no leading space here. Each filter ends with a space, and without a filter
            // the text before also ends with spaces.
            alac4 += "ORDER BY BNCARD.CODE";

            // Each result row is one bank card that passes ACTIVE=0 and the optional filters. An
            // empty result gives an empty grid with its columns in place.
            DataTable dttabloview_1 = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met(dttabloview_1, alac4);
            // The two code and name columns have no type and default to string. The six amount
            // columns are Double, which the N2 formats and the footer need.
            DataTable dblsatir = new DataTable();
            dblsatir.Columns.Add("Banka Kodu");
            dblsatir.Columns.Add("Banka Adı");
            dblsatir.Columns.Add("Bakiye", System.Type.GetType("System.Double"));
            dblsatir.Columns.Add("Kredi Bakiye", System.Type.GetType("System.Double"));
            dblsatir.Columns.Add("Dövizli Bakiye Toplamı", System.Type.GetType("System.Double"));
            dblsatir.Columns.Add("Dövizli Bakiye Usd", System.Type.GetType("System.Double"));
            dblsatir.Columns.Add("Dövizli Bakiye Euro", System.Type.GetType("System.Double"));
            dblsatir.Columns.Add("Kredi Kartı Pos", System.Type.GetType("System.Double"));

            foreach (DataRow drhavuz in dttabloview_1.Rows)
            {
                //DETAYLARI ALIYORUM
                string MaddeİSmi = drhavuz["Kodu"].ToString();
                string MaddeKodu = drhavuz["Banka Adı"].ToString();
                // Each accumulator starts at zero, so a term that cannot be converted simply drops
                // out of the sum.
                double CariBakiye = 0;
                double kredibakiye = 0;
                double dovizlibakiye = 0;
                double dovizlibakiyeUsd = 0;
                double dovizlibakiyeEuro = 0;
                double kredikartiposbakiye = 0;
                try
                {
                    // Bakiye = TicariBakiye1 - TicariBakiye2 - TicariBakiye3. For example, 500 on
                    // SIGN 0 and 200 on SIGN 1, both of type 1, give 500 - 0 - 200 = 300. A bank
                    // with no matching lines gets NULL from SUM. Its empty string fails
                    // conversion, and the catch leaves the term at zero.
                    CariBakiye += Convert.ToDouble(drhavuz["TicariBakiye1"].ToString());
                }
                catch
                {

                }
                // This subtracts the SIGN 1 lines of types 4 and 12.
                try
                {
                    CariBakiye -= Convert.ToDouble(drhavuz["TicariBakiye2"].ToString());
                }
                catch
                {

                }
                // This subtracts the SIGN 1 lines of types 1 and 9, which TicariBakiye1 counted as
                // zero.
                try
                {
                    CariBakiye -= Convert.ToDouble(drhavuz["TicariBakiye3"].ToString());
                }
                catch
                {

                }


                // The three credit terms are added, not subtracted, because each already carries
                // its sign from the SQL. For example, 70, -20 and 0 give 50.
                try
                {
                    kredibakiye += Convert.ToDouble(drhavuz["KrediBakiye1"].ToString());
                }
                catch
                {

                }
                try
                {
                    kredibakiye += Convert.ToDouble(drhavuz["KrediBakiye2"].ToString());

                }
                catch
                {

                }
                try
                {
                    kredibakiye += Convert.ToDouble(drhavuz["KrediBakiye3"].ToString());

                }
                catch
                {

                }


                // Each currency figure comes from a single term, so it takes the SQL sum directly,
                // or zero when that sum is NULL.
                try
                {
                    dovizlibakiye += Convert.ToDouble(drhavuz["DövizliTicariBakiyeToplami"].ToString());

                }
                catch
                {

                }
                try
                {
                    dovizlibakiyeUsd += Convert.ToDouble(drhavuz["DövizliTicariBakiyeUSD"].ToString());
                }
                catch
                {

                }
                try
                {
                    dovizlibakiyeEuro += Convert.ToDouble(drhavuz["DövizliTicariBakiyeEURO"].ToString());

                }
                catch
                {

                }

                try
                {
                    kredikartiposbakiye += Convert.ToDouble(drhavuz["KrediKartiHesabi"].ToString());

                }
                catch
                {

                }
                // The order must match dblsatir's columns, code first and then name. MaddeİSmi
                // holds the code and MaddeKodu holds the name.
                dblsatir.Rows.Add(new object[] { MaddeİSmi, MaddeKodu, CariBakiye, kredibakiye, dovizlibakiye, dovizlibakiyeUsd, dovizlibakiyeEuro, kredikartiposbakiye });
            }
            // Binding a new table replaces the previous report. The columns of gridView1 are the
            // ones named in dblsatir.
            this.gridControl1.DataSource = dblsatir;
            // If any column lookup or assignment throws, the catch skips the remaining format
            // lines.
            try
            {
                // All six amount columns show two decimals through N2, and the footer is turned on
                // in the designer.
                this.gridView1.Columns["Bakiye"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gridView1.Columns["Bakiye"].DisplayFormat.FormatString = "N2";
                this.gridView1.Columns["Kredi Bakiye"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gridView1.Columns["Kredi Bakiye"].DisplayFormat.FormatString = "N2";
                this.gridView1.Columns["Dövizli Bakiye Toplamı"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gridView1.Columns["Dövizli Bakiye Toplamı"].DisplayFormat.FormatString = "N2";
                this.gridView1.Columns["Dövizli Bakiye Usd"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gridView1.Columns["Dövizli Bakiye Usd"].DisplayFormat.FormatString = "N2";
                this.gridView1.Columns["Dövizli Bakiye Euro"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gridView1.Columns["Dövizli Bakiye Euro"].DisplayFormat.FormatString = "N2";
                this.gridView1.Columns["Kredi Kartı Pos"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gridView1.Columns["Kredi Kartı Pos"].DisplayFormat.FormatString = "N2";
            }
            catch
            {
            }


        }

        #endregion

        #region "Düzenle-Butonlar"
        /// <summary>
        /// This runs when the user picks a company and also when Load assigns the saved one. In
        /// both cases it rebuilds the period list for that company.
        /// </summary>
        private void gridLookUpEditAktifSirket_EditValueChanged(object sender, EventArgs e)
        {
            // A new table is created on every call, so the previous company's periods never remain
            // in the list.
            DataTable dttabloview_1 = new DataTable();
            if (gridLookUpEditAktifSirket.EditValue != null)
            {
                if (FormMenu.TicariProgramTuru == 4)
                {
                    // With value 4, periods are the Bolumler rows of the chosen SirketKodu, with
                    // quotes doubled inside the literal.
                    Datatable_islem.data_tablo_doldur_sql_d_source_met(dttabloview_1, "SELECT ID,BolumKodu,Adi,[Birlesmis]=BolumKodu+'-'+Adi FROM  Bolumler where SirketKodu='" + gridLookUpEditAktifSirket.EditValue.ToString().Replace("'", "''") + "' ORDER BY BolumKodu ");

                }
                else if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                {

                    // Here BolumKodu is the period NR, so the period value saved by the button is
                    // that number.
                    Datatable_islem.data_tablo_doldur_sql_d_source_met(dttabloview_1, "SELECT [Birlesmis]=(SELECT NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIFIRM WHERE NR=PER.FIRMNR),[BolumKodu]=NR,[DonemBaşlangıcı]=BEGDATE,[DonemBitisi]=ENDDATE,[Durum]= CASE WHEN ACTIVE=1 THEN 'Aktif' ELSE 'Pasif'END  FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIPERIOD PER  WHERE FIRMNR='" + gridLookUpEditAktifSirket.EditValue.ToString().Replace("'", "''") + "'ORDER BY NR");
                }

            }
            // This runs even when no company is chosen, so clearing the company also empties the
            // period list.
            gridLookUpEditAktifBolum.Properties.DataSource = dttabloview_1;
            gridLookUpEditAktifBolum.Properties.DisplayMember = "Birlesmis";
            // BolumKodu is the value the button encrypts and saves as Donem. For types 1 and 2
            // that value is the period NR.
            gridLookUpEditAktifBolum.Properties.ValueMember = "BolumKodu";
        }
        /// <summary>
        /// Choosing a period does nothing by itself. The choice takes effect only when the button
        /// is pressed.
        /// </summary>
        private void gridLookUpEditAktifBolum_EditValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Ayarları Kaydeder ve Raporu Yeniler
        /// </summary>
        private void simpleButtonKaydet_Click(object sender, EventArgs e)
        {
            // EditValue.ToString() is called directly on both lookups, so a company and a period
            // must be chosen before saving.
            dosya_in.IniWriteValue("BankaKonsol", "Sirket" + RaporNo, cr.Encrypt(gridLookUpEditAktifSirket.EditValue.ToString(), true));
            // The period is saved unpadded, and the padding is applied again on every read.
            dosya_in.IniWriteValue("BankaKonsol", "Donem" + RaporNo, cr.Encrypt(gridLookUpEditAktifBolum.EditValue.ToString(), true));

            // Text boxes are saved exactly as typed, and an empty box is saved too. After reading
            // back, an empty start code or special code means that filter is left out.
            dosya_in.IniWriteValue("BankaKonsol", "KodBas" + RaporNo, cr.Encrypt(textEditCarikodBaslangic.Text, true));
            dosya_in.IniWriteValue("BankaKonsol", "KodBit" + RaporNo, cr.Encrypt(textEditCarikodBitis.Text, true));
            dosya_in.IniWriteValue("BankaKonsol", "OzelKodu" + RaporNo, cr.Encrypt(textEditCariOzelKod.Text, true));
            dosya_in.IniWriteValue("BankaKonsol", "Adi" + RaporNo, cr.Encrypt(textEditRaporadi.Text, true));
            // The layout is saved before the report is rebuilt. Values are then read back from the
            // file and padded exactly as in Load, so Raporla sees what the next Load would see.
            gridlayoutduzenle(true);
            // The values just written are read back and decrypted instead of taken from the
            // controls, so the report runs on what the file now holds.
            SirketNo = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Sirket" + RaporNo), true, false);
            DonemNo = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Donem" + RaporNo), true, false);

            KodBas = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "KodBas" + RaporNo), true, false);
            KodBit = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "KodBit" + RaporNo), true, false);
            OzelKodu = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "OzelKodu" + RaporNo), true, false);
            // Only the header label is refreshed here. The control's Name keeps the value from
            // Load until the next load.
            labelControlName.Text = cr.Decrypt(dosya_in.IniReadValue("BankaKonsol", "Adi" + RaporNo), true, false);
            // The same padding as in Load is applied, so a chosen company 5 and period 1 query
            // LG_005_01 tables.
            SirketNo = stringislem.Sagdan("000" + SirketNo, 3);
            DonemNo = stringislem.Sagdan("000" + DonemNo, 2);
            // Nothing restores a layout after this rebind. The layout saved above is applied only
            // on the next Load.
            Raporla();
        }

        /// <summary>
        /// Grid Layout 
        /// </summary>
        /// <param name="save">true ise kaydeder, false ise geri yükler</param>
        private void gridlayoutduzenle(bool save)
        {
            // The auto-filter row's filter is cleared first, so it is never stored with the layout
            // nor carried over into a restored one.
            gridView1.ActiveFilter.Clear();
            // Reset starts from default options, and the flags below turn on storing every column,
            // appearance, data and visual setting.
            DevExpress.Utils.OptionsLayoutGrid optionsLayoutGrid = new DevExpress.Utils.OptionsLayoutGrid();
            optionsLayoutGrid.Reset();
            optionsLayoutGrid.Columns.StoreAllOptions = true;
            optionsLayoutGrid.Columns.StoreAppearance = true;
            optionsLayoutGrid.Columns.StoreLayout = true;
            optionsLayoutGrid.StoreAllOptions = true;
            optionsLayoutGrid.StoreAppearance = true;
            optionsLayoutGrid.StoreDataSettings = true;
            optionsLayoutGrid.StoreVisualOptions = true;
            // The key is under HKEY_CURRENT_USER, so each Windows user keeps a separate layout.
            // RaporNo keeps each report's layout apart.
            string alt = "HKEY_CURRENT_USER\\Software\\EvroRel\\RaporlamaSistemi\\GridReportLayout\\BankaKonsol" + "+" + RaporNo + "";
            // With the default RaporNo the key ends in BankaKonsol+Bank01. Save writes the current
            // view state there, and restore reads it back into the columns that are bound at that
            // moment.
            if (save) { gridView1.SaveLayoutToRegistry(alt, optionsLayoutGrid); } else { gridView1.RestoreLayoutFromRegistry(alt, optionsLayoutGrid); }

        }
        #endregion

        private void UserControlFinansBakiye_QueryAccessibilityHelp(object sender, QueryAccessibilityHelpEventArgs e)
        {

        }
    }
}

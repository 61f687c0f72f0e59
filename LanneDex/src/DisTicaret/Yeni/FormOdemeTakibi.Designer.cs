#region

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using LanneDex.DisTicaret;
using LanneDex.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using LanneDex.DisTicaret;

#endregion

namespace LanneDex.DisTicaret.Yeni {
    public partial class FormOdemeTakibi : Form {

        /// <summary>
        /// Builds the screen. Each BeginInit or SuspendLayout here needs its matching EndInit or
        /// ResumeLayout at the end, and nav bar image indices follow ımageList1's key order.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormOdemeTakibi));
            this.ımageList1 = new ImageList(this.components);
            this.splitContainer2 = new SplitContainer();
            this.groupBox1 = new GroupBox();
            this.popupContainerControl2 = new PopupContainerControl();
            this.simpleButton2 = new SimpleButton();
            this.simpleButton1 = new SimpleButton();
            this.memoEditBankaDigerNotlar = new MemoEdit();
            this.labelControl7 = new LabelControl();
            this.labelControl6 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.textEditBankaSwift = new TextEdit();
            this.textEditBankaIban = new TextEdit();
            this.textEditBanka = new TextEdit();
            this.textEditOdemeSekli = new TextEdit();
            this.popupContainerControl1 = new PopupContainerControl();
            this.labelControlSiparisNo = new LabelControl();
            this.simpleButtonPopupClose = new SimpleButton();
            this.simpleButtonodemeKaydet = new SimpleButton();
            this.gridLookUpEdit1 = new GridLookUpEdit();
            this.gridLookUpEdit1View = new GridView();
            this.simpleButtonPlanSil = new SimpleButton();
            this.simpleButtonOdemeGeldi = new SimpleButton();
            this.simpleButtonPlanaEkle = new SimpleButton();
            this.textEditTutar = new TextEdit();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.dateEditVade = new DateEdit();
            this.gridControlOdemeler = new GridControl();
            this.gridViewodeme = new GridView();
            this.gridColumn16 = new GridColumn();
            this.gridColumn19 = new GridColumn();
            this.gridColumn26 = new GridColumn();
            this.gridColumn18 = new GridColumn();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.gridColumn17 = new GridColumn();
            this.gridColumn20 = new GridColumn();
            this.repositoryItemComboBox3 = new RepositoryItemComboBox();
            this.gridControlListe = new GridControl();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.ödemePlanıToolStripMenuItem = new ToolStripMenuItem();
            this.ödemeŞekliOnaylaBankaBilgisiToolStripMenuItem = new ToolStripMenuItem();
            this.yenileToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.listeyiKaydetToolStripMenuItem = new ToolStripMenuItem();
            this.kaydetPdfToolStripMenuItem = new ToolStripMenuItem();
            this.listeyiYazdırToolStripMenuItem = new ToolStripMenuItem();
            this.gridViewliste = new GridView();
            this.gridColumn14 = new GridColumn();
            this.gridColumn11 = new GridColumn();
            this.gridColumn10 = new GridColumn();
            this.gridColumn12 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn1 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn5 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.gridColumn7 = new GridColumn();
            this.gridColumn8 = new GridColumn();
            this.gridColumn13 = new GridColumn();
            this.gridColumn9 = new GridColumn();
            this.gridColumn15 = new GridColumn();
            this.gridColumn21 = new GridColumn();
            this.repositoryItemComboBox2 = new RepositoryItemComboBox();
            this.splitContainer3 = new SplitContainer();
            this.navBarControl1 = new NavBarControl();
            this.navBarGroup1 = new NavBarGroup();
            this.navBarItem2 = new NavBarItem();
            this.navBarItem1 = new NavBarItem();
            this.navBarGroupDiger = new NavBarGroup();
            this.navBarItemExcel = new NavBarItem();
            this.navBarItemPdfKaydet = new NavBarItem();
            this.navBarItemYazdir = new NavBarItem();
            this.navBarItem6 = new NavBarItem();
            this.groupBox2 = new GroupBox();
            this.checkBoxAktif = new CheckBox();
            this.checkBoxPasif = new CheckBox();
            this.repositoryItemComboBox1 = new RepositoryItemComboBox();
            this.navBarItemSil = new NavBarItem();
            this.navBarItemDuzenle = new NavBarItem();
            this.navBarItemYeni = new NavBarItem();
            this.checkEditUretilebilir = new CheckEdit();
            this.checkEditSevkEdilebilir = new CheckEdit();
            ((ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.popupContainerControl2)).BeginInit();
            this.popupContainerControl2.SuspendLayout();
            ((ISupportInitialize)(this.memoEditBankaDigerNotlar.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditBankaSwift.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditBankaIban.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditBanka.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditOdemeSekli.Properties)).BeginInit();
            ((ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((ISupportInitialize)(this.gridLookUpEdit1.Properties)).BeginInit();
            ((ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((ISupportInitialize)(this.textEditTutar.Properties)).BeginInit();
            ((ISupportInitialize)(this.dateEditVade.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dateEditVade.Properties)).BeginInit();
            ((ISupportInitialize)(this.gridControlOdemeler)).BeginInit();
            ((ISupportInitialize)(this.gridViewodeme)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemComboBox3)).BeginInit();
            ((ISupportInitialize)(this.gridControlListe)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.gridViewliste)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((ISupportInitialize)(this.checkEditUretilebilir.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditSevkEdilebilir.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ımageList1
            // 
            this.ımageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("ımageList1.ImageStream")));
            Tasarim.BosResimler(this.ımageList1, 15);
            this.ımageList1.TransparentColor = Color.Transparent;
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
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer2.Size = new Size(970, 585);
            this.splitContainer2.SplitterDistance = 817;
            this.splitContainer2.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.popupContainerControl2);
            this.groupBox1.Controls.Add(this.popupContainerControl1);
            this.groupBox1.Controls.Add(this.gridControlListe);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(817, 585);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // popupContainerControl2
            // 
            this.popupContainerControl2.Controls.Add(this.checkEditSevkEdilebilir);
            this.popupContainerControl2.Controls.Add(this.checkEditUretilebilir);
            this.popupContainerControl2.Controls.Add(this.simpleButton2);
            this.popupContainerControl2.Controls.Add(this.simpleButton1);
            this.popupContainerControl2.Controls.Add(this.memoEditBankaDigerNotlar);
            this.popupContainerControl2.Controls.Add(this.labelControl7);
            this.popupContainerControl2.Controls.Add(this.labelControl6);
            this.popupContainerControl2.Controls.Add(this.labelControl5);
            this.popupContainerControl2.Controls.Add(this.labelControl4);
            this.popupContainerControl2.Controls.Add(this.labelControl3);
            this.popupContainerControl2.Controls.Add(this.textEditBankaSwift);
            this.popupContainerControl2.Controls.Add(this.textEditBankaIban);
            this.popupContainerControl2.Controls.Add(this.textEditBanka);
            this.popupContainerControl2.Controls.Add(this.textEditOdemeSekli);
            this.popupContainerControl2.Location = new Point(21, 41);
            this.popupContainerControl2.Name = "popupContainerControl2";
            this.popupContainerControl2.Size = new Size(293, 249);
            this.popupContainerControl2.TabIndex = 3;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new Point(105, 213);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new Size(82, 33);
            this.simpleButton2.TabIndex = 3;
            this.simpleButton2.Text = "Kapat";
            this.simpleButton2.Click += new EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new Point(193, 213);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(94, 33);
            this.simpleButton1.TabIndex = 3;
            this.simpleButton1.Text = "Kaydet Ve Onayla";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            // 
            // memoEditBankaDigerNotlar
            // 
            this.memoEditBankaDigerNotlar.Location = new Point(105, 147);
            this.memoEditBankaDigerNotlar.Name = "memoEditBankaDigerNotlar";
            this.memoEditBankaDigerNotlar.Size = new Size(182, 60);
            this.memoEditBankaDigerNotlar.TabIndex = 2;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new Point(3, 149);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new Size(96, 13);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = "Diğer Ödeme Notları";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new Point(3, 114);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(84, 13);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "Banka Swift Code";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new Point(3, 85);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(70, 13);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "Banka Iban No";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new Point(3, 55);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(47, 13);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "Banka Adi";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(3, 26);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(58, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Odeme Sekli";
            // 
            // textEditBankaSwift
            // 
            this.textEditBankaSwift.Location = new Point(105, 111);
            this.textEditBankaSwift.Name = "textEditBankaSwift";
            this.textEditBankaSwift.Size = new Size(182, 20);
            this.textEditBankaSwift.TabIndex = 0;
            // 
            // textEditBankaIban
            // 
            this.textEditBankaIban.Location = new Point(105, 82);
            this.textEditBankaIban.Name = "textEditBankaIban";
            this.textEditBankaIban.Size = new Size(182, 20);
            this.textEditBankaIban.TabIndex = 0;
            // 
            // textEditBanka
            // 
            this.textEditBanka.Location = new Point(105, 52);
            this.textEditBanka.Name = "textEditBanka";
            this.textEditBanka.Size = new Size(182, 20);
            this.textEditBanka.TabIndex = 0;
            // 
            // textEditOdemeSekli
            // 
            this.textEditOdemeSekli.Location = new Point(105, 23);
            this.textEditOdemeSekli.Name = "textEditOdemeSekli";
            this.textEditOdemeSekli.Size = new Size(182, 20);
            this.textEditOdemeSekli.TabIndex = 0;
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.labelControlSiparisNo);
            this.popupContainerControl1.Controls.Add(this.simpleButtonPopupClose);
            this.popupContainerControl1.Controls.Add(this.simpleButtonodemeKaydet);
            this.popupContainerControl1.Controls.Add(this.gridLookUpEdit1);
            this.popupContainerControl1.Controls.Add(this.simpleButtonPlanSil);
            this.popupContainerControl1.Controls.Add(this.simpleButtonOdemeGeldi);
            this.popupContainerControl1.Controls.Add(this.simpleButtonPlanaEkle);
            this.popupContainerControl1.Controls.Add(this.textEditTutar);
            this.popupContainerControl1.Controls.Add(this.labelControl2);
            this.popupContainerControl1.Controls.Add(this.labelControl1);
            this.popupContainerControl1.Controls.Add(this.dateEditVade);
            this.popupContainerControl1.Controls.Add(this.gridControlOdemeler);
            this.popupContainerControl1.Location = new Point(185, 88);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new Size(504, 329);
            this.popupContainerControl1.TabIndex = 2;
            // 
            // labelControlSiparisNo
            // 
            this.labelControlSiparisNo.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.labelControlSiparisNo.Appearance.Options.UseFont = true;
            this.labelControlSiparisNo.Location = new Point(171, 24);
            this.labelControlSiparisNo.Name = "labelControlSiparisNo";
            this.labelControlSiparisNo.Size = new Size(23, 13);
            this.labelControlSiparisNo.TabIndex = 11;
            this.labelControlSiparisNo.Text = "No : ";
            // 
            // simpleButtonPopupClose
            // 
            this.simpleButtonPopupClose.ImageOptions.Image = ((Image)(resources.GetObject("simpleButtonPopupClose.ImageOptions.Image")));
            this.simpleButtonPopupClose.Location = new Point(429, 3);
            this.simpleButtonPopupClose.Name = "simpleButtonPopupClose";
            this.simpleButtonPopupClose.Size = new Size(72, 23);
            this.simpleButtonPopupClose.TabIndex = 10;
            this.simpleButtonPopupClose.Text = "Tamam";
            this.simpleButtonPopupClose.Click += new EventHandler(this.simpleButtonPopupClose_Click);
            // 
            // simpleButtonodemeKaydet
            // 
            this.simpleButtonodemeKaydet.Enabled = false;
            this.simpleButtonodemeKaydet.Location = new Point(303, 69);
            this.simpleButtonodemeKaydet.Name = "simpleButtonodemeKaydet";
            this.simpleButtonodemeKaydet.Size = new Size(103, 23);
            this.simpleButtonodemeKaydet.TabIndex = 9;
            this.simpleButtonodemeKaydet.Text = "Ödeme Kaydet";
            this.simpleButtonodemeKaydet.Click += new EventHandler(this.simpleButtonodemeKaydet_Click);
            // 
            // gridLookUpEdit1
            // 
            this.gridLookUpEdit1.Enabled = false;
            this.gridLookUpEdit1.Location = new Point(171, 43);
            this.gridLookUpEdit1.Name = "gridLookUpEdit1";
            this.gridLookUpEdit1.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.gridLookUpEdit1.Properties.NullText = "Ödeme Hareketini Seçiniz";
            this.gridLookUpEdit1.Properties.PopupView = this.gridLookUpEdit1View;
            this.gridLookUpEdit1.Size = new Size(235, 20);
            this.gridLookUpEdit1.TabIndex = 8;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // simpleButtonPlanSil
            // 
            this.simpleButtonPlanSil.Location = new Point(15, 69);
            this.simpleButtonPlanSil.Name = "simpleButtonPlanSil";
            this.simpleButtonPlanSil.Size = new Size(61, 23);
            this.simpleButtonPlanSil.TabIndex = 7;
            this.simpleButtonPlanSil.Text = "Plandan Sil";
            this.simpleButtonPlanSil.Click += new EventHandler(this.simpleButtonPlanSil_Click);
            // 
            // simpleButtonOdemeGeldi
            // 
            this.simpleButtonOdemeGeldi.Location = new Point(171, 69);
            this.simpleButtonOdemeGeldi.Name = "simpleButtonOdemeGeldi";
            this.simpleButtonOdemeGeldi.Size = new Size(93, 23);
            this.simpleButtonOdemeGeldi.TabIndex = 7;
            this.simpleButtonOdemeGeldi.Text = "Ödeme Geldi";
            this.simpleButtonOdemeGeldi.Click += new EventHandler(this.simpleButtonOdemeGeldi_Click);
            // 
            // simpleButtonPlanaEkle
            // 
            this.simpleButtonPlanaEkle.Location = new Point(82, 69);
            this.simpleButtonPlanaEkle.Name = "simpleButtonPlanaEkle";
            this.simpleButtonPlanaEkle.Size = new Size(61, 23);
            this.simpleButtonPlanaEkle.TabIndex = 7;
            this.simpleButtonPlanaEkle.Text = "Plana Ekle";
            this.simpleButtonPlanaEkle.Click += new EventHandler(this.simpleButtonPlanaEkle_Click);
            // 
            // textEditTutar
            // 
            this.textEditTutar.EditValue = "0";
            this.textEditTutar.Location = new Point(43, 43);
            this.textEditTutar.Name = "textEditTutar";
            this.textEditTutar.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditTutar.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditTutar.Properties.Mask.EditMask = "N2";
            this.textEditTutar.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditTutar.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditTutar.Size = new Size(100, 20);
            this.textEditTutar.TabIndex = 6;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(11, 46);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(26, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Tutar";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(13, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(24, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Vade";
            // 
            // dateEditVade
            // 
            this.dateEditVade.EditValue = null;
            this.dateEditVade.Location = new Point(43, 17);
            this.dateEditVade.Name = "dateEditVade";
            this.dateEditVade.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.dateEditVade.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.dateEditVade.Size = new Size(100, 20);
            this.dateEditVade.TabIndex = 4;
            // 
            // gridControlOdemeler
            // 
            this.gridControlOdemeler.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControlOdemeler.Location = new Point(3, 98);
            this.gridControlOdemeler.LookAndFeel.SkinName = "Lilian";
            this.gridControlOdemeler.MainView = this.gridViewodeme;
            this.gridControlOdemeler.Name = "gridControlOdemeler";
            this.gridControlOdemeler.RepositoryItems.AddRange(new RepositoryItem[] {
                this.repositoryItemComboBox3,
                this.repositoryItemCheckEdit1});
            this.gridControlOdemeler.Size = new Size(498, 228);
            this.gridControlOdemeler.TabIndex = 3;
            this.gridControlOdemeler.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridViewodeme});
            // 
            // gridViewodeme
            // 
            this.gridViewodeme.Columns.AddRange(new GridColumn[] {
                this.gridColumn16,
                this.gridColumn19,
                this.gridColumn26,
                this.gridColumn18,
                this.gridColumn17,
                this.gridColumn20});
            this.gridViewodeme.CustomizationFormBounds = new Rectangle(1049, 589, 210, 172);
            this.gridViewodeme.GridControl = this.gridControlOdemeler;
            this.gridViewodeme.GroupSummary.AddRange(new GridSummaryItem[] {
                new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TUTAR", (GridColumn)null, "")});
            this.gridViewodeme.Name = "gridViewodeme";
            this.gridViewodeme.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewodeme.OptionsBehavior.Editable = false;
            this.gridViewodeme.OptionsBehavior.ReadOnly = true;
            this.gridViewodeme.OptionsView.ColumnAutoWidth = false;
            this.gridViewodeme.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            this.gridViewodeme.OptionsView.ShowFooter = true;
            this.gridViewodeme.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Id";
            this.gridColumn16.FieldName = "Id";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Width = 125;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Tarih";
            this.gridColumn19.FieldName = "Tarih";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 0;
            this.gridColumn19.Width = 82;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "Doviz Tutar";
            this.gridColumn26.FieldName = "DovizTutar";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 1;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "OdemeGeldi";
            this.gridColumn18.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn18.FieldName = "OdemeGeldi";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 3;
            this.gridColumn18.Width = 71;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "DovizTuruYazi";
            this.gridColumn17.FieldName = "DovizTuruYazi";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 2;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "Aciklama";
            this.gridColumn20.FieldName = "Aciklama";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 4;
            this.gridColumn20.Width = 103;
            // 
            // repositoryItemComboBox3
            // 
            this.repositoryItemComboBox3.AutoHeight = false;
            this.repositoryItemComboBox3.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
            // 
            // gridControlListe
            // 
            this.gridControlListe.ContextMenuStrip = this.contextMenuStrip1;
            this.gridControlListe.Dock = DockStyle.Fill;
            this.gridControlListe.Location = new Point(3, 16);
            this.gridControlListe.LookAndFeel.SkinName = "Lilian";
            this.gridControlListe.MainView = this.gridViewliste;
            this.gridControlListe.Name = "gridControlListe";
            this.gridControlListe.RepositoryItems.AddRange(new RepositoryItem[] {
                this.repositoryItemComboBox2});
            this.gridControlListe.Size = new Size(811, 566);
            this.gridControlListe.TabIndex = 1;
            this.gridControlListe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridViewliste});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.ödemePlanıToolStripMenuItem,
                this.ödemeŞekliOnaylaBankaBilgisiToolStripMenuItem,
                this.yenileToolStripMenuItem,
                this.toolStripSeparator3,
                this.listeyiKaydetToolStripMenuItem,
                this.kaydetPdfToolStripMenuItem,
                this.listeyiYazdırToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new Size(225, 142);
            // 
            // ödemePlanıToolStripMenuItem
            // 
            this.ödemePlanıToolStripMenuItem.Name = "ödemePlanıToolStripMenuItem";
            this.ödemePlanıToolStripMenuItem.Size = new Size(224, 22);
            this.ödemePlanıToolStripMenuItem.Text = "Ödeme Planı";
            this.ödemePlanıToolStripMenuItem.Click += new EventHandler(this.ödemePlanıToolStripMenuItem_Click);
            // 
            // ödemeŞekliOnaylaBankaBilgisiToolStripMenuItem
            // 
            this.ödemeŞekliOnaylaBankaBilgisiToolStripMenuItem.Name = "ödemeŞekliOnaylaBankaBilgisiToolStripMenuItem";
            this.ödemeŞekliOnaylaBankaBilgisiToolStripMenuItem.Size = new Size(224, 22);
            this.ödemeŞekliOnaylaBankaBilgisiToolStripMenuItem.Text = "Ödeme Şekli Onayla Banka Bilgisi";
            this.ödemeŞekliOnaylaBankaBilgisiToolStripMenuItem.Click += new EventHandler(this.ödemeŞekliOnaylaBankaBilgisiToolStripMenuItem_Click);
            // 
            // yenileToolStripMenuItem
            // 
            this.yenileToolStripMenuItem.Image = Resources.btn;
            this.yenileToolStripMenuItem.Name = "yenileToolStripMenuItem";
            this.yenileToolStripMenuItem.Size = new Size(224, 22);
            this.yenileToolStripMenuItem.Text = "Yenile";
            this.yenileToolStripMenuItem.Click += new EventHandler(this.yenileToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(221, 6);
            // 
            // listeyiKaydetToolStripMenuItem
            // 
            this.listeyiKaydetToolStripMenuItem.Image = Resources.excelicon;
            this.listeyiKaydetToolStripMenuItem.Name = "listeyiKaydetToolStripMenuItem";
            this.listeyiKaydetToolStripMenuItem.Size = new Size(224, 22);
            this.listeyiKaydetToolStripMenuItem.Text = "Kaydet Excel";
            this.listeyiKaydetToolStripMenuItem.Click += new EventHandler(this.listeyiKaydetToolStripMenuItem_Click);
            // 
            // kaydetPdfToolStripMenuItem
            // 
            this.kaydetPdfToolStripMenuItem.Image = Resources.PDF_icon;
            this.kaydetPdfToolStripMenuItem.Name = "kaydetPdfToolStripMenuItem";
            this.kaydetPdfToolStripMenuItem.Size = new Size(224, 22);
            this.kaydetPdfToolStripMenuItem.Text = "Kaydet Pdf";
            this.kaydetPdfToolStripMenuItem.Click += new EventHandler(this.kaydetPdfToolStripMenuItem_Click);
            // 
            // listeyiYazdırToolStripMenuItem
            // 
            this.listeyiYazdırToolStripMenuItem.Image = Resources.Inkjet_Printer_icon;
            this.listeyiYazdırToolStripMenuItem.Name = "listeyiYazdırToolStripMenuItem";
            this.listeyiYazdırToolStripMenuItem.Size = new Size(224, 22);
            this.listeyiYazdırToolStripMenuItem.Text = "Yazdır";
            this.listeyiYazdırToolStripMenuItem.Click += new EventHandler(this.listeyiYazdırToolStripMenuItem_Click);
            // 
            // gridViewliste
            // 
            this.gridViewliste.Columns.AddRange(new GridColumn[] {
                this.gridColumn14,
                this.gridColumn11,
                this.gridColumn10,
                this.gridColumn12,
                this.gridColumn2,
                this.gridColumn1,
                this.gridColumn3,
                this.gridColumn4,
                this.gridColumn5,
                this.gridColumn6,
                this.gridColumn7,
                this.gridColumn8,
                this.gridColumn13,
                this.gridColumn9,
                this.gridColumn15,
                this.gridColumn21});
            this.gridViewliste.CustomizationFormBounds = new Rectangle(1049, 589, 210, 172);
            this.gridViewliste.GridControl = this.gridControlListe;
            this.gridViewliste.GroupSummary.AddRange(new GridSummaryItem[] {
                new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TUTAR", (GridColumn)null, "")});
            this.gridViewliste.Name = "gridViewliste";
            this.gridViewliste.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewliste.OptionsBehavior.Editable = false;
            this.gridViewliste.OptionsBehavior.ReadOnly = true;
            this.gridViewliste.OptionsView.ColumnAutoWidth = false;
            this.gridViewliste.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            this.gridViewliste.OptionsView.ShowFooter = true;
            this.gridViewliste.OptionsView.ShowGroupPanel = false;
            this.gridViewliste.MouseUp += new MouseEventHandler(this.gridViewliste_MouseUp);
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Id";
            this.gridColumn14.FieldName = "Id";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 0;
            this.gridColumn14.Width = 61;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "No";
            this.gridColumn11.FieldName = "No";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 2;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Türü";
            this.gridColumn10.FieldName = "Turu";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 3;
            this.gridColumn10.Width = 88;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "OdemeSekli";
            this.gridColumn12.FieldName = "OdemeSekli";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 4;
            this.gridColumn12.Width = 124;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Tarih";
            this.gridColumn2.FieldName = "Tarih";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 106;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Cari Adi";
            this.gridColumn1.FieldName = "CariAdi";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 6;
            this.gridColumn1.Width = 126;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "CariKodu";
            this.gridColumn3.FieldName = "CariKodu";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 5;
            this.gridColumn3.Width = 95;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Doviz Tutar";
            this.gridColumn4.DisplayFormat.FormatString = "N2";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "Tutar";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 7;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Döviz Turu";
            this.gridColumn5.DisplayFormat.FormatString = "N2";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "DovizTuru";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 8;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Gelen Tutar";
            this.gridColumn6.DisplayFormat.FormatString = "N2";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Gelen";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 9;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Kalan Tutar";
            this.gridColumn7.DisplayFormat.FormatString = "N2";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "KalanTutar";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 10;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "KalanTL Tutar";
            this.gridColumn8.DisplayFormat.FormatString = "N2";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn8.FieldName = "KalanTL";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 11;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Planlanmamış Tutar";
            this.gridColumn13.DisplayFormat.FormatString = "N2";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "PlanlanmamisTutar";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 12;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "SiparisId";
            this.gridColumn9.FieldName = "SiparisId";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "IhracatId";
            this.gridColumn15.FieldName = "IhracatId";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Odeme Şekli Detayı";
            this.gridColumn21.FieldName = "OdemeSekliDetayi";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 13;
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.Location = new Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.navBarControl1);
            this.splitContainer3.Size = new Size(149, 585);
            this.splitContainer3.SplitterDistance = 540;
            this.splitContainer3.TabIndex = 3;
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.Dock = DockStyle.Fill;
            this.navBarControl1.Groups.AddRange(new NavBarGroup[] {
                this.navBarGroup1,
                this.navBarGroupDiger});
            this.navBarControl1.Items.AddRange(new NavBarItem[] {
                this.navBarItemYazdir,
                this.navBarItemExcel,
                this.navBarItemPdfKaydet,
                this.navBarItem6,
                this.navBarItem2,
                this.navBarItem1});
            this.navBarControl1.LargeImages = this.ımageList1;
            this.navBarControl1.Location = new Point(0, 0);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 149;
            this.navBarControl1.Size = new Size(149, 540);
            this.navBarControl1.SmallImages = this.ımageList1;
            this.navBarControl1.StoreDefaultPaintStyleName = true;
            this.navBarControl1.TabIndex = 1;
            this.navBarControl1.Text = "navBarControl1";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "İşlemler";
            this.navBarGroup1.DragDropFlags = NavBarDragDrop.Default | NavBarDragDrop.AllowDrag | NavBarDragDrop.AllowDrop | NavBarDragDrop.AllowOuterDrop;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.ItemLinks.AddRange(new NavBarItemLink[] {
                new NavBarItemLink(this.navBarItem2),
                new NavBarItemLink(this.navBarItem1)});
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarItem2
            // 
            this.navBarItem2.Caption = "Ödeme Planı ";
            this.navBarItem2.ImageOptions.SmallImage = ((Image)(resources.GetObject("navBarItem2.ImageOptions.SmallImage")));
            this.navBarItem2.Name = "navBarItem2";
            this.navBarItem2.LinkClicked += new NavBarLinkEventHandler(this.navBarItem2_LinkClicked);
            // 
            // navBarItem1
            // 
            this.navBarItem1.Caption = "Ödeme Şekli Onayla Banka Bilgisi Gir";
            this.navBarItem1.ImageOptions.SmallImage = ((Image)(resources.GetObject("navBarItem1.ImageOptions.SmallImage")));
            this.navBarItem1.Name = "navBarItem1";
            this.navBarItem1.LinkClicked += new NavBarLinkEventHandler(this.navBarItem1_LinkClicked);
            // 
            // navBarGroupDiger
            // 
            this.navBarGroupDiger.Caption = "Diğer";
            this.navBarGroupDiger.Expanded = true;
            this.navBarGroupDiger.ItemLinks.AddRange(new NavBarItemLink[] {
                new NavBarItemLink(this.navBarItemExcel),
                new NavBarItemLink(this.navBarItemPdfKaydet),
                new NavBarItemLink(this.navBarItemYazdir)});
            this.navBarGroupDiger.Name = "navBarGroupDiger";
            // 
            // navBarItemExcel
            // 
            this.navBarItemExcel.Caption = "Excel Xlsx 2010 Kaydet";
            this.navBarItemExcel.ImageOptions.LargeImageIndex = 11;
            this.navBarItemExcel.ImageOptions.SmallImage = ((Image)(resources.GetObject("navBarItemExcel.ImageOptions.SmallImage")));
            this.navBarItemExcel.ImageOptions.SmallImageIndex = 11;
            this.navBarItemExcel.Name = "navBarItemExcel";
            this.navBarItemExcel.LinkPressed += new NavBarLinkEventHandler(this.navBarItemExcel_LinkPressed);
            this.navBarItemExcel.LinkClicked += new NavBarLinkEventHandler(this.navBarItemExcel_LinkClicked);
            // 
            // navBarItemPdfKaydet
            // 
            this.navBarItemPdfKaydet.Caption = "Pdf Dosyası Kaydet";
            this.navBarItemPdfKaydet.ImageOptions.LargeImageIndex = 13;
            this.navBarItemPdfKaydet.ImageOptions.SmallImage = ((Image)(resources.GetObject("navBarItemPdfKaydet.ImageOptions.SmallImage")));
            this.navBarItemPdfKaydet.ImageOptions.SmallImageIndex = 13;
            this.navBarItemPdfKaydet.Name = "navBarItemPdfKaydet";
            this.navBarItemPdfKaydet.LinkClicked += new NavBarLinkEventHandler(this.navBarItemPdfKaydet_LinkClicked);
            // 
            // navBarItemYazdir
            // 
            this.navBarItemYazdir.Caption = "Yazdır";
            this.navBarItemYazdir.ImageOptions.LargeImage = ((Image)(resources.GetObject("navBarItemYazdir.ImageOptions.LargeImage")));
            this.navBarItemYazdir.ImageOptions.LargeImageIndex = 12;
            this.navBarItemYazdir.ImageOptions.SmallImage = ((Image)(resources.GetObject("navBarItemYazdir.ImageOptions.SmallImage")));
            this.navBarItemYazdir.ImageOptions.SmallImageIndex = 12;
            this.navBarItemYazdir.Name = "navBarItemYazdir";
            this.navBarItemYazdir.LinkClicked += new NavBarLinkEventHandler(this.navBarItemYazdir_LinkClicked);
            // 
            // navBarItem6
            // 
            this.navBarItem6.Caption = "Html Dosya Kaydet";
            this.navBarItem6.ImageOptions.SmallImageIndex = 13;
            this.navBarItem6.Name = "navBarItem6";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.checkBoxAktif);
            this.groupBox2.Controls.Add(this.checkBoxPasif);
            this.groupBox2.Location = new Point(3, 443);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(144, 63);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Filtreler";
            // 
            // checkBoxAktif
            // 
            this.checkBoxAktif.AutoSize = true;
            this.checkBoxAktif.Checked = true;
            this.checkBoxAktif.CheckState = CheckState.Checked;
            this.checkBoxAktif.Location = new Point(13, 20);
            this.checkBoxAktif.Name = "checkBoxAktif";
            this.checkBoxAktif.Size = new Size(47, 17);
            this.checkBoxAktif.TabIndex = 10;
            this.checkBoxAktif.Text = "Aktif";
            this.checkBoxAktif.UseVisualStyleBackColor = true;
            // 
            // checkBoxPasif
            // 
            this.checkBoxPasif.AutoSize = true;
            this.checkBoxPasif.Location = new Point(13, 41);
            this.checkBoxPasif.Name = "checkBoxPasif";
            this.checkBoxPasif.Size = new Size(49, 17);
            this.checkBoxPasif.TabIndex = 10;
            this.checkBoxPasif.Text = "Pasif";
            this.checkBoxPasif.UseVisualStyleBackColor = true;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // navBarItemSil
            // 
            this.navBarItemSil.Caption = "Sil";
            this.navBarItemSil.ImageOptions.LargeImageIndex = 4;
            this.navBarItemSil.ImageOptions.SmallImage = ((Image)(resources.GetObject("navBarItemSil.ImageOptions.SmallImage")));
            this.navBarItemSil.ImageOptions.SmallImageIndex = 4;
            this.navBarItemSil.Name = "navBarItemSil";
            // 
            // navBarItemDuzenle
            // 
            this.navBarItemDuzenle.Caption = "Düzenle";
            this.navBarItemDuzenle.ImageOptions.LargeImageIndex = 14;
            this.navBarItemDuzenle.ImageOptions.SmallImage = ((Image)(resources.GetObject("navBarItemDuzenle.ImageOptions.SmallImage")));
            this.navBarItemDuzenle.ImageOptions.SmallImageIndex = 14;
            this.navBarItemDuzenle.Name = "navBarItemDuzenle";
            // 
            // navBarItemYeni
            // 
            this.navBarItemYeni.Caption = "Yeni";
            this.navBarItemYeni.ImageOptions.LargeImageIndex = 8;
            this.navBarItemYeni.ImageOptions.SmallImage = ((Image)(resources.GetObject("navBarItemYeni.ImageOptions.SmallImage")));
            this.navBarItemYeni.ImageOptions.SmallImageIndex = 8;
            this.navBarItemYeni.Name = "navBarItemYeni";
            // 
            // checkEditUretilebilir
            // 
            this.checkEditUretilebilir.Location = new Point(3, 177);
            this.checkEditUretilebilir.Name = "checkEditUretilebilir";
            this.checkEditUretilebilir.Properties.Caption = "Üretilebilir";
            this.checkEditUretilebilir.Size = new Size(75, 19);
            this.checkEditUretilebilir.TabIndex = 4;
            // 
            // checkEditSevkEdilebilir
            // 
            this.checkEditSevkEdilebilir.Location = new Point(3, 202);
            this.checkEditSevkEdilebilir.Name = "checkEditSevkEdilebilir";
            this.checkEditSevkEdilebilir.Properties.Caption = "SevkEdilebilir.";
            this.checkEditSevkEdilebilir.Size = new Size(96, 19);
            this.checkEditSevkEdilebilir.TabIndex = 4;
            // 
            // FormOdemeTakibi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(970, 585);
            this.Controls.Add(this.splitContainer2);
            this.Name = "FormOdemeTakibi";
            this.Text = "Ödeme Takibi";
            this.FormClosing += new FormClosingEventHandler(this.FormFirmaKrediKarti_FormClosing);
            this.Load += new EventHandler(this.FormFirmaKrediKarti_Load);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)(this.popupContainerControl2)).EndInit();
            this.popupContainerControl2.ResumeLayout(false);
            this.popupContainerControl2.PerformLayout();
            ((ISupportInitialize)(this.memoEditBankaDigerNotlar.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditBankaSwift.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditBankaIban.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditBanka.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditOdemeSekli.Properties)).EndInit();
            ((ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            this.popupContainerControl1.PerformLayout();
            ((ISupportInitialize)(this.gridLookUpEdit1.Properties)).EndInit();
            ((ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((ISupportInitialize)(this.textEditTutar.Properties)).EndInit();
            ((ISupportInitialize)(this.dateEditVade.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dateEditVade.Properties)).EndInit();
            ((ISupportInitialize)(this.gridControlOdemeler)).EndInit();
            ((ISupportInitialize)(this.gridViewodeme)).EndInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((ISupportInitialize)(this.repositoryItemComboBox3)).EndInit();
            ((ISupportInitialize)(this.gridControlListe)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)(this.gridViewliste)).EndInit();
            ((ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((ISupportInitialize)(this.navBarControl1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((ISupportInitialize)(this.checkEditUretilebilir.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditSevkEdilebilir.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Lists recorded product shortfalls found on delivery vehicles in a read-only grid, and lets the
 * user open, print or export them. On load and on refresh, listele runs one SQL query over the
 * shortfall table and resolves each reference through nested subqueries into readable names and
 * numbers, then binds the result to the grid. Side-panel links forward to the context-menu items
 * through PerformClick, so each action has a single handler. Row actions read the hidden ID cell
 * of the focused row and hand it to another form or to tutanakyazdir.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using LanneDex;
using Kutuphanem;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace LanneDex.DepoIsleyisSistemi
{
	public partial class FormAracEksikCikanUrunler : XtraForm
	{
		private SplitContainer splitContainer1;

		private GridControl gridControlrapor;

		/// <summary>
		/// Main view of gridControlrapor; its FocusedRowHandle decides which record the row actions
		/// use.
		/// </summary>
		private GridView gridViewrapor;

		private GridColumn gridColumn1;

		private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditGirdi2;

		private GridView gridView6;

		private GridColumn gridColumn3;

		private GridColumn gridColumn4;

		private RepositoryItemGridLookUpEdit repositoryItemGridLookUpGirdiAmbar;

		private GridView gridView1;

		private GridColumn gridColumn13;

		private GridColumn gridColumn14;

		private NavBarControl navBarControl1;

		private NavBarGroup navBarGroup1;

		private NavBarGroup navBarGroup2;

		private NavBarItem navBarItemDuzenle;

		private NavBarItem navBarItemYazdir;

		private NavBarItem navBarItemPdfKaydet;

		private NavBarItem navBarItemExcel;

		private System.Windows.Forms.ImageList ımageList1;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem duzenleToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripMenuItem yazdırToolStripMenuItem;

		private ToolStripMenuItem pdfKaydetToolStripMenuItem;

		private ToolStripMenuItem exceleKAydetToolStripMenuItem;

		private ToolStripMenuItem yenileToolStripMenuItem;

		private GridColumn gridColumn2;

		private GridColumn gridColumn5;

		private GridColumn gridColumn6;

		private GridColumn gridColumn7;

		private GridColumn gridColumn8;

		private GridColumn gridColumn9;

		private ToolStripMenuItem yazdırEksikTutanağıToolStripMenuItem;

		private ToolStripMenuItem dizaynEtToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator2;

		private GridColumn gridColumn10;

		private GridColumn gridColumn11;

		private GridColumn gridColumn12;

		private DevExpress.XtraBars.FormAssistant formAssistant1;

		private System.ComponentModel.IContainer components = null;

		public FormAracEksikCikanUrunler()
		{
			this.InitializeComponent();
			// Runs after InitializeComponent, so only UI resources looked up later on this thread
			// use the Turkish culture.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("tr");
		}

		private void FrmSevkiyatRaporlari_Load(object sender, EventArgs e)
		{
			this.listele();
		}

		public void listele()
		{
			// Each named column is a correlated scalar subquery on alias BRC. KONTROLEDEN and
			// SOFOR1 go two levels deep: first the shipment header row, then the driver table by
			// that ID. TOP 1 keeps the result a single value. The table names come from the
			// company and section numbers; for example, SirketNo "001" and BolumNo "01" give
			// LG_001_01_INVOICE and LG_001_ITEMS.
			string Sorgu = string.Concat(new string[]
			{
				"SELECT ID,TARIH,[SEVKNO]=(SELECT NO FROM ",
				FormMenu.DepoOtomasyonSistemiSqlDatabase,
				".DBO.TBL_DEPO_SEVKIYATLARFIS WHERE  ID=BRC.SEVKIYATID), ",
				"[KONTROLEDEN]=(SELECT TOP 1 ADI FROM ",
				FormMenu.DepoOtomasyonSistemiSqlDatabase,
				".DBO.TBL_MOBIL_SOFORLER WHERE  ID= (SELECT KONTROLEDEN1 FROM ",
				FormMenu.DepoOtomasyonSistemiSqlDatabase,
				".DBO.TBL_DEPO_SEVKIYATLARFIS WHERE  ID=BRC.SEVKIYATID)),",
				"[SOFOR1]=(SELECT TOP 1  ADI FROM ",
				FormMenu.DepoOtomasyonSistemiSqlDatabase,
				".DBO.TBL_MOBIL_SOFORLER WHERE  ID= (SELECT SOFOR1 FROM ",
				FormMenu.DepoOtomasyonSistemiSqlDatabase,
				".DBO.TBL_DEPO_SEVKIYATLARFIS WHERE  ID=BRC.SEVKIYATID)),",
				"[FATNO]=(SELECT FICHENO FROM  LG_",
				FormMenu.SirketNo,
				"_",
				FormMenu.BolumNo,
				"_INVOICE WHERE LOGICALREF=BRC.FATURALOGREF), ",
				"[CARI]=(SELECT DEFINITION_ FROM  LG_",
				FormMenu.SirketNo,
				"_CLCARD WHERE LOGICALREF=BRC.CARILOGREF),",
				"[URUN]=(SELECT NAME FROM  LG_",
				FormMenu.SirketNo,
				"_ITEMS WHERE LOGICALREF=BRC.URUNLOGREF),"
			});
			Sorgu += " ANAMIKTAR,SONUC,BIRIMI ";
			// The configured database name makes the shortfall table a three-part name. Rows are
			// limited to the current company number, compared as a text literal.
			Sorgu = Sorgu + " FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_URUNBORCLARI BRC " + " WHERE FIRMNR='" + FormMenu.SirketNo + "' ";
			DataTable dt = new DataTable();
			Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, Sorgu);
			// Assigning a new DataTable rebinds the grid on every refresh, replacing the previous
			// rows.
			this.gridControlrapor.DataSource = dt;
			try
			{
				// Selects the last loaded row. Any exception from this call is ignored, so an
				// empty result doesn't stop the list from loading.
				this.gridViewrapor.SelectRow(dt.Rows.Count - 1);
			}
			catch
			{
			}
		}

		private void yeniToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormSevkiyatRaporu frm = new FormSevkiyatRaporu();
			frm.Show();
		}

		private void duzenleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Handles of -1 or lower, such as the bottom new-item row, are skipped. The cast
			// requires the ID column to come back as an int.
			if (this.gridViewrapor.FocusedRowHandle > -1)
			{
				int id = (int)this.gridViewrapor.GetRowCellValue(this.gridViewrapor.FocusedRowHandle, "ID");
				if (id >= 0)
				{
					FormAracEksikCikanUrunSonuclama frm = new FormAracEksikCikanUrunSonuclama();
					// The ID is passed through the public field gelenid before the form is shown.
					// The form opens modeless, and this list isn't reloaded when it closes; use
					// Yenile to reload.
					frm.gelenid = id;
					frm.Show();
				}
			}
		}

		private void navBarItemDuzenle_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			// The side-panel link reuses the menu item's Click handler, so both entry points
			// behave the same.
			this.duzenleToolStripMenuItem.PerformClick();
		}

		private void yazdırToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Previews the grid as currently shown, including any filter typed in the auto-filter
			// row.
			this.gridControlrapor.ShowPrintPreview();
		}

		private void pdfKaydetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "Pdf Dosyası (Adobe Reader) (*.pdf)|*.pdf";
			saveFileDialog1.ShowDialog();
			saveFileDialog1.Title = "Pdf Dosyası (Adobe Reader) Olarak Kaydet.";
			if (saveFileDialog1.FileName != null)
			{
				try
				{
					// Exports the current grid view. Any exception here is reported as a cancelled
					// save instead of being thrown.
					this.gridControlrapor.ExportToPdf(saveFileDialog1.FileName);
				}
				catch
				{
					messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
				}
			}
		}

		private void exceleKAydetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "Excel Dosyası (2007-2010) (*.xlsx)|*.xlsx";
			saveFileDialog1.ShowDialog();
			saveFileDialog1.Title = "Excel Dosyası (2007-2010 Formatı) Olarak Kaydet.";
			if (saveFileDialog1.FileName != null)
			{
				try
				{
					this.gridControlrapor.ExportToXlsx(saveFileDialog1.FileName);
				}
				catch
				{
					messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
				}
			}
		}

		private void navBarItemYazdir_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			this.yazdırToolStripMenuItem.PerformClick();
		}

		private void navBarItemPdfKaydet_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			this.pdfKaydetToolStripMenuItem.PerformClick();
		}

		private void navBarItemExcel_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			this.exceleKAydetToolStripMenuItem.PerformClick();
		}

		private void yenileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.listele();
		}

		private void dizaynEtToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.gridViewrapor.FocusedRowHandle > -1)
			{
				int id = (int)this.gridViewrapor.GetRowCellValue(this.gridViewrapor.FocusedRowHandle, "ID");
				if (id >= 0)
				{
					// The flag pair is false,true here and true,false in the print handler; only
					// the flags differ between the two calls.
					this.tutanakyazdir(id.ToString(), false, true);
				}
			}
		}

		private void yazdırEksikTutanağıToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.gridViewrapor.FocusedRowHandle > -1)
			{
				int id = (int)this.gridViewrapor.GetRowCellValue(this.gridViewrapor.FocusedRowHandle, "ID");
				if (id >= 0)
				{
					this.tutanakyazdir(id.ToString(), true, false);
				}
			}
		}

		/// <summary>
		/// components holds the ImageList and ContextMenuStrip created with it, so disposing it
		/// releases both.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The nav items' SmallImageIndex values point into ımageList1, for example 15 for the ok
		/// icon and 17 for the PDF icon. Grid column FieldNames must match the query aliases in
		/// listele. The ID column is added but never made visible, and the row handlers still read
		/// it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAracEksikCikanUrunler));
			this.splitContainer1 = new SplitContainer();
			this.navBarControl1 = new NavBarControl();
			this.navBarGroup1 = new NavBarGroup();
			this.navBarItemDuzenle = new NavBarItem();
			this.navBarGroup2 = new NavBarGroup();
			this.navBarItemYazdir = new NavBarItem();
			this.navBarItemPdfKaydet = new NavBarItem();
			this.navBarItemExcel = new NavBarItem();
			this.ımageList1 = new System.Windows.Forms.ImageList(this.components);
			this.gridControlrapor = new GridControl();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.duzenleToolStripMenuItem = new ToolStripMenuItem();
			this.yenileToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.yazdırToolStripMenuItem = new ToolStripMenuItem();
			this.pdfKaydetToolStripMenuItem = new ToolStripMenuItem();
			this.exceleKAydetToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.yazdırEksikTutanağıToolStripMenuItem = new ToolStripMenuItem();
			this.dizaynEtToolStripMenuItem = new ToolStripMenuItem();
			this.gridViewrapor = new GridView();
			this.gridColumn1 = new GridColumn();
			this.gridColumn2 = new GridColumn();
			this.gridColumn5 = new GridColumn();
			this.gridColumn6 = new GridColumn();
			this.gridColumn7 = new GridColumn();
			this.gridColumn8 = new GridColumn();
			this.gridColumn10 = new GridColumn();
			this.gridColumn9 = new GridColumn();
			this.gridColumn11 = new GridColumn();
			this.gridColumn12 = new GridColumn();
			this.repositoryItemGridLookUpEditGirdi2 = new RepositoryItemGridLookUpEdit();
			this.gridView6 = new GridView();
			this.gridColumn3 = new GridColumn();
			this.gridColumn4 = new GridColumn();
			this.repositoryItemGridLookUpGirdiAmbar = new RepositoryItemGridLookUpEdit();
			this.gridView1 = new GridView();
			this.gridColumn13 = new GridColumn();
			this.gridColumn14 = new GridColumn();
			this.formAssistant1 = new DevExpress.XtraBars.FormAssistant();
			((System.ComponentModel.ISupportInitialize)this.splitContainer1).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.navBarControl1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridControlrapor).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridViewrapor).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemGridLookUpEditGirdi2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridView6).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemGridLookUpGirdiAmbar).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridView1).BeginInit();
			base.SuspendLayout();
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.navBarControl1);
			this.splitContainer1.Panel2.Controls.Add(this.gridControlrapor);
			this.splitContainer1.Size = new System.Drawing.Size(907, 470);
			this.splitContainer1.SplitterDistance = 153;
			this.splitContainer1.TabIndex = 0;
			this.navBarControl1.ActiveGroup = this.navBarGroup1;
			this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navBarControl1.Groups.AddRange(new NavBarGroup[]
			{
				this.navBarGroup1,
				this.navBarGroup2
			});
			this.navBarControl1.Items.AddRange(new NavBarItem[]
			{
				this.navBarItemDuzenle,
				this.navBarItemYazdir,
				this.navBarItemExcel,
				this.navBarItemPdfKaydet
			});
			this.navBarControl1.LargeImages = this.ımageList1;
			this.navBarControl1.Location = new System.Drawing.Point(0, 0);
			this.navBarControl1.Name = "navBarControl1";
			this.navBarControl1.OptionsNavPane.ExpandedWidth = 153;
			this.navBarControl1.Size = new System.Drawing.Size(153, 470);
			this.navBarControl1.SmallImages = this.ımageList1;
			this.navBarControl1.StoreDefaultPaintStyleName = true;
			this.navBarControl1.TabIndex = 22;
			this.navBarControl1.Text = "navBarControl1";
			this.navBarGroup1.Caption = "İşlemler";
			this.navBarGroup1.DragDropFlags = NavBarDragDrop.Default | NavBarDragDrop.AllowDrag | NavBarDragDrop.AllowDrop | NavBarDragDrop.AllowOuterDrop;
			this.navBarGroup1.Expanded = true;
			this.navBarGroup1.ItemLinks.AddRange(new NavBarItemLink[]
			{
				new NavBarItemLink(this.navBarItemDuzenle)
			});
			this.navBarGroup1.Name = "navBarGroup1";
			this.navBarItemDuzenle.Caption = "Sonuçlandır";
			this.navBarItemDuzenle.Name = "navBarItemDuzenle";
			this.navBarItemDuzenle.SmallImageIndex = 15;
			this.navBarItemDuzenle.LinkClicked += new NavBarLinkEventHandler(this.navBarItemDuzenle_LinkClicked);
			this.navBarGroup2.Caption = "Yazdır & Aktar";
			this.navBarGroup2.Expanded = true;
			this.navBarGroup2.ItemLinks.AddRange(new NavBarItemLink[]
			{
				new NavBarItemLink(this.navBarItemYazdir),
				new NavBarItemLink(this.navBarItemPdfKaydet),
				new NavBarItemLink(this.navBarItemExcel)
			});
			this.navBarGroup2.Name = "navBarGroup2";
			this.navBarItemYazdir.Caption = "Yazdır";
			this.navBarItemYazdir.Name = "navBarItemYazdir";
			this.navBarItemYazdir.SmallImageIndex = 13;
			this.navBarItemYazdir.LinkClicked += new NavBarLinkEventHandler(this.navBarItemYazdir_LinkClicked);
			this.navBarItemPdfKaydet.Caption = "Pdf Kaydet";
			this.navBarItemPdfKaydet.Name = "navBarItemPdfKaydet";
			this.navBarItemPdfKaydet.SmallImageIndex = 17;
			this.navBarItemPdfKaydet.LinkClicked += new NavBarLinkEventHandler(this.navBarItemPdfKaydet_LinkClicked);
			this.navBarItemExcel.Caption = "Excel'e Kaydet";
			this.navBarItemExcel.Name = "navBarItemExcel";
			this.navBarItemExcel.SmallImageIndex = 27;
			this.navBarItemExcel.LinkClicked += new NavBarLinkEventHandler(this.navBarItemExcel_LinkClicked);
			this.ımageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ımageList1.ImageStream");
			this.ımageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.ımageList1.Images.SetKeyName(0, "Action-cancel-icon.png");
			this.ımageList1.Images.SetKeyName(1, "App-chart-icon.png");
			this.ımageList1.Images.SetKeyName(2, "App-clean-icon.png");
			this.ımageList1.Images.SetKeyName(3, "App-kcmdf-cubes-icon.png");
			this.ımageList1.Images.SetKeyName(4, "App-printer-icon.png");
			this.ımageList1.Images.SetKeyName(5, "App-restart-icon.png");
			this.ımageList1.Images.SetKeyName(6, "Categories-applications-internet-icon.ico");
			this.ımageList1.Images.SetKeyName(7, "chart-add-icon.png");
			this.ımageList1.Images.SetKeyName(8, "check-user-icon.png");
			this.ımageList1.Images.SetKeyName(9, "database-next-icon.png");
			this.ımageList1.Images.SetKeyName(10, "email.png");
			this.ımageList1.Images.SetKeyName(11, "email_open.png");
			this.ımageList1.Images.SetKeyName(12, "Icon-Printer01-White.png");
			this.ımageList1.Images.SetKeyName(13, "Inkjet-Printer-icon.png");
			this.ımageList1.Images.SetKeyName(14, "New%20File.png");
			this.ımageList1.Images.SetKeyName(15, "ok-icon-hi.png");
			this.ımageList1.Images.SetKeyName(16, "page-search-icon.png");
			this.ımageList1.Images.SetKeyName(17, "PDF-icon.png");
			this.ımageList1.Images.SetKeyName(18, "rapor.ico");
			this.ımageList1.Images.SetKeyName(19, "Remove-icon.png");
			this.ımageList1.Images.SetKeyName(20, "shopping-cart-accept-icon.png");
			this.ımageList1.Images.SetKeyName(21, "Truck-icon.png");
			this.ımageList1.Images.SetKeyName(22, "users-icon.png");
			this.ımageList1.Images.SetKeyName(23, "edit (2).ico");
			this.ımageList1.Images.SetKeyName(24, "edit.png");
			this.ımageList1.Images.SetKeyName(25, "Excel-Dark-Overlay-icon copy.gif");
			this.ımageList1.Images.SetKeyName(26, "Excel-Dark-Overlay-icon.png");
			this.ımageList1.Images.SetKeyName(27, "Excel-icon.png");
			this.ımageList1.Images.SetKeyName(28, "excelsimge.png");
			this.gridControlrapor.ContextMenuStrip = this.contextMenuStrip1;
			this.gridControlrapor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlrapor.Location = new System.Drawing.Point(0, 0);
			this.gridControlrapor.MainView = this.gridViewrapor;
			this.gridControlrapor.Name = "gridControlrapor";
			this.gridControlrapor.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
			{
				this.repositoryItemGridLookUpEditGirdi2,
				this.repositoryItemGridLookUpGirdiAmbar
			});
			this.gridControlrapor.Size = new System.Drawing.Size(750, 470);
			this.gridControlrapor.TabIndex = 5;
			this.gridControlrapor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.gridViewrapor
			});
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.duzenleToolStripMenuItem,
				this.yenileToolStripMenuItem,
				this.toolStripSeparator1,
				this.yazdırToolStripMenuItem,
				this.pdfKaydetToolStripMenuItem,
				this.exceleKAydetToolStripMenuItem,
				this.toolStripSeparator2,
				this.yazdırEksikTutanağıToolStripMenuItem
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.ShowImageMargin = false;
			this.contextMenuStrip1.Size = new System.Drawing.Size(160, 148);
			this.duzenleToolStripMenuItem.Name = "duzenleToolStripMenuItem";
			this.duzenleToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
			this.duzenleToolStripMenuItem.Text = "Sonuçlandır";
			this.duzenleToolStripMenuItem.Click += new System.EventHandler(this.duzenleToolStripMenuItem_Click);
			this.yenileToolStripMenuItem.Name = "yenileToolStripMenuItem";
			this.yenileToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
			this.yenileToolStripMenuItem.Text = "Yenile";
			this.yenileToolStripMenuItem.Click += new System.EventHandler(this.yenileToolStripMenuItem_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(156, 6);
			this.yazdırToolStripMenuItem.Name = "yazdırToolStripMenuItem";
			this.yazdırToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
			this.yazdırToolStripMenuItem.Text = "Yazdır";
			this.yazdırToolStripMenuItem.Click += new System.EventHandler(this.yazdırToolStripMenuItem_Click);
			this.pdfKaydetToolStripMenuItem.Name = "pdfKaydetToolStripMenuItem";
			this.pdfKaydetToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
			this.pdfKaydetToolStripMenuItem.Text = "Pdf Kaydet";
			this.pdfKaydetToolStripMenuItem.Click += new System.EventHandler(this.pdfKaydetToolStripMenuItem_Click);
			this.exceleKAydetToolStripMenuItem.Name = "exceleKAydetToolStripMenuItem";
			this.exceleKAydetToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
			this.exceleKAydetToolStripMenuItem.Text = "Excel'e Kaydet";
			this.exceleKAydetToolStripMenuItem.Click += new System.EventHandler(this.exceleKAydetToolStripMenuItem_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(156, 6);
			this.yazdırEksikTutanağıToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.dizaynEtToolStripMenuItem
			});
			this.yazdırEksikTutanağıToolStripMenuItem.Name = "yazdırEksikTutanağıToolStripMenuItem";
			this.yazdırEksikTutanağıToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
			this.yazdırEksikTutanağıToolStripMenuItem.Text = "Yazdır Eksik Tutanağı";
			this.yazdırEksikTutanağıToolStripMenuItem.Click += new System.EventHandler(this.yazdırEksikTutanağıToolStripMenuItem_Click);
			this.dizaynEtToolStripMenuItem.Name = "dizaynEtToolStripMenuItem";
			this.dizaynEtToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.dizaynEtToolStripMenuItem.Text = "Dizayn Et";
			this.dizaynEtToolStripMenuItem.Click += new System.EventHandler(this.dizaynEtToolStripMenuItem_Click);
			this.gridViewrapor.Columns.AddRange(new GridColumn[]
			{
				this.gridColumn1,
				this.gridColumn2,
				this.gridColumn5,
				this.gridColumn6,
				this.gridColumn7,
				this.gridColumn8,
				this.gridColumn10,
				this.gridColumn9,
				this.gridColumn11,
				this.gridColumn12
			});
			this.gridViewrapor.GridControl = this.gridControlrapor;
			this.gridViewrapor.Name = "gridViewrapor";
			this.gridViewrapor.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			this.gridViewrapor.OptionsBehavior.Editable = false;
			this.gridViewrapor.OptionsBehavior.ReadOnly = true;
			this.gridViewrapor.OptionsMenu.EnableColumnMenu = false;
			this.gridViewrapor.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gridViewrapor.OptionsView.ShowAutoFilterRow = true;
			this.gridViewrapor.OptionsView.ShowFooter = true;
			this.gridViewrapor.OptionsView.ShowGroupPanel = false;
			this.gridColumn1.Caption = "ID";
			this.gridColumn1.FieldName = "ID";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Width = 125;
			this.gridColumn2.Caption = "Tarih";
			this.gridColumn2.FieldName = "TARIH";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 0;
			this.gridColumn2.Width = 58;
			this.gridColumn5.Caption = "Sevkiyat No";
			this.gridColumn5.FieldName = "SEVKNO";
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 1;
			this.gridColumn5.Width = 46;
			this.gridColumn6.Caption = "Cari Hesap";
			this.gridColumn6.FieldName = "CARI";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 2;
			this.gridColumn6.Width = 165;
			this.gridColumn7.Caption = "Ürün";
			this.gridColumn7.FieldName = "URUN";
			this.gridColumn7.Name = "gridColumn7";
			this.gridColumn7.Visible = true;
			this.gridColumn7.VisibleIndex = 3;
			this.gridColumn7.Width = 129;
			this.gridColumn8.Caption = "Miktar";
			this.gridColumn8.DisplayFormat.FormatString = "N1";
			this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn8.FieldName = "ANAMIKTAR";
			this.gridColumn8.Name = "gridColumn8";
			this.gridColumn8.Visible = true;
			this.gridColumn8.VisibleIndex = 4;
			this.gridColumn8.Width = 59;
			this.gridColumn10.Caption = "Birimi";
			this.gridColumn10.FieldName = "BIRIMI";
			this.gridColumn10.Name = "gridColumn10";
			this.gridColumn10.Visible = true;
			this.gridColumn10.VisibleIndex = 5;
			this.gridColumn10.Width = 43;
			this.gridColumn9.Caption = "Sonuç";
			this.gridColumn9.FieldName = "SONUC";
			this.gridColumn9.Name = "gridColumn9";
			this.gridColumn9.Visible = true;
			this.gridColumn9.VisibleIndex = 6;
			this.gridColumn9.Width = 233;
			this.gridColumn11.Caption = "Kontrol Eden";
			this.gridColumn11.FieldName = "KONTROLEDEN";
			this.gridColumn11.Name = "gridColumn11";
			this.gridColumn11.Visible = true;
			this.gridColumn11.VisibleIndex = 7;
			this.gridColumn12.Caption = "Araç Şöförü";
			this.gridColumn12.FieldName = "SOFOR1";
			this.gridColumn12.Name = "gridColumn12";
			this.gridColumn12.Visible = true;
			this.gridColumn12.VisibleIndex = 8;
			this.repositoryItemGridLookUpEditGirdi2.AutoHeight = false;
			this.repositoryItemGridLookUpEditGirdi2.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton()
			});
			this.repositoryItemGridLookUpEditGirdi2.Name = "repositoryItemGridLookUpEditGirdi2";
			this.repositoryItemGridLookUpEditGirdi2.NullText = "Yeni Ekle";
			this.repositoryItemGridLookUpEditGirdi2.TextEditStyle = TextEditStyles.Standard;
			this.repositoryItemGridLookUpEditGirdi2.View = this.gridView6;
			this.gridView6.Columns.AddRange(new GridColumn[]
			{
				this.gridColumn3,
				this.gridColumn4
			});
			this.gridView6.FocusRectStyle = DrawFocusRectStyle.RowFocus;
			this.gridView6.Name = "gridView6";
			this.gridView6.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView6.OptionsView.ShowAutoFilterRow = true;
			this.gridView6.OptionsView.ShowGroupPanel = false;
			this.gridColumn3.Caption = "Ürün Kodu";
			this.gridColumn3.FieldName = "Kodu";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 0;
			this.gridColumn3.Width = 190;
			this.gridColumn4.Caption = "Ürün Adı";
			this.gridColumn4.FieldName = "Adı";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 1;
			this.gridColumn4.Width = 150;
			this.repositoryItemGridLookUpGirdiAmbar.AutoHeight = false;
			this.repositoryItemGridLookUpGirdiAmbar.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton()
			});
			this.repositoryItemGridLookUpGirdiAmbar.Name = "repositoryItemGridLookUpGirdiAmbar";
			this.repositoryItemGridLookUpGirdiAmbar.NullText = "";
			this.repositoryItemGridLookUpGirdiAmbar.View = this.gridView1;
			this.gridView1.Columns.AddRange(new GridColumn[]
			{
				this.gridColumn13,
				this.gridColumn14
			});
			this.gridView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridColumn13.Caption = "Ambar No";
			this.gridColumn13.FieldName = "No";
			this.gridColumn13.Name = "gridColumn13";
			this.gridColumn13.Visible = true;
			this.gridColumn13.VisibleIndex = 0;
			this.gridColumn14.Caption = "Ambar İsmi";
			this.gridColumn14.FieldName = "Adi";
			this.gridColumn14.Name = "gridColumn14";
			this.gridColumn14.Visible = true;
			this.gridColumn14.VisibleIndex = 1;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(907, 470);
			base.Controls.Add(this.splitContainer1);
			base.IsMdiContainer = true;
			base.Name = "frmAracEksikCikanUrunler";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Araçta Eksik Çıkan Ürünler";
			base.Load += new System.EventHandler(this.FrmSevkiyatRaporlari_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.splitContainer1).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.navBarControl1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridControlrapor).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gridViewrapor).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemGridLookUpEditGirdi2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridView6).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemGridLookUpGirdiAmbar).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridView1).EndInit();
			base.ResumeLayout(false);
		}
	}
}

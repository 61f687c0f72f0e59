/*
 * Lists production cost recipes in a read-only DevExpress grid and turns the context menu, the nav
 * bar, the keyboard and double-click into actions on the focused row. These actions create,
 * review, edit, copy or delete a recipe, print it, change its in-use, archived and production
 * state, and export the list. Row actions read the ReceteId of the focused row. Those that guard
 * or change a recipe re-read it through a new entity context, check Kullanimda and Arsivlendi
 * where needed, and save with SaveChanges before calling listele. The two bulk price updates first
 * scan the filtered grid into the shared OtomatikAyarlanacaklar array and then open the advanced
 * editor modally once for each nonzero entry. Static FormMenu settings decide admin rights, which
 * editor opens, row colouring and whether the per-user grid layout is restored on load; that
 * layout is saved back on close.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using SeltaNo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
namespace LanneDex.ModulErp
{
	public partial class FormUretimReceteleriFiyat : XtraForm
	{
		private int seciliindexsatiri;

		/// <summary>
		/// Recipe ids collected by the bulk price updates, indexed by grid row handle. A value of 0
		/// marks a row that was not selected.
		/// </summary>
		private int[] OtomatikAyarlanacaklar;

		/// <summary>
		/// Set only by the layout reset, so that closing the form does not save the layout again.
		/// </summary>
		private bool GridLayoutKaydedilmeyecek;

		private ImageList ımageList1;

		private GroupBox groupBox2;

		private CheckBox checkBoxAktif;

		private CheckBox checkBoxPasif;

		private ToolStripMenuItem yenileToolStripMenuItem;

		/// <summary>
		/// The left panel holds the grid and the right panel holds the nav bar and the filter
		/// group.
		/// </summary>
		private SplitContainer splitContainer2;

		/// <summary>
		/// Attached to the grid as its ContextMenuStrip, so it carries every row action of this
		/// form. MouseUp hides it again when the right click lands outside a data cell.
		/// </summary>
		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem yeniToolStripMenuItem;

		private ToolStripMenuItem düzenleToolStripMenuItem;

		private ToolStripMenuItem silToolStripMenuItem;

		private GroupBox groupBox1;

		/// <summary>
		/// The Yeni, Düzenle, Sil, Excel, Pdf and Yazdır links forward to the matching menu items
		/// with PerformClick, so each of these actions has a single handler with the same checks.
		/// </summary>
		private DevExpress.XtraNavBar.NavBarControl navBarControl1;

		private DevExpress.XtraNavBar.NavBarItem navBarItem1;

		private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;

		private DevExpress.XtraNavBar.NavBarItem navBarItemYeni;

		private DevExpress.XtraNavBar.NavBarItem navBarItemDuzenle;

		private DevExpress.XtraNavBar.NavBarItem navBarItemSil;

		private DevExpress.XtraNavBar.NavBarItem navBarItemYazdir;

		private DevExpress.XtraNavBar.NavBarItem navBarItemExcel;

		private DevExpress.XtraNavBar.NavBarItem navBarItemPdfKaydet;

		private DevExpress.XtraNavBar.NavBarItem navBarItem6;

		private DevExpress.XtraGrid.GridControl gridControlListe;

		/// <summary>
		/// Read-only and not editable, yet AllowAddRows is on with a new-item row at the bottom.
		/// That row has a negative handle, so focusing it fails the FocusedRowHandle &gt; -1 test
		/// the row actions make.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewliste;

		/// <summary>
		/// Bound to ReceteId but never made visible. The row actions read the id by the field name
		/// "ReceteId", not by column position.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;

		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripMenuItem listeyiKaydetToolStripMenuItem;

		private ToolStripMenuItem kaydetPdfToolStripMenuItem;

		private ToolStripMenuItem listeyiYazdırToolStripMenuItem;

		private DevExpress.XtraNavBar.NavBarGroup navBarGroupDiger;

		/// <summary>
		/// Shared check-box editor for the Aktif and Kullanimda columns. The Arsivlendi column is
		/// given no editor of its own.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

		private ToolStripMenuItem kopyalaToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator3;

		private ToolStripMenuItem yazdırToolStripMenuItem;

		private ToolStripMenuItem hızlıYazdırToolStripMenuItem;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;

		private DevExpress.XtraBars.FormAssistant formAssistant1;

		/// <summary>
		/// The total and unit cost columns show three decimals (N3), except DovizliToplam, which
		/// uses N2 like the expense and margin columns.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnToplamTutar;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumnBrmMaliyet;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumnBrmMaliyetDovizli;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumnDovizliToplam;

		/// <summary>
		/// Uses the general date-time pattern "g", so the date and a short time appear together.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;

		/// <summary>
		/// Starts the plain bulk update. The linked variant further down fills the same array and
		/// adds the ReceteTuru 2 test.
		/// </summary>
		private ToolStripMenuItem topluReçeteFiyatıGüncellemeToolStripMenuItem;

		private BackgroundWorker backgroundWorkerOto;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripMenuItem rehberDüzeniSıfırlaToolStripMenuItem;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;

		private ToolStripSeparator toolStripSeparator4;

		private ToolStripMenuItem kullanımaAlToolStripMenuItem;

		private ToolStripMenuItem kullanımdanÇıkarToolStripMenuItem;

		/// <summary>
		/// Shows Kullanimda, the flag that blocks deletion and non-admin edits and that printing
		/// requires to be true.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;

		private ToolStripMenuItem fiyatListesiYazdırToolStripMenuItem;

		private ToolStripMenuItem topluReçeteFiyatıGüncelleReçeteFiyatıBağlantısıOlanlarıToolStripMenuItem;

		/// <summary>
		/// Copy to production opens an editor copy with gelenTur 1, while the move item below
		/// writes ReceteTuru 1 onto the recipe itself.
		/// </summary>
		private ToolStripMenuItem üretimReçetesineAktarToolStripMenuItem;

		private ToolStripMenuItem üretimReçetesineTaşıToolStripMenuItem;

		/// <summary>
		/// This is resolved once, when the form is constructed. It is null if no form named
		/// "FormMenu" is open then, and every child form below uses it as its MdiParent.
		/// </summary>
		private FormMenu frmana = (FormMenu)Application.OpenForms["FormMenu"];

		private ToolStripMenuItem inceleToolStripMenuItem;

		private ToolStripMenuItem yeniDeğişiklikTalebiToolStripMenuItem;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;

		private ToolStripMenuItem arsivleToolStripMenuItem;

		private ToolStripMenuItem arşivdenGeriAlToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator5;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;

		/// <summary>
		/// Bound to GumrukOran. Load hides this column and the other customs, commission, Diger1,
		/// profit and FOB columns when AdminYetki is false, but gridColumn25 and gridColumn26
		/// (Diger2) are not in that set.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnGumruk;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumnGumrukTutar;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumnKomisyon;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumnKomisyonTutar;

		/// <summary>
		/// Shows Diger1Oran, while gridColumndigerOran shows Diger1Tutar. Load hides both of them
		/// together.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumndiger;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumndigerOran;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumnKarlilikOran;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumnKarlilikTutar;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumnFobOran;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumnFobTutar;

		/// <summary>
		/// Bound to Diger2Oran with two decimals and placed last but one in the visible order.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;

		/// <summary>
		/// Holds the designer components that need disposal, such as the image list and the context
		/// menu, and Dispose releases it.
		/// </summary>
		private IContainer components = null;

		public FormUretimReceteleriFiyat()
		{
			this.InitializeComponent();
			// Because this is set after InitializeComponent, resources loaded by the designer code
			// use the culture that was current before. Only lookups made later on this thread use
			// Turkish.
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("tr");
		}

		/// <summary>
		/// save true writes the grid layout to the database for the current user. save false
		/// restores it from the database, or from the registry when no row exists.
		/// </summary>
		private void gridlayoutduzenle(bool save)
		{
			if (FormMenu.AktifKullanici.FormFiltreleriSakla == false)
			{
				// The filter is cleared before saving as well as before loading, so users who do
				// not keep filters never get one stored in their layout.
				this.gridViewliste.ActiveFilter.Clear();
			}
			// Reset first and then enable every store flag, so columns, appearance, data settings
			// such as sort and filter, and view options all go into the saved bytes. Saving and
			// loading use this same option set.
			DevExpress.Utils.OptionsLayoutGrid optionsLayoutGrid = new DevExpress.Utils.OptionsLayoutGrid();
			optionsLayoutGrid.Reset();
			optionsLayoutGrid.Columns.StoreAllOptions = true;
			optionsLayoutGrid.Columns.StoreAppearance = true;
			optionsLayoutGrid.Columns.StoreLayout = true;
			optionsLayoutGrid.StoreAllOptions = true;
			optionsLayoutGrid.StoreAppearance = true;
			optionsLayoutGrid.StoreDataSettings = true;
			optionsLayoutGrid.StoreVisualOptions = true;
			// This path is only read, by the fallback restore below. It is keyed by the form Name
			// set in InitializeComponent.
			string text = "HKEY_CURRENT_USER\\Software\\EvroRel\\ErpEntity\\GridReportLayout\\" + base.Name;
			// One context serves either branch and is disposed when the method returns.
			using (OtomasyonSistemleriEntities otomasyonSistemleriEntities = new OtomasyonSistemleriEntities())
			{
				bool flag = save;
				if (flag)
				{
					try
					{
						// The layout is serialized into memory, and ToArray then copies the whole
						// buffer into LayoutStream.
						MemoryStream memoryStream = new MemoryStream();
						this.gridViewliste.SaveLayoutToStream(memoryStream, optionsLayoutGrid);
						// A layout row is keyed by form name, grid name and user id. If several
						// rows match, FirstOrDefault takes the first and the others are ignored.
						KullaniciRehberGorunum kullaniciRehberGorunum = (from kayit in otomasyonSistemleriEntities.KullaniciRehberGorunum
						where (kayit.FormName == this.Name) && (kayit.GridName == this.gridControlListe.Name) && (kayit.KullaniciId == FormMenu.AktifKullanici.ID)
						select kayit).FirstOrDefault<SeltaNo.KullaniciRehberGorunum>();
						bool flag2 = kullaniciRehberGorunum != null;
						if (flag2)
						{
							kullaniciRehberGorunum.LayoutStream = memoryStream.ToArray();
						}
						else
						{
							kullaniciRehberGorunum = new SeltaNo.KullaniciRehberGorunum();
							kullaniciRehberGorunum.LayoutStream = memoryStream.ToArray();
							kullaniciRehberGorunum.KullaniciId = new int?(FormMenu.AktifKullanici.ID);
							kullaniciRehberGorunum.GridName = this.gridControlListe.Name;
							kullaniciRehberGorunum.FormName = base.Name;
							// Versiyon is written only when a row is created. Updating an existing
							// row leaves its version as it was.
							kullaniciRehberGorunum.Versiyon = "1";
							otomasyonSistemleriEntities.KullaniciRehberGorunum.Add(kullaniciRehberGorunum);
						}
						// A single call writes either the update of the found row or the insert of
						// the new one.
						otomasyonSistemleriEntities.SaveChanges();
					}
					catch (Exception ex)
					{
						// The error is shown and swallowed, so a close that triggered the save
						// still goes ahead.
						FormMesaj.ShowBox(ex.ToString(), "Hata oluştu ", 99, FormMesaj.MesajTuru.Hata);
					}
					// This runs even when the database save above failed, so the form's own
					// registry settings are stored regardless of whether the grid layout reached
					// the database.
					Kutuphanem.Utilty.FormAyarlariniRegeditteSakla("EvroRel\\ErpEntity", this, true);
				}
				else
				{
					KullaniciRehberGorunum kullaniciRehberGorunum = (from kayit in otomasyonSistemleriEntities.KullaniciRehberGorunum
					where (kayit.FormName == this.Name) && (kayit.GridName == this.gridControlListe.Name) && (kayit.KullaniciId == FormMenu.AktifKullanici.ID)
					select kayit).FirstOrDefault<SeltaNo.KullaniciRehberGorunum>();
					bool flag3 = kullaniciRehberGorunum != null;
					if (flag3)
					{
						// LayoutStream must be non-null here. This branch has no try/catch, so a
						// failure while restoring propagates out to the caller.
						MemoryStream stream = new MemoryStream(kullaniciRehberGorunum.LayoutStream);
						this.gridViewliste.RestoreLayoutFromStream(stream, optionsLayoutGrid);
					}
					else
					{
						// Only reached when the user has no database row. Neither the save path
						// nor the layout reset writes or clears this registry key, so any layout
						// already stored there keeps applying after a reset.
						this.gridViewliste.RestoreLayoutFromRegistry(text, optionsLayoutGrid);
					}
					// Form-level settings come back from the registry after the grid layout,
					// whichever source the layout came from.
					Kutuphanem.Utilty.FormAyarlariniRegedittenGetir("EvroRel\\ErpEntity", this, true);
				}
			}
		}

		private void FormCariler_Load(object sender, EventArgs e)
		{
			// This is a static setting, so it turns off cross-thread checks for every control in
			// the process, not just this form.
			Control.CheckForIllegalCrossThreadCalls = false;
			// listele runs before the layout restore, and the admin column hiding runs after it. A
			// stored layout therefore cannot make those columns visible again for a non-admin.
			this.listele();
			bool flag = !FormMenu.GridKolonlarınıYenidenAyarla;
			if (flag)
			{
				// When FormMenu.GridKolonlarınıYenidenAyarla is set, the stored layout is not
				// applied and the designer's columns are used as they are.
				this.gridlayoutduzenle(false);
			}
			bool? adminYetki = FormMenu.AktifKullanici.AdminYetki;
			// Only an explicit false hides the columns. Example: AdminYetki false hides the ten
			// cost and margin columns below, while true or null leaves them as the layout set
			// them.
			bool flag2 = adminYetki.GetValueOrDefault() == false && adminYetki != null;
			if (flag2)
			{
				this.gridColumndiger.Visible = false;
				this.gridColumndigerOran.Visible = false;
				this.gridColumnFobOran.Visible = false;
				this.gridColumnFobTutar.Visible = false;
				this.gridColumnGumruk.Visible = false;
				this.gridColumnGumrukTutar.Visible = false;
				this.gridColumnKarlilikOran.Visible = false;
				this.gridColumnKarlilikTutar.Visible = false;
				this.gridColumnKomisyon.Visible = false;
				this.gridColumnKomisyonTutar.Visible = false;
			}
		}

		private void FormCariler_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The layout is saved on every close unless a reset has just removed it.
			bool flag = !this.GridLayoutKaydedilmeyecek;
			if (flag)
			{
				// This is the save path of gridlayoutduzenle, which stores the layout in the
				// database and then the form settings in the registry.
				this.gridlayoutduzenle(true);
			}
		}

		private void navBarItemYeni_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			this.yeniToolStripMenuItem.PerformClick();
		}

		private void yeniToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// An empty editor opens with gelenid 0. Only the advanced editor receives
			// gelenEskiReceteId and gelenTur, and both editors are shown modeless under frmana, so
			// this method returns at once.
			bool receteGelismisAktif = FormMenu.ReceteGelismisAktif;
			if (receteGelismisAktif)
			{
				FormUretimRecetesiKg formUretimRecetesiKg = new FormUretimRecetesiKg();
				formUretimRecetesiKg.gelenid = 0;
				formUretimRecetesiKg.MdiParent = this.frmana;
				formUretimRecetesiKg.gelenEskiReceteId = 0;
				// gelenTur 2 is the same ReceteTuru value the linked bulk update selects. Copying
				// to production passes 1 instead.
				formUretimRecetesiKg.gelenTur = 2;
				formUretimRecetesiKg.Show();
			}
			else
			{
				FormUretimRecetesiYeni formUretimRecetesiYeni = new FormUretimRecetesiYeni();
				formUretimRecetesiYeni.gelenid = 0;
				formUretimRecetesiYeni.MdiParent = this.frmana;
				formUretimRecetesiYeni.Show();
			}
		}

		private void navBarItemDuzenle_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			this.düzenleToolStripMenuItem.PerformClick();
		}

		private void düzenleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool flag = this.gridViewliste.FocusedRowHandle > -1;
			if (flag)
			{
				try
				{
					// The cell goes through ToString before conversion, so a null cell throws and
					// the catch below ends the action with nothing shown.
					int id = Convert.ToInt32(this.gridViewliste.GetRowCellValue(this.gridViewliste.FocusedRowHandle, "ReceteId").ToString());
					OtomasyonSistemleriEntities otomasyonSistemleriEntities = new OtomasyonSistemleriEntities();
					// When the id is 0 or less, the recipe checks are skipped and the editor opens
					// with that id.
					bool flag2 = id > 0;
					if (flag2)
					{
						// If no recipe has this id, SingleOrDefault returns null. The next line
						// then throws into the empty catch, so nothing is shown.
						UretimReceteleri uretimReceteleri = (from p in otomasyonSistemleriEntities.UretimReceteleri
						where p.ReceteId == id
						select p).SingleOrDefault<SeltaNo.UretimReceteleri>();
						// A null Kullanimda counts as not in use, because the test needs both a
						// value and true. The same pattern is applied to Arsivlendi.
						bool? kullanimda = uretimReceteleri.Kullanimda;
						bool flag3 = kullanimda.GetValueOrDefault() == true & kullanimda != null;
						if (flag3)
						{
							kullanimda = FormMenu.AktifKullanici.AdminYetki;
							// Non-admins are stopped when the recipe is in use; admins only get a
							// warning and continue. AdminYetki must have a value here, since a
							// null throws into the empty catch and nothing opens.
							bool flag4 = !kullanimda.Value;
							if (flag4)
							{
								FormMesaj.ShowBox("Kullanımda olan Reçeteler Değiştirilemez!", "Dikkat!", 999, FormMesaj.MesajTuru.Hata);
								return;
							}
							FormMesaj.ShowBox("Kullanımda Olan Bir Reçeteyi Değiştiriyorsunuz !", "Dikkat!", 999, FormMesaj.MesajTuru.Hata);
						}
						// The archive check comes after the in-use check. An admin editing an
						// archived, in-use recipe therefore sees the warning first and is then
						// blocked.
						kullanimda = uretimReceteleri.Arsivlendi;
						bool flag5 = kullanimda.GetValueOrDefault() == true & kullanimda != null;
						if (flag5)
						{
							FormMesaj.ShowBox("Arşivlenen Reçeteler Değiştirilemez!", "Dikkat!", 999, FormMesaj.MesajTuru.Hata);
							return;
						}
					}
					// Reached when every check passes or when the id is 0 or less. The editor
					// receives only the id.
					bool receteGelismisAktif = FormMenu.ReceteGelismisAktif;
					if (receteGelismisAktif)
					{
						FormUretimRecetesiKg formUretimRecetesiKg = new FormUretimRecetesiKg();
						formUretimRecetesiKg.gelenid = id;
						formUretimRecetesiKg.MdiParent = this.frmana;
						formUretimRecetesiKg.gelenEskiReceteId = 0;
						formUretimRecetesiKg.Show();
					}
					else
					{
						FormUretimRecetesiYeni formUretimRecetesiYeni = new FormUretimRecetesiYeni();
						formUretimRecetesiYeni.gelenid = id;
						formUretimRecetesiYeni.MdiParent = this.frmana;
						formUretimRecetesiYeni.Show();
					}
				}
				catch
				{
				}
			}
		}

		private void navBarItemSil_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			this.silToolStripMenuItem.PerformClick();
		}

		private void silToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool flag = this.gridViewliste.FocusedRowHandle > -1;
			if (flag)
			{
				try
				{
					int id = Convert.ToInt32(this.gridViewliste.GetRowCellValue(this.gridViewliste.FocusedRowHandle, "ReceteId").ToString());
					OtomasyonSistemleriEntities otomasyonSistemleriEntities = new OtomasyonSistemleriEntities();
					// The guards run before the confirmation question, so in-use or archived
					// recipes are refused without being asked about.
					bool flag2 = id > 0;
					if (flag2)
					{
						UretimReceteleri uretimReceteleri = (from p in otomasyonSistemleriEntities.UretimReceteleri
						where p.ReceteId == id
						select p).SingleOrDefault<SeltaNo.UretimReceteleri>();
						bool? kullanimda = uretimReceteleri.Kullanimda;
						bool flag3 = kullanimda.GetValueOrDefault() == true & kullanimda != null;
						if (flag3)
						{
							FormMesaj.ShowBox("Kullanımda olan Reçeteler Silinemez!", "Dikkat!", 999, FormMesaj.MesajTuru.Hata);
							return;
						}
						kullanimda = uretimReceteleri.Arsivlendi;
						bool flag4 = kullanimda.GetValueOrDefault() == true & kullanimda != null;
						if (flag4)
						{
							FormMesaj.ShowBox("Arşivlenen Reçeteler Silinemez!", "Dikkat!", 999, FormMesaj.MesajTuru.Hata);
							return;
						}
					}
					try
					{
						// With an id of 0 or less, both this block and the checks above are
						// skipped, so nothing is asked and nothing is deleted.
						bool flag5 = id > 0;
						if (flag5)
						{
							// This is the same query as above on the same context, so Entity
							// Framework returns the instance it already tracks rather than a
							// second copy.
							UretimReceteleri uretimReceteleri = (from p in otomasyonSistemleriEntities.UretimReceteleri
							where p.ReceteId == id
							select p).SingleOrDefault<SeltaNo.UretimReceteleri>();
							// Only a result of "2" (the second button, İptal) cancels. Any other
							// return value, including closing the box some other way, goes on to
							// delete.
							bool flag6 = FormMesaj.ShowBox(uretimReceteleri.No + " Numaralı  Üretim Reçtesi Silinecek ? !", " Reçete Silinecek Dikkat!", 9999, Color.Red, "Sil", "İptal", FormMesaj.MesajTuru.Soru) == "2";
							if (flag6)
							{
								return;
							}
							// The detail and packaging rows are only marked Deleted here. Nothing
							// is written until the single SaveChanges below, which sends them
							// together with the recipe removal in one transaction.
							IQueryable<UretimReceteDetaylari> queryable = from det in otomasyonSistemleriEntities.UretimReceteDetaylari
							where det.ReceteId == id
							select det;
							// ToList loads the rows before their state is changed, so the query is
							// not being enumerated while entries are marked Deleted.
							foreach (UretimReceteDetaylari item in queryable.ToList<UretimReceteDetaylari>())
							{
								otomasyonSistemleriEntities.Entry<UretimReceteDetaylari>(item).State = EntityState.Deleted;
							}
							IQueryable<UretimReceteAmbalaj> queryable2 = from det in otomasyonSistemleriEntities.UretimReceteAmbalaj
							where det.ReceteId == id
							select det;
							foreach (UretimReceteAmbalaj item2 in queryable2.ToList<UretimReceteAmbalaj>())
							{
								otomasyonSistemleriEntities.Entry<UretimReceteAmbalaj>(item2).State = EntityState.Deleted;
							}
							otomasyonSistemleriEntities.UretimReceteleri.Remove(uretimReceteleri);
							otomasyonSistemleriEntities.SaveChanges();
							// listele runs only after a successful save. On failure the catch
							// below shows the error and listele is not called.
							this.listele();
						}
					}
					catch (Exception ex)
					{
						string text = FormMesaj.ShowBox(string.Concat(new object[]
						{
							"Hata Oluştu :",
							ex.ToString(),
							"\n",
							ex.InnerException,
							"\n",
							ex.StackTrace
						}), "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
					}
				}
				catch (Exception ex2)
				{
					// Catches failures that happen before the question. Examples are a null cell,
					// an id with no recipe (SingleOrDefault returns null), or more than one recipe
					// with that id, which makes SingleOrDefault throw.
					string text = FormMesaj.ShowBox(string.Concat(new object[]
					{
						"Hata Oluştu :",
						ex2.ToString(),
						"\n",
						ex2.InnerException,
						"\n",
						ex2.StackTrace
					}), "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
				}
			}
		}

		private void yenileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.listele();
		}

		private void navBarItemExcel_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			this.listeyiKaydetToolStripMenuItem.PerformClick();
		}

		private void kaydetPdfToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "Pdf Dosyası (Adobe Reader) (*.pdf)|*.pdf";
			saveFileDialog.ShowDialog();
			saveFileDialog.Title = "Pdf Dosyası (Adobe Reader) Olarak Kaydet.";
			// FileName is an empty string, not null, when the dialog is cancelled. The export then
			// throws, and the catch reports the cancellation.
			bool flag = saveFileDialog.FileName != null;
			if (flag)
			{
				try
				{
					// The grid is exported as it is shown, so the current filter, sort and visible
					// columns decide what goes into the file.
					this.gridControlListe.ExportToPdf(saveFileDialog.FileName);
				}
				catch
				{
					Kutuphanem.messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
				}
			}
		}

		private void listeyiYazdırToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Opens the grid's print preview without looking at any recipe flags, unlike the
			// single-recipe print.
			this.gridControlListe.ShowPrintPreview();
		}

		private void listeyiKaydetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "Excel Dosyası (2007-2013) (*.xlsx)|*.xlsx";
			saveFileDialog.ShowDialog();
			saveFileDialog.Title = "Excel Dosyası (2007-2013 Formatı) Olarak Kaydet.";
			// As with the PDF export, a cancelled dialog leaves an empty FileName. The export
			// throws, and the catch shows the cancellation message.
			bool flag = saveFileDialog.FileName != null;
			if (flag)
			{
				try
				{
					this.gridControlListe.ExportToXlsx(saveFileDialog.FileName);
				}
				catch
				{
					Kutuphanem.messageboxlarım.hata_mesaj("Dosya Kaydetmesi İptal Edildi.", "Hata Oluştu!");
				}
			}
		}

		private void navBarItemPdfKaydet_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			this.kaydetPdfToolStripMenuItem.PerformClick();
		}

		private void navBarItemYazdir_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			this.listeyiYazdırToolStripMenuItem.PerformClick();
		}

		private void kopyalaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool flag = this.gridViewliste.FocusedRowHandle > -1;
			if (flag)
			{
				try
				{
					// No in-use, archive or admin check is made, so in-use and archived recipes
					// can be copied too.
					int value = Convert.ToInt32(this.gridViewliste.GetRowCellValue(this.gridViewliste.FocusedRowHandle, "ReceteId").ToString());
					bool receteGelismisAktif = FormMenu.ReceteGelismisAktif;
					if (receteGelismisAktif)
					{
						FormUretimRecetesiKg formUretimRecetesiKg = new FormUretimRecetesiKg();
						formUretimRecetesiKg.gelenid = value;
						formUretimRecetesiKg.MdiParent = this.frmana;
						formUretimRecetesiKg.gelenEskiReceteId = 0;
						// Copying opens the editor on the source id with gelenkopya set. The
						// source recipe itself is not modified from this screen.
						formUretimRecetesiKg.gelenkopya = true;
						formUretimRecetesiKg.gelenTur = 2;
						formUretimRecetesiKg.Show();
					}
					else
					{
						FormUretimRecetesiYeni formUretimRecetesiYeni = new FormUretimRecetesiYeni();
						formUretimRecetesiYeni.gelenid = value;
						formUretimRecetesiYeni.MdiParent = this.frmana;
						formUretimRecetesiYeni.gelenkopya = true;
						formUretimRecetesiYeni.Show();
					}
				}
				catch
				{
				}
			}
		}

		private void gridViewliste_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
		{
			// This runs for every row that is painted, and the global FormMenu setting turns the
			// colouring off entirely.
			bool rehberlerde_RenkliSatirUygulamasiVar = FormMenu.Rehberlerde_RenkliSatirUygulamasiVar;
			if (rehberlerde_RenkliSatirUygulamasiVar)
			{
				DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
				// Negative handles belong to group and new-item rows, which have no Aktif value to
				// read.
				bool flag = e.RowHandle >= 0;
				if (flag)
				{
					// The cell is unboxed directly, so the Aktif value must be a bool for every
					// data row.
					bool flag2 = (bool)gridView.GetRowCellValue(e.RowHandle, "Aktif");
					bool flag3 = !flag2;
					if (flag3)
					{
						// Inactive rows get a gradient from IndianRed to SeaShell, while active
						// rows keep the default look.
						e.Appearance.BackColor = Color.IndianRed;
						e.Appearance.BackColor2 = Color.SeaShell;
					}
				}
			}
		}

		private void yazdırToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// If no row is focused, the number stays -1. The in-use and archive checks are then
			// skipped and the print designer receives -1.
			int num = -1;
			bool flag = this.gridViewliste.FocusedRowHandle > -1;
			if (flag)
			{
				try
				{
					// A failed conversion ends the action silently, before any database access.
					num = Convert.ToInt32(this.gridViewliste.GetRowCellValue(this.gridViewliste.FocusedRowHandle, "ReceteId").ToString());
				}
				catch
				{
					return;
				}
			}
			OtomasyonSistemleriEntities otomasyonSistemleriEntities = new OtomasyonSistemleriEntities();
			bool flag2 = num > 0;
			if (flag2)
			{
				UretimReceteleri uretimReceteleri = (from p in otomasyonSistemleriEntities.UretimReceteleri
				where p.ReceteId == num
				select p).SingleOrDefault<SeltaNo.UretimReceteleri>();
				// An id with no recipe row also ends the action silently.
				if (uretimReceteleri == null)
				{
					return;
				}
				bool? kullanimda = uretimReceteleri.Kullanimda;
				// Printing is allowed only when Kullanimda is explicitly true; false and null are
				// both refused.
				bool flag3 = kullanimda.GetValueOrDefault() == false & kullanimda != null;
				// Trace: Kullanimda false gives flag3 true and then flag4 true. Null gives flag3
				// false and, having no value, flag4 true. Only true gives flag3 false and flag4
				// false, so printing goes on.
				bool flag4;
				if (!flag3)
				{
					kullanimda = uretimReceteleri.Kullanimda;
					flag4 = (!kullanimda.HasValue);
				}
				else
				{
					flag4 = true;
				}
				bool flag5 = flag4;
				if (flag5)
				{
					FormMesaj.ShowBox("Kullanımda olmayan Reçeteler Yazdırılamaz!", "Dikkat!", 999, FormMesaj.MesajTuru.Hata);
					return;
				}
				// The archive check runs only after the in-use test has passed, so an archived
				// in-use recipe gets the archive message.
				kullanimda = uretimReceteleri.Arsivlendi;
				bool flag6 = kullanimda.GetValueOrDefault() == true & kullanimda != null;
				if (flag6)
				{
					FormMesaj.ShowBox("Arşivlenen Reçeteler Yazdırılamaz!", "Dikkat!", 999, FormMesaj.MesajTuru.Hata);
					return;
				}
			}
			// The print designer opens with module 9, type 3 and the recipe id, not in quick mode.
			// Quick print differs only by module 3 and hizliyazdir true.
			FormYazdirDizayn formYazdirDizayn = new FormYazdirDizayn();
			formYazdirDizayn.Gelenmodul = 9;
			formYazdirDizayn.GelenTur = 3;
			formYazdirDizayn.GelenYazdırilacakBelgeFisId = num;
			formYazdirDizayn.hizliyazdir = false;
			formYazdirDizayn.MdiParent = this.frmana;
			formYazdirDizayn.Show();
		}

		private void gridViewliste_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter edits and Delete goes through the delete action, which still asks for
			// confirmation.
			bool flag = e.KeyCode == Keys.Return;
			if (flag)
			{
				// Both keys reuse the menu handlers, so they need a focused data row just as the
				// menu does.
				this.düzenleToolStripMenuItem.PerformClick();
			}
			else
			{
				bool flag2 = e.KeyCode == Keys.Delete;
				if (flag2)
				{
					this.silToolStripMenuItem.PerformClick();
				}
			}
		}

		private void gridViewliste_DoubleClick(object sender, EventArgs e)
		{
			// Double-click goes through the edit menu item, so it gets the same in-use, archive
			// and admin checks.
			this.düzenleToolStripMenuItem.PerformClick();
		}

		private void hızlıYazdırToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			int num = -1;
			bool flag = this.gridViewliste.FocusedRowHandle > -1;
			if (flag)
			{
				try
				{
					num = Convert.ToInt32(this.gridViewliste.GetRowCellValue(this.gridViewliste.FocusedRowHandle, "ReceteId").ToString());
				}
				catch
				{
					return;
				}
			}
			OtomasyonSistemleriEntities otomasyonSistemleriEntities = new OtomasyonSistemleriEntities();
			bool flag2 = num > 0;
			if (flag2)
			{
				UretimReceteleri uretimReceteleri = (from p in otomasyonSistemleriEntities.UretimReceteleri
				where p.ReceteId == num
				select p).SingleOrDefault<SeltaNo.UretimReceteleri>();
				if (uretimReceteleri == null)
				{
					return;
				}
				bool? kullanimda = uretimReceteleri.Kullanimda;
				bool flag3 = kullanimda.GetValueOrDefault() == false & kullanimda != null;
				bool flag4;
				if (!flag3)
				{
					kullanimda = uretimReceteleri.Kullanimda;
					flag4 = (!kullanimda.HasValue);
				}
				else
				{
					flag4 = true;
				}
				bool flag5 = flag4;
				if (flag5)
				{
					FormMesaj.ShowBox("Kullanımda olmayan Reçeteler Yazdırılamaz!", "Dikkat!", 999, FormMesaj.MesajTuru.Hata);
					return;
				}
				kullanimda = uretimReceteleri.Arsivlendi;
				bool flag6 = kullanimda.GetValueOrDefault() == true & kullanimda != null;
				if (flag6)
				{
					FormMesaj.ShowBox("Arşivlenen Reçeteler Yazdırılamaz!", "Dikkat!", 999, FormMesaj.MesajTuru.Hata);
					return;
				}
			}
			FormYazdirDizayn formYazdirDizayn = new FormYazdirDizayn();
			// Module 3 is passed here where the normal print passes 9. The checks above match
			// those of the normal print.
			formYazdirDizayn.Gelenmodul = 3;
			formYazdirDizayn.GelenTur = 3;
			formYazdirDizayn.GelenYazdırilacakBelgeFisId = num;
			formYazdirDizayn.hizliyazdir = true;
			formYazdirDizayn.MdiParent = this.frmana;
			formYazdirDizayn.Show();
		}

		private void gridViewliste_MouseUp(object sender, MouseEventArgs e)
		{
			GridView gridView = (GridView)sender;
			// Hit info is computed from the mouse-up point, but only a right click changes the
			// menu's visibility.
			GridHitInfo gridHitInfo = gridView.CalcHitInfo(e.Location);
			bool flag = e.Button == MouseButtons.Right;
			if (flag)
			{
				bool inRowCell = gridHitInfo.InRowCell;
				if (inRowCell)
				{
					// Right-clicking outside a data cell hides the menu, so row actions are
					// offered only over a row.
					this.contextMenuStrip1.Visible = true;
				}
				else
				{
					this.contextMenuStrip1.Visible = false;
				}
			}
		}

		private void hareketlerToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void topluReçeteFiyatıGüncellemeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool? adminYetki = FormMenu.AktifKullanici.AdminYetki;
			// AdminYetki must have a value here; Value on a null throws before any recipe is
			// looked up.
			bool value = adminYetki.Value;
			if (value)
			{
				// Slots follow row handles 0..DataRowCount-1, so only the rows the current filter
				// leaves in the grid are considered. A slot stays 0 if its row has no ReceteId,
				// the lookup throws, or the recipe is not selected.
				this.OtomatikAyarlanacaklar = new int[this.gridViewliste.DataRowCount];
				for (int i = 0; i < this.gridViewliste.DataRowCount; i++)
				{
					// A null cell is skipped here. A non-numeric value or a database error is
					// caught below, and in either case the slot keeps its initial 0.
					bool flag = this.gridViewliste.GetRowCellValue(i, "ReceteId") != null;
					if (flag)
					{
						int num = 0;
						try
						{
							num = Convert.ToInt32(this.gridViewliste.GetRowCellValue(i, "ReceteId").ToString());
							// A new context is created for each row, so n rows in the filtered
							// grid mean n separate lookups.
							OtomasyonSistemleriEntities otomasyonSistemleriEntities = new OtomasyonSistemleriEntities();
							bool flag2 = num > 0;
							if (flag2)
							{
								UretimReceteleri uretimReceteleri = (from p in otomasyonSistemleriEntities.UretimReceteleri
								where p.ReceteId == num
								select p).SingleOrDefault<SeltaNo.UretimReceteleri>();
								bool flag3 = uretimReceteleri != null;
								if (flag3)
								{
									adminYetki = uretimReceteleri.Kullanimda;
									// A recipe is picked only when Kullanimda and Arsivlendi are
									// both explicitly false. A null in either flag counts as not
									// eligible.
									bool flag4 = adminYetki.GetValueOrDefault() == false & adminYetki != null;
									bool flag5;
									if (flag4)
									{
										adminYetki = uretimReceteleri.Arsivlendi;
										bool flag6 = false;
										flag5 = (adminYetki.GetValueOrDefault() == flag6 & adminYetki != null);
									}
									else
									{
										flag5 = false;
									}
									// Example: rows with ids 5 (not in use, not archived), 8 (in
									// use) and 11 (Arsivlendi null) give the array [5, 0, 0], and
									// only recipe 5 is recalculated.
									bool flag7 = flag5;
									if (flag7)
									{
										this.OtomatikAyarlanacaklar[i] = num;
									}
									else
									{
										this.OtomatikAyarlanacaklar[i] = 0;
									}
								}
								else
								{
									this.OtomatikAyarlanacaklar[i] = 0;
								}
							}
						}
						catch
						{
						}
					}
				}
				// The scan finishes before any dialog opens. Everything runs on the UI thread, so
				// the menu click returns only after every dialog has closed.
				this.OtoHesapla();
			}
			else
			{
				// Only an explicit false AdminYetki reaches this message.
				string text = FormMesaj.ShowBox("Hata Oluştu Yetkileriniz Yetersiz!.", "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
			}
		}

		private void backgroundWorkerOto_DoWork(object sender, DoWorkEventArgs e)
		{
		}

		/// <summary>
		/// Recalculation only runs in advanced recipe mode; in either mode the completion message
		/// is shown afterwards.
		/// </summary>
		private void OtoHesapla()
		{
			bool receteGelismisAktif = FormMenu.ReceteGelismisAktif;
			if (receteGelismisAktif)
			{
				// Each recipe is recalculated by opening FormUretimRecetesiKg modally, one after
				// another on the UI thread. Each dialog must close before the next one starts. An
				// exception in one dialog is swallowed and the loop goes on.
				int[] ayarlanacakReceteler = this.OtomatikAyarlanacaklar;
				for (int i = 0; i < ayarlanacakReceteler.Length; i++)
				{
					int value = ayarlanacakReceteler[i];
					if (value == 0)
					{
						continue;
					}
					try
					{
						FormUretimRecetesiKg formUretimRecetesiKg = new FormUretimRecetesiKg();
						formUretimRecetesiKg.gelenid = value;
						formUretimRecetesiKg.gelenOtoGuncelleme = true;
						// No MdiParent is set, because WinForms does not allow an MDI child form
						// to be shown with ShowDialog.
						formUretimRecetesiKg.ShowDialog();
					}
					catch
					{
					}
				}
			}
			// The message appears even when no slot was selected or every dialog threw.
			FormMesaj.ShowBox("Reçete Fiyatları Güncellendi. (Gider Kalemlerini Kontrol Ediniz.)", "Fiyatlar Güncellendi.", 1, FormMesaj.MesajTuru.Ok);
		}

		private void OtoHesaplaReceteBaglilari()
		{
			bool receteGelismisAktif = FormMenu.ReceteGelismisAktif;
			if (receteGelismisAktif)
			{
				// This reads whatever the last bulk handler stored in OtomatikAyarlanacaklar. Here
				// that is the scan that also required ReceteTuru 2.
				int[] ayarlanacakReceteler = this.OtomatikAyarlanacaklar;
				for (int i = 0; i < ayarlanacakReceteler.Length; i++)
				{
					int value = ayarlanacakReceteler[i];
					if (value == 0)
					{
						continue;
					}
					try
					{
						FormUretimRecetesiKg formUretimRecetesiKg = new FormUretimRecetesiKg();
						formUretimRecetesiKg.gelenid = value;
						formUretimRecetesiKg.gelenOtoGuncelleme = false;
						// This differs from OtoHesapla only in the flags: gelenOtoGuncelleme is
						// off and gelenOtoRecetedenGuncelleme is on.
						formUretimRecetesiKg.gelenOtoRecetedenGuncelleme = true;
						formUretimRecetesiKg.ShowDialog();
					}
					catch
					{
					}
				}
			}
			FormMesaj.ShowBox("Reçete Fiyatları Güncellendi. (Gider Kalemlerini Kontrol Ediniz.)", "Fiyatlar Güncellendi.", 1, FormMesaj.MesajTuru.Ok);
		}

		private void backgroundWorkerOto_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		/// <summary>
		/// This removes only the database layout row for this form, grid and user, then closes the
		/// form.
		/// </summary>
		private void rehberDüzeniSıfırlaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (OtomasyonSistemleriEntities otomasyonSistemleriEntities = new OtomasyonSistemleriEntities())
			{
				try
				{
					KullaniciRehberGorunum kullaniciRehberGorunum = (from kayit in otomasyonSistemleriEntities.KullaniciRehberGorunum
					where (kayit.FormName == this.Name) && (kayit.GridName == this.gridControlListe.Name) && (kayit.KullaniciId == FormMenu.AktifKullanici.ID)
					select kayit).FirstOrDefault<SeltaNo.KullaniciRehberGorunum>();
					bool flag = kullaniciRehberGorunum != null;
					if (flag)
					{
						otomasyonSistemleriEntities.KullaniciRehberGorunum.Remove(kullaniciRehberGorunum);
					}
					// SaveChanges also runs when no row was found. With nothing pending it writes
					// nothing, and the reset still reports success.
					otomasyonSistemleriEntities.SaveChanges();
					// Without this flag, FormClosing would save the current layout again and
					// recreate the row that was just removed.
					this.GridLayoutKaydedilmeyecek = true;
					FormMesaj.ShowBox("Rehber Sıfırlandı.Yeniden Başlatın.", "Rehber Sıfırlandı.", 99, FormMesaj.MesajTuru.Ok);
					base.Close();
				}
				catch (Exception ex)
				{
					// If the delete fails, the flag stays false and the form stays open, so a
					// later close saves the layout again.
					FormMesaj.ShowBox(ex.ToString(), "Hata oluştu ", 99, FormMesaj.MesajTuru.Hata);
				}
			}
		}

		private void kullanımaAlToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool flag = this.gridViewliste.FocusedRowHandle > -1;
			if (flag)
			{
				try
				{
					int num = Convert.ToInt32(this.gridViewliste.GetRowCellValue(this.gridViewliste.FocusedRowHandle, "ReceteId").ToString());
					try
					{
						OtomasyonSistemleriEntities otomasyonSistemleriEntities = new OtomasyonSistemleriEntities();
						bool flag2 = num > 0;
						if (flag2)
						{
							bool? adminYetki = FormMenu.AktifKullanici.AdminYetki;
							// A null AdminYetki throws here and the inner catch shows the error,
							// while false leads to the rights message.
							bool flag4 = adminYetki.Value;
							if (flag4)
							{
								// If no recipe has this id, SingleOrDefault returns null and
								// reading EskiReceteId throws into the inner catch.
								UretimReceteleri uretimReceteleri = otomasyonSistemleriEntities.UretimReceteleri.Where((UretimReceteleri p) => p.ReceteId == num).SingleOrDefault<UretimReceteleri>();
								int? eskiReceteId = uretimReceteleri.EskiReceteId;
								bool flag5 = eskiReceteId != null;
								if (flag5)
								{
									int? eskiReceteId2 = uretimReceteleri.EskiReceteId;
									int num2 = 0;
									// Only a positive EskiReceteId triggers the question. A null
									// or zero id goes straight to putting this recipe in use.
									bool flag6 = (eskiReceteId2.GetValueOrDefault() > num2 & eskiReceteId2 != null) ? true : false;
									if (flag6)
									{
										// "1" is the first button (Evet). The old recipe is
										// retired and saved in its own SaveChanges before the new
										// one is marked in use. If the second save fails, the old
										// recipe stays retired while the new one is not in use.
										string text = FormMesaj.ShowBox("Eski Recete Kullanımdan Çıkartılıp Pasif Edilsin mi?", "Dikkat!", 99999, Color.Black, "Evet", "Hayır", FormMesaj.MesajTuru.Soru);
										bool flag7 = text == "1";
										if (flag7)
										{
											// If EskiReceteId names no existing row, setting
											// Kullanimda below throws, and the selected recipe is
											// not put in use.
											UretimReceteleri uretimReceteleri2 = (from p in otomasyonSistemleriEntities.UretimReceteleri
											where p.ReceteId == uretimReceteleri.EskiReceteId
											select p).SingleOrDefault<SeltaNo.UretimReceteleri>();
											uretimReceteleri2.Kullanimda = new bool?(false);
											uretimReceteleri2.Aktif = new bool?(false);
											otomasyonSistemleriEntities.SaveChanges();
											this.listele();
										}
									}
								}
								// Example: recipe 20 with EskiReceteId 12 and the answer Evet
								// saves 12 as not in use and inactive, then saves 20 as in use.
								// With Hayır only recipe 20 changes.
								uretimReceteleri.Kullanimda = new bool?(true);
								otomasyonSistemleriEntities.SaveChanges();
								this.listele();
							}
							else
							{
								FormMesaj.ShowBox("Hata Oluştu Yetkileriniz Yetersiz!.", "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
							}
						}
					}
					catch (Exception ex)
					{
						string text = FormMesaj.ShowBox(string.Concat(new object[]
						{
							"Hata Oluştu :",
							ex.ToString(),
							"\n",
							ex.InnerException,
							"\n",
							ex.StackTrace
						}), "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
					}
				}
				catch (Exception ex2)
				{
					string text = FormMesaj.ShowBox(string.Concat(new object[]
					{
						"Hata Oluştu :",
						ex2.ToString(),
						"\n",
						ex2.InnerException,
						"\n",
						ex2.StackTrace
					}), "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
				}
			}
		}

		private void kullanımdanÇıkarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool flag = this.gridViewliste.FocusedRowHandle > -1;
			if (flag)
			{
				try
				{
					int num = Convert.ToInt32(this.gridViewliste.GetRowCellValue(this.gridViewliste.FocusedRowHandle, "ReceteId").ToString());
					try
					{
						OtomasyonSistemleriEntities otomasyonSistemleriEntities = new OtomasyonSistemleriEntities();
						bool flag2 = num > 0;
						if (flag2)
						{
							bool? adminYetki = FormMenu.AktifKullanici.AdminYetki;
							// Admin rights are checked only after a positive id has been read. A
							// null AdminYetki throws into the inner catch.
							bool flag3 = adminYetki.Value;
							if (flag3)
							{
								UretimReceteleri uretimReceteleri = otomasyonSistemleriEntities.UretimReceteleri.Where((UretimReceteleri p) => p.ReceteId == num).SingleOrDefault<UretimReceteleri>();
								// Admin only and unconditional. Taking a recipe out of use makes
								// it eligible for the bulk price updates again, provided it is not
								// archived.
								uretimReceteleri.Kullanimda = new bool?(false);
								otomasyonSistemleriEntities.SaveChanges();
								this.listele();
							}
							else
							{
								FormMesaj.ShowBox("Hata Oluştu Yetkileriniz Yetersiz!.", "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
							}
						}
					}
					catch (Exception ex)
					{
						string text = FormMesaj.ShowBox(string.Concat(new object[]
						{
							"Hata Oluştu :",
							ex.ToString(),
							"\n",
							ex.InnerException,
							"\n",
							ex.StackTrace
						}), "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
					}
				}
				catch (Exception ex2)
				{
					string text = FormMesaj.ShowBox(string.Concat(new object[]
					{
						"Hata Oluştu :",
						ex2.ToString(),
						"\n",
						ex2.InnerException,
						"\n",
						ex2.StackTrace
					}), "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
				}
			}
		}

		private void fiyatListesiYazdırToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormYazdirDizayn formYazdirDizayn = new FormYazdirDizayn();
			formYazdirDizayn.Gelenmodul = 9;
			// This print is made without any row or flag check, with GelenTur 2 where the
			// single-recipe print passes 3.
			formYazdirDizayn.GelenTur = 2;
			// The document id is always 1, whatever row is focused.
			formYazdirDizayn.GelenYazdırilacakBelgeFisId = 1;
			formYazdirDizayn.hizliyazdir = false;
			formYazdirDizayn.MdiParent = this.frmana;
			formYazdirDizayn.Show();
		}

		private void topluReçeteFiyatıGüncelleReçeteFiyatıBağlantısıOlanlarıToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool? adminYetki = FormMenu.AktifKullanici.AdminYetki;
			bool value = adminYetki.Value;
			if (value)
			{
				// A new array replaces the one from any earlier bulk run, so
				// OtoHesaplaReceteBaglilari sees only this scan.
				this.OtomatikAyarlanacaklar = new int[this.gridViewliste.DataRowCount];
				for (int i = 0; i < this.gridViewliste.DataRowCount; i++)
				{
					bool flag = this.gridViewliste.GetRowCellValue(i, "ReceteId") != null;
					if (flag)
					{
						int num = 0;
						try
						{
							num = Convert.ToInt32(this.gridViewliste.GetRowCellValue(i, "ReceteId").ToString());
							OtomasyonSistemleriEntities otomasyonSistemleriEntities = new OtomasyonSistemleriEntities();
							bool flag2 = num > 0;
							if (flag2)
							{
								UretimReceteleri uretimReceteleri = (from p in otomasyonSistemleriEntities.UretimReceteleri
								where p.ReceteId == num
								select p).SingleOrDefault<SeltaNo.UretimReceteleri>();
								bool flag3 = uretimReceteleri != null;
								if (flag3)
								{
									adminYetki = uretimReceteleri.Kullanimda;
									bool flag4 = adminYetki.GetValueOrDefault() == false & adminYetki != null;
									bool flag5;
									if (flag4)
									{
										adminYetki = uretimReceteleri.Arsivlendi;
										bool flag6 = false;
										flag5 = (adminYetki.GetValueOrDefault() == flag6 & adminYetki != null);
									}
									else
									{
										flag5 = false;
									}
									bool flag7 = flag5;
									// An eligible recipe whose ReceteTuru is not 2, like an
									// ineligible one, leaves the slot at its default 0.
									if (flag7)
									{
										int? receteTuru = uretimReceteleri.ReceteTuru;
										int num2 = 2;
										// Beyond the rules of the plain bulk update, only recipes
										// with ReceteTuru 2 are picked. Recipes moved to
										// production get ReceteTuru 1, so they drop out here.
										bool flag8 = receteTuru.GetValueOrDefault() == num2 & receteTuru != null;
										// Example: ids 5 (eligible, type 2) and 9 (eligible, type
										// 1, as the move to production writes) give [5, 0], so
										// recipe 9 is skipped.
										if (flag8)
										{
											this.OtomatikAyarlanacaklar[i] = num;
										}
									}
								}
								else
								{
									this.OtomatikAyarlanacaklar[i] = 0;
								}
							}
						}
						catch
						{
						}
					}
				}
				this.OtoHesaplaReceteBaglilari();
			}
			else
			{
				string text = FormMesaj.ShowBox("Hata Oluştu Yetkileriniz Yetersiz!.", "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
			}
		}

		private void üretimReçetesineAktarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool flag = this.gridViewliste.FocusedRowHandle > -1;
			if (flag)
			{
				try
				{
					int value = Convert.ToInt32(this.gridViewliste.GetRowCellValue(this.gridViewliste.FocusedRowHandle, "ReceteId").ToString());
					bool receteGelismisAktif = FormMenu.ReceteGelismisAktif;
					// No in-use, archive or admin check comes before the copy opens. Only a failed
					// id read stops it, silently.
					if (receteGelismisAktif)
					{
						FormUretimRecetesiKg formUretimRecetesiKg = new FormUretimRecetesiKg();
						formUretimRecetesiKg.gelenid = value;
						formUretimRecetesiKg.MdiParent = this.frmana;
						formUretimRecetesiKg.gelenEskiReceteId = 0;
						formUretimRecetesiKg.gelenkopya = true;
						// Opens a copy with gelenTur 1, the ReceteTuru value that "move to
						// production" writes. The source recipe is left unchanged.
						formUretimRecetesiKg.gelenTur = 1;
						formUretimRecetesiKg.Show();
					}
					else
					{
						FormUretimRecetesiYeni formUretimRecetesiYeni = new FormUretimRecetesiYeni();
						formUretimRecetesiYeni.gelenid = value;
						formUretimRecetesiYeni.MdiParent = this.frmana;
						formUretimRecetesiYeni.gelenkopya = true;
						formUretimRecetesiYeni.Show();
					}
				}
				catch
				{
				}
			}
		}

		private void üretimReçetesineTaşıToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool flag = this.gridViewliste.FocusedRowHandle > -1;
			if (flag)
			{
				try
				{
					int num = Convert.ToInt32(this.gridViewliste.GetRowCellValue(this.gridViewliste.FocusedRowHandle, "ReceteId").ToString());
					try
					{
						OtomasyonSistemleriEntities otomasyonSistemleriEntities = new OtomasyonSistemleriEntities();
						bool flag2 = num > 0;
						if (flag2)
						{
							bool? adminYetki = FormMenu.AktifKullanici.AdminYetki;
							// A null AdminYetki throws into the inner catch, and false shows the
							// rights message, as in the other admin actions.
							bool flag3 = adminYetki.Value;
							if (flag3)
							{
								UretimReceteleri uretimReceteleri = otomasyonSistemleriEntities.UretimReceteleri.Where((UretimReceteleri p) => p.ReceteId == num).SingleOrDefault<UretimReceteleri>();
								// Moves the recipe in place by changing its type. There is no
								// confirmation and no in-use or archive check.
								uretimReceteleri.ReceteTuru = new int?(1);
								otomasyonSistemleriEntities.SaveChanges();
								this.listele();
							}
							else
							{
								FormMesaj.ShowBox("Hata Oluştu Yetkileriniz Yetersiz!.", "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
							}
						}
					}
					catch (Exception ex)
					{
						string text = FormMesaj.ShowBox(string.Concat(new object[]
						{
							"Hata Oluştu :",
							ex.ToString(),
							"\n",
							ex.InnerException,
							"\n",
							ex.StackTrace
						}), "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
					}
				}
				catch (Exception ex2)
				{
					string text = FormMesaj.ShowBox(string.Concat(new object[]
					{
						"Hata Oluştu :",
						ex2.ToString(),
						"\n",
						ex2.InnerException,
						"\n",
						ex2.StackTrace
					}), "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
				}
			}
		}

		private void inceleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool flag = this.gridViewliste.FocusedRowHandle > -1;
			if (flag)
			{
				try
				{
					// Any data row may be opened for review. A failed id read ends silently in the
					// catch below.
					int value = Convert.ToInt32(this.gridViewliste.GetRowCellValue(this.gridViewliste.FocusedRowHandle, "ReceteId").ToString());
					bool receteGelismisAktif = FormMenu.ReceteGelismisAktif;
					if (receteGelismisAktif)
					{
						FormUretimRecetesiKg formUretimRecetesiKg = new FormUretimRecetesiKg();
						formUretimRecetesiKg.gelenid = value;
						// Review mode skips the in-use and archive checks that edit applies.
						formUretimRecetesiKg.gelenInceleme = true;
						formUretimRecetesiKg.gelenEskiReceteId = 0;
						formUretimRecetesiKg.MdiParent = this.frmana;
						formUretimRecetesiKg.Show();
					}
					else
					{
						// The simple editor also receives gelenInceleme, but no gelenEskiReceteId.
						FormUretimRecetesiYeni formUretimRecetesiYeni = new FormUretimRecetesiYeni();
						formUretimRecetesiYeni.gelenid = value;
						formUretimRecetesiYeni.gelenInceleme = true;
						formUretimRecetesiYeni.MdiParent = this.frmana;
						formUretimRecetesiYeni.Show();
					}
				}
				catch
				{
				}
			}
		}

		private void yeniDeğişiklikTalebiToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void arsivleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool flag = this.gridViewliste.FocusedRowHandle > -1;
			if (flag)
			{
				try
				{
					int num = Convert.ToInt32(this.gridViewliste.GetRowCellValue(this.gridViewliste.FocusedRowHandle, "ReceteId").ToString());
					try
					{
						OtomasyonSistemleriEntities otomasyonSistemleriEntities = new OtomasyonSistemleriEntities();
						bool flag2 = num > 0;
						if (flag2)
						{
							bool? adminYetki = FormMenu.AktifKullanici.AdminYetki;
							// As elsewhere, admin rights are checked only for ids above 0.
							bool flag3 = adminYetki.Value;
							if (flag3)
							{
								UretimReceteleri uretimReceteleri = otomasyonSistemleriEntities.UretimReceteleri.Where((UretimReceteleri p) => p.ReceteId == num).SingleOrDefault<UretimReceteleri>();
								// Admin only. Archiving does not look at the in-use flag. Once
								// archived, a recipe is blocked from edit, delete and print until
								// it is taken out of the archive.
								uretimReceteleri.Arsivlendi = new bool?(true);
								otomasyonSistemleriEntities.SaveChanges();
								this.listele();
							}
							else
							{
								FormMesaj.ShowBox("Hata Oluştu Yetkileriniz Yetersiz!.", "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
							}
						}
					}
					catch (Exception ex)
					{
						string text = FormMesaj.ShowBox(string.Concat(new object[]
						{
							"Hata Oluştu :",
							ex.ToString(),
							"\n",
							ex.InnerException,
							"\n",
							ex.StackTrace
						}), "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
					}
				}
				catch (Exception ex2)
				{
					string text = FormMesaj.ShowBox(string.Concat(new object[]
					{
						"Hata Oluştu :",
						ex2.ToString(),
						"\n",
						ex2.InnerException,
						"\n",
						ex2.StackTrace
					}), "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
				}
			}
		}

		private void arşivdenGeriAlToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool flag = this.gridViewliste.FocusedRowHandle > -1;
			if (flag)
			{
				try
				{
					int num = Convert.ToInt32(this.gridViewliste.GetRowCellValue(this.gridViewliste.FocusedRowHandle, "ReceteId").ToString());
					try
					{
						OtomasyonSistemleriEntities otomasyonSistemleriEntities = new OtomasyonSistemleriEntities();
						bool flag2 = num > 0;
						if (flag2)
						{
							bool? adminYetki = FormMenu.AktifKullanici.AdminYetki;
							bool flag3 = adminYetki.Value;
							if (flag3)
							{
								UretimReceteleri uretimReceteleri = otomasyonSistemleriEntities.UretimReceteleri.Where((UretimReceteleri p) => p.ReceteId == num).SingleOrDefault<UretimReceteleri>();
								// Only Arsivlendi changes, and Kullanimda keeps the value it had,
								// since archiving never touched it. A recipe restored while not in
								// use becomes eligible for the bulk updates again.
								uretimReceteleri.Arsivlendi = new bool?(false);
								otomasyonSistemleriEntities.SaveChanges();
								this.listele();
							}
							else
							{
								FormMesaj.ShowBox("Hata Oluştu Yetkileriniz Yetersiz!.", "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
							}
						}
					}
					catch (Exception ex)
					{
						string text = FormMesaj.ShowBox(string.Concat(new object[]
						{
							"Hata Oluştu :",
							ex.ToString(),
							"\n",
							ex.InnerException,
							"\n",
							ex.StackTrace
						}), "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
					}
				}
				catch (Exception ex2)
				{
					string text = FormMesaj.ShowBox(string.Concat(new object[]
					{
						"Hata Oluştu :",
						ex2.ToString(),
						"\n",
						ex2.InnerException,
						"\n",
						ex2.StackTrace
					}), "Hata Oluştu", 100, Color.Red, FormMesaj.MesajTuru.Hata);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes only the designer-created components; other resources follow the base
			// form's rules.
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup builds the controls, binds each grid column to its field name, fills the
		/// context menu in display order and wires the menu, nav bar, grid, Load and FormClosing
		/// handlers. It also sets the form Name that keys the stored layout row and the registry
		/// path, so renaming the form leaves saved layouts unmatched. The grid is made read-only,
		/// and ımageList1 supplies both the small and large nav bar images.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FormUretimReceteleriFiyat));
			this.ımageList1 = new System.Windows.Forms.ImageList(this.components);
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkBoxAktif = new System.Windows.Forms.CheckBox();
			this.checkBoxPasif = new System.Windows.Forms.CheckBox();
			this.yenileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.gridControlListe = new DevExpress.XtraGrid.GridControl();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.yeniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.yeniDeğişiklikTalebiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inceleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.düzenleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.kopyalaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.silToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.topluReçeteFiyatıGüncellemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.topluReçeteFiyatıGüncelleReçeteFiyatıBağlantısıOlanlarıToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.üretimReçetesineAktarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.üretimReçetesineTaşıToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.kullanımaAlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.kullanımdanÇıkarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.arsivleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.arşivdenGeriAlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.listeyiKaydetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.kaydetPdfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fiyatListesiYazdırToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.listeyiYazdırToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.yazdırToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hızlıYazdırToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.rehberDüzeniSıfırlaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridViewliste = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gridColumnToplamTutar = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnBrmMaliyet = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnBrmMaliyetDovizli = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDovizliToplam = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnGumruk = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnGumrukTutar = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnKomisyon = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnKomisyonTutar = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumndiger = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumndigerOran = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnKarlilikOran = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnKarlilikTutar = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnFobOran = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnFobTutar = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
			this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarItemYeni = new DevExpress.XtraNavBar.NavBarItem();
			this.navBarItemDuzenle = new DevExpress.XtraNavBar.NavBarItem();
			this.navBarItemSil = new DevExpress.XtraNavBar.NavBarItem();
			this.navBarGroupDiger = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarItemExcel = new DevExpress.XtraNavBar.NavBarItem();
			this.navBarItemPdfKaydet = new DevExpress.XtraNavBar.NavBarItem();
			this.navBarItemYazdir = new DevExpress.XtraNavBar.NavBarItem();
			this.navBarItem6 = new DevExpress.XtraNavBar.NavBarItem();
			this.navBarItem1 = new DevExpress.XtraNavBar.NavBarItem();
			this.formAssistant1 = new DevExpress.XtraBars.FormAssistant();
			this.backgroundWorkerOto = new System.ComponentModel.BackgroundWorker();
			this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.splitContainer2).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridControlListe).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridViewliste).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemCheckEdit1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemComboBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.navBarControl1).BeginInit();
			base.SuspendLayout();
			this.ımageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject("ımageList1.ImageStream");
			Tasarim.BosResimler(this.ımageList1, 15);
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
			this.groupBox2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.groupBox2.Controls.Add(this.checkBoxAktif);
			this.groupBox2.Controls.Add(this.checkBoxPasif);
			this.groupBox2.Location = new System.Drawing.Point(3, 443);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(173, 71);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Filtreler";
			this.checkBoxAktif.AutoSize = true;
			this.checkBoxAktif.Checked = true;
			this.checkBoxAktif.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAktif.Location = new System.Drawing.Point(13, 20);
			this.checkBoxAktif.Name = "checkBoxAktif";
			this.checkBoxAktif.Size = new System.Drawing.Size(48, 17);
			this.checkBoxAktif.TabIndex = 10;
			this.checkBoxAktif.Text = "Aktif";
			this.checkBoxAktif.UseVisualStyleBackColor = true;
			this.checkBoxPasif.AutoSize = true;
			this.checkBoxPasif.Location = new System.Drawing.Point(13, 41);
			this.checkBoxPasif.Name = "checkBoxPasif";
			this.checkBoxPasif.Size = new System.Drawing.Size(49, 17);
			this.checkBoxPasif.TabIndex = 10;
			this.checkBoxPasif.Text = "Pasif";
			this.checkBoxPasif.UseVisualStyleBackColor = true;
			this.yenileToolStripMenuItem.Image = global::LanneDex.Properties.Resources.App_clean_icon;
			this.yenileToolStripMenuItem.Name = "yenileToolStripMenuItem";
			this.yenileToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.yenileToolStripMenuItem.Text = "Yenile";
			this.yenileToolStripMenuItem.Click += new System.EventHandler(this.yenileToolStripMenuItem_Click);
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
			this.splitContainer2.Panel2.Controls.Add(this.navBarControl1);
			this.splitContainer2.Panel2.Controls.Add(this.groupBox2);
			this.splitContainer2.Size = new System.Drawing.Size(921, 434);
			this.splitContainer2.SplitterDistance = 739;
			this.splitContainer2.TabIndex = 2;
			this.groupBox1.Controls.Add(this.gridControlListe);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(739, 434);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.gridControlListe.ContextMenuStrip = this.contextMenuStrip1;
			this.gridControlListe.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlListe.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.gridControlListe.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.gridControlListe.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.gridControlListe.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.gridControlListe.EmbeddedNavigator.Buttons.Remove.Visible = false;
			this.gridControlListe.Location = new System.Drawing.Point(3, 17);
			this.gridControlListe.LookAndFeel.SkinName = "Lilian";
			this.gridControlListe.MainView = this.gridViewliste;
			this.gridControlListe.Name = "gridControlListe";
			this.gridControlListe.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
			{
				this.repositoryItemComboBox1,
				this.repositoryItemCheckEdit1
			});
			this.gridControlListe.Size = new System.Drawing.Size(733, 414);
			this.gridControlListe.TabIndex = 0;
			this.gridControlListe.UseEmbeddedNavigator = true;
			this.gridControlListe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.gridViewliste
			});
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.yeniToolStripMenuItem,
				this.yeniDeğişiklikTalebiToolStripMenuItem,
				this.inceleToolStripMenuItem,
				this.düzenleToolStripMenuItem,
				this.kopyalaToolStripMenuItem,
				this.silToolStripMenuItem,
				this.yenileToolStripMenuItem,
				this.topluReçeteFiyatıGüncellemeToolStripMenuItem,
				this.topluReçeteFiyatıGüncelleReçeteFiyatıBağlantısıOlanlarıToolStripMenuItem,
				this.üretimReçetesineAktarToolStripMenuItem,
				this.üretimReçetesineTaşıToolStripMenuItem,
				this.toolStripSeparator4,
				this.kullanımaAlToolStripMenuItem,
				this.kullanımdanÇıkarToolStripMenuItem,
				this.toolStripSeparator2,
				this.arsivleToolStripMenuItem,
				this.arşivdenGeriAlToolStripMenuItem,
				this.toolStripSeparator5,
				this.listeyiKaydetToolStripMenuItem,
				this.kaydetPdfToolStripMenuItem,
				this.fiyatListesiYazdırToolStripMenuItem,
				this.listeyiYazdırToolStripMenuItem,
				this.toolStripSeparator3,
				this.yazdırToolStripMenuItem,
				this.hızlıYazdırToolStripMenuItem,
				this.toolStripSeparator1,
				this.rehberDüzeniSıfırlaToolStripMenuItem
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.ShowImageMargin = false;
			this.contextMenuStrip1.Size = new System.Drawing.Size(365, 518);
			this.yeniToolStripMenuItem.Image = global::LanneDex.Properties.Resources.New_20File;
			this.yeniToolStripMenuItem.Name = "yeniToolStripMenuItem";
			this.yeniToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.yeniToolStripMenuItem.Text = "Yeni";
			this.yeniToolStripMenuItem.Click += new System.EventHandler(this.yeniToolStripMenuItem_Click);
			this.yeniDeğişiklikTalebiToolStripMenuItem.Name = "yeniDeğişiklikTalebiToolStripMenuItem";
			this.yeniDeğişiklikTalebiToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.yeniDeğişiklikTalebiToolStripMenuItem.Text = "Yeni Değişiklik Talebi";
			this.yeniDeğişiklikTalebiToolStripMenuItem.Click += new System.EventHandler(this.yeniDeğişiklikTalebiToolStripMenuItem_Click);
			this.inceleToolStripMenuItem.Name = "inceleToolStripMenuItem";
			this.inceleToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.inceleToolStripMenuItem.Text = "İncele";
			this.inceleToolStripMenuItem.Click += new System.EventHandler(this.inceleToolStripMenuItem_Click);
			this.düzenleToolStripMenuItem.Image = global::LanneDex.Properties.Resources.edit;
			this.düzenleToolStripMenuItem.Name = "düzenleToolStripMenuItem";
			this.düzenleToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.düzenleToolStripMenuItem.Text = "Düzenle";
			this.düzenleToolStripMenuItem.Click += new System.EventHandler(this.düzenleToolStripMenuItem_Click);
			this.kopyalaToolStripMenuItem.Image = global::LanneDex.Properties.Resources.Copy__2_;
			this.kopyalaToolStripMenuItem.Name = "kopyalaToolStripMenuItem";
			this.kopyalaToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.kopyalaToolStripMenuItem.Text = "Kopyala";
			this.kopyalaToolStripMenuItem.Click += new System.EventHandler(this.kopyalaToolStripMenuItem_Click);
			this.silToolStripMenuItem.Image = global::LanneDex.Properties.Resources.Action_cancel_icon;
			this.silToolStripMenuItem.Name = "silToolStripMenuItem";
			this.silToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.silToolStripMenuItem.Text = "Sil";
			this.silToolStripMenuItem.Click += new System.EventHandler(this.silToolStripMenuItem_Click);
			this.topluReçeteFiyatıGüncellemeToolStripMenuItem.Name = "topluReçeteFiyatıGüncellemeToolStripMenuItem";
			this.topluReçeteFiyatıGüncellemeToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.topluReçeteFiyatıGüncellemeToolStripMenuItem.Text = "Toplu Reçete Fiyatı Güncelleme";
			this.topluReçeteFiyatıGüncellemeToolStripMenuItem.Click += new System.EventHandler(this.topluReçeteFiyatıGüncellemeToolStripMenuItem_Click);
			this.topluReçeteFiyatıGüncelleReçeteFiyatıBağlantısıOlanlarıToolStripMenuItem.Name = "topluReçeteFiyatıGüncelleReçeteFiyatıBağlantısıOlanlarıToolStripMenuItem";
			this.topluReçeteFiyatıGüncelleReçeteFiyatıBağlantısıOlanlarıToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.topluReçeteFiyatıGüncelleReçeteFiyatıBağlantısıOlanlarıToolStripMenuItem.Text = "Toplu Reçete Fiyatı Güncelle Reçete Fiyatı Bağlantısı Olanları";
			this.topluReçeteFiyatıGüncelleReçeteFiyatıBağlantısıOlanlarıToolStripMenuItem.Click += new System.EventHandler(this.topluReçeteFiyatıGüncelleReçeteFiyatıBağlantısıOlanlarıToolStripMenuItem_Click);
			this.üretimReçetesineAktarToolStripMenuItem.Name = "üretimReçetesineAktarToolStripMenuItem";
			this.üretimReçetesineAktarToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.üretimReçetesineAktarToolStripMenuItem.Text = "Üretim Reçetesine Kopyala";
			this.üretimReçetesineAktarToolStripMenuItem.Click += new System.EventHandler(this.üretimReçetesineAktarToolStripMenuItem_Click);
			this.üretimReçetesineTaşıToolStripMenuItem.Name = "üretimReçetesineTaşıToolStripMenuItem";
			this.üretimReçetesineTaşıToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.üretimReçetesineTaşıToolStripMenuItem.Text = "Üretim Reçetesine Taşı";
			this.üretimReçetesineTaşıToolStripMenuItem.Click += new System.EventHandler(this.üretimReçetesineTaşıToolStripMenuItem_Click);
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(361, 6);
			this.kullanımaAlToolStripMenuItem.Name = "kullanımaAlToolStripMenuItem";
			this.kullanımaAlToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.kullanımaAlToolStripMenuItem.Text = "Kullanıma Al";
			this.kullanımaAlToolStripMenuItem.Click += new System.EventHandler(this.kullanımaAlToolStripMenuItem_Click);
			this.kullanımdanÇıkarToolStripMenuItem.Name = "kullanımdanÇıkarToolStripMenuItem";
			this.kullanımdanÇıkarToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.kullanımdanÇıkarToolStripMenuItem.Text = "Kullanımdan Çıkar";
			this.kullanımdanÇıkarToolStripMenuItem.Click += new System.EventHandler(this.kullanımdanÇıkarToolStripMenuItem_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(361, 6);
			this.arsivleToolStripMenuItem.Name = "arsivleToolStripMenuItem";
			this.arsivleToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.arsivleToolStripMenuItem.Text = "Arşivle";
			this.arsivleToolStripMenuItem.Click += new System.EventHandler(this.arsivleToolStripMenuItem_Click);
			this.arşivdenGeriAlToolStripMenuItem.Name = "arşivdenGeriAlToolStripMenuItem";
			this.arşivdenGeriAlToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.arşivdenGeriAlToolStripMenuItem.Text = "Arşivden Geri Al";
			this.arşivdenGeriAlToolStripMenuItem.Click += new System.EventHandler(this.arşivdenGeriAlToolStripMenuItem_Click);
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(361, 6);
			this.listeyiKaydetToolStripMenuItem.Image = global::LanneDex.Properties.Resources.excelicon;
			this.listeyiKaydetToolStripMenuItem.Name = "listeyiKaydetToolStripMenuItem";
			this.listeyiKaydetToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.listeyiKaydetToolStripMenuItem.Text = "Kaydet Excel";
			this.listeyiKaydetToolStripMenuItem.Click += new System.EventHandler(this.listeyiKaydetToolStripMenuItem_Click);
			this.kaydetPdfToolStripMenuItem.Image = global::LanneDex.Properties.Resources.PDF_icon;
			this.kaydetPdfToolStripMenuItem.Name = "kaydetPdfToolStripMenuItem";
			this.kaydetPdfToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.kaydetPdfToolStripMenuItem.Text = "Kaydet Pdf";
			this.kaydetPdfToolStripMenuItem.Click += new System.EventHandler(this.kaydetPdfToolStripMenuItem_Click);
			this.fiyatListesiYazdırToolStripMenuItem.Name = "fiyatListesiYazdırToolStripMenuItem";
			this.fiyatListesiYazdırToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.fiyatListesiYazdırToolStripMenuItem.Text = "Fiyat Listesi Yazdır";
			this.fiyatListesiYazdırToolStripMenuItem.Click += new System.EventHandler(this.fiyatListesiYazdırToolStripMenuItem_Click);
			this.listeyiYazdırToolStripMenuItem.Image = global::LanneDex.Properties.Resources.Inkjet_Printer_icon;
			this.listeyiYazdırToolStripMenuItem.Name = "listeyiYazdırToolStripMenuItem";
			this.listeyiYazdırToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.listeyiYazdırToolStripMenuItem.Text = "Liste Yazdır";
			this.listeyiYazdırToolStripMenuItem.Click += new System.EventHandler(this.listeyiYazdırToolStripMenuItem_Click);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(361, 6);
			this.yazdırToolStripMenuItem.Image = global::LanneDex.Properties.Resources.Inkjet_Printer_icon;
			this.yazdırToolStripMenuItem.Name = "yazdırToolStripMenuItem";
			this.yazdırToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.yazdırToolStripMenuItem.Text = "Yazdır";
			this.yazdırToolStripMenuItem.Click += new System.EventHandler(this.yazdırToolStripMenuItem_Click);
			this.hızlıYazdırToolStripMenuItem.Image = global::LanneDex.Properties.Resources.Inkjet_Printer_icon;
			this.hızlıYazdırToolStripMenuItem.Name = "hızlıYazdırToolStripMenuItem";
			this.hızlıYazdırToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.hızlıYazdırToolStripMenuItem.Text = "Hızlı Yazdır";
			this.hızlıYazdırToolStripMenuItem.Click += new System.EventHandler(this.hızlıYazdırToolStripMenuItem_Click_1);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(361, 6);
			this.rehberDüzeniSıfırlaToolStripMenuItem.Image = global::LanneDex.Properties.Resources.Copy__2_;
			this.rehberDüzeniSıfırlaToolStripMenuItem.Name = "rehberDüzeniSıfırlaToolStripMenuItem";
			this.rehberDüzeniSıfırlaToolStripMenuItem.Size = new System.Drawing.Size(364, 22);
			this.rehberDüzeniSıfırlaToolStripMenuItem.Text = "Rehber Düzeni Sıfırla";
			this.rehberDüzeniSıfırlaToolStripMenuItem.Click += new System.EventHandler(this.rehberDüzeniSıfırlaToolStripMenuItem_Click);
			this.gridViewliste.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
			{
				this.gridColumn1,
				this.gridColumn11,
				this.gridColumn2,
				this.gridColumn7,
				this.gridColumn6,
				this.gridColumn5,
				this.gridColumn20,
				this.gridColumn3,
				this.gridColumn4,
				this.gridColumn9,
				this.gridColumnToplamTutar,
				this.gridColumnBrmMaliyet,
				this.gridColumnBrmMaliyetDovizli,
				this.gridColumnDovizliToplam,
				this.gridColumn8,
				this.gridColumn10,
				this.gridColumn12,
				this.gridColumn13,
				this.gridColumn14,
				this.gridColumn15,
				this.gridColumn16,
				this.gridColumn17,
				this.gridColumn18,
				this.gridColumn19,
				this.gridColumn21,
				this.gridColumn22,
				this.gridColumn23,
				this.gridColumn24,
				this.gridColumnGumruk,
				this.gridColumnGumrukTutar,
				this.gridColumnKomisyon,
				this.gridColumnKomisyonTutar,
				this.gridColumndiger,
				this.gridColumndigerOran,
				this.gridColumnKarlilikOran,
				this.gridColumnKarlilikTutar,
				this.gridColumnFobOran,
				this.gridColumnFobTutar,
				this.gridColumn25,
				this.gridColumn26
			});
			this.gridViewliste.GridControl = this.gridControlListe;
			this.gridViewliste.Name = "gridViewliste";
			this.gridViewliste.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			this.gridViewliste.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridViewliste.OptionsBehavior.Editable = false;
			this.gridViewliste.OptionsBehavior.ReadOnly = true;
			this.gridViewliste.OptionsView.ColumnAutoWidth = false;
			this.gridViewliste.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gridViewliste.OptionsView.ShowFooter = true;
			this.gridViewliste.OptionsView.ShowGroupPanel = false;
			this.gridViewliste.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridViewliste_RowStyle);
			this.gridViewliste.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewliste_KeyDown);
			this.gridViewliste.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewliste_MouseUp);
			this.gridViewliste.DoubleClick += new System.EventHandler(this.gridViewliste_DoubleClick);
			this.gridColumn1.Caption = "ReceteId";
			this.gridColumn1.FieldName = "ReceteId";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Width = 125;
			this.gridColumn11.Caption = "Oluşturma Tarihi";
			this.gridColumn11.FieldName = "Tarih";
			this.gridColumn11.Name = "gridColumn11";
			this.gridColumn11.Visible = true;
			this.gridColumn11.VisibleIndex = 8;
			this.gridColumn2.Caption = "No";
			this.gridColumn2.FieldName = "No";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 0;
			this.gridColumn7.Caption = "Özel Kodu";
			this.gridColumn7.FieldName = "Ozelkod";
			this.gridColumn7.Name = "gridColumn7";
			this.gridColumn7.Visible = true;
			this.gridColumn7.VisibleIndex = 1;
			this.gridColumn6.Caption = "Malzeme Kodu";
			this.gridColumn6.FieldName = "MKodu";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 2;
			this.gridColumn6.Width = 122;
			this.gridColumn5.Caption = "Malzeme Adı";
			this.gridColumn5.FieldName = "MAdi";
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 3;
			this.gridColumn5.Width = 114;
			this.gridColumn20.Caption = "Açıklama";
			this.gridColumn20.FieldName = "Aciklama";
			this.gridColumn20.Name = "gridColumn20";
			this.gridColumn20.Visible = true;
			this.gridColumn20.VisibleIndex = 5;
			this.gridColumn3.Caption = "Miktar";
			this.gridColumn3.FieldName = "Miktar";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 4;
			this.gridColumn4.Caption = "Birimi";
			this.gridColumn4.FieldName = "Brm";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 6;
			this.gridColumn9.Caption = "Aktif";
			this.gridColumn9.ColumnEdit = this.repositoryItemCheckEdit1;
			this.gridColumn9.FieldName = "Aktif";
			this.gridColumn9.Name = "gridColumn9";
			this.gridColumn9.Visible = true;
			this.gridColumn9.VisibleIndex = 7;
			this.repositoryItemCheckEdit1.AutoHeight = false;
			this.repositoryItemCheckEdit1.Caption = "Check";
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			this.gridColumnToplamTutar.Caption = "Toplam Tutar";
			this.gridColumnToplamTutar.DisplayFormat.FormatString = "N3";
			this.gridColumnToplamTutar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnToplamTutar.FieldName = "ToplamTutar";
			this.gridColumnToplamTutar.Name = "gridColumnToplamTutar";
			this.gridColumnToplamTutar.Visible = true;
			this.gridColumnToplamTutar.VisibleIndex = 9;
			this.gridColumnBrmMaliyet.Caption = "Birim Maliyet";
			this.gridColumnBrmMaliyet.DisplayFormat.FormatString = "N3";
			this.gridColumnBrmMaliyet.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnBrmMaliyet.FieldName = "BrmMaliyet";
			this.gridColumnBrmMaliyet.Name = "gridColumnBrmMaliyet";
			this.gridColumnBrmMaliyet.Visible = true;
			this.gridColumnBrmMaliyet.VisibleIndex = 10;
			this.gridColumnBrmMaliyetDovizli.Caption = "Birim Maliyet Dövizli";
			this.gridColumnBrmMaliyetDovizli.DisplayFormat.FormatString = "N3";
			this.gridColumnBrmMaliyetDovizli.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnBrmMaliyetDovizli.FieldName = "BrmMaliyetDovizli";
			this.gridColumnBrmMaliyetDovizli.Name = "gridColumnBrmMaliyetDovizli";
			this.gridColumnBrmMaliyetDovizli.Visible = true;
			this.gridColumnBrmMaliyetDovizli.VisibleIndex = 11;
			this.gridColumnDovizliToplam.Caption = "Dovizli Toplam";
			this.gridColumnDovizliToplam.DisplayFormat.FormatString = "N2";
			this.gridColumnDovizliToplam.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnDovizliToplam.FieldName = "DovizliToplam";
			this.gridColumnDovizliToplam.Name = "gridColumnDovizliToplam";
			this.gridColumnDovizliToplam.Visible = true;
			this.gridColumnDovizliToplam.VisibleIndex = 12;
			this.gridColumn8.Caption = "Güncelleme Tarihi";
			this.gridColumn8.DisplayFormat.FormatString = "g";
			this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn8.FieldName = "GuncellemeTarihi";
			this.gridColumn8.Name = "gridColumn8";
			this.gridColumn8.Visible = true;
			this.gridColumn8.VisibleIndex = 13;
			this.gridColumn10.Caption = "Ekleyen";
			this.gridColumn10.FieldName = "Ekleyen";
			this.gridColumn10.Name = "gridColumn10";
			this.gridColumn10.Visible = true;
			this.gridColumn10.VisibleIndex = 14;
			this.gridColumn12.Caption = "Ekleyen Adi Soyadi";
			this.gridColumn12.FieldName = "EkleyenAdiSoyadi";
			this.gridColumn12.Name = "gridColumn12";
			this.gridColumn12.Visible = true;
			this.gridColumn12.VisibleIndex = 15;
			this.gridColumn13.Caption = "Ekleme Tarihi";
			this.gridColumn13.FieldName = "EklemeTarihi";
			this.gridColumn13.Name = "gridColumn13";
			this.gridColumn13.Visible = true;
			this.gridColumn13.VisibleIndex = 16;
			this.gridColumn14.Caption = "Degistiren";
			this.gridColumn14.FieldName = "Degistiren";
			this.gridColumn14.Name = "gridColumn14";
			this.gridColumn14.Visible = true;
			this.gridColumn14.VisibleIndex = 17;
			this.gridColumn15.Caption = "Degistiren Adi Soyadi";
			this.gridColumn15.FieldName = "DegistirenAdiSoyadi";
			this.gridColumn15.Name = "gridColumn15";
			this.gridColumn15.Visible = true;
			this.gridColumn15.VisibleIndex = 18;
			this.gridColumn16.Caption = "Degistirme Tarihi";
			this.gridColumn16.FieldName = "DegistirmeTarihi";
			this.gridColumn16.Name = "gridColumn16";
			this.gridColumn16.Visible = true;
			this.gridColumn16.VisibleIndex = 19;
			this.gridColumn17.Caption = "Kullanımda";
			this.gridColumn17.ColumnEdit = this.repositoryItemCheckEdit1;
			this.gridColumn17.FieldName = "Kullanimda";
			this.gridColumn17.Name = "gridColumn17";
			this.gridColumn17.Visible = true;
			this.gridColumn17.VisibleIndex = 20;
			this.gridColumn18.Caption = "Döviz Kuru";
			this.gridColumn18.DisplayFormat.FormatString = "N3";
			this.gridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn18.FieldName = "DovizKuru";
			this.gridColumn18.Name = "gridColumn18";
			this.gridColumn18.Visible = true;
			this.gridColumn18.VisibleIndex = 21;
			this.gridColumn19.Caption = "Döviz Türü";
			this.gridColumn19.FieldName = "DovizTuru";
			this.gridColumn19.Name = "gridColumn19";
			this.gridColumn19.Visible = true;
			this.gridColumn19.VisibleIndex = 22;
			this.gridColumn21.Caption = "Arsivlendi";
			this.gridColumn21.FieldName = "Arsivlendi";
			this.gridColumn21.Name = "gridColumn21";
			this.gridColumn21.Visible = true;
			this.gridColumn21.VisibleIndex = 23;
			this.gridColumn22.Caption = "Özel Kodu 2";
			this.gridColumn22.FieldName = "Ozelkod2";
			this.gridColumn22.Name = "gridColumn22";
			this.gridColumn22.Visible = true;
			this.gridColumn22.VisibleIndex = 24;
			this.gridColumn23.Caption = "Özel Kodu 3";
			this.gridColumn23.FieldName = "Ozelkod3";
			this.gridColumn23.Name = "gridColumn23";
			this.gridColumn23.Visible = true;
			this.gridColumn23.VisibleIndex = 25;
			this.gridColumn24.Caption = "Özel Kodu 4";
			this.gridColumn24.FieldName = "Ozelkod4";
			this.gridColumn24.Name = "gridColumn24";
			this.gridColumn24.Visible = true;
			this.gridColumn24.VisibleIndex = 26;
			this.gridColumnGumruk.Caption = "Gümrük Oran";
			this.gridColumnGumruk.DisplayFormat.FormatString = "N2";
			this.gridColumnGumruk.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnGumruk.FieldName = "GumrukOran";
			this.gridColumnGumruk.Name = "gridColumnGumruk";
			this.gridColumnGumruk.Visible = true;
			this.gridColumnGumruk.VisibleIndex = 27;
			this.gridColumnGumrukTutar.Caption = "Gümrük Tutar";
			this.gridColumnGumrukTutar.DisplayFormat.FormatString = "N2";
			this.gridColumnGumrukTutar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnGumrukTutar.FieldName = "GumrukTutar";
			this.gridColumnGumrukTutar.Name = "gridColumnGumrukTutar";
			this.gridColumnGumrukTutar.Visible = true;
			this.gridColumnGumrukTutar.VisibleIndex = 28;
			this.gridColumnKomisyon.Caption = "Komisyon Oran";
			this.gridColumnKomisyon.DisplayFormat.FormatString = "N2";
			this.gridColumnKomisyon.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnKomisyon.FieldName = "KomisyonOran";
			this.gridColumnKomisyon.Name = "gridColumnKomisyon";
			this.gridColumnKomisyon.Visible = true;
			this.gridColumnKomisyon.VisibleIndex = 29;
			this.gridColumnKomisyonTutar.Caption = "Komisyon Tutar";
			this.gridColumnKomisyonTutar.DisplayFormat.FormatString = "N2";
			this.gridColumnKomisyonTutar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnKomisyonTutar.FieldName = "KomisyonTutar";
			this.gridColumnKomisyonTutar.Name = "gridColumnKomisyonTutar";
			this.gridColumnKomisyonTutar.Visible = true;
			this.gridColumnKomisyonTutar.VisibleIndex = 30;
			this.gridColumndiger.Caption = "Diger1 Oran";
			this.gridColumndiger.DisplayFormat.FormatString = "N2";
			this.gridColumndiger.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumndiger.FieldName = "Diger1Oran";
			this.gridColumndiger.Name = "gridColumndiger";
			this.gridColumndiger.Visible = true;
			this.gridColumndiger.VisibleIndex = 31;
			this.gridColumndigerOran.Caption = "Diger1 Tutar";
			this.gridColumndigerOran.DisplayFormat.FormatString = "N2";
			this.gridColumndigerOran.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumndigerOran.FieldName = "Diger1Tutar";
			this.gridColumndigerOran.Name = "gridColumndigerOran";
			this.gridColumndigerOran.Visible = true;
			this.gridColumndigerOran.VisibleIndex = 32;
			this.gridColumnKarlilikOran.Caption = "Karlılık Oran";
			this.gridColumnKarlilikOran.DisplayFormat.FormatString = "N2";
			this.gridColumnKarlilikOran.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnKarlilikOran.FieldName = "KarlilikOran";
			this.gridColumnKarlilikOran.Name = "gridColumnKarlilikOran";
			this.gridColumnKarlilikOran.Visible = true;
			this.gridColumnKarlilikOran.VisibleIndex = 33;
			this.gridColumnKarlilikTutar.Caption = "Karlılık Tutar";
			this.gridColumnKarlilikTutar.DisplayFormat.FormatString = "N2";
			this.gridColumnKarlilikTutar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnKarlilikTutar.FieldName = "KarlilikTutar";
			this.gridColumnKarlilikTutar.Name = "gridColumnKarlilikTutar";
			this.gridColumnKarlilikTutar.Visible = true;
			this.gridColumnKarlilikTutar.VisibleIndex = 34;
			this.gridColumnFobOran.Caption = "Fob Masraf Oran";
			this.gridColumnFobOran.DisplayFormat.FormatString = "N2";
			this.gridColumnFobOran.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnFobOran.FieldName = "FobMasrafOran";
			this.gridColumnFobOran.Name = "gridColumnFobOran";
			this.gridColumnFobOran.Visible = true;
			this.gridColumnFobOran.VisibleIndex = 35;
			this.gridColumnFobTutar.Caption = "Fob Masraf Tutar";
			this.gridColumnFobTutar.DisplayFormat.FormatString = "N2";
			this.gridColumnFobTutar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnFobTutar.FieldName = "FobMasrafTutar";
			this.gridColumnFobTutar.Name = "gridColumnFobTutar";
			this.gridColumnFobTutar.Visible = true;
			this.gridColumnFobTutar.VisibleIndex = 36;
			this.repositoryItemComboBox1.AutoHeight = false;
			this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			this.navBarControl1.ActiveGroup = this.navBarGroup1;
			this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[]
			{
				this.navBarGroup1,
				this.navBarGroupDiger
			});
			this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[]
			{
				this.navBarItemYazdir,
				this.navBarItemYeni,
				this.navBarItemExcel,
				this.navBarItemDuzenle,
				this.navBarItemPdfKaydet,
				this.navBarItem6,
				this.navBarItemSil,
				this.navBarItem1
			});
			this.navBarControl1.LargeImages = this.ımageList1;
			this.navBarControl1.Location = new System.Drawing.Point(0, 0);
			this.navBarControl1.LookAndFeel.SkinName = "Office 2010 Blue";
			this.navBarControl1.Name = "navBarControl1";
			this.navBarControl1.OptionsNavPane.ExpandedWidth = 178;
			this.navBarControl1.Size = new System.Drawing.Size(178, 434);
			this.navBarControl1.SmallImages = this.ımageList1;
			this.navBarControl1.StoreDefaultPaintStyleName = true;
			this.navBarControl1.TabIndex = 0;
			this.navBarControl1.Text = "navBarControl1";
			this.navBarGroup1.Caption = "İşlemler";
			this.navBarGroup1.DragDropFlags = (DevExpress.XtraNavBar.NavBarDragDrop.None | DevExpress.XtraNavBar.NavBarDragDrop.AllowDrag | DevExpress.XtraNavBar.NavBarDragDrop.AllowDrop | DevExpress.XtraNavBar.NavBarDragDrop.AllowOuterDrop);
			this.navBarGroup1.Expanded = true;
			this.navBarGroup1.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[]
			{
				new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemYeni),
				new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemDuzenle),
				new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemSil)
			});
			this.navBarGroup1.Name = "navBarGroup1";
			this.navBarItemYeni.Caption = "Yeni";
			this.navBarItemYeni.Name = "navBarItemYeni";
			this.navBarItemYeni.SmallImage = (System.Drawing.Image)componentResourceManager.GetObject("navBarItemYeni.SmallImage");
			this.navBarItemYeni.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemYeni_LinkClicked);
			this.navBarItemDuzenle.Caption = "Düzenle";
			this.navBarItemDuzenle.Name = "navBarItemDuzenle";
			this.navBarItemDuzenle.SmallImage = (System.Drawing.Image)componentResourceManager.GetObject("navBarItemDuzenle.SmallImage");
			this.navBarItemDuzenle.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemDuzenle_LinkClicked);
			this.navBarItemSil.Caption = "Sil";
			this.navBarItemSil.Name = "navBarItemSil";
			this.navBarItemSil.SmallImage = (System.Drawing.Image)componentResourceManager.GetObject("navBarItemSil.SmallImage");
			this.navBarItemSil.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemSil_LinkClicked);
			this.navBarGroupDiger.Caption = "Diğer";
			this.navBarGroupDiger.Expanded = true;
			this.navBarGroupDiger.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[]
			{
				new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemExcel),
				new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemPdfKaydet),
				new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemYazdir)
			});
			this.navBarGroupDiger.Name = "navBarGroupDiger";
			this.navBarItemExcel.Caption = "Excel Xlsx 2010 Kaydet";
			this.navBarItemExcel.Name = "navBarItemExcel";
			this.navBarItemExcel.SmallImage = (System.Drawing.Image)componentResourceManager.GetObject("navBarItemExcel.SmallImage");
			this.navBarItemExcel.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemExcel_LinkClicked);
			this.navBarItemPdfKaydet.Caption = "Pdf Dosyası Kaydet";
			this.navBarItemPdfKaydet.Name = "navBarItemPdfKaydet";
			this.navBarItemPdfKaydet.SmallImage = (System.Drawing.Image)componentResourceManager.GetObject("navBarItemPdfKaydet.SmallImage");
			this.navBarItemPdfKaydet.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemPdfKaydet_LinkClicked);
			this.navBarItemYazdir.Caption = "Yazdır";
			this.navBarItemYazdir.Name = "navBarItemYazdir";
			this.navBarItemYazdir.SmallImage = (System.Drawing.Image)componentResourceManager.GetObject("navBarItemYazdir.SmallImage");
			this.navBarItemYazdir.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemYazdir_LinkClicked);
			this.navBarItem6.Caption = "Html Dosya Kaydet";
			this.navBarItem6.Name = "navBarItem6";
			this.navBarItem6.SmallImageIndex = 13;
			this.navBarItem1.Caption = "Durumu";
			this.navBarItem1.Name = "navBarItem1";
			this.backgroundWorkerOto.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerOto_DoWork);
			this.backgroundWorkerOto.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerOto_RunWorkerCompleted);
			this.gridColumn25.Caption = "Diger2 Oran";
			this.gridColumn25.DisplayFormat.FormatString = "N2";
			this.gridColumn25.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn25.FieldName = "Diger2Oran";
			this.gridColumn25.Name = "gridColumn25";
			this.gridColumn25.Visible = true;
			this.gridColumn25.VisibleIndex = 37;
			this.gridColumn26.Caption = "Diger2 Tutar";
			this.gridColumn26.DisplayFormat.FormatString = "N2";
			this.gridColumn26.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn26.FieldName = "Diger2Tutar";
			this.gridColumn26.Name = "gridColumn26";
			this.gridColumn26.Visible = true;
			this.gridColumn26.VisibleIndex = 38;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(921, 434);
			base.Controls.Add(this.splitContainer2);
			base.Name = "FormUretimReceteleriFiyat";
			base.Tag = "903";
			this.Text = "Maliyet Reçeteleri Fiyatlama İçindir.";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCariler_FormClosing);
			base.Load += new System.EventHandler(this.FormCariler_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.splitContainer2).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gridControlListe).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gridViewliste).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemCheckEdit1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemComboBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.navBarControl1).EndInit();
			base.ResumeLayout(false);
		}
	}
}

/*
 * Lists incoming sales orders in a master grid with a detail grid of their line items, for a date
 * range that defaults to the start of the current month through tomorrow. On load it reads saved
 * choices from an INI file. Depending on LanneDex.FormMenu.TicariProgramTuru it then sets up one
 * of several external accounting back ends: types 1 and 2 through SellaRix, type 3 through
 * Netsis_Kutuphanesi, type 5 through VegaLibrary. It lists the orders, then restores the saved
 * grid layouts from the registry. A separate pair of methods prepares and writes a sales-order XML
 * file whose name carries a timestamp.
 */
using System;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Layout;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using System.Runtime.InteropServices;
using DevExpress.XtraLayout;
using VegaLibrary;
namespace LanneDex.SatisOtomasyonSistemi
{
    public partial class FormGelenSiparisler : DevExpress.XtraEditors.XtraForm
    {
        bool gorunumsaklanmasin = false;
        public FormGelenSiparisler()
        {
            // The designer-built controls must exist before anything below touches them, so
            // InitializeComponent comes first.
            InitializeComponent();
            // The SellaRix object is created only for program type 1, and FormGelenSiparisler_Load
            // only uses logo in that same case. For any other type, logo stays null.
            if (LanneDex.FormMenu.TicariProgramTuru == 1)
            {
                logo = new SellaRix.lobjectsdll();
            }
        }
        #region Form ve Grid Düzenleme İşlemleri
        /// <summary>
        /// Saves the two grid views' layouts and the form's own settings when save is true, and
        /// restores them otherwise. Both directions use the same option set and the same registry
        /// keys, so what a save writes is exactly what a restore reads back.
        /// </summary>
        private void gridlayoutduzenle(bool save)
        {
            // [29.02.2020] kullanıcı Formid filtre sakla isteyip istemediğini belirleyebilmesi
            if (LanneDex.FormMenu.AktifKullanici.FormFiltreleriSakla == false)
            {
                // The active filters on both views are cleared before the layout step when the
                // user has chosen not to keep form filters. StoreDataSettings is enabled below, so
                // a live filter would otherwise be saved with the layout.
                gridViewSiparisler.ActiveFilter.Clear();
                gridViewKalemler.ActiveFilter.Clear();
            }
            // Reset starts from the library defaults, and then every Store flag is switched on.
            // The stored layout therefore includes columns, appearance, data settings and visual
            // options, not just column positions.
            OptionsLayoutGrid optionsLayoutGrid = new OptionsLayoutGrid();
            optionsLayoutGrid.Reset();
            optionsLayoutGrid.Columns.StoreAllOptions = true;
            optionsLayoutGrid.Columns.StoreAppearance = true;
            optionsLayoutGrid.Columns.StoreLayout = true;
            optionsLayoutGrid.StoreAllOptions = true;
            optionsLayoutGrid.StoreAppearance = true;
            optionsLayoutGrid.StoreDataSettings = true;
            optionsLayoutGrid.StoreVisualOptions = true;
            // The key ends with the form's Name, so each form gets its own registry branch. The
            // detail view appends "Kalem" to the same key, so the two views never overwrite each
            // other's layout.
            string key = @"HKEY_CURRENT_USER\Software\EvroRel\OtomasyonSistemleri\GridReportLayout\" + Name;
            if (save)
            {
                gridViewSiparisler.SaveLayoutToRegistry(key, optionsLayoutGrid);
                gridViewKalemler.SaveLayoutToRegistry(key + "Kalem", optionsLayoutGrid);
                // Form-level settings are kept under the shared EvroRel\OtomasyonSistemleri path,
                // apart from the grid keys. The third argument is passed as true both when saving
                // and when restoring.
                Kutuphanem.Utilty.FormAyarlariniRegeditteSakla("EvroRel\\OtomasyonSistemleri", this, true);
            }
            else
            {
                // RestoreLayoutFromRegistry is given the same key and options that the save branch
                // writes to.
                gridViewSiparisler.RestoreLayoutFromRegistry(key, optionsLayoutGrid);
                gridViewKalemler.RestoreLayoutFromRegistry(key + "Kalem", optionsLayoutGrid);
                Kutuphanem.Utilty.FormAyarlariniRegedittenGetir("EvroRel\\OtomasyonSistemleri", this, true);
            }

        }
        #endregion
        // LOGO
        SellaRix.lobjectsdll logo;

        #region Databse Bağlantı Ayarları
        // LOGO
        SellaRix.LogoXmlWriter Logoxml;
        /// <summary>
        /// Creates a fresh SellaRix.LogoXmlWriter and points it at a file under the application's
        /// XmlOut folder. The name is "Siparis", then year, month and day, an underscore, then
        /// hour, minute and second, then ".xml". This must run before LogoXmlBitir, which uses the
        /// Logoxml field it sets.
        /// </summary>
        private void LogoXmlBasla()
        {
            Logoxml = new SellaRix.LogoXmlWriter();
            // Each month, day, hour, minute and second value is prefixed with "00" and passed to
            // Sagdan with length 2. Assuming Sagdan keeps the last two characters, 3 becomes "03"
            // and 14 stays "14", so every part is two digits wide.
            Logoxml.Dosyayol = System.Windows.Forms.Application.StartupPath + "\\XmlOut\\Siparis" +
              System.DateTime.Now.Year.ToString() +
              Kutuphanem.stringislem.Sagdan("00" + System.DateTime.Now.Month.ToString(), 2) +
             Kutuphanem.stringislem.Sagdan("00" + System.DateTime.Now.Day.ToString(), 2) +
             "_" +
             Kutuphanem.stringislem.Sagdan("00" + System.DateTime.Now.Hour.ToString(), 2) +
             Kutuphanem.stringislem.Sagdan("00" + System.DateTime.Now.Minute.ToString(), 2) +
             Kutuphanem.stringislem.Sagdan("00" + System.DateTime.Now.Second.ToString(), 2) +
             ".xml";
        }
        /// <summary>
        /// Writes the collected sales-order data to the file path set by LogoXmlBasla. It passes
        /// the program-wide IskontoLogoSiraUygulamasi setting along, and it needs LogoXmlBasla to
        /// have assigned Logoxml first.
        /// </summary>
        private void LogoXmlBitir()
        {
            Logoxml.writeXmlSatisSiparisi(LanneDex.FormMenu.IskontoLogoSiraUygulamasi);
        }
        // LOGO

        #endregion
        Kutuphanem.IniFile dosya_in = new Kutuphanem.IniFile();
        /// <summary>
        /// Runs when the form opens. It restores the INI choices, sets up the back end for the
        /// active program type, fills the date range, lists orders, and restores the grid layout.
        /// The listing runs before the layout restore, so the saved layout is applied to grids that
        /// already hold data.
        /// </summary>
        private void FormGelenSiparisler_Load(object sender, EventArgs e)
        {
            // The INI path is set before the reads below, because IniReadValue reads from this
            // path.
            dosya_in.path = LanneDex.FormMenu.inifile_path;
            try
            {
                // Any exception here, such as non-numeric text in SiparisAktarimSiraTuru, is
                // swallowed. The combo then keeps whatever index it already had.
                comboBoxEditKalemSiralama.SelectedIndex = Convert.ToInt32(dosya_in.IniReadValue("SatisOtomasyon", "SiparisAktarimSiraTuru"));
            }
            catch { }
            try
            {
                // Also wrapped in a try block, so a failed read leaves textEditOzelKod unchanged
                // instead of stopping the form from loading.
                textEditOzelKod.Text = dosya_in.IniReadValue("SatisOtomasyon", "OzelKod");
            }
            catch { }
            // LOGO
            Control.CheckForIllegalCrossThreadCalls = false;
            // Types 1 and 2 pass the company and period numbers into SellaRix.mytype_logo's static
            // fields, and type 5 passes them into VegaLibrary.mytype_Vega's. All three types hide
            // the account-unlock items in both the nav bar and the context menu. For any other
            // type, those items keep their designer visibility.
            if (LanneDex.FormMenu.TicariProgramTuru == 1 ||
                LanneDex.FormMenu.TicariProgramTuru == 2)
            {
                SellaRix.mytype_logo.Sirketno = LanneDex.FormMenu.SirketNo;
                SellaRix.mytype_logo.Donemno = LanneDex.FormMenu.BolumNo;
                navBarItemCariKilitAc.Visible = false;
                cariKilidiAçToolStripMenuItem.Visible = false;
            }
            else if (LanneDex.FormMenu.TicariProgramTuru == 5)
            {
                VegaLibrary.mytype_Vega.Sirketno = LanneDex.FormMenu.SirketNo;
                VegaLibrary.mytype_Vega.Donemno = LanneDex.FormMenu.BolumNo;
                navBarItemCariKilitAc.Visible = false;
                cariKilidiAçToolStripMenuItem.Visible = false;
            }
            // LOGO
            #region Baglantı Kurma
            if (LanneDex.FormMenu.TicariProgramTuru == 1 ||
                LanneDex.FormMenu.TicariProgramTuru == 2)
            {
                // LOGO
                if (LanneDex.FormMenu.TicariProgramTuru == 1)
                {
                    // logo is non-null here only because the constructor created it under this
                    // same type 1 check.
                    logo.bolum = 0; // [17.02.2020] Her zaman muhasebe dtabanına bağlanır
                    logo.isyeri = 0; // [17.02.2020] Her zaman merkez işyerinden başlar
                    // A failure to connect is reported in a message box and does not stop the
                    // form. Loading continues to the listing and layout steps whatever the
                    // outcome.
                    try
                    {
                        logo.baglanti_kurma(LanneDex.FormMenu.TicariProgramKullanici,
                        LanneDex.FormMenu.TicariProgramSifre,
                         Convert.ToInt32(LanneDex.FormMenu.SirketNo), false);
                    }
                    catch (Exception ex)
                    {
                        FormMesaj.ShowBox(ex.Message, "Lobject Hatası!", 999, FormMesaj.MesajTuru.Hata);
                    }
                }
            }
            else if (LanneDex.FormMenu.TicariProgramTuru == 3)
            {

                // Type 3 copies the user, password, company and SQL connection details into
                // Netsis_Kutuphanesi.NetOpenIslemleri's static fields, then opens the company.
                try
                {
                    Netsis_Kutuphanesi.NetOpenIslemleri.netsiskulad = LanneDex.FormMenu.TicariProgramKullanici;
                    Netsis_Kutuphanesi.NetOpenIslemleri.netsissifre = LanneDex.FormMenu.TicariProgramSifre;
                    Netsis_Kutuphanesi.NetOpenIslemleri.netsissirket = LanneDex.FormMenu.TicariSqlDatabaseName;
                    Netsis_Kutuphanesi.NetOpenIslemleri.netsissqladi = LanneDex.FormMenu.TicariSqlName;
                    Netsis_Kutuphanesi.NetOpenIslemleri.netsissqlkullanici = LanneDex.FormMenu.TicariSqlUserName;
                    Netsis_Kutuphanesi.NetOpenIslemleri.netsissqlsifre = LanneDex.FormMenu.TicariSqlUserPass;
                    // If no sales-transfer branch is set for the active user, an error is shown
                    // and SirketAc is skipped. The static credentials above are still set in that
                    // case.
                    if (LanneDex.FormMenu.AktifKullanici.NetsisSatisAktarimSubesi == null || LanneDex.FormMenu.AktifKullanici.NetsisSatisAktarimSubesi == "")
                    {
                        FormMesaj.ShowBox("Kullanıcı Satış Aktarım Netsis Şubesi Tanımlanmamış.!", "NetOpenx Hatası!", 999, FormMesaj.MesajTuru.Hata);
                    }
                    else
                    {
                        // A branch value that is not numeric makes Convert.ToInt32 throw. The
                        // catch below reports it like any other NetOpenx error, and SirketAc is
                        // not called.
                        Netsis_Kutuphanesi.NetOpenIslemleri.netsisSube = Convert.ToInt32(LanneDex.FormMenu.AktifKullanici.NetsisSatisAktarimSubesi);
                        Netsis_Kutuphanesi.NetOpenIslemleri.netsisVeritabani = LanneDex.FormMenu.TicariSqlDatabaseName;
                        Netsis_Kutuphanesi.NetOpenIslemleri.SirketAc(true);
                    }
                }
                catch (Exception ex)
                {
                    FormMesaj.ShowBox(ex.Message, "NetOpenx Hatası!", 999, FormMesaj.MesajTuru.Hata);
                }
            }
            #endregion
            #region Gelen Siparişler Listele
            // The range end is one day past today. For example, if today is the 15th, the end is
            // the 16th, so the range reaches beyond today.
            dateEditTarihbas.DateTime = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(DateTime.Today);
            dateEditTarihBit.DateTime = DateTime.Today.AddDays(1);
            // The first argument is an empty string, and the dates come straight from the two
            // editors that were just set, so the first listing matches what the user sees.
            listele("", dateEditTarihbas.DateTime, dateEditTarihBit.DateTime);
            #endregion
            #region Grid Düzenle
            // The saved layout is restored only when the program-wide GridKolonlarınıYenidenAyarla
            // flag is false. When it is true, the grids keep their designer layout.
            if (!LanneDex.FormMenu.GridKolonlarınıYenidenAyarla) gridlayoutduzenle(false);
            #endregion
        }

        /// <summary>
        /// Designer-created controls follow. Those used in this file are the two grid views, the
        /// date editors, the sort combo, the special-code text box, and the account-unlock items.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup3;
        private DevExpress.XtraNavBar.NavBarItem navBarItem1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControlSiparisler;
        /// <summary>
        /// Master grid view for the orders. Its layout is stored under the form's registry key and
        /// its filter is cleared when filters are not kept.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSiparisler;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private DevExpress.XtraGrid.GridControl gridControlKalemler;
        /// <summary>
        /// Detail grid view for the order lines. Its layout goes under the same registry key with
        /// "Kalem" appended.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewKalemler;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnnET;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnKdv;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraNavBar.NavBarItem navBarItemAktar;
        private DevExpress.XtraNavBar.NavBarItem navBarItemSecilerekAktar;
        /// <summary>
        /// Hidden on load for program types 1, 2 and 5, together with
        /// cariKilidiAçToolStripMenuItem.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarItem navBarItemCariKilitAc;
        private DevExpress.XtraNavBar.NavBarItem navBarItemTumunuSec;
        private DevExpress.XtraNavBar.NavBarItem navBarItemYenile;
        private DevExpress.XtraNavBar.NavBarItem navBarItem7;
        private DevExpress.XtraNavBar.NavBarItem navBarItemIptaldenGeriAl;
        private DevExpress.XtraNavBar.NavBarItem navBarItem9;
        private DevExpress.XtraNavBar.NavBarItem navBarItem10;
        private DevExpress.XtraNavBar.NavBarItem navBarItem11;
        private DevExpress.XtraNavBar.NavBarItem navBarItemCariIncele;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnGenel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// End of the listing range, set on load to tomorrow.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEditTarihBit;
        /// <summary>
        /// Start of the listing range, set on load from belirli_tarihin_aybas_tarihi applied to
        /// today.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEditTarihbas;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
        private DevExpress.XtraEditors.CheckEdit checkEditaktarilmayanlarilistele;
        private DevExpress.XtraEditors.CheckEdit checkEditIptalleridelistele;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraNavBar.NavBarItem navBarItemTemizle;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKalemsil;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKalemKodDegistir;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKalemYaz;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKalemExcel;
        private DevExpress.XtraEditors.CheckEdit checkEditOdemeSekliAciklamadaYaz;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem aktarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem topluAktarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yenileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iptalEtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iptaldenGeriAlToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tümünüSeçToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem cariHesapİnceleToolStripMenuItem;
        /// <summary>
        /// Context-menu counterpart of navBarItemCariKilitAc, hidden for the same program types.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem cariKilidiAçToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exceleKaydetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pdfKaydetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yazdırToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem seçimiTemizleToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem görünümüÖndeğereDöndürToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
        /// <summary>
        /// Its selected index is loaded from the SatisOtomasyon section's SiparisAktarimSiraTuru
        /// INI value.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditKalemSiralama;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit dateEditOzelTarih;
        private System.Windows.Forms.CheckBox checkBoxTahsilatlarOzelTarihAktarilsin;
        /// <summary>
        /// Filled on load from the SatisOtomasyon section's OzelKod INI value.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditOzelKod;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraNavBar.NavBarItem navBarItemLogoMuhasebeKodu;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKaydet;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKapat;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textEditLogoMuhasebeKodu18;
        private DevExpress.XtraEditors.TextEdit textEditLogoMuhasebeKodu8;
        private DevExpress.XtraEditors.TextEdit textEditLogoMuhasebeKodu1;
        private System.ComponentModel.IContainer components = null;
    }
}

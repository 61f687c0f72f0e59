/*
 * Shows every ST_TABLO_KULLANICI record in an editable DevExpress grid and writes the edited
 * values back through Entity Framework. Load reads all records into a list, sizes the columns and
 * can restore a saved grid layout from the registry. The save button opens a second context,
 * matches each grid row to a stored record by ID or creates a new one, and copies each cell into
 * it. It saves after every row and then closes the form. Closing always writes the layout back
 * under the same registry key, so layout persistence spans the form's lifetime.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using SeltaNo;
using System;
using System.Data;
using System.Data.Entity.Core.EntityClient;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.SatisOtomasyonSistemi
{
    public partial class FormSatisTemsilcisiKayitlari : XtraForm
    {
        #region Tanimlamalar
        /// <summary>
        /// Created by InitializeComponent like every control field below; none of them is usable
        /// before the constructor has run it.
        /// </summary>
        DevExpress.XtraBars.FormAssistant formAssistant1;
        /// <summary>
        /// Hosts gridViewliste as its main view and is anchored on all four sides, so it grows with
        /// the form while the save button stays pinned bottom-right.
        /// </summary>
        DevExpress.XtraGrid.GridControl gridControlPlasiyer;
        /// <summary>
        /// The only view of the grid. InitializeComponent turns off automatic column width and the
        /// group panel, so its 134 columns keep their own widths and scroll horizontally. The save
        /// loop reads every cell through this view, so a column's FieldName must match the entity
        /// property it feeds.
        /// </summary>
        DevExpress.XtraGrid.Views.Grid.GridView gridViewliste;
        /// <summary>
        /// Bound to ID but never given Visible = true, and editing is off. GetRowCellValue still
        /// returns its value because it reads the bound field, not the displayed cell, and the save
        /// loop relies on that to find existing records.
        /// </summary>
        DevExpress.XtraGrid.Columns.GridColumn colID;
        /// <summary>
        /// Pinned to the left with KULLAD and AD so these stay on screen while scrolling. The save
        /// loop reads KODU and KULLAD without a try block, so a null in either column stops the
        /// save.
        /// </summary>
        DevExpress.XtraGrid.Columns.GridColumn colKODU;
        DevExpress.XtraGrid.Columns.GridColumn colKULLAD;
        DevExpress.XtraGrid.Columns.GridColumn colAD;
        DevExpress.XtraGrid.Columns.GridColumn colSIFRE;
        DevExpress.XtraGrid.Columns.GridColumn colRUTBASLAMA;
        DevExpress.XtraGrid.Columns.GridColumn colSIPFISSERI;
        DevExpress.XtraGrid.Columns.GridColumn colYENIDENOLUSTUR;
        DevExpress.XtraGrid.Columns.GridColumn colSIPFISNO;
        DevExpress.XtraGrid.Columns.GridColumn colSPFISNOUZUN;
        DevExpress.XtraGrid.Columns.GridColumn colSUBELER;
        DevExpress.XtraGrid.Columns.GridColumn colMAILSERVER;
        DevExpress.XtraGrid.Columns.GridColumn colMAILADRES;
        DevExpress.XtraGrid.Columns.GridColumn colMAILKULAD;
        DevExpress.XtraGrid.Columns.GridColumn colMAILPASS;
        DevExpress.XtraGrid.Columns.GridColumn colMAILPORT;
        DevExpress.XtraGrid.Columns.GridColumn colMAILSSL;
        DevExpress.XtraGrid.Columns.GridColumn colYETKICARI;
        DevExpress.XtraGrid.Columns.GridColumn colYETKIISKONTO;
        DevExpress.XtraGrid.Columns.GridColumn colURUNSORGU;
        DevExpress.XtraGrid.Columns.GridColumn colCARISORGU;
        DevExpress.XtraGrid.Columns.GridColumn colCARIRUTTANAKTAR;
        DevExpress.XtraGrid.Columns.GridColumn colSAGLAMDEPOLAR;
        DevExpress.XtraGrid.Columns.GridColumn colLOGOSIRKET;
        DevExpress.XtraGrid.Columns.GridColumn colLOGODONEM;
        DevExpress.XtraGrid.Columns.GridColumn colNETSISDATABASE;
        DevExpress.XtraGrid.Columns.GridColumn colNETSISSUBE;
        DevExpress.XtraGrid.Columns.GridColumn colTAHSFISSERI;
        DevExpress.XtraGrid.Columns.GridColumn colTAHSFISNO;
        DevExpress.XtraGrid.Columns.GridColumn colTAHSFISUZUN;
        DevExpress.XtraGrid.Columns.GridColumn colSIPARISSATIRSAYISI;
        DevExpress.XtraGrid.Columns.GridColumn colTICARIPRGTURU;
        DevExpress.XtraGrid.Columns.GridColumn colISK1YETKI;
        DevExpress.XtraGrid.Columns.GridColumn colISK2YETKI;
        DevExpress.XtraGrid.Columns.GridColumn colISK3YETKI;
        DevExpress.XtraGrid.Columns.GridColumn colISK4YETKI;
        DevExpress.XtraGrid.Columns.GridColumn colISK5YETKI;
        DevExpress.XtraGrid.Columns.GridColumn colISK6YETKI;
        DevExpress.XtraGrid.Columns.GridColumn colFIYATDAHIL;
        DevExpress.XtraGrid.Columns.GridColumn colSIPARISBRMYETKI1;
        DevExpress.XtraGrid.Columns.GridColumn colSIPARISBRMYETKI2;
        DevExpress.XtraGrid.Columns.GridColumn colSIPARISBRMYETKI3;
        DevExpress.XtraGrid.Columns.GridColumn colSIPARISKULLANIKDVDAHIL;
        DevExpress.XtraGrid.Columns.GridColumn colSIPARISVADEDEGISINCEKOSULLARIUYGULA;
        DevExpress.XtraGrid.Columns.GridColumn colSIPARISETKINOLMAYANISKGIZLE;
        DevExpress.XtraGrid.Columns.GridColumn colFONTFAMILY;
        DevExpress.XtraGrid.Columns.GridColumn colFONTSIZE;
        DevExpress.XtraGrid.Columns.GridColumn colFONTSTYLE;
        DevExpress.XtraGrid.Columns.GridColumn colAKTARIMDEPO;
        DevExpress.XtraGrid.Columns.GridColumn colSTOKGOREBILIR;
        DevExpress.XtraGrid.Columns.GridColumn colLOGOBIRIMSETITERSOZELKOD;
        DevExpress.XtraGrid.Columns.GridColumn colNAKITKASA;
        DevExpress.XtraGrid.Columns.GridColumn colRISKTURU;
        DevExpress.XtraGrid.Columns.GridColumn colVADEGOREBILIR;
        DevExpress.XtraGrid.Columns.GridColumn colTAHSILATMAKBUZUYAZDIRIYOR;
        DevExpress.XtraGrid.Columns.GridColumn colTAHSILATOTOGONDERMEDK;
        DevExpress.XtraGrid.Columns.GridColumn colSIPARISOTOGONDERMEDK;
        DevExpress.XtraGrid.Columns.GridColumn colSATIRRENKUYARILARI;
        DevExpress.XtraGrid.Columns.GridColumn colESKISIPARISLERAKTARILDIKTANSONRAKALANLARSILINECEK;
        DevExpress.XtraGrid.Columns.GridColumn colCEKSENETGOREBILIR;
        DevExpress.XtraGrid.Columns.GridColumn colEXTREGOREBILIR;
        DevExpress.XtraGrid.Columns.GridColumn colFATURAGOREBILIR;
        DevExpress.XtraGrid.Columns.GridColumn colHIZLIGIRISKULLANIYOR;
        DevExpress.XtraGrid.Columns.GridColumn colZIYARETKULLANIYOR;
        DevExpress.XtraGrid.Columns.GridColumn colREHBERDEHIZLIISK1_KULLANIYOR;
        DevExpress.XtraGrid.Columns.GridColumn colREHBERDEHIZLIISK2_KULLANIYOR;
        DevExpress.XtraGrid.Columns.GridColumn colREHBERDEHIZLIISK3_KULLANIYOR;
        DevExpress.XtraGrid.Columns.GridColumn colREHBERDEHIZLIISK4_KULLANIYOR;
        DevExpress.XtraGrid.Columns.GridColumn colREHBERDEHIZLIISK5_KULLANIYOR;
        DevExpress.XtraGrid.Columns.GridColumn colREHBERDEHIZLIISK6_KULLANIYOR;
        DevExpress.XtraGrid.Columns.GridColumn colCARIBILGIBUTONU;
        DevExpress.XtraGrid.Columns.GridColumn colGIRISTURU;
        DevExpress.XtraGrid.Columns.GridColumn colFATNO;
        DevExpress.XtraGrid.Columns.GridColumn colFATNOUZUN;
        DevExpress.XtraGrid.Columns.GridColumn colKATEGORILEREGORESIPARISALIYOR;
        DevExpress.XtraGrid.Columns.GridColumn colRUTYONETIMINIYAPIYOR;
        DevExpress.XtraGrid.Columns.GridColumn colOZELDEPOSORGUSU;
        DevExpress.XtraGrid.Columns.GridColumn colRUTTANIMLAMAKULLANIYOR;
        DevExpress.XtraGrid.Columns.GridColumn colMALZEMEHAREKETLERINIGOREBILIR;
        DevExpress.XtraGrid.Columns.GridColumn colMAXRAPORARALIGI;
        DevExpress.XtraGrid.Columns.GridColumn colKAPANMAMISHESAPISLEMTARIHIGUNSAYISI;
        DevExpress.XtraGrid.Columns.GridColumn colKAPANMAMISISLEMUYARISIAKTIF;
        DevExpress.XtraGrid.Columns.GridColumn colGUNUGECMISVADEUYARISIAKTIF;
        DevExpress.XtraGrid.Columns.GridColumn colCARIUYARIGORUNTULEMESIAKTIF;
        DevExpress.XtraGrid.Columns.GridColumn colPROJETURU;
        DevExpress.XtraGrid.Columns.GridColumn colDEPOSISTEMIKULLANIYOR;
        DevExpress.XtraGrid.Columns.GridColumn colTERMINALADI;
        DevExpress.XtraGrid.Columns.GridColumn colARACPLAKA;
        DevExpress.XtraGrid.Columns.GridColumn colANAKATEGORIALAN;
        DevExpress.XtraGrid.Columns.GridColumn colALTKATEGORIALAN;
        DevExpress.XtraGrid.Columns.GridColumn colGRUPALAN;
        DevExpress.XtraGrid.Columns.GridColumn colKULLANICIRAPORADMIN;
        DevExpress.XtraGrid.Columns.GridColumn colISKUSTSINIRI;
        DevExpress.XtraGrid.Columns.GridColumn colISKUSTSINIRDAVRANMA;
        DevExpress.XtraGrid.Columns.GridColumn colFATSERI;
        DevExpress.XtraGrid.Columns.GridColumn colMALIYETTURU;
        DevExpress.XtraGrid.Columns.GridColumn colLOGOSIRKETGECENYIL;
        DevExpress.XtraGrid.Columns.GridColumn colLOGODONEMGECENYIL;
        DevExpress.XtraGrid.Columns.GridColumn colDATABASEGECENYIL;
        DevExpress.XtraGrid.Columns.GridColumn colNETSISSUBEGECENYIL;
        DevExpress.XtraGrid.Columns.GridColumn colFIYETDEGISTIRMEYETKISI;
        DevExpress.XtraGrid.Columns.GridColumn colTANIMLIFIYATKDVDAHIL;
        DevExpress.XtraGrid.Columns.GridColumn colSTOKPARAMETRE;
        DevExpress.XtraGrid.Columns.GridColumn colSATISBUTCEKULLANIMI;
        DevExpress.XtraGrid.Columns.GridColumn colSATISBUTCEKARLILIKALTSINIR;
        DevExpress.XtraGrid.Columns.GridColumn colPARCALISENETKASASI;
        DevExpress.XtraGrid.Columns.GridColumn colISK1ONAYA;
        DevExpress.XtraGrid.Columns.GridColumn colISK2ONAYA;
        DevExpress.XtraGrid.Columns.GridColumn colISK3ONAYA;
        DevExpress.XtraGrid.Columns.GridColumn colISK4ONAYA;
        DevExpress.XtraGrid.Columns.GridColumn colISK5ONAYA;
        DevExpress.XtraGrid.Columns.GridColumn colISK6ONAYA;
        DevExpress.XtraGrid.Columns.GridColumn colNETSISKENDIKOSULLARINIKULLANMA;
        DevExpress.XtraGrid.Columns.GridColumn colSEVKIYATCIPERSONEL;
        DevExpress.XtraGrid.Columns.GridColumn colMARKAALAN;
        DevExpress.XtraGrid.Columns.GridColumn colSONONLINEOLMAZAMANI;
        DevExpress.XtraGrid.Columns.GridColumn colSTOKSUZLARASIPARISGIREMESIN;
        DevExpress.XtraGrid.Columns.GridColumn colSIPARISTESEVKADRESIZORUNLU;
        DevExpress.XtraGrid.Columns.GridColumn colCARIUYARIKULLANIMOFLINE;
        DevExpress.XtraGrid.Columns.GridColumn colISLEMTARIHIGECUYARISIDAVRANIM;
        DevExpress.XtraGrid.Columns.GridColumn colVADETARIHIGECUYARISIDAVRANIM;
        DevExpress.XtraGrid.Columns.GridColumn colOTOMASYONSISTEMIDB;
        DevExpress.XtraGrid.Columns.GridColumn colMALIYETTENSATIS;
        DevExpress.XtraGrid.Columns.GridColumn colVEGAFIRMA;
        DevExpress.XtraGrid.Columns.GridColumn colVEGADONEM;
        DevExpress.XtraGrid.Columns.GridColumn colGECENYILVEGAFIRMA;
        DevExpress.XtraGrid.Columns.GridColumn colGECENYILVEGADONEM;
        DevExpress.XtraGrid.Columns.GridColumn colMALIYETGOREBILIR;
        DevExpress.XtraGrid.Columns.GridColumn colFIYATSIFIRSIPARISGIRSIN;
        DevExpress.XtraGrid.Columns.GridColumn colTANIMLISAATSONRABILGIALMAZSAISLEMYAPAMAZ;
        DevExpress.XtraGrid.Columns.GridColumn colTANIMLIBILGIALMASAAT;
        DevExpress.XtraGrid.Columns.GridColumn colRAPORKATEGORITURU;
        DevExpress.XtraGrid.Columns.GridColumn colSECENEKLIFIYATUYGULAMASI;
        DevExpress.XtraGrid.Columns.GridColumn colSECENEKLIFIYATGRUPKODU2;
        DevExpress.XtraGrid.Columns.GridColumn colSECENEKLIFIYATGRUPKODU3;
        /// <summary>
        /// Wired to simpleButtonKaydet_Click in InitializeComponent and anchored bottom-right.
        /// </summary>
        DevExpress.XtraEditors.SimpleButton simpleButtonKaydet;

        FormMenu frmana = (FormMenu)Application.OpenForms["FormMenu"];
        #endregion

        /// <summary>
        /// InitializeComponent only builds the grid and its columns; no data is attached until the
        /// Load handler sets the DataSource.
        /// </summary>
        public FormSatisTemsilcisiKayitlari()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Saves the view's layout to the registry when save is true, or restores it when save is
        /// false, using the same key and the same options both ways so a restore reads exactly what
        /// a save wrote. It is called with false from Load and with true from FormClosing.
        /// </summary>
        void gridlayoutduzenle(bool save)
        {
            // When the active user's FormFiltreleriSakla flag is false, the filter is dropped
            // before saving, so no stored layout carries a filter. It is also dropped before
            // restoring, though a filter saved while the flag was true can still come back from
            // the registry.
            if (FormMenu.AktifKullanici.FormFiltreleriSakla == false)
            {
                gridViewliste.ActiveFilter.Clear();
            }
            // A fresh options object is reset and then every Store flag is switched on. The saved
            // layout therefore covers column layout and appearance, data settings and visual
            // options, not only widths and order.
            DevExpress.Utils.OptionsLayoutGrid myOptions = new DevExpress.Utils.OptionsLayoutGrid();
            myOptions.Reset();
            myOptions.Columns.StoreAllOptions = true;
            myOptions.Columns.StoreAppearance = true;
            myOptions.Columns.StoreLayout = true;
            myOptions.StoreAllOptions = true;
            myOptions.StoreAppearance = true;
            myOptions.StoreDataSettings = true;
            myOptions.StoreVisualOptions = true;
            // The key ends with this.Name, so each form keeps its own layout. Changing the form's
            // Name points it at an empty key, and the previously saved layout is no longer found.
            string RegistryPath = @"HKEY_CURRENT_USER\Software\EvroRel\OtomasyonSistemleri\GridReportLayout\" + this.Name;

            if (save == true)
            {
                // Writes the grid layout first, then hands the form and the subkey prefix to the
                // Kutuphanem.Utilty helper with true as the last argument.
                gridViewliste.SaveLayoutToRegistry(RegistryPath, myOptions);
                Kutuphanem.Utilty.FormAyarlariniRegeditteSakla(@"EvroRel\OtomasyonSistemleri", this, true);
            }
            else
            {
                // Runs after the data source is bound and BestFitColumns has run, so any saved
                // widths override the fitted ones.
                gridViewliste.RestoreLayoutFromRegistry(RegistryPath, myOptions);
                // Mirror of the save-side helper call, with the same prefix, form and flag.
                Kutuphanem.Utilty.FormAyarlariniRegedittenGetir(@"EvroRel\OtomasyonSistemleri", this, true);
            }
        }
        /// <summary>
        /// Fills the grid once when the form opens. The records loaded here belong to a context
        /// that is disposed at the end of the using block, so grid edits only change these
        /// in-memory objects until the save handler copies them into another context.
        /// </summary>
        private void FormSatisTemsilcisiKayitlari_Load(object sender, EventArgs e)
        {
            using (OtomasyonSistemleriEntities entityetsm = new OtomasyonSistemleriEntities())
            {
                var Sorgu = from sati in entityetsm.ST_TABLO_KULLANICI
                            select sati;
                // ToList runs the query while the context is still open. Binding the lazy query
                // instead would try to run it after the context is disposed, once the grid
                // enumerates it. The grid then holds a plain list that edits change in place.
                gridControlPlasiyer.DataSource = Sorgu.ToList();
                // Sizes columns to the loaded data. A layout restored just after this replaces
                // these widths.
                gridViewliste.BestFitColumns();
            }

            // The saved layout is restored only when FormMenu.GridKolonlarınıYenidenAyarla is
            // false. When it is true the best-fit widths stay, and closing the form will overwrite
            // the stored layout with them.
            if(FormMenu.GridKolonlarınıYenidenAyarla==false)
            {
                gridlayoutduzenle(false);
            }
        }

        /// <summary>
        /// Writes every grid row into the database through a new context. Each row is matched by
        /// ID, each field is copied under its own guard, and each row is saved on its own. The form
        /// closes when the loop finishes.
        /// </summary>
        private void simpleButtonKaydet_Click(object sender, EventArgs e)
        {
            using (OtomasyonSistemleriEntities entityetsm = new OtomasyonSistemleriEntities())
            {
                // Walks row handles 0 through DataRowCount-1 in the view's current order; group
                // rows are not included.
                for (int i = 0; i < gridViewliste.DataRowCount; i++)
                {
                    // ID starts at 0 and keeps that value when the ID cell is null or can't be
                    // converted: ToString on null throws and the empty catch keeps the 0. The
                    // lookup then searches for ID 0.
                    int ID = 0;
                    try { ID = Convert.ToInt32(gridViewliste.GetRowCellValue(i, "ID").ToString()); } catch { }
                    // A grid row whose ID is 17 loads and updates stored record 17. A row whose ID
                    // has no stored match, or falls back to 0 with no record 0, gets a newly
                    // created entity.
                    var tablo = entityetsm.ST_TABLO_KULLANICI.Where(st => st.ID == ID).FirstOrDefault();
                    // ekle records whether tablo came from Create rather than the query. Only new
                    // entities must be attached with Add further down; loaded ones are already
                    // tracked by the context.
                    bool ekle = false; if (tablo == null) { ekle = true; tablo = entityetsm.ST_TABLO_KULLANICI.Create(); }
                    // Each field is copied inside its own try, so one bad cell doesn't stop the
                    // others. When a cell is null, ToString or the cast throws and the property
                    // keeps whatever it already held: the stored value for a loaded record, the
                    // default for a new one.
                    try { tablo.AD = gridViewliste.GetRowCellValue(i, "AD").ToString(); } catch { }
                    try { tablo.AKTARIMDEPO = gridViewliste.GetRowCellValue(i, "AKTARIMDEPO").ToString(); } catch { }
                    // An unboxing cast like (byte) succeeds only when the boxed cell value is
                    // exactly that type. If the cell holds an int 3 instead of a byte 3, the cast
                    // throws InvalidCastException, the catch swallows it and the stored value
                    // stays unchanged. The cast type on each line has to match the CLR type of the
                    // grid cell.
                    try { tablo.ALTKATEGORIALAN = (byte)gridViewliste.GetRowCellValue(i, "ALTKATEGORIALAN"); } catch { }
                    try { tablo.ANAKATEGORIALAN = (byte)gridViewliste.GetRowCellValue(i, "ANAKATEGORIALAN"); } catch { }
                    try { tablo.ARACPLAKA = gridViewliste.GetRowCellValue(i, "ARACPLAKA").ToString(); } catch { }
                    try { tablo.CARIBILGIBUTONU = (byte)gridViewliste.GetRowCellValue(i, "CARIBILGIBUTONU"); } catch { }
                    // This field is unboxed as short rather than byte, as are FIYATDAHIL, the
                    // ISKnYETKI fields, the SIPARISBRMYETKI fields and a few others; the cast must
                    // follow each property's own type.
                    try { tablo.CARIRUTTANAKTAR = (short)gridViewliste.GetRowCellValue(i, "CARIRUTTANAKTAR"); } catch { }
                    try { tablo.CARISORGU = gridViewliste.GetRowCellValue(i, "CARISORGU").ToString(); } catch { }
                    try { tablo.CARIUYARIGORUNTULEMESIAKTIF = (byte)gridViewliste.GetRowCellValue(i, "CARIUYARIGORUNTULEMESIAKTIF"); } catch { }
                    try { tablo.CARIUYARIKULLANIMOFLINE = (byte)gridViewliste.GetRowCellValue(i, "CARIUYARIKULLANIMOFLINE"); } catch { }
                    try { tablo.CEKSENETGOREBILIR = (byte)gridViewliste.GetRowCellValue(i, "CEKSENETGOREBILIR"); } catch { }
                    try { tablo.DATABASEGECENYIL = gridViewliste.GetRowCellValue(i, "DATABASEGECENYIL").ToString(); } catch { }
                    try { tablo.DEPOSISTEMIKULLANIYOR = (byte)gridViewliste.GetRowCellValue(i, "DEPOSISTEMIKULLANIYOR"); } catch { }
                    try { tablo.ESKISIPARISLERAKTARILDIKTANSONRAKALANLARSILINECEK = (byte)gridViewliste.GetRowCellValue(i, "ESKISIPARISLERAKTARILDIKTANSONRAKALANLARSILINECEK"); } catch { }
                    try { tablo.EXTREGOREBILIR = (byte)gridViewliste.GetRowCellValue(i, "EXTREGOREBILIR"); } catch { }
                    // Numeric fields such as FATNO unbox as int. A cell that is null leaves the
                    // stored number untouched, so the grid cannot clear a number to null through
                    // this loop.
                    try { tablo.FATNO = (int)gridViewliste.GetRowCellValue(i, "FATNO"); } catch { }
                    try { tablo.FATNOUZUN = (int)gridViewliste.GetRowCellValue(i, "FATNOUZUN"); } catch { }
                    try { tablo.FATSERI = gridViewliste.GetRowCellValue(i, "FATSERI").ToString(); } catch { }
                    try { tablo.FATURAGOREBILIR = (byte)gridViewliste.GetRowCellValue(i, "FATURAGOREBILIR"); } catch { }
                    try { tablo.FIYATDAHIL = (short)gridViewliste.GetRowCellValue(i, "FIYATDAHIL"); } catch { }
                    try { tablo.FIYATSIFIRSIPARISGIRSIN = (byte)gridViewliste.GetRowCellValue(i, "FIYATSIFIRSIPARISGIRSIN"); } catch { }
                    try { tablo.FIYETDEGISTIRMEYETKISI = (byte)gridViewliste.GetRowCellValue(i, "FIYETDEGISTIRMEYETKISI"); } catch { }
                    try { tablo.FONTFAMILY = gridViewliste.GetRowCellValue(i, "FONTFAMILY").ToString(); } catch { }
                    try { tablo.FONTSIZE = (byte)gridViewliste.GetRowCellValue(i, "FONTSIZE"); } catch { }
                    // Both assignments share one try. If GECENYILVEGADONEM is null, its ToString
                    // throws before GECENYILVEGAFIRMA is assigned, so the second field is skipped
                    // for that row as well.
                    try { tablo.GECENYILVEGADONEM = gridViewliste.GetRowCellValue(i, "GECENYILVEGADONEM").ToString(); tablo.GECENYILVEGAFIRMA = gridViewliste.GetRowCellValue(i, "GECENYILVEGAFIRMA").ToString(); } catch { }
                    try { tablo.GIRISTURU = (byte)gridViewliste.GetRowCellValue(i, "GIRISTURU"); } catch { }
                    try { tablo.GRUPALAN = (byte)gridViewliste.GetRowCellValue(i, "GRUPALAN"); } catch { }
                    try { tablo.GUNUGECMISVADEUYARISIAKTIF = (byte)gridViewliste.GetRowCellValue(i, "GUNUGECMISVADEUYARISIAKTIF"); } catch { }
                    try { tablo.HIZLIGIRISKULLANIYOR = (byte)gridViewliste.GetRowCellValue(i, "HIZLIGIRISKULLANIYOR"); } catch { }
                    try { tablo.ISK1ONAYA = (byte)gridViewliste.GetRowCellValue(i, "ISK1ONAYA"); } catch { }
                    try { tablo.ISK1YETKI = (short)gridViewliste.GetRowCellValue(i, "ISK1YETKI"); } catch { }
                    try { tablo.ISK2ONAYA = (byte)gridViewliste.GetRowCellValue(i, "ISK2ONAYA"); } catch { }
                    try { tablo.ISK2YETKI = (short)gridViewliste.GetRowCellValue(i, "ISK2YETKI"); } catch { }
                    try { tablo.ISK3YETKI = (short)gridViewliste.GetRowCellValue(i, "ISK3YETKI"); } catch { }
                    try { tablo.ISK3ONAYA = (byte)gridViewliste.GetRowCellValue(i, "ISK3ONAYA"); } catch { }
                    try { tablo.ISK4ONAYA = (byte)gridViewliste.GetRowCellValue(i, "ISK4ONAYA"); } catch { }
                    try { tablo.ISK4YETKI = (short)gridViewliste.GetRowCellValue(i, "ISK4YETKI"); } catch { }
                    try { tablo.ISK5ONAYA = (byte)gridViewliste.GetRowCellValue(i, "ISK5ONAYA"); } catch { }
                    try { tablo.ISK5YETKI = (short)gridViewliste.GetRowCellValue(i, "ISK5YETKI"); } catch { }
                    try { tablo.ISK6ONAYA = (byte)gridViewliste.GetRowCellValue(i, "ISK6ONAYA"); } catch { }
                    try { tablo.ISK6YETKI = (short)gridViewliste.GetRowCellValue(i, "ISK6YETKI"); } catch { }
                    try { tablo.ISKUSTSINIRDAVRANMA = (byte)gridViewliste.GetRowCellValue(i, "ISKUSTSINIRDAVRANMA"); } catch { }
                    // ISKUSTSINIRI and SATISBUTCEKARLILIKALTSINIR unbox as decimal, so the cell
                    // has to hold a boxed decimal; a double value would throw and leave the stored
                    // value as it was.
                    try { tablo.ISKUSTSINIRI = (decimal)gridViewliste.GetRowCellValue(i, "ISKUSTSINIRI"); } catch { }
                    try { tablo.ISLEMTARIHIGECUYARISIDAVRANIM = (byte)gridViewliste.GetRowCellValue(i, "ISLEMTARIHIGECUYARISIDAVRANIM"); } catch { }
                    try { tablo.KAPANMAMISHESAPISLEMTARIHIGUNSAYISI = (int)gridViewliste.GetRowCellValue(i, "KAPANMAMISHESAPISLEMTARIHIGUNSAYISI"); } catch { }
                    try { tablo.KAPANMAMISISLEMUYARISIAKTIF = (byte)gridViewliste.GetRowCellValue(i, "KAPANMAMISISLEMUYARISIAKTIF"); } catch { }
                    try { tablo.KATEGORILEREGORESIPARISALIYOR = (byte)gridViewliste.GetRowCellValue(i, "KATEGORILEREGORESIPARISALIYOR"); } catch { }
                    // Unlike the other fields, KODU and KULLAD are read without a try. A null here
                    // throws out of the whole handler: rows already saved stay saved, later rows
                    // are not written and the form stays open.
                    tablo.KODU = gridViewliste.GetRowCellValue(i, "KODU").ToString();
                    tablo.KULLAD = gridViewliste.GetRowCellValue(i, "KULLAD").ToString();
                    try { tablo.KULLANICIRAPORADMIN = (byte)gridViewliste.GetRowCellValue(i, "KULLANICIRAPORADMIN"); } catch { }
                    try { tablo.LOGOBIRIMSETITERSOZELKOD = gridViewliste.GetRowCellValue(i, "LOGOBIRIMSETITERSOZELKOD").ToString(); } catch { }
                    try { tablo.LOGODONEM = gridViewliste.GetRowCellValue(i, "LOGODONEM").ToString(); } catch { }
                    try { tablo.LOGODONEMGECENYIL = gridViewliste.GetRowCellValue(i, "LOGODONEMGECENYIL").ToString(); } catch { }
                    try { tablo.LOGOSIRKET = gridViewliste.GetRowCellValue(i, "LOGOSIRKET").ToString(); } catch { }
                    try { tablo.LOGOSIRKETGECENYIL = gridViewliste.GetRowCellValue(i, "LOGOSIRKETGECENYIL").ToString(); } catch { }
                    try { tablo.MAILADRES = gridViewliste.GetRowCellValue(i, "MAILADRES").ToString(); } catch { }
                    try { tablo.MAILKULAD = gridViewliste.GetRowCellValue(i, "MAILKULAD").ToString(); } catch { }
                    // The mail settings, MAILPORT and MAILSSL included, are stored as strings, so
                    // each cell is converted with ToString rather than cast.
                    try { tablo.MAILPASS = gridViewliste.GetRowCellValue(i, "MAILPASS").ToString(); } catch { }
                    try { tablo.MAILPORT = gridViewliste.GetRowCellValue(i, "MAILPORT").ToString(); } catch { }
                    try { tablo.MAILSERVER = gridViewliste.GetRowCellValue(i, "MAILSERVER").ToString(); } catch { }
                    try { tablo.MAILSSL = gridViewliste.GetRowCellValue(i, "MAILSSL").ToString(); } catch { }
                    try { tablo.MALIYETGOREBILIR = (byte)gridViewliste.GetRowCellValue(i, "MALIYETGOREBILIR"); } catch { }
                    try { tablo.MALIYETTENSATIS = (byte)gridViewliste.GetRowCellValue(i, "MALIYETTENSATIS"); } catch { }
                    try { tablo.MALIYETTURU = (byte)gridViewliste.GetRowCellValue(i, "MALIYETTURU"); } catch { }
                    try { tablo.MALZEMEHAREKETLERINIGOREBILIR = (byte)gridViewliste.GetRowCellValue(i, "MALZEMEHAREKETLERINIGOREBILIR"); } catch { }
                    try { tablo.MARKAALAN = (byte)gridViewliste.GetRowCellValue(i, "MARKAALAN"); } catch { }
                    try { tablo.MAXRAPORARALIGI = (int)gridViewliste.GetRowCellValue(i, "MAXRAPORARALIGI"); } catch { }
                    try { tablo.NAKITKASA = gridViewliste.GetRowCellValue(i, "NAKITKASA").ToString(); } catch { }
                    try { tablo.NETSISDATABASE = gridViewliste.GetRowCellValue(i, "NETSISDATABASE").ToString(); } catch { }
                    try { tablo.NETSISKENDIKOSULLARINIKULLANMA = (byte)gridViewliste.GetRowCellValue(i, "NETSISKENDIKOSULLARINIKULLANMA"); } catch { }
                    try { tablo.NETSISSUBE = gridViewliste.GetRowCellValue(i, "NETSISSUBE").ToString(); } catch { }
                    try { tablo.NETSISSUBEGECENYIL = gridViewliste.GetRowCellValue(i, "NETSISSUBEGECENYIL").ToString(); } catch { }
                    try { tablo.OTOMASYONSISTEMIDB = gridViewliste.GetRowCellValue(i, "OTOMASYONSISTEMIDB").ToString(); } catch { }
                    try { tablo.OZELDEPOSORGUSU = gridViewliste.GetRowCellValue(i, "OZELDEPOSORGUSU").ToString(); } catch { }
                    try { tablo.PARCALISENETKASASI = gridViewliste.GetRowCellValue(i, "PARCALISENETKASASI").ToString(); } catch { }
                    try { tablo.PROJETURU = (int)gridViewliste.GetRowCellValue(i, "PROJETURU"); } catch { }
                    try { tablo.RAPORKATEGORITURU = (byte)gridViewliste.GetRowCellValue(i, "RAPORKATEGORITURU"); } catch { }
                    try { tablo.REHBERDEHIZLIISK1_KULLANIYOR = (byte)gridViewliste.GetRowCellValue(i, "REHBERDEHIZLIISK1_KULLANIYOR"); } catch { }
                    try { tablo.REHBERDEHIZLIISK2_KULLANIYOR = (byte)gridViewliste.GetRowCellValue(i, "REHBERDEHIZLIISK2_KULLANIYOR"); } catch { }
                    try { tablo.REHBERDEHIZLIISK3_KULLANIYOR = (byte)gridViewliste.GetRowCellValue(i, "REHBERDEHIZLIISK3_KULLANIYOR"); } catch { }
                    try { tablo.REHBERDEHIZLIISK4_KULLANIYOR = (byte)gridViewliste.GetRowCellValue(i, "REHBERDEHIZLIISK4_KULLANIYOR"); } catch { }
                    try { tablo.REHBERDEHIZLIISK5_KULLANIYOR = (byte)gridViewliste.GetRowCellValue(i, "REHBERDEHIZLIISK5_KULLANIYOR"); } catch { }
                    try { tablo.REHBERDEHIZLIISK6_KULLANIYOR = (byte)gridViewliste.GetRowCellValue(i, "REHBERDEHIZLIISK6_KULLANIYOR"); } catch { }
                    try { tablo.RISKTURU = (byte)gridViewliste.GetRowCellValue(i, "RISKTURU"); } catch { }
                    // RUTBASLAMA unboxes as DateTime. A null date cell throws here and leaves the
                    // stored start date in place.
                    try
                    {
                        tablo.RUTBASLAMA = (DateTime)gridViewliste.GetRowCellValue(i, "RUTBASLAMA");
                    }
                    catch { }
                    try { tablo.RUTTANIMLAMAKULLANIYOR = (byte)gridViewliste.GetRowCellValue(i, "RUTTANIMLAMAKULLANIYOR"); } catch { }
                    try { tablo.RUTYONETIMINIYAPIYOR = (byte)gridViewliste.GetRowCellValue(i, "RUTYONETIMINIYAPIYOR"); } catch { }
                    try { tablo.SAGLAMDEPOLAR = gridViewliste.GetRowCellValue(i, "SAGLAMDEPOLAR").ToString(); } catch { }
                    try { tablo.SATIRRENKUYARILARI = (byte)gridViewliste.GetRowCellValue(i, "SATIRRENKUYARILARI"); } catch { }
                    try { tablo.SATISBUTCEKARLILIKALTSINIR = (decimal)gridViewliste.GetRowCellValue(i, "SATISBUTCEKARLILIKALTSINIR"); } catch { }
                    try { tablo.SATISBUTCEKULLANIMI = (byte)gridViewliste.GetRowCellValue(i, "SATISBUTCEKULLANIMI"); } catch { }
                    try { tablo.SECENEKLIFIYATGRUPKODU2 = gridViewliste.GetRowCellValue(i, "SECENEKLIFIYATGRUPKODU2").ToString(); } catch { }
                    try { tablo.SECENEKLIFIYATGRUPKODU3 = gridViewliste.GetRowCellValue(i, "SECENEKLIFIYATGRUPKODU3").ToString(); } catch { }
                    try { tablo.SECENEKLIFIYATUYGULAMASI = (byte)gridViewliste.GetRowCellValue(i, "SECENEKLIFIYATUYGULAMASI"); } catch { }
                    try { tablo.SEVKIYATCIPERSONEL = (byte)gridViewliste.GetRowCellValue(i, "SEVKIYATCIPERSONEL"); } catch { }
                    // SIFRE is copied exactly like the other text fields: ToString of the cell,
                    // and the stored value is kept when the cell is null.
                    try { tablo.SIFRE = gridViewliste.GetRowCellValue(i, "SIFRE").ToString(); } catch { }
                    try { tablo.SIPARISBRMYETKI1 = (short)gridViewliste.GetRowCellValue(i, "SIPARISBRMYETKI1"); } catch { }
                    try { tablo.SIPARISBRMYETKI2 = (short)gridViewliste.GetRowCellValue(i, "SIPARISBRMYETKI2"); } catch { }
                    try { tablo.SIPARISBRMYETKI3 = (short)gridViewliste.GetRowCellValue(i, "SIPARISBRMYETKI3"); } catch { }
                    // SIPARISETKINOLMAYANISKGIZLE, SIPARISKULLANIKDVDAHIL and
                    // SIPARISVADEDEGISINCEKOSULLARIUYGULA unbox as short, unlike most on/off style
                    // fields here, which unbox as byte.
                    try { tablo.SIPARISETKINOLMAYANISKGIZLE = (short)gridViewliste.GetRowCellValue(i, "SIPARISETKINOLMAYANISKGIZLE"); } catch { }
                    try { tablo.SIPARISKULLANIKDVDAHIL = (short)gridViewliste.GetRowCellValue(i, "SIPARISKULLANIKDVDAHIL"); } catch { }
                    try { tablo.SIPARISOTOGONDERMEDK = (int)gridViewliste.GetRowCellValue(i, "SIPARISOTOGONDERMEDK"); } catch { }
                    try { tablo.SIPARISSATIRSAYISI = (int)gridViewliste.GetRowCellValue(i, "SIPARISSATIRSAYISI"); } catch { }
                    try { tablo.SIPARISTESEVKADRESIZORUNLU = (byte)gridViewliste.GetRowCellValue(i, "SIPARISTESEVKADRESIZORUNLU"); } catch { }
                    try { tablo.SIPARISVADEDEGISINCEKOSULLARIUYGULA = (short)gridViewliste.GetRowCellValue(i, "SIPARISVADEDEGISINCEKOSULLARIUYGULA"); } catch { }
                    try { tablo.SIPFISNO = (int)gridViewliste.GetRowCellValue(i, "SIPFISNO"); } catch { }
                    try { tablo.SIPFISSERI = gridViewliste.GetRowCellValue(i, "SIPFISSERI").ToString(); } catch { }
                    // SONONLINEOLMAZAMANI is written back from the grid too, so the value saved is
                    // the one loaded when the form opened, unless it was edited in the grid.
                    try { tablo.SONONLINEOLMAZAMANI = (DateTime)gridViewliste.GetRowCellValue(i, "SONONLINEOLMAZAMANI"); } catch { }
                    try { tablo.SPFISNOUZUN = (int)gridViewliste.GetRowCellValue(i, "SPFISNOUZUN"); } catch { }
                    try { tablo.STOKGOREBILIR = (short)gridViewliste.GetRowCellValue(i, "STOKGOREBILIR"); } catch { }
                    try { tablo.STOKPARAMETRE = gridViewliste.GetRowCellValue(i, "STOKPARAMETRE").ToString(); } catch { }
                    try { tablo.STOKSUZLARASIPARISGIREMESIN = (byte)gridViewliste.GetRowCellValue(i, "STOKSUZLARASIPARISGIREMESIN"); } catch { }
                    try { tablo.SUBELER = gridViewliste.GetRowCellValue(i, "SUBELER").ToString(); } catch { }
                    try { tablo.TAHSFISNO = (int)gridViewliste.GetRowCellValue(i, "TAHSFISNO"); } catch { }
                    try { tablo.TAHSFISSERI = gridViewliste.GetRowCellValue(i, "TAHSFISSERI").ToString(); } catch { }
                    try { tablo.TAHSFISUZUN = (int)gridViewliste.GetRowCellValue(i, "TAHSFISUZUN"); } catch { }
                    try { tablo.TAHSILATMAKBUZUYAZDIRIYOR = (byte)gridViewliste.GetRowCellValue(i, "TAHSILATMAKBUZUYAZDIRIYOR"); } catch { }
                    try { tablo.TAHSILATOTOGONDERMEDK = (int)gridViewliste.GetRowCellValue(i, "TAHSILATOTOGONDERMEDK"); } catch { }
                    try { tablo.TANIMLIBILGIALMASAAT = (int)gridViewliste.GetRowCellValue(i, "TANIMLIBILGIALMASAAT"); } catch { }
                    try { tablo.TANIMLIFIYATKDVDAHIL = (byte)gridViewliste.GetRowCellValue(i, "TANIMLIFIYATKDVDAHIL"); } catch { }
                    try { tablo.TANIMLISAATSONRABILGIALMAZSAISLEMYAPAMAZ = (byte)gridViewliste.GetRowCellValue(i, "TANIMLISAATSONRABILGIALMAZSAISLEMYAPAMAZ"); } catch { }
                    try { tablo.TERMINALADI = gridViewliste.GetRowCellValue(i, "TERMINALADI").ToString(); } catch { }
                    try { tablo.TICARIPRGTURU = (short)gridViewliste.GetRowCellValue(i, "TICARIPRGTURU"); } catch { }
                    try { tablo.URUNSORGU = gridViewliste.GetRowCellValue(i, "URUNSORGU").ToString(); } catch { }
                    try { tablo.VADEGOREBILIR = (byte)gridViewliste.GetRowCellValue(i, "VADEGOREBILIR"); } catch { }
                    try { tablo.VADETARIHIGECUYARISIDAVRANIM = (byte)gridViewliste.GetRowCellValue(i, "VADETARIHIGECUYARISIDAVRANIM"); } catch { }
                    try { tablo.VEGADONEM = gridViewliste.GetRowCellValue(i, "VEGADONEM").ToString(); } catch { }
                    try { tablo.VEGAFIRMA = gridViewliste.GetRowCellValue(i, "VEGAFIRMA").ToString(); } catch { }
                    try { tablo.YENIDENOLUSTUR = (int)gridViewliste.GetRowCellValue(i, "YENIDENOLUSTUR"); } catch { }
                    try { tablo.YETKICARI = (short)gridViewliste.GetRowCellValue(i, "YETKICARI"); } catch { }
                    try { tablo.YETKIISKONTO = (short)gridViewliste.GetRowCellValue(i, "YETKIISKONTO"); } catch { }
                    try { tablo.ZIYARETKULLANIYOR = (byte)gridViewliste.GetRowCellValue(i, "ZIYARETKULLANIYOR"); } catch { }
                    // Only entities made by Create are added; without Add, SaveChanges would
                    // ignore them. Loaded entities are already tracked and only need their changed
                    // properties.
                    if (ekle == true)
                    {
                        entityetsm.ST_TABLO_KULLANICI.Add(tablo);
                    }
                    // Saving inside the loop commits each row separately. If row 5 fails to save,
                    // rows 0 to 4 are already in the database and the exception leaves the handler
                    // before the form closes.
                    entityetsm.SaveChanges();
                }
                // Close raises FormClosing, which saves the grid layout. It runs only when every
                // row has saved without an exception escaping.
                this.Close();
            }
        }

        /// <summary>
        /// Runs on every close, whether from the save button or otherwise, and stores the grid
        /// layout under the key that Load reads it back from.
        /// </summary>
        private void FormSatisTemsilcisiKayitlari_FormClosing(object sender, FormClosingEventArgs e)
        {
            gridlayoutduzenle(true);
        }
    }
}

namespace LanneDex.SatisOtomasyonSistemi
{
    partial class FormSatisTemsilcisiKayitlari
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSatisTemsilcisiKayitlari));
            this.formAssistant1 = new DevExpress.XtraBars.FormAssistant();
            this.gridControlPlasiyer = new DevExpress.XtraGrid.GridControl();
            this.gridViewliste = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKODU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKULLAD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIFRE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRUTBASLAMA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIPFISSERI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colYENIDENOLUSTUR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIPFISNO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSPFISNOUZUN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSUBELER = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMAILSERVER = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMAILADRES = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMAILKULAD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMAILPASS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMAILPORT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMAILSSL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colYETKICARI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colYETKIISKONTO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colURUNSORGU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCARISORGU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCARIRUTTANAKTAR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSAGLAMDEPOLAR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLOGOSIRKET = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLOGODONEM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNETSISDATABASE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNETSISSUBE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTAHSFISSERI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTAHSFISNO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTAHSFISUZUN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIPARISSATIRSAYISI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTICARIPRGTURU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISK1YETKI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISK2YETKI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISK3YETKI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISK4YETKI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISK5YETKI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISK6YETKI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFIYATDAHIL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIPARISBRMYETKI1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIPARISBRMYETKI2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIPARISBRMYETKI3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIPARISKULLANIKDVDAHIL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIPARISVADEDEGISINCEKOSULLARIUYGULA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIPARISETKINOLMAYANISKGIZLE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFONTFAMILY = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFONTSIZE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFONTSTYLE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAKTARIMDEPO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSTOKGOREBILIR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLOGOBIRIMSETITERSOZELKOD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNAKITKASA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRISKTURU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVADEGOREBILIR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTAHSILATMAKBUZUYAZDIRIYOR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTAHSILATOTOGONDERMEDK = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIPARISOTOGONDERMEDK = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSATIRRENKUYARILARI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colESKISIPARISLERAKTARILDIKTANSONRAKALANLARSILINECEK = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCEKSENETGOREBILIR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEXTREGOREBILIR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFATURAGOREBILIR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHIZLIGIRISKULLANIYOR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZIYARETKULLANIYOR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colREHBERDEHIZLIISK1_KULLANIYOR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colREHBERDEHIZLIISK2_KULLANIYOR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colREHBERDEHIZLIISK3_KULLANIYOR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colREHBERDEHIZLIISK4_KULLANIYOR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colREHBERDEHIZLIISK5_KULLANIYOR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colREHBERDEHIZLIISK6_KULLANIYOR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCARIBILGIBUTONU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGIRISTURU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFATNO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFATNOUZUN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKATEGORILEREGORESIPARISALIYOR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRUTYONETIMINIYAPIYOR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOZELDEPOSORGUSU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRUTTANIMLAMAKULLANIYOR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMALZEMEHAREKETLERINIGOREBILIR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMAXRAPORARALIGI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKAPANMAMISHESAPISLEMTARIHIGUNSAYISI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKAPANMAMISISLEMUYARISIAKTIF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGUNUGECMISVADEUYARISIAKTIF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCARIUYARIGORUNTULEMESIAKTIF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPROJETURU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDEPOSISTEMIKULLANIYOR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTERMINALADI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colARACPLAKA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colANAKATEGORIALAN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colALTKATEGORIALAN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRUPALAN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKULLANICIRAPORADMIN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISKUSTSINIRI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISKUSTSINIRDAVRANMA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFATSERI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMALIYETTURU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLOGOSIRKETGECENYIL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLOGODONEMGECENYIL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDATABASEGECENYIL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNETSISSUBEGECENYIL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFIYETDEGISTIRMEYETKISI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTANIMLIFIYATKDVDAHIL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSTOKPARAMETRE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSATISBUTCEKULLANIMI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSATISBUTCEKARLILIKALTSINIR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPARCALISENETKASASI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISK1ONAYA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISK2ONAYA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISK3ONAYA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISK4ONAYA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISK5ONAYA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISK6ONAYA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNETSISKENDIKOSULLARINIKULLANMA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSEVKIYATCIPERSONEL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMARKAALAN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSONONLINEOLMAZAMANI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSTOKSUZLARASIPARISGIREMESIN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIPARISTESEVKADRESIZORUNLU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCARIUYARIKULLANIMOFLINE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISLEMTARIHIGECUYARISIDAVRANIM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVADETARIHIGECUYARISIDAVRANIM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOTOMASYONSISTEMIDB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMALIYETTENSATIS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVEGAFIRMA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVEGADONEM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGECENYILVEGAFIRMA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGECENYILVEGADONEM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMALIYETGOREBILIR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFIYATSIFIRSIPARISGIRSIN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTANIMLISAATSONRABILGIALMAZSAISLEMYAPAMAZ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTANIMLIBILGIALMASAAT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRAPORKATEGORITURU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSECENEKLIFIYATUYGULAMASI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSECENEKLIFIYATGRUPKODU2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSECENEKLIFIYATGRUPKODU3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButtonKaydet = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPlasiyer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewliste)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlPlasiyer
            // 
            this.gridControlPlasiyer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlPlasiyer.DataMember = "ST_TABLO_KULLANICI";
            this.gridControlPlasiyer.Location = new System.Drawing.Point(1, 3);
            this.gridControlPlasiyer.MainView = this.gridViewliste;
            this.gridControlPlasiyer.Name = "gridControlPlasiyer";
            this.gridControlPlasiyer.Size = new System.Drawing.Size(982, 643);
            this.gridControlPlasiyer.TabIndex = 0;
            this.gridControlPlasiyer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewliste});
            // 
            // gridViewliste
            // 
            this.gridViewliste.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colKODU,
            this.colKULLAD,
            this.colAD,
            this.colSIFRE,
            this.colRUTBASLAMA,
            this.colSIPFISSERI,
            this.colYENIDENOLUSTUR,
            this.colSIPFISNO,
            this.colSPFISNOUZUN,
            this.colSUBELER,
            this.colMAILSERVER,
            this.colMAILADRES,
            this.colMAILKULAD,
            this.colMAILPASS,
            this.colMAILPORT,
            this.colMAILSSL,
            this.colYETKICARI,
            this.colYETKIISKONTO,
            this.colURUNSORGU,
            this.colCARISORGU,
            this.colCARIRUTTANAKTAR,
            this.colSAGLAMDEPOLAR,
            this.colLOGOSIRKET,
            this.colLOGODONEM,
            this.colNETSISDATABASE,
            this.colNETSISSUBE,
            this.colTAHSFISSERI,
            this.colTAHSFISNO,
            this.colTAHSFISUZUN,
            this.colSIPARISSATIRSAYISI,
            this.colTICARIPRGTURU,
            this.colISK1YETKI,
            this.colISK2YETKI,
            this.colISK3YETKI,
            this.colISK4YETKI,
            this.colISK5YETKI,
            this.colISK6YETKI,
            this.colFIYATDAHIL,
            this.colSIPARISBRMYETKI1,
            this.colSIPARISBRMYETKI2,
            this.colSIPARISBRMYETKI3,
            this.colSIPARISKULLANIKDVDAHIL,
            this.colSIPARISVADEDEGISINCEKOSULLARIUYGULA,
            this.colSIPARISETKINOLMAYANISKGIZLE,
            this.colFONTFAMILY,
            this.colFONTSIZE,
            this.colFONTSTYLE,
            this.colAKTARIMDEPO,
            this.colSTOKGOREBILIR,
            this.colLOGOBIRIMSETITERSOZELKOD,
            this.colNAKITKASA,
            this.colRISKTURU,
            this.colVADEGOREBILIR,
            this.colTAHSILATMAKBUZUYAZDIRIYOR,
            this.colTAHSILATOTOGONDERMEDK,
            this.colSIPARISOTOGONDERMEDK,
            this.colSATIRRENKUYARILARI,
            this.colESKISIPARISLERAKTARILDIKTANSONRAKALANLARSILINECEK,
            this.colCEKSENETGOREBILIR,
            this.colEXTREGOREBILIR,
            this.colFATURAGOREBILIR,
            this.colHIZLIGIRISKULLANIYOR,
            this.colZIYARETKULLANIYOR,
            this.colREHBERDEHIZLIISK1_KULLANIYOR,
            this.colREHBERDEHIZLIISK2_KULLANIYOR,
            this.colREHBERDEHIZLIISK3_KULLANIYOR,
            this.colREHBERDEHIZLIISK4_KULLANIYOR,
            this.colREHBERDEHIZLIISK5_KULLANIYOR,
            this.colREHBERDEHIZLIISK6_KULLANIYOR,
            this.colCARIBILGIBUTONU,
            this.colGIRISTURU,
            this.colFATNO,
            this.colFATNOUZUN,
            this.colKATEGORILEREGORESIPARISALIYOR,
            this.colRUTYONETIMINIYAPIYOR,
            this.colOZELDEPOSORGUSU,
            this.colRUTTANIMLAMAKULLANIYOR,
            this.colMALZEMEHAREKETLERINIGOREBILIR,
            this.colMAXRAPORARALIGI,
            this.colKAPANMAMISHESAPISLEMTARIHIGUNSAYISI,
            this.colKAPANMAMISISLEMUYARISIAKTIF,
            this.colGUNUGECMISVADEUYARISIAKTIF,
            this.colCARIUYARIGORUNTULEMESIAKTIF,
            this.colPROJETURU,
            this.colDEPOSISTEMIKULLANIYOR,
            this.colTERMINALADI,
            this.colARACPLAKA,
            this.colANAKATEGORIALAN,
            this.colALTKATEGORIALAN,
            this.colGRUPALAN,
            this.colKULLANICIRAPORADMIN,
            this.colISKUSTSINIRI,
            this.colISKUSTSINIRDAVRANMA,
            this.colFATSERI,
            this.colMALIYETTURU,
            this.colLOGOSIRKETGECENYIL,
            this.colLOGODONEMGECENYIL,
            this.colDATABASEGECENYIL,
            this.colNETSISSUBEGECENYIL,
            this.colFIYETDEGISTIRMEYETKISI,
            this.colTANIMLIFIYATKDVDAHIL,
            this.colSTOKPARAMETRE,
            this.colSATISBUTCEKULLANIMI,
            this.colSATISBUTCEKARLILIKALTSINIR,
            this.colPARCALISENETKASASI,
            this.colISK1ONAYA,
            this.colISK2ONAYA,
            this.colISK3ONAYA,
            this.colISK4ONAYA,
            this.colISK5ONAYA,
            this.colISK6ONAYA,
            this.colNETSISKENDIKOSULLARINIKULLANMA,
            this.colSEVKIYATCIPERSONEL,
            this.colMARKAALAN,
            this.colSONONLINEOLMAZAMANI,
            this.colSTOKSUZLARASIPARISGIREMESIN,
            this.colSIPARISTESEVKADRESIZORUNLU,
            this.colCARIUYARIKULLANIMOFLINE,
            this.colISLEMTARIHIGECUYARISIDAVRANIM,
            this.colVADETARIHIGECUYARISIDAVRANIM,
            this.colOTOMASYONSISTEMIDB,
            this.colMALIYETTENSATIS,
            this.colVEGAFIRMA,
            this.colVEGADONEM,
            this.colGECENYILVEGAFIRMA,
            this.colGECENYILVEGADONEM,
            this.colMALIYETGOREBILIR,
            this.colFIYATSIFIRSIPARISGIRSIN,
            this.colTANIMLISAATSONRABILGIALMAZSAISLEMYAPAMAZ,
            this.colTANIMLIBILGIALMASAAT,
            this.colRAPORKATEGORITURU,
            this.colSECENEKLIFIYATUYGULAMASI,
            this.colSECENEKLIFIYATGRUPKODU2,
            this.colSECENEKLIFIYATGRUPKODU3});
            this.gridViewliste.GridControl = this.gridControlPlasiyer;
            this.gridViewliste.Name = "gridViewliste";
            this.gridViewliste.OptionsView.ColumnAutoWidth = false;
            this.gridViewliste.OptionsView.ShowGroupPanel = false;
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            // 
            // colKODU
            // 
            this.colKODU.FieldName = "KODU";
            this.colKODU.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colKODU.Name = "colKODU";
            this.colKODU.Visible = true;
            this.colKODU.VisibleIndex = 0;
            // 
            // colKULLAD
            // 
            this.colKULLAD.FieldName = "KULLAD";
            this.colKULLAD.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colKULLAD.Name = "colKULLAD";
            this.colKULLAD.Visible = true;
            this.colKULLAD.VisibleIndex = 1;
            // 
            // colAD
            // 
            this.colAD.FieldName = "AD";
            this.colAD.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colAD.Name = "colAD";
            this.colAD.Visible = true;
            this.colAD.VisibleIndex = 2;
            // 
            // colSIFRE
            // 
            this.colSIFRE.FieldName = "SIFRE";
            this.colSIFRE.Name = "colSIFRE";
            this.colSIFRE.Visible = true;
            this.colSIFRE.VisibleIndex = 3;
            // 
            // colRUTBASLAMA
            // 
            this.colRUTBASLAMA.FieldName = "RUTBASLAMA";
            this.colRUTBASLAMA.Name = "colRUTBASLAMA";
            this.colRUTBASLAMA.Visible = true;
            this.colRUTBASLAMA.VisibleIndex = 4;
            // 
            // colSIPFISSERI
            // 
            this.colSIPFISSERI.FieldName = "SIPFISSERI";
            this.colSIPFISSERI.Name = "colSIPFISSERI";
            this.colSIPFISSERI.Visible = true;
            this.colSIPFISSERI.VisibleIndex = 5;
            // 
            // colYENIDENOLUSTUR
            // 
            this.colYENIDENOLUSTUR.FieldName = "YENIDENOLUSTUR";
            this.colYENIDENOLUSTUR.Name = "colYENIDENOLUSTUR";
            this.colYENIDENOLUSTUR.Visible = true;
            this.colYENIDENOLUSTUR.VisibleIndex = 6;
            // 
            // colSIPFISNO
            // 
            this.colSIPFISNO.FieldName = "SIPFISNO";
            this.colSIPFISNO.Name = "colSIPFISNO";
            this.colSIPFISNO.Visible = true;
            this.colSIPFISNO.VisibleIndex = 7;
            // 
            // colSPFISNOUZUN
            // 
            this.colSPFISNOUZUN.FieldName = "SPFISNOUZUN";
            this.colSPFISNOUZUN.Name = "colSPFISNOUZUN";
            this.colSPFISNOUZUN.Visible = true;
            this.colSPFISNOUZUN.VisibleIndex = 8;
            // 
            // colSUBELER
            // 
            this.colSUBELER.FieldName = "SUBELER";
            this.colSUBELER.Name = "colSUBELER";
            this.colSUBELER.Visible = true;
            this.colSUBELER.VisibleIndex = 9;
            // 
            // colMAILSERVER
            // 
            this.colMAILSERVER.FieldName = "MAILSERVER";
            this.colMAILSERVER.Name = "colMAILSERVER";
            this.colMAILSERVER.Visible = true;
            this.colMAILSERVER.VisibleIndex = 10;
            // 
            // colMAILADRES
            // 
            this.colMAILADRES.FieldName = "MAILADRES";
            this.colMAILADRES.Name = "colMAILADRES";
            this.colMAILADRES.Visible = true;
            this.colMAILADRES.VisibleIndex = 11;
            // 
            // colMAILKULAD
            // 
            this.colMAILKULAD.FieldName = "MAILKULAD";
            this.colMAILKULAD.Name = "colMAILKULAD";
            this.colMAILKULAD.Visible = true;
            this.colMAILKULAD.VisibleIndex = 12;
            // 
            // colMAILPASS
            // 
            this.colMAILPASS.FieldName = "MAILPASS";
            this.colMAILPASS.Name = "colMAILPASS";
            this.colMAILPASS.Visible = true;
            this.colMAILPASS.VisibleIndex = 13;
            // 
            // colMAILPORT
            // 
            this.colMAILPORT.FieldName = "MAILPORT";
            this.colMAILPORT.Name = "colMAILPORT";
            this.colMAILPORT.Visible = true;
            this.colMAILPORT.VisibleIndex = 14;
            // 
            // colMAILSSL
            // 
            this.colMAILSSL.FieldName = "MAILSSL";
            this.colMAILSSL.Name = "colMAILSSL";
            this.colMAILSSL.Visible = true;
            this.colMAILSSL.VisibleIndex = 15;
            // 
            // colYETKICARI
            // 
            this.colYETKICARI.FieldName = "YETKICARI";
            this.colYETKICARI.Name = "colYETKICARI";
            this.colYETKICARI.Visible = true;
            this.colYETKICARI.VisibleIndex = 16;
            // 
            // colYETKIISKONTO
            // 
            this.colYETKIISKONTO.FieldName = "YETKIISKONTO";
            this.colYETKIISKONTO.Name = "colYETKIISKONTO";
            this.colYETKIISKONTO.Visible = true;
            this.colYETKIISKONTO.VisibleIndex = 17;
            // 
            // colURUNSORGU
            // 
            this.colURUNSORGU.FieldName = "URUNSORGU";
            this.colURUNSORGU.Name = "colURUNSORGU";
            this.colURUNSORGU.Visible = true;
            this.colURUNSORGU.VisibleIndex = 18;
            // 
            // colCARISORGU
            // 
            this.colCARISORGU.FieldName = "CARISORGU";
            this.colCARISORGU.Name = "colCARISORGU";
            this.colCARISORGU.Visible = true;
            this.colCARISORGU.VisibleIndex = 19;
            // 
            // colCARIRUTTANAKTAR
            // 
            this.colCARIRUTTANAKTAR.FieldName = "CARIRUTTANAKTAR";
            this.colCARIRUTTANAKTAR.Name = "colCARIRUTTANAKTAR";
            this.colCARIRUTTANAKTAR.Visible = true;
            this.colCARIRUTTANAKTAR.VisibleIndex = 20;
            // 
            // colSAGLAMDEPOLAR
            // 
            this.colSAGLAMDEPOLAR.FieldName = "SAGLAMDEPOLAR";
            this.colSAGLAMDEPOLAR.Name = "colSAGLAMDEPOLAR";
            this.colSAGLAMDEPOLAR.Visible = true;
            this.colSAGLAMDEPOLAR.VisibleIndex = 21;
            // 
            // colLOGOSIRKET
            // 
            this.colLOGOSIRKET.FieldName = "LOGOSIRKET";
            this.colLOGOSIRKET.Name = "colLOGOSIRKET";
            this.colLOGOSIRKET.Visible = true;
            this.colLOGOSIRKET.VisibleIndex = 22;
            // 
            // colLOGODONEM
            // 
            this.colLOGODONEM.FieldName = "LOGODONEM";
            this.colLOGODONEM.Name = "colLOGODONEM";
            this.colLOGODONEM.Visible = true;
            this.colLOGODONEM.VisibleIndex = 23;
            // 
            // colNETSISDATABASE
            // 
            this.colNETSISDATABASE.FieldName = "NETSISDATABASE";
            this.colNETSISDATABASE.Name = "colNETSISDATABASE";
            this.colNETSISDATABASE.Visible = true;
            this.colNETSISDATABASE.VisibleIndex = 24;
            // 
            // colNETSISSUBE
            // 
            this.colNETSISSUBE.FieldName = "NETSISSUBE";
            this.colNETSISSUBE.Name = "colNETSISSUBE";
            this.colNETSISSUBE.Visible = true;
            this.colNETSISSUBE.VisibleIndex = 25;
            // 
            // colTAHSFISSERI
            // 
            this.colTAHSFISSERI.FieldName = "TAHSFISSERI";
            this.colTAHSFISSERI.Name = "colTAHSFISSERI";
            this.colTAHSFISSERI.Visible = true;
            this.colTAHSFISSERI.VisibleIndex = 26;
            // 
            // colTAHSFISNO
            // 
            this.colTAHSFISNO.FieldName = "TAHSFISNO";
            this.colTAHSFISNO.Name = "colTAHSFISNO";
            this.colTAHSFISNO.Visible = true;
            this.colTAHSFISNO.VisibleIndex = 27;
            // 
            // colTAHSFISUZUN
            // 
            this.colTAHSFISUZUN.FieldName = "TAHSFISUZUN";
            this.colTAHSFISUZUN.Name = "colTAHSFISUZUN";
            this.colTAHSFISUZUN.Visible = true;
            this.colTAHSFISUZUN.VisibleIndex = 28;
            // 
            // colSIPARISSATIRSAYISI
            // 
            this.colSIPARISSATIRSAYISI.FieldName = "SIPARISSATIRSAYISI";
            this.colSIPARISSATIRSAYISI.Name = "colSIPARISSATIRSAYISI";
            this.colSIPARISSATIRSAYISI.Visible = true;
            this.colSIPARISSATIRSAYISI.VisibleIndex = 29;
            // 
            // colTICARIPRGTURU
            // 
            this.colTICARIPRGTURU.FieldName = "TICARIPRGTURU";
            this.colTICARIPRGTURU.Name = "colTICARIPRGTURU";
            this.colTICARIPRGTURU.Visible = true;
            this.colTICARIPRGTURU.VisibleIndex = 30;
            // 
            // colISK1YETKI
            // 
            this.colISK1YETKI.FieldName = "ISK1YETKI";
            this.colISK1YETKI.Name = "colISK1YETKI";
            this.colISK1YETKI.Visible = true;
            this.colISK1YETKI.VisibleIndex = 31;
            // 
            // colISK2YETKI
            // 
            this.colISK2YETKI.FieldName = "ISK2YETKI";
            this.colISK2YETKI.Name = "colISK2YETKI";
            this.colISK2YETKI.Visible = true;
            this.colISK2YETKI.VisibleIndex = 32;
            // 
            // colISK3YETKI
            // 
            this.colISK3YETKI.FieldName = "ISK3YETKI";
            this.colISK3YETKI.Name = "colISK3YETKI";
            this.colISK3YETKI.Visible = true;
            this.colISK3YETKI.VisibleIndex = 33;
            // 
            // colISK4YETKI
            // 
            this.colISK4YETKI.FieldName = "ISK4YETKI";
            this.colISK4YETKI.Name = "colISK4YETKI";
            this.colISK4YETKI.Visible = true;
            this.colISK4YETKI.VisibleIndex = 34;
            // 
            // colISK5YETKI
            // 
            this.colISK5YETKI.FieldName = "ISK5YETKI";
            this.colISK5YETKI.Name = "colISK5YETKI";
            this.colISK5YETKI.Visible = true;
            this.colISK5YETKI.VisibleIndex = 35;
            // 
            // colISK6YETKI
            // 
            this.colISK6YETKI.FieldName = "ISK6YETKI";
            this.colISK6YETKI.Name = "colISK6YETKI";
            this.colISK6YETKI.Visible = true;
            this.colISK6YETKI.VisibleIndex = 36;
            // 
            // colFIYATDAHIL
            // 
            this.colFIYATDAHIL.FieldName = "FIYATDAHIL";
            this.colFIYATDAHIL.Name = "colFIYATDAHIL";
            this.colFIYATDAHIL.Visible = true;
            this.colFIYATDAHIL.VisibleIndex = 37;
            // 
            // colSIPARISBRMYETKI1
            // 
            this.colSIPARISBRMYETKI1.FieldName = "SIPARISBRMYETKI1";
            this.colSIPARISBRMYETKI1.Name = "colSIPARISBRMYETKI1";
            this.colSIPARISBRMYETKI1.Visible = true;
            this.colSIPARISBRMYETKI1.VisibleIndex = 38;
            // 
            // colSIPARISBRMYETKI2
            // 
            this.colSIPARISBRMYETKI2.FieldName = "SIPARISBRMYETKI2";
            this.colSIPARISBRMYETKI2.Name = "colSIPARISBRMYETKI2";
            this.colSIPARISBRMYETKI2.Visible = true;
            this.colSIPARISBRMYETKI2.VisibleIndex = 39;
            // 
            // colSIPARISBRMYETKI3
            // 
            this.colSIPARISBRMYETKI3.FieldName = "SIPARISBRMYETKI3";
            this.colSIPARISBRMYETKI3.Name = "colSIPARISBRMYETKI3";
            this.colSIPARISBRMYETKI3.Visible = true;
            this.colSIPARISBRMYETKI3.VisibleIndex = 40;
            // 
            // colSIPARISKULLANIKDVDAHIL
            // 
            this.colSIPARISKULLANIKDVDAHIL.FieldName = "SIPARISKULLANIKDVDAHIL";
            this.colSIPARISKULLANIKDVDAHIL.Name = "colSIPARISKULLANIKDVDAHIL";
            this.colSIPARISKULLANIKDVDAHIL.Visible = true;
            this.colSIPARISKULLANIKDVDAHIL.VisibleIndex = 41;
            // 
            // colSIPARISVADEDEGISINCEKOSULLARIUYGULA
            // 
            this.colSIPARISVADEDEGISINCEKOSULLARIUYGULA.FieldName = "SIPARISVADEDEGISINCEKOSULLARIUYGULA";
            this.colSIPARISVADEDEGISINCEKOSULLARIUYGULA.Name = "colSIPARISVADEDEGISINCEKOSULLARIUYGULA";
            this.colSIPARISVADEDEGISINCEKOSULLARIUYGULA.Visible = true;
            this.colSIPARISVADEDEGISINCEKOSULLARIUYGULA.VisibleIndex = 42;
            // 
            // colSIPARISETKINOLMAYANISKGIZLE
            // 
            this.colSIPARISETKINOLMAYANISKGIZLE.FieldName = "SIPARISETKINOLMAYANISKGIZLE";
            this.colSIPARISETKINOLMAYANISKGIZLE.Name = "colSIPARISETKINOLMAYANISKGIZLE";
            this.colSIPARISETKINOLMAYANISKGIZLE.Visible = true;
            this.colSIPARISETKINOLMAYANISKGIZLE.VisibleIndex = 43;
            // 
            // colFONTFAMILY
            // 
            this.colFONTFAMILY.FieldName = "FONTFAMILY";
            this.colFONTFAMILY.Name = "colFONTFAMILY";
            this.colFONTFAMILY.Visible = true;
            this.colFONTFAMILY.VisibleIndex = 44;
            // 
            // colFONTSIZE
            // 
            this.colFONTSIZE.FieldName = "FONTSIZE";
            this.colFONTSIZE.Name = "colFONTSIZE";
            this.colFONTSIZE.Visible = true;
            this.colFONTSIZE.VisibleIndex = 45;
            // 
            // colFONTSTYLE
            // 
            this.colFONTSTYLE.FieldName = "FONTSTYLE";
            this.colFONTSTYLE.Name = "colFONTSTYLE";
            this.colFONTSTYLE.Visible = true;
            this.colFONTSTYLE.VisibleIndex = 46;
            // 
            // colAKTARIMDEPO
            // 
            this.colAKTARIMDEPO.FieldName = "AKTARIMDEPO";
            this.colAKTARIMDEPO.Name = "colAKTARIMDEPO";
            this.colAKTARIMDEPO.Visible = true;
            this.colAKTARIMDEPO.VisibleIndex = 47;
            // 
            // colSTOKGOREBILIR
            // 
            this.colSTOKGOREBILIR.FieldName = "STOKGOREBILIR";
            this.colSTOKGOREBILIR.Name = "colSTOKGOREBILIR";
            this.colSTOKGOREBILIR.Visible = true;
            this.colSTOKGOREBILIR.VisibleIndex = 48;
            // 
            // colLOGOBIRIMSETITERSOZELKOD
            // 
            this.colLOGOBIRIMSETITERSOZELKOD.FieldName = "LOGOBIRIMSETITERSOZELKOD";
            this.colLOGOBIRIMSETITERSOZELKOD.Name = "colLOGOBIRIMSETITERSOZELKOD";
            this.colLOGOBIRIMSETITERSOZELKOD.Visible = true;
            this.colLOGOBIRIMSETITERSOZELKOD.VisibleIndex = 49;
            // 
            // colNAKITKASA
            // 
            this.colNAKITKASA.FieldName = "NAKITKASA";
            this.colNAKITKASA.Name = "colNAKITKASA";
            this.colNAKITKASA.Visible = true;
            this.colNAKITKASA.VisibleIndex = 50;
            // 
            // colRISKTURU
            // 
            this.colRISKTURU.FieldName = "RISKTURU";
            this.colRISKTURU.Name = "colRISKTURU";
            this.colRISKTURU.Visible = true;
            this.colRISKTURU.VisibleIndex = 51;
            // 
            // colVADEGOREBILIR
            // 
            this.colVADEGOREBILIR.FieldName = "VADEGOREBILIR";
            this.colVADEGOREBILIR.Name = "colVADEGOREBILIR";
            this.colVADEGOREBILIR.Visible = true;
            this.colVADEGOREBILIR.VisibleIndex = 52;
            // 
            // colTAHSILATMAKBUZUYAZDIRIYOR
            // 
            this.colTAHSILATMAKBUZUYAZDIRIYOR.FieldName = "TAHSILATMAKBUZUYAZDIRIYOR";
            this.colTAHSILATMAKBUZUYAZDIRIYOR.Name = "colTAHSILATMAKBUZUYAZDIRIYOR";
            this.colTAHSILATMAKBUZUYAZDIRIYOR.Visible = true;
            this.colTAHSILATMAKBUZUYAZDIRIYOR.VisibleIndex = 53;
            // 
            // colTAHSILATOTOGONDERMEDK
            // 
            this.colTAHSILATOTOGONDERMEDK.FieldName = "TAHSILATOTOGONDERMEDK";
            this.colTAHSILATOTOGONDERMEDK.Name = "colTAHSILATOTOGONDERMEDK";
            this.colTAHSILATOTOGONDERMEDK.Visible = true;
            this.colTAHSILATOTOGONDERMEDK.VisibleIndex = 54;
            // 
            // colSIPARISOTOGONDERMEDK
            // 
            this.colSIPARISOTOGONDERMEDK.FieldName = "SIPARISOTOGONDERMEDK";
            this.colSIPARISOTOGONDERMEDK.Name = "colSIPARISOTOGONDERMEDK";
            this.colSIPARISOTOGONDERMEDK.Visible = true;
            this.colSIPARISOTOGONDERMEDK.VisibleIndex = 55;
            // 
            // colSATIRRENKUYARILARI
            // 
            this.colSATIRRENKUYARILARI.FieldName = "SATIRRENKUYARILARI";
            this.colSATIRRENKUYARILARI.Name = "colSATIRRENKUYARILARI";
            this.colSATIRRENKUYARILARI.Visible = true;
            this.colSATIRRENKUYARILARI.VisibleIndex = 56;
            // 
            // colESKISIPARISLERAKTARILDIKTANSONRAKALANLARSILINECEK
            // 
            this.colESKISIPARISLERAKTARILDIKTANSONRAKALANLARSILINECEK.FieldName = "ESKISIPARISLERAKTARILDIKTANSONRAKALANLARSILINECEK";
            this.colESKISIPARISLERAKTARILDIKTANSONRAKALANLARSILINECEK.Name = "colESKISIPARISLERAKTARILDIKTANSONRAKALANLARSILINECEK";
            this.colESKISIPARISLERAKTARILDIKTANSONRAKALANLARSILINECEK.Visible = true;
            this.colESKISIPARISLERAKTARILDIKTANSONRAKALANLARSILINECEK.VisibleIndex = 57;
            // 
            // colCEKSENETGOREBILIR
            // 
            this.colCEKSENETGOREBILIR.FieldName = "CEKSENETGOREBILIR";
            this.colCEKSENETGOREBILIR.Name = "colCEKSENETGOREBILIR";
            this.colCEKSENETGOREBILIR.Visible = true;
            this.colCEKSENETGOREBILIR.VisibleIndex = 58;
            // 
            // colEXTREGOREBILIR
            // 
            this.colEXTREGOREBILIR.FieldName = "EXTREGOREBILIR";
            this.colEXTREGOREBILIR.Name = "colEXTREGOREBILIR";
            this.colEXTREGOREBILIR.Visible = true;
            this.colEXTREGOREBILIR.VisibleIndex = 59;
            // 
            // colFATURAGOREBILIR
            // 
            this.colFATURAGOREBILIR.FieldName = "FATURAGOREBILIR";
            this.colFATURAGOREBILIR.Name = "colFATURAGOREBILIR";
            this.colFATURAGOREBILIR.Visible = true;
            this.colFATURAGOREBILIR.VisibleIndex = 60;
            // 
            // colHIZLIGIRISKULLANIYOR
            // 
            this.colHIZLIGIRISKULLANIYOR.FieldName = "HIZLIGIRISKULLANIYOR";
            this.colHIZLIGIRISKULLANIYOR.Name = "colHIZLIGIRISKULLANIYOR";
            this.colHIZLIGIRISKULLANIYOR.Visible = true;
            this.colHIZLIGIRISKULLANIYOR.VisibleIndex = 61;
            // 
            // colZIYARETKULLANIYOR
            // 
            this.colZIYARETKULLANIYOR.FieldName = "ZIYARETKULLANIYOR";
            this.colZIYARETKULLANIYOR.Name = "colZIYARETKULLANIYOR";
            this.colZIYARETKULLANIYOR.Visible = true;
            this.colZIYARETKULLANIYOR.VisibleIndex = 62;
            // 
            // colREHBERDEHIZLIISK1_KULLANIYOR
            // 
            this.colREHBERDEHIZLIISK1_KULLANIYOR.FieldName = "REHBERDEHIZLIISK1_KULLANIYOR";
            this.colREHBERDEHIZLIISK1_KULLANIYOR.Name = "colREHBERDEHIZLIISK1_KULLANIYOR";
            this.colREHBERDEHIZLIISK1_KULLANIYOR.Visible = true;
            this.colREHBERDEHIZLIISK1_KULLANIYOR.VisibleIndex = 63;
            // 
            // colREHBERDEHIZLIISK2_KULLANIYOR
            // 
            this.colREHBERDEHIZLIISK2_KULLANIYOR.FieldName = "REHBERDEHIZLIISK2_KULLANIYOR";
            this.colREHBERDEHIZLIISK2_KULLANIYOR.Name = "colREHBERDEHIZLIISK2_KULLANIYOR";
            this.colREHBERDEHIZLIISK2_KULLANIYOR.Visible = true;
            this.colREHBERDEHIZLIISK2_KULLANIYOR.VisibleIndex = 64;
            // 
            // colREHBERDEHIZLIISK3_KULLANIYOR
            // 
            this.colREHBERDEHIZLIISK3_KULLANIYOR.FieldName = "REHBERDEHIZLIISK3_KULLANIYOR";
            this.colREHBERDEHIZLIISK3_KULLANIYOR.Name = "colREHBERDEHIZLIISK3_KULLANIYOR";
            this.colREHBERDEHIZLIISK3_KULLANIYOR.Visible = true;
            this.colREHBERDEHIZLIISK3_KULLANIYOR.VisibleIndex = 65;
            // 
            // colREHBERDEHIZLIISK4_KULLANIYOR
            // 
            this.colREHBERDEHIZLIISK4_KULLANIYOR.FieldName = "REHBERDEHIZLIISK4_KULLANIYOR";
            this.colREHBERDEHIZLIISK4_KULLANIYOR.Name = "colREHBERDEHIZLIISK4_KULLANIYOR";
            this.colREHBERDEHIZLIISK4_KULLANIYOR.Visible = true;
            this.colREHBERDEHIZLIISK4_KULLANIYOR.VisibleIndex = 66;
            // 
            // colREHBERDEHIZLIISK5_KULLANIYOR
            // 
            this.colREHBERDEHIZLIISK5_KULLANIYOR.FieldName = "REHBERDEHIZLIISK5_KULLANIYOR";
            this.colREHBERDEHIZLIISK5_KULLANIYOR.Name = "colREHBERDEHIZLIISK5_KULLANIYOR";
            this.colREHBERDEHIZLIISK5_KULLANIYOR.Visible = true;
            this.colREHBERDEHIZLIISK5_KULLANIYOR.VisibleIndex = 67;
            // 
            // colREHBERDEHIZLIISK6_KULLANIYOR
            // 
            this.colREHBERDEHIZLIISK6_KULLANIYOR.FieldName = "REHBERDEHIZLIISK6_KULLANIYOR";
            this.colREHBERDEHIZLIISK6_KULLANIYOR.Name = "colREHBERDEHIZLIISK6_KULLANIYOR";
            this.colREHBERDEHIZLIISK6_KULLANIYOR.Visible = true;
            this.colREHBERDEHIZLIISK6_KULLANIYOR.VisibleIndex = 68;
            // 
            // colCARIBILGIBUTONU
            // 
            this.colCARIBILGIBUTONU.FieldName = "CARIBILGIBUTONU";
            this.colCARIBILGIBUTONU.Name = "colCARIBILGIBUTONU";
            this.colCARIBILGIBUTONU.Visible = true;
            this.colCARIBILGIBUTONU.VisibleIndex = 69;
            // 
            // colGIRISTURU
            // 
            this.colGIRISTURU.FieldName = "GIRISTURU";
            this.colGIRISTURU.Name = "colGIRISTURU";
            this.colGIRISTURU.Visible = true;
            this.colGIRISTURU.VisibleIndex = 70;
            // 
            // colFATNO
            // 
            this.colFATNO.FieldName = "FATNO";
            this.colFATNO.Name = "colFATNO";
            this.colFATNO.Visible = true;
            this.colFATNO.VisibleIndex = 71;
            // 
            // colFATNOUZUN
            // 
            this.colFATNOUZUN.FieldName = "FATNOUZUN";
            this.colFATNOUZUN.Name = "colFATNOUZUN";
            this.colFATNOUZUN.Visible = true;
            this.colFATNOUZUN.VisibleIndex = 72;
            // 
            // colKATEGORILEREGORESIPARISALIYOR
            // 
            this.colKATEGORILEREGORESIPARISALIYOR.FieldName = "KATEGORILEREGORESIPARISALIYOR";
            this.colKATEGORILEREGORESIPARISALIYOR.Name = "colKATEGORILEREGORESIPARISALIYOR";
            this.colKATEGORILEREGORESIPARISALIYOR.Visible = true;
            this.colKATEGORILEREGORESIPARISALIYOR.VisibleIndex = 73;
            // 
            // colRUTYONETIMINIYAPIYOR
            // 
            this.colRUTYONETIMINIYAPIYOR.FieldName = "RUTYONETIMINIYAPIYOR";
            this.colRUTYONETIMINIYAPIYOR.Name = "colRUTYONETIMINIYAPIYOR";
            this.colRUTYONETIMINIYAPIYOR.Visible = true;
            this.colRUTYONETIMINIYAPIYOR.VisibleIndex = 74;
            // 
            // colOZELDEPOSORGUSU
            // 
            this.colOZELDEPOSORGUSU.FieldName = "OZELDEPOSORGUSU";
            this.colOZELDEPOSORGUSU.Name = "colOZELDEPOSORGUSU";
            this.colOZELDEPOSORGUSU.Visible = true;
            this.colOZELDEPOSORGUSU.VisibleIndex = 75;
            // 
            // colRUTTANIMLAMAKULLANIYOR
            // 
            this.colRUTTANIMLAMAKULLANIYOR.FieldName = "RUTTANIMLAMAKULLANIYOR";
            this.colRUTTANIMLAMAKULLANIYOR.Name = "colRUTTANIMLAMAKULLANIYOR";
            this.colRUTTANIMLAMAKULLANIYOR.Visible = true;
            this.colRUTTANIMLAMAKULLANIYOR.VisibleIndex = 76;
            // 
            // colMALZEMEHAREKETLERINIGOREBILIR
            // 
            this.colMALZEMEHAREKETLERINIGOREBILIR.FieldName = "MALZEMEHAREKETLERINIGOREBILIR";
            this.colMALZEMEHAREKETLERINIGOREBILIR.Name = "colMALZEMEHAREKETLERINIGOREBILIR";
            this.colMALZEMEHAREKETLERINIGOREBILIR.Visible = true;
            this.colMALZEMEHAREKETLERINIGOREBILIR.VisibleIndex = 77;
            // 
            // colMAXRAPORARALIGI
            // 
            this.colMAXRAPORARALIGI.FieldName = "MAXRAPORARALIGI";
            this.colMAXRAPORARALIGI.Name = "colMAXRAPORARALIGI";
            this.colMAXRAPORARALIGI.Visible = true;
            this.colMAXRAPORARALIGI.VisibleIndex = 78;
            // 
            // colKAPANMAMISHESAPISLEMTARIHIGUNSAYISI
            // 
            this.colKAPANMAMISHESAPISLEMTARIHIGUNSAYISI.FieldName = "KAPANMAMISHESAPISLEMTARIHIGUNSAYISI";
            this.colKAPANMAMISHESAPISLEMTARIHIGUNSAYISI.Name = "colKAPANMAMISHESAPISLEMTARIHIGUNSAYISI";
            this.colKAPANMAMISHESAPISLEMTARIHIGUNSAYISI.Visible = true;
            this.colKAPANMAMISHESAPISLEMTARIHIGUNSAYISI.VisibleIndex = 79;
            // 
            // colKAPANMAMISISLEMUYARISIAKTIF
            // 
            this.colKAPANMAMISISLEMUYARISIAKTIF.FieldName = "KAPANMAMISISLEMUYARISIAKTIF";
            this.colKAPANMAMISISLEMUYARISIAKTIF.Name = "colKAPANMAMISISLEMUYARISIAKTIF";
            this.colKAPANMAMISISLEMUYARISIAKTIF.Visible = true;
            this.colKAPANMAMISISLEMUYARISIAKTIF.VisibleIndex = 80;
            // 
            // colGUNUGECMISVADEUYARISIAKTIF
            // 
            this.colGUNUGECMISVADEUYARISIAKTIF.FieldName = "GUNUGECMISVADEUYARISIAKTIF";
            this.colGUNUGECMISVADEUYARISIAKTIF.Name = "colGUNUGECMISVADEUYARISIAKTIF";
            this.colGUNUGECMISVADEUYARISIAKTIF.Visible = true;
            this.colGUNUGECMISVADEUYARISIAKTIF.VisibleIndex = 81;
            // 
            // colCARIUYARIGORUNTULEMESIAKTIF
            // 
            this.colCARIUYARIGORUNTULEMESIAKTIF.FieldName = "CARIUYARIGORUNTULEMESIAKTIF";
            this.colCARIUYARIGORUNTULEMESIAKTIF.Name = "colCARIUYARIGORUNTULEMESIAKTIF";
            this.colCARIUYARIGORUNTULEMESIAKTIF.Visible = true;
            this.colCARIUYARIGORUNTULEMESIAKTIF.VisibleIndex = 82;
            // 
            // colPROJETURU
            // 
            this.colPROJETURU.FieldName = "PROJETURU";
            this.colPROJETURU.Name = "colPROJETURU";
            this.colPROJETURU.Visible = true;
            this.colPROJETURU.VisibleIndex = 83;
            // 
            // colDEPOSISTEMIKULLANIYOR
            // 
            this.colDEPOSISTEMIKULLANIYOR.FieldName = "DEPOSISTEMIKULLANIYOR";
            this.colDEPOSISTEMIKULLANIYOR.Name = "colDEPOSISTEMIKULLANIYOR";
            this.colDEPOSISTEMIKULLANIYOR.Visible = true;
            this.colDEPOSISTEMIKULLANIYOR.VisibleIndex = 84;
            // 
            // colTERMINALADI
            // 
            this.colTERMINALADI.FieldName = "TERMINALADI";
            this.colTERMINALADI.Name = "colTERMINALADI";
            this.colTERMINALADI.Visible = true;
            this.colTERMINALADI.VisibleIndex = 85;
            // 
            // colARACPLAKA
            // 
            this.colARACPLAKA.FieldName = "ARACPLAKA";
            this.colARACPLAKA.Name = "colARACPLAKA";
            this.colARACPLAKA.Visible = true;
            this.colARACPLAKA.VisibleIndex = 86;
            // 
            // colANAKATEGORIALAN
            // 
            this.colANAKATEGORIALAN.FieldName = "ANAKATEGORIALAN";
            this.colANAKATEGORIALAN.Name = "colANAKATEGORIALAN";
            this.colANAKATEGORIALAN.Visible = true;
            this.colANAKATEGORIALAN.VisibleIndex = 87;
            // 
            // colALTKATEGORIALAN
            // 
            this.colALTKATEGORIALAN.FieldName = "ALTKATEGORIALAN";
            this.colALTKATEGORIALAN.Name = "colALTKATEGORIALAN";
            this.colALTKATEGORIALAN.Visible = true;
            this.colALTKATEGORIALAN.VisibleIndex = 88;
            // 
            // colGRUPALAN
            // 
            this.colGRUPALAN.FieldName = "GRUPALAN";
            this.colGRUPALAN.Name = "colGRUPALAN";
            this.colGRUPALAN.Visible = true;
            this.colGRUPALAN.VisibleIndex = 89;
            // 
            // colKULLANICIRAPORADMIN
            // 
            this.colKULLANICIRAPORADMIN.FieldName = "KULLANICIRAPORADMIN";
            this.colKULLANICIRAPORADMIN.Name = "colKULLANICIRAPORADMIN";
            this.colKULLANICIRAPORADMIN.Visible = true;
            this.colKULLANICIRAPORADMIN.VisibleIndex = 90;
            // 
            // colISKUSTSINIRI
            // 
            this.colISKUSTSINIRI.FieldName = "ISKUSTSINIRI";
            this.colISKUSTSINIRI.Name = "colISKUSTSINIRI";
            this.colISKUSTSINIRI.Visible = true;
            this.colISKUSTSINIRI.VisibleIndex = 91;
            // 
            // colISKUSTSINIRDAVRANMA
            // 
            this.colISKUSTSINIRDAVRANMA.FieldName = "ISKUSTSINIRDAVRANMA";
            this.colISKUSTSINIRDAVRANMA.Name = "colISKUSTSINIRDAVRANMA";
            this.colISKUSTSINIRDAVRANMA.Visible = true;
            this.colISKUSTSINIRDAVRANMA.VisibleIndex = 92;
            // 
            // colFATSERI
            // 
            this.colFATSERI.FieldName = "FATSERI";
            this.colFATSERI.Name = "colFATSERI";
            this.colFATSERI.Visible = true;
            this.colFATSERI.VisibleIndex = 93;
            // 
            // colMALIYETTURU
            // 
            this.colMALIYETTURU.FieldName = "MALIYETTURU";
            this.colMALIYETTURU.Name = "colMALIYETTURU";
            this.colMALIYETTURU.Visible = true;
            this.colMALIYETTURU.VisibleIndex = 94;
            // 
            // colLOGOSIRKETGECENYIL
            // 
            this.colLOGOSIRKETGECENYIL.FieldName = "LOGOSIRKETGECENYIL";
            this.colLOGOSIRKETGECENYIL.Name = "colLOGOSIRKETGECENYIL";
            this.colLOGOSIRKETGECENYIL.Visible = true;
            this.colLOGOSIRKETGECENYIL.VisibleIndex = 95;
            // 
            // colLOGODONEMGECENYIL
            // 
            this.colLOGODONEMGECENYIL.FieldName = "LOGODONEMGECENYIL";
            this.colLOGODONEMGECENYIL.Name = "colLOGODONEMGECENYIL";
            this.colLOGODONEMGECENYIL.Visible = true;
            this.colLOGODONEMGECENYIL.VisibleIndex = 96;
            // 
            // colDATABASEGECENYIL
            // 
            this.colDATABASEGECENYIL.FieldName = "DATABASEGECENYIL";
            this.colDATABASEGECENYIL.Name = "colDATABASEGECENYIL";
            this.colDATABASEGECENYIL.Visible = true;
            this.colDATABASEGECENYIL.VisibleIndex = 97;
            // 
            // colNETSISSUBEGECENYIL
            // 
            this.colNETSISSUBEGECENYIL.FieldName = "NETSISSUBEGECENYIL";
            this.colNETSISSUBEGECENYIL.Name = "colNETSISSUBEGECENYIL";
            this.colNETSISSUBEGECENYIL.Visible = true;
            this.colNETSISSUBEGECENYIL.VisibleIndex = 98;
            // 
            // colFIYETDEGISTIRMEYETKISI
            // 
            this.colFIYETDEGISTIRMEYETKISI.FieldName = "FIYETDEGISTIRMEYETKISI";
            this.colFIYETDEGISTIRMEYETKISI.Name = "colFIYETDEGISTIRMEYETKISI";
            this.colFIYETDEGISTIRMEYETKISI.Visible = true;
            this.colFIYETDEGISTIRMEYETKISI.VisibleIndex = 99;
            // 
            // colTANIMLIFIYATKDVDAHIL
            // 
            this.colTANIMLIFIYATKDVDAHIL.FieldName = "TANIMLIFIYATKDVDAHIL";
            this.colTANIMLIFIYATKDVDAHIL.Name = "colTANIMLIFIYATKDVDAHIL";
            this.colTANIMLIFIYATKDVDAHIL.Visible = true;
            this.colTANIMLIFIYATKDVDAHIL.VisibleIndex = 100;
            // 
            // colSTOKPARAMETRE
            // 
            this.colSTOKPARAMETRE.FieldName = "STOKPARAMETRE";
            this.colSTOKPARAMETRE.Name = "colSTOKPARAMETRE";
            this.colSTOKPARAMETRE.Visible = true;
            this.colSTOKPARAMETRE.VisibleIndex = 101;
            // 
            // colSATISBUTCEKULLANIMI
            // 
            this.colSATISBUTCEKULLANIMI.FieldName = "SATISBUTCEKULLANIMI";
            this.colSATISBUTCEKULLANIMI.Name = "colSATISBUTCEKULLANIMI";
            this.colSATISBUTCEKULLANIMI.Visible = true;
            this.colSATISBUTCEKULLANIMI.VisibleIndex = 102;
            // 
            // colSATISBUTCEKARLILIKALTSINIR
            // 
            this.colSATISBUTCEKARLILIKALTSINIR.FieldName = "SATISBUTCEKARLILIKALTSINIR";
            this.colSATISBUTCEKARLILIKALTSINIR.Name = "colSATISBUTCEKARLILIKALTSINIR";
            this.colSATISBUTCEKARLILIKALTSINIR.Visible = true;
            this.colSATISBUTCEKARLILIKALTSINIR.VisibleIndex = 103;
            // 
            // colPARCALISENETKASASI
            // 
            this.colPARCALISENETKASASI.FieldName = "PARCALISENETKASASI";
            this.colPARCALISENETKASASI.Name = "colPARCALISENETKASASI";
            this.colPARCALISENETKASASI.Visible = true;
            this.colPARCALISENETKASASI.VisibleIndex = 104;
            // 
            // colISK1ONAYA
            // 
            this.colISK1ONAYA.FieldName = "ISK1ONAYA";
            this.colISK1ONAYA.Name = "colISK1ONAYA";
            this.colISK1ONAYA.Visible = true;
            this.colISK1ONAYA.VisibleIndex = 105;
            // 
            // colISK2ONAYA
            // 
            this.colISK2ONAYA.FieldName = "ISK2ONAYA";
            this.colISK2ONAYA.Name = "colISK2ONAYA";
            this.colISK2ONAYA.Visible = true;
            this.colISK2ONAYA.VisibleIndex = 106;
            // 
            // colISK3ONAYA
            // 
            this.colISK3ONAYA.FieldName = "ISK3ONAYA";
            this.colISK3ONAYA.Name = "colISK3ONAYA";
            this.colISK3ONAYA.Visible = true;
            this.colISK3ONAYA.VisibleIndex = 107;
            // 
            // colISK4ONAYA
            // 
            this.colISK4ONAYA.FieldName = "ISK4ONAYA";
            this.colISK4ONAYA.Name = "colISK4ONAYA";
            this.colISK4ONAYA.Visible = true;
            this.colISK4ONAYA.VisibleIndex = 108;
            // 
            // colISK5ONAYA
            // 
            this.colISK5ONAYA.FieldName = "ISK5ONAYA";
            this.colISK5ONAYA.Name = "colISK5ONAYA";
            this.colISK5ONAYA.Visible = true;
            this.colISK5ONAYA.VisibleIndex = 109;
            // 
            // colISK6ONAYA
            // 
            this.colISK6ONAYA.FieldName = "ISK6ONAYA";
            this.colISK6ONAYA.Name = "colISK6ONAYA";
            this.colISK6ONAYA.Visible = true;
            this.colISK6ONAYA.VisibleIndex = 110;
            // 
            // colNETSISKENDIKOSULLARINIKULLANMA
            // 
            this.colNETSISKENDIKOSULLARINIKULLANMA.FieldName = "NETSISKENDIKOSULLARINIKULLANMA";
            this.colNETSISKENDIKOSULLARINIKULLANMA.Name = "colNETSISKENDIKOSULLARINIKULLANMA";
            this.colNETSISKENDIKOSULLARINIKULLANMA.Visible = true;
            this.colNETSISKENDIKOSULLARINIKULLANMA.VisibleIndex = 111;
            // 
            // colSEVKIYATCIPERSONEL
            // 
            this.colSEVKIYATCIPERSONEL.FieldName = "SEVKIYATCIPERSONEL";
            this.colSEVKIYATCIPERSONEL.Name = "colSEVKIYATCIPERSONEL";
            this.colSEVKIYATCIPERSONEL.Visible = true;
            this.colSEVKIYATCIPERSONEL.VisibleIndex = 112;
            // 
            // colMARKAALAN
            // 
            this.colMARKAALAN.FieldName = "MARKAALAN";
            this.colMARKAALAN.Name = "colMARKAALAN";
            this.colMARKAALAN.Visible = true;
            this.colMARKAALAN.VisibleIndex = 113;
            // 
            // colSONONLINEOLMAZAMANI
            // 
            this.colSONONLINEOLMAZAMANI.FieldName = "SONONLINEOLMAZAMANI";
            this.colSONONLINEOLMAZAMANI.Name = "colSONONLINEOLMAZAMANI";
            this.colSONONLINEOLMAZAMANI.Visible = true;
            this.colSONONLINEOLMAZAMANI.VisibleIndex = 114;
            // 
            // colSTOKSUZLARASIPARISGIREMESIN
            // 
            this.colSTOKSUZLARASIPARISGIREMESIN.FieldName = "STOKSUZLARASIPARISGIREMESIN";
            this.colSTOKSUZLARASIPARISGIREMESIN.Name = "colSTOKSUZLARASIPARISGIREMESIN";
            this.colSTOKSUZLARASIPARISGIREMESIN.Visible = true;
            this.colSTOKSUZLARASIPARISGIREMESIN.VisibleIndex = 115;
            // 
            // colSIPARISTESEVKADRESIZORUNLU
            // 
            this.colSIPARISTESEVKADRESIZORUNLU.FieldName = "SIPARISTESEVKADRESIZORUNLU";
            this.colSIPARISTESEVKADRESIZORUNLU.Name = "colSIPARISTESEVKADRESIZORUNLU";
            this.colSIPARISTESEVKADRESIZORUNLU.Visible = true;
            this.colSIPARISTESEVKADRESIZORUNLU.VisibleIndex = 116;
            // 
            // colCARIUYARIKULLANIMOFLINE
            // 
            this.colCARIUYARIKULLANIMOFLINE.FieldName = "CARIUYARIKULLANIMOFLINE";
            this.colCARIUYARIKULLANIMOFLINE.Name = "colCARIUYARIKULLANIMOFLINE";
            this.colCARIUYARIKULLANIMOFLINE.Visible = true;
            this.colCARIUYARIKULLANIMOFLINE.VisibleIndex = 117;
            // 
            // colISLEMTARIHIGECUYARISIDAVRANIM
            // 
            this.colISLEMTARIHIGECUYARISIDAVRANIM.FieldName = "ISLEMTARIHIGECUYARISIDAVRANIM";
            this.colISLEMTARIHIGECUYARISIDAVRANIM.Name = "colISLEMTARIHIGECUYARISIDAVRANIM";
            this.colISLEMTARIHIGECUYARISIDAVRANIM.Visible = true;
            this.colISLEMTARIHIGECUYARISIDAVRANIM.VisibleIndex = 118;
            // 
            // colVADETARIHIGECUYARISIDAVRANIM
            // 
            this.colVADETARIHIGECUYARISIDAVRANIM.FieldName = "VADETARIHIGECUYARISIDAVRANIM";
            this.colVADETARIHIGECUYARISIDAVRANIM.Name = "colVADETARIHIGECUYARISIDAVRANIM";
            this.colVADETARIHIGECUYARISIDAVRANIM.Visible = true;
            this.colVADETARIHIGECUYARISIDAVRANIM.VisibleIndex = 119;
            // 
            // colOTOMASYONSISTEMIDB
            // 
            this.colOTOMASYONSISTEMIDB.FieldName = "OTOMASYONSISTEMIDB";
            this.colOTOMASYONSISTEMIDB.Name = "colOTOMASYONSISTEMIDB";
            this.colOTOMASYONSISTEMIDB.Visible = true;
            this.colOTOMASYONSISTEMIDB.VisibleIndex = 120;
            // 
            // colMALIYETTENSATIS
            // 
            this.colMALIYETTENSATIS.FieldName = "MALIYETTENSATIS";
            this.colMALIYETTENSATIS.Name = "colMALIYETTENSATIS";
            this.colMALIYETTENSATIS.Visible = true;
            this.colMALIYETTENSATIS.VisibleIndex = 121;
            // 
            // colVEGAFIRMA
            // 
            this.colVEGAFIRMA.FieldName = "VEGAFIRMA";
            this.colVEGAFIRMA.Name = "colVEGAFIRMA";
            this.colVEGAFIRMA.Visible = true;
            this.colVEGAFIRMA.VisibleIndex = 122;
            // 
            // colVEGADONEM
            // 
            this.colVEGADONEM.FieldName = "VEGADONEM";
            this.colVEGADONEM.Name = "colVEGADONEM";
            this.colVEGADONEM.Visible = true;
            this.colVEGADONEM.VisibleIndex = 123;
            // 
            // colGECENYILVEGAFIRMA
            // 
            this.colGECENYILVEGAFIRMA.FieldName = "GECENYILVEGAFIRMA";
            this.colGECENYILVEGAFIRMA.Name = "colGECENYILVEGAFIRMA";
            this.colGECENYILVEGAFIRMA.Visible = true;
            this.colGECENYILVEGAFIRMA.VisibleIndex = 124;
            // 
            // colGECENYILVEGADONEM
            // 
            this.colGECENYILVEGADONEM.FieldName = "GECENYILVEGADONEM";
            this.colGECENYILVEGADONEM.Name = "colGECENYILVEGADONEM";
            this.colGECENYILVEGADONEM.Visible = true;
            this.colGECENYILVEGADONEM.VisibleIndex = 125;
            // 
            // colMALIYETGOREBILIR
            // 
            this.colMALIYETGOREBILIR.FieldName = "MALIYETGOREBILIR";
            this.colMALIYETGOREBILIR.Name = "colMALIYETGOREBILIR";
            this.colMALIYETGOREBILIR.Visible = true;
            this.colMALIYETGOREBILIR.VisibleIndex = 126;
            // 
            // colFIYATSIFIRSIPARISGIRSIN
            // 
            this.colFIYATSIFIRSIPARISGIRSIN.FieldName = "FIYATSIFIRSIPARISGIRSIN";
            this.colFIYATSIFIRSIPARISGIRSIN.Name = "colFIYATSIFIRSIPARISGIRSIN";
            this.colFIYATSIFIRSIPARISGIRSIN.Visible = true;
            this.colFIYATSIFIRSIPARISGIRSIN.VisibleIndex = 127;
            // 
            // colTANIMLISAATSONRABILGIALMAZSAISLEMYAPAMAZ
            // 
            this.colTANIMLISAATSONRABILGIALMAZSAISLEMYAPAMAZ.FieldName = "TANIMLISAATSONRABILGIALMAZSAISLEMYAPAMAZ";
            this.colTANIMLISAATSONRABILGIALMAZSAISLEMYAPAMAZ.Name = "colTANIMLISAATSONRABILGIALMAZSAISLEMYAPAMAZ";
            this.colTANIMLISAATSONRABILGIALMAZSAISLEMYAPAMAZ.Visible = true;
            this.colTANIMLISAATSONRABILGIALMAZSAISLEMYAPAMAZ.VisibleIndex = 128;
            // 
            // colTANIMLIBILGIALMASAAT
            // 
            this.colTANIMLIBILGIALMASAAT.FieldName = "TANIMLIBILGIALMASAAT";
            this.colTANIMLIBILGIALMASAAT.Name = "colTANIMLIBILGIALMASAAT";
            this.colTANIMLIBILGIALMASAAT.Visible = true;
            this.colTANIMLIBILGIALMASAAT.VisibleIndex = 129;
            // 
            // colRAPORKATEGORITURU
            // 
            this.colRAPORKATEGORITURU.FieldName = "RAPORKATEGORITURU";
            this.colRAPORKATEGORITURU.Name = "colRAPORKATEGORITURU";
            this.colRAPORKATEGORITURU.Visible = true;
            this.colRAPORKATEGORITURU.VisibleIndex = 130;
            // 
            // colSECENEKLIFIYATUYGULAMASI
            // 
            this.colSECENEKLIFIYATUYGULAMASI.FieldName = "SECENEKLIFIYATUYGULAMASI";
            this.colSECENEKLIFIYATUYGULAMASI.Name = "colSECENEKLIFIYATUYGULAMASI";
            this.colSECENEKLIFIYATUYGULAMASI.Visible = true;
            this.colSECENEKLIFIYATUYGULAMASI.VisibleIndex = 131;
            // 
            // colSECENEKLIFIYATGRUPKODU2
            // 
            this.colSECENEKLIFIYATGRUPKODU2.FieldName = "SECENEKLIFIYATGRUPKODU2";
            this.colSECENEKLIFIYATGRUPKODU2.Name = "colSECENEKLIFIYATGRUPKODU2";
            this.colSECENEKLIFIYATGRUPKODU2.Visible = true;
            this.colSECENEKLIFIYATGRUPKODU2.VisibleIndex = 132;
            // 
            // colSECENEKLIFIYATGRUPKODU3
            // 
            this.colSECENEKLIFIYATGRUPKODU3.FieldName = "SECENEKLIFIYATGRUPKODU3";
            this.colSECENEKLIFIYATGRUPKODU3.Name = "colSECENEKLIFIYATGRUPKODU3";
            this.colSECENEKLIFIYATGRUPKODU3.Visible = true;
            this.colSECENEKLIFIYATGRUPKODU3.VisibleIndex = 133;
            // 
            // simpleButtonKaydet
            // 
            this.simpleButtonKaydet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonKaydet.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonKaydet.Image")));
            this.simpleButtonKaydet.Location = new System.Drawing.Point(878, 652);
            this.simpleButtonKaydet.Name = "simpleButtonKaydet";
            this.simpleButtonKaydet.Size = new System.Drawing.Size(105, 41);
            this.simpleButtonKaydet.TabIndex = 1;
            this.simpleButtonKaydet.Text = "Kaydet";
            this.simpleButtonKaydet.Click += new System.EventHandler(this.simpleButtonKaydet_Click);
            // 
            // FormSatisTemsilcisiKayitlari
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(986, 705);
            this.Controls.Add(this.simpleButtonKaydet);
            this.Controls.Add(this.gridControlPlasiyer);
            this.Name = "FormSatisTemsilcisiKayitlari";
            this.Text = "Satış Temsilcisi Parametre Tanımları";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSatisTemsilcisiKayitlari_FormClosing);
            this.Load += new System.EventHandler(this.FormSatisTemsilcisiKayitlari_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPlasiyer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewliste)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

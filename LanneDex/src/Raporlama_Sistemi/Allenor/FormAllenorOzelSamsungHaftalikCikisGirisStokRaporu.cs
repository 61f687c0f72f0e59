/*
 * Builds a weekly pivot of stock movement quantities for the stock cards whose KOD_1 equals the
 * text box value. It reports either outgoing non-return sales invoices and dispatch notes, or
 * incoming non-return purchase invoices and dispatch notes. The Raporla handler reads the combo
 * box index and calls one of two methods. Each method builds an almost identical SQL string,
 * differing mainly in its final row filter, then gives the resulting table to the pivot grid and
 * rebuilds the grid's fields. The grid is the shared state: Excel export and print preview both
 * read whatever the last run left in it, so they show an empty grid until a report has been run.
 */
using DevExpress.XtraGrid.Views.Grid;
using Kutuphanem;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPivotGrid;

namespace LanneDex.Raporlama_Sistemi.Allenor
{
    /// <summary>
    /// The report work runs directly inside the button click handlers, with no background work in
    /// this form, so the window waits while the query runs.
    /// </summary>
    public class FormAllenorOzelSamsungHaftalikCikisGirisStokRaporu : Form
    {
        #region Değişkenler

        private PivotGridControl pivotGridControlRapor;
        /// <summary>
        /// The selected index picks the report: 0 runs CellInRaporu and 1 runs CellOutRaporu.
        /// Typing is disabled in the designer, so only those two items can be selected.
        /// </summary>
        private ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRaporla;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// This text is compared for equality with TBLSTSABIT.KOD_1 to choose which stock cards
        /// enter the report. Its designer value is the filter used on the first run.
        /// </summary>
        private TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonYazdir;
        /// <summary>
        /// Dispose disposes this container, but the designer code here never creates or fills it,
        /// so it stays null and the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKapat;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExcel;


        #endregion
        public FormAllenorOzelSamsungHaftalikCikisGirisStokRaporu()
        {
            // This creates and lays out the controls and wires up the Click handlers. Nothing is
            // queried until Raporla is pressed.
            InitializeComponent();
        }

        private void simpleButtonRaporla_Click(object sender, EventArgs e)
        {
            // Any other index, such as -1 when nothing is selected, matches neither branch and
            // leaves the grid unchanged.
            if (comboBoxEdit1.SelectedIndex == 0)
            {
                CellInRaporu();
            }
            else if (comboBoxEdit1.SelectedIndex == 1)
            {
                CellOutRaporu();
            }
        }

        /// <summary>
        /// This builds the outgoing-movement query and shows its Miktar sums per product and week.
        /// Both report methods share the same column expressions and joins, so a change to one
        /// usually has to be made in the other as well.
        /// </summary>
        private void CellOutRaporu()
        {
            string sorgu = ""; sorgu = " SELECT  ";
            // The week key is the year times 100 plus the week number. For example, week 7 of a
            // year Y gives Y*100+7, so numeric order matches calendar order across year
            // boundaries.
            sorgu += " [Hafta]=DATEPART(yy,TBLFATUIRS.TARIH)*100+DATEPART(wk,TBLFATUIRS.TARIH),";
            sorgu += " [Urun]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
            sorgu += " [UreticiKodu]=(SELECT dbo.TRK(URETICI_KODU) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
            // This label depends on FTIRSIP, TIPI and the card's GRUP_KODU, all of which are fixed
            // within each group. Return types (TIPI 4 or 5) get the iade labels. The label is
            // returned in the table but never bound to a pivot field.
            sorgu += " [Tür]=CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "'  THEN 'Verilen Hizmet' WHEN '99991' THEN 'Gider Farkı Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alıştan İade Faturası' ELSE 'Satış Faturası' END) END  )  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "'  THEN 'Alınan Hizmet'  WHEN '99991' THEN 'Gider Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satıştan İade Faturası' ELSE 'Mal Alım Faturası' END) END  )  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alıştan İade İrsaliyesi' ELSE 'Satış İrsaliyesi' END)  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satıştan İade İrsaliyesi' ELSE 'Mal Alım İrsaliyesi' END)  ";
            sorgu += " ELSE 'Diğer'END , ";
            // This sign factor gives -1 for FTIRSIP 1 or 3 with TIPI 4 or 5, and +1 for other 1 or
            // 3 rows and for 2 or 4 rows without TIPI 4 or 5. Everything else falls to ELSE -1.
            // Because the final filter keeps only non-return rows, only the +1 branches can be
            // reached in either report.
            sorgu += "  [Miktar]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
            // A service line (HTUR 'E') with zero quantity counts as 1, so it still adds to the
            // sum. Any other line uses STHAR_GCMIK as it is. For example, a kept line with
            // quantity 3 adds 3.
            sorgu += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            sorgu += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            // Net and Brüt apply the same sign and quantity to the absolute net or gross price.
            // For example, NF 50 with quantity 2 gives 100.
            sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            sorgu += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            sorgu += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            // The VAT-inclusive total is ABS(NF) plus ABS(NF)/100*KDV. For example, NF 50 with KDV
            // 18 gives 50+9=59, and with quantity 2 the line adds 118.
            sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))  ";
            // This is a comma join with its conditions in WHERE. A movement line matches a
            // document header on document kind, account code (stored in STHAR_ACIKLAMA), branch
            // and document number.
            sorgu += " FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  ";
            sorgu += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            sorgu += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
            sorgu += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            sorgu += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
            // Movement lines with HTUR 'N' are left out entirely.
            sorgu += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
            // Both IN lists are pasted into the SQL unchanged, so each value must already be a
            // valid comma-separated list. A row must pass both lists, which means only branches
            // present in both are reported.
            sorgu += " AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ")) ";
            sorgu += " AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.AktifKullanici.NetsisSube + ")) ";
            // Single quotes are doubled so the text stays one SQL literal. For example, AB'C
            // becomes 'AB''C'.
            sorgu += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU from TBLSTSABIT WHERE  KOD_1 ='" + textEdit1.Text.Replace("'", "''") + "' ) )";
            // This keeps only rows where the CASE gives 1, which happens for FTIRSIP 1 or 3 with
            // TIPI not 4 or 5. Every other combination gives 0 and is dropped.
            sorgu += " AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
            sorgu += "WHEN TBLFATUIRS.FTIRSIP='2' THEN  (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 0 END)  ";
            sorgu += "WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END) ";
            sorgu += "WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 0 END)  ELSE 0 END  )=1";
            // Rows are grouped by the exact date rather than the week, so one week can produce
            // several rows for a product. The pivot grid adds these together in each week cell.
            sorgu += " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI ";
            DataTable dt = new DataTable();
            // An empty table and the finished query are handed to Datatable_islem, and the table
            // is used as the grid source as soon as the call returns.
            Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, sorgu);
            pivotGridControlRapor.DataSource = dt;
            // Only Urun, UreticiKodu, Hafta and Miktar become pivot fields. Net, Brüt, GenelTut
            // and Tür stay in the data source without a field, so they are never displayed.
            var fieldProductName = new PivotGridField("Urun", PivotArea.RowArea) { Caption = "Malzeme Adı" };
            var fieldCategoryName = new PivotGridField("UreticiKodu", PivotArea.RowArea) { Caption = "Malzeme Üretici " };
            var fieldOrderDate = new PivotGridField("Hafta", PivotArea.ColumnArea) { Caption = "Hafta" };
            // The N0 format shows the sums with no decimal places and with group separators.
            var fieldQuantity = new PivotGridField("Miktar", PivotArea.DataArea) { Caption = "Miktar", CellFormat = { FormatType = FormatType.Numeric, FormatString = "N0" } };
            // The fields are cleared first so that running a report again replaces the old layout
            // instead of adding duplicate fields. They are then added with the manufacturer code
            // before the product name in the row area.
            pivotGridControlRapor.Fields.Clear();
            pivotGridControlRapor.Fields.AddRange(new PivotGridField[] { fieldCategoryName, fieldProductName, fieldQuantity, fieldOrderDate });
        }

        /// <summary>
        /// This builds the incoming-movement version of the same report. It keeps the same column
        /// expressions, joins and grid setup, and changes only the final row filter and the
        /// group-code literal used in the Tür label.
        /// </summary>
        private void CellInRaporu()
        {
            string sorgu = ""; sorgu = " SELECT  ";
            sorgu += " [Hafta]=DATEPART(yy,TBLFATUIRS.TARIH)*100+DATEPART(wk,TBLFATUIRS.TARIH),";
            sorgu += " [Urun]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
            sorgu += " [UreticiKodu]=(SELECT dbo.TRK(URETICI_KODU) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
            sorgu += " [Tür]=CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "'  THEN 'Verilen Hizmet' WHEN '9991' THEN 'Gider Farkı Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alıştan İade Faturası' ELSE 'Satış Faturası' END) END  )  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP='2' THEN (CASE (SELECT GRUP_KODU from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ) WHEN '" + FormMenu.NetsisHizmetKartKod5leri + "'  THEN 'Alınan Hizmet'  WHEN '9991' THEN 'Gider Faturası' ELSE (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satıştan İade Faturası' ELSE 'Mal Alım Faturası' END) END  )  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Alıştan İade İrsaliyesi' ELSE 'Satış İrsaliyesi' END)  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 'Satıştan İade İrsaliyesi' ELSE 'Mal Alım İrsaliyesi' END)  ";
            sorgu += " ELSE 'Diğer'END , ";
            sorgu += "  [Miktar]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
            sorgu += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            sorgu += "  [Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            sorgu += " [Brüt]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_BF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
            sorgu += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
            sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
            sorgu += " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))  ";
            sorgu += " FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  ";
            sorgu += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            sorgu += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
            sorgu += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            sorgu += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
            sorgu += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
            sorgu += " AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ")) ";
            sorgu += " AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.AktifKullanici.NetsisSube + ")) ";
            sorgu += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU from TBLSTSABIT WHERE  KOD_1 ='" + textEdit1.Text.Replace("'", "''") + "' ) )";
            // Only FTIRSIP 2 or 4 with TIPI not 4 or 5 gives 1 and is kept. Those rows take the +1
            // sign branch, so their sums are positive when the quantities are positive.
            sorgu += " AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 0 END)  ";
            sorgu += "WHEN TBLFATUIRS.FTIRSIP='2' THEN  (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
            sorgu += "WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 0 END) ";
            sorgu += "WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ELSE 0 END  )=1";
            sorgu += " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI ";
            DataTable dt = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, sorgu);
            pivotGridControlRapor.DataSource = dt;
            var fieldProductName = new PivotGridField("Urun", PivotArea.RowArea) { Caption = "Malzeme Adı" };
            var fieldCategoryName = new PivotGridField("UreticiKodu", PivotArea.RowArea) { Caption = "Malzeme Üretici " };
            var fieldOrderDate = new PivotGridField("Hafta", PivotArea.ColumnArea) { Caption = "Hafta" };
            var fieldQuantity = new PivotGridField("Miktar", PivotArea.DataArea) { Caption = "Miktar", CellFormat = { FormatType = FormatType.Numeric, FormatString = "N0" } };
            // As in the outgoing report, the fields are cleared before they are added, so
            // switching between the two reports never leaves duplicate fields behind.
            pivotGridControlRapor.Fields.Clear();
            pivotGridControlRapor.Fields.AddRange(new PivotGridField[] { fieldCategoryName, fieldProductName, fieldQuantity, fieldOrderDate });    
        }

        private void simpleButtonKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void simpleButtonExcel_Click(object sender, EventArgs e)
        {
            // The dialog offers only the older .xls format, which matches the XlsExportOptions
            // used below.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel Dosyası (2003) (*.xls)|*.xls";
            dlg.Title = "Excel Dosyası (2003 Ve Öncesi Formatı) Olarak Kaydet.";
            // The dialog result is not checked. Cancelling leaves FileName empty, and the check
            // below then skips the export.
            dlg.ShowDialog();

            if (!string.IsNullOrEmpty(dlg.FileName))
            {
                try
                {
                    // A printing system and a link wrap the pivot grid so that its current layout
                    // and values are exported. The form's caption becomes the report header.
                    PrintingSystem ps = new PrintingSystem();
                    DevExpress.XtraPrintingLinks.PrintableComponentLinkBase link1 = new DevExpress.XtraPrintingLinks.PrintableComponentLinkBase();
                    link1.RtfReportHeader = this.Text;
                    link1.PrintingSystemBase = ps;
                    link1.Component = pivotGridControlRapor;
                    // Value mode writes the underlying cell values rather than the formatted
                    // display text, and SingleFile puts the whole export into one file.
                    XlsExportOptions options = new XlsExportOptions(TextExportMode.Value, false, false);
                    options.ExportMode = XlsExportMode.SingleFile;
                    link1.ExportToXls(dlg.FileName, options);

                    // The message box returns "1" when its first button is chosen, and only then
                    // is the saved file opened with its default program.
                    string sonuc = FormMesaj.ShowBox(dlg.FileName + " Konumuna Kayıt Başarılı.", "Kayıt Edildi.",
                        10, Color.Green, "Dosyayı Aç", "Kapat", FormMesaj.MesajTuru.Ok);
                    if (sonuc == "1")
                    {
                        System.Diagnostics.Process.Start(dlg.FileName);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in building, exporting or opening the file is caught here and
                    // shown with the full exception text.
                    FormMesaj.ShowBox("Dosya Kaydetmesi İptal Edildi!  " + ex.ToString(), "Dosya Kaydetmesi İptal Edildi!", 999, FormMesaj.MesajTuru.Hata);
                }
            }
        }

        private void simpleButtonYazdir_Click(object sender, EventArgs e)
        {
            // The preview shows whatever the grid currently holds, which means an empty grid if no
            // report has been run yet.
            pivotGridControlRapor.ShowRibbonPrintPreview();
        }
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when Dispose is called explicitly, and only if
            // the container was created. The base class handles the rest in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAllenorOzelSamsungHaftalikCikisGirisStokRaporu));
            this.pivotGridControlRapor = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonRaporla = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonYazdir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonKapat = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExcel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControlRapor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pivotGridControlRapor
            // 
            this.pivotGridControlRapor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pivotGridControlRapor.Location = new System.Drawing.Point(12, 59);
            this.pivotGridControlRapor.Name = "pivotGridControlRapor";
            this.pivotGridControlRapor.Size = new System.Drawing.Size(914, 559);
            this.pivotGridControlRapor.TabIndex = 0;
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.EditValue = "Cell İn";
            this.comboBoxEdit1.Location = new System.Drawing.Point(13, 33);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            "Cell İn",
            "Cell Out"});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit1.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEdit1.TabIndex = 1;
            // 
            // simpleButtonRaporla
            // 
            this.simpleButtonRaporla.Location = new System.Drawing.Point(119, 30);
            this.simpleButtonRaporla.Name = "simpleButtonRaporla";
            this.simpleButtonRaporla.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonRaporla.TabIndex = 2;
            this.simpleButtonRaporla.Text = "Raporla";
            this.simpleButtonRaporla.Click += new System.EventHandler(this.simpleButtonRaporla_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Rapor Türü";
            // 
            // textEdit1
            // 
            this.textEdit1.EditValue = "SMGU";
            this.textEdit1.Location = new System.Drawing.Point(511, 33);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(120, 20);
            this.textEdit1.TabIndex = 4;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(442, 36);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(51, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Stok Kod 1";
            // 
            // simpleButtonYazdir
            // 
            this.simpleButtonYazdir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonYazdir.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonYazdir.Image")));
            this.simpleButtonYazdir.Location = new System.Drawing.Point(774, 12);
            this.simpleButtonYazdir.Name = "simpleButtonYazdir";
            this.simpleButtonYazdir.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonYazdir.TabIndex = 2;
            this.simpleButtonYazdir.Text = "Yazdır";
            this.simpleButtonYazdir.Click += new System.EventHandler(this.simpleButtonYazdir_Click);
            // 
            // simpleButtonKapat
            // 
            this.simpleButtonKapat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonKapat.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonKapat.Image")));
            this.simpleButtonKapat.Location = new System.Drawing.Point(851, 631);
            this.simpleButtonKapat.Name = "simpleButtonKapat";
            this.simpleButtonKapat.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonKapat.TabIndex = 2;
            this.simpleButtonKapat.Text = "Kapat";
            this.simpleButtonKapat.Click += new System.EventHandler(this.simpleButtonKapat_Click);
            // 
            // simpleButtonExcel
            // 
            this.simpleButtonExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonExcel.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonExcel.Image")));
            this.simpleButtonExcel.Location = new System.Drawing.Point(855, 12);
            this.simpleButtonExcel.Name = "simpleButtonExcel";
            this.simpleButtonExcel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonExcel.TabIndex = 2;
            this.simpleButtonExcel.Text = "Excel";
            this.simpleButtonExcel.Click += new System.EventHandler(this.simpleButtonExcel_Click);
            // 
            // FormAllenorOzelSamsungHaftalikCikisGirisStokRaporu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(938, 666);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.simpleButtonKapat);
            this.Controls.Add(this.simpleButtonExcel);
            this.Controls.Add(this.simpleButtonYazdir);
            this.Controls.Add(this.simpleButtonRaporla);
            this.Controls.Add(this.comboBoxEdit1);
            this.Controls.Add(this.pivotGridControlRapor);
            this.Name = "FormAllenorOzelSamsungHaftalikCikisGirisStokRaporu";
            this.Text = "FormAllenorOzelSamsungHaftalikCikisGirisStokRaporu";
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControlRapor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

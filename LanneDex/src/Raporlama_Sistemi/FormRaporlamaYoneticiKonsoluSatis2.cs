/*
 * Fills two report grids from SQL Server invoice data. AySatishesapla loops over the twelve months
 * of the year chosen in dateEdit1. For each month it runs one aggregate query on the current
 * database and the same query, for the previous year, on the database chosen in gridLookUpEdit1,
 * then adds one row with both years and the percentage change. After the twelfth month it starts
 * Top100Listele on a new thread. Top100Listele ranks up to 100 products or customers by net sales
 * over the dateEdit1 to dateEdit2 range, fills dataGridViewTop25 and the chart table
 * tablografiktop100, then starts ToplamlariHesapla. All queries share the same sign rules,
 * document-type filter and FormMenu settings, and every grid change goes through Invoke.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraTab;
using System.Threading;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using System.Data;
using System.ServiceModel;
using SellaRix;
using File = System.IO.File;


namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluSatis2 : Form
    {



        /// <summary>
        /// Builds the monthly comparison grid. Each month costs two database round trips, so a full
        /// run makes up to 24 queries before the top-100 list is started.
        /// </summary>
        private void AySatishesapla()
        {
            // Invoke runs the delegate on the thread that owns the form and waits for it, so the
            // grid is empty before the first month row is appended.
            this.Invoke((EmptyDelegate)delegate () { dataGridViewAysatis.Rows.Clear(); });

            // i is the month number, 1 to 12, and each pass uses its own result tables so one
            // month's values never leak into the next.
            for (int i = 1; i < 13; i++)
            {
                DataTable tablobu = new DataTable();
                DataTable tablock = new DataTable();

                int a = i;
                // The bounds for month i of the dateEdit1 year come from Kutuphanem.tarihsaatisle,
                // and both ends are inclusive in the TARIH filter below. The prior-year pair uses
                // the same month with Year - 1.
                DateTime baslamatarihi = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(a, dateEdit1.DateTime.Date.Year);
                int b = i;
                DateTime bitistarihi = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(b, dateEdit1.DateTime.Date.Year);

                int c = i;
                DateTime baslamatarihigecenyil = Kutuphanem.tarihsaatisle.belirli_tarihin_aybas_tarihi(c, dateEdit1.DateTime.Date.Year - 1);
                int d = i;
                DateTime bitistarihigecenyil = Kutuphanem.tarihsaatisle.belirli_tarihin_aybitis_tarihi(d, dateEdit1.DateTime.Date.Year - 1);

                // The SELECT yields one row with six columns in this order: Net, Nokta, Ürün
                // Sayisi, GenelTut, Miktar, Kg. The code below reads them by position, so
                // reordering them changes which value lands in which variable.
                string sorgu = "SELECT " ;
                // Sign per line: FTIRSIP 1 or 3 with TIPI 4 or 5 gives -1, FTIRSIP 1 or 3 with any
                // other TIPI gives +1, FTIRSIP 2 or 4 with TIPI not 4 or 5 gives +1, and every
                // other row takes the ELSE value of -1.
                sorgu += "[Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu += "WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sorgu += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                // The quantity factor is STHAR_GCMIK, except a line with quantity 0 and STHAR_HTUR
                // 'E' counts as 1. A type-E line with STHAR_NF 50 and quantity 0 therefore adds 50
                // × 1 = 50 to Net instead of 0.
                sorgu += "ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
                sorgu += "THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)),";
                sorgu += "[Nokta]=COUNT( DISTINCT CARI_KODU),";
                sorgu += "[Ürün Sayisi]=count(DISTINCT TBLSTHAR.STOK_KODU),";
                sorgu += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sorgu += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                // GenelTut adds STHAR_KDV percent on top of the absolute net price. A line with
                // STHAR_NF 100, STHAR_KDV 18 and quantity 3 adds (100 + 100/100 × 18) × 3 = 354
                // with the line's sign.
                sorgu += " ELSE -1 END * ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
                sorgu += " THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)) , ";
                sorgu += "  [Miktar]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                sorgu += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE ";
                sorgu += "  TBLSTHAR.STHAR_GCMIK END)),  ";
                sorgu += "  [Kg]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                sorgu += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE ";
                // Kg is the signed quantity times the product's BIRIM_AGIRLIK. Four units of a
                // product weighing 2.5 add 10.
                sorgu += "  TBLSTHAR.STHAR_GCMIK END) * (TBLSTSABIT.BIRIM_AGIRLIK)    )  ";
                // The four tables are joined by listing them with commas and matching them in the
                // WHERE clause. NOLOCK lets the report read rows that other transactions have not
                // committed yet.
                sorgu += "FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  , TBLSTSABIT  WITH (NOLOCK), TBLCASABIT WITH (NOLOCK)";
                sorgu += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                sorgu += " AND (TBLSTSABIT.STOK_KODU=TBLSTHAR.STOK_KODU )  ";
                sorgu += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                sorgu += "AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                sorgu += " AND (TBLCASABIT.CARI_KOD = TBLFATUIRS.CARI_KODU) ";
                sorgu += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                // Lines with STHAR_HTUR 'N' never reach any of the sums or counts.
                sorgu += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
                // Both FormMenu settings are pasted verbatim inside NOT IN(...), so each must
                // already be a comma-separated SQL value list. An empty or null setting adds no
                // filter.
                if (FormMenu.YoneticiKonsHizmetbedelFfdeposu!="" && FormMenu.YoneticiKonsHizmetbedelFfdeposu!=null)
                {
                    sorgu += "and (TBLSTSABIT.DEPO_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfdeposu + "))";
                }
                
                if (FormMenu.YoneticiKonsHizmetbedelFfGrubu != "" && FormMenu.YoneticiKonsHizmetbedelFfGrubu != null)
                {
                    // The IS NULL branch keeps products that have no group code; NOT IN alone
                    // would drop them, because comparing NULL yields unknown.
                    sorgu += " and (TBLSTSABIT.GRUP_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + ")  OR TBLSTSABIT.GRUP_KODU IS NULL)";
                }
                // The current-year query also accepts branch code -1. The prior-year query below
                // does the same, so both sides cover the same branches.
                sorgu += "AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ",-1)) ";
                // Combo entry 0, or none chosen (-1), means no extra branch filter. Entry n maps to tablosube row n-1,
                // and this condition narrows the BolumNo filter above rather than replacing it.
                if (comboBoxEditNetsisSubeler.SelectedIndex>0)
                    sorgu += "AND (TBLSTHAR.SUBE_KODU IN (" +tablosube.Rows[comboBoxEditNetsisSubeler.SelectedIndex-1][0] + ")) ";

                // Only rows where this CASE is 1 are kept: FTIRSIP 1 with TIPI other than 4 or 5,
                // FTIRSIP 2 with TIPI 4 or 5, and FTIRSIP 3 with any TIPI. Combined with the sign
                // rule, the first counts +1, the second counts -1, and FTIRSIP 3 counts -1 for
                // TIPI 4 or 5 and +1 otherwise. FTIRSIP 4 never passes.
                sorgu += "AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                sorgu += "WHEN TBLFATUIRS.FTIRSIP='2' THEN  (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                sorgu += "WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 1 END) ";
                sorgu += "WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 0 END)  ELSE 0 END  )=1";

                sorgu += " AND TBLFATUIRS.FTIRSIP NOT IN ('8','9') ";
                // Style 103 reads the text as day-month-year, so the 5th of March is sent as
                // '5-3-' followed by the year. Swapping Day and Month here would change the
                // meaning of the dates.
                sorgu += " AND TBLFATUIRS.TARIH >=CONVERT(DATETIME,'" + baslamatarihi.Day.ToString() + "-" + baslamatarihi.Month + "-" +
                      baslamatarihi.Year + "',103)";
                sorgu += "AND TBLFATUIRS.TARIH <=CONVERT(DATETIME,'" + bitistarihi.Day.ToString() + "-" + bitistarihi.Month + "-" +
                         bitistarihi.Year + "',103)";

                // Kutuphanem.Datatable_islem fills tablobu with the single aggregate row, or with
                // no rows.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(tablobu, sorgu);
                double teklif = 0;
                double teklifmiktarı = 0;
                double siparis = 0;
                double fatura = 0;
                double faturamiktari = 0;
                if (tablobu.Rows.Count > 0)
                {
                    try
                    {
                        teklif =  Convert.ToDouble(tablobu.Rows[0][0].ToString());
                    }
                    catch
                    { }

                    try
                    {
                        siparis = Convert.ToDouble(tablobu.Rows[0][1].ToString());
                    }
                    catch
                    { }

                    try
                    {
                        fatura = Convert.ToDouble(tablobu.Rows[0][2].ToString());
                    }
                    catch
                    { }
                    try
                    {
                        faturamiktari = Convert.ToDouble(tablobu.Rows[0][4].ToString());
                    }
                    catch
                    { }
                    try
                    {
                        teklifmiktarı = Convert.ToDouble(tablobu.Rows[0][5].ToString());
                    }
                    catch
                    { }
                }


                // Without a selected database the method returns at this point, before the first
                // month row is added. The grid stays empty and Top100Listele is not started.
                if (gridLookUpEdit1.EditValue == null)
                    return;
                string veri;
                // QuoteIdentifier wraps the database name in square brackets and doubles any
                // closing bracket inside it, so the name can be placed directly before .dbo in the
                // FROM clause.
                using (var komutOlusturucu = new SqlCommandBuilder())
                {
                    veri = komutOlusturucu.QuoteIdentifier(gridLookUpEdit1.EditValue.ToString());
                }

                // This is the same query as sorgu. It differs only in the database prefix on the
                // tables and the prior-year date bounds, so both sides of the comparison use
                // identical rules.
                string sorgu2 = "SELECT ";
                sorgu2 += "[Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu2 += "WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu2 += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sorgu2 += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                sorgu2 += "ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
                sorgu2 += "THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)),";
                sorgu2 += "[Nokta]=COUNT( DISTINCT CARI_KODU),";
                sorgu2 += "[Ürün Sayisi]=count(DISTINCT TBLSTHAR.STOK_KODU),";
                sorgu2 += " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu2 += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu2 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sorgu2 += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                sorgu2 += " ELSE -1 END * ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
                sorgu2 += " THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)) , ";
                sorgu2 += "  [Miktar]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu2 += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu2 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu2 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                sorgu2 += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE ";
                sorgu2 += "  TBLSTHAR.STHAR_GCMIK END)),  ";
                sorgu2 += "  [Kg]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu2 += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu2 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu2 += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                sorgu2 += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE ";
                sorgu2 += "  TBLSTHAR.STHAR_GCMIK END) * (TBLSTSABIT.BIRIM_AGIRLIK)    )  ";
                // Each three-part name still exposes its bare table name, so the unqualified
                // TBLFATUIRS and TBLSTHAR references in WHERE resolve to the chosen database's
                // tables.
                sorgu2 += "FROM " + veri + ".dbo.TBLSTHAR  WITH (NOLOCK)  , " + veri + ".dbo.TBLFATUIRS  WITH (NOLOCK)  , " + veri + ".dbo.TBLSTSABIT  WITH (NOLOCK), " + veri + ".dbo.TBLCASABIT WITH (NOLOCK)";
                sorgu2 += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                sorgu2 += " AND (TBLSTSABIT.STOK_KODU=TBLSTHAR.STOK_KODU )  ";
                sorgu2 += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                sorgu2 += "AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                sorgu2 += " AND (TBLCASABIT.CARI_KOD = TBLFATUIRS.CARI_KODU) ";
                sorgu2 += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                sorgu2 += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
                if (FormMenu.YoneticiKonsHizmetbedelFfdeposu != "" && FormMenu.YoneticiKonsHizmetbedelFfdeposu != null)
                {
                    sorgu2 += "and (TBLSTSABIT.DEPO_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfdeposu + "))";
                }

                if (FormMenu.YoneticiKonsHizmetbedelFfGrubu != "" && FormMenu.YoneticiKonsHizmetbedelFfGrubu != null)
                {
                    sorgu2 += " and (TBLSTSABIT.GRUP_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + ")  OR TBLSTSABIT.GRUP_KODU IS NULL)";
                }
                sorgu2 += "AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ",-1)) ";
                if (comboBoxEditNetsisSubeler.SelectedIndex > 0)
                    sorgu2 += "AND (TBLSTHAR.SUBE_KODU IN (" + tablosube.Rows[comboBoxEditNetsisSubeler.SelectedIndex - 1][0] + ")) ";

                sorgu2 += "AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                sorgu2 += "WHEN TBLFATUIRS.FTIRSIP='2' THEN  (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                sorgu2 += "WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 1 END) ";
                sorgu2 += "WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 0 END)  ELSE 0 END  )=1";

                sorgu2 += " AND TBLFATUIRS.FTIRSIP NOT IN ('8','9') ";
                // The prior-year bounds use the same day-month-year style 103 text as the
                // current-year query.
                sorgu2 += "AND TBLFATUIRS.TARIH >=CONVERT(DATETIME,'" + baslamatarihigecenyil.Day.ToString() + "-" + baslamatarihigecenyil.Month + "-" +
                         baslamatarihigecenyil.Year + "',103)";
                sorgu2 += "AND TBLFATUIRS.TARIH <=CONVERT(DATETIME,'" + bitistarihigecenyil.Day.ToString() + "-" + bitistarihigecenyil.Month + "-" +
                         bitistarihigecenyil.Year + "',103)";

                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(tablock, sorgu2);

                double teklifgy = 0;
                double teklifmiktarıgy = 0;
                double siparisgy = 0;
                double faturagy = 0;
                double faturamiktarigy = 0;

                // The positions match the current-year read: teklifgy is Net, siparisgy is Nokta,
                // faturagy is Ürün Sayisi, faturamiktarigy is Miktar and teklifmiktarıgy is Kg. A
                // value that does not parse stays 0.
                if (tablock.Rows.Count > 0)
                {
                    try
                    {
                        teklifgy = Convert.ToDouble(tablock.Rows[0][0].ToString());
                    }
                    catch
                    { }

                    try
                    {
                        siparisgy = Convert.ToDouble(tablock.Rows[0][1].ToString());
                    }
                    catch
                    { }

                    try
                    {
                        faturagy = Convert.ToDouble(tablock.Rows[0][2].ToString());
                    }
                    catch
                    { }
                    try
                    {
                        faturamiktarigy = Convert.ToDouble(tablock.Rows[0][4].ToString());
                    }
                    catch
                    { }
                    try
                    {
                        teklifmiktarıgy = Convert.ToDouble(tablock.Rows[0][5].ToString());
                    }
                    catch
                    { }
                }

                // The display name for month number i is taken from the library helper and becomes
                // the row label.
                string ayisimi = Kutuphanem.tarihsaatisle.ayı_yazilisina_dondur(i);


                // Each month appends exactly one row. Its columns are the label, then Net and Kg
                // for this year, then Net and Kg for the previous year, then the two percentage
                // changes.
                EmptyDelegate IslemSonlanincaYapilcaklar = delegate ()
                {

                    dataGridViewAysatis.Rows.Add();
                    dataGridViewAysatis.Rows[dataGridViewAysatis.Rows.Count - 1].Cells[0].Value = ayisimi;
                    dataGridViewAysatis.Rows[dataGridViewAysatis.Rows.Count - 1].Cells[1].Value = teklif;
                    dataGridViewAysatis.Rows[dataGridViewAysatis.Rows.Count - 1].Cells[2].Value = teklifmiktarı;
                    dataGridViewAysatis.Rows[dataGridViewAysatis.Rows.Count - 1].Cells[3].Value = teklifgy;
                    dataGridViewAysatis.Rows[dataGridViewAysatis.Rows.Count - 1].Cells[4].Value = teklifmiktarıgy;
                    // The change is current ÷ previous × 100 − 100, so 120 against 100 shows 20
                    // and 80 against 100 shows -20. Because these are doubles, a previous value of
                    // 0 yields Infinity, or NaN when both are 0, instead of throwing.
                    dataGridViewAysatis.Rows[dataGridViewAysatis.Rows.Count - 1].Cells[5].Value = (teklif / teklifgy * 100) - 100;
                    dataGridViewAysatis.Rows[dataGridViewAysatis.Rows.Count - 1].Cells[6].Value = (teklifmiktarı / teklifmiktarıgy * 100) - 100;

                };
                this.Invoke(IslemSonlanincaYapilcaklar);
            }





            // The top-100 list starts only after all twelve months are added, on its own thread,
            // and this method does not wait for it.
            Thread trdtodoList = new Thread(Top100Listele);
            trdtodoList.Start();


        }




        /// <summary>
        /// Ranks products or customers by net sales for the dateEdit1 to dateEdit2 range. The radio
        /// button picks the grouping, and the same choice drives the column names, the selected
        /// label, the third column and the GROUP BY.
        /// </summary>
        private void Top100Listele()
        {
            // Any exception in this body goes to the empty catch at the end. The grid keeps
            // whatever rows were already added, and ToplamlariHesapla is not started.
            try
            {


                // Unlike the monthly pass, this range uses both date editors as given, with their
                // time part included.
                DateTime baslamatarihi = dateEdit1.DateTime;
                DateTime bitistarihi = dateEdit2.DateTime;
                // The chart table's columns are rebuilt on every run. The first column is text
                // named Urun or Cari, and the second is Tutar as double.
                tablografiktop100.Columns.Clear();
                if (radioButtonUrun.Checked)
                {
                    tablografiktop100.Columns.Add("Urun");
                }
                else
                {
                    tablografiktop100.Columns.Add("Cari");
                }

                tablografiktop100.Columns.Add("Tutar", typeof(double));

                DataTable tablobu = new DataTable();

                string sorgu1 = "";
                if (radioButtonUrun.Checked)
                {
                    // DBO.TRK is applied to the name shown as the first column. The grouping below
                    // uses the raw name, so lines with equal names fall into one row.
                    sorgu1 = "SELECT  top 100 [Urun]=DBO.TRK(TBLSTSABIT.STOK_ADI), ";
                }
                else
                {
                    sorgu1 = "SELECT  top 100 [Cari]=DBO.TRK(TBLCASABIT.CARI_ISIM), ";
                }

                // Net follows the same sign and quantity rules as the monthly queries and becomes
                // column 1 of the result.
                sorgu1 += "[Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu1 += "WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu1 += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sorgu1 += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                sorgu1 += "ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
                sorgu1 += "THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)),";
               

                // Column 2 counts the other dimension: distinct customers per product, or distinct
                // products per customer.
                if (radioButtonUrun.Checked)
                {
                    sorgu1 += "[Nokta]=COUNT( DISTINCT CARI_KODU) ";
                }
                else
                {
                    sorgu1 += "[Ürün Sayisi]=count(DISTINCT TBLSTHAR.STOK_KODU) ";
                }

               
                sorgu1 += " FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  , TBLSTSABIT  WITH (NOLOCK),TBLCASABIT WITH (NOLOCK) ";
                sorgu1 += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                // This query also ties TBLCASABIT to the stock line's STHAR_ACIKLAMA, so the
                // customer name can be selected and grouped.
                sorgu1 += " AND (TBLSTSABIT.STOK_KODU=TBLSTHAR.STOK_KODU )  AND (TBLCASABIT.CARI_KOD=TBLSTHAR.STHAR_ACIKLAMA ) ";
                sorgu1 += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                sorgu1 += "AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                sorgu1 += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                sorgu1 += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";

                if (FormMenu.YoneticiKonsHizmetbedelFfdeposu != "" && FormMenu.YoneticiKonsHizmetbedelFfdeposu != null)
                {
                    sorgu1 += "and (TBLSTSABIT.DEPO_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfdeposu + "))";
                }

                if (FormMenu.YoneticiKonsHizmetbedelFfGrubu != "" && FormMenu.YoneticiKonsHizmetbedelFfGrubu != null)
                {
                    sorgu1 += "and (TBLSTSABIT.GRUP_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + ")  OR TBLSTSABIT.GRUP_KODU IS NULL)";
                }
                
                // Unlike the monthly queries, this branch filter does not add -1. Only
                // FormMenu.BolumNo, narrowed further by the combo choice, is accepted.
                sorgu1 += "AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ")) ";
                if (comboBoxEditNetsisSubeler.SelectedIndex > 0)
                    sorgu1 += "AND (TBLSTHAR.SUBE_KODU IN (" + tablosube.Rows[comboBoxEditNetsisSubeler.SelectedIndex - 1][0] + ")) ";

                sorgu1 += "AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                sorgu1 += "WHEN TBLFATUIRS.FTIRSIP='2' THEN  (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                sorgu1 += "WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 1 END) ";
                sorgu1 += "WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 0 END)  ELSE 0 END  )=1";
                sorgu1 += " AND TBLFATUIRS.FTIRSIP NOT IN ('8','9') ";
                sorgu1 += "AND TBLFATUIRS.TARIH >=CONVERT(DATETIME,'" + baslamatarihi.Day.ToString() + "-" + baslamatarihi.Month + "-" +
                          baslamatarihi.Year + "',103)";
                sorgu1 += "AND TBLFATUIRS.TARIH <=CONVERT(DATETIME,'" + bitistarihi.Day.ToString() + "-" + bitistarihi.Month + "-" +
                         bitistarihi.Year + "',103)";

                if (radioButtonUrun.Checked)
                {
                    sorgu1 += " GROUP BY TBLSTSABIT.STOK_ADI";
                }
                else
                {
                    sorgu1 += " GROUP BY TBLCASABIT.CARI_ISIM";
                }
               
                // The ORDER BY repeats the Net expression in descending order, so TOP 100 keeps
                // the largest net totals. A negative total can appear only when fewer than 100
                // groups have positive totals.
                sorgu1 += " ORDER BY ";
                sorgu1 += " SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sorgu1 += "WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sorgu1 += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sorgu1 += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                sorgu1 += "ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
                sorgu1 += "THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)) DESC";

                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(tablobu, sorgu1);
                EmptyDelegate GridTemizle = delegate ()
                {
                    dataGridViewTop25.Rows.Clear();
                };
                // The grid is cleared only after the query has finished, so the old list stays
                // visible while the database works.
                this.Invoke(GridTemizle);
                double toplam = 0;
                for (int i = 0; i < tablobu.Rows.Count; i++)
                {


                    string URUNgrubu = tablobu.Rows[i][0].ToString();

                    double tutar = 0;
                    try
                    {
                        tutar = Convert.ToDouble(tablobu.Rows[i][1].ToString());
                    }
                    catch
                    { }
                    // The grand total covers every fetched row, up to 100, not just the 24 rows
                    // that go to the chart table.
                    toplam += tutar;

                    double nokta = 0;
                    try
                    {
                        // Column 2 is the distinct count. A count of 0, or a value that does not
                        // parse, leaves the grid cell empty because of the check in the delegate.
                        nokta = Convert.ToDouble(tablobu.Rows[i][2].ToString());
                    }
                    catch
                    { }


                    // Only rows 0 to 23, which means 24 entries, go into tablografiktop100. Every
                    // row still goes to dataGridViewTop25.
                    if (i < 24)
                    {
                        tablografiktop100.Rows.Add();
                        tablografiktop100.Rows[tablografiktop100.Rows.Count - 1][0] = URUNgrubu;
                        tablografiktop100.Rows[tablografiktop100.Rows.Count - 1][1] = tutar;
                    }

                    // Each row is marshalled to the UI thread separately, so the grid fills
                    // gradually, one Invoke per row.
                    EmptyDelegate IslemSonlanincaYapilcaklar = delegate ()
                    {
                        dataGridViewTop25.Rows.Add();
                        dataGridViewTop25.Rows[dataGridViewTop25.Rows.Count - 1].Cells[0].Value = URUNgrubu;
                        dataGridViewTop25.Rows[dataGridViewTop25.Rows.Count - 1].Cells[1].Value = tutar;
                        if (nokta!=0)
                        dataGridViewTop25.Rows[dataGridViewTop25.Rows.Count - 1].Cells[2].Value = nokta;
                    };
                    this.Invoke(IslemSonlanincaYapilcaklar);


                }
                // The closing row holds the sum of all listed Net values, with both cells shown in
                // bold red at the grid's default font family and size.
                EmptyDelegate IslemSonlanincaYapilcaklar2 = delegate ()
                {
                    dataGridViewTop25.Rows.Add();
                    dataGridViewTop25.Rows[dataGridViewTop25.Rows.Count - 1].Cells[0].Value = "Genel Toplam";
                    dataGridViewTop25.Rows[dataGridViewTop25.Rows.Count - 1].Cells[1].Value = toplam;
                    dataGridViewTop25.Rows[dataGridViewTop25.Rows.Count - 1].Cells[0].Style.Font = new Font(dataGridViewTop25.RowTemplate.DefaultCellStyle.Font.FontFamily,
                        dataGridViewTop25.RowTemplate.DefaultCellStyle.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
                    dataGridViewTop25.Rows[dataGridViewTop25.Rows.Count - 1].Cells[0].Style.ForeColor = Color.Red;
                    dataGridViewTop25.Rows[dataGridViewTop25.Rows.Count - 1].Cells[1].Style.Font = new Font(dataGridViewTop25.RowTemplate.DefaultCellStyle.Font.FontFamily,
                        dataGridViewTop25.RowTemplate.DefaultCellStyle.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
                    dataGridViewTop25.Rows[dataGridViewTop25.Rows.Count - 1].Cells[1].Style.ForeColor = Color.Red;
                };
                this.Invoke(IslemSonlanincaYapilcaklar2);

                // ToplamlariHesapla runs on its own thread only after the whole list and its total
                // row are in the grid.
                Thread trdtodoList = new Thread(ToplamlariHesapla);
                trdtodoList.Start();
            }
            catch (Exception)
            {

            
            }
        }
    }
}

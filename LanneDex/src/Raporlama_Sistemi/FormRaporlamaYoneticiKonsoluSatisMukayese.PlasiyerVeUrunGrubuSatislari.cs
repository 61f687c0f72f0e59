/*
 * Builds two sales reports on worker threads and hands each finished row to the form's controls.
 * The salesman report uses one SQL query to compare each active salesman of the current company,
 * over the first date range, with the same salesman code in the company and period picked in
 * gridLookUpEdit1, over the second range. The product-group report reads another table set for the
 * first date range only and has no comparison columns. Grid rows go through Invoke, which waits,
 * and chart drawing goes through BeginInvoke, which does not. Each method ends by starting the
 * next report on a new thread, so the reports run one after another.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
 using System.Data.OleDb;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using System.Drawing;
using System.Threading;
using Kutuphanem;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluSatisMukayese : Form
    {
        /// <summary>
        /// Uses the first range (dateEdit1-2) for FormMenu.SirketNo/BolumNo and the second range
        /// (dateEdit3-4) for the company and period chosen in gridLookUpEdit1. It starts
        /// UrunGrupSatishesaplaLogo on a new thread when it finishes or fails. The one exception is
        /// a failure after the form is disposed, which stops the chain.
        /// </summary>
        private void PlasiyerSatishesaplaLogo()
        {
            try
            {
                DateTime baslangictarih = dateEdit1.DateTime;
                DateTime bittartih = dateEdit2.DateTime;

                // The chart table gets its columns again on every run. Column 1 is typed as double
                // so the chart receives numbers, and the column named "Urun Grubu" holds salesman
                // names here.
                tablografikplasiyer.Columns.Clear();
                tablografikplasiyer.Columns.Add("Urun Grubu");
                tablografikplasiyer.Columns.Add("Tutar",Type.GetType("System.Double"));

                System.Data.DataTable tabl = new System.Data.DataTable();

                string SIRKETNUMARASI = "";
                string FIRMANUMARASI = "";
                // Padding keeps the rightmost digits, so "12-1" gives SIRKETNUMARASI "012" and
                // FIRMANUMARASI "01". These two values build the LG_xxx_yy table names of the
                // comparison columns.
                SIRKETNUMARASI = stringislem.karekterekadar(((DevExpress.XtraEditors.BaseEdit)(this.gridLookUpEdit1)).EditValue.ToString(), Convert.ToChar("-"));
                SIRKETNUMARASI = stringislem.Sagdan("000" + SIRKETNUMARASI, 3);

                FIRMANUMARASI = stringislem.karakterdensonrası(((DevExpress.XtraEditors.BaseEdit)(this.gridLookUpEdit1)).EditValue.ToString(), Convert.ToChar("-"));
                FIRMANUMARASI = stringislem.Sagdan("000" + FIRMANUMARASI, 2);



                DateTime baslangictarih2 = dateEdit3.DateTime;
                DateTime bittartih2 = dateEdit4.DateTime;


                string select = "";

                // Column order is 0 name, 1-3 current Net/Nokta/Ürün, 4 Kodu and 5-7 comparison
                // Net/Nokta/Ürün. The row loop below reads values by these positions, so
                // reordering the SELECT changes what each grid cell shows.
                select = "SELECT [Plasiyer]= DEFINITION_ ,";
                select += "[Net]= (SELECT sum (CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END)  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE  where  TRCODE IN(7,8,3)  AND CANCELLED=0 AND   TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE DEVIR=3 ) AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangictarih.Date.Day.ToString() + "-" + baslangictarih.Date.Month.ToString() + "-" + baslangictarih.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime,'" + bittartih.Date.Day.ToString() + "-" + bittartih.Date.Month.ToString() + "-" + bittartih.Date.Year.ToString() + "',103)  AND SALESMANREF=T1.LOGICALREF  ),";
                select += "[Nokta]= (SELECT COUNT( DISTINCT CLIENTREF)  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE where  TRCODE IN(7,8,3)  AND  CANCELLED=0 AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE DEVIR=3 ) AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangictarih.Date.Day.ToString() + "-" + baslangictarih.Date.Month.ToString() + "-" + baslangictarih.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime,'" + bittartih.Date.Day.ToString() + "-" + bittartih.Date.Month.ToString() + "-" + bittartih.Date.Year.ToString() + "',103)  AND SALESMANREF=T1.LOGICALREF  ),";
                select += "[Ürün Sayisi]= (SELECT count(DISTINCT STOCKREF)  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE where  TRCODE IN(7,8,3)  AND  CANCELLED=0 AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE DEVIR=3 ) AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangictarih.Date.Day.ToString() + "-" + baslangictarih.Date.Month.ToString() + "-" + baslangictarih.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime,'" + bittartih.Date.Day.ToString() + "-" + bittartih.Date.Month.ToString() + "-" + bittartih.Date.Year.ToString() + "',103)  AND SALESMANREF=T1.LOGICALREF  ),";

                select += "[Kodu]=CODE, ";

                // T1.LOGICALREF belongs to the current company's salesman, so the comparison
                // columns look up the LG_SLSMAN row with the same CODE and with FIRMNR equal to
                // the comparison company. Convert.ToUInt32 turns "012" into 12, so FIRMNR is
                // compared as a number. If the code has no sales there, the sum is NULL and
                // becomes 0 in the loop.
                select += "[Net]= (SELECT sum (CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END)  FROM LG_" + SIRKETNUMARASI + "_" + FIRMANUMARASI + "_STLINE  where  TRCODE IN(7,8,3)  AND CANCELLED=0    AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + SIRKETNUMARASI + "_" + FIRMANUMARASI + "_INVOICE WHERE DEVIR=3 ) AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangictarih2.Date.Day.ToString() + "-" + baslangictarih2.Date.Month.ToString() + "-" + baslangictarih2.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime,'" + bittartih2.Date.Day.ToString() + "-" + bittartih2.Date.Month.ToString() + "-" + bittartih2.Date.Year.ToString() + "',103)  AND SALESMANREF=(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  where CODE=T1.CODE AND FIRMNR=" + (Convert.ToUInt32(SIRKETNUMARASI)) + " )  ),";
                select += "[Nokta]= (SELECT COUNT( DISTINCT CLIENTREF)  FROM LG_" + SIRKETNUMARASI + "_" + FIRMANUMARASI + "_STLINE where  TRCODE IN(7,8,3) AND CANCELLED=0 AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + SIRKETNUMARASI + "_" + FIRMANUMARASI + "_INVOICE WHERE DEVIR=3 ) AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangictarih2.Date.Day.ToString() + "-" + baslangictarih2.Date.Month.ToString() + "-" + baslangictarih2.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime,'" + bittartih2.Date.Day.ToString() + "-" + bittartih2.Date.Month.ToString() + "-" + bittartih2.Date.Year.ToString() + "',103)  AND SALESMANREF=(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  where CODE=T1.CODE AND FIRMNR=" + (Convert.ToUInt32(SIRKETNUMARASI)) + " )  ),";
                select += "[Ürün Sayisi]= (SELECT count(DISTINCT STOCKREF)  FROM LG_" + SIRKETNUMARASI + "_" + FIRMANUMARASI + "_STLINE  where  TRCODE IN(7,8,3) AND CANCELLED=0  AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + SIRKETNUMARASI + "_" + FIRMANUMARASI + "_INVOICE WHERE DEVIR=3 )  AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangictarih2.Date.Day.ToString() + "-" + baslangictarih2.Date.Month.ToString() + "-" + baslangictarih2.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime,'" + bittartih2.Date.Day.ToString() + "-" + bittartih2.Date.Month.ToString() + "-" + bittartih2.Date.Year.ToString() + "',103) AND  SALESMANREF=(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  where CODE=T1.CODE AND FIRMNR=" + (Convert.ToUInt32(SIRKETNUMARASI)) + " ) ) ";
                // Rows come only from current-company salesmen with ACTIVE=0, ordered by CODE. No
                // second query adds salesmen that exist only in the comparison company, so they
                // never appear in this report.
                select += " FROM  [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN T1 WHERE ACTIVE=0 AND FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo) + " order by CODE ";


                Datatable_islem.data_tablo_doldur_sql_d_source_met(tabl, select);



                // Invoke waits until the grid is empty before any new row is posted, so old and
                // new rows never mix.
                this.Invoke((EmptyDelegate)delegate () { dataGridViewPlasiyerSatis.Rows.Clear(); });
                Stoklar.Tables.Clear();
              
                double toplam = 0;
                double toplamgy = 0;

                for (int index = 0; index < tabl.Rows.Count; index++)
                {
                    string siparis = tabl.Rows[index][0].ToString();


                  
                    double tutar = 0;
                    try
                    {
                        tutar = Convert.ToDouble(tabl.Rows[index][1].ToString());
                    }
                    catch
                    { }

                    toplam = toplam + tutar;
                    double tutargy = 0;
                    try
                    {
                        tutargy = Convert.ToDouble(tabl.Rows[index][5].ToString());
                    }
                    catch
                    { }

                    toplamgy = toplamgy + tutargy;



                    double nokta = 0;
                    try
                    {
                        nokta = Convert.ToDouble(tabl.Rows[index][2].ToString());
                    }
                    catch
                    { }

                    double noktagy = 0;
                    try
                    {
                        noktagy = Convert.ToDouble(tabl.Rows[index][6].ToString());
                    }
                    catch
                    { }


                    double uruncesidi = 0;
                    try
                    { 
                        uruncesidi = Convert.ToDouble(tabl.Rows[index][3].ToString());
                    }
                    catch
                    { }


                    // The chart table is a DataTable and not a control, so it is filled here on
                    // the worker thread. It holds only the current-period Net of each salesman.
                    tablografikplasiyer.Rows.Add();
                    tablografikplasiyer.Rows[tablografikplasiyer.Rows.Count - 1][0] = siparis;
                    tablografikplasiyer.Rows[tablografikplasiyer.Rows.Count - 1][1] = tutar;
                    // Cell 7 receives only the current product count, and the comparison count at
                    // position 7 is not read.
                    EmptyDelegate d = () =>
                    {
                        dataGridViewPlasiyerSatis.Rows.Add();
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[0].Value = siparis;
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[1].Value = tutar;
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[2].Value = tutargy;

                        // Zero Net in both ranges gives NaN (0/0), and current sales with no
                        // comparison sales give Infinity. Neither case throws, so the cell shows
                        // that value instead of staying empty.
                        try{dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[3].Value = (tutar / tutargy) * 100-100;}catch{}

                        if (nokta != 0)
                        {
                            dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[4].Value = nokta;
                        }
                        if (noktagy != 0)
                        {
                            dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[5].Value = noktagy;
                        }
                        try
                        { dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[6].Value = (nokta / noktagy) * 100 - 100; }
                        catch
                        { }
                        if (uruncesidi != 0)
                        {
                            dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[7].Value = uruncesidi;
                        }
                        // This line reads tabl through the loop variable index, which it captures.
                        // Invoke returns only after the delegate has run, so index still points at
                        // this row. Posting d with BeginInvoke could let index move on first, and
                        // the code could then be read from a later row or past the end of the
                        // table.
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[8].Value = tabl.Rows[index][4].ToString();

                        


                    };

                    this.Invoke(d);

                }


                // The total row fills only the two Net cells, with sums in which unparsed values
                // count as 0. The count and percentage cells stay empty.
                EmptyDelegate dx = () =>{dataGridViewPlasiyerSatis.Rows.Add();

                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[0].Value = "Genel Toplam";
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[1].Value = toplam;
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[2].Value = toplamgy;
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[0].Style.Font = new Font(dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[0].Style.ForeColor = Color.Red;
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[1].Style.Font = new Font(dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[1].Style.ForeColor = Color.Red;
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[2].Style.Font = new Font(dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[2].Style.ForeColor = Color.Red;

                    };


                this.Invoke(dx);



                // Draws chartControl2 from the salesman Net values gathered above as a bar chart.
                EmptyDelegate dxd = ()=>{
                    grafikyap_datatableden(chartControl2, tablografikplasiyer, ViewType.Bar);
                };


                // BeginInvoke returns at once, so the next report thread may start before the
                // chart is drawn. This method does not touch tablografikplasiyer after this point.
                this.BeginInvoke(dxd);


                // Chains on to the product-group report only after this grid is complete.
                Thread plasiyerlogothread = new Thread(UrunGrupSatishesaplaLogo);
                plasiyerlogothread.Start();
            

            }
            catch (Exception hata)
            {
                // If the form has already been disposed, the method returns without showing the
                // error or starting the next report, so the chain ends here.
                if (IsDisposed) return;
                this.Invoke((EmptyDelegate)delegate () { MessageBox.Show(hata.Message); });
                new Thread(UrunGrupSatishesaplaLogo).Start();
            }

        }
        /// <summary>
        /// Totals sales per product group (KOD_5) over the first date range only, from TBLSTHAR,
        /// TBLFATUIRS and TBLSTSABIT. It fills dataGridViewUrunSatis and chartControl1, then starts
        /// Top100Listele. The empty catch swallows any exception, so a failure shows no message and
        /// does not start Top100Listele.
        /// </summary>
        private void UrunGrupSatishesapla()
        {
            try
            {
                DateTime baslangictarih = dateEdit1.DateTime;
                DateTime bittartih = dateEdit2.DateTime;

                tablografikurungrubu.Columns.Clear();
                tablografikurungrubu.Columns.Add("Urun Grubu");
                tablografikurungrubu.Columns.Add("Tutar",Type.GetType("System.Double"));

                System.Data.DataTable tabl = new System.Data.DataTable();

                // The group name comes from the TBLSTOKKOD5 row whose GRUP_KOD equals the
                // product's KOD_5.
                string s = "SELECT [Urun]= (SELECT DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD5 WHERE GRUP_KOD=TBLSTSABIT.KOD_5),";
                
                // Each line contributes sign × ABS(STHAR_NF) × quantity. For example, FTIRSIP '1'
                // with TIPI 1 gives +1, so STHAR_NF -12.5 with GCMIK 4 adds 12.5 × 4 = 50. An
                // FTIRSIP '2' line with TIPI 4 or 5 matches none of the WHEN branches and falls to
                // ELSE -1, so it subtracts.
                s += "[Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                s += "WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                s += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                s += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                // A zero quantity on a line with STHAR_HTUR 'E' counts as 1, so 12.5 is added
                // instead of 0. Zero-quantity lines of any other type add 0.
                s += "ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
                s += "THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)),";
                s += "[Nokta]=COUNT( DISTINCT CARI_KODU),";
                s += "[Ürün Sayisi]=count(DISTINCT TBLSTHAR.STOK_KODU),";

                s += "[Kodu]=TBLSTSABIT.KOD_5 ";
                // The tables are joined through WHERE conditions on document type, customer code,
                // branch, document number and stock code. NOLOCK reads without shared locks, so
                // rows from transactions that are not yet committed can be counted.
                s += "FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  , TBLSTSABIT  WITH (NOLOCK)";
                s += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                s += " AND (TBLSTSABIT.STOK_KODU=TBLSTHAR.STOK_KODU )  ";
                s += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                s += "AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                s += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                s += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";

                // The setting is pasted as it stands inside NOT IN(...), so it must already be a
                // comma-separated SQL list, with quotes if the codes are text. An empty or null
                // setting adds no filter.
                if (FormMenu.YoneticiKonsHizmetbedelFfdeposu != "" && FormMenu.YoneticiKonsHizmetbedelFfdeposu != null)
                {
                    s += "and (TBLSTSABIT.DEPO_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfdeposu + "))";
                }
                if (FormMenu.YoneticiKonsHizmetbedelFfGrubu != "" && FormMenu.YoneticiKonsHizmetbedelFfGrubu != null)
                {
                    // The IS NULL branch keeps products with no group code, which NOT IN alone
                    // would drop because a comparison with NULL is unknown.
                    s += "and (TBLSTSABIT.GRUP_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + ") OR TBLSTSABIT.GRUP_KODU IS NULL )";
                }


                // The two branch filters are combined with AND. Index 0 keeps only the BolumNo
                // list, while index n also requires the branch in tablosube row n-1. A branch that
                // is not also in BolumNo therefore returns no rows.
                s += "AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ")) ";
                if (comboBoxEditNetsisSubeler.SelectedIndex != 0)
                {
                    s += "AND (TBLSTHAR.SUBE_KODU IN (" + tablosube.Rows[comboBoxEditNetsisSubeler.SelectedIndex - 1][0].ToString() + ")) ";
                }
                // The filter keeps FTIRSIP '1' documents with TIPI other than 4 or 5, FTIRSIP '2'
                // documents with TIPI 4 or 5, and all FTIRSIP '3' documents. FTIRSIP '4' and any
                // other value are never kept.
                s += "AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                s += "WHEN TBLFATUIRS.FTIRSIP='2' THEN  (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                s += "WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 1 END) ";
                s += "WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 0 END)  ELSE 0 END  )=1";

                // Dates are sent as day-month-year text and read back with style 103. The TARIH
                // bounds include both end dates only where TARIH holds no time of day.
                s += "AND TBLFATUIRS.TARIH >=CONVERT(DATETIME,'" + baslangictarih.Day.ToString() + "-" + baslangictarih.Month.ToString() + "-" + baslangictarih.Year.ToString() + "',103)";
                s += "AND TBLFATUIRS.TARIH <=CONVERT(DATETIME,'" + bittartih.Day.ToString() + "-" + bittartih.Month.ToString() + "-" + bittartih.Year.ToString() + "',103)";
                s += " GROUP BY TBLSTSABIT.KOD_5";
                s += " ORDER BY TBLSTSABIT.KOD_5";

                Datatable_islem.data_tablo_doldur_sql_d_source_met(tabl, s);

                // The grid is cleared, and Invoke waits for that, before any row is posted.
                this.Invoke((EmptyDelegate)delegate () { dataGridViewUrunSatis.Rows.Clear(); });
               
                double toplam = 0;
            
                // An unparsable or NULL field leaves its value at 0, and the count cells below
                // stay empty for zero counts.
                for (int index = 0; index < tabl.Rows.Count; index++)
                {
                    string URUNgrubu = tabl.Rows[index][0].ToString();

                    double tutar = 0;
                    try
                    {
                        tutar = Convert.ToDouble(tabl.Rows[index][1].ToString());
                    }
                    catch
                    { }

                    toplam = toplam + tutar;


                    double nokta = 0;
                    try
                    {
                        nokta = Convert.ToDouble(tabl.Rows[index][2].ToString());
                    }
                    catch
                    { }

                    double uruncesidi = 0;
                    try
                    {
                        uruncesidi = Convert.ToDouble(tabl.Rows[index][3].ToString());
                    }
                    catch
                    { }


                    // The chart table receives one row per group holding that group's Net.
                    tablografikurungrubu.Rows.Add();
                    tablografikurungrubu.Rows[tablografikurungrubu.Rows.Count - 1][0] = URUNgrubu;
                    tablografikurungrubu.Rows[tablografikurungrubu.Rows.Count - 1][1] = tutar;        
                    EmptyDelegate d = () =>{
                        dataGridViewUrunSatis.Rows.Add();
                        dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[0].Value = URUNgrubu;
                        dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[1].Value = tutar;
                        // This grid has only four cells per row: name, Net, client count and
                        // product count. It has no comparison or percentage columns.
                        if (nokta != 0)
                        {
                            dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[2].Value = nokta;
                        }
                        if (uruncesidi != 0)
                        {
                            dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[3].Value = uruncesidi;
                        }
                    };

                    this.Invoke(d);
                


                }
                // The total row sums only Net, and unparsed rows count as 0.
                EmptyDelegate dy = () =>{dataGridViewUrunSatis.Rows.Add();

                        dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[0].Value = "Genel Toplam";
                        dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[1].Value = toplam;
                        dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[0].Style.Font = new Font(dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
                        dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[0].Style.ForeColor = Color.Red;
                        dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[1].Style.Font = new Font(dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
                        dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[1].Style.ForeColor = Color.Red;
                    };

                this.Invoke(dy);


                // Draws chartControl1 as a bar chart of group Net. BeginInvoke does not wait, so
                // Top100Listele may start before the chart is drawn.
                EmptyDelegate dz = () => { grafikyap_datatableden(chartControl1, tablografikurungrubu, ViewType.Bar); };


                this.BeginInvoke(dz);
              
           
                // Starts the next list only after this grid and its total row are in place.
                Thread topyuzdatalogolarithread = new Thread(Top100Listele);
                topyuzdatalogolarithread.Start();

            }
            catch (Exception ert) { ; }
        }
    }  
}

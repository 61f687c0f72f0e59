/*
 * Builds two sales summaries for the date range in dateEdit1 and dateEdit2: one grouped by
 * salesperson and one grouped by product group. Each method concatenates a SQL query, loads the
 * result into a DataTable through Kutuphanem.Datatable_islem, and copies the rows into a grid that
 * ends with a bold red "Genel Toplam" row. The same rows also go into a label/amount table that
 * feeds a bar chart. The salesperson query reads LG_ tables whose names are built from
 * FormMenu.SirketNo and FormMenu.BolumNo; the product-group query reads TBLSTHAR, TBLFATUIRS and
 * TBLSTSABIT. Grid changes go through Invoke and chart drawing through BeginInvoke, and each
 * method ends by starting a new thread for the next step.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluSatis : Form
    {
        /// <summary>
        /// Returns nothing: it fills dataGridViewPlasiyerSatis, refills tablografikplasiyer and
        /// charts it on chartControl2, then starts UrunGrupSatishesaplaLogo on a new thread. Any
        /// exception lands in the empty outer catch, so a failed query leaves the grid as it was
        /// and never starts that follow-up thread.
        /// </summary>
        private void PlasiyerSatishesaplaLogo()
        {
            try
            {
                // Only the date part of these values reaches the SQL below, so the time of day
                // picked in the editors has no effect.
                DateTime BaslangicTarihi = dateEdit1.DateTime;
                DateTime BitisTarihi = dateEdit2.DateTime;
                // The chart table is rebuilt with a text label column and a double amount column;
                // the rows added later put the salesperson name in the first column even though it
                // is titled "Urun Grubu".
                tablografikplasiyer.Columns.Clear();
                tablografikplasiyer.Columns.Add("Urun Grubu");
                tablografikplasiyer.Columns.Add("Tutar", Type.GetType("System.Double"));

                DataTable dt = new DataTable();
                string caritablodi = "";
                caritablodi = "select   ";
                // The salesperson name and code are looked up with scalar subqueries against
                // LG_SLSMAN in the database named by FormMenu.TicariSqlDatabaseNameSystem, keyed
                // on SALESMANREF. This is why the GROUP BY needs only SALESMANREF.
                caritablodi = caritablodi + " [Plasiyer]= (SELECT DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF ), ";
                // Lines with TRCODE 2 or 3 are counted negative. With the filter below allowing
                // only 7, 8 and 3, a line with TRCODE 3 and VATMATRAH 100 subtracts 100 while a
                // line with TRCODE 7 adds 100.
                caritablodi = caritablodi +"[Net]= sum (CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END) ,";
                caritablodi = caritablodi + "[Nokta]=COUNT( DISTINCT T1.CLIENTREF),";
                caritablodi = caritablodi + "[Ürün Sayisi]=count(DISTINCT T1.STOCKREF), ";
                caritablodi = caritablodi + "[Kodu]=(SELECT CODE FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF ), ";
                caritablodi = caritablodi + "[Genel]= sum (CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH+VATAMNT ELSE (VATMATRAH+VATAMNT)*-1 END) ";
                caritablodi = caritablodi + " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where ";
                // Only TRCODE 7, 8 and 3 pass the IN list, so the NOT IN list after it removes no
                // further rows. Cancelled lines and LINETYPE 2 and 4 are also dropped.
                caritablodi = caritablodi + " T1.TRCODE IN(7,8,3)  AND CANCELLED=0 AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51)  AND T1.LINETYPE  NOT IN(4,2)";
                // Lines belonging to an invoice whose DEVIR is 3 are left out of every total.
                caritablodi = caritablodi + " AND T1.INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE DEVIR=3 )";
                // When the flag is set, a line that has an invoice (INVOICEREF > 0) is filtered by
                // its invoice's DATE_, and a line without one is filtered by its own DATE_.
                if (FormMenu.EmanetUygulamasiVar == true)
                {
                    // Dates are written day-month-year and parsed with CONVERT style 103, which
                    // reads day first, so the string does not depend on the machine's culture.
                    caritablodi = caritablodi + " AND ( (  (CASE WHEN INVOICEREF>0   THEN   1   else 0 end )=1  and  INVOICEREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE   DATE_>=CONVERT(datetime, '" + BaslangicTarihi.Date.Day.ToString() + "-" + BaslangicTarihi.Date.Month.ToString() + "-" + BaslangicTarihi.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime, '" + BitisTarihi.Date.Day.ToString() + "-" + BitisTarihi.Date.Month.ToString() + "-" + BitisTarihi.Date.Year.ToString() + "',103) ) )  ";
                    caritablodi = caritablodi + "  or ((CASE WHEN INVOICEREF>0  THEN   1   else 0 end )=0  and T1.DATE_>=CONVERT(datetime, '" + BaslangicTarihi.Date.Day.ToString() + "-" + BaslangicTarihi.Date.Month.ToString() + "-" + BaslangicTarihi.Date.Year.ToString() + "',103)  AND T1.DATE_<=CONVERT(datetime, '" + BitisTarihi.Date.Day.ToString() + "-" + BitisTarihi.Date.Month.ToString() + "-" + BitisTarihi.Date.Year.ToString() + "',103)  ) )  ";
                }
                else
                {
                    caritablodi = caritablodi + " AND T1.DATE_>=CONVERT(datetime,'" + BaslangicTarihi.Date.Day.ToString() + "-" + BaslangicTarihi.Date.Month.ToString() + "-" + BaslangicTarihi.Date.Year.ToString() + "',103)  AND T1.DATE_<=CONVERT(datetime,'" + BitisTarihi.Date.Day.ToString() + "-" + BitisTarihi.Date.Month.ToString() + "-" + BitisTarihi.Date.Year.ToString() + "',103)  ";
                }
                // Result columns come back in SELECT order: 0 name, 1 Net, 2 Nokta, 3 Ürün Sayisi,
                // 4 Kodu, 5 Genel. The loop below reads them by these indexes, so reordering the
                // SELECT breaks the grid.
                caritablodi = caritablodi + " GROUP BY T1.SALESMANREF ";
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, caritablodi);


                EmptyDelegate temizle = delegate ()
                {
                    dataGridViewPlasiyerSatis.Rows.Clear();
                };
                // Invoke is synchronous, so the grid is empty before any row is added from this
                // thread.
                this.Invoke(temizle);
                Stoklar.Tables.Clear();
                double toplam = 0;
                double geneltoplam = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string plasiyer = dt.Rows[i][0].ToString();
                    double tutar = 0;
                    try { tutar = Convert.ToDouble(dt.Rows[i][1].ToString()); }
                    catch
                    {
                    }
                    toplam = toplam + tutar;

                    double nokta = 0;
                    try { nokta = Convert.ToDouble(dt.Rows[i][2].ToString()); }
                    catch
                    {
                    }
                    double uruncesidi = 0;
                    try { uruncesidi = Convert.ToDouble(dt.Rows[i][3].ToString()); }
                    catch
                    {
                    }

                    double geneltutar = 0;
                    try { geneltutar = Convert.ToDouble(dt.Rows[i][5].ToString()); }
                    catch
                    {
                    }
                    geneltoplam = geneltoplam + geneltutar;
                    // The chart table gets the same name and Net amount as the grid, but not the
                    // Genel amount.
                    tablografikplasiyer.Rows.Add();
                    tablografikplasiyer.Rows[tablografikplasiyer.Rows.Count - 1][0] = plasiyer;
                    tablografikplasiyer.Rows[tablografikplasiyer.Rows.Count - 1][1] = tutar;
                    // The delegate reads dt.Rows[i] through the shared loop variable i. This is
                    // correct only because Invoke waits for the delegate to finish; with
                    // BeginInvoke, i could already have moved on or reached dt.Rows.Count.
                    EmptyDelegate d = delegate ()
                    {
                        dataGridViewPlasiyerSatis.Rows.Add();
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[0].Value = plasiyer;
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[1].Value = tutar;
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[2].Value = geneltutar;
                        // A zero customer or product count leaves the cell blank instead of
                        // showing 0.
                        if (nokta != 0)
                        {
                            dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[3].Value = nokta;
                        }
                        if (uruncesidi != 0)
                        {
                            dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[4].Value = uruncesidi;
                        }

                        // Column 5 shows the salesperson code from result column 4.
                        dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[5].Value = dt.Rows[i][4].ToString();
                    };
                    this.Invoke(d);
                }
                // The total row sums only the parsed Net and Genel values, so rows that failed to
                // parse count as 0. For example, Net values 100 and -20 give a total of 80.
                EmptyDelegate af = delegate ()
                {
                    dataGridViewPlasiyerSatis.Rows.Add();
                    dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[0].Value = "Genel Toplam";
                    dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[1].Value = toplam;
                    dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[2].Value = geneltoplam;
                    // Each total cell gets its own bold Font built from the row template's family
                    // and size, and red text, so only this row stands out.
                    dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[0].Style.Font = new System.Drawing.Font(dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.Size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[0].Style.ForeColor = System.Drawing.Color.Red;
                    dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[1].Style.Font = new System.Drawing.Font(dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.Size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[1].Style.ForeColor = System.Drawing.Color.Red;
                    dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[2].Style.Font = new System.Drawing.Font(dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewPlasiyerSatis.RowTemplate.DefaultCellStyle.Font.Size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    dataGridViewPlasiyerSatis.Rows[dataGridViewPlasiyerSatis.Rows.Count - 1].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                };
                this.Invoke(af);

                EmptyDelegate c = delegate ()
                {
                    grafikyap_datatableden(chartControl2, tablografikplasiyer, DevExpress.XtraCharts.ViewType.Bar);
                };
                // BeginInvoke queues the chart drawing without waiting for it, and the follow-up
                // thread starts right after.
                this.BeginInvoke(c);


                // The product-group step is chained here, so it runs only when everything above
                // completed without an exception.
                Thread Urungrupsatis = new Thread(UrunGrupSatishesaplaLogo);
                Urungrupsatis.Start();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Fills dataGridViewUrunSatis with per-group Net and VAT-inclusive totals, charts
        /// tablografikurungrubu on chartControl1, then starts Top100Listele on a new thread. An
        /// exception is swallowed, and the follow-up thread then does not start.
        /// </summary>
        private void UrunGrupSatishesapla()
        {
            try
            {
                DateTime BaslangicTarihi = dateEdit1.DateTime;
                DateTime BitisTarihi = dateEdit2.DateTime;
                tablografikurungrubu.Columns.Clear();
                tablografikurungrubu.Columns.Add("Urun Grubu");
                tablografikurungrubu.Columns.Add("Tutar", Type.GetType("System.Double"));


                DataTable dt = new DataTable();
                string sql = "SELECT ";


                // FormMenu.Anakatagorituru picks which stock field is the group: "0" uses
                // GRUP_KODU with names from TBLSTGRUP, and "1" to "5" use KOD_5, KOD_1, KOD_2,
                // KOD_3 and KOD_4 with names from the matching TBLSTOKKOD table. The same choice
                // has to be repeated for the code column, the exclusion filter and the GROUP BY.
                if (FormMenu.Anakatagorituru == "0")
                {
                    sql = sql + " [Urun]= (SELECT DBO.TRK(GRUP_ISIM) FROM TBLSTGRUP WHERE GRUP_KOD=TBLSTSABIT.GRUP_KODU), ";

                }
                else if (FormMenu.Anakatagorituru == "1")
                {
                    sql = sql + " [Urun]= (SELECT DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD5 WHERE GRUP_KOD=TBLSTSABIT.KOD_5), ";
                }
                else if (FormMenu.Anakatagorituru == "2")
                {
                    sql = sql + " [Urun]= (SELECT DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD1 WHERE GRUP_KOD=TBLSTSABIT.KOD_1), ";
                }
                else if (FormMenu.Anakatagorituru == "3")
                {
                    sql = sql + " [Urun]= (SELECT DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD2 WHERE GRUP_KOD=TBLSTSABIT.KOD_2), ";
                }
                else if (FormMenu.Anakatagorituru == "4")
                {
                    sql = sql + " [Urun]= (SELECT DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD3 WHERE GRUP_KOD=TBLSTSABIT.KOD_3), ";
                }
                else if (FormMenu.Anakatagorituru == "5")
                {
                    sql = sql + " [Urun]= (SELECT DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD4 WHERE GRUP_KOD=TBLSTSABIT.KOD_4), ";
                }
                else
                {
                    // For any other value, name and code are empty literals and no GROUP BY is
                    // added, so the query returns a single row of totals across all groups.
                    sql = sql + " [Urun]='',";
                }
                // Sign rule: document types '1' and '3' add, unless TIPI is 4 or 5, in which case
                // they subtract. Types '2' and '4' add when TIPI is not 4 or 5; with TIPI 4 or 5
                // they reach ELSE and subtract.
                sql = sql + "[Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sql = sql + "WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sql = sql + "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sql = sql + "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                // The amount is ABS(STHAR_NF) times STHAR_GCMIK. When the quantity is 0 and
                // STHAR_HTUR is 'E', a quantity of 1 is used instead. Example: NF 10, quantity 3,
                // type '1', TIPI 2 gives +30.
                sql = sql + "ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
                sql = sql + "THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)),";
                sql = sql + "[Nokta]=COUNT( DISTINCT CARI_KODU),";
                sql = sql + "[Ürün Sayisi]=count(DISTINCT TBLSTHAR.STOK_KODU),";

                if (FormMenu.Anakatagorituru == "0")
                {
                    sql = sql + " [Kodu]= TBLSTSABIT.GRUP_KODU, ";

                }
                else if (FormMenu.Anakatagorituru == "1")
                {
                    sql = sql + " [Kodu]= TBLSTSABIT.KOD_5, ";
                }
                else if (FormMenu.Anakatagorituru == "2")
                {
                    sql = sql + " [Kodu]= TBLSTSABIT.KOD_1, ";
                }
                else if (FormMenu.Anakatagorituru == "3")
                {
                    sql = sql + " [Kodu]= TBLSTSABIT.KOD_2, ";
                }
                else if (FormMenu.Anakatagorituru == "4")
                {
                    sql = sql + " [Kodu]= TBLSTSABIT.KOD_3, ";
                }
                else if (FormMenu.Anakatagorituru == "5")
                {
                    sql = sql + " [Kodu]= TBLSTSABIT.KOD_4, ";
                }
                else
                {
                    sql = sql + " [Kodu]='',";
                }
                // Same sign and quantity logic as Net, with the unit amount raised by STHAR_KDV
                // percent. Example: NF 10, KDV 18 gives 10 + 10/100*18 = 11.8 per unit, so
                // quantity 3 gives 35.4.
                sql = sql + " [GenelTut]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                sql = sql + " ELSE -1 END * ( ABS(TBLSTHAR.STHAR_NF)+(ABS(TBLSTHAR.STHAR_NF)/100*TBLSTHAR.STHAR_KDV) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
                sql = sql + " THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))  ";
                // The three tables are joined through WHERE conditions: line to invoice by
                // document type, customer, branch and document number, and line to stock card by
                // stock code.
                sql = sql + "FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  , TBLSTSABIT  WITH (NOLOCK)";
                sql = sql + " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                sql = sql + " AND (TBLSTSABIT.STOK_KODU=TBLSTHAR.STOK_KODU )  ";
                sql = sql + " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) " ;
                sql = sql + "AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                sql = sql + " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                // Lines with STHAR_HTUR 'N' are excluded.
                sql = sql + " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
                //HİZMET BEDELİ FATURA DEPOSU DIŞI
                if (FormMenu.YoneticiKonsHizmetbedelFfdeposu != "" && FormMenu.YoneticiKonsHizmetbedelFfdeposu != null)
                {
                    // The setting is inserted into the IN list as raw text, so it must already be
                    // a valid comma-separated SQL list. Null or empty skips this filter.
                    sql = sql + "and (TBLSTSABIT.DEPO_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfdeposu + "))";
                }

                //HİZMET BEDELİ FF GRUBU DIŞI
                if (FormMenu.YoneticiKonsHizmetbedelFfGrubu != "" && FormMenu.YoneticiKonsHizmetbedelFfGrubu != null)
                {


                    // The excluded-group list is applied to the same field that is chosen as the
                    // group. Only case "0" also keeps rows whose code is NULL; in the other cases,
                    // NOT IN against a NULL code is not true, so those rows drop out. For category
                    // values outside "0" to "5", no group exclusion is added.
                    if (FormMenu.Anakatagorituru == "0")
                    {
                        sql = sql + " and (TBLSTSABIT.GRUP_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + ") OR TBLSTSABIT.GRUP_KODU IS NULL )";

                    }
                    else if (FormMenu.Anakatagorituru == "1")
                    {
                        sql = sql + " and (TBLSTSABIT.KOD_5 NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + "))";
                    }
                    else if (FormMenu.Anakatagorituru == "2")
                    {
                        sql = sql + " and (TBLSTSABIT.KOD_1 NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + "))";
                    }
                    else if (FormMenu.Anakatagorituru == "3")
                    {
                        sql = sql + " and (TBLSTSABIT.KOD_2 NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + "))";
                    }
                    else if (FormMenu.Anakatagorituru == "4")
                    {
                        sql = sql + " and (TBLSTSABIT.KOD_3 NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + "))";
                    }
                    else if (FormMenu.Anakatagorituru == "5")
                    {
                        sql = sql + " and (TBLSTSABIT.KOD_4 NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + "))";
                    }



                }
                // FormMenu.BolumNo is inserted as a branch list and always applies.
                sql = sql + "AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ")) ";



                // Combo index 0 adds no extra filter. Index k selects tablosube row k-1, so the
                // combo items after the first must stay in the same order as tablosube's rows.
                if (comboBoxEditNetsisSubeler.SelectedIndex != 0)
                {
                    sql = sql + "AND (TBLSTHAR.SUBE_KODU IN (" + (tablosube.Rows[comboBoxEditNetsisSubeler.SelectedIndex - 1][0].ToString()) + ")) ";
                }
                // Rows kept: type '1' with TIPI other than 4 or 5, type '2' only with TIPI 4 or 5,
                // every type '3', and no type '4'. Through the sign rule above, kept type '2' rows
                // and type '3' rows with TIPI 4 or 5 count negative.
                sql = sql + "AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                sql = sql + "WHEN TBLFATUIRS.FTIRSIP='2' THEN  (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                sql = sql + "WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 1 END) ";
                sql = sql + "WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 0 END)  ELSE 0 END  )=1";

                // Both bounds are sent day-month-year with style 103, as in the salesperson query,
                // but compared against the invoice date TARIH.
                sql = sql + "AND TBLFATUIRS.TARIH >=CONVERT(DATETIME,'" + BaslangicTarihi.Day.ToString() + "-" + BaslangicTarihi.Month.ToString() + "-" + BaslangicTarihi.Year.ToString() + "',103)";
                sql = sql + "AND TBLFATUIRS.TARIH <=CONVERT(DATETIME,'" + BitisTarihi.Day.ToString() + "-" + BitisTarihi.Month.ToString() + "-" + BitisTarihi.Year.ToString() + "',103)";


                // Grouping and ordering use the code field chosen earlier, so grid rows come out
                // in group-code order.
                if (FormMenu.Anakatagorituru == "0")
                {
                    sql = sql + " GROUP BY TBLSTSABIT.GRUP_KODU";
                    sql = sql + " ORDER BY TBLSTSABIT.GRUP_KODU";

                }
                else if (FormMenu.Anakatagorituru == "1")
                {
                    sql = sql + " GROUP BY TBLSTSABIT.KOD_5";
                    sql = sql + " ORDER BY TBLSTSABIT.KOD_5";
                }
                else if (FormMenu.Anakatagorituru == "2")
                {
                    sql = sql + " GROUP BY TBLSTSABIT.KOD_1";
                    sql = sql + " ORDER BY TBLSTSABIT.KOD_1";
                }
                else if (FormMenu.Anakatagorituru == "3")
                {
                    sql = sql + " GROUP BY TBLSTSABIT.KOD_2";
                    sql = sql + " ORDER BY TBLSTSABIT.KOD_2";
                }
                else if (FormMenu.Anakatagorituru == "4")
                {
                    sql = sql + " GROUP BY TBLSTSABIT.KOD_3";
                    sql = sql + " ORDER BY TBLSTSABIT.KOD_3";
                }

                else if (FormMenu.Anakatagorituru == "5")
                {
                    sql = sql + " GROUP BY TBLSTSABIT.KOD_4";
                    sql = sql + " ORDER BY TBLSTSABIT.KOD_4";
                }
                // Result columns are 0 name, 1 Net, 2 Nokta, 3 Ürün Sayisi, 4 Kodu, 5 GenelTut,
                // and the loop relies on these positions.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, sql);


                EmptyDelegate af = delegate ()
                {
                    dataGridViewUrunSatis.Rows.Clear();
                };
                // The grid is cleared synchronously before rows are added. The chart table's rows
                // are not cleared here.
                this.Invoke(af);


                double toplam = 0;
                double geneltoplam = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string URUNgrubu = dt.Rows[i][0].ToString();
                    // The group code is copied into a local before the delegate is built, so the
                    // delegate does not read dt through the loop variable.
                    string URUNgrubukodu = dt.Rows[i][4].ToString();
                    double tutar = 0;
                    // Unparseable or NULL amounts stay 0 through the empty catch, as in the
                    // salesperson loop.
                    try { tutar = Convert.ToDouble(dt.Rows[i][1].ToString()); }
                    catch
                    {
                    }
                    toplam = toplam + tutar;

                    double nokta = 0;
                    try { nokta = Convert.ToDouble(dt.Rows[i][2].ToString()); }
                    catch
                    {
                    }
                    double uruncesidi = 0;
                    try { uruncesidi = Convert.ToDouble(dt.Rows[i][3].ToString()); }
                    catch
                    {
                    }

                    double geneltutar=0;
                    try { geneltutar = Convert.ToDouble(dt.Rows[i][5].ToString()); }
                    catch
                    {
                    }
                    geneltoplam = geneltoplam + geneltutar;
                    tablografikurungrubu.Rows.Add();
                    tablografikurungrubu.Rows[tablografikurungrubu.Rows.Count - 1][0] = URUNgrubu;
                    tablografikurungrubu.Rows[tablografikurungrubu.Rows.Count - 1][1] = tutar;
                    // Invoke runs each row addition on the form's thread and waits for it, so rows
                    // appear in query order.
                    EmptyDelegate d = delegate ()
                    {
                        dataGridViewUrunSatis.Rows.Add();
                        dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[0].Value = URUNgrubu;
                        dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[1].Value = tutar;
                        dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[2].Value = geneltutar;
                        // Zero counts are left as blank cells.
                        if (nokta != 0)
                        {
                            dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[3].Value = nokta;
                        }
                        if (uruncesidi != 0)
                        {
                            dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[4].Value = uruncesidi;
                        }
                        dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[5].Value = URUNgrubukodu;
                    };
                    this.Invoke(d);
                }
                // The grand total row repeats the running sums of Net and GenelTut in the same
                // bold red style as the salesperson grid.
                EmptyDelegate ag = delegate ()
                {
                    dataGridViewUrunSatis.Rows.Add();
                    dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[0].Value = "Genel Toplam";
                    dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[1].Value = toplam;
                    dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[2].Value = geneltoplam;
                    dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[0].Style.Font = new System.Drawing.Font(dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.Size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[0].Style.ForeColor = System.Drawing.Color.Red;
                    dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[1].Style.Font = new System.Drawing.Font(dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.Size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[1].Style.ForeColor = System.Drawing.Color.Red;
                    dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[2].Style.Font = new System.Drawing.Font(dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.Size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Count - 1].Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                };
                this.Invoke(ag);

                EmptyDelegate c = delegate ()
                {
                    grafikyap_datatableden(chartControl1, tablografikurungrubu, DevExpress.XtraCharts.ViewType.Bar);
                };
                // Chart drawing is queued without waiting, and Top100Listele starts right after on
                // its own thread.
                this.BeginInvoke(c);


                Thread enc = new Thread(Top100Listele);
                enc.Start();
            }
            catch (Exception)
            {
            }

        }
    }
}

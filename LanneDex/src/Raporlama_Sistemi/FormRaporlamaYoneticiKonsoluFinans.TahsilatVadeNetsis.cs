/*
 * Builds an overdue-receivables aging report per salesperson and shows it in a grid and a bar
 * chart, using dateTimePicker1 as the base date. A single SQL query returns one row per
 * salesperson from TBLCARIPLASIYER, with seven overdue buckets (1-10 up to 121+ days past
 * VADE_TARIHI) and a net balance. When the auto-close checkbox is set, per-bucket credits are read
 * with extra queries and set against the buckets, oldest first. Each salesperson becomes a grid
 * row, with a header row whenever the group changes, and a grand-total row at the end. Grid and
 * chart changes go through Invoke/BeginInvoke, and tablografik collects name-and-amount pairs for
 * the chart.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Kutuphanem;
using LanneDex.Raporlama_Sistemi;
using DevExpress.XtraCharts;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluFinans : Form
    {
        /// <summary>
        /// Runs the whole report in one pass: build and run the aging query, fill
        /// dataGridViewTahsilatAcik row by row inside Invoke calls, add the grand-total row, then
        /// hand tablografik to grafikyap_datatableden for chartControl1. Each call clears the grid
        /// and the chart table first, so a second run replaces the earlier result rather than
        /// adding to it.
        /// </summary>
        void tahsilatraporla()
        {
            // Any exception raised outside the inner per-value catches ends the method with no
            // message. The grid then keeps the rows already added, and the chart is not redrawn.
            try
            {

                // The date part of this value is the base day for every DATEDIFF in both the main
                // query and the auto-close queries. The time of day is dropped because only Day,
                // Month and Year are used.
                DateTime Baztarih = dateTimePicker1.Value;
                // The chart table is rebuilt on each run with two columns: the salesperson name as
                // text and the overdue amount as double. Rows are added later, one per
                // salesperson, in grid order.
                tablografik.Columns.Clear();
                tablografik.Columns.Add("Plasiyer");
                tablografik.Columns.Add("Tutar", System.Type.GetType("System.Double"));
                tablografik.Rows.Clear();

                // Two forms of the same account-type filter are built. carieksorgu filters
                // CARI_TIP directly and is meant for subqueries on TBLCASABIT. carieksorgu2
                // filters TBLCAHAR rows through a CARI_KOD IN subquery on TBLCASABIT. Both stay
                // empty when both checkboxes are checked or both are cleared, so then every
                // account type is included.
                string carieksorgu = "";
                string carieksorgu2 = "";
                // Only the sellers checkbox is set, so types 'S' and 'D' are kept.
                if (checkBoxAlicilar.Checked == false)
                {
                    if (checkBoxSaticilar.Checked == true)
                    {
                        carieksorgu += " AND CARI_TIP IN('S','D') ";
                        carieksorgu2 += " AND CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_TIP IN('S','D') )";
                    }
                }
                // Only the buyers checkbox is set, so type 'A' is kept. These two blocks cannot
                // both add text, because each needs the other checkbox to be off.
                if (checkBoxSaticilar.Checked == false)
                {
                    if (checkBoxAlicilar.Checked == true)
                    {
                        carieksorgu += " AND CARI_TIP IN('A') ";
                        carieksorgu2 += " AND CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_TIP IN('A') )";
                    }
                }
                // The result columns are read later by position: 0 Kodu, 1 Adi, 2-8 the seven
                // buckets, 9 Total, 10 Grup, 11 PLASIYER_KODU. Adding, removing or reordering a
                // column here shifts every tablo.Rows[i][n] index in the loop below.
                string sorgu = " SELECT [Kodu]=PLASIYER_KODU,[Adi]=DBO.TRK(PLASIYER_ACIKLAMA) , ";
              
                    // In this branch, debts belong to a salesperson through the PLASIYER_KODU on
                    // the account card (TBLCASABIT). In the else branch they belong to the
                    // salesperson through the PLASIYER_KODU on each TBLCAHAR transaction row.
                    if (CariPlasiyerBazli)//EĞER CARİ KARTLARDA OLAN PLASİYERE GÖRE RAPORLAMA İSTENİYORSA
                    {
                        
                        // Each bucket sums the open part of debit rows (BORC minus
                        // KAPATILMIS_TUTAR) whose due date falls in a day range before the base
                        // date. The subquery is correlated on PLA.PLASIYER_KODU, so it runs once
                        // per salesperson row.
                        sorgu += " [0-10 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU=PLA.PLASIYER_KODU " + carieksorgu + " ) ";
                        // DATEDIFF(dd, VADE_TARIHI, base) counts days past due. The base date is
                        // sent as an unpadded day-month-year string and parsed with SQL Server
                        // style 103 (day first). Bounds are strict: >0 and <11 keeps 1 to 10 days.
                        // A due date 10 days before the base gives 10 and lands here, and 11 days
                        // gives 11, which goes to the next bucket. Rows due on or after the base
                        // day give 0 or less and appear in no bucket.
                        sorgu += " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>0  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<11),";
                        sorgu += " [11-20 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU=PLA.PLASIYER_KODU " + carieksorgu + "  ) ";
                        sorgu += " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>10  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<21),";
                        sorgu += " [21-30 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU=PLA.PLASIYER_KODU " + carieksorgu + "  ) ";
                        sorgu += " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>20  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<31),";
                        sorgu += " [31-60 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU=PLA.PLASIYER_KODU " + carieksorgu + "  ) ";
                        sorgu += " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>30  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<61),";
                        sorgu += " [61-90 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU=PLA.PLASIYER_KODU " + carieksorgu + "  ) ";
                        sorgu += " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>60  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<91),";
                        sorgu += " [91-120 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU=PLA.PLASIYER_KODU " + carieksorgu + "  ) ";
                        sorgu += " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>90  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<121),";
                        // The last bucket has only a lower bound, so anything more than 120 days
                        // past due is summed here.
                        sorgu += " [121 Ve Yukarısı]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU=PLA.PLASIYER_KODU " + carieksorgu + "  )";
                        sorgu += " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>120 ) ,";
                        // Total uses BORC minus ALACAK over all of the salesperson's transactions
                        // with no due-date or BORC>0 filter, so it is the net balance rather than
                        // the sum of the buckets. Later it becomes type8, the base of the
                        // percentage column.
                        sorgu += " [Total]=(SELECT SUM(BORC-ALACAK)  FROM TBLCAHAR WHERE CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU=PLA.PLASIYER_KODU " + carieksorgu + "  ) ), ";
                    }
                    else
                    {
                        // Same seven buckets and Total as above, but matched on
                        // TBLCAHAR.PLASIYER_KODU. carieksorgu2 restricts account type through the
                        // account card, because CARI_TIP is on TBLCASABIT and not on TBLCAHAR.
                        sorgu += " [0-10 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE PLASIYER_KODU=PLA.PLASIYER_KODU " + carieksorgu2 + " ";
                        sorgu += " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>0  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<11),";
                        sorgu += " [11-20 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE PLASIYER_KODU=PLA.PLASIYER_KODU " + carieksorgu2 + "  ";
                        sorgu += " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>10  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<21),";
                        sorgu += " [21-30 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE PLASIYER_KODU=PLA.PLASIYER_KODU " + carieksorgu2 + "  ";
                        sorgu += " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>20  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<31),";
                        sorgu += " [31-60 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE PLASIYER_KODU=PLA.PLASIYER_KODU " + carieksorgu2 + "  ";
                        sorgu += " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>30  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<61),";
                        sorgu += " [61-90 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE PLASIYER_KODU=PLA.PLASIYER_KODU " + carieksorgu2 + "  ";
                        sorgu += " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>60  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<91),";
                        sorgu += " [91-120 Gün Açık]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE PLASIYER_KODU=PLA.PLASIYER_KODU " + carieksorgu2 + "  ";
                        sorgu += " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>90  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<121),";
                        sorgu += " [121 Ve Yukarısı]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM TBLCAHAR WHERE PLASIYER_KODU=PLA.PLASIYER_KODU " + carieksorgu2 + "  ";
                        sorgu += " AND BORC>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>120 ) ,";
                        sorgu += " [Total]=(SELECT SUM(BORC-ALACAK)  FROM TBLCAHAR WHERE   PLASIYER_KODU=PLA.PLASIYER_KODU " + carieksorgu2 + "  ), ";
                    
                    }
                    // Grup (index 10) and a second PLASIYER_KODU (index 11) close the select list.
                    // The ORDER BY GRUPKODU keeps each group's salespeople together, which the
                    // header-row logic in the loop relies on.
                    sorgu += "[Grup]=dbo.trk(GRUPKODU),PLASIYER_KODU  ";
                    sorgu += "  from TBLCARIPLASIYER PLA  ORDER BY GRUPKODU,PLASIYER_KODU ";
                    DataTable tablo=new DataTable();
                    // Fills tablo from the built query. Every salesperson in TBLCARIPLASIYER gets
                    // a row, even one with no transactions, whose sums come back as NULL.
                    Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, sorgu);
                    // Holds the group name of the previous row so that a header row is inserted
                    // only when the group changes. Because it starts empty, a first row with an
                    // empty group gets no header.
                    string grupadi = "";
                    // The two grids share the same place on the form. This report shows the
                    // open-items grid, hides the transaction-date grid and clears old rows before
                    // filling.
                    Invoke(new EmptyDelegate(delegate
                    {
                        dataGridViewTahsilatAcik.Visible = true;
                        dataGridViewTahsilatIslemTarih.Visible = false;
                        dataGridViewTahsilatAcik.Rows.Clear();
                    }));
                    // One pass per salesperson. Each pass adds one grid row, plus a header row
                    // when the group changes, and one chart row.
                    for (int i = 0; i < tablo.Rows.Count; i++)
                    {
                        // Invoke blocks until the UI thread has run the delegate. Because of that,
                        // the loop variable i captured here still holds the current row index when
                        // the delegate runs.
                        Invoke(new EmptyDelegate(delegate
                        {
                            // Every cell write below targets the last grid row (Rows.Count - 1),
                            // so this Add must come first. When a header is inserted, the row just
                            // added becomes the header and the Add inside the if becomes the data
                            // row.
                            dataGridViewTahsilatAcik.Rows.Add();
                            // Works because rows arrive sorted by group. With groups X, X, Y the
                            // grid holds: header X, row, row, header Y, row.
                            if (grupadi != tablo.Rows[i][10].ToString())
                            {
                                grupadi = tablo.Rows[i][10].ToString();
                                dataGridViewTahsilatAcik.Rows[dataGridViewTahsilatAcik.Rows.Count - 1].Cells[0].Value = grupadi;
                                dataGridViewTahsilatAcik.Rows.Add();
                            }
                            // Cell 1 shows the salesperson name (index 1) and cell 13 the second
                            // PLASIYER_KODU (index 11). Cell 0 is left empty on data rows, since
                            // it holds only group names.
                            dataGridViewTahsilatAcik.Rows[dataGridViewTahsilatAcik.Rows.Count - 1].Cells[1].Value = tablo.Rows[i][1].ToString();
                            dataGridViewTahsilatAcik.Rows[dataGridViewTahsilatAcik.Rows.Count - 1].Cells[13].Value = tablo.Rows[i][11].ToString();
                            
                            // type1 to type7 are the seven overdue buckets from youngest to
                            // oldest, and type8 is the net Total. Each starts at 0 so that a value
                            // that cannot be read counts as nothing.
                            double type1=0;
                            double type2=0;
                            double type3=0;
                            double type4=0;
                            double type5=0;
                            double type6=0;
                            double type7=0;
                            double type8 = 0;
                            try
                            {
                                type1 = Convert.ToDouble(tablo.Rows[i][2].ToString());//0-10 Gün Açık
                            }
                            catch
                            {

                            }
                            try
                            {
                                type2 = Convert.ToDouble(tablo.Rows[i][3].ToString());//11-20 Gün Açık
                            }
                            catch
                            {

                            }
                            try
                            {
                                type3 = Convert.ToDouble(tablo.Rows[i][4].ToString());//21-30 Gün Açık
                            }
                            catch
                            {

                            }
                            try
                            {
                                type4 = Convert.ToDouble(tablo.Rows[i][5].ToString());//31-60 Gün Açık
                            }
                            catch
                            {

                            }
                            try
                            {
                                type5 = Convert.ToDouble(tablo.Rows[i][6].ToString());//61-90 Gün Açık
                            }
                            catch
                            {

                            }
                            try
                            {
                                type6 = Convert.ToDouble(tablo.Rows[i][7].ToString());//91-120 Gün Açık
                            }
                            catch
                            {

                            }
                            try
                            {
                                type7 = Convert.ToDouble(tablo.Rows[i][8].ToString());//121 Ve Yukarısı
                            }
                            catch
                            {

                            }
                            try
                            {
                                // type8 can be negative when credits exceed debits. It can also be
                                // zero, and the percentage below skips that case.
                                type8 = Convert.ToDouble(tablo.Rows[i][9].ToString());//total
                            }
                            catch
                            {

                            }


                          

                            // The salesperson code is put inside quoted SQL text in the auto-close
                            // queries below. Each single quote is doubled so the literal stays
                            // intact.
                            string Plasiyer=tablo.Rows[i][0].ToString().Replace("'", "''");
                            double tespitedilen=0;

                            // When auto-close is on, open credit amounts (ALACAK minus
                            // KAPATILMIS_TUTAR) in each age range are set against the debt
                            // buckets. The work starts at 121+ days and moves to younger buckets,
                            // so credit left over from an older bucket carries into the next one.
                            if (checkBoxCheckBoxOtokapatmalar.Checked)
                            {
                                string sorgusorgu;
                                // The account matching follows the same CariPlasiyerBazli choice
                                // as the main query, so credits and debts are grouped by the same
                                // salesperson link. Matching uses LIKE with the quoted code
                                // instead of equality.
                                if (CariPlasiyerBazli)
                                {
                                    sorgusorgu = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>120   AND CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU LIKE'"+Plasiyer+"' "+carieksorgu+") ";
                                }
                                else
                                {
                                    sorgusorgu = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0 AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>120  AND  PLASIYER_KODU LIKE'" + Plasiyer + "' "+carieksorgu2;
                                }
                                 try
                                 {
                                    // tespitedilen keeps a running credit amount. Each step adds
                                    // that age range's credit sum, and a NULL or failed read adds
                                    // nothing.
                                    tespitedilen +=Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sorgusorgu,false));
                                }
                                 catch{}
                                 // Example: a 500 credit against type7 = 300 gives type7 = 0, and
                                 // 200 moves on to the 91-120 step. If the running credit is not
                                 // larger than the bucket, the bucket is reduced by the whole
                                 // running amount.
                                 if (tespitedilen > 0)
                                 {
                                     if (tespitedilen > type7)
                                     {
                                         tespitedilen -= type7;
                                         type7 = 0;
                                     }
                                     else
                                     {
                                         type7 -= tespitedilen;
                                     }
                                 }
                                 // Next step: credits 91 to 120 days past due are added to the
                                 // running amount and set against type6. The same
                                 // query-then-reduce pair repeats down to the 1-10 day bucket.
                                 if (CariPlasiyerBazli)
                                 {
                                     sorgusorgu = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0  AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>90  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<121   AND CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU LIKE'" + Plasiyer + "' " + carieksorgu + ") ";
                                 }
                                 else
                                 {
                                     sorgusorgu = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0  AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>90  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<121  AND  PLASIYER_KODU LIKE'" + Plasiyer + "'  " + carieksorgu2;
                                 }
                                 try
                                 {
                                     tespitedilen += Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sorgusorgu, false));
                                 }
                                 catch { }
                                 if (tespitedilen > 0)
                                 {
                                     if (tespitedilen > type6)
                                     {
                                         tespitedilen -= type6;
                                         type6 = 0;
                                     }
                                     else
                                     {
                                         type6 -= tespitedilen;
                                     }
                                 }
                                 if (CariPlasiyerBazli)
                                 {
                                     sorgusorgu = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0  AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>60  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<91   AND CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU LIKE'" + Plasiyer + "' " + carieksorgu + ") ";
                                 }
                                 else
                                 {
                                     sorgusorgu = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0  AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>60  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<91  AND  PLASIYER_KODU LIKE'" + Plasiyer + "'  " + carieksorgu2;
                                 }
                                 try
                                 {
                                     tespitedilen += Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sorgusorgu, false));
                                 }
                                 catch { }
                                 if (tespitedilen > 0)
                                 {
                                     if (tespitedilen > type5)
                                     {
                                         tespitedilen -= type5;
                                         type5 = 0;
                                     }
                                     else
                                     {
                                         type5 -= tespitedilen;
                                     }
                                 }
                                 if (CariPlasiyerBazli)
                                 {
                                     sorgusorgu = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0  AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>30  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<61   AND CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU LIKE'" + Plasiyer + "' " + carieksorgu + ") ";
                                 }
                                 else
                                 {
                                     sorgusorgu = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0  AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>30  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<61  AND  PLASIYER_KODU LIKE'" + Plasiyer + "'  " + carieksorgu2;
                                 }
                                 try
                                 {
                                     tespitedilen += Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sorgusorgu, false));
                                 }
                                 catch { }
                                 if (tespitedilen > 0)
                                 {
                                     if (tespitedilen > type4)
                                     {
                                         tespitedilen -= type4;
                                         type4 = 0;
                                     }
                                     else
                                     {
                                         type4 -= tespitedilen;
                                     }
                                 }


                                 if (CariPlasiyerBazli)
                                 {
                                     sorgusorgu = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0  AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>20  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<31   AND CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU LIKE'" + Plasiyer + "' " + carieksorgu + ") ";
                                 }
                                 else
                                 {
                                     sorgusorgu = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0  AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>20  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<31  AND  PLASIYER_KODU LIKE'" + Plasiyer + "'  " + carieksorgu2 ;
                                 }
                                 try
                                 {
                                     tespitedilen += Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sorgusorgu, false));
                                 }
                                 catch { }
                                 if (tespitedilen > 0)
                                 {
                                     if (tespitedilen > type3)
                                     {
                                         tespitedilen -= type3;
                                         type3 = 0;
                                     }
                                     else
                                     {
                                         type3 -= tespitedilen;
                                     }
                                 }
                                 if (CariPlasiyerBazli)
                                 {
                                     sorgusorgu = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0  AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>10  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<21   AND CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU LIKE'" + Plasiyer + "' " + carieksorgu + ") ";
                                 }
                                 else
                                 {
                                     sorgusorgu = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0  AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>10  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<21  AND  PLASIYER_KODU LIKE'" + Plasiyer + "'  " + carieksorgu2 ;
                                 }
                                 try
                                 {
                                     tespitedilen += Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sorgusorgu, false));
                                 }
                                 catch { }
                                 if (tespitedilen > 0)
                                 {
                                     if (tespitedilen > type2)
                                     {
                                         tespitedilen -= type2;
                                         type2 = 0;
                                     }
                                     else
                                     {
                                         type2 -= tespitedilen;
                                     }
                                 }
                                 if (CariPlasiyerBazli)
                                 {
                                     sorgusorgu = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0  AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>0  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<11   AND CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE  PLASIYER_KODU LIKE'" + Plasiyer + "' " + carieksorgu + ") ";
                                 }
                                 else
                                 {
                                     sorgusorgu = "SELECT SUM(ALACAK-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE  ALACAK>0  AND  DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))>0  AND   DATEDIFF(dd,VADE_TARIHI,CONVERT(DATETIME,'" + Baztarih.Date.Day.ToString() + "-" + Baztarih.Date.Month.ToString() + "-" + Baztarih.Date.Year.ToString() + "',103))<11  AND  PLASIYER_KODU LIKE'" + Plasiyer + "' "+ carieksorgu2+" ";
                                 }
                                 try
                                 {
                                     tespitedilen += Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sorgusorgu, false));
                                 }
                                 catch { }

                                 // Last step: the running amount is set against type1, the
                                 // youngest bucket. Any credit still left after this step is not
                                 // used anywhere else.
                                 if (tespitedilen > 0)
                                 {
                                     if (tespitedilen > type1)
                                     {
                                         tespitedilen -= type1;
                                         type1 = 0;
                                     }
                                     else
                                     {
                                         type1 -= tespitedilen;
                                     }
                                 }
                            }
                            // A bucket is written to its cell (cells 2-8 for type1-type7) only
                            // when it is nonzero, so empty buckets appear blank instead of 0.
                            if (type1 != 0)
                            {
                                dataGridViewTahsilatAcik.Rows[dataGridViewTahsilatAcik.Rows.Count - 1].Cells[2].Value = type1;
                             }
                            if (type2 != 0)
                            {
                                dataGridViewTahsilatAcik.Rows[dataGridViewTahsilatAcik.Rows.Count - 1].Cells[3].Value = type2;
                            }
                            if (type3 != 0)
                            {
                                dataGridViewTahsilatAcik.Rows[dataGridViewTahsilatAcik.Rows.Count - 1].Cells[4].Value = type3;
                            }
                            if (type4 != 0)
                            {
                                dataGridViewTahsilatAcik.Rows[dataGridViewTahsilatAcik.Rows.Count - 1].Cells[5].Value = type4;
                            }
                            if (type5 != 0)
                            {
                                dataGridViewTahsilatAcik.Rows[dataGridViewTahsilatAcik.Rows.Count - 1].Cells[6].Value = type5;
                            }
                            if (type6 != 0)
                            {
                                dataGridViewTahsilatAcik.Rows[dataGridViewTahsilatAcik.Rows.Count - 1].Cells[7].Value = type6;
                            }
                            if (type7 != 0)
                            {
                                dataGridViewTahsilatAcik.Rows[dataGridViewTahsilatAcik.Rows.Count - 1].Cells[8].Value = type7;
                            }
                            // Cell 9 is the overdue total after any auto-close reductions. It
                            // equals the sum of the seven buckets and does not depend on Total.
                            dataGridViewTahsilatAcik.Rows[dataGridViewTahsilatAcik.Rows.Count - 1].Cells[9].Value = type1+type2+type3+type4+type5+type6+type7;
                            // The chart gets the same overdue sum under the salesperson name. It
                            // is added inside the same Invoke, so chart rows stay in grid order,
                            // with group header rows left out.
                            tablografik.Rows.Add();
                            tablografik.Rows[tablografik.Rows.Count - 1][0] = tablo.Rows[i][1].ToString();
                            tablografik.Rows[tablografik.Rows.Count - 1][1] = type1 + type2 + type3 + type4 + type5 + type6 + type7;

                            // Cell 10 is the overdue share of the net balance in percent. Example:
                            // buckets summing to 300 with Total 1200 give 25. It is skipped when
                            // Total is 0 to avoid dividing by zero.
                            if (type8 != 0)
                            {
                                dataGridViewTahsilatAcik.Rows[dataGridViewTahsilatAcik.Rows.Count - 1].Cells[10].Value = (type1 + type2 + type3 + type4 + type5 + type6 + type7) / type8 * 100;
                            }
                            // Cell 11 holds the part of Total not yet overdue, written only when
                            // positive. With the numbers above it gets 900. When overdue meets or
                            // exceeds Total the cell stays empty.
                            if (type8 - (type1 + type2 + type3 + type4 + type5 + type6 + type7) > 0)
                            {
                                dataGridViewTahsilatAcik.Rows[dataGridViewTahsilatAcik.Rows.Count - 1].Cells[11].Value =type8-(type1 + type2 + type3 + type4 + type5 + type6 + type7);
                            }
                            // Cell 12 always shows the raw Total, including zero or negative
                            // values.
                            dataGridViewTahsilatAcik.Rows[dataGridViewTahsilatAcik.Rows.Count - 1].Cells[12].Value = type8;

                        }));
                
                    }
                    // A final row labelled "Genel Toplam" is added. datagrid_sutun_alttopla is
                    // then called for each summed column with the same colours and false flag.
                    Invoke(new EmptyDelegate(delegate
                    {
                        dataGridViewTahsilatAcik.Rows.Add();
                        dataGridViewTahsilatAcik.Rows[dataGridViewTahsilatAcik.Rows.Count - 1].Cells[1].Value = "Genel Toplam";
                        datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatAcik, 2, Color.LightPink, Color.Black, false);
                        datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatAcik, 3, Color.LightPink, Color.Black, false);
                        datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatAcik, 4, Color.LightPink, Color.Black, false);
                        datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatAcik, 5, Color.LightPink, Color.Black, false);
                        datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatAcik, 6, Color.LightPink, Color.Black, false);
                        datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatAcik, 7, Color.LightPink, Color.Black, false);
                        datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatAcik, 8, Color.LightPink, Color.Black, false);
                        datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatAcik, 9, Color.LightPink, Color.Black, false);
                        // Column 10 is left out of these calls, so the percentage column gets no
                        // entry from them. Text columns 0, 1 and 13 are left out as well.
                        datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatAcik, 11, Color.LightPink, Color.Black, false);
                        datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatAcik, 12, Color.LightPink, Color.Black, false);
                    }));
                
                    // BeginInvoke queues the chart build without waiting, so the method returns
                    // without blocking on drawing. tablografik is complete by this point, because
                    // every row was added inside the earlier blocking Invoke calls.
                    BeginInvoke(new EmptyDelegate(delegate
                    {
                        grafikyap_datatableden(chartControl1, tablografik, ViewType.Bar);
                    }));

            }
            catch (Exception)
            {
                
                
            }
        }




    }
}

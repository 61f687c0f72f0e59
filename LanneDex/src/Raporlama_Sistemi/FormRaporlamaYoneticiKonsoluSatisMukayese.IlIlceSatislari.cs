/*
 * Builds a town-by-town sales comparison between the company and period open in FormMenu and a
 * second company and period picked in gridLookUpEdit1, each over its own date range, and fills
 * dataGridViewIlIlce with it. One SQL query returns each city and town of the current company's
 * customers, with the current and comparison figures side by side. A second query adds the towns
 * found only on the comparison side, with zeros for the current side. The merged DataTable is then
 * walked row by row, each grid write marshalled through Invoke, and a bold red grand-total row
 * closes the list.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Kutuphanem;
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluSatisMukayese : Form
    {

        /// <summary>
        /// Reads the two date ranges and the comparison selection from the form's editors. Every
        /// grid change goes through this.Invoke, so the method can run on a thread other than the
        /// UI thread, and because Invoke waits for each delegate, the captured loop index below
        /// stays valid.
        /// </summary>
        private void IlIlceSatishesaplaLogo()
        {
            try
            {

                // dateEdit1 and dateEdit2 bound the current period, queried in the
                // FormMenu.SirketNo/BolumNo tables; dateEdit3 and dateEdit4 below bound the
                // comparison period. Only the date part is used, and both ends are inclusive.
                DateTime baslangic = dateEdit1.DateTime;
                DateTime bitis = dateEdit2.DateTime;

                DataTable tablo = new DataTable();
                string isletmeno = "";
                string donemno = "";
                // The selected value is split at its '-'. The part before goes to isletmeno and
                // the part after to donemno, and each is prefixed with "000" and passed through
                // Sagdan with width 3 or 2 before being placed in the LG_{isletmeno}_CLCARD and
                // LG_{isletmeno}_{donemno}_STLINE/_INVOICE table names. A null EditValue throws
                // here and lands in the outer catch.
                isletmeno = stringislem.karekterekadar(gridLookUpEdit1.EditValue.ToString(), Convert.ToChar("-"));
                isletmeno = stringislem.Sagdan("000" + isletmeno, 3);
                donemno = stringislem.karakterdensonrası(gridLookUpEdit1.EditValue.ToString(), Convert.ToChar("-"));
                donemno = stringislem.Sagdan("000" + donemno, 2);


                DateTime baslangicgy = dateEdit3.DateTime;
                DateTime bitisgy = dateEdit4.DateTime;

                string sorgu = "";
                // The loop below relies on this column order: 0 is the city+town label, 1-3 are
                // current net, customer count and distinct item count, 4 is CITY, and 5-7 are the
                // same three figures for the comparison period.
                sorgu = "select  ";
                sorgu += " CITY +' '+ TOWN ,";

                // Net sums VATMATRAH of non-cancelled lines with TRCODE 7, 8 or 3. The NOT IN list
                // excludes none of these, and TRCODE 3 lines are negated, so they reduce the
                // total. Lines of invoices with DEVIR=3 and lines of type 4 or 2 are left out.
                // Dates are written as day-month-year and read with style 103, so day 5 of month 3
                // becomes '5-3-' followed by the year. With no matching lines SUM yields NULL,
                // which the loop turns into 0.
                sorgu += "[Net]= (SELECT sum (CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END)  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE  where  TRCODE IN(7,8,3) AND CANCELLED=0  AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE DEVIR=3 )  AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangic.Date.Day + "-" + baslangic.Date.Month + "-" + baslangic.Date.Year + "',103)  AND DATE_<=CONVERT(datetime,'" + bitis.Date.Day + "-" + bitis.Date.Month + "-" + bitis.Date.Year + "',103)  AND CLIENTREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CITY=T1.CITY AND TOWN=T1.TOWN )  ),";
                // Nokta counts distinct customers and the next column distinct stock items, under
                // the same filters as Net.
                sorgu += "[Nokta]= (SELECT COUNT( DISTINCT CLIENTREF)  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE where  TRCODE IN(7,8,3) AND CANCELLED=0  AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE DEVIR=3 )  AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangic.Date.Day + "-" + baslangic.Date.Month + "-" + baslangic.Date.Year + "',103)  AND DATE_<=CONVERT(datetime,'" + bitis.Date.Day + "-" + bitis.Date.Month + "-" + bitis.Date.Year + "',103)    AND CLIENTREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CITY=T1.CITY AND TOWN=T1.TOWN )   ),";
                sorgu += "[Ürün Sayisi]= (SELECT count(DISTINCT STOCKREF)  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE where  TRCODE IN(7,8,3) AND CANCELLED=0  AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE DEVIR=3 )  AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangic.Date.Day + "-" + baslangic.Date.Month + "-" + baslangic.Date.Year + "',103)  AND DATE_<=CONVERT(datetime,'" + bitis.Date.Day + "-" + bitis.Date.Month + "-" + bitis.Date.Year + "',103)    AND CLIENTREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CITY=T1.CITY AND TOWN=T1.TOWN )  ),";
                sorgu += "[Kodu]=CITY, ";
                // The comparison columns repeat the three subqueries against the isletmeno/donemno
                // tables and the dateEdit3/dateEdit4 range. The CITY and TOWN they match still
                // come from T1, the current company's CLCARD.
                sorgu += "[Net]= (SELECT sum (CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END)  FROM LG_" + isletmeno +"_" + donemno+"_STLINE"
                    + "  where  TRCODE IN(7,8,3) AND CANCELLED=0 AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + isletmeno + "_" + donemno + "_INVOICE WHERE DEVIR=3 ) AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangicgy.Date.Day + "-" + baslangicgy.Date.Month + "-" + baslangicgy.Date.Year + "',103)  AND DATE_<=CONVERT(datetime,'" + bitisgy.Date.Day + "-" + bitisgy.Date.Month + "-" + bitisgy.Date.Year + "',103)    AND CLIENTREF IN (SELECT LOGICALREF FROM LG_" + isletmeno + "_CLCARD WHERE CITY=T1.CITY AND TOWN=T1.TOWN )   ),";
                sorgu += "[Nokta]= (SELECT COUNT( DISTINCT CLIENTREF)  FROM LG_" + isletmeno + "_" + donemno + "_STLINE where  TRCODE IN(7,8,3) AND CANCELLED=0  AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + isletmeno + "_" + donemno + "_INVOICE WHERE DEVIR=3 ) AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangicgy.Date.Day + "-" + baslangicgy.Date.Month + "-" + baslangicgy.Date.Year + "',103)  AND DATE_<=CONVERT(datetime,'" + bitisgy.Date.Day + "-" + bitisgy.Date.Month + "-" + bitisgy.Date.Year + "',103)  AND CLIENTREF IN (SELECT LOGICALREF FROM LG_" + isletmeno + "_CLCARD WHERE CITY=T1.CITY AND TOWN=T1.TOWN )  ),";
                sorgu += "[Ürün Sayisi]= (SELECT count(DISTINCT STOCKREF)  FROM LG_" + isletmeno + "_" + donemno + "_STLINE"
                    + "  where  TRCODE IN(7,8,3) AND CANCELLED=0 AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + isletmeno + "_" + donemno + "_INVOICE WHERE DEVIR=3 )  AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangicgy.Date.Day + "-" + baslangicgy.Date.Month + "-" + baslangicgy.Date.Year + "',103)  AND DATE_<=CONVERT(datetime,'" + bitisgy.Date.Day + "-" + bitisgy.Date.Month + "-" + bitisgy.Date.Year + "',103)  AND CLIENTREF IN (SELECT LOGICALREF FROM LG_" + isletmeno  + "_CLCARD WHERE CITY=T1.CITY AND TOWN=T1.TOWN ) ) ";
                // Rows are limited to towns whose customers have at least one TRCODE 8 or 7
                // invoice in the current tables, with no date limit. Grouping by CITY, TOWN gives
                // one row per town.
                sorgu += " FROM  LG_" + FormMenu.SirketNo + "_CLCARD  T1 WHERE LOGICALREF IN (SELECT CLIENTREF FROM LG_" + FormMenu.SirketNo+"_"+FormMenu.BolumNo + "_INVOICE WHERE TRCODE IN (8,7) ) ";
                sorgu += "  GROUP BY CITY ,TOWN ORDER BY CITY ,TOWN ";



                Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, sorgu);

                // This query keeps comparison sales from towns missing in the first result. It
                // returns five columns: the label, CITY, and the three comparison figures.
                sorgu = " select  ";
                sorgu += " CITY +' '+ TOWN ,";
                sorgu += "[Kodu]=CITY, ";
                sorgu += "[Net]= (SELECT sum (CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END)  FROM LG_" + isletmeno + "_" + donemno + "_STLINE"
                    + "  where  TRCODE IN(7,8,3) AND CANCELLED=0 AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + isletmeno + "_" + donemno + "_INVOICE WHERE DEVIR=3 ) AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangicgy.Date.Day + "-" + baslangicgy.Date.Month + "-" + baslangicgy.Date.Year + "',103)  AND DATE_<=CONVERT(datetime,'" + bitisgy.Date.Day + "-" + bitisgy.Date.Month + "-" + bitisgy.Date.Year + "',103)    AND CLIENTREF IN (SELECT LOGICALREF FROM LG_" + isletmeno + "_CLCARD WHERE CITY=T1.CITY AND TOWN=T1.TOWN )   ),";
                sorgu += "[Nokta]= (SELECT COUNT( DISTINCT CLIENTREF)  FROM LG_" + isletmeno + "_" + donemno + "_STLINE where  TRCODE IN(7,8,3) AND CANCELLED=0  AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + isletmeno + "_" + donemno + "_INVOICE WHERE DEVIR=3 ) AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangicgy.Date.Day + "-" + baslangicgy.Date.Month + "-" + baslangicgy.Date.Year + "',103)  AND DATE_<=CONVERT(datetime,'" + bitisgy.Date.Day + "-" + bitisgy.Date.Month + "-" + bitisgy.Date.Year + "',103)  AND CLIENTREF IN (SELECT LOGICALREF FROM LG_" + isletmeno + "_CLCARD WHERE CITY=T1.CITY AND TOWN=T1.TOWN )  ),";
                sorgu += "[Ürün Sayisi]= (SELECT count(DISTINCT STOCKREF)  FROM LG_" + isletmeno + "_" + donemno + "_STLINE"
                    + "  where  TRCODE IN(7,8,3) AND CANCELLED=0 AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + isletmeno + "_" + donemno + "_INVOICE WHERE DEVIR=3 )  AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangicgy.Date.Day + "-" + baslangicgy.Date.Month + "-" + baslangicgy.Date.Year + "',103)  AND DATE_<=CONVERT(datetime,'" + bitisgy.Date.Day + "-" + bitisgy.Date.Month + "-" + bitisgy.Date.Year + "',103)  AND CLIENTREF IN (SELECT LOGICALREF FROM LG_" + isletmeno + "_CLCARD WHERE CITY=T1.CITY AND TOWN=T1.TOWN ) ) ";
                sorgu += " FROM  LG_" + isletmeno + "_CLCARD  T1 WHERE  LOGICALREF IN (SELECT CLIENTREF FROM LG_" + isletmeno + "_" + donemno + "_INVOICE WHERE TRCODE IN (8,7) ) ";
                // CITY+TOWN is compared as one concatenated string against the towns of
                // current-company customers that have any 8 or 7 invoice, the same set the first
                // query's WHERE selects.
                sorgu += " AND CITY+TOWN NOT IN (SELECT CITY+TOWN"
                    + " FROM  LG_" + FormMenu.SirketNo+ "_CLCARD  T1 WHERE LOGICALREF IN (SELECT CLIENTREF FROM LG_" + FormMenu.SirketNo + "_"+FormMenu.BolumNo+ "_INVOICE WHERE TRCODE IN (8,7) )  ) ";
                sorgu += "  GROUP BY CITY ,TOWN ORDER BY CITY ,TOWN ";

                DataTable tablogy = new DataTable();
                Datatable_islem.data_tablo_doldur_sql_d_source_met(tablogy, sorgu);
                foreach (DataRow r in tablogy.Rows)
                {
                    // Each comparison-only row is widened to the first query's eight-column
                    // layout: zeros in current slots 1-3, CITY in slot 4 and the comparison
                    // figures in 5-7. These rows are appended after the ordered first result, so
                    // the grid shows them as a separately sorted block at the end.
                    tablo.Rows.Add(new object[] { r[0], 0, 0, 0, r[1], r[2], r[3], r[4] });
                }
                // Invoke runs synchronously, so the grid is empty before any row is added.
                this.Invoke((EmptyDelegate)delegate () { dataGridViewIlIlce.Rows.Clear(); });
                double toplam = 0;
                double toplamgy = 0;
                for (int i = 0; i < tablo.Rows.Count; i++)
                {
                    string URUNgrubu = tablo.Rows[i][0].ToString();
                    double tutar = 0;
                    try
                    {
                        tutar = Convert.ToDouble(tablo.Rows[i][1].ToString());
                    }
                    catch (Exception)
                    {

                    }
                    // The totals add the same values shown per row, comparison-only towns
                    // included, so the grand total equals the sum of grid columns 1 and 2.
                    toplam += tutar;
                    double tutargy = 0;
                    try
                    {
                        tutargy = Convert.ToDouble(tablo.Rows[i][5].ToString());
                    }
                    catch (Exception)
                    {

                    }
                    toplamgy += tutargy;
                    double nokta = 0;
                    try
                    {
                        // nokta and noktagy come from slots 2 and 6; uruncesidi reads only the
                        // current item count in slot 3.
                        nokta = Convert.ToDouble(tablo.Rows[i][2].ToString());
                    }
                    catch (Exception)
                    {

                    }
                    double noktagy = 0;
                    try
                    {
                        noktagy = Convert.ToDouble(tablo.Rows[i][6].ToString());
                    }
                    catch (Exception)
                    {

                    }
                    double uruncesidi = 0;
                    try
                    {
                        uruncesidi = Convert.ToDouble(tablo.Rows[i][3].ToString());
                    }
                    catch (Exception)
                    {

                    }

                    // The delegate captures the loop variable i. this.Invoke blocks until the
                    // delegate has run, so it still sees this iteration's row; with an
                    // asynchronous call, i could already have moved on. The other captured values
                    // are declared inside the loop and are fresh per row.
                    EmptyDelegate mi = delegate ()
                    {
                        dataGridViewIlIlce.Rows.Add();
                        dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[0].Value = URUNgrubu;
                        dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[1].Value = tutar;
                        dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[2].Value = tutargy;

                        try
                        {
                            // This is the percentage change of current over comparison net: 150
                            // against 120 gives 150/120*100-100 = 25. These are doubles, so a zero
                            // comparison value does not throw: 50 against 0 stores positive
                            // infinity and 0 against 0 stores NaN.
                            dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[3].Value = tutar / tutargy * 100 - 100;
                        }
                        catch (Exception)
                        {

                        }
                        // Zero counts are left blank rather than written as 0.
                        if (nokta != 0)
                        {
                            dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[4].Value = nokta;
                        }
                        if (noktagy != 0)
                        {
                            dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[5].Value = noktagy;
                        }
                        try
                        {
                            // The same growth formula applies to customer counts, with the same
                            // infinity or NaN results when noktagy is 0.
                            dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[6].Value = nokta / noktagy * 100 - 100;
                        }
                        catch (Exception)
                        {

                        }
                        if (uruncesidi != 0)
                        {
                            dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[7].Value = uruncesidi;
                        }
                        // Column 8 gets CITY from slot 4 of the merged row.
                        dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[8].Value = tablo.Rows[i][4].ToString();
                    };
                    this.Invoke(mi);
                }

                // The grand-total row comes after all town rows. Only its label and its two net
                // cells are filled and styled bold red, with the font family taken from
                // dataGridViewIlIlce's row template and the size from dataGridViewUrunSatis's.
                EmptyDelegate md = delegate ()
                {
                    dataGridViewIlIlce.Rows.Add();
                    dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[0].Value = "Genel Toplam";
                    dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[1].Value = toplam;
                    dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[2].Value = toplamgy;
                    dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[0].Style.Font = new Font(dataGridViewIlIlce.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
                    dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[0].Style.ForeColor = Color.Red;
                    dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[1].Style.Font = new Font(dataGridViewIlIlce.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
                    dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[1].Style.ForeColor = Color.Red;
                    dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[2].Style.Font = new Font(dataGridViewIlIlce.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
                    dataGridViewIlIlce.Rows[dataGridViewIlIlce.Rows.Count - 1].Cells[2].Style.ForeColor = Color.Red;
                };
                this.Invoke(md);
                // The top-100 listing starts only after the grid and total row are in place. After
                // an exception above, the catch shows it and then starts the listing.
                Thread th = new Thread(Top100ListeleLogo);
                th.Start();
            }
            catch (Exception hata)
            {
                // Invoke on a disposed form would throw, so in that case the method returns
                // without the message and without starting the top-100 listing.
                if (IsDisposed) return;
                this.Invoke((EmptyDelegate)delegate () { MessageBox.Show(hata.Message); });
                new Thread(Top100ListeleLogo).Start();
            }
        }
    }
}

/*
 * Compares sales per product group between the logged-in company and period and a company and
 * period the user picks, then hands off to the next report. One SQL statement lists the current
 * company's special codes. For each code it computes net amount, distinct customer count and
 * distinct item count over two date ranges, one range against each company's tables. The result
 * fills dataGridViewUrunSatis row by row through Invoke, adding change percentages and a bold red
 * totals row. The shared field tablografikurungrubu collects group name and current amount for the
 * bar chart, which is queued before IlIlceSatishesaplaLogo starts on a new thread.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using Kutuphanem;
namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluSatisMukayese : Form
    {
        /// <summary>
        /// Builds the product group comparison between the current period and the company and
        /// period chosen in gridLookUpEdit1. Grid rows are added through Invoke, so this method can
        /// run off the UI thread. Any exception is caught by the outer catch, which skips drawing
        /// the chart, shows the error and then starts the next report.
        /// </summary>
        private void UrunGrupSatishesaplaLogo()
        {

            // Everything up to starting the next report sits in this one try, so a failure
            // anywhere still lets the catch pass control on.
            try
            {
                // dateEdit1 and dateEdit2 bound the current-period range used by the first three
                // subqueries.
                DateTime baslangic = dateEdit1.DateTime;
                DateTime bitis = dateEdit2.DateTime;
                // tablografikurungrubu is a form-level table later read by the chart on the UI
                // thread, so its columns are rebuilt here, before any row is added.
                tablografikurungrubu.Columns.Clear();
                tablografikurungrubu.Columns.Add("Urun Grubu");
                tablografikurungrubu.Columns.Add("Tutar", System.Type.GetType("System.Double"));              
                // dt receives the query result, with columns in SELECT order: 0 Kategori, 1 Net, 2
                // Nokta, 3 Ürün Sayisi, 4 Kodu, then 5 to 7 for the compared period.
                DataTable dt = new DataTable();

                string sirkkod = "";
                string donemkod = "";
                // Both codes come from the same EditValue, split around '-' by the two Kutuphanem
                // calls; a null EditValue makes ToString throw, which lands in the outer catch.
                sirkkod = Kutuphanem.stringislem.karekterekadar(gridLookUpEdit1.EditValue.ToString(), Convert.ToChar("-"));
                // '000' is prefixed before Sagdan takes 3 characters (2 for the period), so even a
                // one-digit code is long enough for it; the results form the LG_ table names of
                // the compared company.
                sirkkod = Kutuphanem.stringislem.Sagdan("000" + sirkkod, 3);
                donemkod = Kutuphanem.stringislem.karakterdensonrası(gridLookUpEdit1.EditValue.ToString(), Convert.ToChar("-"));
                donemkod = Kutuphanem.stringislem.Sagdan("000" + donemkod, 2);
                // dateEdit3 and dateEdit4 bound the compared range used by the last three
                // subqueries.
                DateTime baslangicgecenyil = dateEdit3.DateTime;
                DateTime bitisgecenyil = dateEdit4.DateTime;
                string kayitlarsql = "";
                kayitlarsql = "select  ";
                kayitlarsql = kayitlarsql + "[Kategori]= DEFINITION_ ,";
                string whereref = "";
                string whereref2 = "";

                // Anakatagorituru picks which ITEMS column is matched to T1.SPECODE; "0" and any
                // unrecognised value both use STGRPCODE, and "1" to "5" use SPECODE to SPECODE5.
                // This chain must stay in step with the FROM chain further down.
                if (FormMenu.Anakatagorituru == "0")
                {
                    // whereref looks items up in the current company's ITEMS table, whereref2 in
                    // the compared company's, but both compare against T1.SPECODE from the current
                    // company's code list.
                    whereref = "(SELECT LOGICALREF FROM    LG_" + FormMenu.SirketNo + "_ITEMS  WHERE  STGRPCODE=T1.SPECODE)   ";
                    whereref2 = "(SELECT LOGICALREF FROM    LG_" + sirkkod + "_ITEMS  WHERE  STGRPCODE=T1.SPECODE)   ";

                }
                else
                    if (FormMenu.Anakatagorituru == "1")
                    {
                        whereref = "(SELECT LOGICALREF FROM    LG_" + FormMenu.SirketNo + "_ITEMS  WHERE  SPECODE=T1.SPECODE)   ";
                        whereref2 = "(SELECT LOGICALREF FROM    LG_" + sirkkod + "_ITEMS  WHERE  SPECODE=T1.SPECODE)   ";
                    }
                    else
                        if (FormMenu.Anakatagorituru == "2")
                        {
                            whereref = "(SELECT LOGICALREF FROM    LG_" + FormMenu.SirketNo + "_ITEMS  WHERE  SPECODE2=T1.SPECODE)   ";
                            whereref2 = "(SELECT LOGICALREF FROM    LG_" + sirkkod + "_ITEMS  WHERE  SPECODE2=T1.SPECODE)   ";
                        }
                        else
                            if (FormMenu.Anakatagorituru == "3")
                            {
                                whereref = "(SELECT LOGICALREF FROM    LG_" + FormMenu.SirketNo + "_ITEMS  WHERE  SPECODE3=T1.SPECODE)   ";
                                whereref2 = "(SELECT LOGICALREF FROM    LG_" + sirkkod + "_ITEMS  WHERE  SPECODE3=T1.SPECODE)   ";
                            }
                            else
                                if (FormMenu.Anakatagorituru == "4")
                                {
                                    whereref = "(SELECT LOGICALREF FROM    LG_" + FormMenu.SirketNo + "_ITEMS  WHERE  SPECODE4=T1.SPECODE)   ";
                                    whereref2 = "(SELECT LOGICALREF FROM    LG_" + sirkkod + "_ITEMS  WHERE  SPECODE4=T1.SPECODE)   ";
                                }
                                else
                                    if (FormMenu.Anakatagorituru == "5")
                                    {
                                        whereref = "(SELECT LOGICALREF FROM    LG_" + FormMenu.SirketNo + "_ITEMS  WHERE  SPECODE5=T1.SPECODE)   ";
                                        whereref2 = "(SELECT LOGICALREF FROM    LG_" + sirkkod + "_ITEMS  WHERE  SPECODE5=T1.SPECODE)   ";

                                    }
                                    else
                                    {
                                        whereref = "(SELECT LOGICALREF FROM    LG_" + FormMenu.SirketNo + "_ITEMS  WHERE  STGRPCODE=T1.SPECODE)   ";
                                        whereref2 = "(SELECT LOGICALREF FROM    LG_" + sirkkod + "_ITEMS  WHERE  STGRPCODE=T1.SPECODE)   ";
                                    }

            
                // Only TRCODE 7, 8 and 3 pass the filter, and 3 is negated, so returns reduce the
                // total: lines of 1000 under code 8 and 200 under code 3 give 800. Style 103 reads
                // the day-month-year string built from the DateTime parts.
                kayitlarsql = kayitlarsql + "[Net]= (SELECT sum (CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END)  FROM LG_" + FormMenu.SirketNo +"_"+ FormMenu.BolumNo+"_STLINE  where  TRCODE IN(7,8,3) AND CANCELLED=0  AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_"+FormMenu.SirketNo+"_"+FormMenu.BolumNo+"_INVOICE WHERE DEVIR=3 ) AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangic.Date.Day + "-" + baslangic.Date.Month + "-" + baslangic.Date.Year + "',103)  AND DATE_<=CONVERT(datetime,'" + bitis.Date.Day + "-" + bitis.Date.Month + "-" + bitis.Date.Year + "',103)  AND STOCKREF IN " + whereref + "  ),";
                // Nokta counts distinct CLIENTREF values on the same filtered lines, so one
                // customer with many invoices counts once.
                kayitlarsql = kayitlarsql + "[Nokta]= (SELECT COUNT( DISTINCT CLIENTREF)  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE where  TRCODE IN(7,8,3) AND CANCELLED=0  AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE DEVIR=3 ) AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangic.Date.Day + "-" + baslangic.Date.Month + "-" + baslangic.Date.Year + "',103)  AND DATE_<=CONVERT(datetime,'" + bitis.Date.Day + "-" + bitis.Date.Month + "-" + bitis.Date.Year + "',103)   AND STOCKREF IN " + whereref + "   ),";
                // Ürün Sayisi counts distinct STOCKREF values in the group within the range.
                kayitlarsql = kayitlarsql + "[Ürün Sayisi]= (SELECT count(DISTINCT STOCKREF)  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE where  TRCODE IN(7,8,3) AND CANCELLED=0  AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE DEVIR=3 ) AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangic.Date.Day + "-" + baslangic.Date.Month + "-" + baslangic.Date.Year + "',103)  AND DATE_<=CONVERT(datetime,'" + bitis.Date.Day + "-" + bitis.Date.Month + "-" + bitis.Date.Year + "',103)   AND STOCKREF IN " + whereref + "  ),";
                // Kodu sits between the two blocks and becomes column 4, which the loop writes to
                // grid cell 8.
                kayitlarsql = kayitlarsql + "[Kodu]=SPECODE, ";

                // The compared block repeats the same three measures against the sirkkod and
                // donemkod tables and the dateEdit3–dateEdit4 range.
                kayitlarsql = kayitlarsql + "[Net]= (SELECT sum (CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END)  FROM LG_" + sirkkod + "_" + donemkod + "_STLINE  where  TRCODE IN(7,8,3) AND CANCELLED=0 AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51)  AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + sirkkod + "_" + donemkod + "_INVOICE WHERE DEVIR=3 ) AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangicgecenyil.Date.Day + "-" + baslangicgecenyil.Date.Month + "-" + baslangicgecenyil.Date.Year + "',103)  AND DATE_<=CONVERT(datetime,'" + bitisgecenyil.Date.Day + "-" + bitisgecenyil.Date.Month + "-" + bitisgecenyil.Date.Year + "',103)   AND STOCKREF IN " + whereref2 + "   ),";
                kayitlarsql = kayitlarsql + "[Nokta]= (SELECT COUNT( DISTINCT CLIENTREF)  FROM LG_" + sirkkod + "_" + donemkod + "_STLINE where  TRCODE IN(7,8,3) AND CANCELLED=0  AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + sirkkod + "_" + donemkod + "_INVOICE WHERE DEVIR=3 )  AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangicgecenyil.Date.Day + "-" + baslangicgecenyil.Date.Month + "-" + baslangicgecenyil.Date.Year + "',103)  AND DATE_<=CONVERT(datetime,'" + bitisgecenyil.Date.Day + "-" + bitisgecenyil.Date.Month + "-" + bitisgecenyil.Date.Year + "',103)  AND STOCKREF IN " + whereref2 + "  ),";
                // The last select item has no trailing comma because the FROM clause is appended
                // next.
                kayitlarsql = kayitlarsql + "[Ürün Sayisi]= (SELECT count(DISTINCT STOCKREF)  FROM LG_" + sirkkod + "_" + donemkod + "_STLINE  where  TRCODE IN(7,8,3) AND CANCELLED=0 AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + sirkkod + "_" + donemkod + "_INVOICE WHERE DEVIR=3 )  AND LINETYPE  NOT IN(4,2) AND DATE_>=CONVERT(datetime,'" + baslangicgecenyil.Date.Day + "-" + baslangicgecenyil.Date.Month + "-" + baslangicgecenyil.Date.Year + "',103)  AND DATE_<=CONVERT(datetime,'" + bitisgecenyil.Date.Day + "-" + bitisgecenyil.Date.Month + "-" + bitisgecenyil.Date.Year + "',103) AND STOCKREF IN " + whereref2 + "  ) ";
                // The special-code list always comes from the current company; CODETYPE 4 with
                // SPECODETYPE 0 goes with STGRPCODE, and SPETYP1 to SPETYP5 go with SPECODE to
                // SPECODE5 above.
                if (FormMenu.Anakatagorituru == "0")
                {
                    kayitlarsql = kayitlarsql + " FROM  LG_" + FormMenu.SirketNo + "_SPECODES T1 WHERE   (CODETYPE = 4) AND (SPECODETYPE = 0)    ";

                }
                else
                    if (FormMenu.Anakatagorituru == "1")
                    {
                        kayitlarsql = kayitlarsql + "  FROM  LG_" + FormMenu.SirketNo + "_SPECODES T1 WHERE   (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP1 = 1)   ";
                    }
                    else
                        if (FormMenu.Anakatagorituru == "2")
                        {
                            kayitlarsql = kayitlarsql + " FROM  LG_" + FormMenu.SirketNo + "_SPECODES T1 WHERE   (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP2 = 1)  ";
                        }
                        else
                            if (FormMenu.Anakatagorituru == "3")
                            {
                                kayitlarsql = kayitlarsql + " FROM  LG_" + FormMenu.SirketNo + "_SPECODES T1 WHERE   (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP3 = 1) ";
                            }
                            else
                                if (FormMenu.Anakatagorituru == "4")
                                {
                                    kayitlarsql = kayitlarsql + " FROM  LG_" + FormMenu.SirketNo + "_SPECODES T1 WHERE   (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP4 = 1) ";
                                }
                                else
                                    if (FormMenu.Anakatagorituru == "5")
                                    {
                                        kayitlarsql = kayitlarsql + " FROM  LG_" + FormMenu.SirketNo + "_SPECODES T1 WHERE   (CODETYPE = 1) AND (SPECODETYPE = 1) AND (SPETYP5 = 1)  ";
                                    }
                                    else
                                    {
                                        kayitlarsql = kayitlarsql + " FROM  LG_" + FormMenu.SirketNo + "_SPECODES T1 WHERE   (CODETYPE = 4) AND (SPECODETYPE = 0)  ";
                                    }



                // Ordering by SPECODE fixes the grid and chart row order.
                kayitlarsql = kayitlarsql + " ORDER BY SPECODE ";
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, kayitlarsql);
                // The grid is cleared on the UI thread before any row is added, so a rerun does
                // not append to old rows.
                this.Invoke((EmptyDelegate)delegate () { this.dataGridViewUrunSatis.Rows.Clear(); });


                double toplam = 0;
                double toplamgy = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string URUNgrubu = dt.Rows[i][0].ToString();

                  

                    double tutar = 0;
                    try
                    {
                         tutar = Convert.ToDouble(dt.Rows[i][1].ToString());
                    }
                    catch { }
                    toplam = toplam + tutar;

                    double tutargy = 0;
                    try
                    {
                         tutargy = Convert.ToDouble(dt.Rows[i][5].ToString());
                    }
                    catch { }
                    toplamgy = toplamgy + tutargy;

                    double nokta = 0;
                    try
                    {
                         nokta = Convert.ToDouble(dt.Rows[i][2].ToString());
                    }
                    catch { }


                    double noktagy = 0;
                    try
                    {
                        noktagy = Convert.ToDouble(dt.Rows[i][6].ToString());
                    }
                    catch { }


                    double uruncesidi = 0;
                    try
                    {
                        uruncesidi = Convert.ToDouble(dt.Rows[i][3].ToString());
                    }
                    catch { }
                    // The chart table gets only the group name and current-period amount; compared
                    // values appear in the grid alone.
                    tablografikurungrubu.Rows.Add();
                    tablografikurungrubu.Rows[tablografikurungrubu.Rows.Count - 1][0] = URUNgrubu;
                    tablografikurungrubu.Rows[tablografikurungrubu.Rows.Count - 1][1] = tutar;
                    // The delegate captures i, tutar and the other locals; Invoke blocks until it
                    // has run, so it reads this iteration's values before i advances.
                    EmptyDelegate af = delegate ()
                    {
                        this.dataGridViewUrunSatis.Rows.Add();
                        this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[0].Value = URUNgrubu;
                        this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[1].Value = tutar;
                        this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[2].Value = tutargy;

                        try
                        {
                            // Change percent: 1200 now against 1000 before gives 1200/1000*100-100
                            // = 20. Double division does not throw, so a zero previous amount
                            // yields infinity, or NaN when both are zero, and that value is
                            // stored.
                            this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[3].Value = (tutar / tutargy * 100)-100;
                        }
                        catch { }

                        // Zero counts leave the cell empty instead of showing 0.
                        if (nokta != 0)
                        { this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[4].Value = nokta; }



                        if (noktagy != 0)
                        { this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[5].Value = noktagy; }


                        try
                        {
                            // Same change formula for customer counts, with the same behaviour
                            // when noktagy is zero.
                            this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[6].Value = (nokta / noktagy * 100)-100;
                        }
                        catch { }

                        if (uruncesidi != 0)
                        { this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[7].Value = uruncesidi; }

                        // Cell 8 shows the group code taken from column 4.
                        this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[8].Value = dt.Rows[i][4].ToString();

                    };
                    // Invoke runs the row-adding delegate on the UI thread and returns only after
                    // it finishes, one call per result row.
                    this.Invoke(af);



                }
                  

                //Toplam Satirlarini Ekleme
                {
                    // The totals row holds only the summed current and compared amounts; count and
                    // percent cells stay empty.
                    EmptyDelegate af = delegate ()
                {
                    this.dataGridViewUrunSatis.Rows.Add();
                    this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[0].Value = "Genel Toplam";
                    this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[1].Value = toplam;
                    this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[2].Value = toplamgy;
                    // Each new Font copies the family and size of the row template's default
                    // style, changing only the weight to bold.
                    this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[0].Style.Font = new System.Drawing.Font(this.dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, this.dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.Size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[0].Style.ForeColor = System.Drawing.Color.Red;
                    this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[1].Style.Font = new System.Drawing.Font(this.dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, this.dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.Size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[1].Style.ForeColor = System.Drawing.Color.Red;
                    this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[2].Style.Font = new System.Drawing.Font(this.dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.FontFamily, this.dataGridViewUrunSatis.RowTemplate.DefaultCellStyle.Font.Size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    this.dataGridViewUrunSatis.Rows[this.dataGridViewUrunSatis.Rows.Count - 1].Cells[2].Style.ForeColor = System.Drawing.Color.Red;


                };
                this.Invoke(af);
            }

            // The chart is drawn from tablografikurungrubu, which is complete by this point.
            EmptyDelegate ag = delegate ()
            {
                grafikyap_datatableden(this.chartControl1, tablografikurungrubu, DevExpress.XtraCharts.ViewType.Bar);

            };
           
            
            // BeginInvoke queues the chart drawing without waiting, so this thread goes straight
            // on to start the next report.
            this.BeginInvoke(ag);

            // The next report starts only when everything above has finished (after an error, the
            // catch starts it), so the reports run one after another.
            Thread is_y_sat_hesap = new Thread(IlIlceSatishesaplaLogo);

            
            // The new thread runs IlIlceSatishesaplaLogo, the next report in the chain.
            is_y_sat_hesap.Start();


            }

            catch (Exception hata)
            {
                // A console closed while this ran has nothing left to show or fill.
                if (IsDisposed) return;
                // Invoke keeps the message box on the UI thread and blocks here until it is
                // closed, so the next report starts only after the user has seen the error.
                this.Invoke((EmptyDelegate)delegate () { MessageBox.Show(hata.Message); });
                new Thread(IlIlceSatishesaplaLogo).Start();
            }





        }
    }
}

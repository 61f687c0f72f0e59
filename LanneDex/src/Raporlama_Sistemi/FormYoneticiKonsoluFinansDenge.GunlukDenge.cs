/*
 * Builds a day-by-day cash balance sheet for the date range chosen on the form and shows it in the
 * spreadsheet control with a chart. TakvimeDoldurGun walks each day and, for every ticked check
 * box, calls one per-day amount method with that day as both start and end. Examples are the
 * installment SQL query in OdenecekKrediTL and the entity queries in DigerOdemeler and
 * DigerAlacaklar. The filled DataTable is imported into the sheet, formatted, given a running
 * "Denge" formula column and charted. The amount methods shown here return 0 when summing their
 * result fails.
 */
using Kutuphanem;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Spreadsheet;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormYoneticiKonsoluFinansDenge : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sums the unpaid TRANSTYPE 0 installments (TOTAL+INTTOTAL+BSMVTOTAL) due between the two
        /// dates. Each one is multiplied by the TRRATECR of the credit record its CREDITREF points
        /// to, and table names are built from FormMenu.SirketNo.
        /// </summary>
        double OdenecekKrediTL(DateTime baslangic, DateTime bitis)
        {
            // Dates are sent as day-month-year without zero padding, so day 5 of month 3 becomes
            // "5-3-" plus the year, which CONVERT style 103 reads day first; any time of day is
            // dropped.
            string baslangic2 = baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString();
            string bitis2 = bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString();

            double tutar;
            string sorgu =
@"SELECT Vade = DUEDATE, [OdemeDurumu] = CASE WHEN ";
            // An installment counts as paid, and adds 0, when its TRANSTYPE 1 rows pointing back
            // through PARENTREF sum to at least 1. With no such rows the SUM is NULL, the
            // comparison is not true, and the ELSE branch gives the full converted amount.
            sorgu += "(CASE TRANSTYPE WHEN 0 Then (SELECT SUM(TOTAL+INTTOTAL+BSMVTOTAL) FROM LG_" + FormMenu.SirketNo + "_BNCREPAYTR WHERE TRANSTYPE=1 AND PARENTREF=BNCRTRANS.LOGICALREF ) ELSE 0 END)>=1 ";
            sorgu += "THEN 0 ELSE (TOTAL+INTTOTAL+BSMVTOTAL) * (SELECT  TRRATECR FROM LG_" + FormMenu.SirketNo + "_BNCREDITCARD WHERE LOGICALREF=BNCRTRANS.CREDITREF)  END   ";
            sorgu += " FROM LG_" + FormMenu.SirketNo + "_BNCREPAYTR BNCRTRANS WITH(NOLOCK) WHERE TRANSTYPE =0 ";

            // Both bounds are inclusive, so with equal start and end only installments due on that
            // day match.
            sorgu += "  and DUEDATE>=CONVERT(datetime,'" + baslangic2 + "',103)  ";
            sorgu += " and DUEDATE<=CONVERT(datetime,'" + bitis2 + "',103) ";

            DataTable dt = new DataTable();
            dt = Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(sorgu);

            try
            {
                // Column 1 is OdemeDurumu, column 0 the due date; any exception from the summing
                // helper falls to the catch and yields 0.
                tutar = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 1);
            }
            catch
            {
                tutar = 0;
            }

            return tutar;

        }

        /// <summary>
        /// Odemeler
        /// </summary>
        double DigerOdemeler(DateTime baslangic, DateTime bitis)
        {
            // Totals Odeme for DigerOdemeVeAlacaklar rows with a positive Odeme. Both bounds are
            // inclusive and compared as full DateTime values, so with equal midnight bounds only
            // rows stamped exactly at that instant match.
            double tutar = 0;

            DataTable dt = new DataTable();

            using (var x = new SeltaNo.OtomasyonSistemleriEntities())
            {
                // The DataTable is built inside the using block so the query runs while the
                // context is still open; column 1 of the projection is Odeme.
                dt = Kutuphanem.EntityGerecleri.LINQToDataTable(from od in x.DigerOdemeVeAlacaklar
                                                                where od.Odeme > 0 && od.Tarih >= baslangic && od.Tarih <= bitis
                                                                select new
                                                                {
                                                                    od.Aciklama,
                                                                    od.Odeme
                                                                });
            }

            try
            {
                tutar = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 1);
            }
            catch
            {
                tutar = 0;
            }

            return tutar;
        }

        /// <summary>
        /// Alacaklar
        /// </summary>
        double DigerAlacaklar(DateTime baslangic, DateTime bitis)
        {
            // Same as DigerOdemeler but for the Alacak column: only rows with a positive Alacak
            // are selected and summed.
            double tutar = 0;

            DataTable dt = new DataTable();

            using (var x = new SeltaNo.OtomasyonSistemleriEntities())
            {
                dt = Kutuphanem.EntityGerecleri.LINQToDataTable(from od in x.DigerOdemeVeAlacaklar
                                                                where od.Alacak > 0 && od.Tarih >= baslangic && od.Tarih <= bitis
                                                                select new
                                                                {
                                                                    od.Aciklama,
                                                                    od.Alacak
                                                                });
            }

            try
            {
                tutar = Kutuphanem.Datatable_islem.datatable_sutun_alttopla(dt, 1);
            }
            catch
            {
                tutar = 0;
            }

            return tutar;
        }



        string BicimlendirOutlook(string aciklama, double tutar)
        {
            // The description is padded with trailing spaces and passed to Soldan with 25. The
            // amount, formatted N2 (two decimals, group separators, current culture), is padded
            // with leading spaces and passed to Sagdan with 14, and the two are joined by " : ".
            aciklama = Kutuphanem.stringislem.Soldan(aciklama + "                                                  ", 25);
            aciklama = aciklama + " : " + Kutuphanem.stringislem.Sagdan("                                      " + tutar.ToString("N2"), 14);
            return aciklama;
        }

        void TakvimeDoldurGun()
        {
            // Column order matters: the import puts Tarih in column B and the 14 amounts in C to
            // P. The Denge formulas add C to K and subtract L to P, so the first nine amount
            // columns are inflows and balances and the last five are payables.
            DataTable ornek2 = new DataTable("schudeler");
            ornek2.Columns.Add("Tarih", Type.GetType("System.DateTime"));
            ornek2.Columns.Add("Açık Hesap Alacaklarımız", Type.GetType("System.Double"));
            ornek2.Columns.Add("Bankadaki Hesaplarım", Type.GetType("System.Double"));
            ornek2.Columns.Add("Bankadaki Senetler", Type.GetType("System.Double"));
            ornek2.Columns.Add("Bankadaki Çekler", Type.GetType("System.Double"));
            ornek2.Columns.Add("PortFoy Çekler", Type.GetType("System.Double"));
            ornek2.Columns.Add("PortFoy Senetler", Type.GetType("System.Double"));
            ornek2.Columns.Add("Visalar", Type.GetType("System.Double"));
            ornek2.Columns.Add("Diğer Alacaklar", Type.GetType("System.Double"));
            ornek2.Columns.Add("Kasa Bakiyesi", Type.GetType("System.Double"));
            ornek2.Columns.Add("Açık Hesap Borçlarımız", Type.GetType("System.Double"));
            ornek2.Columns.Add("Ödenecek Çekler", Type.GetType("System.Double"));
            ornek2.Columns.Add("Ödenecek Senetler", Type.GetType("System.Double"));
            ornek2.Columns.Add("Ödenecek Krediler", Type.GetType("System.Double"));
            ornek2.Columns.Add("Diğer Odemeler", Type.GetType("System.Double"));

            // The end date is excluded: the loop runs TotalDays times, so day 1 to day 4 gives
            // rows for days 1, 2 and 3. An end not after the start gives no rows and leaves the
            // spreadsheet untouched.
            TimeSpan eklenecek_gun = dateEdit2.DateTime.Date - dateEdit1.DateTime.Date;

            for (int i = 0; i < eklenecek_gun.TotalDays; i++)
            {
                DateTime tarih = dateEdit1.DateTime.Date.AddDays(i);
                
                ornek2.Rows.Add();
                // Cells for unticked items are never set and stay DBNull in the table.
                ornek2.Rows[ornek2.Rows.Count - 1][0] = tarih.Date;

                if (checkEditAcikHesapAlacaklar.Checked)
                {
                    // checkEditBorcTakiptenRaporla only switches which method supplies the open
                    // account receivable; both get the same single day.
                    if (checkEditBorcTakiptenRaporla.Checked)
                    {
                        ornek2.Rows[ornek2.Rows.Count - 1][1] = AcikHesapAlacaklarimizBorcTakipten(tarih, tarih);
                    }
                    else
                    {
                        ornek2.Rows[ornek2.Rows.Count - 1][1] = AcikHesapAlacaklarimiz(tarih, tarih);
                    }

                }

                if (checkEditBankaBakiye.Checked)
                {
                    // The bank balance is written on the first row only, as a starting amount that
                    // the running Denge total carries into later days.
                    if (i == 0)
                    {
                        ornek2.Rows[ornek2.Rows.Count - 1][2] = BankaHesapTL(tarih, tarih);
                    }
                }

                if (checkEditBankaSenetler.Checked)
                {
                    ornek2.Rows[ornek2.Rows.Count - 1][3] = BankaSenetTL(tarih, tarih);
                }
                if (checkEditBankaTahsilCekler.Checked)
                {
                   ornek2.Rows[ornek2.Rows.Count - 1][4] = BankaCekTL(tarih, tarih);
                }

                if (checkEditElimizdekiCekler.Checked)
                {
                    ornek2.Rows[ornek2.Rows.Count - 1][5] = ElimizdekiCekTL(tarih, tarih);
                }
                if (checkEditPortfoydekiSenetler.Checked)
                {
                    ornek2.Rows[ornek2.Rows.Count - 1][6] = ElimizdekiSenetTL(tarih, tarih);
                }
                if (checkEditVisa.Checked)
                {
                    ornek2.Rows[ornek2.Rows.Count - 1][7] = VisaTL(tarih, tarih);
                }

                // This receivables column is controlled by checkEditDigerOdemeler, the same box
                // that drives the payments column 14 below.
                if (checkEditDigerOdemeler.Checked)
                {
                    ornek2.Rows[ornek2.Rows.Count - 1][8] = DigerAlacaklar(tarih, tarih);
                }

                if (checkEditKasa.Checked)
                {
                    // Like the bank balance, the cash balance is only the first day's starting
                    // amount.
                    if (i == 0)
                    {
                       ornek2.Rows[ornek2.Rows.Count - 1][9] = KasaBakiyeTL(tarih, tarih);
                    }
                }

                if (checkEditAcikHesaplarBorclar.Checked)
                {
                    if (checkEditBorcTakiptenRaporla.Checked)
                    {
                        ornek2.Rows[ornek2.Rows.Count - 1][10] = AcikHesapBorclarimizBorcTakipten(tarih, tarih);
                    }
                    else
                    {
                        ornek2.Rows[ornek2.Rows.Count - 1][10] = AcikHesapBorclarimiz(tarih, tarih);
                    }

                }

                if (checkEditOdenecekCekler.Checked)
                {
                    ornek2.Rows[ornek2.Rows.Count - 1][11] = OdenecekCekTL(tarih, tarih);
                }

                if (checkEditOdenecekSenetler.Checked)
                {
                    ornek2.Rows[ornek2.Rows.Count - 1][12] = OdenecekSenetlerTL(tarih, tarih);
                }

                if (checkEditKrediler.Checked)
                {
                    ornek2.Rows[ornek2.Rows.Count - 1][13] = OdenecekKrediTL(tarih, tarih);
                }

                if (checkEditDigerOdemeler.Checked)
                {
                    ornek2.Rows[ornek2.Rows.Count - 1][14] = DigerOdemeler(tarih, tarih);
                }
                
            }

            if (ornek2.Rows.Count > 0)
            {
                // The table is also set as the document's mail merge source under its name
                // "schudeler".
                this.spreadsheetControl1.Document.MailMergeDataSource = ornek2;

                this.spreadsheetControl1.Document.MailMergeDataMember = ornek2.TableName;

                DevExpress.Spreadsheet.IWorkbook workBook = spreadsheetControl1.Document;

                try
                {
                    // Sheets are removed from index 2 down, so each index still exists when
                    // reached. A removal that throws, such as when fewer sheets exist, is ignored,
                    // and whatever sheet remains at index 0 receives the data.
                    workBook.Worksheets.RemoveAt(2);
                }
                catch { }

                try
                {
                    workBook.Worksheets.RemoveAt(1);
                }
                catch { }
                try
                {
                    workBook.Worksheets.RemoveAt(0);
                }
                catch { }
                {
       
                // Importing with headers at zero-based row 1, column 1 puts headers in row 2 from
                // column B and the days in rows 3 onward. The fixed addresses below rely on this.
                DevExpress.Spreadsheet.Worksheet worksheet = workBook.Worksheets[0];

                // Import data from a DataTable to Worksheet 
                worksheet.Import(ornek2, true, 1, 1);

                worksheet.Cells.Font.Name = "Tahoma";
                worksheet.Cells.Font.Size = 8;

                // Format the header through the Range.Formatting property

                DevExpress.Spreadsheet.SpreadsheetFont headerFont =
                    worksheet.Range["A2:XFA2"].Font;

                // Row 2 holds the headers, so it is centred and wrapped, and its height is fitted
                // after the width is set.
                worksheet.Range["A2:XFA2"].Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Center;
                worksheet.Range["A2:XFA2"].Alignment.Vertical = DevExpress.Spreadsheet.SpreadsheetVerticalAlignment.Center;
                worksheet.Range["A2:XFA2"].Alignment.WrapText = true;

                worksheet.Range["A2:XFA2"].ColumnWidth = 220;

                worksheet.Range["A2:XFA2"].AutoFitRows();

                // headerFont refers to row 2's font, so these settings override the Tahoma 8 set
                // for all cells above, making the headers red and bold.
                headerFont.Name = "Tahoma";
                headerFont.Size = 8;
                headerFont.Color = Color.Red;
                headerFont.Bold = true;

                // Column A is a narrow margin because the import starts at B. Column B shows each
                // date with its weekday name.
                worksheet.Columns["A"].Width = 5;
                worksheet.Columns["B"].Width = 450;
                    worksheet.Columns["B"].NumberFormat = "dd/mm/yyyy dddd";
                worksheet.Columns["B"].Alignment.Horizontal = DevExpress.Spreadsheet.SpreadsheetHorizontalAlignment.Left;
                worksheet.Columns["B"].Alignment.Vertical = DevExpress.Spreadsheet.SpreadsheetVerticalAlignment.Center;
                    // C1:T999 covers the amount columns and the Denge column Q, showing two
                    // decimals with thousand separators.
                    worksheet.Range["C1:T999"].NumberFormat = "#,##0.00";

                    workBook.Worksheets[0].Cells["Q2"].Value = "Denge";
                    // Q3 is the first day's balance: inflows and balances in C to K minus payables
                    // in L to P.
                    workBook.Worksheets[0].Cells["Q3"].Formula = "=C3+D3+E3+F3+G3+H3+I3+J3+K3-L3-M3-N3-O3-P3"; 
                    // Each later row adds its own day's balance to the row above, giving a running
                    // total. With 3 days, Q4 adds Q3 and Q5 adds Q4, so the loop runs TotalDays−1
                    // times for rows 4 to TotalDays+2.
                    for (int i = 0; i < eklenecek_gun.TotalDays-1; i++)
                    {
                        string gun = (i + 4).ToString();
                        string gun2 = (i + 3).ToString();
                        
                        workBook.Worksheets[0].Cells["Q"+ gun].Formula = "=C" + gun + "+D" + gun + "+E" + gun + "+F" + gun + "+G" + gun + "+H" + gun + "+I" + gun + "+J" + gun + "+K" + gun + "-L" + gun + "-M" + gun + "-N" + gun + "-O" + gun + "-P" + gun + "+Q" + gun2;

                    }
                    
                    // The chart data runs from Q3 to row TotalDays+4, so 3 days give Q3:Q7. The
                    // chart is anchored from S3 to AM34, to the right of the data.
                    DevExpress.Spreadsheet.Charts.Chart chart = worksheet.Charts.Add(DevExpress.Spreadsheet.Charts.ChartType.ColumnClustered, worksheet["Q3:Q" + (eklenecek_gun.TotalDays + 4).ToString()]);
                    

                    chart.TopLeftCell = worksheet.Cells["S3"];
                    
                    chart.BottomRightCell = worksheet.Cells["AM34"];

                    // The chart is titled "Günlük Denge" and has no legend, and VaryColors gives
                    // each day's column its own colour.
                    chart.Title.Visible = true;
                    chart.Title.SetValue("Günlük Denge");
                    chart.Legend.Visible = false;

                    // Use the ChartViews class to work with chart views.
                    chart.Views[0].VaryColors = true;
                }
            }
        }
    }
}

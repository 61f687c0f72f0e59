/*
 * Two context-menu handlers on the sales console drill down from a selected grid row into a detail
 * report. The first turns a product-sales row into per-salesperson totals for that product
 * category. The second turns a salesperson-sales row into per-customer totals for that
 * salesperson. Each reads a title label from column 0 and a key from column 5, takes the date
 * range from dateEdit1 and dateEdit2, and builds one SQL string in one of two table layouts chosen
 * by FormMenu.TicariProgramTuru. The query fills a new DataTable through Datatable_islem, which is
 * then shown in a new FormRaporlamaYoneticiDetayGoster. Both rely on FormMenu settings and on
 * tablosube being loaded before either menu item is clicked.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Kutuphanem;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluSatis : Form
    {

        /// <summary>
        /// Builds and runs the per-salesperson query for the category in the current product row,
        /// then opens the result in a detail window.
        /// </summary>
        private void plasiyerDetayıToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no current row the click does nothing.
            if (dataGridViewUrunSatis.CurrentRow==null)
            {
            }
            else
            {
                // Only column 4 is tested for null; columns 0 and 5 are read with ToString just
                // below.
                if (dataGridViewUrunSatis.CurrentRow.Cells[4].Value==null)
                {
                    return;
                }
               
               
               // Column 0 is used only to build the detail window's title.
               string  geleneschen = dataGridViewUrunSatis.CurrentRow.Cells[0].Value.ToString();
                // Column 5 holds the category code, which is pasted into SQL string literals, so
                // each single quote is doubled: A'B becomes A''B.
                string grupkodu = dataGridViewUrunSatis.CurrentRow.Cells[5].Value.ToString().Replace("'", "''");
                string selectsorgusu = "";
                //tarihler----------
                DateTime ilktarih = dateEdit1.DateTime.Date;
                // Both bounds are taken without time of day and are later written as
                // day-month-year text for CONVERT style 103, so day 5 of month 3 becomes 5-3
                // followed by the year.
                DateTime sontarih = dateEdit2.DateTime.Date;

                // Values 1 and 2 select the LG_-prefixed layout; any other value falls through to
                // the TBL-prefixed layout below.
                if (FormMenu.TicariProgramTuru == 1||FormMenu.TicariProgramTuru==2)
                {
                    selectsorgusu = "select   ";
                    // Code and name come from correlated lookups in LG_SLSMAN in the database
                    // named by TicariSqlDatabaseNameSystem, keyed on T1.SALESMANREF, which is also
                    // the GROUP BY column, so each group yields one code and one name.
                    selectsorgusu = selectsorgusu + " [Plasiyer Kodu]= (SELECT CODE FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF  ), ";
                    selectsorgusu = selectsorgusu + " [Plasiyer Adı]= (SELECT DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF ), ";
                    // VATMATRAH is negated for TRCODE 2 or 3; since the WHERE keeps only 7, 8 and
                    // 3, only TRCODE 3 lines are subtracted. A 100 line with TRCODE 8 and a 30
                    // line with TRCODE 3 give Net 70.
                    selectsorgusu = selectsorgusu +

                        "[Net]= sum (CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END) ,";

                    // Nokta counts distinct customers per salesperson, and Ürün Çeşidi counts
                    // distinct stock items.
                    selectsorgusu += "[Nokta]=count(DISTINCT T1.CLIENTREF), ";

                    selectsorgusu += "[Ürün Çeşidi]=count(DISTINCT T1.STOCKREF) ";
                    // The line table name joins company and branch numbers, so SirketNo 001 and
                    // BolumNo 01 give LG_001_01_STLINE.
                    selectsorgusu = selectsorgusu + " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where ";
                    selectsorgusu += " T1.TRCODE IN(8,7,3)  AND CANCELLED=0 AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51)  AND T1.LINETYPE  NOT IN(4,2)";
                    // Lines on invoices flagged DEVIR=3 in the same company and branch are left
                    // out.
                    selectsorgusu = selectsorgusu + " AND T1.INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo +
                                    "_INVOICE WHERE DEVIR=3 )";

                    //emanetsatış  uygulaması var mı?
                    if (FormMenu.EmanetUygulamasiVar)
                    {
                        // In this mode a line linked to an invoice (INVOICEREF above 0) is dated
                        // by that invoice's DATE_, while a line with no invoice uses its own
                        // DATE_. Both ranges include their end days.
                        selectsorgusu = selectsorgusu + " AND ( (  (CASE WHEN INVOICEREF>0   THEN   1   else 0 end )=1  and  INVOICEREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE   DATE_>=CONVERT(datetime, '" + ilktarih.Date.Day.ToString() + "-" + ilktarih.Date.Month.ToString() + "-" + ilktarih.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime, '" + sontarih.Date.Day.ToString() + "-" + sontarih.Date.Month.ToString() + "-" + sontarih.Date.Year.ToString() + "',103) ) )  ";
                        // This second disjunct closes the AND ( opened on the line above, so the
                        // two appends must stay together.
                        selectsorgusu = selectsorgusu + "  or ((CASE WHEN INVOICEREF>0  THEN   1   else 0 end )=0  and T1.DATE_>=CONVERT(datetime, '" + ilktarih.Date.Day.ToString() + "-" + ilktarih.Date.Month.ToString() + "-" + ilktarih.Date.Year.ToString() + "',103)  AND T1.DATE_<=CONVERT(datetime, '" + sontarih.Date.Day.ToString() + "-" + sontarih.Date.Month.ToString() + "-" + sontarih.Date.Year.ToString() + "',103)  ) )  ";
                    }
                    //emanet satış uygul var yok sonu
                    else
                    {
                        // Without that mode, every line is filtered by its own DATE_ only.
                        selectsorgusu = selectsorgusu + " AND T1.DATE_>=CONVERT(datetime,'" + ilktarih.Date.Day.ToString() + "-" + ilktarih.Date.Month.ToString() + "-" + ilktarih.Date.Year.ToString() + "',103)  AND T1.DATE_<=CONVERT(datetime,'" + sontarih.Date.Day.ToString() + "-" + sontarih.Date.Month.ToString() + "-" + sontarih.Date.Year.ToString() + "',103)  ";
                    }

                    // Anakatagorituru chooses the item-card column matched against the code: "0"
                    // is STGRPCODE, and "1" to "5" are SPECODE to SPECODE5. Any other value adds
                    // no category filter, so the report then covers all items. The items table
                    // name carries the company number only.
                    if (FormMenu.Anakatagorituru == "0")
                    {
                        selectsorgusu = selectsorgusu + " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE STGRPCODE='" + grupkodu + "'  ) ";
                    }
                    if (FormMenu.Anakatagorituru == "1")
                    {
                        selectsorgusu = selectsorgusu + " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE SPECODE='" + grupkodu + "'  ) ";
                    }
                    if (FormMenu.Anakatagorituru == "2")
                    {
                        selectsorgusu = selectsorgusu + " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE SPECODE2='" + grupkodu + "'  ) ";
                    }

                    if (FormMenu.Anakatagorituru == "3")
                    {
                        selectsorgusu = selectsorgusu + " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE SPECODE3='" + grupkodu + "'  ) ";
                    }
                    if (FormMenu.Anakatagorituru == "4")
                    {
                        selectsorgusu = selectsorgusu + " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE SPECODE4='" + grupkodu + "'  ) ";
                    }
                    if (FormMenu.Anakatagorituru == "5")
                    {
                        selectsorgusu = selectsorgusu + " AND T1.STOCKREF IN (SELECT LOGICALREF FROM   LG_" + FormMenu.SirketNo + "_ITEMS   WHERE SPECODE5='" + grupkodu + "'  ) ";
                    }
                    // One output row per SALESMANREF. This layout adds no ORDER BY, so row order
                    // is left to the server.
                    selectsorgusu += " GROUP BY T1.SALESMANREF ";


                }

                else
                {

                    // Code and name are passed through the database function DBO.TRK, and the name
                    // is looked up in TBLCARIPLASIYER by PLA_KODU.
                    selectsorgusu = "SELECT   [Plasiyer Kodu]=DBO.TRK(TBLFATUIRS.PLA_KODU), ";
                        selectsorgusu += "  [Plasiyer Adı]=(SELECT DBO.TRK(PLASIYER_ACIKLAMA) FROM TBLCARIPLASIYER WHERE PLASIYER_KODU=TBLFATUIRS.PLA_KODU),  ";
                        // Net is a sign times ABS(STHAR_NF) times the quantity STHAR_GCMIK, with a
                        // zero quantity on an 'E' line counted as 1. The first matching WHEN
                        // decides the sign. FTIRSIP '1' or '3' gives -1 for TIPI 4 or 5 and +1
                        // otherwise. FTIRSIP '2' or '4' with TIPI outside 4 and 5 gives +1, and
                        // everything else gives -1. For example, NF 12.5, quantity 4, FTIRSIP '1'
                        // and TIPI 1 give 50.
                        selectsorgusu += "[Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                        selectsorgusu += "WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                        selectsorgusu += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                        selectsorgusu += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                        selectsorgusu += "ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
                        selectsorgusu += "THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)),";

                        // Customers and stock codes are each counted once per salesperson, however
                        // many lines they appear on.
                        selectsorgusu +="[Nokta Sayisi]=count(DISTINCT TBLFATUIRS.CARI_KODU), ";

                        selectsorgusu += "[Ürün Sayisi]=count(DISTINCT TBLSTHAR.STOK_KODU)  ";
                        // The four tables are joined in the WHERE clause by document kind,
                        // customer code (STHAR_ACIKLAMA against CARI_KODU), stock code, branch and
                        // document number (FISNO against FATIRS_NO).
                        selectsorgusu += " FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  , TBLSTSABIT  WITH (NOLOCK),TBLCASABIT WITH (NOLOCK) ";
                        selectsorgusu += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                        selectsorgusu += " AND (TBLSTSABIT.STOK_KODU=TBLSTHAR.STOK_KODU )  AND (TBLCASABIT.CARI_KOD=TBLSTHAR.STHAR_ACIKLAMA ) ";
                        selectsorgusu += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                        selectsorgusu += "AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                        selectsorgusu += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                        // Lines whose STHAR_HTUR is 'N' are excluded.
                        selectsorgusu += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
                        // The depot and group settings are pasted between the parentheses as they
                        // stand, so they must already be SQL list text such as 5,7. An empty or
                        // null setting adds no filter.
                        if (FormMenu.YoneticiKonsHizmetbedelFfdeposu != "" && FormMenu.YoneticiKonsHizmetbedelFfdeposu != null)
                        {
                            selectsorgusu = selectsorgusu + "and (TBLSTSABIT.DEPO_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfdeposu + "))";
                        }

                        if (FormMenu.YoneticiKonsHizmetbedelFfGrubu != "" && FormMenu.YoneticiKonsHizmetbedelFfGrubu != null)
                        {
                            // The IS NULL branch keeps items with no group code, which NOT IN
                            // alone would drop because comparing with null is never true.
                            selectsorgusu = selectsorgusu + "and (TBLSTSABIT.GRUP_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + ") OR TBLSTSABIT.GRUP_KODU IS NULL )";
                        }
                        // BolumNo is used here as a branch list.
                        selectsorgusu = selectsorgusu + "AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ")) ";

                        // Combo index 0 adds no extra branch filter, and index n uses row n-1 of
                        // tablosube, so index 2 reads tablosube.Rows[1][0]. Both branch conditions
                        // apply at once, so the chosen branch must also be in BolumNo for rows to
                        // come back.
                        if (comboBoxEditNetsisSubeler.SelectedIndex != 0)
                        {
                            selectsorgusu = selectsorgusu + "AND (TBLSTHAR.SUBE_KODU IN (" + tablosube.Rows[comboBoxEditNetsisSubeler.SelectedIndex - 1][0].ToString() + ")) ";
                        }

                        // The CASE yields 1, and so keeps the line, for FTIRSIP '1' with TIPI
                        // outside 4 and 5, for FTIRSIP '2' with TIPI 4 or 5, and for any FTIRSIP
                        // '3'. FTIRSIP '4' and other values yield 0 and are dropped.
                        selectsorgusu += "AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                        selectsorgusu += "WHEN TBLFATUIRS.FTIRSIP='2' THEN  (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                        selectsorgusu += "WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 1 END) ";
                        selectsorgusu += "WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 0 END)  ELSE 0 END  )=1";

                        
                        // Here "0" matches GRUP_KODU and "1" to "5" match KOD_5, KOD_1, KOD_2,
                        // KOD_3 and KOD_4 in that order, so the same setting picks a differently
                        // numbered field than in the other layout.
                        if (FormMenu.Anakatagorituru == "0")
                        {

                            selectsorgusu = selectsorgusu + " AND TBLSTSABIT.GRUP_KODU ='" + grupkodu + "'   ";
                        }
                        if (FormMenu.Anakatagorituru == "1")  
                        {

                            selectsorgusu = selectsorgusu + " AND TBLSTSABIT.KOD_5 ='" + grupkodu + "'   ";
                        }
                        if (FormMenu.Anakatagorituru == "2")
                        {

                            selectsorgusu = selectsorgusu + " AND TBLSTSABIT.KOD_1 ='" + grupkodu + "'   ";
                        }
                        if (FormMenu.Anakatagorituru == "3")
                        {

                            selectsorgusu = selectsorgusu + " AND TBLSTSABIT.KOD_2 ='" + grupkodu + "'   ";
                        }
                        if (FormMenu.Anakatagorituru == "4")
                        {

                            selectsorgusu = selectsorgusu + " AND TBLSTSABIT.KOD_3 ='" + grupkodu + "'   ";
                        }
                        if (FormMenu.Anakatagorituru == "5")
                        {

                            selectsorgusu = selectsorgusu + " AND TBLSTSABIT.KOD_4 ='" + grupkodu + "'   ";
                        }
                        // Invoice date TARIH is bounded inclusively on both ends by the same
                        // day-month-year text as the other layout.
                        selectsorgusu = selectsorgusu + "AND TBLFATUIRS.TARIH >=CONVERT(DATETIME,'" + ilktarih.Day.ToString() + "-" + ilktarih.Month.ToString() + "-" + ilktarih.Year.ToString() + "',103)";
                    selectsorgusu = selectsorgusu + "AND TBLFATUIRS.TARIH <=CONVERT(DATETIME,'" + sontarih.Day.ToString() + "-" + sontarih.Month.ToString() + "-" + sontarih.Year.ToString() + "',103)";

                    // Rows are grouped and ordered by salesperson code, so the detail window lists
                    // salespeople in code order.
                    selectsorgusu += " GROUP BY TBLFATUIRS.PLA_KODU";
                        selectsorgusu += " ORDER BY TBLFATUIRS.PLA_KODU ";
                    

                  

                }

                // A fresh table per click, so each detail window keeps its own data.
                DataTable tablo = new DataTable();

                // The full query text goes to the shared helper, which fills tablo. The table is
                // handed on unchanged.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, selectsorgusu);








                // Each click opens a new, independent detail window.
                FormRaporlamaYoneticiDetayGoster form = new FormRaporlamaYoneticiDetayGoster();

                form.GelenTablo = tablo;
                form.gelenformadi = geleneschen + " Satış Plasiyer Detayları";
                // This handler passes type "9" and the customer drill-down passes "8"; the detail
                // form receives the code as text.
                form.gelentur = "9";
                // FormMenu.ActiveForm is the inherited static Form.ActiveForm, the application's
                // currently active window. If it is not an MDI container the assignment throws,
                // and the empty catch lets the window open on its own instead.
                try
                {
                    form.MdiParent = FormMenu.ActiveForm;
                }
                catch
                {

                }
                // Show is modeless, so the console stays usable while the detail window is open.
                form.Show();








            }
        }





        /// <summary>
        /// Mirrors the handler above for the salesperson grid: column 5 holds a salesperson code,
        /// and the result is one row per customer served by that salesperson in the date range.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // With no current row the click does nothing.
            if (dataGridViewPlasiyerSatis.CurrentRow == null)
            {
            }
            else
            {


                // As above, only column 4 is tested before columns 0 and 5 are read.
                if (dataGridViewPlasiyerSatis.CurrentRow.Cells[4].Value == null)
                {
                    return;
                }

                string geleneschen = dataGridViewPlasiyerSatis.CurrentRow.Cells[0].Value.ToString();
                // The salesperson code is quote-doubled the same way before it is placed in a
                // string literal.
                string grupkodu = dataGridViewPlasiyerSatis.CurrentRow.Cells[5].Value.ToString().Replace("'", "''");
                string selectsorgusu = "";
                //tarihler----------
                DateTime ilktarih = dateEdit1.DateTime.Date;
                DateTime sontarih = dateEdit2.DateTime.Date;

                // The same two-way layout choice as the first handler.
                if (FormMenu.TicariProgramTuru == 1||FormMenu.TicariProgramTuru==2)
                {
                    selectsorgusu = "select   ";
                    // Customer code and name come from LG_{SirketNo}_CLCARD, keyed on
                    // T1.CLIENTREF, the grouping column.
                    selectsorgusu = selectsorgusu + " [Cari Hesap Kodu]= (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ), ";
                    selectsorgusu = selectsorgusu + " [Cari Hesap Adı]= (SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ), ";
                    // Net uses the same rule as the first handler, where only TRCODE 3 lines are
                    // subtracted.
                    selectsorgusu = selectsorgusu + "[Net]= sum (CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END) ,";
                    // No customer count is selected, since each row is already one customer.
                    selectsorgusu += "[Ürün Çeşidi]=count(DISTINCT T1.STOCKREF) ";
                    selectsorgusu = selectsorgusu + " FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where ";
                    selectsorgusu += " T1.TRCODE IN(8,7,3)  AND CANCELLED=0 AND  TRCODE NOT IN(1,6,11,12,13,14,25,50,51)  AND T1.LINETYPE  NOT IN(4,2)";
                    selectsorgusu = selectsorgusu + " AND T1.INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo +
                                    "_INVOICE WHERE DEVIR=3 )";

                    //emanetsatış  uygulaması var mı?
                    if (FormMenu.EmanetUygulamasiVar)
                    {
                        // Same invoice-date or line-date choice as the first handler; this line
                        // and the next must be appended together.
                        selectsorgusu = selectsorgusu + " AND ( (  (CASE WHEN INVOICEREF>0   THEN   1   else 0 end )=1  and  INVOICEREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE   DATE_>=CONVERT(datetime, '" + ilktarih.Date.Day.ToString() + "-" + ilktarih.Date.Month.ToString() + "-" + ilktarih.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime, '" + sontarih.Date.Day.ToString() + "-" + sontarih.Date.Month.ToString() + "-" + sontarih.Date.Year.ToString() + "',103) ) )  ";
                        selectsorgusu = selectsorgusu + "  or ((CASE WHEN INVOICEREF>0  THEN   1   else 0 end )=0  and T1.DATE_>=CONVERT(datetime, '" + ilktarih.Date.Day.ToString() + "-" + ilktarih.Date.Month.ToString() + "-" + ilktarih.Date.Year.ToString() + "',103)  AND T1.DATE_<=CONVERT(datetime, '" + sontarih.Date.Day.ToString() + "-" + sontarih.Date.Month.ToString() + "-" + sontarih.Date.Year.ToString() + "',103)  ) )  ";
                    }
                    //emanet satış uygul var yok sonu
                    else
                    {
                        // Without that mode, lines are filtered by their own DATE_.
                        selectsorgusu = selectsorgusu + " AND T1.DATE_>=CONVERT(datetime,'" + ilktarih.Date.Day.ToString() + "-" + ilktarih.Date.Month.ToString() + "-" + ilktarih.Date.Year.ToString() + "',103)  AND T1.DATE_<=CONVERT(datetime,'" + sontarih.Date.Day.ToString() + "-" + sontarih.Date.Month.ToString() + "-" + sontarih.Date.Year.ToString() + "',103)  ";
                    }


                    // Matches the salesperson by CODE in LG_SLSMAN in the system database, and
                    // takes the place of the category filter used by the first handler.
                    selectsorgusu = selectsorgusu + " AND T1.SALESMANREF  IN (SELECT LOGICALREF FROM   [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN   WHERE CODE='" + grupkodu + "'  ) ";
                    // One output row per customer reference.
                    selectsorgusu += " GROUP BY T1.CLIENTREF ";

                }
                else
                {
                    // Customer code and name are read directly from TBLCASABIT through DBO.TRK
                    // rather than by subquery.
                    selectsorgusu = "SELECT   [Cari Kodu]=DBO.TRK(TBLCASABIT.CARI_KOD), ";
                    selectsorgusu += "  [Cari Adı]=DBO.TRK(TBLCASABIT.CARI_ISIM), ";

                    // Same sign, amount and quantity rule as the first handler's Net.
                    selectsorgusu += "[Net]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                    selectsorgusu += "WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                    selectsorgusu += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                    selectsorgusu += "WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                    selectsorgusu += "ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') ";
                    selectsorgusu += "THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)),";
                    // Only distinct stock codes are counted here.
                    selectsorgusu += "[Ürün Sayisi]=count(DISTINCT TBLSTHAR.STOK_KODU) ";
                    // Same four-table join and line filters as the first handler.
                    selectsorgusu += " FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  , TBLSTSABIT  WITH (NOLOCK),TBLCASABIT WITH (NOLOCK) ";
                    selectsorgusu += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                    selectsorgusu += " AND (TBLSTSABIT.STOK_KODU=TBLSTHAR.STOK_KODU )  AND (TBLCASABIT.CARI_KOD=TBLSTHAR.STHAR_ACIKLAMA ) ";
                    selectsorgusu += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                    selectsorgusu += "AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                    selectsorgusu += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                    selectsorgusu += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
                    // Excluded depots and groups are pasted in as SQL list text; empty or null
                    // settings add nothing.
                    if (FormMenu.YoneticiKonsHizmetbedelFfdeposu != "" && FormMenu.YoneticiKonsHizmetbedelFfdeposu != null)
                    {
                        selectsorgusu = selectsorgusu + "and (TBLSTSABIT.DEPO_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfdeposu + "))";
                    }

                    if (FormMenu.YoneticiKonsHizmetbedelFfGrubu != "" && FormMenu.YoneticiKonsHizmetbedelFfGrubu != null)
                    {
                        selectsorgusu = selectsorgusu + "and (TBLSTSABIT.GRUP_KODU NOT IN(" + FormMenu.YoneticiKonsHizmetbedelFfGrubu + ") OR TBLSTSABIT.GRUP_KODU IS NULL )";
                    }
                    // Same branch rules: BolumNo always applies, and a combo index above 0 adds
                    // row index-1 of tablosube.
                    selectsorgusu = selectsorgusu + "AND (TBLSTHAR.SUBE_KODU IN (" + FormMenu.BolumNo + ")) ";

                    if (comboBoxEditNetsisSubeler.SelectedIndex != 0)
                    {
                        selectsorgusu = selectsorgusu + "AND (TBLSTHAR.SUBE_KODU IN (" + tablosube.Rows[comboBoxEditNetsisSubeler.SelectedIndex - 1][0].ToString() + ")) ";
                    }

                    // Same document-kind gate as the first handler; only lines where the CASE
                    // gives 1 are kept.
                    selectsorgusu += "AND (CASE WHEN TBLFATUIRS.FTIRSIP='1' THEN (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 1 END)  ";
                    selectsorgusu += "WHEN TBLFATUIRS.FTIRSIP='2' THEN  (CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 0 END)  ";
                    selectsorgusu += "WHEN TBLFATUIRS.FTIRSIP='3' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 1 ELSE 1 END) ";
                    selectsorgusu += "WHEN TBLFATUIRS.FTIRSIP='4' THEN ( CASE  WHEN TBLFATUIRS.TIPI IN(4,5)  THEN 0 ELSE 0 END)  ELSE 0 END  )=1";

                    // Restricts to one salesperson by PLA_KODU equality. No category filter is
                    // applied in this handler.
                    selectsorgusu = selectsorgusu + "AND TBLFATUIRS.PLA_KODU='" + grupkodu + "'";
                    // Inclusive invoice-date bounds in day-month-year text for style 103.
                    selectsorgusu = selectsorgusu + "AND TBLFATUIRS.TARIH >=CONVERT(DATETIME,'" + ilktarih.Day.ToString() + "-" + ilktarih.Month.ToString() + "-" + ilktarih.Year.ToString() + "',103)";
                    selectsorgusu = selectsorgusu + "AND TBLFATUIRS.TARIH <=CONVERT(DATETIME,'" + sontarih.Day.ToString() + "-" + sontarih.Month.ToString() + "-" + sontarih.Year.ToString() + "',103)";

                    // Name and code are both grouped because both are selected without
                    // aggregation, and rows are ordered by customer code.
                    selectsorgusu += " GROUP BY TBLCASABIT.CARI_ISIM , TBLCASABIT.CARI_KOD";
                    selectsorgusu += " ORDER BY TBLCASABIT.CARI_KOD ";
                }
              

                DataTable tablo = new DataTable();
                // The helper fills tablo from the query text, and the table goes to the detail
                // window unchanged.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, selectsorgusu);

              

                FormRaporlamaYoneticiDetayGoster form = new FormRaporlamaYoneticiDetayGoster();
               
                form.GelenTablo = tablo;
                form.gelenformadi = geleneschen + " Plasiyer Cari Hesap  Detayları";
                // The type code passed to the detail window for this customer drill-down.
                form.gelentur = "8";
                // If the active form cannot act as MDI parent, the exception is swallowed and the
                // window opens on its own.
                try
                {
                    form.MdiParent = FormMenu.ActiveForm;
                }
                catch
                {

                }
                // Modeless, so several detail windows can be open at once.
                form.Show();
                


            }
        }
    }
}

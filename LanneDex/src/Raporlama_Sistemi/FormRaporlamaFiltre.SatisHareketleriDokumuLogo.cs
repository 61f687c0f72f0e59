/*
 * Produces a line-by-line sales movement report from SQL Server tables.
 * SatisHareketleriDokumuRaporla reads the filter values entered in vGridControl1 and turns each
 * non-empty one into a condition of a single SELECT over the stock transaction lines. It reads the
 * result into a DataTable, then copies every result row into a second table of 59 positional
 * columns. While copying, it computes cascaded line discount amounts, kilogram weights, unit
 * prices and currency amounts in C#. Table prefixes come from static values on FormMenu, the
 * finished table goes to a FormRaporlamaRaporGoster window, and any failure inside the main try
 * block is shown in a message box with the SQL text.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Kutuphanem;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Net.Mail;
using System.Security;
using System.Security.Cryptography;



using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaFiltre : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Reads the filters, queries, reshapes the rows and shows the report in one pass. Nothing
        /// is returned: the result reaches the user only through the report window opened at the
        /// end or through the error box.
        /// </summary>
        void SatisHareketleriDokumuRaporla()
        {
            // Range bounds start empty, so a cell that cannot be read leaves its filter out of the
            // query. Each range row keeps its lower bound in cell 0 and its upper bound in cell 1
            // of record 0.
            string MalzemeKoduBisA = "";
            string MalzemeKoduBisB = "";
            string CariKoduBisA = "";
            string CariKoduBisB = "";
            string SatisElemaniA = "";
            string SatisElemaniB = "";
            try
            {
                // If the cell value is null, ToString throws and the empty catch keeps the empty
                // default, which later means no material code filter is applied.
                MalzemeKoduBisA = vGridControl1.GetCellValue(rowMalzemeKodAraligi, 0, 0).ToString();
            }
            catch { }
            try
            {
                MalzemeKoduBisB = vGridControl1.GetCellValue(rowMalzemeKodAraligi, 0, 1).ToString();
            }
            catch { }
            try
            {
                CariKoduBisA = vGridControl1.GetCellValue(rowCariHesap, 0, 0).ToString();
            }
            catch { }
            try
            {
                CariKoduBisB = vGridControl1.GetCellValue(rowCariHesap, 0, 1).ToString();
            }
            catch { }
            try
            {
                SatisElemaniA = vGridControl1.GetCellValue(rowPlasiyerKodAraligi, 0, 0).ToString();
            }
            catch { }
            try
            {
                SatisElemaniB = vGridControl1.GetCellValue(rowPlasiyerKodAraligi, 0, 1).ToString();
            }
            catch { }

            // The five material special codes and the group code are single-value rows read from
            // record 0. Each becomes a LIKE condition further down, but only when it is non-empty.
            string MalzemeOzelKodu = "";
            try
            {
                MalzemeOzelKodu = vGridControl1.GetCellValue((DevExpress.XtraVerticalGrid.Rows.BaseRow)rowMalzemeOzelKodu, 0).ToString();

            }
            catch { }
            string MalzemeOzelKodu2 = "";
            try
            {
                MalzemeOzelKodu2 = vGridControl1.GetCellValue((DevExpress.XtraVerticalGrid.Rows.BaseRow)rowMalzemeOzelkod2, 0).ToString();

            }
            catch { }
            string MalzemeOzelKodu3 = "";
            try
            {
                MalzemeOzelKodu3 = vGridControl1.GetCellValue((DevExpress.XtraVerticalGrid.Rows.BaseRow)rowMalzemeOzelKod3, 0).ToString();

            }
            catch { }
            string MalzemeOzelKodu4 = "";
            try
            {
                MalzemeOzelKodu4 = vGridControl1.GetCellValue((DevExpress.XtraVerticalGrid.Rows.BaseRow)rowMalzemeOzelKod4, 0).ToString();

            }
            catch { }
            string MalzemeOzelKodu5 = "";
            try
            {
                MalzemeOzelKodu5 = vGridControl1.GetCellValue((DevExpress.XtraVerticalGrid.Rows.BaseRow)rowMalzemeOzelKod5, 0).ToString();

            }
            catch { }

            string MalzemeGrubu = "";
            try
            {
                MalzemeGrubu = vGridControl1.GetCellValue((DevExpress.XtraVerticalGrid.Rows.BaseRow)rowMalzemeGrubu, 0).ToString();

            }
            catch { }

            // Joins the values of every checked item in the status list with commas, so checked
            // values 0 and 1 give "0,1". With nothing checked the string stays empty and no status
            // filter is added.
            string MalzemeDurumu = "";
            DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit cbmalzemedurumu = rowMalzemeDurumu.Properties.RowEdit as DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit;
            for (int i = 0; i < cbmalzemedurumu.Items.Count; i++)
            {
                if (cbmalzemedurumu.Items[i].CheckState == CheckState.Checked)
                {
                    if (MalzemeDurumu == "")
                    {
                        MalzemeDurumu = cbmalzemedurumu.Items[i].Value.ToString();
                    }
                    else
                    {
                        MalzemeDurumu = MalzemeDurumu + "," + cbmalzemedurumu.Items[i].Value.ToString();
                    }
                }

            }


            // Invoice types pass through Convert.ToInt32, so the IN list holds plain integers;
            // checked values "8" and "3" give "8,3". This loop runs before the try block, so an
            // item whose value does not parse as an integer throws out of the method instead of
            // reaching the error message.
            string FaturaTurleri = "";
            DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit cbFaturaTurleri = rowFaturaTuru.Properties.RowEdit as DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit;
            for (int i = 0; i < cbFaturaTurleri.Items.Count; i++)
            {
                if (cbFaturaTurleri.Items[i].CheckState == CheckState.Checked)
                {
                    if (FaturaTurleri == "")
                    {
                        FaturaTurleri = Convert.ToInt32(cbFaturaTurleri.Items[i].Value.ToString()).ToString();
                    }
                    else
                    {
                        FaturaTurleri = FaturaTurleri + "," + Convert.ToInt32(cbFaturaTurleri.Items[i].Value.ToString()).ToString();
                    }
                }

            }

            // Trading groups are strings, so each value has its single quotes doubled and is
            // wrapped in quotes. The first item opens with a quote, later items are joined with
            // "','", and the closing quote is added after the loop.
            string TicariAlisIslemGruplari = "";
            DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit cbTicariAlisIslemGrubu = rowTicariIslemGrubu.Properties.RowEdit as DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit;
            for (int i = 0; i < cbTicariAlisIslemGrubu.Items.Count; i++)
            {


                if (cbTicariAlisIslemGrubu.Items[i].CheckState == CheckState.Checked)
                {
                    if (TicariAlisIslemGruplari == "")
                    {
                        TicariAlisIslemGruplari="'"+ cbTicariAlisIslemGrubu.Items[i].Value.ToString().Replace("'", "''");
                    }
                    else
                    {
                        TicariAlisIslemGruplari = TicariAlisIslemGruplari + "','" + cbTicariAlisIslemGrubu.Items[i].Value.ToString().Replace("'", "''");
                    }
                }

            }
            // Closes the list only when at least one group was checked. For example, values A and
            // B'C end as 'A','B''C', which can go straight into an IN (...) clause.
            if (TicariAlisIslemGruplari != "")
            {
                TicariAlisIslemGruplari = TicariAlisIslemGruplari + "'";
            }
            // Warehouse numbers are parsed to integers in the same way as the invoice types and
            // are later matched against each line's SOURCEINDEX. An empty string means every
            // warehouse is included.
            string AmbarlarFiltreleme = "";
            DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit cbAmbarFiltreleme = rowAmbarlar.Properties.RowEdit as DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit;
            for (int i = 0; i < cbAmbarFiltreleme.Items.Count; i++)
            {
                if (cbAmbarFiltreleme.Items[i].CheckState == CheckState.Checked)
                {
                    if (AmbarlarFiltreleme == "")
                    {
                        AmbarlarFiltreleme = Convert.ToInt32(cbAmbarFiltreleme.Items[i].Value.ToString()).ToString();
                    }
                    else
                    {
                        AmbarlarFiltreleme = AmbarlarFiltreleme + "," + Convert.ToInt32(cbAmbarFiltreleme.Items[i].Value.ToString()).ToString();
                    }
                }

            }

             

          

            // Both bounds default to the current moment, so an empty or unparsable date cell makes
            // that bound today. Only the date part is used when the SQL is built.
            DateTime TarihAraligiBisA = DateTime.Now;
            DateTime TarihAraligiBisB = DateTime.Now;


            try
            {
                 TarihAraligiBisA = Convert.ToDateTime(vGridControl1.GetCellValue(rowTarihAraligi, 0, 0).ToString());
            }
            catch { }
            try
            {
                TarihAraligiBisB = Convert.ToDateTime(vGridControl1.GetCellValue(rowTarihAraligi, 0, 1).ToString());
            }
            catch { }
         


            // Declared outside the try so the catch can show the SQL built so far together with
            // the error.
            string Sorgu = "";


            try
            {
              

                // Every output column is a correlated subquery keyed on the current line T1; here
                // the customer code and name are looked up by CLIENTREF. TOP 1 keeps each subquery
                // scalar. FormMenu.SirketNo is spliced into table names, so LG_ plus that value
                // plus _CLCARD selects the company's customer table.
                Sorgu = "select [CARIKODU]=(SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                Sorgu = Sorgu + "[CARIISMI] =(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),";
                Sorgu = Sorgu + "[TICARIISLEMGRUBU]=(SELECT TOP 1 TRADINGGRP FROM LG_" + FormMenu.SirketNo + "_CLCARD WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF),";
                // Salesman names live in a separate system database named by
                // FormMenu.TicariSqlDatabaseNameSystem, addressed with a three-part name.
                Sorgu = Sorgu + "[SATICI]=(SELECT TOP 1 DEFINITION_ FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN WITH(NOLOCK) WHERE LOGICALREF=T1.SALESMANREF),";
                // Maps TRCODE 8, 3 and 7 to the three labels written here. Every other code that
                // reaches the result is labeled 'DİĞER'.
                Sorgu = Sorgu + "[FATURATURU]=CASE WHEN TRCODE IN(8) THEN 'Satış Belgesi' WHEN  TRCODE IN(3) THEN 'Satış İade Belgesi' WHEN TRCODE IN (7) THEN 'Perakende Satış Fişi' ELSE 'DİĞER' END,";
                // Invoice date and number come from the period table, whose name also includes
                // FormMenu.BolumNo. Lines with no matching invoice get NULL here.
                Sorgu = Sorgu + "[FATURATARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                Sorgu = Sorgu + "[FATURANO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                Sorgu = Sorgu + "[MALZEMEKODU]= (SELECT TOP 1 CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF),";
                Sorgu = Sorgu + "[MALZEMEACIKLAMASI] = (SELECT TOP 1 NAME FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF),";
                // Main-unit quantity. For items whose SPECODE is in
                // FormMenu.BirimSetiTersMalzemeOzelKodlari, AMOUNT is multiplied by CONVFACT1 of
                // unit LINENR 2 when UINFO1 is 1, and taken as is otherwise. Other items use
                // AMOUNT*UINFO1*UINFO2. Lines with TRCODE 2 or 3 are negated, so AMOUNT 10 with
                // UINFO1 1 and UINFO2 1 gives 10, or -10 for TRCODE 3. The code list is inserted
                // verbatim and must already be valid text for an IN list.
                Sorgu = Sorgu + "[MIKTARANABRM]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT)*(SELECT TOP 1 CONVFACT1 FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE AMOUNT END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2) ELSE (AMOUNT*UINFO1*UINFO2)*-1 END)END,";
                // Second-unit quantity, using the same item split and sign rule. Regular items
                // divide AMOUNT*UINFO1*UINFO2 by CONVFACT2 of unit LINENR 2. Special-code items
                // divide AMOUNT by CONVFACT1 when UINFO1 is not 1, and a zero factor is replaced
                // by 1 in these divisions. Example: AMOUNT 10, UINFO1 1, UINFO2 1 and CONVFACT2 12
                // give 10/12, about 0.833.
                Sorgu = Sorgu + "[MIKTAR2]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN (CASE WHEN TRCODE NOT IN (2,3) THEN (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK) WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END) ELSE (CASE WHEN UINFO1=1 THEN (AMOUNT) ELSE (AMOUNT)/(SELECT TOP 1 CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) END)*-1 END)ELSE (CASE WHEN TRCODE NOT IN (2,3) THEN (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CASE WHEN CONVFACT2=0 THEN 1 ELSE CONVFACT2 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF) ELSE (AMOUNT*UINFO1*UINFO2)/(SELECT TOP 1 CASE WHEN CONVFACT2=0 THEN 1 ELSE CONVFACT2 END FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=T1.STOCKREF)*-1 END) END,";

                // Gross line total, signed like the quantities so that TRCODE 2 and 3 lines reduce
                // report totals.
                Sorgu = Sorgu + "[BRUT]= CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END,";
                // First line discount percent. It looks at the line with the next STFICHELNNO on
                // the same slip and, when that line's LINETYPE is 2, takes DISCPER from the row
                // that also has GLOBTRANS 0; otherwise the result is 0.
                Sorgu = Sorgu + "[ISK1]=CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END,";
                // The second percent is only looked for when the first one is non-zero; it then
                // checks the line two positions further on the same slip in the same way. A gap
                // stops the chain: no discount at +1 leaves ISK2 at 0 even if +2 carries one.
                Sorgu = Sorgu + "[ISK2]=CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END)END,";
                // The third percent repeats the nesting one level deeper and reads the line three
                // positions on, so it needs non-zero results for the first two steps.
                Sorgu = Sorgu + "[ISK3]=CASE WHEN (CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END)END,";
                // The fourth percent needs the first three steps to be non-zero and reads the line
                // four positions on. Each deeper level re-runs all the earlier subqueries, so this
                // expression grows with every step.
                Sorgu = Sorgu + "[ISK4]=CASE WHEN (CASE WHEN (CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+1 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+2 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+3 AND STFICHEREF=T1.STFICHEREF))ELSE 0 END)END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+4 AND STFICHEREF=T1.STFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WITH(NOLOCK) WHERE STFICHELNNO=T1.STFICHELNNO+4 AND STFICHEREF=T1.STFICHEREF AND GLOBTRANS=0))ELSE 0 END)END,";



                // Discount amount is signed TOTAL minus signed VATMATRAH, that is gross minus the
                // amount before VAT; for example 1000 - 855 = 145.
                Sorgu = Sorgu + "[ISKTUTARI] =CASE WHEN TRCODE NOT IN (2,3) THEN TOTAL ELSE TOTAL*-1 END-CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                // NET is the signed VATMATRAH and KDV the signed VATAMNT. GENELTOPLAM adds the
                // two, so 855 + 171 = 1026.
                Sorgu = Sorgu + "[NET]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END,";
                Sorgu = Sorgu + "[KDV]= CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END,";
                Sorgu = Sorgu + "[GENELTOPLAM]= CASE WHEN TRCODE NOT IN (2,3) THEN VATMATRAH ELSE VATMATRAH*-1 END+CASE WHEN TRCODE NOT IN (2,3) THEN VATAMNT ELSE VATAMNT*-1 END, ";
                // Invoice note, formed by joining the four GENEXP fields with spaces.
                Sorgu = Sorgu + "[ACIKLAMA]=(SELECT TOP 1 GENEXP1+' '+GENEXP2+' '+GENEXP3+' '+GENEXP4 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),";
                // Special code text for the item's SPECODE, looked up in SPECODES with the type
                // filters shown. The columns for codes 2 to 5 below follow the same pattern using
                // SPECODE2-5 and SPETYP2-5.
                Sorgu = Sorgu + "[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP1 =1 ), ";
                // Dispatch slip date, number and note are read from STFICHE by STFICHEREF, whether
                // or not the line also has an invoice.
                Sorgu = Sorgu + "[IRSALIYETARIHI]=(SELECT TOP 1 DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF),";
                Sorgu = Sorgu + "[IRSALIYENO]=(SELECT TOP 1 FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF), ";
                // Warehouse name from the system database, matched on NR = SOURCEINDEX and FIRMNR.
                // Convert.ToInt16 turns the company number into a plain integer, so a value '005'
                // in table names becomes FIRMNR=5 here.
                Sorgu = Sorgu + "[AMBAR]=(SELECT TOP 1 NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIWHOUSE WITH (NOLOCK) WHERE NR=T1.SOURCEINDEX AND FIRMNR=" + Convert.ToInt16(FormMenu.SirketNo) + "), ";
                Sorgu = Sorgu + "[IRSALIYEACIKLAMA]=(SELECT TOP 1  GENEXP1+' '+GENEXP2+' '+GENEXP3+' '+GENEXP4 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STFICHE WITH (NOLOCK) WHERE LOGICALREF=T1.STFICHEREF), ";
                // Material group name: the SPECODES row with CODETYPE 4 and SPECODETYPE 0 whose
                // SPECODE equals the item's STGRPCODE.
                Sorgu = Sorgu + "[MALGRUPADI]=(SELECT TOP 1 DEFINITION_ FROM  LG_" + FormMenu.SirketNo + "_SPECODES WHERE   (CODETYPE = 4) AND (SPECODETYPE = 0) AND SPECODE=(SELECT STGRPCODE    FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE LOGICALREF=T1.STOCKREF )), ";
                Sorgu = Sorgu + "[OZELKOD ACIKLAMA2]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE2 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP2 =1 ), ";
                Sorgu = Sorgu + "[OZELKOD ACIKLAMA3]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE3 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP3 =1 ), ";
                Sorgu = Sorgu + "[OZELKOD ACIKLAMA4]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE4 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP4 =1 ), ";
                Sorgu = Sorgu + "[OZELKOD ACIKLAMA5]=(SELECT  TOP 1  DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_SPECODES WHERE SPECODE=(SELECT TOP 1 SPECODE5 FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) AND  CODETYPE=1 AND SPECODETYPE =1 AND SPETYP5 =1 ), ";
                // CARPANI3 is CONVFACT2/CONVFACT1 of unit LINENR 3, with a zero CONVFACT1 replaced
                // by 1 and the row with the highest RECSTATUS preferred. The row loop uses it to
                // convert the main-unit quantity to the third unit.
                Sorgu = Sorgu + "[CARPANI3]=(SELECT TOP 1 (CONVFACT2 /( CASE WHEN CONVFACT1=0 THEN 1 ELSE CONVFACT1 END ) ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=3 AND ITEMREF=T1.STOCKREF  ORDER BY RECSTATUS DESC),";
                Sorgu = Sorgu + "[BRM1KGNET]=(SELECT TOP 1 WEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=1 AND ITEMREF=T1.STOCKREF ),";
                Sorgu = Sorgu + "[BRM1KGNETBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.WEIGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=1 AND ITEMREF=T1.STOCKREF ),";
                Sorgu = Sorgu + "[BRM2KGNET]=(SELECT TOP 1 WEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=T1.STOCKREF ),";
                Sorgu = Sorgu + "[BRM2KGNETBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.WEIGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=2 AND ITEMREF=T1.STOCKREF ),";
                Sorgu = Sorgu + "[BRM3KGNET]=(SELECT TOP 1 WEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=3 AND ITEMREF=T1.STOCKREF ),";
                Sorgu = Sorgu + "[BRM3KGNETBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.WEIGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=3 AND ITEMREF=T1.STOCKREF ),";
                Sorgu = Sorgu + "[BRM1KGBRUT]=(SELECT TOP 1 GROSSWEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=1 AND ITEMREF=T1.STOCKREF ),";
                Sorgu = Sorgu + "[BRM1KGBRUTBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.GROSSWGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=1 AND ITEMREF=T1.STOCKREF ),";
                Sorgu = Sorgu + "[BRM2KGBRUT]=(SELECT TOP 1 GROSSWEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=2 AND ITEMREF=T1.STOCKREF ),";
                Sorgu = Sorgu + "[BRM2KGBRUTBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.GROSSWGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=2 AND ITEMREF=T1.STOCKREF ),";
                Sorgu = Sorgu + "[BRM3KGBRUT]=(SELECT TOP 1 GROSSWEIGHT FROM LG_" + FormMenu.SirketNo + "_ITMUNITA WHERE LINENR=3 AND ITEMREF=T1.STOCKREF ),";
                Sorgu = Sorgu + "[BRM3KGBRUTBRM]=(SELECT TOP 1 (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LOGICALREF=MUN.GROSSWGHTREF ) FROM LG_" + FormMenu.SirketNo + "_ITMUNITA MUN WHERE LINENR=3 AND ITEMREF=T1.STOCKREF ), ";
                // Flag, 1 or 0, telling the loop whether the item's SPECODE is in the inverted
                // unit-set list. It drives the branches that divide or multiply by unit ratios.
                Sorgu = Sorgu + "[BIRIMSETITERS]=CASE WHEN (SELECT TOP 1 SPECODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF ) IN (" + FormMenu.BirimSetiTersMalzemeOzelKodlari + ") THEN 1 ELSE 0 END ,";
                // First barcode of unit LINENR 1 and of unit LINENR 2 of the item.
                Sorgu = Sorgu + "[BARKOD1]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=1 AND ITEMREF IN(T1.STOCKREF) ),";
                Sorgu = Sorgu + "[BARKOD2]=(SELECT TOP 1 BARCODE FROM LG_" + FormMenu.SirketNo + "_UNITBARCODE WHERE LINENR=2 AND ITEMREF IN(T1.STOCKREF) ), ";
                Sorgu = Sorgu + "[GENELISK1]=(SELECT DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF =T1.INVOICEREF and LINETYPE =2 AND GLOBTRANS =1 AND INVOICELNNO=(SELECT MAX(INVOICELNNO)+1 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF = T1.INVOICEREF and GLOBTRANS=0  )), ";
                Sorgu = Sorgu + "[GENELISK2]=(SELECT DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF =T1.INVOICEREF and LINETYPE =2 AND GLOBTRANS =1 AND INVOICELNNO=(SELECT MAX(INVOICELNNO)+2 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF = T1.INVOICEREF and GLOBTRANS=0  )), ";
                Sorgu = Sorgu + "[GENELISK3]=(SELECT DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF =T1.INVOICEREF and LINETYPE =2 AND GLOBTRANS =1 AND INVOICELNNO=(SELECT MAX(INVOICELNNO)+3 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF = T1.INVOICEREF and GLOBTRANS=0  )), ";
                Sorgu = Sorgu + "[GENELISK4]=(SELECT DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF =T1.INVOICEREF and LINETYPE =2 AND GLOBTRANS =1 AND INVOICELNNO=(SELECT MAX(INVOICELNNO)+4 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF = T1.INVOICEREF and GLOBTRANS=0  )), ";
                Sorgu = Sorgu + "[GENELISK5]=(SELECT DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF =T1.INVOICEREF and LINETYPE =2 AND GLOBTRANS =1 AND INVOICELNNO=(SELECT MAX(INVOICELNNO)+5 FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF = T1.INVOICEREF and GLOBTRANS=0  )), ";
                Sorgu = Sorgu + "[URETICIKODU]=(SELECT TOP 1 PRODUCERCODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF) , ";
                // KUR is the line's TRRATE. DOVIZTURU is 'TL' for TRCURR 0; otherwise it is the
                // CURCODE from L_CURRENCYLIST for this firm and currency type, read from the
                // connection's current database.
                Sorgu = Sorgu + " [KUR]=TRRATE,";
                Sorgu = Sorgu + " [DOVIZTURU]= CASE  WHEN TRCURR=0 THEN 'TL' ELSE (SELECT CURCODE from [L_CURRENCYLIST] where  FIRMNR='" + Convert.ToInt32(FormMenu.SirketNo) + "' AND CURTYPE=T1.TRCURR  ) END ,";
                // Row discount percents 1 to 6. Each is the DISCPER of the LINETYPE 2 line on the
                // same invoice whose PARENTLNREF is this line and whose STOCKREF is the DECARDS
                // card with CODE '1' to '6' and CARDTYPE 2.
                Sorgu = Sorgu + "[SIRALIISK1]=(SELECT DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF =T1.INVOICEREF and LINETYPE =2 AND  PARENTLNREF=T1.LOGICALREF AND STOCKREF=(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_DECARDS WHERE CODE ='1' AND CARDTYPE =2 ) ), ";
                Sorgu = Sorgu + "[SIRALIISK2]=(SELECT DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF =T1.INVOICEREF and LINETYPE =2 AND  PARENTLNREF=T1.LOGICALREF AND STOCKREF=(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_DECARDS WHERE CODE ='2' AND CARDTYPE =2 ) ), ";
                Sorgu = Sorgu + "[SIRALIISK3]=(SELECT DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF =T1.INVOICEREF and LINETYPE =2 AND  PARENTLNREF=T1.LOGICALREF AND STOCKREF=(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_DECARDS WHERE CODE ='3' AND CARDTYPE =2 ) ), ";
                Sorgu = Sorgu + "[SIRALIISK4]=(SELECT DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF =T1.INVOICEREF and LINETYPE =2 AND  PARENTLNREF=T1.LOGICALREF AND STOCKREF=(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_DECARDS WHERE CODE ='4' AND CARDTYPE =2 ) ), ";
                Sorgu = Sorgu + "[SIRALIISK5]=(SELECT DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF =T1.INVOICEREF and LINETYPE =2 AND  PARENTLNREF=T1.LOGICALREF AND STOCKREF=(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_DECARDS WHERE CODE ='5' AND CARDTYPE =2 ) ), ";
                Sorgu = Sorgu + "[SIRALIISK6]=(SELECT DISCPER FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE WHERE INVOICEREF =T1.INVOICEREF and LINETYPE =2 AND  PARENTLNREF=T1.LOGICALREF AND STOCKREF=(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_DECARDS WHERE CODE ='6' AND CARDTYPE =2 ) )  ";
                // Base rows are the period's stock transaction lines, T1. The WHERE clause starts
                // with the date condition so every filter below can begin with AND.
                Sorgu = Sorgu + "FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_STLINE T1 WITH(NOLOCK) where ";

               
                // With FormMenu.EmanetUygulamasiVar set, invoiced lines are dated by their
                // invoice's DATE_ and lines with INVOICEREF 0 by their own DATE_. Otherwise only
                // the line's own DATE_ is compared.
                if (FormMenu.EmanetUygulamasiVar)
                {
                 
                    // Dates are written day-month-year from the Date parts, so day 5 of month 3
                    // starts '5-3-'. CONVERT style 103 reads them day first, and both bounds are
                    // inclusive days at midnight.
                    Sorgu = Sorgu + " ( (  (CASE WHEN INVOICEREF>0   THEN   1   else 0 end )=1  and  INVOICEREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE   DATE_>=CONVERT(datetime, '" + TarihAraligiBisA.Date.Day.ToString() + "-" + TarihAraligiBisA.Date.Month.ToString() + "-" + TarihAraligiBisA.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime, '" + TarihAraligiBisB.Date.Day.ToString() + "-" + TarihAraligiBisB.Date.Month.ToString() + "-" + TarihAraligiBisB.Date.Year.ToString() + "',103) ) )  ";
                    Sorgu = Sorgu + "  or ((CASE WHEN INVOICEREF>0  THEN   1   else 0 end )=0  and DATE_>=CONVERT(datetime, '" + TarihAraligiBisA.Date.Day.ToString() + "-" + TarihAraligiBisA.Date.Month.ToString() + "-" + TarihAraligiBisA.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime, '" + TarihAraligiBisB.Date.Day.ToString() + "-" + TarihAraligiBisB.Date.Month.ToString() + "-" + TarihAraligiBisB.Date.Year.ToString() + "',103)  ) )  ";
                }
                else
                {
                    Sorgu = Sorgu + " DATE_>=CONVERT(datetime, '" + TarihAraligiBisA.Date.Day.ToString() + "-" + TarihAraligiBisA.Date.Month.ToString() + "-" + TarihAraligiBisA.Date.Year.ToString() + "',103)  AND DATE_<=CONVERT(datetime, '" + TarihAraligiBisB.Date.Day.ToString() + "-" + TarihAraligiBisB.Date.Month.ToString() + "-" + TarihAraligiBisB.Date.Year.ToString() + "',103)    ";
                }


                // Each optional filter below is appended only when its value is non-empty, so an
                // unset field widens the report rather than emptying it.
                if (FaturaTurleri != "")
                {
                    Sorgu = Sorgu + " AND T1.TRCODE IN(" + FaturaTurleri + ")  ";
                }


                if (CariKoduBisA != "")
                {
                    // Customer range: CLIENTREF must belong to a customer whose CODE lies between
                    // the two bounds, compared as strings. Quotes are doubled so the values stay
                    // inside their literals.
                    Sorgu = Sorgu + " AND CLIENTREF IN(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE CODE BETWEEN '" + CariKoduBisA.Replace("'", "''") + "' AND '" + CariKoduBisB.Replace("'", "''") + "') ";
         
                }

            
               

                // TicariAlisIslemGruplari is already a quoted, comma-joined list, so it goes into
                // IN(...) as is.
                if (TicariAlisIslemGruplari.Trim() != "")
                {
                    Sorgu = Sorgu + " AND CLIENTREF IN(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE  TRADINGGRP IN(" + TicariAlisIslemGruplari + "))  ";
                }

              

                if (MalzemeKoduBisA != "")
                {
                    // The item code range works like the customer range, but on the item CODE.
                    Sorgu = Sorgu + " AND STOCKREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE CODE BETWEEN '" + MalzemeKoduBisA.Replace("'", "''") + "' AND '" + MalzemeKoduBisB.Replace("'", "''") + "')  ";
                }

                // Special code and group filters use LIKE, so a value containing % or _ acts as a
                // pattern; 'AB%' matches every code starting with AB. Without wildcards the filter
                // matches the exact code.
                if (MalzemeOzelKodu != "")
                {
                    Sorgu = Sorgu + "  AND STOCKREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE SPECODE LIKE '" + MalzemeOzelKodu.Replace("'", "''") + "' )  ";
                }

                if (MalzemeOzelKodu2 != "")
                {
                    Sorgu = Sorgu + "  AND STOCKREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE SPECODE2 LIKE '" + MalzemeOzelKodu2.Replace("'", "''") + "' )  ";
                }

                if (MalzemeOzelKodu3 != "")
                {
                    Sorgu = Sorgu + "  AND STOCKREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE SPECODE3 LIKE '" + MalzemeOzelKodu3.Replace("'", "''") + "' )  ";
                }

                if (MalzemeOzelKodu4 != "")
                {
                    Sorgu = Sorgu + "  AND STOCKREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE SPECODE4 LIKE '" + MalzemeOzelKodu4.Replace("'", "''") + "' )  ";
                }
                if (MalzemeOzelKodu5 != "")
                {
                    Sorgu = Sorgu + "  AND STOCKREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE SPECODE5 LIKE '" + MalzemeOzelKodu5.Replace("'", "''") + "' )  ";
                }

                if (MalzemeGrubu != "")
                {
                    Sorgu = Sorgu + "  AND STOCKREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE STGRPCODE LIKE '" + MalzemeGrubu.Replace("'", "''") + "' )  ";
                }

                // The status list holds only the list's own values 0 (in use) and 1 (not in use).
                if (MalzemeDurumu != "")
                {
                    // MalzemeDurumu is spliced without quotes into the IN list on ACTIVE.
                    Sorgu = Sorgu + "  AND STOCKREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE ACTIVE IN (" + MalzemeDurumu + ") )  ";
                }

                if (SatisElemaniA != "")
                {
                    // The salesman range is looked up in the system database and limited to this
                    // firm's salesmen through FIRMNR.
                    Sorgu = Sorgu + " AND SALESMANREF IN(SELECT LOGICALREF FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN  WITH(NOLOCK) WHERE FIRMNR=" + Convert.ToInt16(FormMenu.SirketNo) + " AND CODE BETWEEN '" + SatisElemaniA.Replace("'", "''") + "' AND '" + SatisElemaniB.Replace("'", "''") + "')  ";
                }

                if (AmbarlarFiltreleme != "")
                {
                    // The warehouse filter compares each line's SOURCEINDEX with the parsed
                    // warehouse numbers.
                    Sorgu = Sorgu + " AND SOURCEINDEX IN(" + AmbarlarFiltreleme + ")  ";
                }

                // Excludes lines of invoices whose DEVIR is 3.
                Sorgu = Sorgu + " AND INVOICEREF NOT IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WHERE DEVIR=3 )";
                // Keeps uncancelled lines and drops the listed TRCODE values and LINETYPE 2 lines.
                // That is the same line type the discount subqueries read, so those lines show up
                // only as percents on their neighbours. Rows are sorted by customer code, invoice
                // date, invoice number and item code.
                Sorgu = Sorgu + " AND CANCELLED=0  AND TRCODE NOT IN(1,6,11,12,13,14,25,50,51) AND LINETYPE <>2 ORDER BY (SELECT CODE FROM LG_" + FormMenu.SirketNo + "_CLCARD  WITH(NOLOCK) WHERE LOGICALREF=T1.CLIENTREF ),(SELECT DATE_ FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT FICHENO FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE WITH (NOLOCK) WHERE LOGICALREF=T1.INVOICEREF),(SELECT CODE FROM LG_" + FormMenu.SirketNo + "_ITEMS  WITH(NOLOCK) WHERE LOGICALREF=T1.STOCKREF )";

                // The helper reads the query result into dt. The loop then reads dt columns by the
                // aliases given in the SELECT.
                DataTable dt = new DataTable();
                Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, Sorgu, true);

                // Output table of 59 columns. The loop writes them by position 0 to 58, so the
                // order of these Add calls must match every index used below. Typed columns let
                // the report treat dates and amounts as values rather than text.
                DataTable tablo = new DataTable();
                tablo.Columns.Add("Cari Kodu");
                tablo.Columns.Add("Cari Ünvanı");
                tablo.Columns.Add("Ticari İşlem Grubu");
                tablo.Columns.Add("Satış Temsilcisi");
                tablo.Columns.Add("Belge Türü");
                tablo.Columns.Add("Belge Tarihi", typeof(DateTime));
                tablo.Columns.Add("Belge No");
                tablo.Columns.Add("Malzeme Kodu");
                tablo.Columns.Add("Malzeme Açıklaması");
                tablo.Columns.Add("MiktarAnaBrm", typeof(double));
                tablo.Columns.Add("MiktarBrm2", typeof(double));
                tablo.Columns.Add("Brüt Tutar", typeof(double));
                tablo.Columns.Add("isk1", typeof(double));
                tablo.Columns.Add("isk2", typeof(double));
                tablo.Columns.Add("isk3", typeof(double));
                tablo.Columns.Add("isk4", typeof(double));
                tablo.Columns.Add("İsk Tutar", typeof(double));
                tablo.Columns.Add("Net Tutar", typeof(double));
                tablo.Columns.Add("Kdv Tutar", typeof(double));
                tablo.Columns.Add("Genel Tutar", typeof(double));
                tablo.Columns.Add("Belge Açıklaması");
                tablo.Columns.Add("Malzeme ÖzelKod Açıklaması");
                tablo.Columns.Add("İrsaliye Tarihi", typeof(DateTime));
                tablo.Columns.Add("İrsaliye No");
                tablo.Columns.Add("Ambar");
                tablo.Columns.Add("İrsaliye Açıklaması");
                tablo.Columns.Add("Malzeme Grup Açıklaması");
                tablo.Columns.Add("Brüt Fiyat", typeof(double));
                tablo.Columns.Add("Net Fiyat", typeof(double));
                tablo.Columns.Add("Malzeme ÖzelKod2 Açıklaması");
                tablo.Columns.Add("Malzeme ÖzelKod3 Açıklaması");
                tablo.Columns.Add("Malzeme ÖzelKod4 Açıklaması");
                tablo.Columns.Add("Malzeme ÖzelKod5 Açıklaması");
                tablo.Columns.Add("Net Kg", typeof(double));
                tablo.Columns.Add("Brüt Kg", typeof(double));
                tablo.Columns.Add("MiktarBrm3", typeof(double));
                tablo.Columns.Add("Barkod1");
                tablo.Columns.Add("Barkod2");
                tablo.Columns.Add("İsk1Tutari", typeof(double));
                tablo.Columns.Add("İsk2Tutari", typeof(double));
                tablo.Columns.Add("İsk3Tutari", typeof(double));
                tablo.Columns.Add("İsk4Tutari", typeof(double));
                tablo.Columns.Add("FaturaAltIsk1", typeof(double));
                tablo.Columns.Add("FaturaAltIsk2", typeof(double));
                tablo.Columns.Add("FaturaAltIsk3", typeof(double));
                tablo.Columns.Add("FaturaAltIsk4", typeof(double));
                tablo.Columns.Add("FaturaAltIsk5", typeof(double));
                tablo.Columns.Add("Üretici Kodu");
                tablo.Columns.Add("Dövizli Brüt Fiyat", typeof(double));
                tablo.Columns.Add("Dövizli Net Fiyat", typeof(double));
                tablo.Columns.Add("Döviz Turu");
                tablo.Columns.Add("Dövizli Net Tutar", typeof(double));
                tablo.Columns.Add("Dövizli Genel Tutar", typeof(double));
                tablo.Columns.Add("SiraliIsk1", typeof(double));
                tablo.Columns.Add("SiraliIsk2", typeof(double));
                tablo.Columns.Add("SiraliIsk3", typeof(double));
                tablo.Columns.Add("SiraliIsk4", typeof(double));
                tablo.Columns.Add("SiraliIsk5", typeof(double));
                tablo.Columns.Add("SiraliIsk6", typeof(double));





                // tablo gets exactly one new row per dt row, and both are addressed by the same
                // index i, so row i of tablo mirrors row i of dt.
                for (int i = 0; i < dt.Rows.Count; i++)
                {


                    // Per-row working values. Numbers default to 0, and the CARPANI3 factor to 1,
                    // when a field is NULL or cannot be parsed, because each read sits in its own
                    // empty catch.
                    double MalzemeMiktar = 0;
                    double MalzemeMiktar3 = 0;
                    double MalzemeDormikari = 1;
                    double Malzemekarpani = 1;
                    double FaturaBrut = 0;
                    double UrunIsk1 = 0;
                    double UrunIsk2 = 0;
                    double UrunIsk3 = 0;
                    double UrunIsk4 = 0;
                    double UrunIskoran1 = 0;
                    double UrunIskoran2 = 0;
                    double UrunIskoran3 = 0;
                    double UrunIskoran4 = 0;
                    double UrunIskoranToplam = 0;

                    double UrunNetTutar = 0;
                    double UrunKdvTutar = 0;
                    double UrunGenelTutar = 0;





                    // True when the query flagged the item's special code as belonging to the
                    // inverted unit-set list.
                    bool MiktarBirimiTers = false;

                    try
                    {
                        if (dt.Rows[i]["BIRIMSETITERS"].ToString() == "1")
                        {
                            MiktarBirimiTers = true;
                        }
                    }
                    catch
                    {

                    }

                    tablo.Rows.Add();
                    tablo.Rows[i][0] = dt.Rows[i]["CARIKODU"].ToString();
                    tablo.Rows[i][1] = dt.Rows[i]["CARIISMI"].ToString();
                    tablo.Rows[i][2] = dt.Rows[i]["TICARIISLEMGRUBU"].ToString();
                    tablo.Rows[i][3] = dt.Rows[i]["SATICI"].ToString();
                    tablo.Rows[i][4] = dt.Rows[i]["FATURATURU"].ToString();
                    // Assigned as the raw value, so the DateTime column receives either the date
                    // or DBNull for lines without an invoice.
                    tablo.Rows[i][5] = dt.Rows[i]["FATURATARIHI"];

                    tablo.Rows[i][6] = dt.Rows[i]["FATURANO"].ToString();
                    tablo.Rows[i][7] = dt.Rows[i]["MALZEMEKODU"].ToString();
                    tablo.Rows[i][8] = dt.Rows[i]["MALZEMEACIKLAMASI"].ToString();
                    try
                    { 
                        MalzemeMiktar = Convert.ToDouble(dt.Rows[i]["MIKTARANABRM"].ToString());
                    }
                    catch { }
                    try
                    {
                        MalzemeMiktar3 = Convert.ToDouble(dt.Rows[i]["MIKTAR2"].ToString());
                    }
                    catch { }

                    // Ratio of main-unit quantity to second-unit quantity; for example 10 / 0.833
                    // gives about 12. It is later used as a divisor in the weight calculations.
                    MalzemeDormikari = MalzemeMiktar / MalzemeMiktar3;
                    try
                    {
                        Malzemekarpani = Convert.ToDouble(dt.Rows[i]["CARPANI3"].ToString());
                    }
                    catch { }
                    try
                    {
                        FaturaBrut = Convert.ToDouble(dt.Rows[i]["BRUT"].ToString());
                    }
                    catch { }
                    try
                    {
                        UrunIsk1 = Convert.ToDouble(dt.Rows[i]["ISK1"].ToString());
                    }
                    catch { }
                    try
                    {
                        UrunIsk2 = Convert.ToDouble(dt.Rows[i]["ISK2"].ToString());
                    }
                    catch { }
                    try
                    {
                        UrunIsk3 = Convert.ToDouble(dt.Rows[i]["ISK3"].ToString());
                    }
                    catch { }
                    try
                    {
                        UrunIsk4 = Convert.ToDouble(dt.Rows[i]["ISK4"].ToString());
                    }
                    catch { }


                    // Cascaded line discount amounts: each percent applies to what is left after
                    // the earlier ones. For example, gross 1000 with 10% and 5% gives 100, then 5%
                    // of 900 = 45, leaving 855. Rows with a gross of 0 or below, such as TRCODE 2
                    // or 3 lines, keep all four amounts at 0.
                    if (FaturaBrut > 0)
                    {
                        UrunIskoran1 = FaturaBrut / 100 * UrunIsk1;
                     
                        // Caps each amount at the remaining gross, so a percent above 100 cannot
                        // push the remainder below zero. For example, 150% of 1000 is cut to 1000,
                        // and the later steps are then skipped.
                        if (UrunIskoran1 > FaturaBrut)
                        {
                            UrunIskoran1 = FaturaBrut;
                         
                        }

                        // Each later step runs only while some gross is left after the earlier
                        // discounts.
                        if (FaturaBrut - UrunIskoran1 > 0)
                        {
                            UrunIskoran2 = (FaturaBrut - UrunIskoran1) / 100 * UrunIsk2;
                            if (UrunIskoran2 > FaturaBrut - UrunIskoran1)
                            {
                                UrunIskoran2 = FaturaBrut - UrunIskoran1;
                               
                            }

                        }

                        if (FaturaBrut - UrunIskoran1 - UrunIskoran2 > 0)
                        {
                            UrunIskoran3 = (FaturaBrut - UrunIskoran1 - UrunIskoran2) / 100 * UrunIsk3;
                            if (UrunIskoran3 > FaturaBrut - UrunIskoran1 - UrunIskoran2)
                            {
                                UrunIskoran3 = FaturaBrut - UrunIskoran1 - UrunIskoran2;
                                
                            }
                        }

                        if (FaturaBrut - UrunIskoran1 - UrunIskoran2 - UrunIskoran3 > 0)
                        {
                            UrunIskoran4 = (FaturaBrut - UrunIskoran1 - UrunIskoran2 - UrunIskoran3) / 100 * UrunIsk4;
                            if (UrunIskoran4 > FaturaBrut - UrunIskoran1 - UrunIskoran2 - UrunIskoran3)
                            {
                                UrunIskoran4 = FaturaBrut - UrunIskoran1 - UrunIskoran2 - UrunIskoran3;
                                
                            }
                        }
                    }


                    // The report's total discount, net, VAT and grand total come straight from the
                    // SQL columns, not from the amounts computed above.
                    try
                    {
                        UrunIskoranToplam = Convert.ToDouble(dt.Rows[i]["ISKTUTARI"].ToString());
                    }
                    catch { }
                    try
                    {
                        UrunNetTutar = Convert.ToDouble(dt.Rows[i]["NET"].ToString());
                    }
                    catch { }
                    try
                    {
                        UrunKdvTutar = Convert.ToDouble(dt.Rows[i]["KDV"].ToString());
                    }
                    catch { }
                    try
                    {
                        UrunGenelTutar = Convert.ToDouble(dt.Rows[i]["GENELTOPLAM"].ToString());
                    }
                    catch { }






                    // Columns 9 to 19 take the quantities, the gross amount, the four percents and
                    // the SQL totals, in the order the columns were added.
                    tablo.Rows[i][9] = MalzemeMiktar;
                    tablo.Rows[i][10] = MalzemeMiktar3;
                    tablo.Rows[i][11] = FaturaBrut;
                    tablo.Rows[i][12] = UrunIsk1;
                    tablo.Rows[i][13] = UrunIsk2;
                    tablo.Rows[i][14] = UrunIsk3;
                    tablo.Rows[i][15] = UrunIsk4;
                    tablo.Rows[i][16] = UrunIskoranToplam;
                    tablo.Rows[i][17] = UrunNetTutar;
                    tablo.Rows[i][18] = UrunKdvTutar;
                    tablo.Rows[i][19] = UrunGenelTutar;
                    tablo.Rows[i][20] = dt.Rows[i]["ACIKLAMA"].ToString();
                    tablo.Rows[i][21] = dt.Rows[i]["OZELKOD ACIKLAMA1"].ToString();
                    // Both slip fields share one try, so if column 22 rejects the value it
                    // receives, column 23 is left empty as well.
                    try
                    {
                        tablo.Rows[i][22] = dt.Rows[i]["IRSALIYETARIHI"].ToString();
                        tablo.Rows[i][23] = dt.Rows[i]["IRSALIYENO"].ToString();
                    }
                    catch { }

                    tablo.Rows[i][24] = dt.Rows[i]["AMBAR"].ToString();
                    tablo.Rows[i][25] = dt.Rows[i]["IRSALIYEACIKLAMA"].ToString();
                    tablo.Rows[i][26] = dt.Rows[i]["MALGRUPADI"].ToString();


                    // Unit prices are the gross and net amounts divided by the main-unit quantity;
                    // for example 1000 / 10 = 100 and 855 / 10 = 85.5.
                    try
                    {
                        tablo.Rows[i][27] = FaturaBrut / MalzemeMiktar;
                        tablo.Rows[i][28] = UrunNetTutar / MalzemeMiktar;
                    }
                    catch { }
                    tablo.Rows[i][29] = dt.Rows[i]["OZELKOD ACIKLAMA2"].ToString();
                    tablo.Rows[i][30] = dt.Rows[i]["OZELKOD ACIKLAMA3"].ToString();
                    tablo.Rows[i][31] = dt.Rows[i]["OZELKOD ACIKLAMA4"].ToString();
                    tablo.Rows[i][32] = dt.Rows[i]["OZELKOD ACIKLAMA5"].ToString();


                    string OlcuBirimi1 = "KG";
                    double OlcuNetKg9 = 0;

                    try
                    {
                        OlcuNetKg9 = Convert.ToDouble(dt.Rows[i]["BRM1KGNET"].ToString());
                    }
                    catch { }

                    try
                    {
                        OlcuBirimi1 = dt.Rows[i]["BRM1KGNETBRM"].ToString();
                    }
                    catch
                    {
                    }
                    if (OlcuBirimi1 == "GR")
                    {
                        OlcuNetKg9 = OlcuNetKg9 / 1000;
                    }
                    else if (OlcuBirimi1 == "OZ")
                    {
                        OlcuNetKg9 = OlcuNetKg9 / 35.27;
                    }
                    else if (OlcuBirimi1 == "TON")
                    {
                        OlcuNetKg9 = OlcuNetKg9 * 1000;
                    }
                    else if (OlcuBirimi1 == "LB")
                    {
                        OlcuNetKg9 = OlcuNetKg9 / 2.205;
                    }

                    double OlcuNetKg8 = 0;

                    try
                    {
                        OlcuNetKg8 = Convert.ToDouble(dt.Rows[i]["BRM2KGNET"].ToString());
                    }
                    catch { }

                    try 
                    {
                        OlcuBirimi1 = dt.Rows[i]["BRM2KGNETBRM"].ToString();
                    }
                    catch 
                    {
                    }
                    if (OlcuBirimi1 == "GR")
                    {
                        OlcuNetKg8 = OlcuNetKg8 / 1000;
                    }
                    else if (OlcuBirimi1 == "OZ")
                    {
                        OlcuNetKg8 = OlcuNetKg8 / 35.27;
                    }
                    else if (OlcuBirimi1 == "TON")
                    {
                        OlcuNetKg8 = OlcuNetKg8 * 1000;
                    }
                    else if (OlcuBirimi1 == "LB")
                    {
                        OlcuNetKg8 = OlcuNetKg8 / 2.205;
                    }

                    double OlcuNetKg7 = 0;

                    try
                    {
                        OlcuNetKg7 = Convert.ToDouble(dt.Rows[i]["BRM3KGNET"].ToString());
                    }
                    catch { }
                    try
                    {
                        OlcuBirimi1 = dt.Rows[i]["BRM3KGNETBRM"].ToString();
                    }
                    catch
                    {
                    }
                    if (OlcuBirimi1 == "GR")
                    {
                        OlcuNetKg7 = OlcuNetKg7 / 1000;
                    }
                    else if (OlcuBirimi1 == "OZ")
                    {
                        OlcuNetKg7 = OlcuNetKg7 / 35.27;
                    }
                    else if (OlcuBirimi1 == "TON")
                    {
                        OlcuNetKg7 = OlcuNetKg7 * 1000;
                    }
                    else if (OlcuBirimi1 == "LB")
                    {
                        OlcuNetKg7 = OlcuNetKg7 / 2.205;
                    }



                    // Chooses which unit's weight the line weight is based on, and later checks
                    // override earlier ones. It starts from unit 1 weight × main quantity; unit 2
                    // is divided by the main/second ratio and unit 3 by CARPANI3. Example: unit 1
                    // 0.5 kg, unit 2 6 kg, unit 3 0, quantity 10, ratio 12 gives 5, then 6×10/12 =
                    // 5; the unit 3 check fails, so the result is 5.
                    double BelgeAnabirimNet = 0;

                    BelgeAnabirimNet = OlcuNetKg9 * MalzemeMiktar;
                    if (OlcuNetKg7 > OlcuNetKg9)
                    {
                        BelgeAnabirimNet = OlcuNetKg7 * MalzemeMiktar / Malzemekarpani;
                    }
                    if (OlcuNetKg8 > OlcuNetKg9)
                    {
                        BelgeAnabirimNet = OlcuNetKg8 * MalzemeMiktar / MalzemeDormikari;
                    }
                    // This last comparison lets unit 3 win whenever it is heavier than unit 2,
                    // even after unit 2 replaced it in the check above.
                    if (OlcuNetKg7 > OlcuNetKg8)
                    {
                        BelgeAnabirimNet = OlcuNetKg7 * MalzemeMiktar / Malzemekarpani;
                    }
                    // For inverted unit-set items, the weight is divided once more by the
                    // main/second ratio before it is stored as Net Kg.
                    if (MiktarBirimiTers == true)
                    {
                        tablo.Rows[i][33] = BelgeAnabirimNet / MalzemeDormikari;
                    }
                    else
                    {
                        tablo.Rows[i][33] = BelgeAnabirimNet;
                    }

                    // Gross weights use the same conversion and selection as the net weights, but
                    // read GROSSWEIGHT. Here the unit code variable is reset to KG before each
                    // unit line.
                    string OlcuBirimi8 = "KG";
                    double OlcuBrutKg9 = 0;

                    try
                    {
                        OlcuBrutKg9 = Convert.ToDouble(dt.Rows[i]["BRM1KGBRUT"].ToString());
                    }
                    catch { }
                    try
                    {
                        OlcuBirimi8 = dt.Rows[i]["BRM1KGBRUTBRM"].ToString();
                    }
                    catch
                    {
                    }
                    if (OlcuBirimi8 == "GR")
                    {
                        OlcuBrutKg9 = OlcuBrutKg9 / 1000;
                    }
                    else if (OlcuBirimi8 == "OZ")
                    {
                        OlcuBrutKg9 = OlcuBrutKg9 / 35.27;
                    }
                    else if (OlcuBirimi8 == "TON")
                    {
                        OlcuBrutKg9 = OlcuBrutKg9 * 1000;
                    }
                    else if (OlcuBirimi8 == "LB")
                    {
                        OlcuBrutKg9 = OlcuBrutKg9 / 2.205;
                    }
                    double OlcuBrutKg8 = 0;

                    OlcuBirimi8 = "KG";
                    try
                    {
                        OlcuBrutKg8 = Convert.ToDouble(dt.Rows[i]["BRM2KGBRUT"].ToString());
                    }
                    catch { }


                    try
                    {
                        OlcuBirimi8 = dt.Rows[i]["BRM2KGBRUTBRM"].ToString();
                    }
                    catch
                    {
                    }
                    if (OlcuBirimi8 == "GR")
                    {
                        OlcuBrutKg8 = OlcuBrutKg8 / 1000;
                    }
                    else if (OlcuBirimi8 == "OZ")
                    {
                        OlcuBrutKg8 = OlcuBrutKg8 / 35.27;
                    }
                    else if (OlcuBirimi8 == "TON")
                    {
                        OlcuBrutKg8 = OlcuBrutKg8 * 1000;
                    }
                    else if (OlcuBirimi8 == "LB")
                    {
                        OlcuBrutKg8 = OlcuBrutKg8 / 2.205;
                    }


                    double OlcuBrutKg7 = 0;
                    OlcuBirimi8 = "KG";
                    try
                    {
                        OlcuBrutKg7 = Convert.ToDouble(dt.Rows[i]["BRM3KGBRUT"].ToString());
                    }
                    catch { }

                    try
                    {
                        OlcuBirimi8 = dt.Rows[i]["BRM3KGBRUTBRM"].ToString();
                    }
                    catch
                    {
                    }
                    if (OlcuBirimi8 == "GR")
                    {
                        OlcuBrutKg7 = OlcuBrutKg7 / 1000;
                    }
                    else if (OlcuBirimi8 == "OZ")
                    {
                        OlcuBrutKg7 = OlcuBrutKg7 / 35.27;
                    }
                    else if (OlcuBirimi8 == "TON")
                    {
                        OlcuBrutKg7 = OlcuBrutKg7 * 1000;
                    }
                    else if (OlcuBirimi8 == "LB")
                    {
                        OlcuBrutKg7 = OlcuBrutKg7 / 2.205;
                    }






                    // Same selection order as for net weight: unit 1 first, then unit 3, unit 2
                    // and finally unit 3 again when it is heavier than unit 2.
                    double BelgeAnabirimBrut = 0;

                    BelgeAnabirimBrut = OlcuBrutKg9 * MalzemeMiktar;
                    if (OlcuBrutKg7 > OlcuBrutKg9)
                    {
                        BelgeAnabirimBrut = OlcuBrutKg7 * MalzemeMiktar / Malzemekarpani;
                    }
                    if (OlcuBrutKg8 > OlcuBrutKg9)
                    {
                        BelgeAnabirimBrut = OlcuBrutKg8 * MalzemeMiktar / MalzemeDormikari;
                    }
                    if (OlcuBrutKg7 > OlcuBrutKg8)
                    {
                        BelgeAnabirimBrut = OlcuBrutKg7 * MalzemeMiktar / Malzemekarpani;
                    }



                    // Inverted unit-set items again divide by the main/second ratio before the
                    // value is stored as Brüt Kg.
                    if (MiktarBirimiTers == true)
                    {
                        tablo.Rows[i][34] = BelgeAnabirimBrut / MalzemeDormikari;
                    }
                    else
                    {
                        tablo.Rows[i][34] = BelgeAnabirimBrut;
                    }


                    // Third-unit quantity: CARPANI3 multiplies for inverted unit-set items and
                    // divides otherwise. For example, a regular item with quantity 10 and CARPANI3
                    // 0.5 gives 10 / 0.5 = 20.
                    if (MiktarBirimiTers == true)
                    {
                        tablo.Rows[i][35] =   MalzemeMiktar * Malzemekarpani; 
                    }
                    else
                    {
                        tablo.Rows[i][35] =  MalzemeMiktar / Malzemekarpani;
                    }
                  
                    // Barcodes are written as text, and each read is wrapped on its own so one
                    // failure does not skip the other.
                    try
                    {
                        tablo.Rows[i][36] = dt.Rows[i]["BARKOD1"].ToString();
                    }
                    catch { }
                    try
                    {
                        tablo.Rows[i][37] = dt.Rows[i]["BARKOD2"].ToString();
                    }
                    catch { }


                 


                    // Columns 38 to 41 hold the cascaded discount amounts computed above, not the
                    // SQL percents.
                    tablo.Rows[i][38] = UrunIskoran1;
                    tablo.Rows[i][39] = UrunIskoran2;
                    tablo.Rows[i][40] = UrunIskoran3;
                    tablo.Rows[i][41] = UrunIskoran4;




                    // Invoice-level percents come from GENELISK1 to 5. An invoice without such a
                    // line yields NULL, which becomes 0 here.
                    double GenelUrunIskonto1 = 0;
                    try
                    {
                        GenelUrunIskonto1 = Convert.ToDouble(dt.Rows[i]["GENELISK1"].ToString());
                    }
                    catch { }
                    tablo.Rows[i][42] = GenelUrunIskonto1;

                    double GenelUrunIskonto2 = 0;
                    try
                    {
                        GenelUrunIskonto2 = Convert.ToDouble(dt.Rows[i]["GENELISK2"].ToString());
                    }
                    catch { }
                    tablo.Rows[i][43] = GenelUrunIskonto2;

                    double GenelUrunIskonto3 = 0;
                    try
                    {
                        GenelUrunIskonto3 = Convert.ToDouble(dt.Rows[i]["GENELISK3"].ToString());
                    }
                    catch { }
                    tablo.Rows[i][44] = GenelUrunIskonto3;

                    double GenelUrunIskonto4 = 0;
                    try
                    {
                        GenelUrunIskonto4 = Convert.ToDouble(dt.Rows[i]["GENELISK4"].ToString());
                    }
                    catch { }
                    tablo.Rows[i][45] = GenelUrunIskonto4;

                    double GenelUrunIskonto5 = 0;
                    try
                    {
                        GenelUrunIskonto5 = Convert.ToDouble(dt.Rows[i]["GENELISK5"].ToString());
                    }
                    catch { }
                    tablo.Rows[i][46] = GenelUrunIskonto5;

                    tablo.Rows[i][47] = dt.Rows[i]["URETICIKODU"].ToString();



                    // The exchange rate defaults to 1 when TRRATE cannot be read, and it is forced
                    // to 1 for TL lines so local-currency amounts are not divided by a stored
                    // rate.
                    double DovizliKur = 1;
                    try
                    {
                        DovizliKur = Convert.ToDouble(dt.Rows[i]["KUR"].ToString());
                    }
                    catch { DovizliKur = 1; }



                    string Dovizci = dt.Rows[i]["DOVIZTURU"].ToString();
                    if (Dovizci == "TL")
                    {
                        DovizliKur = 1;
                    }
                    // Currency prices and amounts divide by the rate. For example, gross 1000,
                    // quantity 10 and rate 25 give a price of 1000/10/25 = 4 and an amount of
                    // 1000/25 = 40.
                    tablo.Rows[i][48] = FaturaBrut / MalzemeMiktar / DovizliKur;
                    tablo.Rows[i][49] = UrunNetTutar / MalzemeMiktar / DovizliKur;

                    tablo.Rows[i][50] = Dovizci;
                    tablo.Rows[i][51] = FaturaBrut / DovizliKur;
                    tablo.Rows[i][52] = UrunNetTutar / DovizliKur;

                   


                    // Row discount percents 1 to 6 come from the SIRALIISK columns and are 0 when
                    // the line has none.
                    double SiraliIsk1 = 0;
                    double SiraliIsk2 = 0;
                    double SiraliIsk3 = 0;
                    double SiraliIsk4 = 0;
                    double SiraliIsk5 = 0;
                    double SiraliIsk6 = 0;
                    try
                    {
                        SiraliIsk1 = Convert.ToDouble(dt.Rows[i]["SIRALIISK1"].ToString());
                    }
                    catch { }
                    tablo.Rows[i][53] = SiraliIsk1;

                    try
                    {
                        SiraliIsk2 = Convert.ToDouble(dt.Rows[i]["SIRALIISK2"].ToString());
                    }
                    catch { }
                    tablo.Rows[i][54] = SiraliIsk2;
                    try
                    {
                        SiraliIsk3 = Convert.ToDouble(dt.Rows[i]["SIRALIISK3"].ToString());
                    }
                    catch { }
                    tablo.Rows[i][55] = SiraliIsk3;
                    try
                    {
                        SiraliIsk4 = Convert.ToDouble(dt.Rows[i]["SIRALIISK4"].ToString());
                    }
                    catch { }
                    tablo.Rows[i][56] = SiraliIsk4;
                    try
                    {
                        SiraliIsk5 = Convert.ToDouble(dt.Rows[i]["SIRALIISK5"].ToString());
                    }
                    catch { }
                    tablo.Rows[i][57] = SiraliIsk5;
                    try
                    {
                        SiraliIsk6 = Convert.ToDouble(dt.Rows[i]["SIRALIISK6"].ToString());
                    }
                    catch { }
                    tablo.Rows[i][58] = SiraliIsk6;
                }




                // Hands the finished table and this form's GelenRaporTuru to the report window. It
                // shows the window as an MDI child of whichever form is active at that moment.
                Raporlama_Sistemi.FormRaporlamaRaporGoster FR = new Raporlama_Sistemi.FormRaporlamaRaporGoster();
                FR.gelentablo = tablo;
                FR.GelenRaporturu = GelenRaporTuru;
                FR.MdiParent = System.Windows.Forms.Form.ActiveForm;
                FR.Show();



            }
            catch (Exception ass)
            {
                // Errors from the query or the row loop land here. The message includes the full
                // exception text and the SQL built so far.
                FormMesaj.ShowBox("Hata : " + ass.ToString() + " Sorgu :" + Sorgu, "Hata Oluştu!", 999, FormMesaj.MesajTuru.Hata);
            }

        }
    }
}

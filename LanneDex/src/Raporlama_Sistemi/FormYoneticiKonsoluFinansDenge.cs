using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Kutuphanem;
using SellaRix;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormYoneticiKonsoluFinansDenge : Form
    {
        /// <summary>
        /// Returns an open-receivable total for cards whose code lies in the range in
        /// textEditBorcKodbas..textEditBorcKodbit. It adds three partial sums, each from a
        /// different group of MODULENR values, over PAYTRANS rows dated within the range.
        /// </summary>
        private double AcikHesapAlacaklarimiz(DateTime baslangic, DateTime bitis)
        {
            // Builds day-month-year text with no zero padding, such as day 5, month 3 giving
            // "5-3-" and then the year. SQL Server style 103 reads day first, so this order must
            // match the CONVERT calls below.
            string baslKunValue = baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString();
            string bitisKunValue = bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString();
            double firstValue;
            double secondValue;
            double thirdValue;
            string komSrg1 = "";
            string komSrg2 = "";
            string komSrg3 = "";
            // The factor -(2*SIGN-1) is +1 for SIGN 0 and -1 for SIGN 1. For example, TOTAL 100
            // and PAID 30 add +70 on a SIGN 0 row and -70 on a SIGN 1 row.
            komSrg1 = "select SUM(-(2*PTRNS.SIGN-1)*(PTRNS.TOTAL - PTRNS.PAID)) ";
            komSrg1 += "FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CLFLINE CTRNS WITH(NOLOCK) , LG_" + FormMenu.SirketNo + "_CLCARD CLNTC WITH(NOLOCK) ,";
            komSrg1 += "LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PTRNS WITH(NOLOCK) ";
            // Doubling each single quote keeps typed text inside the SQL literal, so AB'C becomes
            // 'AB''C'. The bounds are compared as text, so with bounds '1' and '2' the code '10'
            // is included.
            komSrg1 += "WHERE ((CLNTC.CODE >= '" + textEditBorcKodbas.Text.Replace("'", "''") + "' AND CLNTC.CODE <= '" + textEditBorcKodbit.Text.Replace("'", "''") + "')) AND ";
            // This first part links PAYTRANS through the line's own LOGICALREF. The other two
            // parts link through CTRNS.SOURCEFREF instead.
            komSrg1 += "(CTRNS.CLIENTREF = CLNTC.LOGICALREF) AND (CTRNS.LOGICALREF = PTRNS.FICHEREF) AND";
            komSrg1 += "(PTRNS.CARDREF = CTRNS.CLIENTREF) AND (PTRNS.MODULENR = CTRNS.MODULENR) AND";
            // Both date bounds are inclusive. Because the strings carry no time part, they convert
            // to midnight, so a DATE_ later on the end day is outside the range.
            komSrg1 += "(CTRNS.MODULENR IN (5,61)) AND (((PTRNS.DATE_ >= CONVERT(dateTime, '" + baslKunValue + "', 103)) AND ";
            komSrg1 += "(PTRNS.DATE_ <= CONVERT(dateTime, '" + bitisKunValue + "', 103)))) AND (PTRNS.CANCELLED = 0) AND ";
            // Only rows with an unpaid remainder (TOTAL > PAID) are summed. They must also be
            // uncancelled, not paid in cash and have TRCURR 0, and any line whose TRCODE is 12, 35
            // or 40 is left out.
            komSrg1 += "(PTRNS.PAIDINCASH = 0) AND (PTRNS.TRCURR = 0) AND (PTRNS.TOTAL > PTRNS.PAID) AND (NOT (CTRNS.TRCODE IN (12,35,40)))";
            // The second part adds INVOICE to the join. It keeps MODULENR 4 lines whose invoice
            // has CANCELLED 0 and FROMKASA 0.
            komSrg2 = "SELECT SUM(-(2*PTRNS.SIGN-1)*(PTRNS.TOTAL - PTRNS.PAID)) FROM ";
            komSrg2 += "LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CLFLINE CTRNS WITH(NOLOCK) , LG_" + FormMenu.SirketNo + "_CLCARD CLNTC WITH(NOLOCK) ,";
            komSrg2 += "LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PTRNS WITH(NOLOCK) , LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE INVFC WITH(NOLOCK) WHERE ";
            komSrg2 += "((CLNTC.CODE >= '" + textEditBorcKodbas.Text.Replace("'", "''") + "' AND CLNTC.CODE <= '" + textEditBorcKodbit.Text.Replace("'", "''") + "'))  ";
            komSrg2 += "AND (CTRNS.CLIENTREF = CLNTC.LOGICALREF) AND (CTRNS.SOURCEFREF = PTRNS.FICHEREF) AND (PTRNS.CARDREF = CTRNS.CLIENTREF) ";
            komSrg2 += "AND (PTRNS.MODULENR = CTRNS.MODULENR) AND (CTRNS.SOURCEFREF = INVFC.LOGICALREF) AND (INVFC.CANCELLED = 0) AND ";
            komSrg2 += "(INVFC.FROMKASA = 0) AND (CTRNS.MODULENR = 4) AND (((PTRNS.DATE_ >= CONVERT(dateTime, '" + baslKunValue + "', 103)) ";
            komSrg2 += "AND (PTRNS.DATE_ <= CONVERT(dateTime, '" + bitisKunValue + "', 103)))) AND (PTRNS.CANCELLED = 0) ";
            komSrg2 += "AND (PTRNS.PAIDINCASH = 0) AND (PTRNS.TRCURR = 0) AND (PTRNS.TOTAL > PTRNS.PAID) AND (NOT (CTRNS.TRCODE IN (12,35,40)))";
            // The third part covers MODULENR 3, 6, 7 and 10 with the same SOURCEFREF link and the
            // same filters as the first part.
            komSrg3 = "SELECT SUM(-(2*PTRNS.SIGN-1)*(PTRNS.TOTAL - PTRNS.PAID))";
            komSrg3 += "FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CLFLINE CTRNS WITH(NOLOCK) , LG_" + FormMenu.SirketNo + "_CLCARD CLNTC WITH(NOLOCK) , LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PTRNS WITH(NOLOCK) ";
            komSrg3 += "WHERE ((CLNTC.CODE >= '" + textEditBorcKodbas.Text.Replace("'", "''") + "' AND CLNTC.CODE <= '" + textEditBorcKodbit.Text.Replace("'", "''") + "')) AND  ";
            komSrg3 += " (CTRNS.CLIENTREF = CLNTC.LOGICALREF) AND ";
            komSrg3 += "(CTRNS.SOURCEFREF = PTRNS.FICHEREF) AND (PTRNS.CARDREF = CTRNS.CLIENTREF) AND (PTRNS.MODULENR = CTRNS.MODULENR) AND ";
            komSrg3 += "(CTRNS.MODULENR IN (3,6,7,10)) AND (((PTRNS.DATE_ >= CONVERT(dateTime, '" + baslKunValue + "', 103)) ";
            komSrg3 += "AND (PTRNS.DATE_ <= CONVERT(dateTime, '" + bitisKunValue + "', 103)))) AND (PTRNS.CANCELLED = 0) AND (PTRNS.PAIDINCASH = 0) AND";
            komSrg3 += "(PTRNS.TRCURR = 0) AND (PTRNS.TOTAL > PTRNS.PAID) AND (NOT (CTRNS.TRCODE IN (12,35,40)))";
            // Each part has its own try. A failing query or conversion zeroes only that part, and
            // the other parts still count.
            try
            {
                firstValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg1, false));
            }
            catch
            {
                firstValue = 0;
            }
            try
            {
                secondValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg2, false));
            }
            catch
            {
                secondValue = 0;
            }
            try
            {
                thirdValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg3, false));
            }
            catch
            {
                thirdValue = 0;
            }
            // The three parts are added without a floor, so a negative total is returned as it is.
            return firstValue + secondValue + thirdValue;
        }

        /// <summary>
        /// Returns the unpaid remainder (TOTAL-PAID) of SIGN 0 PAYTRANS rows for the cards in the
        /// textEditBorcKodbas..textEditBorcKodbit range, within the date range. It returns 0 if the
        /// query or conversion throws.
        /// </summary>
        private double AcikHesapAlacaklarimizBorcTakipten(DateTime baslangic, DateTime bitis)
        {
            string baslKunValue = baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString();
            string bitisKunValue = bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString();
            double returnedValue;
            // Unlike the three-part method, this query has no sign factor and no cancel, cash,
            // currency or TRCODE filter. It also uses no join to the line table, so its total can
            // differ from AcikHesapAlacaklarimiz for the same range.
            string komSrg = " select SUM(TOTAL-PAID)";
            komSrg += " from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS WHERE  SIGN=0 AND ";
            // BETWEEN includes both ends, like the >= and <= pair in the other queries. If the
            // start code sorts after the end code, no card matches.
            komSrg += " CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE  CODE BETWEEN  '" + textEditBorcKodbas.Text.Replace("'", "''") + "'  AND '" + textEditBorcKodbit.Text.Replace("'", "''") + "' ) ";
            komSrg += " AND  DATE_ >= CONVERT(dateTime, '" + baslKunValue + "', 103)  ";
            komSrg += " AND  DATE_ <= CONVERT(dateTime, '" + bitisKunValue + "', 103)  ";
            try
            {
                returnedValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg, false));
            }
            catch
            {
                returnedValue = 0;
            }
            return returnedValue;
        }

        /// <summary>
        /// Mirrors AcikHesapAlacaklarimiz with the sign factor flipped and the code range taken
        /// from textEditAlacakKodbas..textEditAlacakKodbit. The same three MODULENR groups, joins
        /// and filters apply.
        /// </summary>
        private double AcikHesapBorclarimiz(DateTime baslangic, DateTime bitis)
        {
            string baslKunValue = baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString();
            string bitisKunValue = bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString();
            double firstValue;
            double secondValue;
            double thirdValue;
            string komSrg1 = "";
            string komSrg2 = "";
            string komSrg3 = "";
            // Here (2*SIGN-1) is +1 for SIGN 1 and -1 for SIGN 0. TOTAL 100 with PAID 30 adds +70
            // on a SIGN 1 row.
            komSrg1 = "select SUM((2*PTRNS.SIGN-1)*(PTRNS.TOTAL - PTRNS.PAID)) ";
            komSrg1 += "FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CLFLINE CTRNS WITH(NOLOCK) , LG_" + FormMenu.SirketNo + "_CLCARD CLNTC WITH(NOLOCK) ,";
            komSrg1 += "LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PTRNS WITH(NOLOCK) ";
            // The range comes from the Alacak boxes, not the Borc boxes used by the receivable
            // queries.
            komSrg1 += "WHERE ((CLNTC.CODE >= '" + textEditAlacakKodbas.Text.Replace("'", "''") + "' AND CLNTC.CODE <= '" + textEditAlacakKodbit.Text.Replace("'", "''") + "'))  ";
            komSrg1 += "AND (CTRNS.CLIENTREF = CLNTC.LOGICALREF) AND (CTRNS.LOGICALREF = PTRNS.FICHEREF) AND";
            komSrg1 += "(PTRNS.CARDREF = CTRNS.CLIENTREF) AND (PTRNS.MODULENR = CTRNS.MODULENR) AND";
            komSrg1 += "(CTRNS.MODULENR IN (5,61)) AND (((PTRNS.DATE_ >= CONVERT(dateTime, '" + baslKunValue + "', 103)) AND ";
            komSrg1 += "(PTRNS.DATE_ <= CONVERT(dateTime, '" + bitisKunValue + "', 103)))) AND (PTRNS.CANCELLED = 0) AND ";
            komSrg1 += "(PTRNS.PAIDINCASH = 0) AND (PTRNS.TRCURR = 0) AND (PTRNS.TOTAL > PTRNS.PAID) AND (NOT (CTRNS.TRCODE IN (12,35,40)))";
            komSrg2 = "SELECT SUM((2*PTRNS.SIGN-1)*(PTRNS.TOTAL - PTRNS.PAID)) FROM ";
            komSrg2 += "LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CLFLINE CTRNS WITH(NOLOCK) , LG_" + FormMenu.SirketNo + "_CLCARD CLNTC WITH(NOLOCK) ,";
            komSrg2 += "LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PTRNS WITH(NOLOCK) , LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE INVFC WITH(NOLOCK) WHERE ";
            komSrg2 += "((CLNTC.CODE >= '" + textEditAlacakKodbas.Text.Replace("'", "''") + "' AND CLNTC.CODE <= '" + textEditAlacakKodbit.Text.Replace("'", "''") + "'))  ";
            komSrg2 += "AND (CTRNS.CLIENTREF = CLNTC.LOGICALREF) AND (CTRNS.SOURCEFREF = PTRNS.FICHEREF) AND (PTRNS.CARDREF = CTRNS.CLIENTREF) ";
            komSrg2 += "AND (PTRNS.MODULENR = CTRNS.MODULENR) AND (CTRNS.SOURCEFREF = INVFC.LOGICALREF) AND (INVFC.CANCELLED = 0) AND ";
            komSrg2 += "(INVFC.FROMKASA = 0) AND (CTRNS.MODULENR = 4) AND (((PTRNS.DATE_ >= CONVERT(dateTime, '" + baslKunValue + "', 103)) ";
            komSrg2 += "AND (PTRNS.DATE_ <= CONVERT(dateTime, '" + bitisKunValue + "', 103)))) AND (PTRNS.CANCELLED = 0) ";
            komSrg2 += "AND (PTRNS.PAIDINCASH = 0) AND (PTRNS.TRCURR = 0) AND (PTRNS.TOTAL > PTRNS.PAID) AND (NOT (CTRNS.TRCODE IN (12,35,40)))";
            komSrg3 = "SELECT SUM((2*PTRNS.SIGN-1)*(PTRNS.TOTAL - PTRNS.PAID))";
            komSrg3 += "FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CLFLINE CTRNS WITH(NOLOCK) , LG_" + FormMenu.SirketNo + "_CLCARD CLNTC WITH(NOLOCK) , LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PTRNS WITH(NOLOCK) ";
            komSrg3 += "WHERE ((CLNTC.CODE >= '" + textEditAlacakKodbas.Text.Replace("'", "''") + "' AND CLNTC.CODE <= '" + textEditAlacakKodbit.Text.Replace("'", "''") + "'))   ";
            komSrg3 += " AND (CTRNS.CLIENTREF = CLNTC.LOGICALREF) ";
            komSrg3 += "AND (CTRNS.SOURCEFREF = PTRNS.FICHEREF) AND (PTRNS.CARDREF = CTRNS.CLIENTREF) AND (PTRNS.MODULENR = CTRNS.MODULENR) AND ";
            komSrg3 += "(CTRNS.MODULENR IN (3,6,7,10)) AND (((PTRNS.DATE_ >= CONVERT(dateTime, '" + baslKunValue + "', 103)) ";
            komSrg3 += "AND (PTRNS.DATE_ <= CONVERT(dateTime, '" + bitisKunValue + "', 103)))) AND (PTRNS.CANCELLED = 0) AND (PTRNS.PAIDINCASH = 0) AND";
            komSrg3 += "(PTRNS.TRCURR = 0) AND (PTRNS.TOTAL > PTRNS.PAID) AND (NOT (CTRNS.TRCODE IN (12,35,40))) ";
            try
            {
                firstValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg1, false));
            }
            catch
            {
                firstValue = 0;
            }
            try
            {
                secondValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg2, false));
            }
            catch
            {
                secondValue = 0;
            }
            try
            {
                thirdValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg3, false));
            }
            catch
            {
                thirdValue = 0;
            }
            // Only a positive total is returned, and zero or a negative total becomes 0. For
            // example, parts of 40, -90 and 0 sum to -50, so this returns 0.
            if (firstValue + secondValue + thirdValue > 0)
            {
                return firstValue + secondValue + thirdValue;
            }
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// Returns the unpaid remainder of PAYTRANS rows for the Alacak code range, within the date
        /// range, with no sign factor. It returns 0 on any exception.
        /// </summary>
        private double AcikHesapBorclarimizBorcTakipten(DateTime baslangic, DateTime bitis)
        {
            string baslKunValue = baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString();
            string bitisKunValue = bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString();
            double returnedValue;
            string komSrg = " select SUM(TOTAL-PAID)";
            // Only SIGN 1 rows are counted here. The card code range is read from the same two
            // boxes as the payables queries.
            komSrg += " from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS WHERE  SIGN=1 AND ";
            komSrg += " CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE  CODE BETWEEN  '" + textEditAlacakKodbas.Text.Replace("'", "''") + "'  AND '" + textEditAlacakKodbit.Text.Replace("'", "''") + "' ) ";
            komSrg += " AND  DATE_ >= CONVERT(dateTime, '" + baslKunValue + "', 103)  ";
            komSrg += " AND  DATE_ <= CONVERT(dateTime, '" + bitisKunValue + "', 103)  ";
            try
            {
                returnedValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg, false));
            }
            catch
            {
                returnedValue = 0;
            }
            return returnedValue;
        }

        /// <summary>
        /// Returns a bank balance for accounts with CARDTYPE 1. It computes the first sum minus the
        /// second and third sums, and every query skips cancelled lines. None of the three queries
        /// filters on a date, so the result does not depend on baslangic or bitis.
        /// </summary>
        private double BankaHesapTL(DateTime baslangic, DateTime bitis)
        {
            string baslKunValue = baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString();
            string bitisKunValue = bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString();
            double firstValue;
            double secondValue;
            double thirdValue;
            // The factor (1-SIGN) counts only SIGN 0 rows, taking their full AMOUNT, for TRANSTYPE
            // 1 or 9.
            string komSrg1 = "SELECT SUM((1-BTRNS.SIGN)*BTRNS.AMOUNT)FROM  LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_BNFLINE BTRNS WITH(NOLOCK) , ";
            komSrg1 += "LG_" + FormMenu.SirketNo + "_BANKACC BNACC WITH(NOLOCK) WHERE   ";
            komSrg1 += " (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ";
            komSrg1 += "((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) AND (BNACC.CARDTYPE = 1) AND (BTRNS.CANCELLED = 0)";
            // The factor SIGN*AMOUNT counts only SIGN 1 rows, here for TRANSTYPE 4 or 12.
            string komSrg2 = "SELECT SUM(BTRNS.SIGN*BTRNS.AMOUNT) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + FormMenu.SirketNo + "_BANKACC BNACC WITH(NOLOCK) ";
            komSrg2 += "WHERE    ";
            komSrg2 += " (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 4) OR (BTRNS.TRANSTYPE = 12)) AND";
            komSrg2 += "(BNACC.CARDTYPE = 1) AND (BTRNS.CANCELLED = 0)";
            // Counts SIGN 1 rows for the same TRANSTYPE 1 or 9 used by the first query.
            string komSrg3 = "SELECT SUM(BTRNS.SIGN*BTRNS.AMOUNT) FROM ";
            komSrg3 += "LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_BNFLINE BTRNS WITH(NOLOCK) , LG_" + FormMenu.SirketNo + "_BANKACC BNACC WITH(NOLOCK) WHERE ";
            komSrg3 += " (BTRNS.BNACCREF = BNACC.LOGICALREF) AND ((BTRNS.TRANSTYPE = 1) OR (BTRNS.TRANSTYPE = 9)) AND";
            komSrg3 += "(BNACC.CARDTYPE = 1) AND (BTRNS.CANCELLED = 0)";
            try
            {
                firstValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg1, false));
            }
            catch
            {
                firstValue = 0;
            }
            try
            {
                secondValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg2, false));
            }
            catch
            {
                secondValue = 0;
            }
            try
            {
                thirdValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg3, false));
            }
            catch
            {
                thirdValue = 0;
            }
            // For example, a first sum of 1000 and sums of 200 and 300 give 1000 - 500 = 500. A
            // failed part counts as 0.
            return firstValue - (secondValue + thirdValue);
        }

        /// <summary>
        /// Sums CSCARD AMOUNT for rows with DOC 2, CURRSTAT 4 or 5, and a DUEDATE within the
        /// inclusive date range. It returns 0 on any exception.
        /// </summary>
        private double BankaSenetTL(DateTime baslangic, DateTime bitis)
        {
            string baslKunValue = baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString();
            string bitisKunValue = bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString();
            double returnedValue;
            string komSrg = "SELECT SUM(CHQPN.AMOUNT) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSCARD CHQPN WITH(NOLOCK) WHERE ";
            komSrg += "((CHQPN.DUEDATE >= CONVERT(dateTime, '" + baslKunValue + "', 103)) AND ";
            komSrg += "(CHQPN.DUEDATE <= CONVERT(dateTime, '" + bitisKunValue + "', 103))) AND (CHQPN.DOC = 2) AND (CHQPN.CURRSTAT IN (4, 5))";
            try
            {
                returnedValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg, false));
            }
            catch
            {
                returnedValue = 0;
            }
            return returnedValue;
        }

        /// <summary>
        /// Same query as BankaSenetTL but with DOC 1. Both keep CURRSTAT 4 or 5 and filter by
        /// DUEDATE.
        /// </summary>
        private double BankaCekTL(DateTime baslangic, DateTime bitis)
        {
            string baslKunValue = baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString();
            string bitisKunValue = bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString();
            double returnedValue;
            string komSrg = "SELECT SUM(CHQPN.AMOUNT) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSCARD CHQPN WITH(NOLOCK) WHERE ";
            komSrg += "((CHQPN.DUEDATE >= CONVERT(dateTime, '" + baslKunValue + "', 103)) AND ";
            komSrg += "(CHQPN.DUEDATE <= CONVERT(dateTime, '" + bitisKunValue + "', 103))) AND (CHQPN.DOC = 1) AND (CHQPN.CURRSTAT IN (4, 5))";
            try
            {
                returnedValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg, false));
            }
            catch
            {
                returnedValue = 0;
            }
            return returnedValue;
        }

        /// <summary>
        /// Sums CSCARD AMOUNT for DOC 1 with CURRSTAT 1 only, by DUEDATE within the range.
        /// </summary>
        private double ElimizdekiCekTL(DateTime baslangic, DateTime bitis)
        {
            string baslKunValue = baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString();
            string bitisKunValue = bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString();
            double returnedValue;
            string komSrg = "SELECT SUM(CHQPN.AMOUNT) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSCARD CHQPN WITH(NOLOCK)  WHERE  ";
            komSrg += "((CHQPN.DUEDATE >= CONVERT(dateTime, '" + baslKunValue + "', 103)) AND ";
            komSrg += "(CHQPN.DUEDATE <= CONVERT(dateTime, '" + bitisKunValue + "', 103))) AND (CHQPN.DOC = 1) AND (CHQPN.CURRSTAT IN (1))";
            try
            {
                returnedValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg, false));
            }
            catch
            {
                returnedValue = 0;
            }
            return returnedValue;
        }

        /// <summary>
        /// Sums CSCARD AMOUNT for DOC 2 with CURRSTAT 1 or 7, by DUEDATE within the range.
        /// </summary>
        private double ElimizdekiSenetTL(DateTime baslangic, DateTime bitis)
        {
            string baslKunValue = baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString();
            string bitisKunValue = bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString();
            double returnedValue;
            string komSrg = "SELECT SUM(CHQPN.AMOUNT) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSCARD CHQPN WITH(NOLOCK)  WHERE  ";
            komSrg += "((CHQPN.DUEDATE >= CONVERT(dateTime, '" + baslKunValue + "', 103)) AND ";
            komSrg += "(CHQPN.DUEDATE <= CONVERT(dateTime, '" + bitisKunValue + "', 103))) AND (CHQPN.DOC = 2) AND (CHQPN.CURRSTAT IN (1,7))";
            try
            {
                returnedValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg, false));
            }
            catch
            {
                returnedValue = 0;
            }
            return returnedValue;
        }

        /// <summary>
        /// Sums CSCARD AMOUNT for DOC 3 with CURRSTAT 9, by DUEDATE within the range.
        /// </summary>
        private double OdenecekCekTL(DateTime baslangic, DateTime bitis)
        {
            string baslKunValue = baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString();
            string bitisKunValue = bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString();
            double returnedValue;
            string komSrg = "SELECT SUM(CHQPN.AMOUNT) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSCARD CHQPN WITH(NOLOCK)  WHERE  ";
            komSrg += "((CHQPN.DUEDATE >= CONVERT(dateTime, '" + baslKunValue + "', 103)) AND ";
            komSrg += "(CHQPN.DUEDATE <= CONVERT(dateTime, '" + bitisKunValue + "', 103))) AND (CHQPN.DOC = 3) AND (CHQPN.CURRSTAT IN (9))";
            try
            {
                returnedValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg, false));
            }
            catch
            {
                returnedValue = 0;
            }
            return returnedValue;
        }

        /// <summary>
        /// Sums CSCARD AMOUNT for DOC 4 with CURRSTAT 10, by DUEDATE within the range.
        /// </summary>
        private double OdenecekSenetlerTL(DateTime baslangic, DateTime bitis)
        {
            string baslKunValue = baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString();
            string bitisKunValue = bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString();
            double returnedValue;
            string komSrg = "SELECT SUM(CHQPN.AMOUNT) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSCARD CHQPN WITH(NOLOCK)  WHERE  ";
            komSrg += "((CHQPN.DUEDATE >= CONVERT(dateTime, '" + baslKunValue + "', 103)) AND ";
            komSrg += "(CHQPN.DUEDATE <= CONVERT(dateTime, '" + bitisKunValue + "', 103))) AND (CHQPN.DOC = 4) AND (CHQPN.CURRSTAT IN (10))";
            try
            {
                returnedValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg, false));
            }
            catch
            {
                returnedValue = 0;
            }
            return returnedValue;
        }

        /// <summary>
        /// Returns the first sum minus the second, both limited to bank accounts with CARDTYPE 5
        /// and dated within the range. The first sums PAYTRANS TOTAL and the second sums BNFLINE
        /// TRNET.
        /// </summary>
        private double VisaTL(DateTime baslangic, DateTime bitis)
        {
            string baslKunValue = baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString();
            string bitisKunValue = bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString();
            double firstValue;
            double secondValue;
            string komSrg1 = "SELECT SUM(CASE WHEN (PTRNS.SIGN=1) THEN PTRNS.TOTAL ELSE 0 END)  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PTRNS WITH(NOLOCK)  ";
            // Although the join is LEFT OUTER, the WHERE test BNACC.CARDTYPE = 5 is never true for
            // a NULL, so payment rows with no matching bank account drop out.
            komSrg1 += "LEFT OUTER JOIN LG_" + FormMenu.SirketNo + "_BANKACC BNACC WITH(NOLOCK) ON (BNACC.LOGICALREF = PTRNS.BANKACCREF) ";
            komSrg1 += "LEFT OUTER JOIN LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CLFLINE CTRNS WITH(NOLOCK) ON (CTRNS.LOGICALREF = PTRNS.FICHEREF)";
            komSrg1 += "WHERE ((PTRNS.DATE_ >= CONVERT(dateTime, '" + baslKunValue + "', 103)) AND (PTRNS.DATE_ <= CONVERT(dateTime, '" + bitisKunValue + "', 103)))";
            // Only uncancelled PAYTRANS rows with MODULENR 5 and TRCODE 70 or 71 are summed. The
            // CASE adds TOTAL for SIGN 1 rows and 0 for all others.
            komSrg1 += "AND (PTRNS.MODULENR = 5) AND (PTRNS.TRCODE IN (70,71)) AND (PTRNS.CANCELLED = 0) AND (BNACC.CARDTYPE = 5)";
            // Adds TRNET from SIGN 1 bank lines whose CRCARDWZD is 1 or 2. As in the first query,
            // the CARDTYPE test in WHERE drops lines with no matching account.
            string komSrg2 = "SELECT SUM(CASE WHEN (BTRNS.SIGN=1) THEN BTRNS.TRNET ELSE 0 END) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_BNFLINE BTRNS WITH(NOLOCK)";
            komSrg2 += "LEFT OUTER JOIN LG_" + FormMenu.SirketNo + "_BANKACC BNACC WITH(NOLOCK) ON (BNACC.LOGICALREF = BTRNS.BNACCREF)";
            komSrg2 += "WHERE ((BTRNS.DATE_ >= CONVERT(dateTime, '" + baslKunValue + "', 103)) AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + bitisKunValue + "', 103)))";
            komSrg2 += "AND ((BTRNS.CRCARDWZD IN (1,2))) AND (BNACC.CARDTYPE = 5)";
            try
            {
                firstValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg1, false));
            }
            catch
            {
                firstValue = 0;
            }
            try
            {
                secondValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg2, false));
            }
            catch
            {
                secondValue = 0;
            }
            // For example, 800 from payments and 300 from bank lines give 500. If the second query
            // fails, the full first sum is returned.
            return firstValue - secondValue;
        }

        /// <summary>
        /// Sums PAYTRANS TOTAL for MODULENR 4, TRCODE 1 rows dated in the range. It counts only
        /// rows whose FICHEREF is an invoice of a card listed in textEditCariHesap, and returns 0
        /// on any exception.
        /// </summary>
        private double DbsBorclarimiz(DateTime baslangic, DateTime bitis)
        {
            string baslKunValue = baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString();
            string bitisKunValue = bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString();
            double returnedValue;
            string komSrg = "SELECT  SUM(TOTAL) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS   ";
            komSrg += " WHERE MODULENR =4  AND TRCODE=1 AND DATE_>=CONVERT(datetime,'" + baslKunValue + "',103)  ";
            komSrg += " AND DATE_<=CONVERT(datetime,'" + bitisKunValue + "',103) AND FICHEREF  IN(";
            komSrg += " SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_INVOICE  ";
            // The box holds comma-separated codes. Single quotes are removed, not doubled, and
            // each comma becomes "','", so "A1,B2" gives IN ('A1','B2'). Spaces are kept, so "A1,
            // B2" searches for the code " B2".
            komSrg += " WHERE CLIENTREF IN(SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE IN ('" + textEditCariHesap.Text.Replace("'", "").Replace(",", "','") + "')) ) ";
            try
            {
                returnedValue = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(komSrg, false));
            }
            catch
            {
                returnedValue = 0;
            }
            return returnedValue;
        }

        /// <summary>
        /// Returns the sum of the Bakiye column over the cash cards listed in textEditKasaKodlari.
        /// The list is built the same way as in DbsBorclarimiz, with quotes removed and commas
        /// turned into "','". The query has no date filter.
        /// </summary>
        private double KasaBakiyeTL(DateTime baslangic, DateTime bitis)
        {
            string baslKunValue = baslangic.Day.ToString() + "-" + baslangic.Month.ToString() + "-" + baslangic.Year.ToString();
            string bitisKunValue = bitis.Day.ToString() + "-" + bitis.Month.ToString() + "-" + bitis.Year.ToString();
            double returnedValue;
            string komSrg = "SELECT  [Kodu]=CASHC.CODE, ";
            komSrg += "[Açıklama]=CASHC.NAME,";
            // Each card's Bakiye is DEBIT minus CREDIT summed over CSHTOTS rows with TOTTYPE 1 and
            // DAY_ from 0 to 365 inclusive.
            komSrg += "[Bakiye]=(SELECT SUM(CASHTOT.DEBIT-CASHTOT.CREDIT) FROM  LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSHTOTS CASHTOT WITH(NOLOCK)  WHERE (CASHTOT.CARDREF = CASHC.LOGICALREF) AND (CASHTOT.TOTTYPE = 1) AND ((CASHTOT.DAY_ >= 0) AND (CASHTOT.DAY_ <= 365))) ";
            // Only cards with ACTIVE = 0 whose code is in the list are returned. ORDER BY only
            // sets the row order and does not change the total.
            komSrg += "FROM LG_" + FormMenu.SirketNo + "_KSCARD CASHC WITH(NOLOCK) WHERE ACTIVE=0  AND CASHC.CODE IN ('" + this.textEditKasaKodlari.Text.Replace("'", "").Replace(",", "','") + "') ";
            komSrg += "ORDER BY CASHC.CODE";
            DataTable dt = new DataTable();
            // Filling the table sits outside the try, so an exception here leaves this method
            // instead of turning into 0.
            dt = Datatable_islem.data_tablo_doldur_sql_d_source_met(komSrg);
            try
            {
                // Bakiye is the third selected column, position 2 when counting from zero, and
                // that is the index passed here. Reordering the SELECT list would change which
                // column is summed.
                returnedValue = Datatable_islem.datatable_sutun_alttopla(dt, 2);
            }
            catch
            {
                returnedValue = 0;
            }
            return returnedValue;

        }
    }
}

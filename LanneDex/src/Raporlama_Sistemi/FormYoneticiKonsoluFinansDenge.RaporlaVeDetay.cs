/*
 * Builds a financial-balance summary for the date range in dateEdit1 and dateEdit2, and lets the
 * user drill into some of its rows. Raporla asks a helper per ticked category for one amount and
 * binds the resulting table to gridControl1. The detail button passes the focused row's Turu text
 * to DetayGoster, which picks a SQL query by that text and shows the rows in FormRehber. The Turu
 * strings written in Raporla must therefore match the switch cases in DetayGoster. The text-box
 * handlers save the code ranges and code lists to the registry as they change.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Kutuphanem;
using DevExpress.XtraEditors;
using SellaRix;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormYoneticiKonsoluFinansDenge : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds one row per ticked checkbox, in a fixed order, each holding a label, an amount in
        /// either the Borçlarımız or Alacaklarımız column, and a signed Denge value. Every amount
        /// comes from a helper that is given the two picker dates. An unticked category adds no
        /// row, so with nothing ticked the grid shows an empty table.
        /// </summary>
        private void Raporla()
        {
            string bas = dateEdit1.DateTime.Day.ToString() + "-" + dateEdit1.DateTime.Month.ToString() + "-" + dateEdit1.DateTime.Year.ToString();
            string bit = dateEdit2.DateTime.Day.ToString() + "-" + dateEdit2.DateTime.Month.ToString() + "-" + dateEdit2.DateTime.Year.ToString();
            DataTable dt = new DataTable();
            dt.Columns.Add("Turu");
            // The three amount columns are typed as Double so the stored values stay numeric. Turu
            // has no type given, so it defaults to string.
            dt.Columns.Add("Borçlarımız", Type.GetType("System.Double"));
            dt.Columns.Add("Alacaklarımız", Type.GetType("System.Double"));
            dt.Columns.Add("Denge", Type.GetType("System.Double"));

            // Running sums of the debt and receivable amounts as each category is added below;
            // they are not written into the table.
            int aktarilan = 0;
            double borcTotal = 0;
            double alacakTotal = 0;
            // Açık Hesap
            if (checkEditAcikHesapAlacaklar.Checked == true)
            {
                //Açık Hesap Alacaklarımız
                double dbs = 0.0;
                // The same checkbox picks the source for both open-account rows: the
                // ...BorcTakipten helper when ticked, the plain helper otherwise. DetayGoster
                // reads this checkbox too, so it should not change between reporting and drilling
                // down.
                if (checkEditBorcTakiptenRaporla.Checked == true)
                {
                    dbs = AcikHesapAlacaklarimizBorcTakipten(dateEdit1.DateTime, dateEdit2.DateTime);
                }
                else
                {
                    dbs = AcikHesapAlacaklarimiz(dateEdit1.DateTime, dateEdit2.DateTime);
                }

                // Each block adds an empty row and then fills the last row through Count - 1. The
                // amount column that is not set stays DBNull, so each row shows a value in only
                // one of Borçlarımız and Alacaklarımız.
                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1]["Turu"] = "Açık Hesap Alacaklarımız";
                dt.Rows[dt.Rows.Count - 1]["Alacaklarımız"] = dbs;
                // Receivables go into Denge unchanged. Debt rows store the negated amount, so
                // summing Denge gives the net position.
                dt.Rows[dt.Rows.Count - 1]["Denge"] = dbs;
                alacakTotal = alacakTotal + dbs;
            }

            if (checkEditAcikHesaplarBorclar.Checked == true)
            {
                //Açık Hesap Borçlarımız
                double dbs = 0.0;
                if (checkEditBorcTakiptenRaporla.Checked == true)
                {
                    dbs = AcikHesapBorclarimizBorcTakipten(dateEdit1.DateTime, dateEdit2.DateTime);
                }
                else
                {
                    dbs = AcikHesapBorclarimiz(dateEdit1.DateTime, dateEdit2.DateTime);
                }

                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1]["Turu"] = "Açık Hesap Borçlarımız";
                dt.Rows[dt.Rows.Count - 1]["Borçlarımız"] = dbs;
                borcTotal = borcTotal + dbs;
                // Debts are negated for Denge; an open-account debt of 1000 gives Borçlarımız 1000
                // and Denge -1000.
                dt.Rows[dt.Rows.Count - 1]["Denge"] = dbs * (-1);
            }

            if (checkEditBankaBakiye.Checked == true)
            {
                //Bankadaki Hesaplarımız
                double bankabakiye = 0.0;

                // The bank balance counts as a receivable, so Denge holds it with a positive sign.
                bankabakiye = BankaHesapTL(dateEdit1.DateTime, dateEdit2.DateTime);

                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1]["Turu"] = "Bankadaki Hesaplarım";
                dt.Rows[dt.Rows.Count - 1]["Alacaklarımız"] = bankabakiye;
                alacakTotal = alacakTotal + bankabakiye;
                dt.Rows[dt.Rows.Count - 1]["Denge"] = bankabakiye;
            }

            if (checkEditBankaSenetler.Checked == true)
            {
                double dbs = BankaSenetTL(dateEdit1.DateTime, dateEdit2.DateTime);

                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1]["Turu"] = "Bankadaki Senetler";
                dt.Rows[dt.Rows.Count - 1]["Alacaklarımız"] = dbs;
                alacakTotal = alacakTotal + dbs;
                dt.Rows[dt.Rows.Count - 1]["Denge"] = dbs;
            }

            if (checkEditBankaTahsilCekler.Checked == true)
            {
                double dbs = BankaCekTL(dateEdit1.DateTime, dateEdit2.DateTime);

                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1]["Turu"] = "Banka Tahsildeki Çekler";
                dt.Rows[dt.Rows.Count - 1]["Alacaklarımız"] = dbs;
                alacakTotal = alacakTotal + dbs;
                dt.Rows[dt.Rows.Count - 1]["Denge"] = dbs;
            }
            if (checkEditElimizdekiCekler.Checked == true)
            {
                double dbs = ElimizdekiCekTL(dateEdit1.DateTime, dateEdit2.DateTime);

                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1]["Turu"] = "Elimizdeki (Portföydeki) Çekler";
                dt.Rows[dt.Rows.Count - 1]["Alacaklarımız"] = dbs;
                alacakTotal = alacakTotal + dbs;
                dt.Rows[dt.Rows.Count - 1]["Denge"] = dbs;
            }

            if (checkEditPortfoydekiSenetler.Checked == true)
            {
                double dbs = ElimizdekiSenetTL(dateEdit1.DateTime, dateEdit2.DateTime);

                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1]["Turu"] = "Elimizdeki (Portföydeki) Senetler";
                dt.Rows[dt.Rows.Count - 1]["Alacaklarımız"] = dbs;
                alacakTotal = alacakTotal + dbs;
                dt.Rows[dt.Rows.Count - 1]["Denge"] = dbs;
            }

            if (checkEditOdenecekCekler.Checked == true)
            {
                double dbs = OdenecekCekTL(dateEdit1.DateTime, dateEdit2.DateTime);

                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1]["Turu"] = "Ödenecek Çekler (Borç Çeklerimiz)";
                dt.Rows[dt.Rows.Count - 1]["Borçlarımız"] = dbs;
                borcTotal = borcTotal + dbs;
                // Cheques to be paid follow the debt pattern: the amount goes to Borçlarımız and
                // its negation to Denge.
                dt.Rows[dt.Rows.Count - 1]["Denge"] = dbs * (-1);
            }


            if (checkEditOdenecekSenetler.Checked == true)
            {
                double dbs = OdenecekSenetlerTL(dateEdit1.DateTime, dateEdit2.DateTime);

                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1]["Turu"] = "Ödenecek Senetler (Borç Senetlerimiz)";
                dt.Rows[dt.Rows.Count - 1]["Borçlarımız"] = dbs;
                borcTotal = borcTotal + dbs;
                dt.Rows[dt.Rows.Count - 1]["Denge"] = dbs * (-1);
            }

            if (checkEditVisa.Checked == true)
            {
                double dbs = VisaTL(dateEdit1.DateTime, dateEdit2.DateTime);

                dt.Rows.Add();
                // This Turu text is also the key of a DetayGoster case, which shows its rows under
                // a differently spelled title.
                dt.Rows[dt.Rows.Count - 1]["Turu"] = "Vısalar";
                dt.Rows[dt.Rows.Count - 1]["Alacaklarımız"] = dbs;
                alacakTotal = alacakTotal + dbs;
                dt.Rows[dt.Rows.Count - 1]["Denge"] = dbs;
            }

            if (checkEditKrediler.Checked == true)
            {
                double ode = OdenecekKrediTL(dateEdit1.DateTime, dateEdit2.DateTime);

                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1]["Turu"] = "Ödenecek Krediler";
                dt.Rows[dt.Rows.Count - 1]["Borçlarımız"] = ode;
                borcTotal = borcTotal + ode;
                // Credits to be paid are debts, so Denge gets the negated amount.
                dt.Rows[dt.Rows.Count - 1]["Denge"] = ode * (-1);
            }

            if (checkEditDigerOdemeler.Checked == true)
            {
                double ode = DigerOdemeler(dateEdit1.DateTime, dateEdit2.DateTime);

                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1]["Turu"] = "Diğer Ödemeler";
                dt.Rows[dt.Rows.Count - 1]["Borçlarımız"] = ode;
                borcTotal = borcTotal + ode;
                dt.Rows[dt.Rows.Count - 1]["Denge"] = ode * (-1);
            }

            // The Diğer Alacaklar row uses the same checkbox as Diğer Ödemeler, so ticking it adds
            // both rows and clearing it adds neither.
            if (checkEditDigerOdemeler.Checked == true)
            {
                double ode = DigerAlacaklar(dateEdit1.DateTime, dateEdit2.DateTime);

                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1]["Turu"] = "Diğer Alacaklar";
                dt.Rows[dt.Rows.Count - 1]["Alacaklarımız"] = ode;
                alacakTotal = alacakTotal + ode;
                dt.Rows[dt.Rows.Count - 1]["Denge"] = ode;
            }


            if (checkEditKasa.Checked == true)
            {
                // The cash balance is added as a receivable, like the bank balance.
                double dbs = KasaBakiyeTL(dateEdit1.DateTime, dateEdit2.DateTime);

                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1]["Turu"] = "Kasa Bakiyesi";
                dt.Rows[dt.Rows.Count - 1]["Alacaklarımız"] = dbs;
                alacakTotal = alacakTotal + dbs;
                dt.Rows[dt.Rows.Count - 1]["Denge"] = dbs;
            }
            // Assigning a new table replaces any earlier result in the grid.
            gridControl1.DataSource = dt;
        }

        /// <summary>
        /// Fills the summary grid first and then calls TakvimeDoldurGun, both using the same picker
        /// dates.
        /// </summary>
        private void simpleButtonRaporla_Click(object sender, EventArgs e)
        {
            Raporla();
            TakvimeDoldurGun();
        }

        /// <summary>
        /// Writes the box's text to a registry value under the given key path on each edit, so the
        /// value is saved while typing. Any exception is caught and ignored, so a failed write
        /// leaves the form running with the value unsaved.
        /// </summary>
        private void textEditBorcKodbas_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                regeditislem.reg_yaz(@"Software\Evrorel\OtomasyonSistemleri", "FinansDengeBorcKodbasi", textEditBorcKodbas.Text);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Saves the upper end of the debt code range in the same way as its start value.
        /// </summary>
        private void textEditBorcKodbit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                regeditislem.reg_yaz(@"Software\Evrorel\OtomasyonSistemleri", "FinansDengeBorcKodbitis", textEditBorcKodbit.Text);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Saves the start of the receivable code range under its own registry value name.
        /// </summary>
        private void textEditAlacakKodbas_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                regeditislem.reg_yaz(@"Software\Evrorel\OtomasyonSistemleri", "FinansDengeAlacakKodbasi", textEditAlacakKodbas.Text);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Saves the end of the receivable code range; errors are ignored like the other handlers.
        /// </summary>
        private void textEditAlacakKodbit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                regeditislem.reg_yaz(@"Software\Evrorel\OtomasyonSistemleri", "FinansDengeAlacakKodbitis", textEditAlacakKodbit.Text);
            }
            catch
            {

            }
        }

        /// <summary>
        /// A negative FocusedRowHandle means no data row is focused, and the click then does
        /// nothing.
        /// </summary>
        private void simpleButtonDetay_Click(object sender, EventArgs e)
        {
            if (gridView1.FocusedRowHandle > -1)
            {
                // The Turu text of the focused row becomes the switch key in DetayGoster, so it
                // must match a case label exactly.
                string ad = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Turu").ToString();
                DetayGoster(ad);
            }
        }

        /// <summary>
        /// Builds one SQL query for the given category, fills a DataTable with it and shows the
        /// table in FormRehber. Categories with no case, such as bank balance, cash, credits and
        /// the other payment rows, show nothing. The open-account cases show nothing unless the
        /// debt-tracking checkbox is ticked.
        /// </summary>
        private void DetayGoster(string ad)
        {
            // Dates are sent as day-month-year text and read by SQL Server with CONVERT style 103,
            // which expects day first. Day 5 of month 3 gives the text "5-3-" followed by the
            // year, with no leading zeros.
            string bas = dateEdit1.DateTime.Day.ToString() + "-" + dateEdit1.DateTime.Month.ToString() + "-" + dateEdit1.DateTime.Year.ToString();
            string bit = dateEdit2.DateTime.Day.ToString() + "-" + dateEdit2.DateTime.Month.ToString() + "-" + dateEdit2.DateTime.Year.ToString();
            string komut = "";
            DataTable dt = new DataTable();
            // A name that matches no case leaves komut empty and runs no query.
            switch (ad)
            {
                case "Banka Tahsildeki Çekler":
                    // Table names are built from FormMenu.SirketNo and FormMenu.BolumNo. The
                    // cheque and note cases all read the same card table within the due-date range
                    // and differ only in the DOC and CURRSTAT values and in which columns they
                    // select.
                    komut = "SELECT  [Banka]=BANKNAME, [Borçlu]=OWING ,[HesapNo]=BNACCOUNTNO ,[Vade]=DUEDATE,[Tutar]=AMOUNT ,[Şehir]=CITY,[SeriNo]=NEWSERINO  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSCARD CHQPN WITH(NOLOCK)  WHERE  ";
                    komut = komut + "((CHQPN.DUEDATE >= CONVERT(dateTime, '" + bas + "', 103)) AND ";
                    komut = komut + "(CHQPN.DUEDATE <= CONVERT(dateTime, '" + bit + "', 103))) AND  (CHQPN.DOC = 1) AND (CHQPN.CURRSTAT IN (4, 5) )";
                    dt = data_table_islem.data_tablo_doldur_sql_d_source_met(komut);
                    FormRehber.ShowBox(ad, dt, false);
                    break;
                case "Elimizdeki (Portföydeki) Çekler":
                    komut = "SELECT  [Banka]=BANKNAME, [Borçlu]=OWING ,[HesapNo]=BNACCOUNTNO ,[Vade]=DUEDATE,[Tutar]=AMOUNT ,[Şehir]=CITY,[SeriNo]=NEWSERINO  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSCARD CHQPN WITH(NOLOCK)  WHERE  ";
                    komut = komut + "((CHQPN.DUEDATE >= CONVERT(dateTime, '" + bas + "', 103)) AND ";
                    // Same query as the bank collection case except that only CURRSTAT 1 is kept.
                    komut = komut + "(CHQPN.DUEDATE <= CONVERT(dateTime, '" + bit + "', 103))) AND (CHQPN.DOC = 1) AND (CHQPN.CURRSTAT IN (1))";
                    dt = data_table_islem.data_tablo_doldur_sql_d_source_met(komut);
                    FormRehber.ShowBox(ad, dt, false);
                    break;
                case "Elimizdeki (Portföydeki) Senetler":
                    komut = "SELECT   [Borçlu]=OWING ,[HesapNo]=BNACCOUNTNO ,[Vade]=DUEDATE,[Tutar]=AMOUNT ,[Şehir]=CITY,[SeriNo]=NEWSERINO  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSCARD CHQPN WITH(NOLOCK)  WHERE  ";
                    komut = komut + "((CHQPN.DUEDATE >= CONVERT(dateTime, '" + bas + "', 103)) AND ";
                    // This case filters DOC 2 and does not select the Banka column, unlike the
                    // cheque cases.
                    komut = komut + "(CHQPN.DUEDATE <= CONVERT(dateTime, '" + bit + "', 103))) AND (CHQPN.DOC = 2) AND (CHQPN.CURRSTAT IN (1,7))";
                    dt = data_table_islem.data_tablo_doldur_sql_d_source_met(komut);
                    FormRehber.ShowBox(ad, dt, false);
                    break;
                case "Ödenecek Senetler (Borç Senetlerimiz)":
                    komut = "SELECT  [Banka]=BANKNAME,[Borçlu]=OWING ,[HesapNo]=BNACCOUNTNO ,[Vade]=DUEDATE,[Tutar]=AMOUNT ,[Şehir]=CITY,[SeriNo]=NEWSERINO  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSCARD CHQPN WITH(NOLOCK)  WHERE  ";
                    komut = komut + "((CHQPN.DUEDATE >= CONVERT(dateTime, '" + bas + "', 103)) AND ";
                    // Payable notes use DOC 4 with CURRSTAT 10; payable cheques below use DOC 3
                    // with CURRSTAT 9.
                    komut = komut + "(CHQPN.DUEDATE <= CONVERT(dateTime, '" + bit + "', 103))) AND (CHQPN.DOC = 4) AND (CHQPN.CURRSTAT IN (10))";
                    dt = data_table_islem.data_tablo_doldur_sql_d_source_met(komut);
                    FormRehber.ShowBox(ad, dt, false);
                    break;
                case "Ödenecek Çekler (Borç Çeklerimiz)":
                    komut = "SELECT  [Banka]=BANKNAME,[Borçlu]=OWING ,[HesapNo]=BNACCOUNTNO ,[Vade]=DUEDATE,[Tutar]=AMOUNT ,[Şehir]=CITY,[SeriNo]=NEWSERINO  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CSCARD CHQPN WITH(NOLOCK)  WHERE  ";
                    komut = komut + "((CHQPN.DUEDATE >= CONVERT(dateTime, '" + bas + "', 103)) AND ";
                    komut = komut + "(CHQPN.DUEDATE <= CONVERT(dateTime, '" + bit + "', 103))) AND (CHQPN.DOC = 3) AND (CHQPN.CURRSTAT IN (9))";
                    dt = data_table_islem.data_tablo_doldur_sql_d_source_met(komut);
                    FormRehber.ShowBox(ad, dt, false);
                    break;
                case "Vısalar":
                    // The first half reads payment lines joined to bank accounts and to
                    // current-account lines, looking up the account name through a subquery. Only
                    // SIGN 1 lines carry their TOTAL; other matching lines still appear with
                    // amount 0.
                    komut = "SELECT [BankaKodu]=BNACC.CODE,[Banka]=BNACC.DEFINITION_,[Tarih]=PTRNS.DATE_ ,[Cari]=(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF = CTRNS.CLIENTREF ) ,[Tutar]= (CASE WHEN (PTRNS.SIGN=1) THEN PTRNS.TOTAL ELSE 0 END)  FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PTRNS WITH(NOLOCK)  ";
                    komut = komut + "LEFT OUTER JOIN LG_" + FormMenu.SirketNo + "_BANKACC BNACC WITH(NOLOCK) ON (BNACC.LOGICALREF = PTRNS.BANKACCREF) ";
                    komut = komut + "LEFT OUTER JOIN LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_CLFLINE CTRNS WITH(NOLOCK) ON (CTRNS.LOGICALREF = PTRNS.FICHEREF)";
                    // The lower date bound here is today's date, not dateEdit1, so this list runs
                    // from today to the end date.
                    komut = komut + "WHERE ((PTRNS.DATE_ >= CONVERT(dateTime, '" + DateTime.Today.Day.ToString() + "-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Year.ToString() + "', 103)) AND (PTRNS.DATE_ <= CONVERT(dateTime, '" + bit + "', 103)))";
                    // The string pieces are joined with no space before AND, UNION or LEFT, so the
                    // query text depends on the closing brackets and quotes that end each piece.
                    komut += "AND (PTRNS.MODULENR = 5) AND (PTRNS.TRCODE IN (70,71)) AND (PTRNS.CANCELLED = 0) AND (BNACC.CARDTYPE = 5)";
                    // UNION ALL adds bank-line rows with an empty Cari column, and duplicates are
                    // kept. Both halves must keep the same column count and order.
                    komut = komut + "UNION ALL SELECT [BankaKodu]=BNACC.CODE,[Banka]=BNACC.DEFINITION_,[Tarih]=BTRNS.DATE_,[Cari]='', [Tutar]=(CASE WHEN (BTRNS.SIGN=1) THEN BTRNS.TRNET ELSE 0 END) FROM LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_BNFLINE BTRNS WITH(NOLOCK)";
                    komut = komut + "LEFT OUTER JOIN LG_" + FormMenu.SirketNo + "_BANKACC BNACC WITH(NOLOCK) ON (BNACC.LOGICALREF = BTRNS.BNACCREF)";
                    komut = komut + "WHERE ((BTRNS.DATE_ >= CONVERT(dateTime, '" + DateTime.Today.Day.ToString() + "-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Year.ToString() + "', 103)) AND (BTRNS.DATE_ <= CONVERT(dateTime, '" + bit + "', 103)))";
                    // Both halves keep only bank accounts with CARDTYPE 5.
                    komut += "AND ((BTRNS.CRCARDWZD IN (1,2))) AND (BNACC.CARDTYPE = 5) ";
                    dt = data_table_islem.data_tablo_doldur_sql_d_source_met(komut);
                    // The dialog title is a fixed string here rather than the passed name.
                    FormRehber.ShowBox("Visalar", dt, false);
                    break;
                case "Açık Hesap Borçlarımız":
                    // Lists the open PAYTRANS rows of the matching current-account cards, showing
                    // each row's unpaid remainder TOTAL - PAID where it is above zero.
                    if (checkEditBorcTakiptenRaporla.Checked == true)
                    {
                        komut = " select [Vade]=DATE_,[Cari Hesap]=(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=PY.CARDREF ), [Tutar]=(TOTAL-PAID)";
                        komut = komut + " from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY WHERE  SIGN=1 AND (TOTAL-PAID)>0 AND ";
                        // Single quotes in the code-range boxes are doubled so they stay inside
                        // the SQL string literals. BETWEEN compares the codes as strings and
                        // includes both ends.
                        komut = komut + " CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE  CODE BETWEEN  '" + textEditAlacakKodbas.Text.Replace("'", "''") + "'  AND '" + textEditAlacakKodbit.Text.Replace("'", "''") + "' ) ";
                        komut = komut + " AND  DATE_ >= CONVERT(dateTime, '" + bas + "', 103)  ";
                        komut = komut + " AND  DATE_ <= CONVERT(dateTime, '" + bit + "', 103)  ";

                        dt = data_table_islem.data_tablo_doldur_sql_d_source_met(komut);

                        FormRehber.ShowBox("Açık Hesap Borçlarımız", dt, false);
                    }
                    break;
                case "Açık Hesap Alacaklarımız":
                    if (checkEditBorcTakiptenRaporla.Checked == true)
                    {
                        komut = " select [Vade]=DATE_,[Cari Hesap]=(SELECT DEFINITION_ FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE LOGICALREF=PY.CARDREF ), [Tutar]=(TOTAL-PAID)";
                        // This case differs from the previous one in using SIGN 0 and taking its
                        // code range from the debt boxes.
                        komut = komut + " from LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS PY WHERE  SIGN=0 AND (TOTAL-PAID)>0 AND ";
                        komut = komut + " CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE  CODE BETWEEN  '" + textEditBorcKodbas.Text.Replace("'", "''") + "'  AND '" + textEditBorcKodbit.Text.Replace("'", "''") + "' ) ";
                        komut = komut + " AND  DATE_ >= CONVERT(dateTime, '" + bas + "', 103)  ";
                        komut = komut + " AND  DATE_ <= CONVERT(dateTime, '" + bit + "', 103)  ";

                        dt = data_table_islem.data_tablo_doldur_sql_d_source_met(komut);

                        FormRehber.ShowBox("Açık Hesap Alacaklarımız", dt, false);
                    }
                    break;
            }

        }

        /// <summary>
        /// Saves the current-account list text to its own registry value; errors are ignored like
        /// the other handlers.
        /// </summary>
        private void textEditCariHesap_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                regeditislem.reg_yaz(@"Software\Evrorel\OtomasyonSistemleri", "DbsCariHesaplar", textEditCariHesap.Text);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens the other payments and receivables form modally, so this form waits until it
        /// closes. The summary is not refreshed afterwards, so Raporla must run again to show any
        /// change.
        /// </summary>
        private void simpleButtonDigerOdemeVeAlicilar_Click(object sender, EventArgs e)
        {
            FormDigerOdemeVeAlacaklar fr = new FormDigerOdemeVeAlacaklar();
            fr.ShowDialog();
        }

        /// <summary>
        /// Saves the cash code list in the same way as the other text boxes.
        /// </summary>
        private void textEditKasaKodlari_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                regeditislem.reg_yaz(@"Software\Evrorel\OtomasyonSistemleri", "DbsKasaKodlari", textEditKasaKodlari.Text);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Disposes the designer's component container only when called from Dispose(), not from a
        /// finalizer, and then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

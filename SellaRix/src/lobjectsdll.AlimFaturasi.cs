/*
 * Builds a purchase invoice through the UnityObjects API from header values and a DataTable of
 * item rows, posts it, and reports the result as a bool plus the string fields donen_bilgi_hata
 * and donene_satir_hatasi. The header and one dispatch line are filled first. Each input row then
 * becomes an item transaction line followed by percentage discount lines, with VAT, account,
 * payment, unit and price values taken from SQL lookups where the row lacks them. With order
 * deduction on, a row's quantity is first spread over open order lines of the same item. An
 * exception triggers one complete rebuild; a second exception or a failed post returns false.
 */
using System;
using System.Data;
using System.Windows.Forms;
using UnityObjects;
using VB = Microsoft.VisualBasic;




namespace SellaRix
{
    public partial class lobjectsdll
    {
        /// <summary>
        /// Returns true only when Post succeeds. Every other exit returns false after showing a
        /// message box, so a user must dismiss dialogs before the call finishes. fatno becomes both
        /// the invoice and the dispatch number, and tarih gives the date and the packed time.
        /// ambarkod is written as warehouse and cost group. toplamtutar goes to the header
        /// TOTAL_NET unchanged rather than being summed from the lines. siparistendus switches
        /// every row to the order-deduction path, and Aciklama is split into the four note fields.
        /// </summary>
        public bool AlimfaturaEklemeLobjectAnabirim_RetKont(string fatno, DateTime tarih, string belgeno, string ozelkod,
                   string carikod, int ambarkod, double toplamtutar, int genelvade, bool siparistendus, int kacgunekadarsipDus,
                   string Aciklama, DataTable satirlar)
        {
            // Counts the exceptions caught across attempts. The first one triggers a single
            // rebuild and the second ends the method with false. It is declared outside the loop
            // so the count survives the continue.
            int SonilkSecenek = 0;
            // Each pass of this loop is one full attempt. It repeats only through the continue in
            // the catch, because every other path returns.
            while (true)
            {
            // Each attempt asks unity for a new purchase-invoice data object and fills it from
            // scratch. This call sits outside the try, so an exception here reaches the caller
            // without the retry or the message boxes.
            UnityObjects.Data alimfaturasi = unity.NewDataObject(DataObjectType.doPurchInvoice);
            try
            {
                // Both result strings are cleared on every attempt so a retry starts from empty
                // text. On a failed post with no validation errors, donen_bilgi_hata stays empty.
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                object Saat = 0;
                // PackTime writes the hour, minute and second of tarih into Saat. That packed
                // value goes to the TIME field of both the header and the dispatch line, while the
                // date part goes separately to DATE.
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref Saat);

                // Single quotes are doubled because the code is spliced into SQL literals, and a
                // null carikod becomes an empty string. The comparisons use LIKE with no added
                // wildcards, so the match is exact except that a % or _ inside the code acts as a
                // pattern.
                string carikodSql = (carikod ?? "").Replace("'", "''");
                // M1 is the account code linked to the supplier card (TRCODE 5, TYP 1 in the
                // account reference table). It goes to GL_CODE of both the header and the dispatch
                // line.
                string M1 = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE'" + carikodSql + "') AND TYP=1)", false);
                string DamgaGrubu = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + carikodSql + "'", false);
                // The notes are uppercased and cut into 49-character pieces for NOTES1 to NOTES4.
                string not = VB.Strings.UCase(Aciklama);
                int UzunMu = VB.Strings.Len(not);
                string not1 = "";
                string not2 = "";
                string not3 = "";
                string not4 = "";
                // Example: 120 characters give not1 = characters 0–48, not2 = 49–97 and not3 =
                // 98–119 (22 characters), leaving not4 empty. Exactly 49 characters fall into the
                // next branch, which gives a full not1 and an empty not2 from Substring(49, 0).
                if (UzunMu < 49)
                {
                    not1 = not.Substring(0, UzunMu);
                }
                else if (UzunMu < 98)
                {
                    not1 = not.Substring(0, 49);
                    not2 = not.Substring(49, (UzunMu - 49));
                }
                else if (UzunMu < 147)
                {
                    not1 = not.Substring(0, 49);
                    not2 = not.Substring(49, 49);
                    not3 = not.Substring(98, (UzunMu - 98));
                }
                else
                {
                    not1 = not.Substring(0, 49);
                    not2 = not.Substring(49, 49);
                    not3 = not.Substring(98, 49);
                    not4 = not.Substring(147, (UzunMu - 147));
                    // From 147 characters on, not4 takes the rest but is cut back to 49
                    // characters, so anything past character 196 is dropped.
                    if (not4.Length > 49)
                    {
                        not4 = not.Substring(147, 49);

                    }


                }


              
            // New() must come before any FieldByName assignment, because the fields below are set
            // on the record it opens.
            alimfaturasi.New();
                    alimfaturasi.DataFields.FieldByName("NUMBER").Value = fatno;
                    alimfaturasi.DataFields.FieldByName("DATE").Value = tarih;
                    alimfaturasi.DataFields.FieldByName("DOC_DATE").Value = tarih;
                    
                    alimfaturasi.DataFields.FieldByName("TIME").Value = Saat;
                    alimfaturasi.DataFields.FieldByName("ARP_CODE").Value = carikod;
                    alimfaturasi.DataFields.FieldByName("TYPE").Value = "1";
                    alimfaturasi.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;
                    alimfaturasi.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
                    alimfaturasi.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                    alimfaturasi.DataFields.FieldByName("GL_CODE").Value = M1;
                    alimfaturasi.DataFields.FieldByName("CREATED_BY").Value = 1;
                    alimfaturasi.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
                    // DIVISION and DEPARTMENT come from the shared fields isyeri and bolum rather
                    // than from the parameters.
                    alimfaturasi.DataFields.FieldByName("DIVISION").Value = isyeri;
                    alimfaturasi.DataFields.FieldByName("DEPARTMENT").Value = bolum;
                    alimfaturasi.DataFields.FieldByName("NOTES1").Value = not1;
                    alimfaturasi.DataFields.FieldByName("NOTES2").Value = not2;
                    alimfaturasi.DataFields.FieldByName("NOTES3").Value = not3;
                    alimfaturasi.DataFields.FieldByName("NOTES4").Value = not4;
            // Exactly one dispatch line is added. It mirrors the header's number, date, time,
            // supplier, account and warehouse, and is flagged INVOICED. If AppendLine returns
            // false, the invoice goes on without a dispatch line.
            Lines irsaliyeler = alimfaturasi.DataFields.FieldByName("DISPATCHES").Lines;
            if (irsaliyeler.AppendLine())
            {
                // The line is addressed as index 0, the first line appended to this object's
                // DISPATCHES.
                irsaliyeler[0].FieldByName("TYPE").Value = "1";
                irsaliyeler[0].FieldByName("NUMBER").Value = fatno;
                irsaliyeler[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                irsaliyeler[0].FieldByName("DATE").Value = tarih;
                irsaliyeler[0].FieldByName("TIME").Value = Saat;
                irsaliyeler[0].FieldByName("DOC_NUMBER").Value = belgeno;
                irsaliyeler[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                irsaliyeler[0].FieldByName("ARP_CODE").Value = carikod;
                irsaliyeler[0].FieldByName("INVOICED").Value = 1;
                irsaliyeler[0].FieldByName("GL_CODE").Value = M1;

                irsaliyeler[0].FieldByName("DIVISION").Value = isyeri;
                irsaliyeler[0].FieldByName("SOURCE_WH").Value = ambarkod;
                // ambarkod also fills the dispatch's cost group.
                irsaliyeler[0].FieldByName("SOURCE_COST_GRP").Value = ambarkod;
            }
            // All item and discount lines go into TRANSACTIONS in append order. Each discount line
            // is placed directly after the item line it was computed from.
            Lines lines = alimfaturasi.DataFields.FieldByName("TRANSACTIONS").Lines;
            // icount is the index of the line just appended and is bumped after each one. It has
            // to advance in step with every AppendLine call across all rows, because each
            // lines[icount] access relies on it.
            int icount = 0;
            // Columns are read by position: 0 item code, 1 quantity, 2 unit price, 3 payment plan
            // code, 4 to 7 the four chained discount percentages, and 8 a further percentage
            // applied last. Reordering the DataTable columns changes their meaning without raising
            // any error. An empty table posts an invoice with no transaction lines.
            foreach (DataRow sat in satirlar.Rows)
            {
                // kod goes raw into MASTER_CODE. Quote-escaped as kodSql, it goes into every item
                // lookup below.
                string kod = sat[0].ToString();
                string kodSql = kod.Replace("'", "''");
                // The VAT rate text has to parse as an integer. Otherwise Convert.ToInt32 throws
                // and the whole attempt goes to the outer catch. KDV goes to VAT_RATE of every
                // item line made for this row.
                int KDV = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + kodSql + "'", false));
                string M2 = "153.01.018";
                // M2 ends up as the item card's linked account (TYP 1, first match) and is written
                // to GL_CODE1. The literal assigned just before is replaced by the query result
                // either way.
                M2 = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + kodSql + "')  AND TYP = 1 )", false);
                string M3 = "191.01.018";
                // M3 is the account tied to the item's VAT rate for module 40 in the account-code
                // table. It goes to GL_CODE2.
                M3 = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN( SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_ACCCODES  WHERE  VATRATE=(SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + kodSql + "') AND MODNR=40 )", false);
                // odeme starts as the row's payment plan code. An empty cell falls back to the
                // item card's payment plan, and then to "0". It is used only on lines without an
                // order link; order-linked lines take the order's own plan.
                string odeme = sat[3].ToString();
                if (sat[3].ToString() == "")
                {
                    odeme = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + kodSql + "')", false);
                    if (odeme == "") { odeme ="0"; }
                }
                double miktar = 0;
                // The quantity goes through Convert.ToDouble, so a fractional value in the row
                // reaches the lines as given.
                miktar = Convert.ToDouble(sat[1]);
                // A zero quantity is reported and then replaced by 1, so the row still produces a
                // line. This assignment overwrites donene_satir_hatasi, so a quantity error clears
                // text left by earlier rows. The price error below appends instead.
                if (miktar ==0) {
                    donene_satir_hatasi= fatno +"  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                    MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    miktar = 1; }
            
                    // A non-numeric price cell throws here and sends the attempt to the outer
                    // catch.
                    double fiyat = Convert.ToDouble(sat[2]);
                 
                    if (fiyat==0) { 
                        // The date is spliced as day-month-year with hyphens and no zero padding.
                        // CONVERT style 103 reads it day first, so the comparison does not depend
                        // on the server's date format setting.
                        fiyat = Convert.ToDouble( sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=1 AND ACTIVE=0 AND  CLIENTCODE LIKE '" + carikodSql + "' AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "')",false));
                }
               if (fiyat == 0)
                {
                    fiyat = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND  CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "')", false));

                }
                // If every source gave 0, the row is still added with price 0. Only a message box
                // and an appended note in donene_satir_hatasi flag it.
                if (fiyat==0)
                    {
                    donene_satir_hatasi = donene_satir_hatasi + " " + fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ";
                    MessageBox.Show(fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ", "Birim Fiyat Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                
                // The unit code is chosen in this order: a unit of the item's unit set whose code
                // starts with AD, else the set's main unit, else the literal "AD". The fallbacks
                // test only for null, so an empty string result counts as found.
                string BirimKodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ", false);
                if (BirimKodu==null) { 
                BirimKodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE MAINUNIT=1  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ", false); }
                if (BirimKodu == null) { 
                BirimKodu = "AD"; }

                // Discount cells must be numeric, because a blank or text cell throws here and
                // restarts the attempt via the outer catch. These percentages are used only on the
                // path without order deduction.
                double dis1 = Convert.ToDouble(sat[4]);
                double dis2 = Convert.ToDouble(sat[5]);
                double dis3 = Convert.ToDouble(sat[6]);
                double dis4 = Convert.ToDouble(sat[7]);
                double oransal_iskonto = Convert.ToDouble(sat[8]);
                // These amounts are declared inside the row loop, so each row's discount chain
                // starts from zero.
                double Dis1Tutar = 0, Dis2Tutar = 0, Dis3Tutar = 0, Dis4Tutar = 0, OransalIskontoTutar = 0, DisToplam = 0, DokumIskontoToplami;
                    DokumIskontoToplami = 0;
                    // ToplamTutar is the gross line amount before discounts, for example 4 × 12.5
                    // = 50. DokumIskontoToplami starts equal to it and is reduced step by step by
                    // the discounts.
                    double ToplamTutar = fiyat * miktar;
                    DokumIskontoToplami = ToplamTutar;

                // With order deduction, the row's quantity is matched against open order lines for
                // the same item (TRCODE 2, LINETYPE 0, AMOUNT above SHIPPEDAMOUNT). Each matched
                // part gets its own line with ORDER_REFERENCE and the order's price, discounts and
                // payment plan. The row's own discount columns are not applied on this path.
                if (siparistendus == true)
                {
                    DateTime siparisGunu = DateTime.Today;
                    siparisGunu = siparisGunu.AddDays(kacgunekadarsipDus * -1);
                    DateTime tarih_0 = DateTime.Today;
                    tarih_0 = tarih_0.AddDays(7);
                    string sql = "SELECT  LOGICALREF,(SELECT  CASE WHEN (SELECT SPECODE FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + kodSql+"'  ) LIKE'02%' THEN ( (AMOUNT-SHIPPEDAMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) * (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=ORL.STOCKREF) ELSE ";
                    sql += " ( (AMOUNT-SHIPPEDAMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) END),(SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=ORL.PAYDEFREF), ";
                    // ISK1 is the DISCPER of the order line right after this one (LINENO_+1) when
                    // that line has LINETYPE 2, and 0 otherwise.
                    sql += "[ISK1]=CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+1 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE   WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE  WHERE LINENO_=ORL.LINENO_+1 AND ORDFICHEREF=ORL.ORDFICHEREF AND GLOBTRANS=0))ELSE 0 END,";
                    // ISK2 to ISK4 follow the same pattern at +2, +3 and +4, but each is forced to
                    // 0 when the one before it is 0, so the chain stops at the first gap. Example:
                    // with discount lines at +1 and +3 but an item line at +2, ISK1 is set, ISK2
                    // is 0, and therefore ISK3 and ISK4 are 0.
                    sql += "[ISK2]=CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+1 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE  WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE  WHERE LINENO_=ORL.LINENO_+1 AND ORDFICHEREF=ORL.ORDFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+2 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+2 AND ORDFICHEREF=ORL.ORDFICHEREF AND GLOBTRANS=0))ELSE 0 END)END,";
                    sql += "[ISK3]=CASE WHEN (CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+1 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE  WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+1 AND ORDFICHEREF=ORL.ORDFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+2 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+2 AND ORDFICHEREF=ORL.ORDFICHEREF))ELSE 0 END)END)=0 THEN 0 ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+3 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+3 AND ORDFICHEREF=ORL.ORDFICHEREF AND GLOBTRANS=0))ELSE 0 END)END,";
                    sql += "[ISK4]=CASE WHEN (CASE WHEN (CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+1 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE  WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+1 AND ORDFICHEREF=ORL.ORDFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+2 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+2 AND ORDFICHEREF=ORL.ORDFICHEREF))ELSE 0 END)END)=0 THEN 0 ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+3 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+3 AND ORDFICHEREF=ORL.ORDFICHEREF))ELSE 0 END)END)=0 THEN 0 ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+4 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+4 AND ORDFICHEREF=ORL.ORDFICHEREF AND GLOBTRANS=0))ELSE 0 END)END ";
                    sql += ",TOTAL ";
                    sql += ",(SELECT  CASE WHEN (SELECT SPECODE FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + kodSql+"'  ) LIKE'02%' THEN ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) * (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=ORL.STOCKREF) ELSE ";
                    sql += " ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) END)";
                    // Only open lines for this exact item are read. With no ORDER BY, the rows
                    // come in whatever order the server returns, and that order decides which
                    // orders are consumed first.
                    sql += "FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE ORL  WHERE  TRCODE=2 AND LINETYPE=0 AND AMOUNT>SHIPPEDAMOUNT  AND STOCKREF=(SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE CODE LIKE'" + kodSql+"'  )  ";
                    DataTable dtDokum = new DataTable();
                    // dtDokum is filled from the query and then handed, with the SQL text, to
                    // EkranaDokumVeDataVer under the title "Siparişler".
                    data_table_islem.data_tablo_doldur_sql_d_source_met(dtDokum, sql);
                    messageboxlarım_logo.EkranaDokumVeDataVer(sql, dtDokum, "Siparişler");
                    double SiparisTutar = 0;
                    string SiparisKodu = "";
                    // OdemePlani's initial text is overwritten from column 2 on every order row
                    // before any line uses it.
                    string OdemePlani = "30";
                    // These hold per-order-row values that are overwritten at the top of each
                    // pass, so the percentages, divisor and unit price never carry from one order
                    // row to the next.
                    double SIDStr = 0, SIDStr2 = 0, SIDStr3 = 0, SIDStr4 = 0, birimfiyat = 0, CarpilacagDeger = 0;
                    double tOprofDiscount = 0;
                    double tOprofDiscount2 = 0;
                    double tOprofDiscount3 = 0;
                    double tOprofDiscount4 = 0;

                    double topTotalDiscAmnt = 0;
                    double tRemainingAmnt = 0;


                    // The order rows are walked once. miktar shrinks as the orders absorb it, and
                    // once it reaches 0 the remaining rows do nothing.
                    for (int i = 0; i < dtDokum.Rows.Count; i++)
                    {
                        SiparisTutar = Convert.ToDouble(dtDokum.Rows[i][1].ToString());
                        SiparisKodu = dtDokum.Rows[i][0].ToString();
                        OdemePlani = dtDokum.Rows[i][2].ToString();
                        try
                        {
                            // A NULL or non-numeric discount percentage is treated as no discount.
                            SIDStr = Convert.ToDouble(dtDokum.Rows[i][3].ToString());
                        }
                        catch
                        {
                            SIDStr = 0;
                        }
                        try
                        {
                            SIDStr2 = Convert.ToDouble(dtDokum.Rows[i][4].ToString());
                        }
                        catch
                        {
                            SIDStr2 = 0;
                        }
                        try
                        {
                            SIDStr3 = Convert.ToDouble(dtDokum.Rows[i][5].ToString());
                        }
                        catch
                        {
                            SIDStr3 = 0;
                        }
                        try
                        {
                            SIDStr4 = Convert.ToDouble(dtDokum.Rows[i][6].ToString());
                        }
                        catch
                        {
                            SIDStr4 = 0;
                        }
                        try
                        {
                            // When the full ordered quantity can't be read, 1 is used as the
                            // divisor, so birimfiyat becomes the order line's TOTAL itself.
                            CarpilacagDeger = Convert.ToDouble(dtDokum.Rows[i][8].ToString());
                        }
                        catch
                        {
                            CarpilacagDeger = 1;
                        }
                        try
                        {
                            // The unit price is the order line TOTAL divided by its full ordered
                            // quantity, for example 1000 / 10 = 100. If the TOTAL cell cannot be
                            // parsed, the row price fiyat is used instead.
                            birimfiyat = (Convert.ToDouble(dtDokum.Rows[i][7].ToString())) / CarpilacagDeger;
                        }
                        catch
                        {
                            birimfiyat = fiyat;
                        }
                        // ToplamTutar is reused here as the amount for the whole open quantity of
                        // this order line, replacing the earlier fiyat × miktar value.
                        ToplamTutar = SiparisTutar * birimfiyat;
                        // Once miktar reaches 0, later order rows are skipped. A negative quantity
                        // passes this test but, against a positive open quantity, fails both
                        // branches below and the leftover check after the loop, so it produces no
                        // line on this path.
                        if (miktar != 0)
                        {

                            // When the invoice quantity exceeds this order's open quantity, the
                            // order is consumed whole and the remainder carries on. Example:
                            // miktar 25 against open quantities 10 and 20 gives a line of 10 here,
                            // then a line of 15 from the branch below, and nothing left over.
                            if (miktar > SiparisTutar)
                            {
                                if (lines.AppendLine())
                                {
                                    // TYPE 0 marks an item line, while the discount lines below
                                    // use TYPE 2.
                                    lines[icount].FieldByName("TYPE").Value = 0;
                                    lines[icount].FieldByName("MASTER_CODE").Value = kod;
                                    // SiparisKodu is the order line's LOGICALREF, which ties this
                                    // invoice line to that order line. ORDER_SITE is fixed at 1.
                                    lines[icount].FieldByName("ORDER_REFERENCE").Value = SiparisKodu;
                                    lines[icount].FieldByName("ORDER_SITE").Value = 1;

                                    // QUANTITY is the full open order quantity, not the invoice
                                    // row's quantity.
                                    lines[icount].FieldByName("QUANTITY").Value = (SiparisTutar);
                                    // PRICE and PC_PRICE both get the order-derived unit price.
                                    // TOTAL and TOTAL_NET both get the undiscounted amount.
                                    lines[icount].FieldByName("PRICE").Value = birimfiyat;
                                    lines[icount].FieldByName("TOTAL").Value = ToplamTutar;
                                    lines[icount].FieldByName("UNIT_CODE").Value = BirimKodu;
                                    lines[icount].FieldByName("PC_PRICE").Value = birimfiyat;
                                    lines[icount].FieldByName("TOTAL_NET").Value = ToplamTutar;

                                    lines[icount].FieldByName("VAT_RATE").Value = KDV;
                                    double UNIT_CONV1 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ORDER BY IT.ITEMREF",false));
                                    // Birimsayisi is the number of units in the item's unit set
                                    // and decides how many UNIT_CONVn fields are filled.
                                    int Birimsayisi = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "' ) ", false));
                                    // Only an exact "AD." result from the AD% lookup takes this
                                    // branch, which uses the second unit line's factor and weight.
                                    // Any other result uses factor 1 and the first unit line's
                                    // weight.
                                    if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ",false) == "AD.")
                                    {
                                        double UNIT_CONV8 = 0;
                                        try
                                        {
                                            UNIT_CONV8 = Convert.ToDouble( sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ORDER BY IT.ITEMREF",false));
                                        }
                                        catch
                                        {
                                            UNIT_CONV8 = 0;
                                        }

                                        // The three tests are cumulative. A set with 3 units ends
                                        // with UNIT_CONV1 = the factor and UNIT_CONV2 and
                                        // UNIT_CONV3 = 1, while a set of 1 unit sets none of them.
                                        // The same block recurs on all four line paths, so a
                                        // change here has to be repeated in each copy.
                                        if (Birimsayisi > 1)
                                        {

                                            lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV1").Value = UNIT_CONV1;
                                        }
                                        if (Birimsayisi > 2)
                                        {
                                            lines[icount].FieldByName("UNIT_CONV3").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV1").Value = UNIT_CONV1;
                                        }
                                        if (Birimsayisi > 3)
                                        {
                                            lines[icount].FieldByName("UNIT_CONV4").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV3").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV1").Value = UNIT_CONV1;
                                        }
                                        // UNIT_CONV8 carries the unit line's WEIGHT, or 0 if it
                                        // cannot be read.
                                        lines[icount].FieldByName("UNIT_CONV8").Value = UNIT_CONV8;
                                    }
                                    else
                                    {
                                        double UNIT_CONV8 = 0;
                                        try
                                        {
                                            UNIT_CONV8 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=1 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ORDER BY IT.ITEMREF",false));
                                        }
                                        catch
                                        {
                                            UNIT_CONV8 = 0;
                                        }

                                        if (Birimsayisi > 1)
                                        {

                                            lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV1").Value = 1;
                                        }
                                        if (Birimsayisi > 2)
                                        {
                                            lines[icount].FieldByName("UNIT_CONV3").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV1").Value = 1;
                                        }
                                        if (Birimsayisi > 3)
                                        {
                                            lines[icount].FieldByName("UNIT_CONV4").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV3").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV1").Value = 1;
                                        }
                                        lines[icount].FieldByName("UNIT_CONV8").Value = UNIT_CONV8;
                                    }
                                    // GL_CODE1 and GL_CODE2 take the item account M2 and the VAT
                                    // account M3 found for this row.
                                    lines[icount].FieldByName("GL_CODE1").Value = M2;
                                    lines[icount].FieldByName("GL_CODE2").Value = M3;
                                    // The payment plan comes from the order's column 2, not from
                                    // odeme.
                                    lines[icount].FieldByName("PAYMENT_CODE").Value = OdemePlani;
                                    lines[icount].FieldByName("DESCRIPTION").Value = "";
                                    // ambarkod fills both the warehouse and the cost-group fields
                                    // of every item line.
                                    lines[icount].FieldByName("SOURCEINDEX").Value = ambarkod;
                                    lines[icount].FieldByName("SOURCECOSTGRP").Value = ambarkod;
                                    lines[icount].FieldByName("BILLED").Value = 1;
                                    // The discount lines below follow at the new index.
                                    icount++;
                                    // Each order row starts its own discount chain from its line amount.
                                    topTotalDiscAmnt = 0;
                                    tRemainingAmnt = ToplamTutar;
                                    // The order's discounts chain: the first is taken from the
                                    // line amount and each later one from what remains. Example:
                                    // 1000 with ISK1 10 and ISK2 5 gives 100, then 45 from 900,
                                    // leaving 855.
                                    if (!(SIDStr == 0))
                                    {
                                        tOprofDiscount = ToplamTutar / 100 * SIDStr;
                                        topTotalDiscAmnt = topTotalDiscAmnt + tOprofDiscount;
                                        tRemainingAmnt = tRemainingAmnt - tOprofDiscount;
                                    }
                                    if (!(SIDStr2 == 0))
                                    {
                                        tOprofDiscount2 = tRemainingAmnt / 100 * SIDStr2;
                                        topTotalDiscAmnt = topTotalDiscAmnt + tOprofDiscount2;
                                        tRemainingAmnt = tRemainingAmnt - tOprofDiscount2;
                                    }
                                    if (!(SIDStr3 == 0))
                                    {
                                        tOprofDiscount3 = tRemainingAmnt / 100 * SIDStr3;
                                        topTotalDiscAmnt = topTotalDiscAmnt + tOprofDiscount3;
                                        tRemainingAmnt = tRemainingAmnt - tOprofDiscount3;
                                    }
                                    if (!(SIDStr4 == 0))
                                    {
                                        tOprofDiscount4 = tRemainingAmnt / 100 * SIDStr4;
                                        topTotalDiscAmnt = topTotalDiscAmnt + tOprofDiscount4;
                                        tRemainingAmnt = tRemainingAmnt - tOprofDiscount4;
                                    }
                                    // One TYPE 2 line per nonzero percentage is appended right
                                    // after the item line, in ISK1 to ISK4 order, carrying the
                                    // rate and the amount computed above.
                                    if (!(SIDStr == 0))
                                    {
                                        if (lines.AppendLine())
                                        {
                                            lines[icount].FieldByName("TYPE").Value = 2;
                                            lines[icount].FieldByName("DISCOUNT_RATE").Value = SIDStr;
                                            lines[icount].FieldByName("TOTAL").Value = tOprofDiscount;
                                        }
                                        icount++;
                                    }
                                    if (!(SIDStr2 == 0))
                                    {
                                        if (lines.AppendLine())
                                        {
                                            lines[icount].FieldByName("TYPE").Value = 2;
                                            lines[icount].FieldByName("DISCOUNT_RATE").Value = SIDStr2;
                                            lines[icount].FieldByName("TOTAL").Value = tOprofDiscount2;
                                        }
                                        icount++;
                                    }
                                    if (!(SIDStr3 == 0))
                                    {
                                        if (lines.AppendLine())
                                        {
                                            lines[icount].FieldByName("TYPE").Value = 2;
                                            lines[icount].FieldByName("DISCOUNT_RATE").Value = SIDStr3;
                                            lines[icount].FieldByName("TOTAL").Value = tOprofDiscount3;
                                        }
                                        icount++;
                                    }
                                    if (!(SIDStr4 == 0))
                                    {
                                        if (lines.AppendLine())
                                        {
                                            lines[icount].FieldByName("TYPE").Value = 2;
                                            lines[icount].FieldByName("DISCOUNT_RATE").Value = SIDStr4;
                                            lines[icount].FieldByName("TOTAL").Value = tOprofDiscount4;
                                        }
                                        icount++;
                                    }

                                    // The consumed open quantity is subtracted only when the item
                                    // line was appended. If the append fails, miktar is left for
                                    // the next order row.
                                    miktar -= SiparisTutar;



                                }

                            }
                            else


                            if (miktar > 0)
                            {

                                // This branch runs when what is left fits in this order's open
                                // quantity. It writes a line for exactly miktar at the order's
                                // unit price, for example 15 × 100 = 1500.
                                ToplamTutar = miktar * birimfiyat;

                                if (lines.AppendLine())
                                {
                                    lines[icount].FieldByName("TYPE").Value = 0;
                                    lines[icount].FieldByName("MASTER_CODE").Value = kod;
                                    lines[icount].FieldByName("ORDER_REFERENCE").Value = SiparisKodu;
                                    lines[icount].FieldByName("ORDER_SITE").Value = 1;

                                    // QUANTITY here is the remaining invoice quantity, not the
                                    // order's open quantity.
                                    lines[icount].FieldByName("QUANTITY").Value = (miktar);
                                    lines[icount].FieldByName("PRICE").Value = (birimfiyat);
                                    lines[icount].FieldByName("TOTAL").Value = (ToplamTutar);
                                    lines[icount].FieldByName("UNIT_CODE").Value = (BirimKodu);
                                    lines[icount].FieldByName("PC_PRICE").Value = (birimfiyat);
                                    lines[icount].FieldByName("TOTAL_NET").Value = (ToplamTutar);

                                    lines[icount].FieldByName("VAT_RATE").Value = KDV;
                                    double UNIT_CONV1 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ORDER BY IT.ITEMREF",false));
                                    int Birimsayisi = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "' ) ",false));
                                    if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ",false)== "AD.")
                                    {
                                        double UNIT_CONV8 = 0;
                                        try
                                        {
                                            UNIT_CONV8 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ORDER BY IT.ITEMREF",false));
                                        }
                                        catch
                                        {
                                            UNIT_CONV8 = 0;
                                        }

                                        if (Birimsayisi > 1)
                                        {

                                            lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV1").Value = UNIT_CONV1;
                                        }
                                        if (Birimsayisi > 2)
                                        {
                                            lines[icount].FieldByName("UNIT_CONV3").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV1").Value = UNIT_CONV1;
                                        }
                                        if (Birimsayisi > 3)
                                        {
                                            lines[icount].FieldByName("UNIT_CONV4").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV3").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV1").Value = UNIT_CONV1;
                                        }
                                        lines[icount].FieldByName("UNIT_CONV8").Value = UNIT_CONV8;
                                    }
                                    else
                                    {
                                        double UNIT_CONV8 = 0;
                                        try
                                        {
                                            UNIT_CONV8 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=1 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ORDER BY IT.ITEMREF",false));
                                        }
                                        catch
                                        {
                                            UNIT_CONV8 = 0;
                                        }

                                        if (Birimsayisi > 1)
                                        {

                                            lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV1").Value = 1;
                                        }
                                        if (Birimsayisi > 2)
                                        {
                                            lines[icount].FieldByName("UNIT_CONV3").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV1").Value = 1;
                                        }
                                        if (Birimsayisi > 3)
                                        {
                                            lines[icount].FieldByName("UNIT_CONV4").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV3").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                            lines[icount].FieldByName("UNIT_CONV1").Value = 1;
                                        }
                                        lines[icount].FieldByName("UNIT_CONV8").Value = UNIT_CONV8;
                                    }
                                    lines[icount].FieldByName("GL_CODE1").Value = M2;
                                    lines[icount].FieldByName("GL_CODE2").Value = M3;
                                    lines[icount].FieldByName("PAYMENT_CODE").Value = OdemePlani;
                                    lines[icount].FieldByName("DESCRIPTION").Value = "";
                                    lines[icount].FieldByName("SOURCEINDEX").Value = ambarkod;
                                    lines[icount].FieldByName("SOURCECOSTGRP").Value = ambarkod;
                                    lines[icount].FieldByName("BILLED").Value = 1;
                                    icount++;
                                    // Setting miktar to 0 both ends order matching for this row
                                    // and prevents the leftover line after the loop.
                                    miktar = 0;
                                    // Each order row starts its own discount chain from its line amount.
                                    topTotalDiscAmnt = 0;
                                    tRemainingAmnt = ToplamTutar;
                                    // This is the same chain as for a fully consumed order, but
                                    // taken from the partial amount, so a 10% ISK1 on 1500 gives
                                    // 150.
                                    if (!(SIDStr == 0))
                                    {
                                        tOprofDiscount = ToplamTutar / 100 * SIDStr;
                                        topTotalDiscAmnt = topTotalDiscAmnt + tOprofDiscount;
                                        tRemainingAmnt = tRemainingAmnt - tOprofDiscount;
                                    }
                                    if (!(SIDStr2 == 0))
                                    {
                                        tOprofDiscount2 = tRemainingAmnt / 100 * SIDStr2;
                                        topTotalDiscAmnt = topTotalDiscAmnt + tOprofDiscount2;
                                        tRemainingAmnt = tRemainingAmnt - tOprofDiscount2;
                                    }
                                    if (!(SIDStr3 == 0))
                                    {
                                        tOprofDiscount3 = tRemainingAmnt / 100 * SIDStr3;
                                        topTotalDiscAmnt = topTotalDiscAmnt + tOprofDiscount3;
                                        tRemainingAmnt = tRemainingAmnt - tOprofDiscount3;
                                    }
                                    if (!(SIDStr4 == 0))
                                    {
                                        tOprofDiscount4 = tRemainingAmnt / 100 * SIDStr4;
                                        topTotalDiscAmnt = topTotalDiscAmnt + tOprofDiscount4;
                                        tRemainingAmnt = tRemainingAmnt - tOprofDiscount4;
                                    }
                                    if (!(SIDStr == 0))
                                    {
                                        if (lines.AppendLine())
                                        {
                                            lines[icount].FieldByName("TYPE").Value = 2;
                                            lines[icount].FieldByName("DISCOUNT_RATE").Value = SIDStr;
                                            lines[icount].FieldByName("TOTAL").Value = tOprofDiscount;
                                        }
                                        icount++;
                                    }
                                    if (!(SIDStr2 == 0))
                                    {
                                        if (lines.AppendLine())
                                        {
                                            lines[icount].FieldByName("TYPE").Value = 2;
                                            lines[icount].FieldByName("DISCOUNT_RATE").Value = SIDStr2;
                                            lines[icount].FieldByName("TOTAL").Value = tOprofDiscount2;
                                        }
                                        icount++;
                                    }
                                    if (!(SIDStr3 == 0))
                                    {
                                        if (lines.AppendLine())
                                        {
                                            lines[icount].FieldByName("TYPE").Value = 2;
                                            lines[icount].FieldByName("DISCOUNT_RATE").Value = SIDStr3;
                                            lines[icount].FieldByName("TOTAL").Value = tOprofDiscount3;
                                        }
                                        icount++;
                                    }
                                    if (!(SIDStr4 == 0))
                                    {
                                        if (lines.AppendLine())
                                        {
                                            lines[icount].FieldByName("TYPE").Value = 2;
                                            lines[icount].FieldByName("DISCOUNT_RATE").Value = SIDStr4;
                                            lines[icount].FieldByName("TOTAL").Value = tOprofDiscount4;
                                        }
                                        icount++;
                                    }
                                }
                            }
                        }

                    }
                    // Whatever the open orders could not absorb becomes one line with no
                    // ORDER_REFERENCE, priced at fiyat and paid by odeme. When dtDokum is empty,
                    // that is the whole quantity. No discount lines follow it, from either the
                    // order percentages or the row's own.
                    if (miktar > 0)
                    {
                        // Example: 25 invoiced against a single open quantity of 10 leaves 15, so
                        // this line is 15 × fiyat.
                        ToplamTutar = miktar * fiyat;
                        if (lines.AppendLine())
                        {
                            lines[icount].FieldByName("TYPE").Value = 0;
                            lines[icount].FieldByName("MASTER_CODE").Value = kod;

                            lines[icount].FieldByName("QUANTITY").Value = (miktar);
                            lines[icount].FieldByName("PRICE").Value = (fiyat);
                            lines[icount].FieldByName("TOTAL").Value = (ToplamTutar);
                            lines[icount].FieldByName("UNIT_CODE").Value = (BirimKodu);
                            lines[icount].FieldByName("PC_PRICE").Value = (fiyat);
                            lines[icount].FieldByName("TOTAL_NET").Value = (ToplamTutar);

                            lines[icount].FieldByName("VAT_RATE").Value = KDV;
                            // The unit-conversion block repeats here with the same rules as on the
                            // order-linked lines.
                            double UNIT_CONV1 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ORDER BY IT.ITEMREF",false));
                            int Birimsayisi = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "' ) ",false));
                            if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ",false) == "AD.")
                            {
                                double UNIT_CONV8 = 0;
                                try
                                {
                                    UNIT_CONV8 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ORDER BY IT.ITEMREF",false));
                                }
                                catch
                                {
                                    UNIT_CONV8 = 0;
                                }


                                if (Birimsayisi > 1)
                                {

                                    lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[icount].FieldByName("UNIT_CONV1").Value = UNIT_CONV1;
                                }
                                if (Birimsayisi > 2)
                                {
                                    lines[icount].FieldByName("UNIT_CONV3").Value = 1;
                                    lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[icount].FieldByName("UNIT_CONV1").Value = UNIT_CONV1;
                                }
                                if (Birimsayisi > 3)
                                {
                                    lines[icount].FieldByName("UNIT_CONV4").Value = 1;
                                    lines[icount].FieldByName("UNIT_CONV3").Value = 1;
                                    lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[icount].FieldByName("UNIT_CONV1").Value = UNIT_CONV1;
                                }
                                lines[icount].FieldByName("UNIT_CONV8").Value = UNIT_CONV8;
                            }
                            else
                            {
                                double UNIT_CONV8 = 0;
                                try
                                {
                                    UNIT_CONV8 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=1 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ORDER BY IT.ITEMREF",false));
                                }
                                catch
                                {
                                    UNIT_CONV8 = 0;
                                }

                                if (Birimsayisi > 1)
                                {

                                    lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[icount].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (Birimsayisi > 2)
                                {
                                    lines[icount].FieldByName("UNIT_CONV3").Value = 1;
                                    lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[icount].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (Birimsayisi > 3)
                                {
                                    lines[icount].FieldByName("UNIT_CONV4").Value = 1;
                                    lines[icount].FieldByName("UNIT_CONV3").Value = 1;
                                    lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[icount].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                lines[icount].FieldByName("UNIT_CONV8").Value = UNIT_CONV8;
                            }
                            lines[icount].FieldByName("GL_CODE1").Value = M2;
                            lines[icount].FieldByName("GL_CODE2").Value = M3;
                            // The row's own plan or its item-card fallback is used, since no order
                            // supplies one here.
                            lines[icount].FieldByName("PAYMENT_CODE").Value = odeme;
                            lines[icount].FieldByName("DESCRIPTION").Value = "";
                            lines[icount].FieldByName("SOURCEINDEX").Value = ambarkod;
                            lines[icount].FieldByName("SOURCECOSTGRP").Value = ambarkod;
                            lines[icount].FieldByName("BILLED").Value = 1;
                            icount++;
                        }
                    }
                }
                else
                {
                    


                    // Without order deduction, each row gives one item line at the row's quantity
                    // and resolved price, followed by its own discount lines.
                    if (lines.AppendLine())
                    {
                        lines[icount].FieldByName("TYPE").Value = 0;
                        lines[icount].FieldByName("MASTER_CODE").Value = kod;

                        lines[icount].FieldByName("QUANTITY").Value = (miktar);
                        lines[icount].FieldByName("PRICE").Value = (fiyat);
                        // ToplamTutar is still fiyat × miktar from before the branch. When a zero
                        // quantity was replaced by 1, it equals fiyat.
                        lines[icount].FieldByName("TOTAL").Value = (ToplamTutar);
                        lines[icount].FieldByName("UNIT_CODE").Value = (BirimKodu);
                        lines[icount].FieldByName("PC_PRICE").Value = (fiyat);
                        lines[icount].FieldByName("TOTAL_NET").Value = (ToplamTutar);

                        lines[icount].FieldByName("VAT_RATE").Value = KDV;
                        // The unit-conversion block repeats here with the same rules as on the
                        // order-linked lines.
                        double UNIT_CONV1 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ORDER BY IT.ITEMREF",false));
                        int Birimsayisi = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "' ) ",false));
                        if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ",false)== "AD.")
                        {
                            double UNIT_CONV8 = 0;
                            try
                            {
                                UNIT_CONV8 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ORDER BY IT.ITEMREF",false));
                            }
                            catch
                            {
                                UNIT_CONV8 = 0;
                            }

                            if (Birimsayisi > 1)
                            {

                                lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                lines[icount].FieldByName("UNIT_CONV1").Value = UNIT_CONV1;
                            }
                            if (Birimsayisi > 2)
                            {
                                lines[icount].FieldByName("UNIT_CONV3").Value = 1;
                                lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                lines[icount].FieldByName("UNIT_CONV1").Value = UNIT_CONV1;
                            }
                            if (Birimsayisi > 3)
                            {
                                lines[icount].FieldByName("UNIT_CONV4").Value = 1;
                                lines[icount].FieldByName("UNIT_CONV3").Value = 1;
                                lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                lines[icount].FieldByName("UNIT_CONV1").Value = UNIT_CONV1;
                            }
                            lines[icount].FieldByName("UNIT_CONV8").Value = UNIT_CONV8;
                        }
                        else
                        {
                            double UNIT_CONV8 = 0;
                            try
                            {
                                UNIT_CONV8 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=1 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + kodSql + "') ORDER BY IT.ITEMREF",false));
                            }
                            catch
                            {
                                UNIT_CONV8 = 0;
                            }

                            if (Birimsayisi > 1)
                            {

                                lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                lines[icount].FieldByName("UNIT_CONV1").Value = 1;
                            }
                            if (Birimsayisi > 2)
                            {
                                lines[icount].FieldByName("UNIT_CONV3").Value = 1;
                                lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                lines[icount].FieldByName("UNIT_CONV1").Value = 1;
                            }
                            if (Birimsayisi > 3)
                            {
                                lines[icount].FieldByName("UNIT_CONV4").Value = 1;
                                lines[icount].FieldByName("UNIT_CONV3").Value = 1;
                                lines[icount].FieldByName("UNIT_CONV2").Value = 1;
                                lines[icount].FieldByName("UNIT_CONV1").Value = 1;
                            }
                            lines[icount].FieldByName("UNIT_CONV8").Value = UNIT_CONV8;
                        }
                        lines[icount].FieldByName("GL_CODE1").Value = M2;
                        lines[icount].FieldByName("GL_CODE2").Value = M3;
                        // odeme is used as resolved near the top of the row.
                        lines[icount].FieldByName("PAYMENT_CODE").Value = odeme;
                        lines[icount].FieldByName("DESCRIPTION").Value = "";
                        lines[icount].FieldByName("SOURCEINDEX").Value = ambarkod;
                        lines[icount].FieldByName("SOURCECOSTGRP").Value = ambarkod;
                        lines[icount].FieldByName("BILLED").Value = 1;
                        icount++;

                    }
                    // Dis1Tutar is a percentage of the gross line amount. For example, dis1 = 10
                    // on 50 gives 5. The later discounts are taken from DokumIskontoToplami, which
                    // every active discount reduces by its own amount.
                    if (!(dis1 == 0))
                        {
                            Dis1Tutar = ToplamTutar / 100 * dis1;
                            DisToplam = DisToplam + Dis1Tutar;
                        DokumIskontoToplami = DokumIskontoToplami - Dis1Tutar;
                        }
                        if (!(dis2 == 0))
                        {
                            Dis2Tutar = DokumIskontoToplami / 100 * dis2;
                            DisToplam = DisToplam + Dis2Tutar;
                        DokumIskontoToplami = DokumIskontoToplami - Dis2Tutar;
                        }
                        if (!(dis3 == 0))
                        {
                            Dis3Tutar = DokumIskontoToplami / 100 * dis3;
                            DisToplam = DisToplam + Dis3Tutar;
                        DokumIskontoToplami = DokumIskontoToplami - Dis3Tutar;
                        }
                        if (!(dis4 == 0))
                        {
                            Dis4Tutar = DokumIskontoToplami / 100 * dis4;
                            DisToplam = DisToplam + Dis4Tutar;
                        DokumIskontoToplami = DokumIskontoToplami - Dis4Tutar;
                        }
                        // oransal_iskonto is applied last, to what is left after dis1–dis4.
                        // Example: 200 with dis1 10, dis2 5 and oransal 10 gives 20, then 9 from
                        // 180, then 17.1 from 171, leaving 153.9.
                        if (!(oransal_iskonto == 0))
                        {
                            OransalIskontoTutar = DokumIskontoToplami / 100 * oransal_iskonto;
                            DisToplam = DisToplam + OransalIskontoTutar;
                        DokumIskontoToplami = DokumIskontoToplami - OransalIskontoTutar;
                        }

                        // Discount lines are appended after the item line in the order dis1, dis2,
                        // dis3, dis4, then oransal_iskonto, one per nonzero percentage. A zero
                        // percentage adds no line.
                        if (!(dis1 == 0))
                        {
                            if (lines.AppendLine())
                            {
                                lines[icount].FieldByName("TYPE").Value = 2;
                                lines[icount].FieldByName("DISCOUNT_RATE").Value =dis1;
                                lines[icount].FieldByName("TOTAL").Value = Dis1Tutar;
                            }
                            icount++;
                        }
                        if (!(dis2 == 0))
                        {
                            if (lines.AppendLine())
                            {
                                lines[icount].FieldByName("TYPE").Value = 2;
                                lines[icount].FieldByName("DISCOUNT_RATE").Value = dis2;
                                lines[icount].FieldByName("TOTAL").Value = Dis2Tutar;
                            }
                            icount++;
                        }
                        if (!(dis3 == 0))
                        {
                            if (lines.AppendLine())
                            {
                                lines[icount].FieldByName("TYPE").Value = 2;
                                lines[icount].FieldByName("DISCOUNT_RATE").Value = dis3;
                                lines[icount].FieldByName("TOTAL").Value = Dis3Tutar;
                            }
                            icount++;
                        }
                        if (!(dis4 == 0))
                        {
                            if (lines.AppendLine())
                            {
                                lines[icount].FieldByName("TYPE").Value = 2;
                                lines[icount].FieldByName("DISCOUNT_RATE").Value = dis4;
                                lines[icount].FieldByName("TOTAL").Value = Dis4Tutar;
                            }
                            icount++;
                        }
                        if (!(oransal_iskonto == 0))
                        {
                            if (lines.AppendLine())
                            {
                                lines[icount].FieldByName("TYPE").Value = 2;
                                lines[icount].FieldByName("DISCOUNT_RATE").Value = oransal_iskonto;
                                lines[icount].FieldByName("TOTAL").Value = OransalIskontoTutar;
                            }
                            icount++;
                        }

                    
                }
            }



            // The validation error list is taken from the object before Post and is read only if
            // Post returns false.
            ValidateErrors valError = alimfaturasi.ValidateErrors;

           
                // Post reports validation failure through its bool result. Exceptions it throws go
                // to the catch and count toward the single retry.
                if (alimfaturasi.Post())
                {
                    // On success, donen_bilgi_hata holds a confirmation with the invoice number
                    // and the date formatted by tarih.ToString(), which follows the current
                    // culture.
                    donen_bilgi_hata = fatno + " Nolu " + tarih.ToString() + " Tarihli  Fatura Eklendi";
                    return true;

                }
                else
                {
                    // Hata bilgileri ekrana basıyoruz 
                    for (int i = 0; i < valError.Count; i++)
                    {donen_bilgi_hata = "Hata : " + fatno + " Nolu " + tarih.ToString() + " Tarihli Fatura Eklenemedi.Hata Detayı =" + valError[i].Error + valError[i].ID;
                        // Each validation error shows its own message box. donen_bilgi_hata is
                        // overwritten on each pass, so the caller sees only the last error's text.
                        // A failed post is not retried.
                        MessageBox.Show("Hata Oluştu Fatura Eklenemedi. Teknik Hata Datayı : " + valError[i].Error + valError[i].ID); 
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception while building or posting lands here, including failed conversions
                // of lookup results and of input cells.
                SonilkSecenek +=1;
                if (SonilkSecenek==1)
                {
                    MessageBox.Show("Yeniden Aktarmayı Deniyor...Lütfen Bekleyiniz.");
                    // On the first exception, the object is dropped and the loop starts over.
                    // Every lookup, message box and line is redone from scratch.
                    alimfaturasi = null; continue;
                }
                alimfaturasi = null; ;
                // The second exception is shown with its message, inner exception, stack trace and
                // base exception, and the method then returns false.
                MessageBox.Show(ex.Message + " " + ex.InnerException + " " + ex.StackTrace + " " + ex.GetBaseException(), "Hata Logo Object Dll Tiger 1 " );
                return false;
            }
            }
        }

    }


}

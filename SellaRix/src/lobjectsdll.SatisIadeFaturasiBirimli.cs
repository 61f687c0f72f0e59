/*
 * Builds one UnityObjects sales invoice object with header TYPE 3, fills it and posts it,
 * returning true only when Post succeeds. The header and a single dispatch line come from the
 * arguments plus values read with string-built SQL against the company's LG_ tables. Each row of
 * satirlar then becomes an item line, followed by one discount line for each non-zero percentage,
 * using per-item lookups for VAT, payment plan, unit conversion and additional tax. Results return
 * through shared fields that are reset at the start of each call:
 * LastSavedNumber_Satis_Faturasi_Ekle_birimli, donen_bilgi_hata and donene_satir_hatasi. SqlMetni
 * escapes the customer and item codes before they go inside those SQL literals.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SellaRix
{
    public partial class lobjectsdll
    {
        /// <summary>
        /// Expects satirlar columns by position: 0 item code, 1 quantity, 2 price, 3 payment code,
        /// 4 to 8 discount percentages, 9 unit code, 10 unit line number, 11 conversion factor, 12
        /// order reference (read only when SiparisFaturala is true) and 13 additional tax amount.
        /// Returns false on a Post failure or on any exception, and shows a message box in both
        /// cases.
        /// </summary>
        public bool SatisIade_Faturasi_Ekle_birimli(string fatno, string belgeno, DateTime tarih, string ozelkod, string yetkikodu, string carikod, string stkod, int ambarkod, double toplamtutar, string genelvade, string Aciklama, DataTable satirlar, bool SiparisFaturala, string siparislogref, string ekkvhesabi, double genelindirimtutar, string sevkadreskodu, string dokumanizlemeno, string MasrafKodu)
        {
            // Cleared before anything else, so a failed or thrown call leaves the saved number
            // empty rather than holding the previous invoice's number.
            LastSavedNumber_Satis_Faturasi_Ekle_birimli = "";
            try
            {
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                UnityObjects.Data salesInvoice;
                salesInvoice = unity.NewDataObject(UnityObjects.DataObjectType.doSalesInvoice);

                object time = 0;
                // PackTime writes the packed hour, minute and second of tarih into time by
                // reference. The same value then goes to the header TIME and the dispatch TIME.
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref time);

                // Finds the ledger account code linked to this customer card through CRDACREF with
                // the TRCODE and TYP filters shown. The result is written as GL_CODE on both the
                // header and the dispatch line.
                string HESABI_STR = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno.ToString() + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno.ToString() + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno.ToString() + "_CLCARD WHERE CODE = '" + SqlMetni(carikod) + "') AND TYP=1)", false);
                // The customer's trading group goes to TRADING_GRP. The comparison uses LIKE, so a
                // code with no wildcard characters matches exactly.
                string ticaretgrup = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno.ToString() + "_CLCARD WHERE CODE LIKE '" + SqlMetni(carikod) + "'", false);

                // The upper-cased description is cut into up to four 49-character note fields. For
                // example, 120 characters give NOTES_1 as characters 0 to 48, NOTES_2 as 49 to 97
                // and NOTES_3 as the last 22, leaving NOTES_4 empty.
                string aciklama5 = Microsoft.VisualBasic.Strings.UCase(Aciklama);
                int uzunluk = Microsoft.VisualBasic.Strings.Len(aciklama5);
                string NOTES_1 = "";
                string NOTES_2 = "";
                string NOTES_3 = "";
                string NOTES_4 = "";

                if (uzunluk < 49)
                {
                    NOTES_1 = aciklama5.Substring(0, uzunluk);
                }
                else if (uzunluk < 98)
                {
                    NOTES_1 = aciklama5.Substring(0, 49);
                    NOTES_2 = aciklama5.Substring(49, uzunluk - 49);
                }
                else if (uzunluk < 147)
                {
                    NOTES_1 = aciklama5.Substring(0, 49);
                    NOTES_2 = aciklama5.Substring(49, 49);
                    NOTES_3 = aciklama5.Substring(98, uzunluk - 98);
                }
                else
                {
                    // For 147 characters or more, the first three fields are full. For example,
                    // 200 characters make NOTES_4 a 53-character substring from 147, which the
                    // check below cuts to 49, so characters from 196 onward are dropped.
                    NOTES_1 = aciklama5.Substring(0, 49);
                    NOTES_2 = aciklama5.Substring(49, 49);
                    NOTES_3 = aciklama5.Substring(98, 49);
                    NOTES_4 = aciklama5.Substring(147, uzunluk - 147);
                    if (NOTES_4.Length > 49)
                    {
                        NOTES_4 = aciklama5.Substring(147, 49);
                    }
                }

                // New must run before any FieldByName assignment, because it starts the empty
                // record those fields belong to.
                salesInvoice.New();
                salesInvoice.DataFields.FieldByName("NUMBER").Value = fatno;
                salesInvoice.DataFields.FieldByName("DATE").Value = tarih;
                salesInvoice.DataFields.FieldByName("DOC_DATE").Value = tarih;
                salesInvoice.DataFields.FieldByName("TIME").Value = time;
                salesInvoice.DataFields.FieldByName("ARP_CODE").Value = carikod;
                // The header type is written as the string form of the short value 3, and the
                // dispatch line below uses the same form.
                salesInvoice.DataFields.FieldByName("TYPE").Value = ((short)3).ToString();
                salesInvoice.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;
                salesInvoice.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
                salesInvoice.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                salesInvoice.DataFields.FieldByName("AUTH_CODE").Value = yetkikodu;
                salesInvoice.DataFields.FieldByName("GL_CODE").Value = HESABI_STR;
                salesInvoice.DataFields.FieldByName("CREATED_BY").Value = 1;
                salesInvoice.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
                salesInvoice.DataFields.FieldByName("DIVISION").Value = isyeri;
                salesInvoice.DataFields.FieldByName("DEPARTMENT").Value = bolum;
                salesInvoice.DataFields.FieldByName("NOTES1").Value = NOTES_1;
                salesInvoice.DataFields.FieldByName("NOTES2").Value = NOTES_2;
                salesInvoice.DataFields.FieldByName("NOTES3").Value = NOTES_3;
                salesInvoice.DataFields.FieldByName("NOTES4").Value = NOTES_4;
                salesInvoice.DataFields.FieldByName("SALESMAN_CODE").Value = stkod;
                salesInvoice.DataFields.FieldByName("TRADING_GRP").Value = ticaretgrup;
                // The four optional codes are assigned only when they are not empty, so an empty
                // argument leaves the object's own value for that field untouched.
                if (sevkadreskodu != "")
                {
                    salesInvoice.DataFields.FieldByName("SHIPLOC_CODE").Value = sevkadreskodu;
                }
                if (genelvade != "")
                {
                    salesInvoice.DataFields.FieldByName("PAYMENT_CODE").Value = genelvade;
                }
                if (MasrafKodu != "")
                {
                    salesInvoice.DataFields.FieldByName("OHP_CODE").Value = MasrafKodu;
                }
                if (dokumanizlemeno != "")
                {
                    salesInvoice.DataFields.FieldByName("DOC_TRACK_NR").Value = dokumanizlemeno;
                }
                // Exactly one dispatch line is appended, at index 0. It repeats the header's
                // number, dates, customer, codes and warehouse, and is marked INVOICED = 1. If
                // AppendLine returns false, the invoice goes on without a dispatch line.
                UnityObjects.Lines irsaliye = salesInvoice.DataFields.FieldByName("DISPATCHES").Lines;
                if (irsaliye.AppendLine())
                {
                    irsaliye[0].FieldByName("TYPE").Value = ((short)3).ToString();
                    irsaliye[0].FieldByName("NUMBER").Value = fatno;
                    irsaliye[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                    irsaliye[0].FieldByName("AUTH_CODE").Value = yetkikodu;
                    irsaliye[0].FieldByName("AUXIL_CODE").Value = ozelkod;
                    irsaliye[0].FieldByName("DATE").Value = tarih;
                    irsaliye[0].FieldByName("TIME").Value = time;
                    irsaliye[0].FieldByName("DOC_NUMBER").Value = belgeno;
                    irsaliye[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                    irsaliye[0].FieldByName("ARP_CODE").Value = carikod;
                    irsaliye[0].FieldByName("INVOICED").Value = 1;
                    irsaliye[0].FieldByName("GL_CODE").Value = HESABI_STR;
                    irsaliye[0].FieldByName("DIVISION").Value = isyeri;
                    irsaliye[0].FieldByName("SOURCE_WH").Value = ambarkod;
                    // The warehouse number ambarkod is used as both the source warehouse and the
                    // source cost group.
                    irsaliye[0].FieldByName("SOURCE_COST_GRP").Value = ambarkod;
                    irsaliye[0].FieldByName("SALESMANCODE").Value = stkod;
                    if (MasrafKodu != "")
                    {
                        irsaliye[0].FieldByName("OHP_CODE").Value = MasrafKodu;
                    }
                }

                // Lines are addressed by index, so sirano has to equal the index of the line just
                // appended. It advances once for the item line and once for each discount line
                // written after it.
                UnityObjects.Lines salesInvoiceTransactions = salesInvoice.DataFields.FieldByName("TRANSACTIONS").Lines;
                int sirano = 0;
                foreach (DataRow dr in satirlar.Rows)
                {

                    if (salesInvoiceTransactions.AppendLine())
                    {
                        string MALZEME_STR = dr[0].ToString();
                       // The item's VAT rate is read from its card and converted with
                       // Convert.ToInt32. A result that cannot be converted throws to the outer
                       // catch and fails the whole invoice.
                       int VAT_INT = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno.ToString() + "_ITEMS  WHERE  CODE LIKE '" + SqlMetni(MALZEME_STR) + "'", false));


                        string SATISCARIPLANI_STR = "600.01.018";
                        SATISCARIPLANI_STR = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno.ToString() + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno.ToString() + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno.ToString() + "_ITEMS  WHERE  CODE LIKE '" + SqlMetni(MALZEME_STR) + "')  AND TYP = 3 )", false);


                        string ODENEKDURUM_STR = "391.01.018";
                        ODENEKDURUM_STR = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 CODE FROM LG_" + mytype_logo.Sirketno.ToString() + "_EMUHACC WHERE LOGICALREF IN( SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno.ToString() + "_ACCCODES  WHERE  VATRATE=(SELECT VAT FROM LG_" + mytype_logo.Sirketno.ToString() + "_ITEMS  WHERE  CODE LIKE '" + SqlMetni(MALZEME_STR) + "') AND MODNR=41)", false);
                        string VADE_STR = dr[3].ToString();
                        // A blank payment code in the row falls back to the payment plan code on
                        // the item card. If that is also blank, the fallback is the string "0".
                        if (dr[3].ToString() == "")
                        {
                            VADE_STR = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno.ToString() + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno.ToString() + "_ITEMS WHERE CODE LIKE'" + SqlMetni(MALZEME_STR) + "')", false);
                            if (VADE_STR == "")
                            {
                                VADE_STR = "0";
                            }
                        }


                        // Column 11 is optional: a missing or unparseable value keeps 1. That
                        // value decides which unit-conversion branch runs below.
                        double conv_ıts = 1;
                        try { conv_ıts = Convert.ToDouble(dr[11]); }
                        catch { }


                        double linenr = 1;
                        // Column 10 defaults to 1 when missing or unparseable. It is later rounded
                        // with Convert.ToInt32 to pick the LINENR row in ITMUNITA.
                        try { linenr = Convert.ToDouble(dr[10]); }
                        catch { }
                        string UNIT_STR = dr[9].ToString();
                        double miktar = 0;

                        // A non-numeric quantity throws to the outer catch. A quantity of zero is
                        // recorded in donene_satir_hatasi and shown in a blocking message box,
                        // then replaced by 1, so the line is still posted and the later division
                        // by miktar cannot divide by zero.
                        miktar = Convert.ToDouble(dr[1]);
                        if (miktar == 0)
                        {
                            donene_satir_hatasi = (fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!");
                            MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            miktar = 1;
                        }

                        double fiyat = Convert.ToDouble(dr[2]);
                        // The gross line total before discounts. For example, price 20 and
                        // quantity 5 give 100, which is written to both TOTAL and TOTAL_NET.
                        double satirtoplami = fiyat * miktar;
                        // Item lines are written with TYPE 0, and the discount lines appended
                        // after them use TYPE 2.
                        salesInvoiceTransactions[sirano].FieldByName("TYPE").Value = 0;
                        salesInvoiceTransactions[sirano].FieldByName("MASTER_CODE").Value = MALZEME_STR;
                        if (SiparisFaturala)
                        {
                            salesInvoiceTransactions[sirano].FieldByName("ORDER_REFERENCE").Value = dr[12].ToString();
                        }
                        salesInvoiceTransactions[sirano].FieldByName("QUANTITY").Value = miktar;
                        salesInvoiceTransactions[sirano].FieldByName("PRICE").Value = fiyat;
                        salesInvoiceTransactions[sirano].FieldByName("TOTAL").Value = satirtoplami;
                        salesInvoiceTransactions[sirano].FieldByName("UNIT_CODE").Value = UNIT_STR;
                        salesInvoiceTransactions[sirano].FieldByName("PC_PRICE").Value = fiyat;
                        salesInvoiceTransactions[sirano].FieldByName("TOTAL_NET").Value = satirtoplami;
                        salesInvoiceTransactions[sirano].FieldByName("VAT_RATE").Value = VAT_INT;

                        if (MasrafKodu != "")
                        {
                            salesInvoiceTransactions[sirano].FieldByName("OHP_CODE1").Value = MasrafKodu;
                            salesInvoiceTransactions[sirano].FieldByName("OHP_CODE2").Value = MasrafKodu;
                        }


                        // Convert.ToDouble throws on an empty or non-numeric query result, for
                        // example when there is no unit line with this number. The outer catch
                        // then shows the error and the whole invoice returns false.
                        double birimcarpani = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno.ToString() + "_ITMUNITA IT where LINENR=" + Convert.ToInt32(linenr).ToString() + " AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno.ToString() + "_ITEMS WHERE CODE LIKE '" + SqlMetni(MALZEME_STR) + "') ORDER BY IT.ITEMREF", false));

                        // Counts the lines in the item's unit set. Every branch below writes
                        // UNIT_CONV1 and UNIT_CONV2 only when this count is above 1, so an item
                        // whose set has a single unit gets no conversion values from this code.
                        int BirimSetSatırSayısı = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno.ToString() + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno.ToString() + "_ITEMS WHERE CODE LIKE '" + SqlMetni(MALZEME_STR) + "' ) ", false));

                        // With the default factor of 1, an item whose unit-set lookup returns
                        // "AD." gets UNIT_CONV1 = birimcarpani. For example, CONVFACT1 2 and
                        // CONVFACT2 6 give 12. Any other item gets 1 and 1.
                        if (conv_ıts == 1)
                        {
                            if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno.ToString() + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno.ToString() + "_ITEMS WHERE CODE LIKE '" + SqlMetni(MALZEME_STR) + "') ", false) == "AD.")
                            {
                                if (BirimSetSatırSayısı > 1)
                                {
                                    salesInvoiceTransactions[sirano].FieldByName("UNIT_CONV2").Value = 1;
                                    salesInvoiceTransactions[sirano].FieldByName("UNIT_CONV1").Value = birimcarpani;
                                }
                            }
                            else
                            {
                                if (BirimSetSatırSayısı > 1)
                                {
                                    salesInvoiceTransactions[sirano].FieldByName("UNIT_CONV2").Value = 1;

                                    salesInvoiceTransactions[sirano].FieldByName("UNIT_CONV1").Value = 1;
                                }
                            }
                        }
                        else
                        {
                            // With a factor other than 1, unit "KL." gets 1 and 1, and any other
                            // unit gets UNIT_CONV2 equal to the row's factor with UNIT_CONV1 = 1.
                            if (UNIT_STR == "KL.")
                            {
                                if (BirimSetSatırSayısı > 1)
                                {
                                    salesInvoiceTransactions[sirano].FieldByName("UNIT_CONV2").Value = 1;

                                    salesInvoiceTransactions[sirano].FieldByName("UNIT_CONV1").Value = 1;
                                }
                            }
                            else
                            {
                                if (BirimSetSatırSayısı > 1)
                                {
                                    salesInvoiceTransactions[sirano].FieldByName("UNIT_CONV2").Value = conv_ıts;

                                    salesInvoiceTransactions[sirano].FieldByName("UNIT_CONV1").Value = 1;
                                }
                            }
                        }
                        // All five discount columns must be numeric. Unlike columns 10, 11 and 13,
                        // they are not wrapped in a try, so a blank or text value fails the whole
                        // invoice.
                        double iskontoyuzdesi1 = Convert.ToDouble(dr[4]);
                        double iskontoyuzdesi2 = Convert.ToDouble(dr[5]);
                        double iskontoyuzdesi3 = Convert.ToDouble(dr[6]);
                        double iskontoyuzdesi4 = Convert.ToDouble(dr[7]);
                        double iskontoyuzdesi5 = Convert.ToDouble(dr[8]);

                        double iskonto1 = 0;
                        double iskonto2 = 0;
                        double iskonto3 = 0;
                        double iskonto4 = 0;
                        double iskonto5 = 0;

                        double toplamiskonto = 0;
                        double KDVLI_TUTAR = satirtoplami;
                        // Discounts cascade. The first applies to the gross total, and each later
                        // one applies to what remains. For example, 100 with 10% then 5% gives 10,
                        // then 4.5 on 90, which leaves 85.5 and a toplamiskonto of 14.5.
                        if (iskontoyuzdesi1 != 0)
                        {
                            iskonto1 = (((satirtoplami) / 100) * iskontoyuzdesi1);
                            toplamiskonto = toplamiskonto + iskonto1;
                            KDVLI_TUTAR = KDVLI_TUTAR - iskonto1;
                        }

                        if (iskontoyuzdesi2 != 0)
                        {
                            iskonto2 = (((KDVLI_TUTAR) / 100) * iskontoyuzdesi2);
                            toplamiskonto = toplamiskonto + iskonto2;
                            KDVLI_TUTAR = KDVLI_TUTAR - iskonto2;
                        }

                        if (iskontoyuzdesi3 != 0)
                        {
                            iskonto3 = (((KDVLI_TUTAR) / 100) * iskontoyuzdesi3);
                            toplamiskonto = toplamiskonto + iskonto3;
                            KDVLI_TUTAR = KDVLI_TUTAR - iskonto3;
                        }

                        if (iskontoyuzdesi4 != 0)
                        {
                            iskonto4 = (((KDVLI_TUTAR) / 100) * iskontoyuzdesi4);
                            toplamiskonto = toplamiskonto + iskonto4;
                            KDVLI_TUTAR = KDVLI_TUTAR - iskonto4;
                        }

                        if (iskontoyuzdesi5 != 0)
                        {
                            iskonto5 = (((KDVLI_TUTAR) / 100) * iskontoyuzdesi5);
                            toplamiskonto = toplamiskonto + iskonto5;
                            KDVLI_TUTAR = KDVLI_TUTAR - iskonto5;
                        }

                        // Both line account codes are written as empty strings.
                        salesInvoiceTransactions[sirano].FieldByName("GL_CODE1").Value = "";
                        salesInvoiceTransactions[sirano].FieldByName("GL_CODE2").Value = "";
                        //***************odeme
                        salesInvoiceTransactions[sirano].FieldByName("PAYMENT_CODE").Value = VADE_STR;
                        //***************ambar
                        salesInvoiceTransactions[sirano].FieldByName("SOURCEINDEX").Value = ambarkod;
                        salesInvoiceTransactions[sirano].FieldByName("SOURCECOSTGRP").Value = ambarkod;
                        //***************ekkv
                        double ekkv = 0;
                        // Column 13 is optional: a missing or unparseable value means no
                        // additional tax. Zero or negative values also skip the block below.
                        try { ekkv = Convert.ToDouble(dr[13]); }
                        catch { }
                        if (ekkv > 0)
                        {
                            // The tax code comes from the ADDTAX record referenced by the item
                            // card. The account code comes from the ekkvhesabi argument.
                            string ekkvkodu = sqlsorgularım_logo.sqloku_sorgu("SELECT TAXCODE  FROM LG_" + mytype_logo.Sirketno.ToString() + "_ADDTAX  WHERE LOGICALREF =(select ADDTAXREF  from LG_" + mytype_logo.Sirketno.ToString() + "_ITEMS WHERE CODE LIKE '" + SqlMetni(MALZEME_STR) + "') ", false);
                            salesInvoiceTransactions[sirano].FieldByName("ADD_TAX_AMOUNT").Value = ekkv;

                            // Per-unit additional tax. For example, 12 over a quantity of 4 gives
                            // 3. Because miktar was forced to at least 1 above, it is never zero
                            // here.
                            salesInvoiceTransactions[sirano].FieldByName("ADD_TAX_CONV_FACT").Value = ekkv / miktar;
                            salesInvoiceTransactions[sirano].FieldByName("GL_CODE5").Value = ekkvhesabi;

                            salesInvoiceTransactions[sirano].FieldByName("ADD_TAX_CODE").Value = ekkvkodu;

                        }
                        salesInvoiceTransactions[sirano].FieldByName("SALEMANCODE").Value = stkod;
                        salesInvoiceTransactions[sirano].FieldByName("BILLED").Value = 1;
                        // Moves past the item line, so each discount line appended next lands at
                        // the following index.
                        sirano++;
                        //******iskonto yüzdesi
                        if (iskontoyuzdesi1 != 0)
                        {
                            if (salesInvoiceTransactions.AppendLine())
                            {
                                salesInvoiceTransactions[sirano].FieldByName("TYPE").Value = 2;
                                salesInvoiceTransactions[sirano].FieldByName("DISCOUNT_RATE").Value = iskontoyuzdesi1;
                                salesInvoiceTransactions[sirano].FieldByName("TOTAL").Value = iskonto1;
                                salesInvoiceTransactions[sirano].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            // Incremented whether or not AppendLine succeeded, so the index stays
                            // in step only while every append succeeds.
                            sirano++;
                        }
                        if (iskontoyuzdesi2 != 0)
                        {
                            if (salesInvoiceTransactions.AppendLine())
                            {
                                salesInvoiceTransactions[sirano].FieldByName("TYPE").Value = 2;
                                salesInvoiceTransactions[sirano].FieldByName("DISCOUNT_RATE").Value = iskontoyuzdesi2;
                                salesInvoiceTransactions[sirano].FieldByName("TOTAL").Value = iskonto2;
                                salesInvoiceTransactions[sirano].FieldByName("SALEMANCODE").Value = stkod;

                            }
                            sirano++;
                        }
                        if (iskontoyuzdesi3 != 0)
                        {
                            if (salesInvoiceTransactions.AppendLine())
                            {
                                salesInvoiceTransactions[sirano].FieldByName("TYPE").Value = 2;
                                salesInvoiceTransactions[sirano].FieldByName("DISCOUNT_RATE").Value = iskontoyuzdesi3;
                                salesInvoiceTransactions[sirano].FieldByName("TOTAL").Value = iskonto3;
                                salesInvoiceTransactions[sirano].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            sirano++;
                        }
                        if (iskontoyuzdesi4 != 0)
                        {
                            if (salesInvoiceTransactions.AppendLine())
                            {
                                salesInvoiceTransactions[sirano].FieldByName("TYPE").Value = 2;
                                salesInvoiceTransactions[sirano].FieldByName("DISCOUNT_RATE").Value = iskontoyuzdesi4;
                                salesInvoiceTransactions[sirano].FieldByName("TOTAL").Value = iskonto4;
                                salesInvoiceTransactions[sirano].FieldByName("SALEMANCODE").Value = stkod;

                            }
                            sirano++;
                        }
                        if (iskontoyuzdesi5 != 0)
                        {
                            if (salesInvoiceTransactions.AppendLine())
                            {
                                salesInvoiceTransactions[sirano].FieldByName("TYPE").Value = 2;
                                salesInvoiceTransactions[sirano].FieldByName("DISCOUNT_RATE").Value = iskontoyuzdesi5;
                                salesInvoiceTransactions[sirano].FieldByName("TOTAL").Value = iskonto5;
                                salesInvoiceTransactions[sirano].FieldByName("SALEMANCODE").Value = stkod;

                            }
                            sirano++;
                        }
                    }
                }
                //*********GENEL İSKONTO YAZILIR
                if (genelindirimtutar > 0)
                {
                    if (salesInvoiceTransactions.AppendLine())
                    {
                        salesInvoiceTransactions[sirano].FieldByName("TYPE").Value = 2;
                        salesInvoiceTransactions[sirano].FieldByName("DETAIL_LEVEL").Value = 1;
                        salesInvoiceTransactions[sirano].FieldByName("DISCEXP_CALC").Value = 1;
                        salesInvoiceTransactions[sirano].FieldByName("TOTAL").Value = genelindirimtutar;
                        salesInvoiceTransactions[sirano].FieldByName("SALEMANCODE").Value = stkod;
                    }
                    sirano++;
                }

                //********UNITY ERRORS***************

                UnityObjects.ValidateErrors Errors = salesInvoice.ValidateErrors;

                // Post runs only after every line has been written. Its result alone decides the
                // method's return value, and the error collection captured above is read only when
                // it fails.
                if (salesInvoice.Post())
                {
                    try //*** fatura eklendiginde numara bilgisi geri dondurulur
                    {
                        // Reads back the number the posted record holds. If reading it throws, the
                        // failure is ignored, the field stays empty and the call still returns
                        // true.
                        LastSavedNumber_Satis_Faturasi_Ekle_birimli = salesInvoice.DataFields.FieldByName("NUMBER").Value.ToString();
                    }
                    catch { }
                    // Success text for the caller. Only the header date and number are reported,
                    // not the line count or totals.
                    donen_bilgi_hata = (fatno + " Nolu " + tarih.ToString() + " Tarihli  Fatura Eklendi");
                    return true;
                }
                else
                {
                    //hata mesajı
                    for (int i = 0; i < Errors.Count; i++)
                    {
                        // Each error is shown in its own message box, but donen_bilgi_hata is
                        // overwritten on each pass, so only the last error's text stays in it.
                        donen_bilgi_hata = "Hata : " + fatno + " Nolu " + tarih.ToString() + " Tarihli Fatura Eklenemedi.Hata Detayı =" + Errors[i].Error + Errors[i].ID;
                        MessageBox.Show("Hata Oluştu sipariş Eklenemedi. Teknik Hata Datayı : " + Errors[i].Error + Errors[i].ID + " ");
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the SQL lookups, the conversions and the UnityObjects
                // calls alike. It shows the message, stack trace and inner exception, then returns
                // false without posting.
                System.Windows.Forms.MessageBox.Show(ex.Message + " :  " + ex.StackTrace + "  " + ex.InnerException, "Lobjects Dll Aktarım Hatası.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal. For
        /// example, O'NEIL becomes O''NEIL. A null value becomes an empty string instead of
        /// throwing.
        /// </summary>
        private static string SqlMetni(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }
    }

}

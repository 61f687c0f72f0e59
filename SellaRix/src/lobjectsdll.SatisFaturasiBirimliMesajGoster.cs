/*
 * Builds one sales invoice through the UnityObjects API and posts it. The invoice gets a single
 * dispatch line, then one transaction line per row of a DataTable, each followed by its discount
 * lines. Header values come from the parameters and from SQL lookups against the company's LG_
 * tables, whose prefix is built from mytype_logo.Sirketno. Each row triggers further lookups for
 * VAT, GL accounts, payment plan and unit conversion. Results go into shared fields:
 * LastSavedNumber_Satis_Faturasi_Ekle_birimli gets the saved number, donen_bilgi_hata a status
 * text and donene_satir_hatasi a zero-quantity warning.
 */
using UnityObjects;
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using SellaRix;
namespace SellaRix
{
    public partial class lobjectsdll
    {
        /// <summary>
        /// Returns true only when Post succeeds. satirlar is read by column position: 0 item code,
        /// 1 quantity, 2 unit price, 3 payment code, 4 to 8 five discount percentages, 9 unit code,
        /// 10 unit line number, 11 unit factor, 12 order reference (read only when SiparisFaturala
        /// is true) and 13 additional tax amount. Columns 10, 11 and 13 fall back to defaults when
        /// unreadable. A null or non-numeric value in column 1, 2 or 4 to 8 throws, which ends in
        /// the catch and a false return.
        /// </summary>
        public Boolean Satis_Faturasi_Ekle_birimli(string fatno, string belgeno, DateTime tarih, string ozelkod, string yetkikodu, string carikod, string stkod, int ambarkod, double toplamtutar, string genelvade, string Aciklama, DataTable satirlar, Boolean SiparisFaturala, string siparislogref,string ekkvhesabi,double genelindirimtutar,string sevkadreskodu, bool mesajgoster)
        {
            // Cleared first, because it is only set again on the success path, so a failed call
            // never leaves the number from an earlier call.
            LastSavedNumber_Satis_Faturasi_Ekle_birimli = "";
            try
            {
                // Both status fields are reset per call. donene_satir_hatasi is only set again by
                // a zero-quantity row, so it stays empty if no row had a zero quantity.
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
              
                // Creates an empty sales invoice object; New() further down starts the record that
                // the field writes then fill.
                Data fatura = unity.NewDataObject(DataObjectType.doSalesInvoice);
                object time = 0;
                // PackTime encodes only the hour, minute and second of tarih into time. That value
                // is written to both the invoice and the dispatch line, while the date goes
                // separately into DATE.
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref time);

                // Doubling single quotes lets the customer code sit inside the SQL string literals
                // below; a null code becomes an empty string.
                string carikodSql = (carikod ?? "").Replace("'", "''");
              
                // Fetches the accounting code linked to the customer card through the account
                // reference table, with the filters shown. The result goes into GL_CODE on both
                // the invoice and the dispatch line.
                string muhasebekodu = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + carikodSql + "') AND TYP=1)", false);

                // Reads the customer's trading group for TRADING_GRP. This query matches with
                // LIKE, so % or _ inside the customer code act as wildcards.
                string cariticaribaglantıgrubu = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + carikodSql + "'", false);


                // The description is upper-cased and cut into up to four 49-character pieces for
                // NOTES1 to NOTES4. For example, 120 characters give pieces of 49, 49 and 22, and
                // not4 stays empty.
                string notestr = Strings.UCase(Aciklama);
                int len;
                len = Strings.Len(notestr);
                string not1;
                string not2;
                string not3;
                string not4;
                not1 = ""; not2 = ""; not3 = ""; not4 = "";
               
                // A length of exactly 49 takes the next branch, so not1 holds all 49 characters and not2
                // stays empty.
                if (len < 49)
                {
                    not1 = notestr.Substring(0, len);
                }
                else if (len < 98)
                {
                    not1 = notestr.Substring(0, 49);
                    not2 = notestr.Substring(49, len - (49));
                }
                else if (len < 147)
                {
                    not1 = notestr.Substring(0, 49);
                    not2 = notestr.Substring(49, 49);
                    not3 = notestr.Substring(98, len - (98));
                }
                else
                {
                    not1 = notestr.Substring(0, 49);
                    not2 = notestr.Substring(49, 49);
                    not3 = notestr.Substring(98, 49);
                    // Text from position 147 onward goes to not4, which is then capped at 49
                    // characters, so anything past 196 characters is dropped.
                    not4 = notestr.Substring(147, len - (147));
                    if (not4.Length > 49)
                    {
                        not4 = notestr.Substring(147, 49);
                    }
                }                



                // Starts a new record on the data object; every field assignment below writes into
                // that record.
                fatura.New();
                fatura.DataFields.FieldByName("NUMBER").Value = fatno;
                fatura.DataFields.FieldByName("DATE").Value = tarih;
                fatura.DataFields.FieldByName("DOC_DATE").Value = tarih;
                fatura.DataFields.FieldByName("TIME").Value = time;
                fatura.DataFields.FieldByName("ARP_CODE").Value = carikod;
                fatura.DataFields.FieldByName("TYPE").Value = "8";
                fatura.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;
                fatura.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
                fatura.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                fatura.DataFields.FieldByName("AUTH_CODE").Value = yetkikodu;
                fatura.DataFields.FieldByName("GL_CODE").Value = muhasebekodu;
                fatura.DataFields.FieldByName("CREATED_BY").Value = 1;
                fatura.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
                fatura.DataFields.FieldByName("DIVISION").Value = isyeri;
                fatura.DataFields.FieldByName("DEPARTMENT").Value = bolum;
                fatura.DataFields.FieldByName("NOTES1").Value =not1;
                fatura.DataFields.FieldByName("NOTES2").Value = not2;
                fatura.DataFields.FieldByName("NOTES3").Value = not3;
                fatura.DataFields.FieldByName("NOTES4").Value = not4;
                fatura.DataFields.FieldByName("SALESMAN_CODE").Value = stkod;
                fatura.DataFields.FieldByName("TRADING_GRP").Value = cariticaribaglantıgrubu;  
                // Shipping address and payment code are only written when the argument is not an
                // empty string. A null passes this check and is written as is.
                if (sevkadreskodu != "")
                {
                    fatura.DataFields.FieldByName("SHIPLOC_CODE").Value = sevkadreskodu;
                }
             
        
              
                if (genelvade != "")
                {
                    fatura.DataFields.FieldByName("PAYMENT_CODE").Value = genelvade;
                }
            
               
             
                Lines linesirsaliyeler;
                // Adds a single dispatch line that copies the invoice header values and carries
                // INVOICED = 1. Index 0 is used because it is the first line appended to this
                // collection.
                linesirsaliyeler = fatura.DataFields.FieldByName("DISPATCHES").Lines;
                if (linesirsaliyeler.AppendLine())
                {
                    linesirsaliyeler[0].FieldByName("TYPE").Value = "8";
                    linesirsaliyeler[0].FieldByName("NUMBER").Value = fatno;
                    linesirsaliyeler[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                    linesirsaliyeler[0].FieldByName("AUTH_CODE").Value = yetkikodu;
                    linesirsaliyeler[0].FieldByName("AUXIL_CODE").Value = ozelkod;
                    linesirsaliyeler[0].FieldByName("DATE").Value = tarih;
                    linesirsaliyeler[0].FieldByName("TIME").Value = time;
                    linesirsaliyeler[0].FieldByName("DOC_NUMBER").Value = belgeno;
                    linesirsaliyeler[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                    linesirsaliyeler[0].FieldByName("ARP_CODE").Value = carikod;
                    linesirsaliyeler[0].FieldByName("INVOICED").Value = 1;
                    linesirsaliyeler[0].FieldByName("GL_CODE").Value = muhasebekodu;
                    linesirsaliyeler[0].FieldByName("DIVISION").Value = isyeri;
                    linesirsaliyeler[0].FieldByName("SOURCE_WH").Value = ambarkod;
                    linesirsaliyeler[0].FieldByName("SOURCE_COST_GRP").Value = ambarkod;
                    linesirsaliyeler[0].FieldByName("SALESMANCODE").Value = stkod;
                }

                 // The same variable now holds the TRANSACTIONS collection, so from here on every
                 // index refers to transaction lines, not the dispatch line.
                 linesirsaliyeler = fatura.DataFields.FieldByName("TRANSACTIONS").Lines;
               
                // j is the index of the next transaction line. Every write to linesirsaliyeler[j]
                // after an AppendLine relies on j matching the number of lines already appended.
                int j = 0;

                // Each row yields one item line followed by zero to five discount lines. For
                // example, a row with discounts of 10 and 5 adds three lines at j, j+1 and j+2.
                foreach (DataRow drow in satirlar.Rows)
                {

                    // If AppendLine returns false, the whole row is skipped and j is not advanced.
                    if (linesirsaliyeler.AppendLine())
                    {
                        // The item code, with quotes doubled, is embedded in every per-item lookup
                        // below. Those lookups match with LIKE.
                        string ltxt = drow[0].ToString();
                        string ltxtSql = ltxt.Replace("'", "''");
                        // Reads the item's VAT rate from the item card for VAT_RATE. Text that is
                        // not an integer makes Convert.ToInt32 throw, which ends the call in the
                        // outer catch.
                        int satvergilerıresmi = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + ltxtSql + "'", false));

                        string glhesabı1 = "600.01.018";
                        // GL_CODE1 is looked up from the item's account reference row with TYP =
                        // 3, and the lookup result replaces the initial literal.
                        glhesabı1 = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + ltxtSql + "')  AND TYP = 3 )", false);
                        string glhesabı2 = "391.01.018";
                        // GL_CODE2 is looked up from the accounting code row whose VATRATE equals
                        // the item's VAT, with MODNR = 41.
                        glhesabı2 = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN( SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_ACCCODES  WHERE  VATRATE=(SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + ltxtSql + "') AND MODNR=41)", false);
                        // Payment code: column 3 is used first, then the item's payment plan code.
                        // If both are empty, "0" is written to PAYMENT_CODE.
                        string odvade = drow[3].ToString();
                        if (odvade == "")
                        {
                            odvade = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + ltxtSql + "')", false);
                            if (odvade == "")
                            {
                                odvade = "0";
                            }

                        }                        
                        // Unit factor from column 11. A null, missing or non-numeric value leaves
                        // the default 1, which also selects the katsayi == 1 branch below.
                        double katsayi=1;
                        try
                        {
                            katsayi= Convert.ToDouble(drow[11]);
                        }
                        catch
                        {
                            
                        }
                        // Unit line number from column 10, defaulting to 1 when unreadable.
                        // Convert.ToInt32 rounds it to pick the LINENR row in the conversion
                        // lookup, with banker's rounding, so 2.5 becomes 2.
                        double katsayi_LINENR =1;
                        try
                        {
                            katsayi_LINENR = Convert.ToDouble(drow[10]);
                        }
                        catch
                        {

                        }
                        // Written to UNIT_CODE and compared with "KL." in the explicit-factor
                        // branch below.
                        string birim = drow[9].ToString();
                        



                            double sipmiktarı = 0;
                            sipmiktarı = Convert.ToDouble(drow[1]);
                            // A zero quantity is recorded in donene_satir_hatasi and shown in a
                            // message box even when mesajgoster is false. It is then replaced by
                            // 1, so the line is still written and the later division by quantity
                            // cannot divide by zero. Negative quantities pass unchanged.
                            if (sipmiktarı == 0)
                            {
                                donene_satir_hatasi = fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                                MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                sipmiktarı = 1;
                            }
                            // The line total is price times quantity before any discount, e.g.
                            // 12.5 × 8 = 100. It is written to both TOTAL and TOTAL_NET.
                            double birimfiyat = Convert.ToDouble(drow[2]);
                            double tutar = birimfiyat * sipmiktarı;
                            linesirsaliyeler[j].FieldByName("TYPE").Value = 0;
                            linesirsaliyeler[j].FieldByName("MASTER_CODE").Value = ltxt;
                            // The order reference from column 12 is only written when
                            // SiparisFaturala is true; otherwise that column is never read.
                            if (SiparisFaturala == true)
                            {
                                linesirsaliyeler[j].FieldByName("ORDER_REFERENCE").Value = drow[12].ToString();
                            }
                            linesirsaliyeler[j].FieldByName("QUANTITY").Value = sipmiktarı;
                            linesirsaliyeler[j].FieldByName("PRICE").Value = birimfiyat;
                            linesirsaliyeler[j].FieldByName("TOTAL").Value = tutar;
                           
                            linesirsaliyeler[j].FieldByName("UNIT_CODE").Value = birim;
                            linesirsaliyeler[j].FieldByName("PC_PRICE").Value = birimfiyat;
                            linesirsaliyeler[j].FieldByName("TOTAL_NET").Value = tutar;
                            linesirsaliyeler[j].FieldByName("VAT_RATE").Value = satvergilerıresmi;

                            // Multiplies the two conversion factors of the item's unit row
                            // selected by katsayi_LINENR. The product is only used in the "AD."
                            // case below.
                            string birimcarpani = sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=" + Convert.ToInt32(katsayi_LINENR).ToString() + " AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + ltxtSql + "') ORDER BY IT.ITEMREF", false);

                            // Counts the units in the item's unit set. UNIT_CONV1 and UNIT_CONV2
                            // are only written when the set has more than one unit; otherwise they
                            // are left untouched in every branch.
                            int birimkontrolsayisi = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + ltxtSql + "' ) ", false));
                            // With the default factor of 1, the conversion depends on the unit
                            // set. If the lookup of a unit code matching 'AD%' returns exactly
                            // "AD.", UNIT_CONV1 gets the looked-up product, e.g. factors 12 and 1
                            // give 12. Otherwise both fields become 1.
                            if (katsayi == 1)
                            {
                                if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + ltxtSql + "') ", false) == "AD.")
                                {
                                    if (birimkontrolsayisi > 1)
                                    {
                                        linesirsaliyeler[j].FieldByName("UNIT_CONV2").Value = 1;
                                        linesirsaliyeler[j].FieldByName("UNIT_CONV1").Value = Convert.ToDouble(birimcarpani);
                                        
                                    }


                                }
                                else
                                {

                                    if (birimkontrolsayisi > 1)
                                    {
                                        linesirsaliyeler[j].FieldByName("UNIT_CONV2").Value = 1;
                                        linesirsaliyeler[j].FieldByName("UNIT_CONV1").Value = 1;
                                       
                                    }
                                }
                            }
                            else
                            {
                                
                               
                                // With an explicit factor, unit "KL." gets 1 for both fields. Any
                                // other unit gets UNIT_CONV2 = katsayi and UNIT_CONV1 = 1, so a
                                // factor of 6 gives 6 and 1.
                                if (birim == "KL.")
                                {
                                    if (birimkontrolsayisi > 1)
                                    {
                                        linesirsaliyeler[j].FieldByName("UNIT_CONV2").Value = 1;
                                        linesirsaliyeler[j].FieldByName("UNIT_CONV1").Value = 1;
                                        
                                    }
                                    }
                                else
                                {
                                    if (birimkontrolsayisi > 1)
                                    {
                                        linesirsaliyeler[j].FieldByName("UNIT_CONV2").Value = katsayi;
                                        linesirsaliyeler[j].FieldByName("UNIT_CONV1").Value = 1;
                                        
                                    }
                                }
                            }

                            // Each non-zero percentage in columns 4 to 8 is applied to the amount
                            // left after the earlier ones, so the discounts compound rather than
                            // add up.
                            double iskonto1 = Convert.ToDouble(drow[4]);
                            double iskonto2 = Convert.ToDouble(drow[5]);
                            double iskonto3 = Convert.ToDouble(drow[6]);
                            double iskonto4 = Convert.ToDouble(drow[7]);
                            double iskonto5 = Convert.ToDouble(drow[8]);
                            double iskontotutari = 0;
                            double iskontotutari2 = 0;
                            double iskontotutari3 = 0;
                            double iskontotutari4 = 0;
                            double iskontotutari5 = 0;
                            double toplamiskontotutari = 0;
                            // Example: tutar 1000 with 10% gives 100 and leaves 900, then 5% gives
                            // 45 and leaves 855, a total of 145 rather than 150. A zero percentage
                            // is skipped, and the next one applies to the unchanged subtotal.
                            double aratoplam = tutar;
                            if (iskonto1 != 0)
                            {
                                iskontotutari = (tutar / 100) * iskonto1;
                                toplamiskontotutari += iskontotutari;
                                // At this point the running total holds only the first discount,
                                // so this subtracts exactly iskontotutari.
                                aratoplam -= toplamiskontotutari;
                            }
                            if (iskonto2 != 0)
                            {
                                iskontotutari2 = (aratoplam / 100) * iskonto2;
                                toplamiskontotutari += iskontotutari2;
                                aratoplam -= iskontotutari2;
                            }
                            if (iskonto3 != 0)
                            {
                                iskontotutari3 = (aratoplam / 100) * iskonto3;
                                toplamiskontotutari += iskontotutari3;
                                aratoplam -= iskontotutari3;
                            }
                            if (iskonto4 != 0)
                            {
                                iskontotutari4 = (aratoplam / 100) * iskonto4;
                                toplamiskontotutari += iskontotutari4;
                                aratoplam -= iskontotutari4;
                            }
                            if (iskonto5 != 0)
                            {
                                iskontotutari5 = (aratoplam / 100) * iskonto5;
                                toplamiskontotutari += iskontotutari5;
                                aratoplam -= iskontotutari5;
                            }




                            // The GL codes and payment code come from the lookups above. The
                            // warehouse number fills both the source index and the cost group.
                            linesirsaliyeler[j].FieldByName("GL_CODE1").Value = glhesabı1;
                            linesirsaliyeler[j].FieldByName("GL_CODE2").Value = glhesabı2;
                            linesirsaliyeler[j].FieldByName("PAYMENT_CODE").Value = odvade;
                            linesirsaliyeler[j].FieldByName("SOURCEINDEX").Value = ambarkod;
                            linesirsaliyeler[j].FieldByName("SOURCECOSTGRP").Value = ambarkod;

                            // Additional tax amount from column 13. Unreadable values leave 0, and
                            // only a positive amount writes the additional-tax fields below.
                            double kvyuzdesi = 0;
                            try
                            {
                                kvyuzdesi = Convert.ToDouble(drow[13]);
                            }
                            catch
                            {

                            }
                            
                            if (kvyuzdesi > 0)
                            {
                                string kvkodu = sqlsorgularım_logo.sqloku_sorgu("SELECT TAXCODE  FROM LG_" + mytype_logo.Sirketno + "_ADDTAX  WHERE LOGICALREF =(select ADDTAXREF  from LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + ltxtSql + "') ", false);
                                linesirsaliyeler[j].FieldByName("ADD_TAX_AMOUNT").Value = kvyuzdesi;
                                // The conversion factor is the amount divided by quantity, e.g. 50
                                // over 10 units gives 5. The quantity cannot be zero here, because
                                // a zero was replaced by 1 above.
                                linesirsaliyeler[j].FieldByName("ADD_TAX_CONV_FACT").Value = kvyuzdesi / sipmiktarı ;
                                linesirsaliyeler[j].FieldByName("GL_CODE5").Value = ekkvhesabi;
                                linesirsaliyeler[j].FieldByName("ADD_TAX_CODE").Value = kvkodu;

                            }

                         
                            // Salesman code and billed flag complete the item line; j is then
                            // advanced past it.
                            linesirsaliyeler[j].FieldByName("SALEMANCODE").Value = stkod;
                            linesirsaliyeler[j].FieldByName("BILLED").Value = 1;


                            j++;
                            // Each non-zero discount adds a line with TYPE 2 after the item line,
                            // carrying its rate and the amount computed above. j is advanced
                            // whether or not AppendLine succeeded.
                            if (iskonto1 != 0)
                            {
                                
                                if (linesirsaliyeler.AppendLine())
                                {
                                    linesirsaliyeler[j].FieldByName("TYPE").Value = 2;
                                    linesirsaliyeler[j].FieldByName("DISCOUNT_RATE").Value = iskonto1;
                                    linesirsaliyeler[j].FieldByName("TOTAL").Value = iskontotutari;


                                    linesirsaliyeler[j].FieldByName("SALEMANCODE").Value = stkod;
                                }
                                j++;
                            }
                            if (iskonto2 != 0)
                            {
                                
                                if (linesirsaliyeler.AppendLine())
                                {
                                    linesirsaliyeler[j].FieldByName("TYPE").Value = 2;
                                    linesirsaliyeler[j].FieldByName("DISCOUNT_RATE").Value = iskonto2;
                                    linesirsaliyeler[j].FieldByName("TOTAL").Value = iskontotutari2;


                                    linesirsaliyeler[j].FieldByName("SALEMANCODE").Value = stkod;
                                }
                                j++;
                            }
                            if (iskonto3 != 0)
                            {
                                
                                if (linesirsaliyeler.AppendLine())
                                {
                                    linesirsaliyeler[j].FieldByName("TYPE").Value = 2;
                                    linesirsaliyeler[j].FieldByName("DISCOUNT_RATE").Value = iskonto3;
                                    linesirsaliyeler[j].FieldByName("TOTAL").Value = iskontotutari3;


                                    linesirsaliyeler[j].FieldByName("SALEMANCODE").Value = stkod;
                                }
                                j++;
                            }
                            if (iskonto4 != 0)
                            {
                                
                                if (linesirsaliyeler.AppendLine())
                                {
                                    linesirsaliyeler[j].FieldByName("TYPE").Value = 2;
                                    linesirsaliyeler[j].FieldByName("DISCOUNT_RATE").Value = iskonto4;
                                    linesirsaliyeler[j].FieldByName("TOTAL").Value = iskontotutari4;


                                    linesirsaliyeler[j].FieldByName("SALEMANCODE").Value = stkod;
                                }
                                j++;
                            }
                            if (iskonto5 != 0)
                            {
                                if (linesirsaliyeler.AppendLine())
                                {
                                    linesirsaliyeler[j].FieldByName("TYPE").Value = 2;
                                    linesirsaliyeler[j].FieldByName("DISCOUNT_RATE").Value = iskonto5;
                                    linesirsaliyeler[j].FieldByName("TOTAL").Value = iskontotutari5;


                                    linesirsaliyeler[j].FieldByName("SALEMANCODE").Value = stkod;
                                }
                                j++;
                            }
                        

                        
                    }

                }
                // A positive general discount adds one last TYPE 2 line after all rows, with a
                // fixed amount instead of a rate and DETAIL_LEVEL and DISCEXP_CALC set to 1. Zero
                // or negative values add nothing.
                if (genelindirimtutar > 0)
                {
                    if (linesirsaliyeler.AppendLine())
                    {
                        linesirsaliyeler[j].FieldByName("TYPE").Value = 2;
                        linesirsaliyeler[j].FieldByName("DETAIL_LEVEL").Value = 1;
                        linesirsaliyeler[j].FieldByName("DISCEXP_CALC").Value = 1;
                        linesirsaliyeler[j].FieldByName("TOTAL").Value = genelindirimtutar;
                        linesirsaliyeler[j].FieldByName("SALEMANCODE").Value = stkod;

                    }
                    j++;
                }

               
                // The validation error collection is taken before Post and only read if Post
                // fails.
                var errors = fatura.ValidateErrors;
               
                // Post saves the invoice: true leads to the success path, false to the error
                // report.
                if (fatura.Post())
                {               


                    try 
	                {	    
		                 // Reads the saved number back from the NUMBER field. If that read throws,
		                 // the number stays empty but the call still returns true.
		                 LastSavedNumber_Satis_Faturasi_Ekle_birimli =fatura.DataFields.FieldByName("NUMBER").Value.ToString();    
                  
	                }
	                catch 
	                {
		
	                }
                    // On success, donen_bilgi_hata gets a confirmation text with the invoice
                    // number and date.
                    donen_bilgi_hata = fatno + " Nolu " + tarih.ToString() + " Tarihli  Fatura Eklendi";
                    
                    return true;
                }
                else
                {
                    // After a failed Post, errors are only reported when mesajgoster is true. In
                    // that case donen_bilgi_hata ends up holding the last error in the collection;
                    // otherwise it stays empty.
                    if (mesajgoster == true)
                    {


                        // Shows one message box per validation error, each with the error text
                        // followed by its ID.
                        for (int i = 0; i < errors.Count; i++)
                        {
                            donen_bilgi_hata = "Hata : " + fatno + " Nolu " + tarih.ToString() + " Tarihli Fatura Eklenemedi.Hata Detayı =" + errors[i].Error + errors[i].ID;
                            MessageBox.Show("Hata Oluştu sipariş Eklenemedi. Teknik Hata Datayı : " + errors[i].Error + errors[i].ID + " ");

                        }
                    }
                    return false;
                }
               
            }
            catch (Exception hata)
            {
                // Any exception lands here, including conversion failures on row columns or lookup
                // results. The dialog with message, stack trace and inner exception appears only
                // when mesajgoster is true.
                if (mesajgoster == true)
                { 
                  MessageBox.Show(hata.Message + " :  " + hata.StackTrace + "  " + hata.InnerException, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // donen_bilgi_hata is not set on this path, so it stays as reset at the start, and
                // no number is saved.
                return false;
            }
        }
       
    }
}

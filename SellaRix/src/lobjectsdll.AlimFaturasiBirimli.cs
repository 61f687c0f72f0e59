/*
 * Builds a purchase invoice through the UnityObjects data-object API and posts it, returning true
 * only when Post succeeds. Header values come from the arguments. Ledger accounts, VAT rates,
 * payment codes, unit data and additional-tax codes are read on each call by SQL queries against
 * the company tables named with mytype_logo.Sirketno. The description is cut into four note
 * fields, and the header and a single dispatch line are filled. Each DataTable row then becomes an
 * item line followed by its discount lines, with an optional invoice-wide discount line at the
 * end. The outcome is reported through message boxes and through the shared fields
 * donen_bilgi_hata, donene_satir_hatasi and LastSavedNumber_Satis_Faturasi_Ekle_birimli.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using UnityObjects;
using Microsoft.VisualBasic;


namespace SellaRix
{
    public partial class lobjectsdll
    {
        /// <summary>
        /// Expects satirlar rows laid out by column index: 0 item code, 1 quantity, 2 unit price, 3
        /// payment code, 4 to 8 cascading discount rates, 9 unit code, 10 unit line number, 11
        /// barem, 12 order reference, 13 additional tax total. Any exception in the body is caught,
        /// shown in a dialog and turned into false, so callers only see the Boolean and the status
        /// fields.
        /// </summary>
        public Boolean Alim_Faturasi_Ekle_birimli(string fatno, string belgeno, DateTime tarih, string ozelkod, string yetkikodu, string carikod, string stkod, int ambarkod, double toplamtutar, string genelvade, string Aciklama, DataTable satirlar, Boolean SiparisFaturala, string siparislogref, string ekkvhesabi, double genelindirimtutar, string dokumanizlemeno, string MasrafKodu)
        {
            // Cleared first so that a call that fails or throws leaves it empty; it is written
            // again only after a successful Post.
            LastSavedNumber_Satis_Faturasi_Ekle_birimli = "";
            try
            {
                // Both status strings start empty on each call; the first may be overwritten on
                // success or on a validation failure, the second only when a row has zero
                // quantity.
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                // Call the NewDataObject method of the unity application object.
                UnityObjects.Data objData = unity.NewDataObject(UnityObjects.DataObjectType.doPurchInvoice);

                //  Call the PackTime method of the unity application object.
                object Parameter = 0;
                // PackTime writes the packed hour, minute and second into Parameter, which is then
                // used as TIME on both the header and the dispatch line.
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref Parameter);

                // Doubles single quotes so the code can sit inside the quoted SQL literals below;
                // a null carikod becomes an empty string here, though the unescaped carikod is
                // still what goes into ARP_CODE.
                string carikodSql = (carikod ?? "").Replace("'", "''");

                // Cari Cariye Bagli Satis Muhasebesi Alcak
                string GL_CODE_CARI = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE'" + carikodSql + "') AND TYP=1)", false);

                // Trading group of the same account card, written to the header's TRADING_GRP.
                string TRADINGGRP = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + carikodSql + "'", false);
            

                //Aciklama lar buyuk harf 49* 4 parca =max 196 karakter
                string tempaciklama = Strings.UCase(Aciklama);
                // The length of the upper-cased text decides how many of the four 49-character
                // note slots get used.
                int uzunluk = Strings.Len(tempaciklama);
                string Aciklama1 = "";
                string Aciklama2 = "";
                string Aciklama3 = "";
                string Aciklama4 = "";

                // Example: 120 characters give Aciklama1 = characters 0 to 48, Aciklama2 = 49 to
                // 97 and Aciklama3 = the last 22; a text of exactly 49 characters goes to the else
                // branch and leaves Aciklama2 empty.
                if (uzunluk < 49)
                {
                    Aciklama1 = tempaciklama.Substring(0, uzunluk);
                }
                else
                {
                    if (uzunluk < 98)
                    {
                        Aciklama1 = tempaciklama.Substring(0, 49);
                        Aciklama2 = tempaciklama.Substring(49, tempaciklama.Length - 49);
                    }
                    else
                    {
                        if (uzunluk < 147)
                        {
                            Aciklama1 = tempaciklama.Substring(0, 49);
                            Aciklama2 = tempaciklama.Substring(49, 49);
                            Aciklama3 = tempaciklama.Substring(98, tempaciklama.Length - 98);
                           
                        }
                        else
                        {
                            Aciklama1 = tempaciklama.Substring(0, 49);
                            Aciklama2 = tempaciklama.Substring(49, 49);
                            Aciklama3 = tempaciklama.Substring(98, 49);
                            Aciklama4 = tempaciklama.Substring(147, tempaciklama.Length - 147);
                            // Example: 250 characters leave a 103-character remainder here, which
                            // is cut to 49, so characters 196 to 249 are not stored.
                            if (Aciklama4.Length>49)
                            {
                                Aciklama4 = tempaciklama.Substring(147, 49);

                            }
                        }
                    }
                }

                //  Call the New method of the DataObject object.
                objData.New();




                //  Insert to DataField.
                objData.DataFields.FieldByName("NUMBER").Value = fatno;
                objData.DataFields.FieldByName("DATE").Value = tarih;
                objData.DataFields.FieldByName("DOC_DATE").Value = tarih;
                objData.DataFields.FieldByName("TIME").Value = Parameter;
                objData.DataFields.FieldByName("ARP_CODE").Value = carikod;
                objData.DataFields.FieldByName("TYPE").Value = "1";
                objData.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;
                objData.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
                objData.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                objData.DataFields.FieldByName("AUTH_CODE").Value = yetkikodu;
                // GL_CODE_CARI is the account code linked to the account card through CRDACREF
                // with TRCODE 5 and TYP 1; it goes on the header and again on the dispatch line.
                objData.DataFields.FieldByName("GL_CODE").Value = GL_CODE_CARI;
                objData.DataFields.FieldByName("CREATED_BY").Value = 1;
                objData.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
                // isyeri and bolum are read from the class's shared state, not from the arguments.
                objData.DataFields.FieldByName("DIVISION").Value = isyeri;
                objData.DataFields.FieldByName("DEPARTMENT").Value = bolum;
                objData.DataFields.FieldByName("NOTES1").Value = Aciklama1;
                objData.DataFields.FieldByName("NOTES2").Value = Aciklama2;
                objData.DataFields.FieldByName("NOTES3").Value = Aciklama3;
                objData.DataFields.FieldByName("NOTES4").Value = Aciklama4;
            


                objData.DataFields.FieldByName("SALESMAN_CODE").Value = stkod;
                objData.DataFields.FieldByName("TRADING_GRP").Value = TRADINGGRP;
                // Payment plan, overhead code and document tracking number are set only when
                // non-empty; an empty argument leaves the field unset by this code.
                if (genelvade != "")
                {
                    objData.DataFields.FieldByName("PAYMENT_CODE").Value = genelvade;
                }

                if (MasrafKodu != "")
                {
                    objData.DataFields.FieldByName("OHP_CODE").Value = MasrafKodu;
                 }

                if (dokumanizlemeno != "")
                {
                    objData.DataFields.FieldByName("DOC_TRACK_NR").Value = dokumanizlemeno;
                 }



                // A single dispatch line at index 0 repeats the header's number, date, codes,
                // warehouse and account and is marked INVOICED; if AppendLine returns false, the
                // invoice is posted without it.
                UnityObjects.Lines objDisExLines = objData.DataFields.FieldByName("DISPATCHES").Lines;
                // Call the AppendLine method of the DISPATCHES object.
                if (objDisExLines.AppendLine())
                {
                    objDisExLines[0].FieldByName("TYPE").Value = "1";
                    objDisExLines[0].FieldByName("NUMBER").Value = fatno;
                    objDisExLines[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                    objDisExLines[0].FieldByName("AUTH_CODE").Value = yetkikodu;
                    objDisExLines[0].FieldByName("AUXIL_CODE").Value = ozelkod;

                    objDisExLines[0].FieldByName("DATE").Value = tarih;
                    objDisExLines[0].FieldByName("TIME").Value = Parameter;

                    objDisExLines[0].FieldByName("DOC_NUMBER").Value = belgeno;
                    objDisExLines[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                    objDisExLines[0].FieldByName("ARP_CODE").Value = carikod;
                    objDisExLines[0].FieldByName("INVOICED").Value = 1;
                    objDisExLines[0].FieldByName("GL_CODE").Value = GL_CODE_CARI;
                    objDisExLines[0].FieldByName("DIVISION").Value = isyeri;
                    objDisExLines[0].FieldByName("SOURCE_WH").Value = ambarkod;
                    // The warehouse number is also used as the source cost group, on the dispatch
                    // line and on each item line.
                    objDisExLines[0].FieldByName("SOURCE_COST_GRP").Value = ambarkod;

                    objDisExLines[0].FieldByName("SALESMANCODE").Value = stkod;
                    if (MasrafKodu != "")
                    {
                        objDisExLines[0].FieldByName("OHP_CODE").Value = MasrafKodu;
                     }
                  
                }
                // TRANSACTIONS holds item lines and discount lines in one list, in the order they
                // are appended.
                UnityObjects.Lines objTransLines = objData.DataFields.FieldByName("TRANSACTIONS").Lines;
                // Index of the next transaction line to fill; fields are written by index, so it
                // must step forward once for every appended line, whether item or discount.
                int satirsirasi = 0;
                foreach (DataRow ddr in satirlar.Rows)
                {
                  // If AppendLine fails for an item, the whole row, discounts included, is skipped
                  // and satirsirasi stays where it is.
                  if (objTransLines.AppendLine())
                    {
                        string malzemekodu = ddr[0].ToString();
                        string malzemekoduSql = malzemekodu.Replace("'", "''");

                        // The VAT text is converted to Int32, so it must be a whole number;
                        // anything else throws and the method ends in the outer catch with false.
                        int vergioran = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + malzemekoduSql + "'", false));

                        string muhasebe_alis = "153.01.018";
                        // Purchase account: the code of the first CRDACREF account with TYP 1
                        // linked to the item card, written later to GL_CODE1.
                        muhasebe_alis = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + malzemekoduSql + "')  AND TYP = 1 )", false);

                        string muhasebe_iade = "191.01.018";
                        // Second ledger code: the account in ACCCODES whose VATRATE equals the
                        // item's VAT and whose MODNR is 40, written later to GL_CODE2.
                        muhasebe_iade = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN( SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_ACCCODES  WHERE  VATRATE=(SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + malzemekoduSql + "') AND MODNR=40 )", false);

                        // Payment code priority: the row's column 3, else the item's payment plan
                        // code, else "0".
                        string payment = ddr[3].ToString();
                         if (ddr[3].ToString() == "")
                        {

                           payment = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + malzemekoduSql + "')"  , false);

                            
                            if (payment == "")
                            {
                                payment = "0";
                              }

                        }
                        // barem and unitsetline1 fall back to 1 when their columns hold values
                        // that can't be converted, so a row without unit data still posts.
                        double barem = 1;
                        try
                        {
                            barem = Convert.ToDouble(ddr[11]);
                        }
                        catch (Exception)
                        {


                        }

                        double unitsetline1 = 1;
                        try
                        {
                            unitsetline1 = Convert.ToDouble(ddr[10]);
                        }
                        catch (Exception)
                        {


                        }

                        // Unit code as given by the row; it is compared with "KL." in the
                        // conversion rules below.
                        string olcubirim = ddr[9].ToString();
                        double amount = 0;
                         // The quantity keeps its fractional part. Example: 2.7 stays 2.7, and a
                         // quantity of 0 takes the branch below.
                         amount = Convert.ToDouble(ddr[1]);
                        // A zero quantity is reported in donene_satir_hatasi and in a dialog, then
                        // replaced by 1 so the line can still be posted and the later division by
                        // amount stays finite.
                        if (amount == 0)
                        {
                            donene_satir_hatasi = fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                            MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            amount = 1;


                        }
                        // Column 2 is the unit price; unlike barem it has no fallback, so a
                        // non-numeric price ends the call in the outer catch.
                        double price = Convert.ToDouble(ddr[2]);

                       
                            // Gross line value before discounts, e.g. price 12.5 × amount 4 = 50;
                            // it fills both TOTAL and TOTAL_NET and is the base of the discount
                            // chain.
                            double total = price * amount;
                        
                        objTransLines[satirsirasi].FieldByName("TYPE").Value = 0;
                        objTransLines[satirsirasi].FieldByName("MASTER_CODE").Value = malzemekodu;
                        // Column 12 is read and written as ORDER_REFERENCE only when
                        // SiparisFaturala is true.
                        if (SiparisFaturala == true)// parametreden gelen sipariş referansını satıra işleyecek.
                        { objTransLines[satirsirasi].FieldByName("ORDER_REFERENCE").Value = ddr[12].ToString(); }

                        objTransLines[satirsirasi].FieldByName("QUANTITY").Value = amount;
                        objTransLines[satirsirasi].FieldByName("PRICE").Value = price;
                        objTransLines[satirsirasi].FieldByName("TOTAL").Value = total;
                        objTransLines[satirsirasi].FieldByName("UNIT_CODE").Value = olcubirim;
                        objTransLines[satirsirasi].FieldByName("PC_PRICE").Value = price;
                        objTransLines[satirsirasi].FieldByName("TOTAL_NET").Value = total;
                        objTransLines[satirsirasi].FieldByName("VAT_RATE").Value = vergioran;

                        // The overhead code is copied into both OHP_CODE1 and OHP_CODE2 of every
                        // item line.
                        if (MasrafKodu != "")
                        {
                            objTransLines[satirsirasi].FieldByName("OHP_CODE1").Value = MasrafKodu;
                            objTransLines[satirsirasi].FieldByName("OHP_CODE2").Value = MasrafKodu;
                        }


                        // Product of both conversion factors for the unit line that column 10
                        // selects, fraction included. Convert.ToDouble throws if the query
                        // returns empty text.
                        double ilkcevrim = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=" + Convert.ToInt32(unitsetline1).ToString() + " AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malzemekoduSql + "') ORDER BY IT.ITEMREF",false));
                          // Number of units in the item's unit set; when it is 1 or less, none of
                          // the branches below write UNIT_CONV1 or UNIT_CONV2.
                          int birimsayisi =Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu( " SELECT COUNT(CODE) FROM LG_"+ mytype_logo.Sirketno +"_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_"+ mytype_logo.Sirketno +"_ITEMS WHERE CODE LIKE '"+ malzemekoduSql +"' ) ",false));

                        // These rules apply only when the unit set has more than one unit. With
                        // barem 1: if the code found by the 'AD%' query is "AD.", UNIT_CONV1 gets
                        // ilkcevrim, otherwise 1, and UNIT_CONV2 is 1 either way. With any other
                        // barem: unit "KL." gives 1 and 1; other units give UNIT_CONV1 1 and
                        // UNIT_CONV2 = barem, so barem 12 yields 1 and 12.
                        if (barem == 1)
                        {

                            if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malzemekoduSql + "') ", false) == "AD.")
                            {
                                if (birimsayisi > 1)
                                {
 
                                    objTransLines[satirsirasi].FieldByName("UNIT_CONV2").Value = 1;
                                    objTransLines[satirsirasi].FieldByName("UNIT_CONV1").Value = ilkcevrim;

                                }
                            }
                            else if (birimsayisi > 1)
                            {

                                objTransLines[satirsirasi].FieldByName("UNIT_CONV2").Value = 1;
                                objTransLines[satirsirasi].FieldByName("UNIT_CONV1").Value = 1;
                            }
                        }
                        else
                        {
                            if (olcubirim == "KL.")
                            {
                                if (birimsayisi > 1)
                                {
                                    objTransLines[satirsirasi].FieldByName("UNIT_CONV2").Value = 1;
                                    objTransLines[satirsirasi].FieldByName("UNIT_CONV1").Value = 1;
                                }

                            }
                            else
                            {
                                if (birimsayisi > 1)
                                {
                                    objTransLines[satirsirasi].FieldByName("UNIT_CONV2").Value = barem;
                                    objTransLines[satirsirasi].FieldByName("UNIT_CONV1").Value = 1;
                                }
                            }
                        }

                        // Discount rate columns 4 to 8 have no try/catch, so a value that can't
                        // convert throws and ends the call in the outer catch.
                        double iskontooran1 = Convert.ToDouble(ddr[4]);
                        double iskontooran2 = Convert.ToDouble(ddr[5]);
                        double iskontooran3 = Convert.ToDouble(ddr[6]);
                        double iskontooran4 = Convert.ToDouble(ddr[7]);
                        double iskontooran5 = Convert.ToDouble(ddr[8]);
                        double iskonto1 = 0;
                        double iskonto2 = 0;
                        double iskonto3 = 0;
                        double iskonto4 = 0;
                        double iskonto5 = 0;
                        double toplamiskonto = 0;
                        // Discounts cascade: the first applies to total, and each later one to
                        // what remains after all earlier ones. Example: total 1000 with rates 10
                        // and 5 gives iskonto1 = 100 and kalantutar 900, then iskonto2 = 45 and
                        // kalantutar 855. A zero rate is skipped and leaves kalantutar unchanged.
                        double kalantutar = total;
                        if (iskontooran1 != 0)
                        {
                            iskonto1 = total / 100 * iskontooran1;
                            toplamiskonto += iskonto1;
                            kalantutar = total - toplamiskonto;
                        }
                        if (iskontooran2 != 0)
                        {
                            iskonto2 = kalantutar / 100 * iskontooran2;
                            toplamiskonto += iskonto2;
                            kalantutar = total - toplamiskonto;
                        }
                        if (iskontooran3 != 0)
                        {
                            iskonto3 = kalantutar / 100 * iskontooran3;
                            toplamiskonto += iskonto3;
                            kalantutar = total - toplamiskonto;
                        }
                        if (iskontooran4 != 0)
                        {
                            iskonto4 = kalantutar / 100 * iskontooran4;
                            toplamiskonto += iskonto4;
                            kalantutar = total - toplamiskonto;
                        }
                        if (iskontooran5 != 0)
                        {
                            iskonto5 = kalantutar / 100 * iskontooran5;
                            toplamiskonto += iskonto5;
                            kalantutar = total - toplamiskonto;
                        }

                        string GL_CODE1 = muhasebe_alis;
                        string GL_CODE2 = muhasebe_iade;
                        string kkodemekodu = payment;

                        // Both ledger codes and the payment code come from the per-item lookups
                        // above, not from the header.
                        objTransLines[satirsirasi].FieldByName("GL_CODE1").Value = GL_CODE1;
                        objTransLines[satirsirasi].FieldByName("GL_CODE2").Value = GL_CODE2;

                        objTransLines[satirsirasi].FieldByName("PAYMENT_CODE").Value = kkodemekodu;
                        objTransLines[satirsirasi].FieldByName("SOURCEINDEX").Value = ambarkod;
                    
                        
                        objTransLines[satirsirasi].FieldByName("SOURCECOSTGRP").Value = ambarkod;
                       

                        // Column 13 is the row's additional tax total; it stays 0 when missing or
                        // not numeric, and only a positive value adds the tax fields.
                        double ektoplam = 0;
                        try
                        {
                            ektoplam = Convert.ToDouble(ddr[13]);
                        }
                        catch
                        {
                        }
                        


                        if (ektoplam > 0)
                        {
                            // Additional tax code of the item, read from ADDTAX through the item's
                            // ADDTAXREF.
                            string ek1def = sqlsorgularım_logo.sqloku_sorgu("SELECT TAXCODE  FROM LG_" + mytype_logo.Sirketno + "_ADDTAX  WHERE LOGICALREF =(select ADDTAXREF  from LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malzemekoduSql + "') ", false);


                            objTransLines[satirsirasi].FieldByName("ADD_TAX_AMOUNT").Value = ektoplam;
                            // Per-unit tax, e.g. 30 over a quantity of 6 gives 5; amount is never
                            // zero here because of the substitution above.
                            objTransLines[satirsirasi].FieldByName("ADD_TAX_CONV_FACT").Value = ektoplam / amount;
                            // The tax ledger account comes from the ekkvhesabi argument and is the
                            // same for every row.
                            objTransLines[satirsirasi].FieldByName("GL_CODE5").Value = ekkvhesabi;
                            objTransLines[satirsirasi].FieldByName("ADD_TAX_CODE").Value = ek1def;

                        }

                        objTransLines[satirsirasi].FieldByName("SALEMANCODE").Value = stkod;

                        objTransLines[satirsirasi].FieldByName("BILLED").Value = 1;

                        // Moves past the item line so that its discount lines follow it directly.
                        satirsirasi += 1;

                        // Each nonzero rate, in order 1 to 5, adds a TYPE 2 line right after its
                        // item line, holding the rate and the amount computed in the cascade
                        // above.
                        if (iskontooran1 != 0)
                        {
                            if (objTransLines.AppendLine())
                            {
 
                                objTransLines[satirsirasi].FieldByName("TYPE").Value = 2;
                                objTransLines[satirsirasi].FieldByName("DISCOUNT_RATE").Value = iskontooran1;
                                objTransLines[satirsirasi].FieldByName("TOTAL").Value = iskonto1;

                                objTransLines[satirsirasi].FieldByName("SALEMANCODE").Value = stkod;
                           

                            }
                            satirsirasi += 1;
                        }
                        if (iskontooran2 != 0)
                        {
                            if (objTransLines.AppendLine())
                            {
                     
                                objTransLines[satirsirasi].FieldByName("TYPE").Value = 2;
                                objTransLines[satirsirasi].FieldByName("DISCOUNT_RATE").Value = iskontooran2;
                                objTransLines[satirsirasi].FieldByName("TOTAL").Value = iskonto2;

                                objTransLines[satirsirasi].FieldByName("SALEMANCODE").Value = stkod;

                            }
                            satirsirasi += 1;
                        }
                        if (iskontooran3 != 0)
                         {
                            if (objTransLines.AppendLine())
                            {
                          
                                objTransLines[satirsirasi].FieldByName("TYPE").Value = 2;
                                objTransLines[satirsirasi].FieldByName("DISCOUNT_RATE").Value =iskontooran3;
                                objTransLines[satirsirasi].FieldByName("TOTAL").Value = iskonto3;

                                objTransLines[satirsirasi].FieldByName("SALEMANCODE").Value =stkod;

                            }
                            satirsirasi += 1;
                        }
                            if (iskontooran4!=0)
                            {
                                if (objTransLines.AppendLine())
                                {

                                    
                                    objTransLines[satirsirasi].FieldByName("TYPE").Value = 2;
                                    objTransLines[satirsirasi].FieldByName("DISCOUNT_RATE").Value = iskontooran4;
                                    objTransLines[satirsirasi].FieldByName("TOTAL").Value = iskonto4;

                                    objTransLines[satirsirasi].FieldByName("SALEMANCODE").Value = stkod;

                                }
                                satirsirasi += 1;
                            }
                           if (iskontooran5!=0)
                           {
                               if (objTransLines.AppendLine())
                               {
                                  
                                   
                                   objTransLines[satirsirasi].FieldByName("TYPE").Value = 2;
                                  objTransLines[satirsirasi].FieldByName("DISCOUNT_RATE").Value = iskontooran5;
                                   objTransLines[satirsirasi].FieldByName("TOTAL").Value = iskonto5;

                                   objTransLines[satirsirasi].FieldByName("SALEMANCODE").Value = stkod;

                               }
                               satirsirasi += 1;
                           }
                           
                        }
                    
                }
                // An invoice-wide discount of the fixed amount genelindirimtutar, appended after
                // all item lines with DETAIL_LEVEL 1 and DISCEXP_CALC 1; a zero or negative amount
                // adds no line.
                if (genelindirimtutar > 0)
                {
                    if(objTransLines.AppendLine())
                    {
                         objTransLines[satirsirasi].FieldByName("TYPE").Value = 2;
                         objTransLines[satirsirasi].FieldByName("DETAIL_LEVEL").Value = 1;  
                         objTransLines[satirsirasi].FieldByName("DISCEXP_CALC").Value = 1;
                         objTransLines[satirsirasi].FieldByName("TOTAL").Value = genelindirimtutar;

                         objTransLines[satirsirasi].FieldByName("SALEMANCODE").Value = stkod;

                    }
                    satirsirasi += 1;
                }                                               

                // The error collection is taken from the data object and is read only when Post
                // returns false.
                UnityObjects.ValidateErrors clsErr = objData.ValidateErrors;
                if (objData.Post())
                {
                    try
                    {
                        // NUMBER is read back from the posted object; if reading it throws, the
                        // field stays empty while the call still returns true.
                        LastSavedNumber_Satis_Faturasi_Ekle_birimli = objData.DataFields.FieldByName("NUMBER").Value.ToString();

                    }
                    catch { }
                    // The success message uses the fatno argument and the invoice date.
                    donen_bilgi_hata = fatno + " Nolu " + tarih.ToString() + " Tarihli  Fatura Eklendi";
                    return true;
                }
                else
                {

                    // One dialog appears per validation error, and donen_bilgi_hata is overwritten
                    // each time, so it ends up holding only the last error.
                    for (int i = 0; i < clsErr.Count; i++)
                    {
                        donen_bilgi_hata = "Hata : " + fatno + " Nolu " + tarih.ToString() + " Tarihli Fatura Eklenemedi.Hata Detayı =" + clsErr[i].Error + clsErr[i].ID;
                        MessageBox.Show("Hata Oluştu sipariş Eklenemedi. Teknik Hata Datayı : " + clsErr[i].Error + clsErr[i].ID + " ");
                    }

                  
                   
                }

                // Reached only after a failed Post; the status field then holds the last
                // validation error, or stays empty if the collection had none.
                return false;
            }
            catch (Exception ex)
            {
                // Any exception from the body, including failed SQL conversions, is shown in one
                // dialog with its message, stack trace and inner exception, and the call returns
                // false; LastSavedNumber_Satis_Faturasi_Ekle_birimli stays empty from the start of
                // the call.
                MessageBox.Show(ex.Message + " :  " + ex.StackTrace + "  " + ex.InnerException, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
               return false;
            }

            
        }
    }
}

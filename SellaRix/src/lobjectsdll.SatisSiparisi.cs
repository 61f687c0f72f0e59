/*
 * Creates a Logo sales order slip through the UnityObjects interface from a header and a DataTable
 * of item rows, looking up missing account codes, prices, units and payment codes with SQL queries
 * against the company's LG_ tables. The header is filled first, then each row becomes one item
 * line followed by one discount line for each non-zero discount percent, all written into the same
 * TRANSACTIONS collection at a running index. Values that callers embed in SQL text go through
 * sql_metni first. The outcome is returned as a bool, with messages left in donen_bilgi_hata and
 * donene_satir_hatasi and also shown in message boxes.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using UnityObjects;
using Microsoft.VisualBasic;


namespace SellaRix
{
    public partial class lobjectsdll
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
        /// O'NEIL becomes O''NEIL. A null input gives null back.
        /// </summary>
        private static string sql_metni(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }

        /// <summary>
        /// Builds and posts one sales order. Each row of satirlar is read by position: 0 item code,
        /// 1 quantity, 2 unit price, 3 payment code, 4 to 8 five discount percents, so every row
        /// needs at least nine columns. Returns true only when Post succeeds; any exception is
        /// caught and gives false.
        /// </summary>
        public bool satis_siparis_ekle_lobject_anabirim(string sipno, string belgeno, DateTime tarih, string ozelkod, string carikod, string stkod, int ambarkod
                         , double toplamtutar, int genelvade, string Aciklama, DataTable satirlar, bool rezerve)
        {

            try
            {

                // Both message fields are cleared so that text from an earlier call is not
                // reported for this order.
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";

                Data CustomerData;
                ValidateErrors vError;

                // The data object is created empty here; New() further down has to run before any
                // field is set.
                CustomerData = unity.NewDataObject(DataObjectType.doSalesOrderSlip);

                Object Hour = 0;
                // PackTime writes the packed hour, minute and second of the order date into Hour
                // through the ref argument, and that packed value goes into the TIME field.
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref Hour);
                
                string fisno = sipno;
                // The escaped code is used only inside SQL text; the raw carikod is what goes into
                // the ARP_CODE field.
                string carikod_sql = sql_metni(carikod);
                // Finds the account code linked to the customer card, which becomes the slip's
                // GL_CODE.
                String Gl_Kod = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + carikod_sql + "') AND TYP=1)", false);


                string ticari_grup = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + carikod_sql + "'", false);

                // The description is upper-cased and then cut into at most four notes fields of 49
                // characters each, so anything past 196 characters is dropped.
                string buyukaciklama = Microsoft.VisualBasic.Strings.UCase(Aciklama);
                int uzunluk = Microsoft.VisualBasic.Strings.Len(buyukaciklama);
                string notes1, notes2, notes3, notes4;
                notes1 = "";
                notes2 = "";
                notes3 = "";
                notes4 = "";

                // Exactly 48 characters or fewer go whole into notes1. With 49 characters the next
                // branch is taken and notes2 becomes an empty substring.
                if (uzunluk < 49)
                {
                    notes1 = buyukaciklama.Substring(0, uzunluk);
                }
                else
                {
                    if (uzunluk < 98)
                    {
                        notes1 = buyukaciklama.Substring(0, 49);
                        notes2 = buyukaciklama.Substring(49, uzunluk - 49);
                    }
                    else
                    {
                        // Example: a 120-character text gives notes1 with characters 0 to 48,
                        // notes2 with 49 to 97 and notes3 with the remaining 22.
                        if (uzunluk < 147)
                        {
                            notes1 = buyukaciklama.Substring(0, 49);
                            notes2 = buyukaciklama.Substring(49, 49);
                            notes3 = buyukaciklama.Substring(98, uzunluk - 98);
                        }
                        else
                        {
                            notes1 = buyukaciklama.Substring(0, 49);
                            notes2 = buyukaciklama.Substring(49, 49);
                            notes3 = buyukaciklama.Substring(98, 49);
                            notes4 = buyukaciklama.Substring(147, uzunluk - 147);
                            // Example: a 200-character text leaves 53 characters from position
                            // 147; this cut keeps only the first 49 of them.
                            if (notes4.Length > 49)
                            {
                                notes4 = buyukaciklama.Substring(147, 49);
                            }
                        }
                    }
                }

                // New() prepares a blank record, and the header fields below are filled on it.
                CustomerData.New();
                CustomerData.DataFields.FieldByName("NUMBER").Value = fisno;
                CustomerData.DataFields.FieldByName("DATE").Value = tarih;
                CustomerData.DataFields.FieldByName("TIME").Value = Hour;
                CustomerData.DataFields.FieldByName("ARP_CODE").Value = carikod;
                CustomerData.DataFields.FieldByName("GL_CODE").Value = Gl_Kod;
                CustomerData.DataFields.FieldByName("SALESMAN_CODE").Value = stkod;
                CustomerData.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;
                CustomerData.DataFields.FieldByName("CREATED_BY").Value = 1;
                CustomerData.DataFields.FieldByName("TRADING_GRP").Value = ticari_grup;
                CustomerData.DataFields.FieldByName("NOTES1").Value = notes1;
                CustomerData.DataFields.FieldByName("NOTES2").Value = notes2;
                CustomerData.DataFields.FieldByName("NOTES3").Value = notes3;
                CustomerData.DataFields.FieldByName("NOTES4").Value = notes4;
                CustomerData.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
                CustomerData.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
                CustomerData.DataFields.FieldByName("ORDER_STATUS").Value = 4;
                CustomerData.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                CustomerData.DataFields.FieldByName("PAYMENT_CODE").Value = genelvade;
                // isyeri and bolum come from the class, not from this method's parameters, so they
                // have to be set on the instance beforehand.
                CustomerData.DataFields.FieldByName("DIVISION").Value = isyeri;
                CustomerData.DataFields.FieldByName("AUTH_CODE").Value = "";
                CustomerData.DataFields.FieldByName("DEPARTMENT").Value = bolum;


                Lines mLines;
                // Item lines and discount lines are added to this one collection, in the order the
                // rows are read.
                mLines = CustomerData.DataFields.FieldByName("TRANSACTIONS").Lines;

                // Index of the line being filled. It advances after the item line and after each
                // discount line, so it keeps pointing at the line just added by AppendLine.
                int qwe = 0;

                foreach (System.Data.DataRow cde in satirlar.Rows)
                {

                    // A row is only processed when AppendLine succeeds; otherwise the row is
                    // skipped and the index is not moved.
                    if (mLines.AppendLine())
                    {
                        string stok_kodu = cde[0].ToString();                        
                        string stok_kodu_sql = sql_metni(stok_kodu);

                        // The item's VAT rate is read as text and converted; a non-numeric result
                        // makes Convert.ToInt32 throw, and the outer catch then returns false for
                        // the whole order.
                        int Kdv_Oran = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + stok_kodu_sql + "'", false));
                        string Glkodu_Hesap_Satis = "600.01.018";
                        Glkodu_Hesap_Satis = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + stok_kodu_sql + "')  AND TYP = 3 )", false);
                        string Glkodu_Hesap_sExpence = "391.01.018";
                        Glkodu_Hesap_sExpence = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN( SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_ACCCODES  WHERE  VATRATE=(SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + stok_kodu_sql + "') AND MODNR=41)", false);
                        // An empty payment code in the row is replaced by the item card's payment
                        // plan code, and by "0" when the item has none.
                        string Genel_Vade_KodItem = cde[3].ToString();//malzeme vade kodu
                        if (cde[3].ToString() == "")
                        {
                            Genel_Vade_KodItem= sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + stok_kodu_sql + "' )", false);
                            if (Genel_Vade_KodItem == "")
                            {
                                Genel_Vade_KodItem = "0";
                            }
                        }
                        

                        double miktarsifirkontrol_durum = 0;
                        // The quantity is read as a double, so a fractional quantity is kept as
                        // given. A zero quantity is reported and then replaced by 1, so the line
                        // is still written.
                        miktarsifirkontrol_durum = Convert.ToDouble(cde[1]);
                        if (miktarsifirkontrol_durum==0)
                        {
                            donene_satir_hatasi = sipno + "  Nolu Siparişte Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                            MessageBox.Show(sipno + "  Nolu Siparişte Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            miktarsifirkontrol_durum = 1;
                        }
                        

                        double Adet = miktarsifirkontrol_durum;
                        // A unit price of zero triggers a search of the price list, first for this
                        // customer and then for any customer.
                        double BirimFiyat = Convert.ToDouble(cde[2]); 

                        if (BirimFiyat == 0)
                        {
                            // Looks for a customer-specific price whose date range covers the
                            // order date. The date is written as day-month-year and read back with
                            // SQL Server style 103, which is dd/mm/yyyy; for example 5 March 2024
                            // becomes '5-3-2024'.
                            BirimFiyat = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '"
                                                    + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND "
                                                    + " (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND "
                                                    + "PTYPE=2 AND ACTIVE=0 AND  CLIENTCODE LIKE '" + carikod_sql + "' AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + stok_kodu_sql + "')", false));
                        }

                        if (BirimFiyat == 0)
                        {
                            // Second attempt: the same date and type filters without the customer
                            // condition, so any active price list entry for the item can be used.
                            BirimFiyat = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '"
                                                    + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND "
                                                    + " (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND "
                                                    + "PTYPE=2 AND ACTIVE=0 AND  CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + stok_kodu_sql + "')", false));
                        }
                        
                        // When no price is found the line is still written with a price of zero.
                        // The message is appended to donene_satir_hatasi, so messages from several
                        // rows build up.
                        if (BirimFiyat == 0)
                        {

                            donene_satir_hatasi = donene_satir_hatasi+" " + sipno + " Nolu Siparişte  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ";
                            MessageBox.Show(sipno + " Nolu Siparişte  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ", "Birim Fiyat Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                        }
            


                        // The unit code prefers a unit starting with AD in the item's unit set,
                        // then the set's main unit, and falls back to the literal "AD" when both
                        // lookups give null.
                        string Birimkod = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + stok_kodu_sql + "') ", false);
                        if (Object.Equals(Birimkod, null))
                        {
                            Birimkod = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE MAINUNIT=1  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + stok_kodu_sql + "') ", false);
                        }
                        if (Object.Equals(Birimkod, null))
                        {
                            Birimkod = "AD";
                        }

                        // Gross line amount before discounts; for example 3 units at 12.5 give
                        // 37.5. It is written both to TOTAL and to TOTAL_NET.
                        double satiruzunlukkodu = BirimFiyat * Adet;

                
                        // TYPE 0 marks this as the item line; the discount lines added below use
                        // TYPE 2.
                        mLines[qwe].FieldByName("TYPE").Value = 0;
                        mLines[qwe].FieldByName("MASTER_CODE").Value = stok_kodu;
                        mLines[qwe].FieldByName("QUANTITY").Value = Adet;
                        mLines[qwe].FieldByName("PRICE").Value = BirimFiyat;
                        mLines[qwe].FieldByName("TOTAL").Value = satiruzunlukkodu;
                        mLines[qwe].FieldByName("UNIT_CODE").Value = Birimkod;
                        mLines[qwe].FieldByName("PC_PRICE").Value = BirimFiyat;
                        mLines[qwe].FieldByName("TOTAL_NET").Value = satiruzunlukkodu;
                        mLines[qwe].FieldByName("VAT_RATE").Value = Kdv_Oran;

                        // Product of the two conversion factors on the item's second unit line. It
                        // is used only when the AD% unit code is exactly "AD.".
                        double conv1 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + stok_kodu_sql + "') ORDER BY IT.ITEMREF", false));                        
                        // Number of units in the item's unit set; it decides how many UNIT_CONV
                        // fields are set below.
                        int Unitsetref_Sayisi = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + stok_kodu_sql + "' ) ", false));

                        

                        // The unit lookup is run again here, and its result is compared with
                        // "AD.". On a match UNIT_CONV1 receives conv1 and the later conversion
                        // fields receive 1; otherwise all of them receive 1.
                        if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + stok_kodu_sql + "') ", false) == "AD.")
                        {
                            
                            // The three checks add up: a count of 3 sets UNIT_CONV1 to UNIT_CONV3,
                            // a count of 4 or more sets UNIT_CONV1 to UNIT_CONV4, and a count of 0
                            // or 1 sets none of them.
                            if (Unitsetref_Sayisi > 1)
                            {
                                mLines[qwe].FieldByName("UNIT_CONV2").Value = 1;
                                mLines[qwe].FieldByName("UNIT_CONV1").Value = conv1;
                            }
                            if (Unitsetref_Sayisi > 2)
                            {
                                mLines[qwe].FieldByName("UNIT_CONV3").Value = 1;
                                mLines[qwe].FieldByName("UNIT_CONV2").Value = 1;
                                mLines[qwe].FieldByName("UNIT_CONV1").Value = conv1;
                            }
                            if (Unitsetref_Sayisi > 3)
                            {
                                mLines[qwe].FieldByName("UNIT_CONV4").Value = 1;
                                mLines[qwe].FieldByName("UNIT_CONV3").Value = 1;
                                mLines[qwe].FieldByName("UNIT_CONV2").Value = 1;
                                mLines[qwe].FieldByName("UNIT_CONV1").Value = conv1;
                            }
                        }
                        else
                        {
                            // Same stepwise filling as above, but with every conversion factor set
                            // to 1.
                            if (Unitsetref_Sayisi > 1)
                            {
                                mLines[qwe].FieldByName("UNIT_CONV2").Value = 1;
                                mLines[qwe].FieldByName("UNIT_CONV1").Value = 1;
                            }
                            if (Unitsetref_Sayisi > 2)
                            {
                                mLines[qwe].FieldByName("UNIT_CONV3").Value = 1;
                                mLines[qwe].FieldByName("UNIT_CONV2").Value = 1;
                                mLines[qwe].FieldByName("UNIT_CONV1").Value = 1;
                            }
                            if (Unitsetref_Sayisi > 3)
                            {
                                mLines[qwe].FieldByName("UNIT_CONV4").Value = 1;
                                mLines[qwe].FieldByName("UNIT_CONV3").Value = 1;
                                mLines[qwe].FieldByName("UNIT_CONV2").Value = 1;
                                mLines[qwe].FieldByName("UNIT_CONV1").Value = 1;
                            }
                        }

                        // When reservation is requested, every item line is reserved as of the
                        // order date.
                        if (rezerve)
                        {
                            mLines[qwe].FieldByName("ORDER_RESERVE").Value = 1;
                            mLines[qwe].FieldByName("RESERVE_DATE").Value = tarih;
                        }

                        double iskontoyuzde1 = Convert.ToDouble(cde[4]);
                        double iskontoyuzde2 = Convert.ToDouble(cde[5]);
                        double iskontoyuzde3 = Convert.ToDouble(cde[6]);
                        double iskontoyuzde4 = Convert.ToDouble(cde[7]);
                        double iskontoyuzde5 = Convert.ToDouble(cde[8]);

                        double iskonto1 = 0;
                        double iskonto2 = 0;
                        double iskonto3 = 0;
                        double iskonto4 = 0;
                        double iskonto5 = 0;
                        double toplamiskonto = 0;

                        // Each discount after the first is taken from X_Tutar, the line amount less
                        // the running total of all discounts so far. Example: on 1000 with 10% and
                        // 10%, the first discount is 100, leaving 900; the second is 90, making the
                        // running total 190 and X_Tutar 810.
                        double X_Tutar = satiruzunlukkodu;
                        // A zero percent skips that step entirely, so it neither changes the base
                        // for the next discount nor adds a discount line.
                        if (iskontoyuzde1 != 0)
                        {
                            iskonto1 = (satiruzunlukkodu / 100) * iskontoyuzde1;
                            toplamiskonto = toplamiskonto + iskonto1;
                            X_Tutar = satiruzunlukkodu - toplamiskonto;
                        }
                        if (iskontoyuzde2 != 0)
                        {
                            iskonto2 = (X_Tutar / 100) * iskontoyuzde2;
                            toplamiskonto = toplamiskonto + iskonto2;
                            X_Tutar = satiruzunlukkodu - toplamiskonto;
                        }
                        if (iskontoyuzde3 != 0)
                        {
                            iskonto3 = (X_Tutar / 100) * iskontoyuzde3;
                            toplamiskonto = toplamiskonto + iskonto3;
                            X_Tutar = satiruzunlukkodu - toplamiskonto;
                        }
                        if (iskontoyuzde4 != 0)
                        {
                            iskonto4 = (X_Tutar / 100) * iskontoyuzde4;
                            toplamiskonto = toplamiskonto + iskonto4;
                            X_Tutar = satiruzunlukkodu - toplamiskonto;
                        }
                        if (iskontoyuzde5 != 0)
                        {
                            iskonto5 = (X_Tutar / 100) * iskontoyuzde5;
                            toplamiskonto = toplamiskonto + iskonto5;
                            X_Tutar = satiruzunlukkodu - toplamiskonto;
                        }

                        // Sales and expense account codes come from the lookups at the top of the
                        // loop, and the payment code is the row's own code or its fallback.
                        mLines[qwe].FieldByName("GL_CODE1").Value = Glkodu_Hesap_Satis;
                        mLines[qwe].FieldByName("GL_CODE2").Value = Glkodu_Hesap_sExpence;
                        mLines[qwe].FieldByName("PAYMENT_CODE").Value = Genel_Vade_KodItem;
                        mLines[qwe].FieldByName("SOURCE_WH").Value = ambarkod;
                        mLines[qwe].FieldByName("SOURCE_COST_GRP").Value = ambarkod;
                        mLines[qwe].FieldByName("SALESMAN_CODE").Value = stkod;
                        // Moves past the item line so that the discount lines below are written to
                        // the slots that follow it.
                        qwe++;


                        // Each non-zero percent adds its own discount line right after the item
                        // line, carrying the rate and the amount worked out above; for example 10%
                        // and 10% on 1000 give lines of 100 and 90.
                        if (iskontoyuzde1 != 0)
                        {
                            if (mLines.AppendLine())
                            {
                                mLines[qwe].FieldByName("TYPE").Value = 2;
                                mLines[qwe].FieldByName("DISCOUNT_RATE").Value = iskontoyuzde1;
                                mLines[qwe].FieldByName("TOTAL").Value = iskonto1;
                                mLines[qwe].FieldByName("SALESMAN_CODE").Value = stkod;
                            }
                            // The index moves forward even when AppendLine returns false.
                            qwe++;
                        }
                        if (iskontoyuzde2 != 0)
                        {
                            if (mLines.AppendLine())
                            {
                                mLines[qwe].FieldByName("TYPE").Value = 2;
                                mLines[qwe].FieldByName("DISCOUNT_RATE").Value = iskontoyuzde2;
                                mLines[qwe].FieldByName("TOTAL").Value = iskonto2;
                                mLines[qwe].FieldByName("SALESMAN_CODE").Value = stkod;
                            }
                            qwe++;
                        }
                        if (iskontoyuzde3 != 0)
                        {
                            if (mLines.AppendLine())
                            {
                                mLines[qwe].FieldByName("TYPE").Value = 2;
                                mLines[qwe].FieldByName("DISCOUNT_RATE").Value = iskontoyuzde3;
                                mLines[qwe].FieldByName("TOTAL").Value = iskonto3;
                                mLines[qwe].FieldByName("SALESMAN_CODE").Value = stkod;
                            }
                            qwe++;
                        }
                        if (iskontoyuzde4 != 0)
                        {
                            if (mLines.AppendLine())
                            {
                                mLines[qwe].FieldByName("TYPE").Value = 2;
                                mLines[qwe].FieldByName("DISCOUNT_RATE").Value = iskontoyuzde4;
                                mLines[qwe].FieldByName("TOTAL").Value = iskonto4;
                                mLines[qwe].FieldByName("SALESMAN_CODE").Value = stkod;
                            }
                            qwe++;
                        }
                        if (iskontoyuzde5 != 0)
                        {
                            if (mLines.AppendLine())
                            {
                                mLines[qwe].FieldByName("TYPE").Value = 2;
                                mLines[qwe].FieldByName("DISCOUNT_RATE").Value = iskontoyuzde5;
                                mLines[qwe].FieldByName("TOTAL").Value = iskonto5;
                                mLines[qwe].FieldByName("SALESMAN_CODE").Value = stkod;
                            }
                            qwe++;
                        }
                    }
                }
        
                // The validation error collection is taken from the slip before Post and read only
                // when Post fails.
                vError = CustomerData.ValidateErrors;
         

                // Post writes the slip with all its lines. On success a confirmation with the
                // order number and date is left in donen_bilgi_hata.
                if (CustomerData.Post() == true)
                {

                    donen_bilgi_hata = fisno + " Nolu " + tarih.ToString() + " Tarihli  Sipariş Eklendi";
                    

                    return true;

                }
                else
                {
                    // Each validation error is shown in its own message box. donen_bilgi_hata is
                    // overwritten on each pass, so only the last error remains in it.
                    for (int index = 0; index < vError.Count; index++)
                    {
                        donen_bilgi_hata = "Hata : " + sipno + " Nolu " + tarih.ToString() + " Tarihli sipariş Eklenemedi."+"Hata Detayı =" + vError[index].Error + vError[index].ID;
                        MessageBox.Show("Hata Oluştu sipariş Eklenemedi. Teknik Hata Datayı : " + vError[index].Error + vError[index].ID + " ");

                    }
                }

                // Reached only when Post fails; success has already returned true.
                return false;
               

            }


            catch (Exception Ex)
            {
                // Any exception from the lookups, the conversions or the UnityObjects calls ends
                // up here. The message and stack trace are shown, and the method returns false
                // without setting donen_bilgi_hata.
                MessageBox.Show(Ex.Message + " :  " + Ex.StackTrace, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }



    }
}

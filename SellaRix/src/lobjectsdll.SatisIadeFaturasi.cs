/*
 * Builds one return-type sales invoice through the UnityObjects data object and posts it: header
 * fields first, then a single linked dispatch, then one transaction line per input row. Each item
 * line may be followed by one discount line for each non-zero discount. Missing values are filled
 * from database lookups run through sqlsorgularım_logo.sqloku_sorgu: the GL code, trading group,
 * VAT rate, payment code, price, unit, conversion factors and weight. The outcome is reported
 * through the shared fields donen_bilgi_hata and donene_satir_hatasi and through message boxes, so
 * callers read those fields after the call returns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using UnityObjects;
namespace SellaRix
{
  public  partial class lobjectsdll
    {
        /// <summary>
        /// satirlar is read by column position: 0 item code, 1 quantity, 2 unit price, 3 payment
        /// code, 4 to 8 discount percentages, 9 warehouse. musteriyeilkgidistenFiyatla picks how a
        /// zero unit price is filled: from the customer's sales history when true, from the price
        /// list when false.
        /// </summary>
        public void IadefaturaeklemeLobjectAnabirim(string fatno, DateTime tarih, string belgeno, string ozelkod, string carikod, string stkod, Int32 ambarkod, double toplamtutar, Int32 genelvade, string Aciklama, bool musteriyeilkgidistenFiyatla, DataTable satirlar)
        {
            try
            {
                // Both result fields are cleared first, so after the call they describe only this
                // invoice and not an earlier one.
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                // The invoice stays in memory until Post; nothing is written if the method throws
                // first, because the outer catch only shows a message.
                Data fatura = unity.NewDataObject(DataObjectType.doSalesInvoice);
                object h = 0;
                // PackTime writes the packed hour, minute and second into h, which then fills both
                // the header TIME and the dispatch TIME.
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref h);
                // Single quotes are doubled so the customer code can sit inside the quoted LIKE
                // literals built below; a null code becomes an empty pattern.
                string carikodsql = (carikod ?? "").Replace("'", "''");
                // Looks up the customer's account code through the card-to-account link table,
                // filtered to TRCODE=5 and TYP=1; the result goes into the header GL_CODE.
                string glcode = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF " +
                    " FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN " +
                    "(SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE'" + carikodsql + "') AND TYP=1)");
                // The customer's trading group is read by the same code match and copied to the
                // header TRADING_GRP.
                string tradinggrp = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + carikodsql + "'");
                // The note is upper-cased and then cut into up to four 49-character pieces for
                // NOTES1 to NOTES4. Example: 120 characters give acl1 = 0..48, acl2 = 49..97, acl3
                // = 98..119 and an empty acl4.
                string aciklama = Microsoft.VisualBasic.Strings.UCase(Aciklama);
                int aclenuzunluk = Microsoft.VisualBasic.Strings.Len(aciklama);
                string acl1 = "", acl2 = "", acl3 = "", acl4 = "";
                // A note of exactly 49 characters takes the second branch, where acl2 becomes an
                // empty substring of length zero.
                if (aclenuzunluk < 49)
                    acl1 = aciklama.Substring(0, aclenuzunluk);
                else if (aclenuzunluk < 98)
                {
                    acl1 = aciklama.Substring(0, 49);
                    acl2 = aciklama.Substring(49, aclenuzunluk - 49);
                }
                else if (aclenuzunluk < 147)
                {
                    acl1 = aciklama.Substring(0, 49);
                    acl2 = aciklama.Substring(49, 49);
                    acl3 = aciklama.Substring(98, aclenuzunluk - 98);
                }
                else
                {
                    acl1 = aciklama.Substring(0, 49);
                    acl2 = aciklama.Substring(49, 49);
                    acl3 = aciklama.Substring(98, 49);
                    acl4 = aciklama.Substring(147, aclenuzunluk - 147);
                    // Text past 196 characters is dropped, because acl4 is cut back to 49
                    // characters.
                    if (acl4.Length > 49)
                        acl4 = aciklama.Substring(147, 49);
                }
                // New must come before any FieldByName assignment, so that the fields belong to a
                // fresh record.
                fatura.New();
                fatura.DataFields.FieldByName("NUMBER").Value = fatno;
                fatura.DataFields.FieldByName("DATE").Value = tarih;
                fatura.DataFields.FieldByName("TIME").Value = h;
                fatura.DataFields.FieldByName("ARP_CODE").Value = carikod;
                // Header TYPE and dispatch TYPE are both 3, and the dispatch line repeats the
                // invoice number, date, time, customer and warehouse so that the two records
                // match.
                fatura.DataFields.FieldByName("TYPE").Value = 3;
                fatura.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;
                fatura.DataFields.FieldByName("SALESMAN_CODE").Value = stkod;
                fatura.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
                fatura.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                fatura.DataFields.FieldByName("GL_CODE").Value = glcode;
                fatura.DataFields.FieldByName("CREATED_BY").Value = 1;
                fatura.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
                fatura.DataFields.FieldByName("DIVISION").Value = isyeri;
                fatura.DataFields.FieldByName("AUTH_CODE").Value = "";
                fatura.DataFields.FieldByName("DEPARTMENT").Value = bolum;
                fatura.DataFields.FieldByName("TRADING_GRP").Value = tradinggrp;
                fatura.DataFields.FieldByName("NOTES1").Value = acl1;
                fatura.DataFields.FieldByName("NOTES2").Value = acl2;
                fatura.DataFields.FieldByName("NOTES3").Value = acl3;
                fatura.DataFields.FieldByName("NOTES4").Value = acl4;
                // DISPATCHES receives exactly one line, filled only if AppendLine reports success;
                // index 0 is used because this is the first line appended.
                Lines irsaliyesatirlar = fatura.DataFields.FieldByName("DISPATCHES").Lines;

                if (irsaliyesatirlar.AppendLine())
                {
                    irsaliyesatirlar[0].FieldByName("TYPE").Value = 3;
                    irsaliyesatirlar[0].FieldByName("NUMBER").Value = fatno;
                    irsaliyesatirlar[0].FieldByName("ORIG_NUMBER").Value = fatno;
                    irsaliyesatirlar[0].FieldByName("DATE").Value = tarih;
                    irsaliyesatirlar[0].FieldByName("TIME").Value = h;
                    irsaliyesatirlar[0].FieldByName("DOC_NUMBER").Value = belgeno;
                    irsaliyesatirlar[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                    irsaliyesatirlar[0].FieldByName("ARP_CODE").Value = carikod;
                    irsaliyesatirlar[0].FieldByName("INVOICED").Value = 1;
                    // The general payment term genelvade applies to the dispatch, while each
                    // transaction line gets its own payment code from column 3 or from the item
                    // card.
                    irsaliyesatirlar[0].FieldByName("PAYMENT_CODE").Value = genelvade;
                    irsaliyesatirlar[0].FieldByName("SALESMANCODE").Value = stkod;
                    irsaliyesatirlar[0].FieldByName("DIVISION").Value = isyeri;
                    irsaliyesatirlar[0].FieldByName("SOURCE_WH").Value = ambarkod;
                    // The warehouse number is also used as the source cost group.
                    irsaliyesatirlar[0].FieldByName("SOURCE_COST_GRP").Value = ambarkod;
                                   
                }


                // satirno holds the index of the next transaction line to fill. Item and discount
                // lines share this one counter, so every discount line lands directly after its
                // item line.
                Lines satirlar1 = fatura.DataFields.FieldByName("TRANSACTIONS").Lines;
                int satirno = 0;
                foreach (DataRow dr in satirlar.Rows)
                {
                    // Rows are handled only when AppendLine succeeds; otherwise the whole row,
                    // including its discounts, is skipped and satirno stays where it was.
                    if (satirlar1.AppendLine())
                    {
                        string stkod1 = dr[0].ToString();
                        string stkod1sql = stkod1.Replace("'", "''");
                        // The item's VAT rate is read from its card; a value that does not convert
                        // to an integer throws and aborts the whole invoice through the outer
                        // catch.
                        Int32 kdv = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + stkod1sql + "'"));
                        // The sales and VAT account pair defaults to the rate-18 pair; rates 1 and
                        // 8 switch to their own pairs, and any other rate keeps the default.
                        string tt = "610.01.018";
                        string vt = "191.03.018";
                        if (kdv == 1)
                        {
                            vt = "191.03.001";
                            tt = "610.01.001";
                        }
                        if (kdv == 8)
                        {
                            vt = "191.03.008";
                            tt = "610.01.008";
                        }
                        if (kdv == 18)
                        {
                            vt = "191.03.018";
                            tt = "610.01.018";
                        }
                        // An empty column 3 means no payment code was given, so the code is taken
                        // from the payment plan linked to the item card, with "0" when none is
                        // found.
                        string vadegn = dr[3].ToString();
                        if (dr[3].ToString() == "")
                        {
                            vadegn = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=" +
                                "(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + stkod1sql + "')");
                            if (vadegn == "") { vadegn = "0"; }
                        }
                        double miktar = 0;

                            // A fractional quantity is kept as given. A zero quantity is
                            // reported and replaced by 1, so the line is still posted.
                            miktar = Convert.ToDouble(dr[1]);
                        if (miktar == 0)
                        {
                            donene_satir_hatasi = fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                            MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            miktar = 1;
                        }
                        double birimfiyat = Convert.ToDouble(dr[2]);

                        // With first-dispatch pricing, a zero price is taken from the customer's
                        // earliest uncancelled TRCODE=8 line for this item, since the query orders
                        // by DATE_ and row 0 is read. The price is VAT base divided by quantity,
                        // scaled by the second unit's factor for items whose special code starts
                        // with 02. NULLIF turns zero unit info into NULL. The conversion then
                        // fails and the price stays 0, which is reported as on the price-list branch.
                        if (musteriyeilkgidistenFiyatla == true)
                        {
                            string mussonfiyatsorgu = "";
                            if (birimfiyat == 0)
                            {
                                mussonfiyatsorgu = "SELECT [ADET MALİYET]=(VATMATRAH/(SELECT  CASE WHEN (SELECT SPECODE FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE LOGICALREF=ST.STOCKREF  )";
                                mussonfiyatsorgu += "  LIKE'02%' THEN ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) * (SELECT TOP 1 CONVFACT1*CONVFACT2  ";
                                mussonfiyatsorgu += " FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=ST.STOCKREF) ELSE ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) END)) ,";
                                mussonfiyatsorgu += " [MİKTAR]=(SELECT  CASE WHEN (SELECT SPECODE FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE LOGICALREF=ST.STOCKREF  ) LIKE'02%' THEN ";
                                mussonfiyatsorgu += " ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) * (SELECT TOP 1 CONVFACT1*CONVFACT2 ";
                                mussonfiyatsorgu += " FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=ST.STOCKREF) ELSE ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) END),";
                                mussonfiyatsorgu += " [TARİH]=DATE_ FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_STLINE ST WHERE TRCODE=8 AND CANCELLED=0 AND CLIENTREF IN  ";
                                mussonfiyatsorgu += "(SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE'" + carikodsql + "')";
                                mussonfiyatsorgu += " AND STOCKREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + stkod1sql + "' ) ORDER BY DATE_";
                                DataTable mussontable = new DataTable();
                                data_table_islem.data_tablo_doldur_sql_d_source_met(mussontable, mussonfiyatsorgu);
                                if (mussontable.Rows.Count > 0)
                                {
                                    try
                                    {
                                        birimfiyat = Convert.ToDouble(mussontable.Rows[0][0].ToString());
                                    }

                                    catch
                                    {
                                        birimfiyat = 0;
                                    }

                                }
                            }
                            // After the history lookup, a price that is still zero is reported and
                            // the line is posted with a zero price and total.
                            if (birimfiyat == 0)
                            {
                                donene_satir_hatasi += " " + fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ";
                                MessageBox.Show(fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ", "Birim Fiyat Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                        else
                        {
                            // Price-list fallback, first try: an active type-2 entry whose date
                            // range covers the invoice date and whose client code matches the
                            // customer. The date is passed as day-month-year text, which style 103
                            // reads.
                            if (birimfiyat == 0)
                                birimfiyat = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND " +
                                    " (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND " +
                                    " CLIENTCODE LIKE '" + carikodsql + "' AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + stkod1sql + "')"));

                            // Second try, only when the first gave zero: the same date and type
                            // filter without the client condition, so any entry for the item can
                            // supply the price.
                            if (birimfiyat == 0)
                                birimfiyat = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND " +
                                    " (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND " +
                                    " CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + stkod1sql + "')"));

                            // A price still zero after both tries is added to donene_satir_hatasi
                            // with +=, so messages from several lines pile up in one string.
                            if (birimfiyat == 0)
                            {
                                donene_satir_hatasi += " " + fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ";
                                MessageBox.Show(fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ", "Birim Fiyat Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // The unit is the first code in the item's unit set that starts with AD.
                        // If that comes back null, the set's main unit is used, and "AD" is the
                        // last default.
                        string birim = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  " +
                                "UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + stkod1sql + "') ");

                        if (birim == null)
                        {
                            birim = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE MAINUNIT=1  AND  " +
                            "UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + stkod1sql + "') ");
                        }

                        if (birim == null)
                        {
                            birim = "AD";
                        }

                        // The gross line amount is computed before discounts; for example, price
                        // 12.5 and quantity 4 give 50 for TOTAL and TOTAL_NET.
                        double tutar = birimfiyat * miktar;
                         
                        satirlar1[satirno].FieldByName("TYPE").Value = 0;
                        satirlar1[satirno].FieldByName("MASTER_CODE").Value = stkod1;
                        satirlar1[satirno].FieldByName("QUANTITY").Value = miktar;
                        satirlar1[satirno].FieldByName("PRICE").Value = birimfiyat;
                        satirlar1[satirno].FieldByName("TOTAL").Value = tutar;
                        satirlar1[satirno].FieldByName("UNIT_CODE").Value = birim;
                        satirlar1[satirno].FieldByName("PC_PRICE").Value = birimfiyat;
                        satirlar1[satirno].FieldByName("TOTAL_NET").Value = tutar;
                        satirlar1[satirno].FieldByName("VAT_RATE").Value = kdv;
                        // birimcarpani is the product of both conversion factors on the item's
                        // second unit line. It is read for every row but written only in the AD.
                        // branch; a missing value makes Convert throw and aborts the invoice.
                        double birimcarpani = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN " +
                                    "(SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + stkod1sql + "') ORDER BY IT.ITEMREF"));
                        // benzersonuc counts the unit codes in the item's set, and that count
                        // decides how many UNIT_CONV fields are filled below.
                        Int32 benzersonuc = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  " +
                                    "UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + stkod1sql + "' ) "));


                        // The AD% lookup runs again here, and the exact text "AD." selects the
                        // branch that uses the second unit line's factor and weight.
                        if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  " +
                                "UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + stkod1sql + "') ") == "AD.")
                        {
                            double agr;
                            try
                            {
                                agr = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN " +
                                        "(SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + stkod1sql + "') ORDER BY IT.ITEMREF"));
                            }
                            catch
                            {
                                agr = 0;
                            }
                           
                            // The checks stack rather than exclude each other. With three unit
                            // codes, the first two blocks run and leave UNIT_CONV1 = birimcarpani,
                            // UNIT_CONV2 = 1 and UNIT_CONV3 = 1.
                            if (benzersonuc > 1)
                            {
                                satirlar1[satirno].FieldByName("UNIT_CONV2").Value = 1;
                                satirlar1[satirno].FieldByName("UNIT_CONV1").Value = birimcarpani;
                            }
                            if (benzersonuc > 2)
                            {
                                satirlar1[satirno].FieldByName("UNIT_CONV3").Value = 1;
                                satirlar1[satirno].FieldByName("UNIT_CONV2").Value = 1;
                                satirlar1[satirno].FieldByName("UNIT_CONV1").Value = birimcarpani;
                            }
                            if (benzersonuc > 3)
                            {
                                satirlar1[satirno].FieldByName("UNIT_CONV4").Value = 1;
                                satirlar1[satirno].FieldByName("UNIT_CONV3").Value = 1;
                                satirlar1[satirno].FieldByName("UNIT_CONV2").Value = 1;
                                satirlar1[satirno].FieldByName("UNIT_CONV1").Value = birimcarpani;
                            }
                            satirlar1[satirno].FieldByName("UNIT_CONV8").Value = agr; //******Burdaki kg nedir Birim Ağırlıktır. ağırlik giriliyor.
                        }
                        else
                        {
                            double agrd;
                            try
                            {
                                agrd = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=1 AND ITEMREF IN " +
                                        "(SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + stkod1sql + "') ORDER BY IT.ITEMREF"));
                            }
                            catch
                            {
                                agrd = 0;
                            }

                            // The same stacking as above, but every filled conversion field is 1,
                            // so no unit scaling is applied for items whose AD% code is not
                            // exactly "AD.".
                            if (benzersonuc > 1)
                            {

                                satirlar1[satirno].FieldByName("UNIT_CONV2").Value = 1;
                                satirlar1[satirno].FieldByName("UNIT_CONV1").Value = 1;
                            }
                            if (benzersonuc > 2)
                            {
                                satirlar1[satirno].FieldByName("UNIT_CONV3").Value = 1;
                                satirlar1[satirno].FieldByName("UNIT_CONV2").Value = 1;
                                satirlar1[satirno].FieldByName("UNIT_CONV1").Value = 1;
                            }
                            if (benzersonuc > 3)
                            {
                                satirlar1[satirno].FieldByName("UNIT_CONV4").Value = 1;
                                satirlar1[satirno].FieldByName("UNIT_CONV3").Value = 1;
                                satirlar1[satirno].FieldByName("UNIT_CONV2").Value = 1;
                                satirlar1[satirno].FieldByName("UNIT_CONV1").Value = 1;
                            }
                            satirlar1[satirno].FieldByName("UNIT_CONV8").Value = agrd; //******Burdaki kg nedir Birim Ağırlıktır. ağırlik giriliyor.
                        }

                        
                        // Columns 4 to 8 must hold numbers; DBNull or text that does not parse
                        // throws and aborts the whole invoice.
                        double iskonto1 = Convert.ToDouble(dr[4]);
                        double iskonto2 = Convert.ToDouble(dr[5]);
                        double iskonto3 = Convert.ToDouble(dr[6]);
                        double iskonto4 = Convert.ToDouble(dr[7]);
                        double iskonto5 = Convert.ToDouble(dr[8]);
                        double iskonto1tutar = 0;
                        double iskonto2tutar = 0;
                        double iskonto3tutar = 0;
                        double iskonto4tutar = 0;
                        double iskonto5tutar = 0;
                        double toplamiskonto = 0;
                        // Discounts cascade: each one is taken from the amount left after the
                        // earlier ones. Example: total 1000 with 10% then 5% gives 100, then 45 of
                        // the remaining 900, leaving 855.
                        double toplamcriskonto = tutar;

                        if (iskonto1 != 0)
                        {
                            iskonto1tutar = (tutar / (100)) * iskonto1;
                            toplamiskonto += iskonto1tutar;
                            // Because discount 1 is always first, toplamiskonto equals
                            // iskonto1tutar here, so the remainder is reduced by exactly that
                            // amount.
                            toplamcriskonto -= toplamiskonto;
                        }
                        // A zero discount is skipped and leaves the running remainder unchanged,
                        // so later rates still apply to the right base.
                        if (iskonto2 != 0)
                        {
                            iskonto2tutar = (toplamcriskonto / (100)) * iskonto2;
                            toplamiskonto += iskonto2tutar;
                            toplamcriskonto -= iskonto2tutar;
                        }
                        if (iskonto3 != 0)
                        {
                            iskonto3tutar = (toplamcriskonto / (100)) * iskonto3;
                            toplamiskonto += iskonto3tutar;
                            toplamcriskonto -= iskonto3tutar;
                        }

                        if (iskonto4 != 0)
                        {
                            iskonto4tutar = (toplamcriskonto / (100)) * iskonto4;
                            toplamiskonto += iskonto4tutar;
                            toplamcriskonto -= iskonto4tutar;
                        }

                        if (iskonto5 != 0)
                        {
                            iskonto5tutar = (toplamcriskonto / (100)) * iskonto5;
                            toplamiskonto += iskonto5tutar;
                            toplamcriskonto -= iskonto5tutar;
                        }
                        // The line warehouse defaults to the header warehouse; column 9 overrides
                        // it when it converts, and a failed conversion is ignored silently.
                        Int32 ambark = ambarkod;
                        try
                        {
                            ambark = Convert.ToInt32(dr[9]);
                        }
                        catch
                        {
                        }

                        // The account pair chosen from the VAT rate is written here, after the
                        // unit fields, into the same item line at index satirno.
                        satirlar1[satirno].FieldByName("GL_CODE1").Value = tt;
                        satirlar1[satirno].FieldByName("GL_CODE2").Value =vt;
                        satirlar1[satirno].FieldByName("PAYMENT_CODE").Value = vadegn;
                        satirlar1[satirno].FieldByName("DESCRIPTION").Value = "";
                        satirlar1[satirno].FieldByName("SOURCEINDEX").Value = ambark;
                        satirlar1[satirno].FieldByName("SOURCECOSTGRP").Value = ambark;
                        satirlar1[satirno].FieldByName("BILLED").Value = 1;
                        satirlar1[satirno].FieldByName("RET_COST_TYPE").Value = 1;
                        satirlar1[satirno].FieldByName("SALEMANCODE").Value = stkod;
                        
                        // satirno moves past the item line before any discount line is appended,
                        // so the first discount takes the next index.
                        satirno++;
                        // Each non-zero discount becomes a TYPE=2 line holding its rate and the
                        // computed amount, in the order 1 to 5.
                        if (iskonto1 != 0)
                        {
                            if (satirlar1.AppendLine())
                            {
                                satirlar1[satirno].FieldByName("TYPE").Value = 2;
                                satirlar1[satirno].FieldByName("DISCOUNT_RATE").Value = iskonto1;
                                satirlar1[satirno].FieldByName("TOTAL").Value = iskonto1tutar;
                                satirlar1[satirno].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            // satirno advances even when AppendLine reports failure.
                            satirno++;

                        }
                        if (iskonto2 != 0)
                        {
                            if (satirlar1.AppendLine())
                            {
                                satirlar1[satirno].FieldByName("TYPE").Value = 2;
                                satirlar1[satirno].FieldByName("DISCOUNT_RATE").Value = iskonto2;
                                satirlar1[satirno].FieldByName("TOTAL").Value = iskonto2tutar;
                                satirlar1[satirno].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            satirno++;

                        }
                        if (iskonto3 != 0)
                        {
                            if (satirlar1.AppendLine())
                            {
                                satirlar1[satirno].FieldByName("TYPE").Value = 2;
                                satirlar1[satirno].FieldByName("DISCOUNT_RATE").Value = iskonto3;
                                satirlar1[satirno].FieldByName("TOTAL").Value = iskonto3tutar;
                                satirlar1[satirno].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            satirno++;

                        }
                        if (iskonto4 != 0)
                        {
                            if (satirlar1.AppendLine())
                            {
                                satirlar1[satirno].FieldByName("TYPE").Value = 2;
                                satirlar1[satirno].FieldByName("DISCOUNT_RATE").Value = iskonto4;
                                satirlar1[satirno].FieldByName("TOTAL").Value = iskonto4tutar;
                                satirlar1[satirno].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            satirno++;

                        }
                        if (iskonto5 != 0)
                        {
                            if (satirlar1.AppendLine())
                            {
                                satirlar1[satirno].FieldByName("TYPE").Value = 2;
                                satirlar1[satirno].FieldByName("DISCOUNT_RATE").Value = iskonto5;
                                satirlar1[satirno].FieldByName("TOTAL").Value = iskonto5tutar;
                                satirlar1[satirno].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            satirno++;

                        }
                    }
                }

                // The validation error collection is taken before Post and read only when Post
                // returns false.
                ValidateErrors dogruluk = fatura.ValidateErrors;

                // On success only donen_bilgi_hata gets the confirmation; line warnings already
                // stored in donene_satir_hatasi stay in place.
                if (fatura.Post())
                {

                    donen_bilgi_hata = fatno + " Nolu " + tarih + " Tarihli  Fatura Eklendi.";

                }
                else
                {
                    // Each validation error replaces donen_bilgi_hata and is also shown in its own
                    // message box, so the field is left holding the last error.
                    for (int i = 0; i < dogruluk.Count; i++)
                    {
                        donen_bilgi_hata = "Hata : " + fatno + " Nolu " + tarih + " Tarihli İade Faturası Eklenemedi.Hata Detayı =" + dogruluk[i].Error + dogruluk[i].ID;
                        MessageBox.Show("Hata Oluştu İade Faturası Eklenemedi. Teknik Hata Datayı : " + dogruluk[i].Error + dogruluk[i].ID);
                    }

                }
            }
            catch (Exception ee)
            {
                // Any exception, including conversion failures from lookups or input columns,
                // stops the invoice before Post and is only shown; the result fields keep whatever
                // was set before the failure.
                MessageBox.Show(ee.Message + " " + ee.InnerException + " " + ee.StackTrace + " " + ee.GetBaseException(), "Hata Logo Object Dll Tiger 1 İade Faturası Aktar!!!.");
            }
              
        }      
    }
}

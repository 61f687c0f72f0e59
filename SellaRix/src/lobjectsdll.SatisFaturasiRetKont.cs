using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using UnityObjects;


namespace SellaRix
{
    /// <summary>
    /// Builds one sales invoice through the accounting system's object layer. donen_bilgi_hata and
    /// donene_satir_hatasi carry the outcome text back to the caller and are reset at the start of
    /// every call.
    /// </summary>
    public partial class lobjectsdll
    {
#if DERLENMEZ // the same member stands in lobjectsdll.cs
        private UnityApplication unity;
        public string donene_satir_hatasi;
        public string donen_bilgi_hata;
        public int isyeri { get; set; }
        public int bolum { get; set; }
#endif

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal. Null is passed
        /// through unchanged.
        /// </summary>
        private static string sqlmetni(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }

        /// <summary>
        /// Returns true only when Post succeeds. Every failure, including an exception, returns
        /// false after showing a message box, so this must run on a thread that can show UI.
        /// satirlar is read by position: 0 item code, 1 quantity, 2 unit price, 3 payment plan
        /// code, 4 to 8 discount percentages.
        /// </summary>
        public bool fatura_ekleme_lobject_anabirim_RetKont(int fattur, string fatno, DateTime tarih, string belgeno, string ozelkod, string carikod, string stkod, int ambarkod, double toplamtutar, int genelvade, string Aciklama, DataTable satirlar)
        {
            try
            {
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                Data faDataObj = unity.NewDataObject(DataObjectType.doSalesInvoice);
                Object saat = 0;
                // The header and the dispatch line both take the time in the packed form PackTime
                // produces, not as a DateTime.
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref saat);


                // Finds the customer's account of TRCODE 5 and TYP 1 through the account link
                // table. LIKE with no wildcard added acts as an equality match unless carikod
                // itself holds % or _.
                var gelirhesapkodu = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE'" + sqlmetni(carikod) + "') AND TYP=1)", false);
                var TRADINGGRP = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + sqlmetni(carikod) + "'", false);


                string aciklamacumlesi, cumlesi1, cumlesi2, cumlesi3, cumlesi4;
                // The description is upper-cased and split into 49-character chunks across
                // NOTES1..NOTES4. The longest text kept is 196 characters, and the rest is
                // dropped. For example, 120 characters give 49, 49 and 22 characters, and NOTES4
                // stays empty.
                aciklamacumlesi = Strings.UCase(Aciklama);
                // Strings.Len returns 0 for null, but the Substring on the next branch would still
                // run on a null reference. Aciklama therefore has to be non-null.
                var len = Strings.Len(aciklamacumlesi);
                cumlesi1 = "";
                cumlesi2 = "";
                cumlesi3 = "";
                cumlesi4 = "";

                if (len < 49)
                {
                    cumlesi1 = aciklamacumlesi.Substring(0, len);
                }
                else
                {
                    if (len < 98)
                    {
                        cumlesi1 = aciklamacumlesi.Substring(0, 49);
                        cumlesi2 = aciklamacumlesi.Substring(49, len - 49);
                    }
                    else
                    {
                        if (len < 147)
                        {
                            cumlesi1 = aciklamacumlesi.Substring(0, 49);
                            cumlesi2 = aciklamacumlesi.Substring(49, 49);
                            cumlesi3 = aciklamacumlesi.Substring(98, len - 98);
                        }
                        else
                        {
                            cumlesi1 = aciklamacumlesi.Substring(0, 49);
                            cumlesi2 = aciklamacumlesi.Substring(49, 49);
                            cumlesi3 = aciklamacumlesi.Substring(98, 49);
                            cumlesi4 = aciklamacumlesi.Substring(147, len - 147);

                            // This trims the fourth chunk once the text passes 196 characters, for
                            // example 250 characters give a fourth chunk of 49, not 103.
                            if (cumlesi4.Length > 49)
                            {
                                cumlesi4 = aciklamacumlesi.Substring(147, 49);
                            }
                        }
                    }
                }



                faDataObj.New();
                faDataObj.DataFields.FieldByName("NUMBER").Value = fatno;
                faDataObj.DataFields.FieldByName("DATE").Value = tarih;
                faDataObj.DataFields.FieldByName("TIME").Value = saat;
                faDataObj.DataFields.FieldByName("ARP_CODE").Value = carikod;
                faDataObj.DataFields.FieldByName("TYPE").Value = fattur;
                faDataObj.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;
                faDataObj.DataFields.FieldByName("SALESMAN_CODE").Value = stkod;
                faDataObj.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
                faDataObj.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                faDataObj.DataFields.FieldByName("GL_CODE").Value = gelirhesapkodu;
                faDataObj.DataFields.FieldByName("CREATED_BY").Value = 1;
                faDataObj.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
                faDataObj.DataFields.FieldByName("DIVISION").Value = isyeri;
                faDataObj.DataFields.FieldByName("AUTH_CODE").Value = "";
                faDataObj.DataFields.FieldByName("DEPARTMENT").Value = bolum;
                faDataObj.DataFields.FieldByName("TRADING_GRP").Value = TRADINGGRP;
                faDataObj.DataFields.FieldByName("NOTES1").Value = cumlesi1;
                faDataObj.DataFields.FieldByName("NOTES2").Value = cumlesi2;
                faDataObj.DataFields.FieldByName("NOTES3").Value = cumlesi3;
                faDataObj.DataFields.FieldByName("NOTES4").Value = cumlesi4;
                faDataObj.DataFields.FieldByName("ITEXT").Value = "Ekstra bilgi alanı";
                // A single dispatch line mirrors the invoice header. It carries the invoice-wide
                // payment plan genelvade, while each transaction line may carry its own.
                Lines faDispatcLines = faDataObj.DataFields.FieldByName("DISPATCHES").Lines;

                if (faDispatcLines.AppendLine())
                {
                    faDispatcLines[0].FieldByName("TYPE").Value = fattur;
                    faDispatcLines[0].FieldByName("NUMBER").Value = fatno;
                    faDispatcLines[0].FieldByName("ORIG_NUMBER").Value = fatno;
                    faDispatcLines[0].FieldByName("DATE").Value = tarih;
                    faDispatcLines[0].FieldByName("TIME").Value = saat;
                    faDispatcLines[0].FieldByName("DOC_NUMBER").Value = belgeno;
                    faDispatcLines[0].FieldByName("INVOICE_NUMBER").Value = fatno;

                    faDispatcLines[0].FieldByName("ARP_CODE").Value = carikod;
                    faDispatcLines[0].FieldByName("INVOICED").Value = 1;
                    faDispatcLines[0].FieldByName("PAYMENT_CODE").Value = genelvade;

                    faDispatcLines[0].FieldByName("SALESMANCODE").Value = stkod;
                    faDispatcLines[0].FieldByName("DIVISION").Value = isyeri;
                    faDispatcLines[0].FieldByName("SOURCE_WH").Value = ambarkod;
                    faDispatcLines[0].FieldByName("SOURCE_COST_GRP").Value = ambarkod;

                   

                }
                Lines faDataObjTransacLines = faDataObj.DataFields.FieldByName("TRANSACTIONS").Lines;
                // This is the running index into TRANSACTIONS. Each item row takes one line, plus
                // one line for each nonzero discount, so it advances faster than the loop over
                // satirlar.
                int lenght = 0;

                foreach (DataRow dr in satirlar.Rows)
                {
                    if (faDataObjTransacLines.AppendLine())
                    {

                        string malzemekodu = dr[0].ToString();

                        // The VAT rate decides which pair of GL accounts the line posts to. Any
                        // rate other than 1, 8 or 18 keeps the 18 accounts set as defaults just
                        // below.
                        int KDV = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + sqlmetni(malzemekodu) + "'", false));

                        string miktarkdvhesap = "600.01.018";
                        string parakdvhesap = "391.01.018";
                        if (KDV == 1) { parakdvhesap = "391.01.001"; miktarkdvhesap = "600.01.001"; }
                        if (KDV == 8) { parakdvhesap = "391.01.008"; miktarkdvhesap = "600.01.008"; }
                        if (KDV == 18) { parakdvhesap = "391.01.018"; miktarkdvhesap = "600.01.018"; }
                        string kodu = dr[3].ToString();

                        // An empty payment code in the row falls back to the item's own payment
                        // plan. If the item has none, the code becomes "0".
                        if (dr[3].ToString() == "")
                        {
                            kodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + sqlmetni(malzemekodu) + "')", false);

                            if (kodu == "")
                                kodu = "0";
                        }


                        double miktar = 0, ftutar = 0;
                        // The quantity is converted with ToDouble, so fractional quantities are
                        // kept. A zero quantity is reported and then forced to 1, so
                        // the line is still posted.
                        miktar = Convert.ToDouble(dr[1]);

                        if (miktar == 0)
                        {
                            donene_satir_hatasi = fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                            MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            miktar = 1;
                        }



                        ftutar = Convert.ToDouble(dr[2]);

                        // Price fallback order: the row price, then the active price list entry
                        // for this customer valid on tarih, then the active entry for any
                        // customer. The dates go in as d-m-yyyy using SQL style 103. If all three
                        // give 0, the line is still posted at price 0 and the error text grows.
                        if (ftutar == 0)
                        {
                            ftutar = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND  CLIENTCODE LIKE '" + sqlmetni(carikod) + "' AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetni(malzemekodu) + "')", false));
                        }

                        if (ftutar == 0)
                        {
                            ftutar = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND  CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetni(malzemekodu) + "')", false));
                        }

                        if (ftutar == 0)
                        {
                            donene_satir_hatasi = donene_satir_hatasi + " " + fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ";
                            MessageBox.Show(fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ", "Birim Fiyat Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }


                        // Prefers a unit whose code starts with "AD", then the main unit of the
                        // item's unit set, and finally the literal "AD". This relies on
                        // sqloku_sorgu returning null when no row is found.
                        var miktarbirimi = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetni(malzemekodu) + "') ", false);
                        if (miktarbirimi == null)
                            miktarbirimi = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE MAINUNIT=1  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetni(malzemekodu) + "') ", false);
                        if (miktarbirimi == null)
                            miktarbirimi = "AD";



                        // This gross line total is the base for the first discount. For example, a
                        // price of 12.5 and a quantity of 4 give 50.
                        var netsatirtoplam = ftutar * miktar;
                        faDataObjTransacLines[lenght].FieldByName("TYPE").Value = 0;
                        faDataObjTransacLines[lenght].FieldByName("MASTER_CODE").Value = malzemekodu;
                        faDataObjTransacLines[lenght].FieldByName("QUANTITY").Value = miktar;
                        faDataObjTransacLines[lenght].FieldByName("PRICE").Value = ftutar;
                        faDataObjTransacLines[lenght].FieldByName("TOTAL").Value = netsatirtoplam;
                        faDataObjTransacLines[lenght].FieldByName("UNIT_CODE").Value = miktarbirimi;
                        faDataObjTransacLines[lenght].FieldByName("PC_PRICE").Value = ftutar;
                        faDataObjTransacLines[lenght].FieldByName("TOTAL_NET").Value = netsatirtoplam;
                        faDataObjTransacLines[lenght].FieldByName("VAT_RATE").Value = KDV;

                        // The conversion factor of the item's second unit line keeps any fractional
                        // product of the two factors.
                        double katsayi = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetni(malzemekodu) + "') ORDER BY IT.ITEMREF", false));

                        int miktarbirimisayisi = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetni(malzemekodu) + "' ) ", false));


                        // When the matched unit code is exactly "AD.", the second unit line's
                        // factor and weight are used. Otherwise all conversions stay 1 and the
                        // weight comes from the first unit line. A weight that cannot be read
                        // becomes 0.
                        if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetni(malzemekodu) + "') ", false) == "AD.")
                        {
                            double muuagirligi2;
                            try
                            {
                                muuagirligi2 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetni(malzemekodu) + "') ORDER BY IT.ITEMREF", false));
                            }
                            catch
                            {
                                muuagirligi2 = 0;
                            }


                            // These tiers are cumulative. With four or more units, UNIT_CONV1..4
                            // are all set, and the higher branches rewrite the lower ones with the
                            // same values.
                            if (miktarbirimisayisi > 1)
                            {
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV2").Value = 1;
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV1").Value = katsayi;
                            }
                            if (miktarbirimisayisi > 2)
                            {
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV3").Value = 1;
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV2").Value = 1;
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV1").Value = katsayi;
                            }
                            if (miktarbirimisayisi > 3)
                            {
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV4").Value = 1;
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV3").Value = 1;
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV2").Value = 1;
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV1").Value = katsayi;
                            }

                            faDataObjTransacLines[lenght].FieldByName("UNIT_CONV8").Value = muuagirligi2;

                        }
                        else
                        {
                            double muuagirligi2;
                            try
                            {
                                muuagirligi2 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=1 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetni(malzemekodu) + "') ORDER BY IT.ITEMREF", false));
                            }
                            catch
                            {
                                muuagirligi2 = 0;
                            }

                            if (miktarbirimisayisi > 1)
                            {
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV2").Value = 1;
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV1").Value = 1;
                            }

                            if (miktarbirimisayisi > 2)
                            {
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV3").Value = 1;
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV2").Value = 1;
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV1").Value = 1;
                            }

                            if (miktarbirimisayisi > 3)
                            {
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV4").Value = 1;
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV3").Value = 1;
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV2").Value = 1;
                                faDataObjTransacLines[lenght].FieldByName("UNIT_CONV1").Value = 1;
                            }


                            faDataObjTransacLines[lenght].FieldByName("UNIT_CONV8").Value = muuagirligi2;

                        }


                        //indirimler 

                        double indirim1 = 0, indirim2 = 0, indirim3 = 0, indirim4 = 0, indirim5 = 0;
                        indirim1 = Convert.ToDouble(dr[4]);
                        indirim2 = Convert.ToDouble(dr[5]);
                        indirim3 = Convert.ToDouble(dr[6]);
                        indirim4 = Convert.ToDouble(dr[7]);
                        indirim5 = Convert.ToDouble(dr[8]);

                        double indirim1tutar=0, indirim2tutar = 0, indirim3tutar = 0, indirim4tutar = 0, indirim5tutar = 0, indirimtutartoplam = 0,indirimsonrasiutar=netsatirtoplam;

                        // The discounts cascade: each percentage applies to what remains after the
                        // earlier ones. For example, 100 with 10% then 5% gives 10 then 4.5, 14.5
                        // in total, leaving 85.5. A zero rate skips its step and leaves the base
                        // unchanged for the next one.
                        if (indirim1 != 0) 
                        {
                            indirim1tutar = (netsatirtoplam / 100 * indirim1);
                            indirimtutartoplam += indirim1tutar;
                            indirimsonrasiutar -= indirim1tutar;
                        }

                        if (indirim2 != 0)
                        {
                            indirim2tutar = (indirimsonrasiutar / 100 * indirim2);
                            indirimtutartoplam += indirim2tutar;
                            indirimsonrasiutar -= indirim2tutar;
                        }

                        if (indirim3 != 0)
                        {
                            indirim3tutar = (indirimsonrasiutar / 100 * indirim3);
                            indirimtutartoplam += indirim3tutar;
                            indirimsonrasiutar -= indirim3tutar;
                        }

                        if (indirim4 != 0)
                        {
                            indirim4tutar = (indirimsonrasiutar / 100 * indirim4);
                            indirimtutartoplam += indirim4tutar;
                            indirimsonrasiutar -= indirim4tutar;
                        }

                        if (indirim5 != 0)
                        {
                            indirim5tutar = (indirimsonrasiutar / 100 * indirim5);
                            indirimtutartoplam += indirim5tutar;
                            indirimsonrasiutar -= indirim5tutar;
                        }

                      

                        faDataObjTransacLines[lenght].FieldByName("GL_CODE1").Value = miktarkdvhesap;
                        faDataObjTransacLines[lenght].FieldByName("GL_CODE2").Value = parakdvhesap;
                        faDataObjTransacLines[lenght].FieldByName("PAYMENT_CODE").Value = kodu;
                        faDataObjTransacLines[lenght].FieldByName("DESCRIPTION").Value = "";
                        faDataObjTransacLines[lenght].FieldByName("SOURCEINDEX").Value = ambarkod;
                        faDataObjTransacLines[lenght].FieldByName("SOURCECOSTGRP").Value = ambarkod;
                        faDataObjTransacLines[lenght].FieldByName("BILLED").Value = 1;
                        faDataObjTransacLines[lenght].FieldByName("SALEMANCODE").Value = stkod;


                        // The index moves past the item line before its discount lines are
                        // appended. The discount lines must come straight after their item, in
                        // order 1 to 5, and each carries its computed amount in TOTAL.
                        lenght++;
                        if (indirim1 != 0)
                        {
                            if (faDataObjTransacLines.AppendLine())
                            {
                                faDataObjTransacLines[lenght].FieldByName("TYPE").Value = 2;
                                faDataObjTransacLines[lenght].FieldByName("DISCOUNT_RATE").Value = indirim1;
                                faDataObjTransacLines[lenght].FieldByName("TOTAL").Value = indirim1tutar;
                                faDataObjTransacLines[lenght].FieldByName("SALEMANCODE").Value = stkod;

                            }
                            // The index moves even when AppendLine fails, so later writes address
                            // the line that position would have held.
                            lenght++;
                        }

                        if (indirim2 != 0)
                        {
                            if (faDataObjTransacLines.AppendLine())
                            {
                                faDataObjTransacLines[lenght].FieldByName("TYPE").Value = 2;
                                faDataObjTransacLines[lenght].FieldByName("DISCOUNT_RATE").Value = indirim2;
                                faDataObjTransacLines[lenght].FieldByName("TOTAL").Value = indirim2tutar;
                                faDataObjTransacLines[lenght].FieldByName("SALEMANCODE").Value = stkod;

                            }
                            lenght++;
                        }

                        if (indirim3 != 0)
                        {
                            if (faDataObjTransacLines.AppendLine())
                            {
                                faDataObjTransacLines[lenght].FieldByName("TYPE").Value = 2;
                                faDataObjTransacLines[lenght].FieldByName("DISCOUNT_RATE").Value = indirim3;
                                faDataObjTransacLines[lenght].FieldByName("TOTAL").Value = indirim3tutar;
                                faDataObjTransacLines[lenght].FieldByName("SALEMANCODE").Value = stkod;

                            }
                            lenght++;
                        }

                        if (indirim4 != 0)
                        {
                            if (faDataObjTransacLines.AppendLine())
                            {
                                faDataObjTransacLines[lenght].FieldByName("TYPE").Value = 2;
                                faDataObjTransacLines[lenght].FieldByName("DISCOUNT_RATE").Value = indirim4;
                                faDataObjTransacLines[lenght].FieldByName("TOTAL").Value = indirim4tutar;
                                faDataObjTransacLines[lenght].FieldByName("SALEMANCODE").Value = stkod;

                            }
                            lenght++;
                        }

                        if (indirim5 != 0)
                        {
                            if (faDataObjTransacLines.AppendLine())
                            {
                                faDataObjTransacLines[lenght].FieldByName("TYPE").Value = 2;
                                faDataObjTransacLines[lenght].FieldByName("DISCOUNT_RATE").Value = indirim5;
                                faDataObjTransacLines[lenght].FieldByName("TOTAL").Value = indirim5tutar;
                                faDataObjTransacLines[lenght].FieldByName("SALEMANCODE").Value = stkod;

                            }
                            lenght++;
                        }



                    }
                }



                // The error collection is read before Post and used only when Post fails.
                var validError = faDataObj.ValidateErrors;



                if (faDataObj.Post())
                {
                    donen_bilgi_hata = fatno +" Nolu "+tarih.ToString()+ " Tarihli  Fatura Eklendi";
                    return true;
                }
                else
                {
                    // Each pass overwrites donen_bilgi_hata, so the caller receives only the last
                    // validation error, while a message box appears for each one.
                    for (int i = 0; i < validError.Count; i++)
                    {
                        donen_bilgi_hata ="Hata : "+ fatno + " Nolu " + tarih.ToString() + " Tarihli Fatura Eklenemedi.Hata Detayı =" + validError[i].Error + validError[i].ID;
                        MessageBox.Show("Hata Oluştu Fatura Eklenemedi. Teknik Hata Datayı : " + validError[i].Error + validError[i].ID);
                    }
                    return false;
                }

            }
            catch (System.Exception ex)
            {
                // The message box shows the message, inner exception, stack trace and base
                // exception together.
                System.Windows.Forms.MessageBox.Show(ex.Message + " " + ex.InnerException + " " + ex.StackTrace + " " + ex.GetBaseException(), "Hata Logo Object Dll Tiger 1");
                return false;
            }



        }

    }
}

using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using UnityObjects;
using System.Diagnostics;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO.Ports;
using Microsoft.VisualBasic;
using DataTable = System.Data.DataTable;



namespace SellaRix
{
    public partial class lobjectsdll
    {
#if DERLENMEZ // the same member stands in lobjectsdll.cs
        public string donene_satir_hatasi;
        public string donen_bilgi_hata;
        public string LastSavedNumber_Genel_Fatura_Ekle_birimli;
        UnityApplication unity;
        public int isyeri { get; set; }
        public int bolum { get; set; }
#endif

#if DERLENMEZ // the same helper stands in lobjectsdll.SatisIadeFaturasiBirimli.cs (its null gives "": the same SQL text, every call concatenates it)
        /// <summary>
        /// Doubles single quotes so a value can sit inside a SQL string literal. null becomes an
        /// empty string.
        /// </summary>
        private static string SqlMetni(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }
#endif

        /// <summary>
        /// Posts one invoice together with its dispatch line, its item lines with their line
        /// discounts, and an optional overall discount. Rows of satirlar are read by position: 0
        /// code, 1 quantity, 2 price, 3 payment code, 4–8 discount rates, 9 unit code, 10 unit
        /// line, 11 second conversion factor, 12 order reference, 13 extra-tax amount. It returns
        /// true only when Post() succeeds.
        /// </summary>
        public bool Genel_Fatura_Ekle_birimli(string fatno, string belgeno, DateTime tarih, string ozelkod, string yetkikodu, string carikod, string stkod, int ambarkod, double toplamtutar, string genelvade, string Aciklama, DataTable satirlar, bool SiparisFaturala, string siparislogref, string ekkvhesabi, double genelindirimtutar, string sevkadreskodu, int faturaturu, bool mesajgoster)
        {
            LastSavedNumber_Genel_Fatura_Ekle_birimli = "";
            try
            {

                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                Data data = null;
                // Types 8 and 3 build sales invoices; 1 and 6 build purchase invoices. Any other
                // value leaves data null, and data.New() throws into the outer catch.
                if (faturaturu == 8)
                {
                    data = unity.NewDataObject(DataObjectType.doSalesInvoice);
                }
                else if (faturaturu == 1)
                {
                    data = unity.NewDataObject(DataObjectType.doPurchInvoice);
                }
                else if (faturaturu == 3)
                {
                    data = unity.NewDataObject(DataObjectType.doSalesInvoice);
                }
                else if (faturaturu == 6)
                {
                    data = unity.NewDataObject(DataObjectType.doPurchInvoice);
                }

                object time = 0;
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref time);
                // The customer's ledger account is read from the account reference of type 1 for
                // transaction code 5. An empty result is posted as an empty GL_CODE.
                string GLCODE = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + SqlMetni(carikod) + "') AND TYP=1)");
                // LIKE is used with the escaped code, so % or _ inside a customer code still act
                // as wildcards.
                string TRADINGGROP = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SqlMetni(carikod) + "'");


                string ACIKLAMA = Strings.UCase(Aciklama);
                int ACIKLAMA_LENGTH = Strings.Len(ACIKLAMA);
                string ACIKLAMA1 = "";
                string ACIKLAMA2 = "";
                string ACIKLAMA3 = "";
                string ACIKLAMA4 = "";


                // The description is upper-cased and split into four 49-character note fields.
                // Anything past 196 characters is dropped. Example: 120 characters fill NOTES1
                // with 49, NOTES2 with 49 and NOTES3 with 22.
                if (ACIKLAMA_LENGTH < 49)
                {
                    ACIKLAMA1 = ACIKLAMA.Substring(0, ACIKLAMA_LENGTH);
                }
                else if (ACIKLAMA_LENGTH < 98)
                {
                    ACIKLAMA1 = ACIKLAMA.Substring(0, 49);
                    ACIKLAMA2 = ACIKLAMA.Substring(49, ACIKLAMA_LENGTH - 49);
                }
                else if (ACIKLAMA_LENGTH < 147)
                {
                    ACIKLAMA1 = ACIKLAMA.Substring(0, 49);
                    ACIKLAMA2 = ACIKLAMA.Substring(49, 49);
                    ACIKLAMA3 = ACIKLAMA.Substring(98, ACIKLAMA_LENGTH - 98);
                }
                else
                {
                    ACIKLAMA1 = ACIKLAMA.Substring(0, 49);
                    ACIKLAMA2 = ACIKLAMA.Substring(49, 49);
                    ACIKLAMA3 = ACIKLAMA.Substring(98, 49);
                    ACIKLAMA4 = ACIKLAMA.Substring(147, ACIKLAMA_LENGTH - 147);
                    // ACIKLAMA4 can only exceed 49 characters when the text is longer than 196, so
                    // this cut caps the fourth note.
                    if (ACIKLAMA4.Length > 49)
                    {
                        ACIKLAMA4 = ACIKLAMA.Substring(147, 49);
                    }
                }


                data.New();
                data.DataFields.FieldByName("NUMBER").Value = fatno;
                data.DataFields.FieldByName("DATE").Value = tarih;
                data.DataFields.FieldByName("DOC_DATE").Value = tarih;
                data.DataFields.FieldByName("TIME").Value = time;
                data.DataFields.FieldByName("ARP_CODE").Value = carikod;
                data.DataFields.FieldByName("TYPE").Value = faturaturu;
                data.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;
                data.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
                data.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                data.DataFields.FieldByName("AUTH_CODE").Value = yetkikodu;
                data.DataFields.FieldByName("GL_CODE").Value = GLCODE;
                data.DataFields.FieldByName("CREATED_BY").Value = 1;
                data.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
                data.DataFields.FieldByName("DIVISION").Value = isyeri;
                data.DataFields.FieldByName("DEPARTMENT").Value = bolum;

                data.DataFields.FieldByName("NOTES1").Value = ACIKLAMA1;
                data.DataFields.FieldByName("NOTES2").Value = ACIKLAMA2;
                data.DataFields.FieldByName("NOTES3").Value = ACIKLAMA3;
                data.DataFields.FieldByName("NOTES4").Value = ACIKLAMA4;

                data.DataFields.FieldByName("SALESMAN_CODE").Value = stkod;
                data.DataFields.FieldByName("TRADING_GRP").Value = TRADINGGROP;
                // Only an empty string skips these fields. null is still assigned to the field.
                if (sevkadreskodu != "")
                {
                    data.DataFields.FieldByName("SHIPLOC_CODE").Value = sevkadreskodu; // Sevk Adresının Codu genel manada sevk cari kodu ile aynıdır.
                }
                if (genelvade != "")
                {
                    data.DataFields.FieldByName("PAYMENT_CODE").Value = genelvade;
                }
                // One dispatch line is created together with the invoice and marked invoiced, so
                // the ERP records the delivery and the invoice as one document.
                Lines dispatcheslines = data.DataFields.FieldByName("DISPATCHES").Lines;
                if (dispatcheslines.AppendLine())
                {

                    dispatcheslines[0].FieldByName("TYPE").Value = faturaturu;
                    dispatcheslines[0].FieldByName("NUMBER").Value = fatno;
                    dispatcheslines[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                    dispatcheslines[0].FieldByName("AUTH_CODE").Value = yetkikodu;
                    dispatcheslines[0].FieldByName("AUXIL_CODE").Value = ozelkod;
                    dispatcheslines[0].FieldByName("DATE").Value = tarih;
                    dispatcheslines[0].FieldByName("TIME").Value = time;
                    dispatcheslines[0].FieldByName("DOC_NUMBER").Value = belgeno;
                    dispatcheslines[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                    dispatcheslines[0].FieldByName("ARP_CODE").Value = carikod;
                    dispatcheslines[0].FieldByName("INVOICED").Value = 1;
                    dispatcheslines[0].FieldByName("GL_CODE").Value = GLCODE;
                    dispatcheslines[0].FieldByName("DIVISION").Value = isyeri;
                    dispatcheslines[0].FieldByName("SOURCE_WH").Value = ambarkod;
                    // The warehouse number is also used as the cost group on both the dispatch and
                    // the item lines.
                    dispatcheslines[0].FieldByName("SOURCE_COST_GRP").Value = ambarkod;
                    dispatcheslines[0].FieldByName("SALESMANCODE").Value = stkod;

                }
                Lines translines = data.DataFields.FieldByName("TRANSACTIONS").Lines;
                int LineCount = 0;
                foreach (DataRow dr in satirlar.Rows)
                {
                    if (translines.AppendLine())
                    {
                        string MALZEMEKODU = dr[0].ToString();

                        // The VAT rate comes from the item card, not from the row. A missing item
                        // makes Convert.ToInt32 fail on the empty result, and the whole invoice is
                        // abandoned through the outer catch.
                        int VATRATEMALZEMEKARTI = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlMetni(MALZEMEKODU) + "'"));

                        // The literal account codes are overwritten at once by the query results,
                        // so an empty lookup leaves the field empty rather than holding the
                        // literal.
                        string GLCODE1 = "600.01.018";
                        GLCODE1 = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlMetni(MALZEMEKODU) + "')  AND TYP = 3 )"); ;

                        string GLCODE2 = "391.01.018";
                        #region VATRATEMALZEMEKARTI GELMEK ZORUNDA SİLME

                        // The sales/VAT account is matched by the item card's VAT rate through the
                        // account-code table for module 41.
                        GLCODE2 = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN( SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_ACCCODES  WHERE  VATRATE=(SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlMetni(MALZEMEKODU) + "') AND MODNR=41)");
                        #endregion


                        string PAYCODE = dr[3].ToString();
                        // An empty payment code on the row falls back to the item card's payment
                        // plan. "0" is used when the item has none.
                        if (dr[3].ToString() == "")
                        {
                            PAYCODE = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + SqlMetni(MALZEMEKODU) + "')");
                            if (PAYCODE == "")
                            {
                                PAYCODE = "0";
                            }
                        }


                        double UNIT_CONV2_DEGERI = 1;

                        // Columns 10, 11 and 13 are optional. Any missing or unparsable value
                        // silently falls back to its default: 1 for the two unit values, 0 for the
                        // extra-tax amount.
                        try
                        {
                            UNIT_CONV2_DEGERI = Convert.ToDouble(dr[11]);
                        }
                        catch
                        {

                        }




                        // The unit line number is read as a double but used as an integer LINENR
                        // in the query below.
                        double UNIT_LINENO = 1;

                        try
                        {
                            UNIT_LINENO = Convert.ToDouble(dr[10]);
                        }
                        catch
                        {

                        }



                        string UNIT_CODE = dr[9].ToString();

                        double MIKTAR = 0;

                        MIKTAR = Convert.ToDouble(dr[1]);
                        // A zero quantity is reported and then replaced with 1, so the invoice
                        // still posts with a line the user is told to check. donene_satir_hatasi
                        // keeps only the last such message.
                        if (MIKTAR == 0)
                        {
                            donene_satir_hatasi = fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                            MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            MIKTAR = 1;
                        }
                        double BIRIMFIYAT = Convert.ToDouble(dr[2]);
                        double URUNTUTARI = BIRIMFIYAT * MIKTAR;
                        translines[LineCount].FieldByName("TYPE").Value = 0;//   // iskonto satırıda var
                        translines[LineCount].FieldByName("MASTER_CODE").Value = MALZEMEKODU;
                        // When invoicing from an order, column 12 must hold the order line
                        // reference, or the line is not linked.
                        if (SiparisFaturala)
                        {
                            translines[LineCount].FieldByName("ORDER_REFERENCE").Value = dr[12].ToString();
                        }
                        translines[LineCount].FieldByName("QUANTITY").Value = MIKTAR;
                        translines[LineCount].FieldByName("PRICE").Value = BIRIMFIYAT;
                        translines[LineCount].FieldByName("TOTAL").Value = URUNTUTARI;
                        translines[LineCount].FieldByName("UNIT_CODE").Value = UNIT_CODE;
                        translines[LineCount].FieldByName("PC_PRICE").Value = BIRIMFIYAT;
                        translines[LineCount].FieldByName("TOTAL_NET").Value = URUNTUTARI;
                        translines[LineCount].FieldByName("VAT_RATE").Value = VATRATEMALZEMEKARTI;

                        // The product of the two factors keeps its fraction, so a conversion
                        // such as 0.5 × 3 stays 1.5.
                        double UNITCOUNT = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=" + Convert.ToInt32(UNIT_LINENO).ToString() + " AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlMetni(MALZEMEKODU) + "') ORDER BY IT.ITEMREF"));
                        int UNITCOUNTV = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlMetni(MALZEMEKODU) + "' ) "));//SADECE (ADET) OLANLAR HATA VEREBİLİYOR
                        // Unit conversion fields are only written when the item's unit set has
                        // more than one unit. For single-unit items the ERP's own conversion is
                        // left in place.
                        if (UNIT_CONV2_DEGERI == 1)
                        {

                            // When the row gives no second conversion factor, an item whose unit
                            // set holds "AD." takes UNIT_CONV1 from the product of the line's two
                            // conversion factors. Other main units get 1.
                            if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlMetni(MALZEMEKODU) + "') ")=="AD.")
                            {
                                if (UNITCOUNTV > 1)
                                {
                                    translines[LineCount].FieldByName("UNIT_CONV2").Value = 1; // BURASI HEP 1 e SETLENECEK
                                    translines[LineCount].FieldByName("UNIT_CONV1").Value = UNITCOUNT;
                                }
                            }
                            else
                            {
                                //ANA BIRIM ADET OLMAYANLAR.
                                if (UNITCOUNTV > 1)
                                {
                                    translines[LineCount].FieldByName("UNIT_CONV2").Value = 1; // BURASI HEP 1 e SETLENECEK
                                    translines[LineCount].FieldByName("UNIT_CONV1").Value = 1;
                                }
                            }
                        }
                        else
                        {
                            // With an explicit factor, the "KL." unit is still forced to 1:1. Any
                            // other unit passes the row's factor through as UNIT_CONV2.
                            if (UNIT_CODE == "KL.")
                            {
                                if (UNITCOUNTV > 1)
                                {
                                    translines[LineCount].FieldByName("UNIT_CONV2").Value = 1; // BURASI HEP 1 e SETLENECEK
                                    translines[LineCount].FieldByName("UNIT_CONV1").Value = 1;
                                }
                            }
                            else
                            {
                                if (UNITCOUNTV > 1)
                                {
                                    translines[LineCount].FieldByName("UNIT_CONV2").Value = UNIT_CONV2_DEGERI;
                                    translines[LineCount].FieldByName("UNIT_CONV1").Value = 1;
                                }
                            }

                        }

                        double iskonto1 = Convert.ToDouble(dr[4]);
                        double iskonto2 = Convert.ToDouble(dr[5]);
                        double iskonto3 = Convert.ToDouble(dr[6]);
                        double iskonto4 = Convert.ToDouble(dr[7]);
                        double iskonto5 = Convert.ToDouble(dr[8]);

                        double iskontotutari1 = 0;
                        double iskontotutari2 = 0;
                        double iskontotutari3 = 0;
                        double iskontotutari4 = 0;
                        double iskontotutari5 = 0;
                        double dusecektoplam = 0;
                        double isktarifesiz = URUNTUTARI;
                        // A rate of zero skips both the amount calculation and the matching
                        // discount line further down, so only non-zero rates produce TYPE 2 lines.
                        if (iskonto1 != 0)
                        {
                            // Line discounts cascade: the first applies to the gross line amount,
                            // each later one to what remains after the earlier ones. Example: 1000
                            // with 10% then 5% gives 100, then 45 on the remaining 900, so 145 off
                            // in all and 855 net.
                            iskontotutari1 = (URUNTUTARI / 100) * iskonto1;
                            dusecektoplam = dusecektoplam + iskontotutari1;
                            isktarifesiz = URUNTUTARI - dusecektoplam;
                        }
                        if (iskonto2 != 0)
                        {
                            iskontotutari2 = (isktarifesiz / 100) * iskonto2;
                            dusecektoplam = dusecektoplam + iskontotutari2;
                            isktarifesiz = URUNTUTARI - dusecektoplam;
                        }
                        if (iskonto3 != 0)
                        {
                            iskontotutari3 = (isktarifesiz / 100) * iskonto3;
                            dusecektoplam = dusecektoplam + iskontotutari3;
                            isktarifesiz = URUNTUTARI - dusecektoplam;
                        }
                        if (iskonto4 != 0)
                        {
                            iskontotutari4 = (isktarifesiz / 100) * iskonto4;
                            dusecektoplam = dusecektoplam + iskontotutari4;
                            isktarifesiz = URUNTUTARI - dusecektoplam;
                        }
                        if (iskonto5 != 0)
                        {
                            iskontotutari5 = (isktarifesiz / 100) * iskonto5;
                            dusecektoplam = dusecektoplam + iskontotutari5;
                            isktarifesiz = URUNTUTARI - dusecektoplam;
                        }

                        translines[LineCount].FieldByName("GL_CODE1").Value = GLCODE1;
                        translines[LineCount].FieldByName("GL_CODE2").Value = GLCODE2;
                        translines[LineCount].FieldByName("PAYMENT_CODE").Value = PAYCODE;
                        translines[LineCount].FieldByName("SOURCEINDEX").Value = ambarkod;
                        translines[LineCount].FieldByName("SOURCECOSTGRP").Value = ambarkod;

                        // Types 3 and 6 are the return variants, and only they set the return cost
                        // type.
                        if (faturaturu == 3 || faturaturu == 6)
                        {
                            translines[LineCount].FieldByName("RET_COST_TYPE").Value = 1; //Maliyetler iade depoya gitsin mi 
                        }
                        //UYP GELİR VERGİSİ
                        double UYPTUTARI = 0;
                        try
                        {
                            UYPTUTARI = Convert.ToDouble(dr[13]);
                        }
                        catch
                        {
                        }

                        // Extra-tax fields are only filled when the row carries a positive amount.
                        // A missing or unparsable column 13 counts as zero.
                        if (UYPTUTARI > 0)
                        {
                            string TAXCDVALUE = sqlsorgularım_logo.sqloku_sorgu("SELECT TAXCODE  FROM LG_" + mytype_logo.Sirketno + "_ADDTAX  WHERE LOGICALREF =(select ADDTAXREF  from LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlMetni(MALZEMEKODU) + "') ");

                            translines[LineCount].FieldByName("ADD_TAX_AMOUNT").Value = UYPTUTARI;
                            // The conversion factor is the extra-tax amount per unit. Example: 50
                            // on a quantity of 4 gives 12.5. MIKTAR cannot be zero here because
                            // zero was already replaced with 1.
                            translines[LineCount].FieldByName("ADD_TAX_CONV_FACT").Value = UYPTUTARI / MIKTAR;
                            translines[LineCount].FieldByName("GL_CODE5").Value = ekkvhesabi;
                            translines[LineCount].FieldByName("ADD_TAX_CODE").Value = TAXCDVALUE;
                        }

                        translines[LineCount].FieldByName("SALEMANCODE").Value = stkod;
                        translines[LineCount].FieldByName("BILLED").Value = 1;
                        // LineCount is the index of the next appended line. It has to grow by one
                        // for each item line and each discount line, because translines is
                        // addressed by position.
                        LineCount = LineCount + 1;

                        // Discount lines must follow their item line directly and in rate order.
                        // The ERP links a TYPE 2 line to the item line above it, so moving them
                        // breaks the cascade.
                        if (iskonto1 != 0)
                        {
                            if (translines.AppendLine())
                            {
                                translines[LineCount].FieldByName("TYPE").Value = 2;
                                translines[LineCount].FieldByName("DISCOUNT_RATE").Value = iskonto1;
                                translines[LineCount].FieldByName("TOTAL").Value = iskontotutari1;
                                translines[LineCount].FieldByName("SALEMANCODE").Value = stkod;

                            }
                            // LineCount grows even when AppendLine fails. A failed append
                            // therefore shifts every later index past the real end of the
                            // collection.
                            LineCount = LineCount + 1;
                        }

                        if (iskonto2 != 0)
                        {
                            if (translines.AppendLine())
                            {
                                translines[LineCount].FieldByName("TYPE").Value = 2;
                                translines[LineCount].FieldByName("DISCOUNT_RATE").Value = iskonto2;
                                translines[LineCount].FieldByName("TOTAL").Value = iskontotutari2;
                                translines[LineCount].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            LineCount = LineCount + 1;
                        }
                        if (iskonto3 != 0)
                        {
                            if (translines.AppendLine())
                            {
                                translines[LineCount].FieldByName("TYPE").Value = 2;
                                translines[LineCount].FieldByName("DISCOUNT_RATE").Value = iskonto3;
                                translines[LineCount].FieldByName("TOTAL").Value = iskontotutari3;
                                translines[LineCount].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            LineCount = LineCount + 1;
                        }
                        if (iskonto4 != 0)
                        {
                            if (translines.AppendLine())
                            {
                                translines[LineCount].FieldByName("TYPE").Value = 2;
                                translines[LineCount].FieldByName("DISCOUNT_RATE").Value = iskonto4;
                                translines[LineCount].FieldByName("TOTAL").Value = iskontotutari4;
                                translines[LineCount].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            LineCount = LineCount + 1;
                        }
                        if (iskonto5 != 0)
                        {
                            if (translines.AppendLine())
                            {
                                translines[LineCount].FieldByName("TYPE").Value = 2;
                                translines[LineCount].FieldByName("DISCOUNT_RATE").Value = iskonto5;
                                translines[LineCount].FieldByName("TOTAL").Value = iskontotutari5;
                                translines[LineCount].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            LineCount = LineCount + 1;
                        }
                    }
                }
                // The overall discount is appended after all item lines with DETAIL_LEVEL 1, so it
                // applies to the invoice total rather than to the last item. It is only added when
                // the amount is positive.
                if (genelindirimtutar > 0)
                {
                    if (translines.AppendLine())
                    {
                        translines[LineCount].FieldByName("TYPE").Value = 2;
                        //Kalem altı indirim için
                        translines[LineCount].FieldByName("DETAIL_LEVEL").Value = 1;
                        translines[LineCount].FieldByName("DISCEXP_CALC").Value = 1;
                        translines[LineCount].FieldByName("TOTAL").Value = genelindirimtutar;
                        translines[LineCount].FieldByName("SALEMANCODE").Value = stkod;
                    }
                    LineCount = LineCount + 1;
                }



                // The error collection is taken before Post(), and its entries are read only when
                // Post() fails.
                ValidateErrors v = data.ValidateErrors;


                if (data.Post())
                {
                    try
                    {
                        // The number the ERP actually saved is read back after posting, because it
                        // may differ from fatno. A read failure leaves it empty.
                        LastSavedNumber_Genel_Fatura_Ekle_birimli = data.DataFields.FieldByName("NUMBER").Value.ToString();
                    }
                    catch
                    {
                    }

                    donen_bilgi_hata = fatno + " Nolu " + tarih.ToString() + " Tarihli  Fatura Eklendi";

                    return true;
                }
                else
                {
                    // Every error overwrites donen_bilgi_hata, so only the last validation error
                    // is returned to the caller.
                    for (int i = 0; i < v.Count; i++)
                    {
                        donen_bilgi_hata = "Hata : " + fatno + " Nolu " + tarih.ToString() + " Tarihli Fatura Eklenemedi.Hata Detayı =" + v[i].Error + v[i].ID;
                        if (mesajgoster)
                        {
                            MessageBox.Show("Hata Oluştu sipariş Eklenemedi. Teknik Hata Datayı : " + v[i].Error + v[i].ID + " ");
                        }
                    }
                }


                return false;
            }
            catch (Exception e)
            {
                // Exceptions are turned into a false result. The message is appended to whatever
                // donen_bilgi_hata already holds.
                if (mesajgoster)
                {
                    MessageBox.Show(e.Message + " :  " + e.StackTrace + "  " + e.InnerException, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                donen_bilgi_hata = donen_bilgi_hata + e.Message;
                return false;
            }
        }

    }
}

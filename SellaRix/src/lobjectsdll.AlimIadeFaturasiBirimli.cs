using System;
using System.Linq;
using System.Data;
using Microsoft.VisualBasic;
using UnityObjects;
using System.Windows.Forms;

namespace SellaRix
{
    public partial class lobjectsdll
    {
#if DERLENMEZ // the same helper stands in lobjectsdll.SatisIadeFaturasiBirimli.cs (its null gives "": the same SQL text, every call concatenates it)
        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; null passes
        /// through as null.
        /// </summary>
        private static string SqlMetni(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }
#endif

        /// <summary>
        /// Builds one purchase return invoice (TYPE 6) with a single dispatch slip and its item,
        /// discount and general-discount lines, then posts it. Returns true only when Post
        /// succeeds; donen_bilgi_hata carries the success or last error text, and any exception is
        /// shown in a message box and yields false.
        /// </summary>
        public bool AlimIade_Faturasi_Ekle_birimli(string fatno, string belgeno, DateTime tarih, string ozelkod, string yetkikodu, string carikod, string stkod, int ambarkod, double toplamtutar, string genelvade, string Aciklama, DataTable satirlar, bool SiparisFaturala, string siparislogref, string ekkvhesabi, double genelindirimtutar, string dokumanizlemeno, string MasrafKodu)
        {
            // Cleared first so a failed call never leaves the previous invoice's number behind.
            LastSavedNumber_Satis_Faturasi_Ekle_birimli = "";
            try
            {
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                UnityObjects.Data fatura = unity.NewDataObject(UnityObjects.DataObjectType.doPurchInvoice);
                object packTimeConv = 0;
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref packTimeConv);
                var hesapkodu_muhasebe = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE'" + SqlMetni(carikod) + "') AND TYP=1)", false);

                var ticaretgrubu = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SqlMetni(carikod) + "'", false);
                string acıklama = Strings.UCase(Aciklama);
                int acıklamauzunlugu = Strings.Len(acıklama);
                string acıkla1 = "";
                string acıkla2 = "";
                string acıkla3 = "";
                string acıkla4 = "";


                // Upper-cased notes are cut into up to four 49-character pieces for
                // NOTES1..NOTES4. Example: 120 characters give 49, 49 and 22; anything past 196
                // characters is dropped.
                if (acıklamauzunlugu < 49)
                {
                    acıkla1 = acıklama.Substring(0, acıklamauzunlugu);
                }
                else if (acıklamauzunlugu < 98)
                {
                    acıkla1 = acıklama.Substring(0, 49);
                    acıkla2 = acıklama.Substring(49, acıklamauzunlugu - 49);

                }
                else if (acıklamauzunlugu < 147)
                {
                    acıkla1 = acıklama.Substring(0, 49);
                    acıkla2 = acıklama.Substring(49, 49);
                    acıkla3 = acıklama.Substring(98, acıklamauzunlugu - 98);

                }
                else
                {
                    acıkla1 = acıklama.Substring(0, 49);
                    acıkla2 = acıklama.Substring(49, 49);
                    acıkla3 = acıklama.Substring(98, 49);
                    acıkla4 = acıklama.Substring(147, acıklamauzunlugu - 147);
                    // The final slice keeps only 49 characters, so text beyond 196 characters is
                    // lost.
                    if (acıkla4.Length > 49)
                    {
                        acıkla4 = acıklama.Substring(147, 49);
                    }
                }


                fatura.New();
                fatura.DataFields.FieldByName("NUMBER").Value = fatno;
                fatura.DataFields.FieldByName("DATE").Value = tarih;
                fatura.DataFields.FieldByName("DOC_DATE").Value = tarih;
                fatura.DataFields.FieldByName("TIME").Value = packTimeConv;
                fatura.DataFields.FieldByName("ARP_CODE").Value = carikod;
                fatura.DataFields.FieldByName("TYPE").Value = "6";
                fatura.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;
                fatura.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
                fatura.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                fatura.DataFields.FieldByName("AUTH_CODE").Value = yetkikodu;
                fatura.DataFields.FieldByName("GL_CODE").Value = hesapkodu_muhasebe;
                fatura.DataFields.FieldByName("CREATED_BY").Value = 1;
                fatura.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
                fatura.DataFields.FieldByName("DIVISION").Value = isyeri;
                fatura.DataFields.FieldByName("DEPARTMENT").Value = bolum;
                fatura.DataFields.FieldByName("NOTES1").Value = acıkla1;
                fatura.DataFields.FieldByName("NOTES2").Value = acıkla2;
                fatura.DataFields.FieldByName("NOTES3").Value = acıkla3;
                fatura.DataFields.FieldByName("NOTES4").Value = acıkla4;
                fatura.DataFields.FieldByName("SALESMAN_CODE").Value = stkod;
                fatura.DataFields.FieldByName("TRADING_GRP").Value = ticaretgrubu;


                if (genelvade != "")
                {
                    fatura.DataFields.FieldByName("PAYMENT_CODE").Value = genelvade;

                }
                if (MasrafKodu != "")
                {
                    fatura.DataFields.FieldByName("OHP_CODE").Value = MasrafKodu;
                }

                if (dokumanizlemeno != "")
                {
                    fatura.DataFields.FieldByName("DOC_TRACK_NR").Value = dokumanizlemeno;
                }

                // The dispatch slip is written at index 0 because it is the only line ever
                // appended to DISPATCHES.
                UnityObjects.Lines v_dispatch = fatura.DataFields.FieldByName("DISPATCHES").Lines;
                if (v_dispatch.AppendLine())
                {

                    v_dispatch[0].FieldByName("TYPE").Value = "6";
                    v_dispatch[0].FieldByName("NUMBER").Value = fatno;
                    v_dispatch[0].FieldByName("INVOICE_NUMBER").Value = fatno;

                    v_dispatch[0].FieldByName("AUTH_CODE").Value = yetkikodu;
                    v_dispatch[0].FieldByName("AUXIL_CODE").Value = ozelkod;

                    v_dispatch[0].FieldByName("DATE").Value = tarih;
                    v_dispatch[0].FieldByName("TIME").Value = packTimeConv;
                    v_dispatch[0].FieldByName("DOC_NUMBER").Value = belgeno;
                    v_dispatch[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                    v_dispatch[0].FieldByName("ARP_CODE").Value = carikod;
                    v_dispatch[0].FieldByName("INVOICED").Value = 1;
                    v_dispatch[0].FieldByName("GL_CODE").Value = hesapkodu_muhasebe;
                    v_dispatch[0].FieldByName("DIVISION").Value = isyeri;
                    v_dispatch[0].FieldByName("SOURCE_WH").Value = ambarkod;
                    v_dispatch[0].FieldByName("SOURCE_COST_GRP").Value = ambarkod;
                    v_dispatch[0].FieldByName("SALESMANCODE").Value = stkod;
                    if (MasrafKodu != "")
                    {
                        v_dispatch[0].FieldByName("OHP_CODE").Value = MasrafKodu;
                    }
                };

                UnityObjects.Lines v_transactions = fatura.DataFields.FieldByName("TRANSACTIONS").Lines;
                int satircount = 0;
                // satircount tracks the TRANSACTIONS index across item lines and their discount
                // lines, so it must advance once for every AppendLine. A row whose AppendLine
                // fails writes nothing and does not advance it.
                foreach (DataRow satir2 in satirlar.Rows)
                {
                    if (v_transactions.AppendLine() == true)
                    {
                        var stkodu = satir2[0].ToString();
                        // Convert.ToInt32 throws if the item code matches no row or VAT is not
                        // numeric, which aborts the whole invoice through the outer catch.
                        int stokKDV = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlMetni(stkodu) + "'", false));
                        var mazemehesabı = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlMetni(stkodu) + "')  AND TYP = 1 )", false);
                        string hesapkodu2 = "191.01.018";
                        // Finds the VAT account from the account codes of module 40 whose rate
                        // equals the item's VAT rate. The preset value is overwritten by this
                        // lookup every time.
                        hesapkodu2 = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN( SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_ACCCODES  WHERE  VATRATE=(SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlMetni(stkodu) + "') AND MODNR=40 )", false);

                        var odemeplanı = satir2[3].ToString();
                        // A blank plan in column 3 falls back to the item card's payment plan, and
                        // then to "0" when the item has none.
                        if (satir2[3].ToString() == "")
                        {
                            odemeplanı = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + SqlMetni(stkodu) + "')", false);
                            if (odemeplanı == "")
                            {
                                odemeplanı = "0";
                            }
                        }

                        // Columns 11, 10 and 13 are optional. A value that fails to convert leaves
                        // the default: 1 for measure and unit, 0 for extra tax.
                        double olcu = 1;
                        try
                        {
                            olcu = Convert.ToDouble(satir2[11]);
                        }
                        catch
                        {
                        }
                        double birim = 1;
                        try
                        {
                            birim = Convert.ToDouble(satir2[10]);
                        }
                        catch
                        {
                        }
                        string birimkod = satir2[9].ToString();
                        double miktar = 0;
                        // The quantity is converted to a double, so fractional quantities are
                        // kept. Example: 2.5 stays 2.5.
                        miktar = Convert.ToDouble(satir2[1]);

                        // A zero quantity is reported to the user and then forced to 1, so the
                        // invoice is still posted and the later division by miktar is never by
                        // zero.
                        if (miktar == 0)
                        {
                            {
                                donene_satir_hatasi = fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                                System.Windows.Forms.MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                miktar = 1;
                            }
                        }


                        double birimfiyat = Convert.ToDouble(satir2[2]);
                        double tutar = birimfiyat * miktar;
                        v_transactions[satircount].FieldByName("TYPE").Value = 0;
                        v_transactions[satircount].FieldByName("MASTER_CODE").Value = stkodu;
                        if (SiparisFaturala == true)
                        {

                            // Column 12 is read only when invoicing an order, so rows need that
                            // column only in that mode.
                            v_transactions[satircount].FieldByName("ORDER_REFERENCE").Value = satir2[12].ToString();
                        }

                        v_transactions[satircount].FieldByName("QUANTITY").Value = miktar;
                        v_transactions[satircount].FieldByName("PRICE").Value = birimfiyat;
                        v_transactions[satircount].FieldByName("TOTAL").Value = tutar;
                        v_transactions[satircount].FieldByName("UNIT_CODE").Value = birimkod;
                        v_transactions[satircount].FieldByName("PC_PRICE").Value = birimfiyat;
                        v_transactions[satircount].FieldByName("TOTAL_NET").Value = tutar;
                        v_transactions[satircount].FieldByName("VAT_RATE").Value = stokKDV;
                        if (MasrafKodu != "")
                        {
                            v_transactions[satircount].FieldByName("OHP_CODE1").Value = MasrafKodu;
                            v_transactions[satircount].FieldByName("OHP_CODE2").Value = MasrafKodu;
                        }

                        // Unit conversion is the product of the two conversion factors of the unit
                        // line whose LINENR equals column 10. Example: 12 and 1 give 12, and 0.5
                        // and 3 give 1.5.
                        double olcu2 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=" + Convert.ToInt32(birim).ToString() + " AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlMetni(stkodu) + "') ORDER BY IT.ITEMREF", false));
                        // Conversions are written only when the item's unit set holds more than
                        // one unit; single-unit items keep the defaults.
                        int olcu3 = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlMetni(stkodu) + "' ) ", false));
                        // With measure 1, UNIT_CONV1 takes the looked-up factor only when the
                        // set's unit starting with "AD" is exactly "AD."; otherwise both factors
                        // are 1. With another measure, "KL." gets 1/1 and any other unit puts the
                        // measure in UNIT_CONV2.
                        if (olcu == 1)
                        {
                            if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlMetni(stkodu) + "') ", false) == "AD.")
                            {
                                if (olcu3 > 1)
                                {
                                    v_transactions[satircount].FieldByName("UNIT_CONV2").Value = 1;
                                    v_transactions[satircount].FieldByName("UNIT_CONV1").Value = olcu2;
                                }

                            }
                            else
                            {

                                if (olcu3 > 1)
                                {
                                    v_transactions[satircount].FieldByName("UNIT_CONV2").Value = 1;
                                    v_transactions[satircount].FieldByName("UNIT_CONV1").Value = 1;
                                }

                            }
                        }
                        else
                        {

                            if (birimkod == "KL.")
                            {
                                if (olcu3 > 1)
                                {
                                    v_transactions[satircount].FieldByName("UNIT_CONV2").Value = 1;
                                    v_transactions[satircount].FieldByName("UNIT_CONV1").Value = 1;
                                }

                            }
                            else
                            {
                                if (olcu3 > 1)
                                {
                                    v_transactions[satircount].FieldByName("UNIT_CONV2").Value = olcu;
                                    v_transactions[satircount].FieldByName("UNIT_CONV1").Value = 1;
                                }

                            }
                        }

                        double ıskonto1 = Convert.ToDouble(satir2[4]);
                        double ıskonto2 = Convert.ToDouble(satir2[5]);
                        double ıskonto3 = Convert.ToDouble(satir2[6]);
                        double ıskonto4 = Convert.ToDouble(satir2[7]);
                        double ıskonto5 = Convert.ToDouble(satir2[8]);

                        double ıskontotutar1 = 0;
                        double ıskontotutar2 = 0;
                        double ıskontotutar3 = 0;
                        double ıskontotutar4 = 0;
                        double ıskontotutar5 = 0;
                        double ıskonto_toplama = 0;

                        // Discounts cascade. The first is taken from the gross line total and each
                        // later one from what remains. Example: 1000 with 10% and 5% gives 100 and
                        // then 45, leaving 855.
                        double birimtutar = tutar;

                        if (ıskonto1 != 0)
                        {
                            ıskontotutar1 = (tutar / 100) * ıskonto1;
                            ıskonto_toplama = ıskonto_toplama + ıskontotutar1;
                            birimtutar = birimtutar - ıskontotutar1;

                        }
                        if (ıskonto2 != 0)
                        {
                            ıskontotutar2 = (birimtutar / 100) * ıskonto2;
                            ıskonto_toplama = ıskonto_toplama + ıskontotutar2;
                            birimtutar = birimtutar - ıskontotutar2;
                        }
                        if (ıskonto3 != 0)
                        {
                            ıskontotutar3 = (birimtutar / 100) * ıskonto3;
                            ıskonto_toplama = ıskonto_toplama + ıskontotutar3;
                            birimtutar = birimtutar - ıskontotutar3;

                        }

                        if (ıskonto4 != 0)
                        {
                            ıskontotutar4 = (birimtutar / 100) * ıskonto4;
                            ıskonto_toplama = ıskonto_toplama + ıskontotutar4;
                            birimtutar = birimtutar - ıskontotutar4;

                        }
                        if (ıskonto5 != 0)
                        {
                            ıskontotutar5 = (birimtutar / 100) * ıskonto5;
                            ıskonto_toplama = ıskonto_toplama + ıskontotutar5;
                            birimtutar = birimtutar - ıskontotutar5;
                        }

                        v_transactions[satircount].FieldByName("GL_CODE1").Value = mazemehesabı;
                        v_transactions[satircount].FieldByName("GL_CODE2").Value = hesapkodu2;
                        v_transactions[satircount].FieldByName("PAYMENT_CODE").Value = odemeplanı;
                        v_transactions[satircount].FieldByName("SOURCEINDEX").Value = ambarkod;
                        v_transactions[satircount].FieldByName("SOURCECOSTGRP").Value = ambarkod;

                        double ekvergi = 0;
                        try
                        {
                            ekvergi = Convert.ToDouble(satir2[13]);
                        }
                        catch { }
                        // Only a positive extra tax is posted. The per-unit factor divides by the
                        // quantity. Example: 30 over 3 units gives 10.
                        if (ekvergi > 0)
                        {
                            var Ekverginumara = sqlsorgularım_logo.sqloku_sorgu("SELECT TAXCODE  FROM LG_" + mytype_logo.Sirketno + "_ADDTAX  WHERE LOGICALREF =(select ADDTAXREF  from LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlMetni(stkodu) + "') ", false);
                            v_transactions[satircount].FieldByName("ADD_TAX_AMOUNT").Value = ekvergi;
                            v_transactions[satircount].FieldByName("ADD_TAX_CONV_FACT").Value = ekvergi / miktar;
                            v_transactions[satircount].FieldByName("GL_CODE5").Value = ekkvhesabi;
                            v_transactions[satircount].FieldByName("ADD_TAX_CODE").Value = Ekverginumara;
                        }
                        v_transactions[satircount].FieldByName("SALEMANCODE").Value = stkod;
                        v_transactions[satircount].FieldByName("BILLED").Value = 1;
                        // Each non-zero discount rate becomes its own TYPE 2 line right after its
                        // item line, carrying the amount worked out above, in the order 1 to 5.
                        satircount = satircount + 1;
                        if (ıskonto1 != 0)
                        {
                            if (v_transactions.AppendLine())
                            {
                                v_transactions[satircount].FieldByName("TYPE").Value = 2;
                                v_transactions[satircount].FieldByName("DISCOUNT_RATE").Value = ıskonto1;
                                v_transactions[satircount].FieldByName("TOTAL").Value = ıskontotutar1;
                                v_transactions[satircount].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            satircount = satircount + 1;
                        }
                        if (ıskonto2 != 0)
                        {
                            if (v_transactions.AppendLine())
                            {
                                v_transactions[satircount].FieldByName("TYPE").Value = 2;
                                v_transactions[satircount].FieldByName("DISCOUNT_RATE").Value = ıskonto2;
                                v_transactions[satircount].FieldByName("TOTAL").Value = ıskontotutar2;
                                v_transactions[satircount].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            satircount = satircount + 1;
                        }
                        if (ıskonto3 != 0)
                        {
                            if (v_transactions.AppendLine())
                            {
                                v_transactions[satircount].FieldByName("TYPE").Value = 2;
                                v_transactions[satircount].FieldByName("DISCOUNT_RATE").Value = ıskonto3;
                                v_transactions[satircount].FieldByName("TOTAL").Value = ıskontotutar3;
                                v_transactions[satircount].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            satircount = satircount + 1;
                        }
                        if (ıskonto4 != 0)
                        {
                            if (v_transactions.AppendLine())
                            {
                                v_transactions[satircount].FieldByName("TYPE").Value = 2;
                                v_transactions[satircount].FieldByName("DISCOUNT_RATE").Value = ıskonto4;
                                v_transactions[satircount].FieldByName("TOTAL").Value = ıskontotutar4;
                                v_transactions[satircount].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            satircount = satircount + 1;
                        }
                        if (ıskonto5 != 0)
                        {
                            if (v_transactions.AppendLine())
                            {
                                v_transactions[satircount].FieldByName("TYPE").Value = 2;
                                v_transactions[satircount].FieldByName("DISCOUNT_RATE").Value = ıskonto5;
                                v_transactions[satircount].FieldByName("TOTAL").Value = ıskontotutar5;
                                v_transactions[satircount].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            satircount = satircount + 1;
                        }
                    }
                }

                // The invoice-level discount is added after every item line as a single amount,
                // not a rate.
                if (genelindirimtutar > 0)
                {
                    if (v_transactions.AppendLine())
                    {
                        v_transactions[satircount].FieldByName("TYPE").Value = 2;
                        v_transactions[satircount].FieldByName("DETAIL_LEVEL").Value = 1;
                        v_transactions[satircount].FieldByName("DISCEXP_CALC").Value = 1;
                        v_transactions[satircount].FieldByName("TOTAL").Value = genelindirimtutar;
                        v_transactions[satircount].FieldByName("SALEMANCODE").Value = stkod;
                    }
                    satircount = satircount + 1;
                }




                // The error collection is taken before Post so it can be read back if posting
                // fails.
                UnityObjects.ValidateErrors err = fatura.ValidateErrors;
                if (fatura.Post() == true)
                {
                    // A failure to read the saved number is ignored, because the invoice is
                    // already posted and the call still reports success.
                    try
                    {
                        LastSavedNumber_Satis_Faturasi_Ekle_birimli = fatura.DataFields.FieldByName("NUMBER").Value.ToString();
                    }
                    catch
                    {
                    }
                    donen_bilgi_hata = fatno + " Nolu " + tarih + " Tarihli  Fatura Eklendi";
                    return true;
                }
                else
                {
                    // Every validation error is shown in turn, but donen_bilgi_hata keeps only the
                    // last one.
                    for (int hata = 0; hata < err.Count; hata++)
                    {
                        donen_bilgi_hata = "Hata : " + fatno + " Nolu " + tarih + " Tarihli Fatura Eklenemedi.Hata Detayı =" + err[hata].Error + err[hata].ID;
                        System.Windows.Forms.MessageBox.Show("Hata Oluştu sipariş Eklenemedi. Teknik Hata Datayı : " + err[hata].Error + err[hata].ID + " ");
                    }
                    return false;
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + " :  " + ex.StackTrace + "  " + ex.InnerException, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
    }
}

using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;

namespace SellaRix
{
    public partial class lobjectsdll
    {
#if DERLENMEZ // the same helper stands in lobjectsdll.SatisIadeIrsaliyesi.cs (its null gives "": the same SQL text, every call concatenates it)
        /// <summary>
        /// Doubles single quotes so a code value can sit inside a quoted SQL literal; null passes
        /// through unchanged. Used for every value spliced into the lookup queries below.
        /// </summary>
        private static string sqlmetin(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }
#endif

        /// <summary>
        /// Posts one purchase return invoice (header TYPE 6) with one dispatch and one material
        /// line per row of satirlar, plus one discount line per nonzero discount rate. Returns true
        /// only when Post succeeds; errors go to donen_bilgi_hata and donene_satir_hatasi and are
        /// also shown in message boxes.
        /// </summary>
        public bool AlimIadefaturaEklemeLobjectAnabirim_RetKont(string fatno, DateTime tarih, string belgeno, string ozelkod, string carikod, int ambarkod, double toplamtutar, int genelvade, string Aciklama, DataTable satirlar)
        {
            bool kont = false;
            UnityObjects.Data InvData;
            {
                InvData = unity.NewDataObject(UnityObjects.DataObjectType.doPurchInvoice);
                try
                {
                    // Both result strings are cleared first so a caller never reads text left over
                    // from an earlier invoice.
                    donen_bilgi_hata = "";
                    donene_satir_hatasi = "";

                    object time = 0;
                    // PackTime turns the hour, minute and second of tarih into the packed time
                    // value that both the header and the dispatch expect in TIME.
                    unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref time);
                    // Header GL code is the account linked to the customer card through CRDACREF
                    // with TRCODE 5 and TYP 1; the dispatch reuses the same value so header and
                    // dispatch agree.
                    string gl_code = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF "
                    + " FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE'" + sqlmetin(carikod) + "') AND TYP=1)", false);
                    string tradinggrp = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + sqlmetin(carikod) + "'", false);
                    string str = Microsoft.VisualBasic.Strings.UCase(Aciklama);
                    int uzun = Microsoft.VisualBasic.Strings.Len(str);
                    string Note_1 = "";
                    string Note_2 = "";
                    string Note_3 = "";
                    string Note_4 = "";
                    // Splits the upper-cased description into four note fields of at most 49
                    // characters each; anything past 196 characters is dropped. Example: 120
                    // characters gives 49, 49 and 22.
                    if (uzun < 49)
                    {
                        Note_1 = str.Substring(0, uzun);
                    }
                    else if (uzun < 98)
                    {
                        Note_1 = str.Substring(0, 49);
                        Note_2 = str.Substring(49, uzun - 49);
                    }
                    else if (uzun < 147)
                    {
                        Note_1 = str.Substring(0, 49);
                        Note_2 = str.Substring(49, 49);
                        Note_3 = str.Substring(98, uzun - 98);
                    }
                    else
                    {
                        Note_1 = str.Substring(0, 49);
                        Note_2 = str.Substring(49, 49);
                        Note_3 = str.Substring(98, 49);
                        Note_4 = str.Substring(147, uzun - 147);
                        // Trims the fourth note to 49 characters when the text runs past 196.
                        if (Note_4.Length > 49) { Note_4 = str.Substring(147, 49); }
                    }

                    InvData.New();
                    InvData.DataFields.FieldByName("NUMBER").Value = fatno;
                    InvData.DataFields.FieldByName("DATE").Value = tarih;
                    InvData.DataFields.FieldByName("TIME").Value = time;
                    InvData.DataFields.FieldByName("ARP_CODE").Value = carikod;  // cari hesap kodu
                    InvData.DataFields.FieldByName("TYPE").Value = "6";
                    InvData.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar; // genel toplamı
                    InvData.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;  // ambar kodu
                    InvData.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod; /// özelkod
                    InvData.DataFields.FieldByName("GL_CODE").Value = gl_code;
                    InvData.DataFields.FieldByName("CREATED_BY").Value = 1;
                    InvData.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;//belgeno
                    InvData.DataFields.FieldByName("DIVISION").Value = isyeri;
                    InvData.DataFields.FieldByName("DEPARTMENT").Value = bolum;
                    InvData.DataFields.FieldByName("NOTES1").Value = Note_1;
                    InvData.DataFields.FieldByName("NOTES2").Value = Note_2;
                    InvData.DataFields.FieldByName("NOTES3").Value = Note_3;
                    InvData.DataFields.FieldByName("NOTES4").Value = Note_4;
                    
                    // Exactly one dispatch is appended, so it is always addressed as index 0.
                    UnityObjects.Lines inv_DispatchLine = InvData.DataFields.FieldByName("DISPATCHES").Lines;
                    if (inv_DispatchLine.AppendLine())
                    {
                        inv_DispatchLine[0].FieldByName("TYPE").Value = "6";
                        inv_DispatchLine[0].FieldByName("NUMBER").Value = fatno;
                        inv_DispatchLine[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                        inv_DispatchLine[0].FieldByName("DATE").Value = tarih;//TARİH
                        inv_DispatchLine[0].FieldByName("TIME").Value = time;
                        inv_DispatchLine[0].FieldByName("DOC_NUMBER").Value = belgeno;
                        inv_DispatchLine[0].FieldByName("INVOICE_NUMBER").Value = fatno;

                        inv_DispatchLine[0].FieldByName("ARP_CODE").Value = carikod; // CARİ HESAP KODU
                        // Per the original note, 1 means not yet reflected to an invoice and 2
                        // means reflected.
                        inv_DispatchLine[0].FieldByName("INVOICED").Value = 1; // fatura durumu 2 fatura yansıtıldı 1 yansıtılmadı
                        inv_DispatchLine[0].FieldByName("GL_CODE").Value = gl_code; // BAŞLIKTAKİ MUHASEBE HESABI İLE İŞYERİNE AİT OLAN KOD AYNI OLMAK ZORUNDA
                        inv_DispatchLine[0].FieldByName("DIVISION").Value = isyeri;// İŞ YERİ
                        inv_DispatchLine[0].FieldByName("SOURCE_WH").Value = ambarkod;
                        inv_DispatchLine[0].FieldByName("SOURCE_COST_GRP").Value = ambarkod;

                    }

                    UnityObjects.Lines inv_Line = InvData.DataFields.FieldByName("TRANSACTIONS").Lines;
                    int for_satir = 0;
                    // Expected row columns: 0 item code, 1 quantity, 2 unit price, 3 payment plan
                    // code, 4 to 8 the five discount rates in percent.
                    foreach (DataRow item in satirlar.Rows)// SATRLARI OKU
                    {
                        string REFERANS_KOD_MALZEME = item[0].ToString(); //SATIRDAKİ MALZEME KODLARI
                        // VAT rate read from the item card picks the purchase and VAT GL accounts.
                        // Any rate other than 1 or 8 keeps the 18 accounts.
                        int kdv_tutari = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + sqlmetin(REFERANS_KOD_MALZEME) + "'", false));
                        string hesap = "153.01.018"; string gc_hes = "191.01.018";
                        if (kdv_tutari == 1) { gc_hes = "191.01.001"; hesap = "153.01.001"; }//KDV 1 YETİ GELME HESAP KODU BÖLÜMÜ
                        if (kdv_tutari == 8) { gc_hes = "191.01.008"; hesap = "153.01.008"; }
                        if (kdv_tutari == 18) { gc_hes = "191.01.018"; hesap = "153.01.018"; }

                        string odem_plan_satir = item[3].ToString();
                        // A blank payment plan falls back to the plan on the item card, and then
                        // to "0" when the item has none.
                        if (item[3].ToString() == "")
                        {
                            odem_plan_satir = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + sqlmetin(REFERANS_KOD_MALZEME) + "')", false);
                            if (odem_plan_satir == "")
                            { odem_plan_satir = "0"; }
                        }
                        double satirmiktar = 0;
                        // Quantity is converted to a double, so a fractional quantity keeps its
                        // decimal part. A zero quantity is reported but posted as 1 so the line
                        // still goes in.
                        satirmiktar = Convert.ToDouble(item[1]);
                        if (satirmiktar == 0)
                        {
                            donene_satir_hatasi = fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!"; MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error); satirmiktar = 1;
                        }
                        double txtbirimfiyati = Convert.ToDouble(item[2]);
                        // Price fallback order: row price, then a price-list entry of type 1 for
                        // this customer valid on the invoice date, then a type 2 entry for the
                        // item with no customer filter. Dates are sent as day-month-year with SQL
                        // style 103.
                        if (txtbirimfiyati == 0)
                        {
                            txtbirimfiyati = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND "
                      + " (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=1 AND ACTIVE=0 AND "
                      + " CLIENTCODE LIKE '" + sqlmetin(carikod) + "' AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetin(REFERANS_KOD_MALZEME) + "')", false));
                        }
                        if (txtbirimfiyati == 0)
                        {
                            txtbirimfiyati = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND "
                            + " (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND "
                             + " CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetin(REFERANS_KOD_MALZEME) + "')", false));
                        }
                        // When all three sources give zero, the line is reported and still posted
                        // with a zero price.
                        if (txtbirimfiyati == 0)
                        { donene_satir_hatasi = donene_satir_hatasi + " " + fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! "; MessageBox.Show(fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ", "Birim Fiyat Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error); }

                        // The unit is the first unit in the item's set whose code starts with AD,
                        // otherwise the main unit, otherwise the literal AD.
                        string birim = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetin(REFERANS_KOD_MALZEME) + "') ", false);
                        if (birim == null)
                        {
                            birim = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE MAINUNIT=1  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetin(REFERANS_KOD_MALZEME) + "') ", false);
                        }
                        if (birim == null) { birim = "AD"; }

                        //iskontolar

                        double indirimsatirOran1 = Convert.ToDouble(item[4]);
                        double indirimsatirOran2 = Convert.ToDouble(item[5]);
                        double indirimsatirOran3 = Convert.ToDouble(item[6]);
                        double indirimsatirOran4 = Convert.ToDouble(item[7]);
                        double indirimsatirOran5 = Convert.ToDouble(item[8]);
                        double indirimsatirTutar1 = 0;
                        double indirimsatirTutar2 = 0;
                        double indirimsatirTutar3 = 0;
                        double indirimsatirTutar4 = 0;
                        double indirimsatirTutar5 = 0;
                        double indirimlitoplam = 0;
                        // Discounts cascade: the first applies to the gross line, and each later
                        // one applies to the amount left after the earlier discounts. Example:
                        // gross 1000 at 10 and 10 gives 100, then (1000 - 100) / 100 * 10 = 90.
                        double buyuksatirtutari = txtbirimfiyati * satirmiktar;
                        double geciciindtutarı = buyuksatirtutari;
                        if (indirimsatirOran1 != 0)
                        {
                            indirimsatirTutar1 = (buyuksatirtutari / 100) * indirimsatirOran1;
                            indirimlitoplam = indirimlitoplam + indirimsatirTutar1;
                            geciciindtutarı = geciciindtutarı - indirimsatirTutar1;
                        }
                        if (indirimsatirOran2 != 0)
                        {
                            indirimsatirTutar2 = (geciciindtutarı / 100) * indirimsatirOran2;
                            indirimlitoplam = indirimlitoplam + indirimsatirTutar2;
                            geciciindtutarı = geciciindtutarı - indirimsatirTutar2;
                        }
                        if (indirimsatirOran3 != 0)
                        {
                            indirimsatirTutar3 = (geciciindtutarı / 100) * indirimsatirOran3;
                            indirimlitoplam = indirimlitoplam + indirimsatirTutar3;
                            geciciindtutarı = geciciindtutarı - indirimsatirTutar3;
                        }
                        if (indirimsatirOran4 != 0)
                        {
                            indirimsatirTutar4 = (geciciindtutarı / 100) * indirimsatirOran4;
                            indirimlitoplam = indirimlitoplam + indirimsatirTutar4;
                            geciciindtutarı = geciciindtutarı - indirimsatirTutar4;
                        }
                        if (indirimsatirOran5 != 0)
                        {
                            indirimsatirTutar5 = (geciciindtutarı / 100) * indirimsatirOran5;
                            indirimlitoplam = indirimlitoplam + indirimsatirTutar5;
                            geciciindtutarı = geciciindtutarı - indirimsatirTutar5;
                        }
                        // Net after discounts is computed but only the gross amount is written to
                        // the line totals; discount amounts go on their own lines.
                        double buyuksatirnettutari = buyuksatirtutari - indirimlitoplam;



                        // for_satir follows the index of the next line to fill, so it must rise
                        // once for each appended line: material lines and discount lines share one
                        // collection.
                        if (inv_Line.AppendLine())
                        {
                            inv_Line[for_satir].FieldByName("TYPE").Value = 0; // malzeme
                            inv_Line[for_satir].FieldByName("MASTER_CODE").Value = REFERANS_KOD_MALZEME; // malzeme kodu                      
                            inv_Line[for_satir].FieldByName("QUANTITY").Value = satirmiktar; // miktar
                            inv_Line[for_satir].FieldByName("PRICE").Value = txtbirimfiyati; // birim fiyat
                            inv_Line[for_satir].FieldByName("TOTAL").Value = buyuksatirtutari; // Toplam Tutarı
                            inv_Line[for_satir].FieldByName("UNIT_CODE").Value = birim; // BİRİM
                            inv_Line[for_satir].FieldByName("PC_PRICE").Value = txtbirimfiyati; // birim fiyat
                            inv_Line[for_satir].FieldByName("TOTAL_NET").Value = buyuksatirtutari; // Toplam

                            inv_Line[for_satir].FieldByName("VAT_RATE").Value = kdv_tutari; 
                            inv_Line[for_satir].FieldByName("RET_COST_TYPE").Value = 1;
                            // Conversion factor is CONVFACT1 * CONVFACT2 of the item's second unit
                            // line, fraction included.
                            double konvfakt = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN "
                                          + "(SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetin(REFERANS_KOD_MALZEME) + "') ORDER BY IT.ITEMREF", false));
                            int birim_sayisi = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetin(REFERANS_KOD_MALZEME) + "' ) ", false));

                            string birbirim = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetin(REFERANS_KOD_MALZEME) + "') ", false);
                            // Only when the AD-prefixed unit code is exactly "AD." does UNIT_CONV1
                            // get the factor and the weight come from unit line 2; otherwise all
                            // conversions are 1 and the weight comes from unit line 1.
                            if (birbirim == "AD.")
                            {
                                double agirlik;
                                // A missing or non-numeric weight gives 0 instead of stopping the
                                // invoice.
                                try { agirlik = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetin(REFERANS_KOD_MALZEME) + "') ORDER BY IT.ITEMREF", false)); }
                                catch { agirlik = 0; }
                                // The checks run in turn, so a set with four or more units fills
                                // UNIT_CONV1 to UNIT_CONV4; a single-unit set fills none.
                                if (birim_sayisi > 1)
                                {
                                    inv_Line[for_satir].FieldByName("UNIT_CONV2").Value = 1;
                                    inv_Line[for_satir].FieldByName("UNIT_CONV1").Value = konvfakt;
                                }
                                if (birim_sayisi > 2)
                                {
                                    inv_Line[for_satir].FieldByName("UNIT_CONV3").Value = 1;
                                    inv_Line[for_satir].FieldByName("UNIT_CONV2").Value = 1;
                                    inv_Line[for_satir].FieldByName("UNIT_CONV1").Value = konvfakt;
                                }
                                if (birim_sayisi > 3)
                                {
                                    inv_Line[for_satir].FieldByName("UNIT_CONV4").Value = 1;
                                    inv_Line[for_satir].FieldByName("UNIT_CONV3").Value = 1;
                                    inv_Line[for_satir].FieldByName("UNIT_CONV2").Value = 1;
                                    inv_Line[for_satir].FieldByName("UNIT_CONV1").Value = konvfakt;
                                }
                                inv_Line[for_satir].FieldByName("UNIT_CONV8").Value = agirlik;
                            }
                            else
                            {

                                double agirlik;
                                try { agirlik = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=1 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlmetin(REFERANS_KOD_MALZEME) + "') ORDER BY IT.ITEMREF", false)); }
                                catch { agirlik = 0; }

                                if (birim_sayisi > 1)
                                {
                                    inv_Line[for_satir].FieldByName("UNIT_CONV2").Value = 1;
                                    inv_Line[for_satir].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (birim_sayisi > 2)
                                {
                                    inv_Line[for_satir].FieldByName("UNIT_CONV3").Value = 1;
                                    inv_Line[for_satir].FieldByName("UNIT_CONV2").Value = 1;
                                    inv_Line[for_satir].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (birim_sayisi > 3)
                                {
                                    inv_Line[for_satir].FieldByName("UNIT_CONV4").Value = 1;
                                    inv_Line[for_satir].FieldByName("UNIT_CONV3").Value = 1;
                                    inv_Line[for_satir].FieldByName("UNIT_CONV2").Value = 1;
                                    inv_Line[for_satir].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                inv_Line[for_satir].FieldByName("UNIT_CONV8").Value = agirlik;
                            }
                            inv_Line[for_satir].FieldByName("GL_CODE1").Value = hesap;
                            inv_Line[for_satir].FieldByName("GL_CODE2").Value = gc_hes;
                            inv_Line[for_satir].FieldByName("PAYMENT_CODE").Value = odem_plan_satir;
                            inv_Line[for_satir].FieldByName("DESCRIPTION").Value = "";
                            inv_Line[for_satir].FieldByName("SOURCEINDEX").Value = ambarkod;
                            inv_Line[for_satir].FieldByName("SOURCECOSTGRP").Value = ambarkod;
                            inv_Line[for_satir].FieldByName("BILLED").Value = 1; //1 FATURA DURUMU 2 FATURA OKUNDU
                            for_satir++;
                        }
                        // Each nonzero rate gets a TYPE 2 discount line right after its material
                        // line, in rate order, so every discount follows the line it reduces.
                        if (indirimsatirOran1 != 0)
                        {
                            //iskonto1
                            if (inv_Line.AppendLine())
                            {
                                inv_Line[for_satir].FieldByName("TYPE").Value = (int)2;
                                inv_Line[for_satir].FieldByName("DISCOUNT_RATE").Value = (double)indirimsatirOran1;

                                inv_Line[for_satir].FieldByName("TOTAL").Value = indirimsatirTutar1;

                            }

                            // The counter rises even when AppendLine fails, keeping the pattern
                            // used for every discount line.
                            for_satir++;

                        }


                        if (indirimsatirOran2 != 0)
                        {
                            if (inv_Line.AppendLine())
                            {
                                inv_Line[for_satir].FieldByName("TYPE").Value = (int)2;
                                inv_Line[for_satir].FieldByName("DISCOUNT_RATE").Value = (double)indirimsatirOran2;

                                inv_Line[for_satir].FieldByName("TOTAL").Value = indirimsatirTutar2;

                            }

                            for_satir++;

                        }

                        if (indirimsatirOran3 != 0)
                        {
                            if (inv_Line.AppendLine())
                            {
                                inv_Line[for_satir].FieldByName("TYPE").Value = (int)2;
                                inv_Line[for_satir].FieldByName("DISCOUNT_RATE").Value = (double)indirimsatirOran3;

                                inv_Line[for_satir].FieldByName("TOTAL").Value = indirimsatirTutar3;

                            }

                            for_satir++;

                        }

                        if (indirimsatirOran4 != 0)
                        {
                            if (inv_Line.AppendLine())
                            {
                                inv_Line[for_satir].FieldByName("TYPE").Value = (int)2;
                                inv_Line[for_satir].FieldByName("DISCOUNT_RATE").Value = (double)indirimsatirOran4;

                                inv_Line[for_satir].FieldByName("TOTAL").Value = indirimsatirTutar4;

                            }


                            for_satir++;

                        }

                        if (indirimsatirOran5 != 0)
                        {
                            if (inv_Line.AppendLine())
                            {
                                inv_Line[for_satir].FieldByName("TYPE").Value = (int)2;
                                inv_Line[for_satir].FieldByName("DISCOUNT_RATE").Value = (double)indirimsatirOran5;

                                inv_Line[for_satir].FieldByName("TOTAL").Value = indirimsatirTutar5;

                            }

                            for_satir++;

                        }


                    }

                    // The error collection is taken before Post and read only when Post returns
                    // false.
                    UnityObjects.ValidateErrors valError = InvData.ValidateErrors;

                    bool posted = InvData.Post();
                    if (posted == true)
                    {
                        donen_bilgi_hata = fatno + " Nolu " + tarih.ToString() + " Tarihli  Fatura Eklendi";
                        kont = true;
                    }
                    else
                    {
                        // Each validation error overwrites donen_bilgi_hata, so only the last
                        // error stays in it; every error is still shown.
                        for (int i = 0; i < valError.Count; i++)
                        {
                            donen_bilgi_hata = "Hata : " + fatno + " Nolu " + tarih.ToString() + " Tarihli Fatura Eklenemedi.Hata Detayı =" + valError[i].Error + valError[i].ID;
                            MessageBox.Show(("Hata Oluştu Fatura Eklenemedi. Teknik Hata Datayı : " + (valError[i].Error + valError[i].ID)));
                        }

                    }
                }

                catch (Exception hata)
                {
                    // Any exception ends the attempt with kont still false and shows the message,
                    // inner exception and stack trace.
                    InvData = null;
                    MessageBox.Show(hata.Message + " " + hata.InnerException + " " + hata.StackTrace + " " + hata.GetBaseException(), "Hata Logo Object Dll Tiger 1 ");
                }
            }
            return kont;
        }
    }
}

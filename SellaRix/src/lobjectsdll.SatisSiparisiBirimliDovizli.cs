using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using UnityObjects;
using Microsoft.VisualBasic;


namespace SellaRix
{
    /// <summary>
    /// Writes sales order slips through the UnityObjects application object. Results and error
    /// texts are reported through the public fields.
    /// </summary>
    public partial class lobjectsdll
    {
#if DERLENMEZ // the same member stands in lobjectsdll.cs
        public string donene_satir_hatasi;
        public string donen_bilgi_hata;
        public string LastSavedNumber_satis_siparis_ekle_birimliDovizli;
        /// <summary>
        /// isyeri and bolum are written into DIVISION and DEPARTMENT on every slip, so they must be
        /// set before the call.
        /// </summary>
        public int isyeri { get; set; }
        public int bolum { get; set; }

        //SATIS SIPARISI EKLE BIRIMLI DOVIZLI
        UnityApplication unity;
#endif

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL string literal, e.g.
        /// A'B becomes A''B. A null input becomes an empty string, so the query then matches on an
        /// empty code.
        /// </summary>
        private static string tirnakKacir(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }

        /// <summary>
        /// Expected columns of satirlar: 0 item code, 1 quantity, 2 unit price (0 means look it
        /// up), 3 payment plan, 4 to 8 discount rates, 9 unit code, 10 unit number, 11 conversion
        /// factor, 12 sixth discount rate, 13 line description. The method returns true only when
        /// Post succeeds.
        /// </summary>
        public bool satis_siparis_ekle_birimliDovizli(string sipno, string belgeno, DateTime tarih, string ozelkod, string carikod, string stkod, int ambarkod, double toplamtutar, int genelvade, string Aciklama, DataTable satirlar, bool rezerve, int durumu, string sevkadreskodu, double genelisk1, double genelisk2, int Dovizturu, double dovizkuru)

        {
            // The output fields are cleared first, so a failed call never leaves the text of a
            // previous order behind.
            LastSavedNumber_satis_siparis_ekle_birimliDovizli = "";
            try
            {
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                UnityObjects.Data sp = unity.NewDataObject(DataObjectType.doSalesOrderSlip);
                object saat = 0;

                // PackTime fills saat through the ref argument with the hour, minute and second of
                // tarih in the packed form that the TIME field takes.
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref saat);

                string cariRumuzeKodu = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + tirnakKacir(carikod) + "') AND TYP=1)", false);
                string cariTicaretGrubu = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_"+mytype_logo.Sirketno+"_CLCARD WHERE CODE LIKE '" + tirnakKacir(carikod) + "'", false);

                // The description is upper-cased and split into up to four 49-character note
                // lines. Example: 100 characters give 49, 49 and 2. Anything past 196 characters
                // is dropped.
                string buyukaciklama = Strings.UCase(Aciklama);
                int length = Strings.Len(buyukaciklama);
                string not1 = "";
                string not2 = "";
                string not3 = "";
                string not4 = "";
                // A length below 49 fits in the first line. An empty description gives empty notes
                // in all four lines.
                if (length < 49)
                {
                    not1 = buyukaciklama.Substring(0, length);
                }
                else if (length < 98)
                {
                    not1 = buyukaciklama.Substring(0, 49);
                    not2 = buyukaciklama.Substring(49, length - 49);
                }

                else if (length < 147)
                {
                    not1 = buyukaciklama.Substring(0, 49);
                    not2 = buyukaciklama.Substring(49, 49);
                    not3 = buyukaciklama.Substring(98, length - 98);
                }

                else
                {
                    not1 = buyukaciklama.Substring(0, 49);
                    not2 = buyukaciklama.Substring(49, 49);
                    not3 = buyukaciklama.Substring(98, 49);
                    not4 = buyukaciklama.Substring(147, length - 147);
                    if (not4.Length > 49) {
                        not4 = buyukaciklama.Substring(147, 49);
                    }
                }
                sp.New();
                sp.DataFields.FieldByName("NUMBER").Value = sipno;
                sp.DataFields.FieldByName("DATE").Value = tarih;
                sp.DataFields.FieldByName("TIME").Value = saat;
                sp.DataFields.FieldByName("ARP_CODE").Value = carikod;
                sp.DataFields.FieldByName("GL_CODE").Value = cariRumuzeKodu;
                sp.DataFields.FieldByName("SALESMAN_CODE").Value = stkod;
                sp.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;
                sp.DataFields.FieldByName("CREATED_BY").Value = 1;
                sp.DataFields.FieldByName("TRADING_GRP").Value = cariTicaretGrubu;
                sp.DataFields.FieldByName("NOTES1").Value = not1;
                sp.DataFields.FieldByName("NOTES2").Value = not2;
                sp.DataFields.FieldByName("NOTES3").Value = not3;
                sp.DataFields.FieldByName("NOTES4").Value = not4;
                sp.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
                sp.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;               
                sp.DataFields.FieldByName("ORDER_STATUS").Value = durumu;               
                sp.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;               
                sp.DataFields.FieldByName("PAYMENT_CODE").Value = genelvade;
                sp.DataFields.FieldByName("DIVISION").Value = isyeri;       
                sp.DataFields.FieldByName("AUTH_CODE").Value = "";
                sp.DataFields.FieldByName("DEPARTMENT").Value = bolum;

                // SHIPLOC_CODE is left unset for an empty code. A null code is not equal to "" and
                // is therefore still assigned.
                if (sevkadreskodu != "")
                {
                    sp.DataFields.FieldByName("SHIPLOC_CODE").Value = sevkadreskodu;
                }
                
                sp.DataFields.FieldByName("CURR_TRANSACTIN").Value = Dovizturu;
                sp.DataFields.FieldByName("TC_RATE").Value = dovizkuru;
                sp.DataFields.FieldByName("RC_RATE").Value = dovizkuru;
                // CURR_TRANSACTIN, TC_RATE and RC_RATE carry the caller's currency type and rate
                // on both sides. The slip totals and details get the fixed selector values 1 and
                // 2.
                sp.DataFields.FieldByName("CURRSEL_TOTAL").Value =1;
                sp.DataFields.FieldByName("CURRSEL_DETAILS").Value =2;

                Lines Kalemler = sp.DataFields.FieldByName("TRANSACTIONS").Lines;
               
                int sayac = 0;
                double genelisk1Toplam = 0;
                double genelisk2Toplam = 0;
                // Each DataRow becomes one item line, followed by one discount line for each
                // nonzero rate in that row.
                foreach (DataRow dr in satirlar.Rows)
                {
                    
                        if (Kalemler.AppendLine())
                        {
                            string satirdakimalzemekodu = dr[0].ToString();
                            // VAT is read from the item card. Convert.ToInt32 rounds a fractional
                            // rate and throws on an empty result, which the outer catch then
                            // reports.
                            int satirdakimalzemesvkorani = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + tirnakKacir(satirdakimalzemekodu) + "'", false));
                            string muhasebe_kodu_1 = "600.01.018";
                            // The initial account codes are replaced by the query result, whatever
                            // it returns, including an empty string.
                            muhasebe_kodu_1 = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + tirnakKacir(satirdakimalzemekodu) + "')  AND TYP = 3 )", false);
                            string muhasebe_kodu_2 = "391.01.018";
                            muhasebe_kodu_2 = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN( SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_ACCCODES  WHERE  VATRATE=(SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + tirnakKacir(satirdakimalzemekodu) + "') AND MODNR=41)", false);



                            // Column 3 holds the payment plan code. When it is empty, the item's
                            // own plan is looked up, and "0" is used if the item has none.
                            string satirdakiod_alim_odm_planı_kodu = dr[3].ToString();
                            if (dr[3].ToString() == "")
                            {
                                satirdakiod_alim_odm_planı_kodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + tirnakKacir(satirdakimalzemekodu) + "')", false);
                                if (satirdakiod_alim_odm_planı_kodu == "")
                                {
                                    satirdakiod_alim_odm_planı_kodu = "0";
                                }
                            }

                            // Columns 11 (conversion factor) and 10 (selected unit number) are
                            // optional. If they are missing, DBNull or not numeric, each keeps the
                            // value 1.
                            double ekklemeligi = 1;
                            try
                            {
                                ekklemeligi = Convert.ToDouble(dr[11]);
                            }
                            catch { }
                            double ekklemeligi_birimi = 1;
                            try
                            {
                                ekklemeligi_birimi = Convert.ToDouble(dr[10]);
                            }
                            catch { }
                            string satirdakimalzemesi_birim_cinsi = dr[9].ToString();

                            double mikrar = 0;
                            mikrar = Convert.ToDouble(dr[1]);
                            // A zero quantity is reported to the user and then replaced by 1, so
                            // the line can still be appended.
                            if (mikrar == 0)
                            {
                                donene_satir_hatasi = sipno + "  Nolu Siparişte Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                                MessageBox.Show(sipno + "  Nolu Siparişte Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                mikrar = 1;
                            }
                            double satirdakimalzemebirimfiyati = Convert.ToDouble(dr[2]);
                            // When the row has no price, the client-specific list price valid on
                            // the order date is tried first. The price is then scaled by the unit
                            // conversion factor taken from column 11.
                            if (satirdakimalzemebirimfiyati==0)
                            {
           
                                // The date is built as day-month-year and parsed with SQL Server
                                // style 103 (dd/mm/yyyy), so it does not depend on the server's
                                // language settings.
                                string cariFiyatMetni = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND  CLIENTCODE LIKE '" + tirnakKacir(carikod) + "' AND CARDREF IN (SELECT LOGICALREF FROM LG_"+mytype_logo.Sirketno+"_ITEMS WHERE CODE LIKE '" + tirnakKacir(satirdakimalzemekodu) + "')", false);
                                satirdakimalzemebirimfiyati = cariFiyatMetni == "" ? 0 : Convert.ToDouble(cariFiyatMetni);
                                satirdakimalzemebirimfiyati = satirdakimalzemebirimfiyati * ekklemeligi;
                            }
                            // The second fallback is the same list lookup without the client
                            // filter, so it matches any client's list entry for the item.
                            if (satirdakimalzemebirimfiyati==0)
                            {
                               
                                string fiyatMetni = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND  CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + tirnakKacir(satirdakimalzemekodu) + "')", false);
                                satirdakimalzemebirimfiyati = fiyatMetni == "" ? 0 : Convert.ToDouble(fiyatMetni);
                                satirdakimalzemebirimfiyati = satirdakimalzemebirimfiyati * ekklemeligi;
                            }
                            // A price still at zero is reported, but the line is written anyway
                            // with a zero price and total.
                            if (satirdakimalzemebirimfiyati == 0)
                            {
                                donene_satir_hatasi += " " + sipno + " Nolu Siparişte  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ";
                                MessageBox.Show(sipno + " Nolu Siparişte  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ", "Birim Fiyat Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            double satirdakimalzemetoplamtutar = satirdakimalzemebirimfiyati * mikrar;
                            Kalemler[sayac].FieldByName("TYPE").Value = 0;
                            Kalemler[sayac].FieldByName("MASTER_CODE").Value = satirdakimalzemekodu;
                            Kalemler[sayac].FieldByName("QUANTITY").Value = mikrar;
                            // Foreign-currency fields are the local price divided by the rate.
                            // Example: a price of 300 at a rate of 30 gives 10 per unit, and 10 ×
                            // quantity for the line. With a rate of 0, double division yields
                            // Infinity rather than throwing.
                            Kalemler[sayac].FieldByName("EXCLINE_PRICE").Value = satirdakimalzemebirimfiyati / dovizkuru;
                            Kalemler[sayac].FieldByName("EXCLINE_TOTAL").Value = satirdakimalzemebirimfiyati / dovizkuru * mikrar;
                            Kalemler[sayac].FieldByName("EDT_PRICE").Value = satirdakimalzemebirimfiyati / dovizkuru;
                            Kalemler[sayac].FieldByName("EDT_CURR").Value = Dovizturu;
                            Kalemler[sayac].FieldByName("PRICE").Value = satirdakimalzemebirimfiyati;
                            Kalemler[sayac].FieldByName("TOTAL").Value = satirdakimalzemetoplamtutar;
                            Kalemler[sayac].FieldByName("UNIT_CODE").Value = satirdakimalzemesi_birim_cinsi;
                            Kalemler[sayac].FieldByName("PC_PRICE").Value = satirdakimalzemebirimfiyati;
                            Kalemler[sayac].FieldByName("TOTAL_NET").Value = satirdakimalzemetoplamtutar;
                            Kalemler[sayac].FieldByName("VAT_RATE").Value = satirdakimalzemesvkorani;
                            double birimcarpani = 1;
                            try
                            {
                                // The factor is the product of the two conversion fields on unit
                                // line 2 of the item, fraction included. A failed conversion keeps 1.
                                birimcarpani = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + tirnakKacir(satirdakimalzemekodu) + "') ORDER BY IT.ITEMREF", false));
                            }
                            catch { }
                            // The number of units in the item's unit set decides how many
                            // UNIT_CONV fields are filled in below.
                            int BirimSetiSatirsayisi = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + tirnakKacir(satirdakimalzemekodu) + "' ) ", false));
                            // A factor of 1 means the base unit was chosen. Only when the unit set
                            // holds an entry returned exactly as "AD." is the unit-line factor
                            // written into UNIT_CONV1.
                            if (ekklemeligi == 1)
                            {
                                if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + tirnakKacir(satirdakimalzemekodu) + "') ", false) == "AD.")
                                {
                                    // The blocks are cumulative, not exclusive. A larger unit
                                    // count runs every earlier block as well, and the last
                                    // matching block sets the final values.
                                    if (BirimSetiSatirsayisi > 1)
                                    {
                                        Kalemler[sayac].FieldByName("UNIT_CONV2").Value = 1;//Aded Olduuğu İçin
                                        Kalemler[sayac].FieldByName("UNIT_CONV1").Value = birimcarpani;
                                    }
                                    if (BirimSetiSatirsayisi > 2)
                                    {
                                        Kalemler[sayac].FieldByName("UNIT_CONV3").Value = 1;
                                        Kalemler[sayac].FieldByName("UNIT_CONV2").Value = 1;
                                        Kalemler[sayac].FieldByName("UNIT_CONV1").Value = birimcarpani;
                                    }
                                    if (BirimSetiSatirsayisi > 3)
                                    {
                                        Kalemler[sayac].FieldByName("UNIT_CONV4").Value = 1;
                                        Kalemler[sayac].FieldByName("UNIT_CONV3").Value = 1;
                                        Kalemler[sayac].FieldByName("UNIT_CONV2").Value = 1;
                                        Kalemler[sayac].FieldByName("UNIT_CONV1").Value = birimcarpani;
                                    }
                                }
                                else
                                {
                                    if (BirimSetiSatirsayisi > 1)
                                    {
                                        Kalemler[sayac].FieldByName("UNIT_CONV2").Value = 1;//Aded Olduuğu İçin
                                        Kalemler[sayac].FieldByName("UNIT_CONV1").Value = 1;
                                    }
                                    if (BirimSetiSatirsayisi > 2)
                                    {
                                        Kalemler[sayac].FieldByName("UNIT_CONV3").Value = 1;
                                        Kalemler[sayac].FieldByName("UNIT_CONV2").Value = 1;
                                        Kalemler[sayac].FieldByName("UNIT_CONV1").Value = 1;
                                    }
                                    if (BirimSetiSatirsayisi > 3)
                                    {
                                        Kalemler[sayac].FieldByName("UNIT_CONV4").Value = 1;
                                        Kalemler[sayac].FieldByName("UNIT_CONV3").Value = 1;
                                        Kalemler[sayac].FieldByName("UNIT_CONV2").Value = 1;
                                        Kalemler[sayac].FieldByName("UNIT_CONV1").Value = 1;
                                    }
                                }
                            }
                            else
                            {
                                // Lines in "KL." units get all conversion factors set to 1,
                                // whatever factor the row carried.
                                if (satirdakimalzemesi_birim_cinsi == "KL.")
                                {
                                    if (BirimSetiSatirsayisi > 1)
                                    {
                                        Kalemler[sayac].FieldByName("UNIT_CONV2").Value = 1;//Aded Olduuğu İçin
                                        Kalemler[sayac].FieldByName("UNIT_CONV1").Value = 1;//KG Olduuğu İçin
                                    }
                                    if (BirimSetiSatirsayisi > 2)
                                    {
                                        Kalemler[sayac].FieldByName("UNIT_CONV3").Value = 1;
                                        Kalemler[sayac].FieldByName("UNIT_CONV2").Value = 1;
                                        Kalemler[sayac].FieldByName("UNIT_CONV1").Value = 1;
                                    }
                                    if (BirimSetiSatirsayisi > 3)
                                    {
                                        Kalemler[sayac].FieldByName("UNIT_CONV4").Value = 1;
                                        Kalemler[sayac].FieldByName("UNIT_CONV3").Value = 1;
                                        Kalemler[sayac].FieldByName("UNIT_CONV2").Value = 1;
                                        Kalemler[sayac].FieldByName("UNIT_CONV1").Value = 1;
                                    }
                                }
                                else
                                {
                                    if (BirimSetiSatirsayisi > 1)
                                    {
                                        Kalemler[sayac].FieldByName("UNIT_CONV2").Value = ekklemeligi;//Aded Olduuğu İçin
                                        Kalemler[sayac].FieldByName("UNIT_CONV1").Value = 1;//KG Olduuğu İçin
                                    }
                                    // The selected unit number (2, 3, 4) picks which UNIT_CONV
                                    // slot takes the factor. Any other number falls through to the
                                    // highest slot in the block.
                                    if(BirimSetiSatirsayisi > 2)
                                    {
                                        // Example: unit 2 with factor 12 gives UNIT_CONV2 = 12 and
                                        // UNIT_CONV3 = 1. Unit 3 gives UNIT_CONV3 = 12 and
                                        // UNIT_CONV2 = 1.
                                        if (ekklemeligi_birimi == 2)//Aded Seçilmişse
                                        {
                                            Kalemler[sayac].FieldByName("UNIT_CONV3").Value = 1;
                                            Kalemler[sayac].FieldByName("UNIT_CONV2").Value = ekklemeligi;
                                        }
                                        else if (ekklemeligi_birimi == 3)
                                        {
                                            Kalemler[sayac].FieldByName("UNIT_CONV3").Value = ekklemeligi;
                                            Kalemler[sayac].FieldByName("UNIT_CONV2").Value = 1;
                                        }
                                        else
                                        {
                                            Kalemler[sayac].FieldByName("UNIT_CONV3").Value = ekklemeligi;
                                            Kalemler[sayac].FieldByName("UNIT_CONV2").Value = 1;
                                        }
                                        Kalemler[sayac].FieldByName("UNIT_CONV1").Value = 1;
                                    }
                                    if (BirimSetiSatirsayisi > 3)
                                    {
                                        if (ekklemeligi_birimi == 2)//Aded Seçilmişse
                                        {
                                            Kalemler[sayac].FieldByName("UNIT_CONV4").Value = 1;
                                            Kalemler[sayac].FieldByName("UNIT_CONV3").Value = 1;
                                            Kalemler[sayac].FieldByName("UNIT_CONV2").Value = ekklemeligi;
                                        }
                                        else if (ekklemeligi_birimi == 3)//Koli Seçilmişse
                                        {
                                            Kalemler[sayac].FieldByName("UNIT_CONV4").Value = 1;
                                            Kalemler[sayac].FieldByName("UNIT_CONV3").Value = ekklemeligi;
                                            Kalemler[sayac].FieldByName("UNIT_CONV2").Value = 1;
                                        }
                                        else if (ekklemeligi_birimi == 4) // Palet Seçilmişse
                                        {
                                            Kalemler[sayac].FieldByName("UNIT_CONV4").Value = ekklemeligi;
                                            Kalemler[sayac].FieldByName("UNIT_CONV3").Value = 1;
                                            Kalemler[sayac].FieldByName("UNIT_CONV2").Value = 1;
                                        }
                                        else
                                        {
                                            Kalemler[sayac].FieldByName("UNIT_CONV4").Value = ekklemeligi;
                                            Kalemler[sayac].FieldByName("UNIT_CONV3").Value = 1;
                                            Kalemler[sayac].FieldByName("UNIT_CONV2").Value = 1;
                                        }

                                        Kalemler[sayac].FieldByName("UNIT_CONV1").Value = 1;
                                    }
                                }
                            }



                            // On reservation, the whole quantity is reserved on the order date.
                            if (rezerve)
                            {
                                Kalemler[sayac].FieldByName("ORDER_RESERVE").Value = 1;
                                Kalemler[sayac].FieldByName("ORG_QUANTITY").Value = mikrar;
                                Kalemler[sayac].FieldByName("RESERVE_DATE").Value = tarih;
                            }
                            double satirdakiiskontooranı1 = Convert.ToDouble(dr[4]);
                            double satirdakiiskontooranı2 = Convert.ToDouble(dr[5]);
                            double satirdakiiskontooranı3 = Convert.ToDouble(dr[6]);
                            double satirdakiiskontooranı4 = Convert.ToDouble(dr[7]);
                            double satirdakiiskontooranı5 = Convert.ToDouble(dr[8]);

                            // Column 12 (sixth discount rate) and column 13 (line description) are
                            // optional and default to 0 and empty.
                            double satirdakiiskontooranı6 = 0;
                            try
                            {
                                satirdakiiskontooranı6 = Convert.ToDouble(dr[12]);
                            }
                            catch { }
                            string aciklama6 = "";
                            try
                            {
                                aciklama6 = dr[13].ToString();
                            }
                            catch { }


                            Kalemler[sayac].FieldByName("TRANS_DESCRIPTION").Value = aciklama6;

                            double iskonto1ARa = 0;
                            double iskonto2ARa = 0;
                            double iskonto3ARa = 0;
                            double iskonto4ARa = 0;
                            double iskonto5ARa = 0;
                            double iskonto6ARa = 0;
                            double genelisktotal1ARa = 0;
                            double genelisktotal12ARa = 0;
                            double ArTotalIsk = 0;
                            double satirdakimalzemetoplamtutarIskonto = satirdakimalzemetoplamtutar;
                            if (satirdakiiskontooranı1 != 0)
                            {
                                // Discounts cascade: each rate applies to what is left after the
                                // earlier ones, not to the gross amount. Example: a gross of 1000
                                // with 10% then 5% gives 100, leaving 900, then 45, leaving 855.
                                // The order of the steps below decides every amount.
                                iskonto1ARa = satirdakimalzemetoplamtutarIskonto / 100 * satirdakiiskontooranı1;
                                ArTotalIsk += iskonto1ARa;

                                // The remaining amount is always recomputed as gross minus all
                                // discounts so far. This keeps it consistent however many rates
                                // are skipped.
                                satirdakimalzemetoplamtutarIskonto = satirdakimalzemetoplamtutar - ArTotalIsk;

                            }
                            if (satirdakiiskontooranı2 != 0)
                            {
                                iskonto2ARa = satirdakimalzemetoplamtutarIskonto / 100 * satirdakiiskontooranı2;

                                ArTotalIsk += iskonto2ARa;

                                satirdakimalzemetoplamtutarIskonto = satirdakimalzemetoplamtutar - ArTotalIsk;

                            }
                            if (satirdakiiskontooranı3 != 0)
                            {
                                iskonto3ARa = satirdakimalzemetoplamtutarIskonto / 100 * satirdakiiskontooranı3;

                                ArTotalIsk += iskonto3ARa;
                                satirdakimalzemetoplamtutarIskonto = satirdakimalzemetoplamtutar - ArTotalIsk;

                            }
                            if (satirdakiiskontooranı4 != 0)
                            {
                                iskonto4ARa = satirdakimalzemetoplamtutarIskonto / 100 * satirdakiiskontooranı4;

                                ArTotalIsk += iskonto4ARa;

                                satirdakimalzemetoplamtutarIskonto = satirdakimalzemetoplamtutar - ArTotalIsk;

                            }
                            if (satirdakiiskontooranı5 != 0)
                            {
                                iskonto5ARa = satirdakimalzemetoplamtutarIskonto / 100 * satirdakiiskontooranı5;

                                ArTotalIsk += iskonto5ARa;

                                satirdakimalzemetoplamtutarIskonto = satirdakimalzemetoplamtutar - ArTotalIsk;

                            }

                            if (satirdakiiskontooranı6 != 0)
                            {
                                iskonto6ARa = satirdakimalzemetoplamtutarIskonto / 100 * satirdakiiskontooranı6;

                                ArTotalIsk += iskonto6ARa;
                                satirdakimalzemetoplamtutarIskonto = satirdakimalzemetoplamtutar - ArTotalIsk;

                            }

                            // The general discounts run after all line discounts, on each line's
                            // remainder. Their per-line amounts are summed into genelisk1Toplam
                            // and genelisk2Toplam for the slip-level discount lines written after
                            // the loop.
                            if (genelisk1 != 0)
                            {
                                genelisktotal1ARa = satirdakimalzemetoplamtutarIskonto / 100 * genelisk1;

                                ArTotalIsk += genelisktotal1ARa;

                                satirdakimalzemetoplamtutarIskonto = satirdakimalzemetoplamtutar - ArTotalIsk;

                                genelisk1Toplam += genelisktotal1ARa;
                            }

                            if (genelisk2 != 0)
                            {
                                genelisktotal12ARa = satirdakimalzemetoplamtutarIskonto / 100 * genelisk2;

                                ArTotalIsk += genelisktotal12ARa;
                                satirdakimalzemetoplamtutarIskonto = satirdakimalzemetoplamtutar - ArTotalIsk;
                                genelisk2Toplam += genelisktotal12ARa;
                            }

                            Kalemler[sayac].FieldByName("GL_CODE1").Value = muhasebe_kodu_1;
                            Kalemler[sayac].FieldByName("GL_CODE2").Value = muhasebe_kodu_2;
                            Kalemler[sayac].FieldByName("PAYMENT_CODE").Value = satirdakiod_alim_odm_planı_kodu;
                            Kalemler[sayac].FieldByName("SOURCE_WH").Value = ambarkod;
                            Kalemler[sayac].FieldByName("SOURCE_COST_GRP").Value = ambarkod;


                            Kalemler[sayac].FieldByName("SALESMAN_CODE").Value = stkod;
                            // sayac indexes Kalemler and must move on once for each line appended,
                            // so the next FieldByName calls reach the newest line. The item line
                            // and each of its discount lines each take one slot.
                            sayac += 1;
                            // A discount line is written only for a nonzero rate, directly after
                            // its item line. The order of the rates is kept, and TOTAL carries the
                            // amount from the cascade above.
                            if (satirdakiiskontooranı1 != 0)
                            {

                                if (Kalemler.AppendLine())
                                {

                                    Kalemler[sayac].FieldByName("TYPE").Value = 2;
                                    Kalemler[sayac].FieldByName("DISCOUNT_RATE").Value = satirdakiiskontooranı1;
                                    Kalemler[sayac].FieldByName("TOTAL").Value = iskonto1ARa;
                                    Kalemler[sayac].FieldByName("SALESMAN_CODE").Value = stkod;

                                }

                                sayac += 1;



                            }
                            if (satirdakiiskontooranı2 != 0)
                            {

                                if (Kalemler.AppendLine())
                                {
                                    Kalemler[sayac].FieldByName("TYPE").Value = 2;
                                    Kalemler[sayac].FieldByName("DISCOUNT_RATE").Value = satirdakiiskontooranı2;
                                    Kalemler[sayac].FieldByName("TOTAL").Value = iskonto2ARa;
                                    Kalemler[sayac].FieldByName("SALESMAN_CODE").Value = stkod;
                                }

                                sayac += 1;


                            }
                            if (satirdakiiskontooranı3 != 0)
                            {

                                if (Kalemler.AppendLine())
                                {
                                    Kalemler[sayac].FieldByName("TYPE").Value = 2;
                                    Kalemler[sayac].FieldByName("DISCOUNT_RATE").Value = satirdakiiskontooranı3;
                                    Kalemler[sayac].FieldByName("TOTAL").Value = iskonto3ARa;
                                    Kalemler[sayac].FieldByName("SALESMAN_CODE").Value = stkod;
                                }

                                sayac += 1;



                            }
                            if (satirdakiiskontooranı4 != 0)
                            {

                                if (Kalemler.AppendLine())
                                {
                                    Kalemler[sayac].FieldByName("TYPE").Value = 2;
                                    Kalemler[sayac].FieldByName("DISCOUNT_RATE").Value = satirdakiiskontooranı4;
                                    Kalemler[sayac].FieldByName("TOTAL").Value = iskonto4ARa;
                                    Kalemler[sayac].FieldByName("SALESMAN_CODE").Value = stkod;
                                }

                                sayac += 1;


                            }
                            if (satirdakiiskontooranı5 != 0)
                            {

                                if (Kalemler.AppendLine())
                                {
                                    Kalemler[sayac].FieldByName("TYPE").Value = 2;
                                    Kalemler[sayac].FieldByName("DISCOUNT_RATE").Value = satirdakiiskontooranı5;
                                    Kalemler[sayac].FieldByName("TOTAL").Value = iskonto5ARa;
                                    Kalemler[sayac].FieldByName("SALESMAN_CODE").Value = stkod;
                                }

                                sayac += 1;

                            }

                            if (satirdakiiskontooranı6 != 0)
                            {

                                if (Kalemler.AppendLine())
                                {

                                    Kalemler[sayac].FieldByName("TYPE").Value = 2;
                                    Kalemler[sayac].FieldByName("DISCOUNT_RATE").Value = satirdakiiskontooranı6;
                                    Kalemler[sayac].FieldByName("TOTAL").Value = iskonto6ARa;
                                    Kalemler[sayac].FieldByName("SALESMAN_CODE").Value = stkod;
                                }

                                sayac += 1;

                            }


                        }
                    
                }
                // Slip-level general discounts use DETAIL_LEVEL 1 and are written only for a
                // positive rate. Their TOTAL is the sum collected over all item lines.
                if (genelisk1 > 0)
                {
                    if (Kalemler.AppendLine())
                    {
                        Kalemler[sayac].FieldByName("TYPE").Value = 2;
                        Kalemler[sayac].FieldByName("DISCOUNT_RATE").Value = genelisk1;
                        Kalemler[sayac].FieldByName("DETAIL_LEVEL").Value = 1;
                        Kalemler[sayac].FieldByName("TOTAL").Value = genelisk1Toplam;
                        Kalemler[sayac].FieldByName("SALESMAN_CODE").Value = stkod;
                        sayac += 1;
                    }
                }

                if (genelisk2 > 0)
                {
                    if (Kalemler.AppendLine())
                    {
                        Kalemler[sayac].FieldByName("TYPE").Value = 2;
                        Kalemler[sayac].FieldByName("DISCOUNT_RATE").Value = genelisk2;
                        Kalemler[sayac].FieldByName("DETAIL_LEVEL").Value = 1;
                        Kalemler[sayac].FieldByName("TOTAL").Value = genelisk2Toplam;
                        Kalemler[sayac].FieldByName("SALESMAN_CODE").Value = stkod;
                        sayac += 1;
                    }
                }

                
                // The validation error list is taken from the slip object before Post and read
                // only when Post fails.
                ValidateErrors errorsOrd = sp.ValidateErrors;

                if (sp.Post())
                {
                    try
                    {
                        // The number is read back after a successful Post. If reading it fails,
                        // the public field stays empty.
                        LastSavedNumber_satis_siparis_ekle_birimliDovizli = sp.DataFields.FieldByName("NUMBER").Value.ToString();
                    }
                    catch { }
                    donen_bilgi_hata = sipno + " Nolu " + tarih + " Tarihli  Sipariş Eklendi";

                    return true;
                }
                else
                {

                    // Every validation error is shown in its own message box. donen_bilgi_hata
                    // keeps only the last error.
                    for (int i = 0; i < errorsOrd.Count; i++)
                    {
                        donen_bilgi_hata = "Hata : " + sipno + " Nolu " + tarih + " Tarihli sipariş Eklenemedi.Hata Detayı =" + errorsOrd[i].Error.ToString() + errorsOrd[i].ID.ToString();
                        MessageBox.Show("Hata Oluştu sipariş Eklenemedi. Teknik Hata Datayı : " + errorsOrd[i].Error.ToString() + errorsOrd[i].ID.ToString() + " ");
                    }
                    return false;
                }

            }
            catch (System.Exception ex)
            {
                // Any exception is shown to the user together with its stack trace, and the call
                // returns false without posting.
                MessageBox.Show(ex.Message + " :  " + ex.StackTrace, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
               return false;
            }
        }
    }
}

using UnityObjects;
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
namespace SellaRix
{
    /// <summary>
    /// Builds and posts sales orders through a single UnityApplication instance held for the life
    /// of this object. isyeri and bolum must be set before a call, because every order is stamped
    /// with them.
    /// </summary>
    public partial class lobjectsdll
    {
#if DERLENMEZ // the same member stands in lobjectsdll.cs
        UnityApplication unity = new UnityApplication();
        public int isyeri { get; set; }
        public int bolum { get; set; }

        public string donene_satir_hatasi;
        public string donen_bilgi_hata;
        public string LastSavedNumber_satis_siparis_ekle_birimli;
#endif

        private static string SqlMetin(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }

        /// <summary>
        /// satirlar columns by position: 0 item code, 1 quantity, 2 price, 3 payment plan, 4 to 8
        /// line discounts, 9 unit, 10 unit slot, 11 multiplier, 12 sixth discount, 13 line note.
        /// Returns true only when Post succeeds.
        /// </summary>
        public bool satis_siparis_ekle_birimli(string sipno, string belgeno, DateTime tarih ,  string ozelkod ,string carikod, string stkod, int ambarkod, double toplamtutar, int genelvade, string Aciklama, DataTable satirlar, bool rezerve, int durumu, string sevkadreskodu, double genelisk1, double genelisk2, string urunmuhhesabi1, string urunmuhhesabi8, string urunmuhhesabi18)
        {
            // These fields are reset on every call so that results from an earlier order don't
            // carry over. Callers read them after the method returns.
            LastSavedNumber_satis_siparis_ekle_birimli = "";

            try
            {
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                Data data;

                data = unity.NewDataObject(DataObjectType.doSalesOrderSlip);
                // PackTime writes the order time into v in the packed form that the TIME field
                // expects. Only the hour, minute and second of tarih are used.
                object v = 0;
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref v);
                // The customer's ledger account comes from the customer card's TRCODE 5, TYP 1
                // account link. SqlMetin doubles single quotes so a code containing a quote does
                // not break the query text.
                string carimuhhesap = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + SqlMetin(carikod) + "') AND TYP=1)", false);

                string cariticaret = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SqlMetin(carikod) + "'", false);

                // The note is upper-cased and cut into blocks of 49 characters across NOTES1 to
                // NOTES4, and anything past 196 characters is dropped. Example: 100 characters
                // split as 49, 49 and 2. A null Aciklama gives a length of 0, which leaves all
                // four notes empty.
                string aciklama1 = Strings.UCase(Aciklama);
                int length = Strings.Len(aciklama1);
                string acik1 = "";
                string acik2 = "";
                string acik3 = "";
                string acik4 = "";
                if (length < 49)
                {
                    acik1 = aciklama1.Substring(0, length);
                }
                else if (length < 98)
                {
                    acik1 = aciklama1.Substring(0, 49);
                    acik2 = aciklama1.Substring(49, length - 49);
                }
                else if (length < 147)
                {
                    acik1 = aciklama1.Substring(0, 49);
                    acik2 = aciklama1.Substring(49, 49);
                    acik3 = aciklama1.Substring(98, length - 98);
                }
                else
                {
                    acik1 = aciklama1.Substring(0, 49);
                    acik2 = aciklama1.Substring(49, 49);
                    acik3 = aciklama1.Substring(98, 49);
                    acik4 = aciklama1.Substring(147, length - 147);
                    if (acik4.Length > 49)
                    {
                        acik4 = aciklama1.Substring(147, 49);
                    }
                }

                data.New();
                data.DataFields.FieldByName("NUMBER").Value = sipno;
                data.DataFields.FieldByName("DATE").Value = tarih;
                data.DataFields.FieldByName("TIME").Value = v;
                data.DataFields.FieldByName("ARP_CODE").Value = carikod;
                data.DataFields.FieldByName("GL_CODE").Value = carimuhhesap;
                data.DataFields.FieldByName("SALESMAN_CODE").Value = stkod;
                data.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;
                data.DataFields.FieldByName("CREATED_BY").Value = 1;
                data.DataFields.FieldByName("TRADING_GRP").Value = cariticaret;
                data.DataFields.FieldByName("NOTES1").Value = acik1;
                data.DataFields.FieldByName("NOTES2").Value = acik2;
                data.DataFields.FieldByName("NOTES3").Value = acik3;
                data.DataFields.FieldByName("NOTES4").Value = acik4;
                data.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
                data.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
                data.DataFields.FieldByName("ORDER_STATUS").Value = durumu;
                data.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                data.DataFields.FieldByName("PAYMENT_CODE").Value = genelvade;
                data.DataFields.FieldByName("DIVISION").Value = isyeri;
                data.DataFields.FieldByName("AUTH_CODE").Value = "";
                data.DataFields.FieldByName("DEPARTMENT").Value = bolum;
                // SHIPLOC_CODE is set only for a non-empty code. A null code still passes this
                // test and is written.
                if (sevkadreskodu != "")
                {
                    data.DataFields.FieldByName("SHIPLOC_CODE").Value = sevkadreskodu;
                }
                Lines lines = data.DataFields.FieldByName("TRANSACTIONS").Lines;
                int k = 0;
                double durigenisk1 = 0;
                double durigenisk2 = 0;
                foreach (DataRow siparisrow in satirlar.Rows)
                {
                    if (lines.AppendLine())
                    {
                        string stokkodu = siparisrow[0].ToString();
                        int kdv = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlMetin(stokkodu) + "'", false));
                        // The fixed code is used only when the item's VAT rate is not 1, 8 or 18.
                        // For those three rates, a non-empty account passed in as a parameter wins
                        // over the account linked to the item card (TYP 3).
                        string stokmuhhesabi = "600.01.018";
                        if (kdv == 1)
                        {
                            if (urunmuhhesabi1!="")
                            {
                                stokmuhhesabi = urunmuhhesabi1;
                            }
                            else
                            {
                                stokmuhhesabi = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlMetin(stokkodu) + "')  AND TYP = 3 )", false);
                            }
                        }
                        if (kdv == 8)
                        {
                            if (urunmuhhesabi8 != "")
                            {
                                stokmuhhesabi = urunmuhhesabi8;
                            }
                            else
                            {
                                stokmuhhesabi = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlMetin(stokkodu) + "')  AND TYP = 3 )", false);
                            }
                        }
                        if (kdv == 18)
                        {
                            if (urunmuhhesabi18 != "")
                            {
                                stokmuhhesabi = urunmuhhesabi18;
                            }
                            else
                            {
                                stokmuhhesabi = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlMetin(stokkodu) + "')  AND TYP = 3 )", false);
                            }
                        }
                        string toplumsatingelir = "391.01.018";
                        // The starting value is always overwritten by this query. The query looks
                        // up the account tied to the item's VAT rate in the MODNR 41 account
                        // codes, so an empty result leaves GL_CODE2 empty.
                        toplumsatingelir = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN( SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_ACCCODES  WHERE  VATRATE=(SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlMetin(stokkodu) + "') AND MODNR=41)", false);
                        string odeplnkodu = siparisrow[3].ToString();
                        // An empty payment plan on the row falls back to the item's payment plan,
                        // and then to "0" when the item has none.
                        if (siparisrow[3].ToString() == "")
                        {
                            odeplnkodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + SqlMetin(stokkodu) + "')", false);
                            if (odeplnkodu == "")
                            {
                                odeplnkodu = "0";
                            }

                        }

                        // Columns 10, 11, 12 and 13 are optional. If one is missing or can't be
                        // converted, its default of 1, 1, 0 or "" is kept. Columns 0 to 9 must be
                        // present, or the exception stops the whole order.
                        double multiplier = 1;
                        try
                        {
                            multiplier = Convert.ToDouble(siparisrow[11]);
                        }
                        catch
                        {

                        }
                        double date_units = 1;
                        try
                        {
                            date_units = Convert.ToDouble(siparisrow[10]);
                        }
                        catch
                        {

                        }
                        string miktarbirimi = siparisrow[9].ToString();
                        double xMiktar = 0;
                        xMiktar = Convert.ToDouble(siparisrow[1]);
                        // A quantity of 0 is reported and then replaced with 1, so the order can
                        // still be posted. Any later error message is appended to
                        // donene_satir_hatasi, but the one written here replaces its contents.
                        if (xMiktar == 0)
                        {
                            donene_satir_hatasi = sipno+ "  Nolu Siparişte Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                            MessageBox.Show(sipno + "  Nolu Siparişte Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            xMiktar = 1;
                        }
                        double xFiyat = Convert.ToDouble(siparisrow[2]);
                        if (xFiyat == 0)
                        {
                            xFiyat = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND  CLIENTCODE LIKE '" + SqlMetin(carikod) + "' AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlMetin(stokkodu) + "')", false));
                            xFiyat = (xFiyat) * multiplier;
                        }
                        if (xFiyat == 0)
                        {
                            xFiyat = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND  CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlMetin(stokkodu) + "')", false));
                            xFiyat = (xFiyat) * multiplier;
                        }
                        // When no price is found, the line is still written with price and total
                        // 0. The problem only shows up in donene_satir_hatasi and in a message
                        // box.
                        if (xFiyat == 0)
                        {
                            donene_satir_hatasi += " " + sipno + " Nolu Siparişte  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ";
                            MessageBox.Show(sipno + " Nolu Siparişte  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ", "Birim Fiyat Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);

                         }


                            double tutar = xFiyat * xMiktar;
                        lines[k].FieldByName("TYPE").Value = 0;
                        lines[k].FieldByName("MASTER_CODE").Value = stokkodu;
                        lines[k].FieldByName("QUANTITY").Value = xMiktar;
                        lines[k].FieldByName("PRICE").Value = xFiyat;
                        lines[k].FieldByName("TOTAL").Value = tutar;
                        lines[k].FieldByName("UNIT_CODE").Value = miktarbirimi;
                        lines[k].FieldByName("PC_PRICE").Value = xFiyat;
                        lines[k].FieldByName("TOTAL_NET").Value = tutar;
                        lines[k].FieldByName("VAT_RATE").Value = kdv;
                        // carp is CONVFACT1 times CONVFACT2 for the item's second unit line. If
                        // that query gives nothing or fails to convert, carp stays 1.
                        double carp = 1;
                        try
                        {
                            carp = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlMetin(stokkodu) + "') ORDER BY IT.ITEMREF", false));
                        }
                        catch
                        {

                        }                       
                        // The count of units in the item's unit set decides how many UNIT_CONVn
                        // fields are filled. Each higher branch writes every lower field again, so
                        // the final values come from the largest branch that applies.
                        int unit_setlid = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlMetin(stokkodu) + "' ) ", false));
                        // A multiplier of 1 means the row gave no conversion (the default when
                        // column 11 is missing or can't be read). In that case the item's unit set
                        // decides the factors: when its AD-prefixed unit is exactly "AD.",
                        // UNIT_CONV1 takes carp and the other factors are 1.
                        if (multiplier == 1)
                        {
                            string drmmiktarbirimi = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlMetin(stokkodu) + "') ", false);
                            if (drmmiktarbirimi == "AD.")
                            {
                                if (unit_setlid > 1)
                                {
                                    lines[k].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV1").Value = carp;

                                }
                                if (unit_setlid > 2)
                                {
                                    lines[k].FieldByName("UNIT_CONV3").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV1").Value = carp;
                                }
                                if (unit_setlid > 3)
                                {
                                    lines[k].FieldByName("UNIT_CONV4").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV3").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV1").Value = carp;
                                }
                            }
                            else
                            {
                                if (unit_setlid > 1)
                                {
                                    lines[k].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV1").Value = 1;

                                }
                                if (unit_setlid > 2)
                                {
                                    lines[k].FieldByName("UNIT_CONV3").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (unit_setlid > 3)
                                {
                                    lines[k].FieldByName("UNIT_CONV4").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV3").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV1").Value = 1;
                                }

                            }

                        }
                        else
                        {
                            if (miktarbirimi == "KL.")
                            {
                                if (unit_setlid > 1)
                                {
                                    lines[k].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV1").Value = 1;

                                }
                                if (unit_setlid > 2)
                                {
                                    lines[k].FieldByName("UNIT_CONV3").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (unit_setlid > 3)
                                {
                                    lines[k].FieldByName("UNIT_CONV4").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV3").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[k].FieldByName("UNIT_CONV1").Value = 1;
                                }
                            }
                            else
                            {
                                // With a multiplier and a unit other than "KL.", the multiplier
                                // goes into the factor slot chosen by date_units (2, 3 or 4). Any
                                // other value falls back to the highest slot that the unit-set
                                // count allows.
                                if (unit_setlid > 1)
                                {
                                    lines[k].FieldByName("UNIT_CONV2").Value = multiplier;
                                    lines[k].FieldByName("UNIT_CONV1").Value = 1;

                                }
                                if (unit_setlid > 2)
                                {
                                    if (date_units == 2)
                                    {
                                        lines[k].FieldByName("UNIT_CONV3").Value = 1;
                                        lines[k].FieldByName("UNIT_CONV2").Value = multiplier;
                                    }
                                    else if (date_units == 3)
                                    {
                                        lines[k].FieldByName("UNIT_CONV3").Value = multiplier;
                                        lines[k].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    else
                                    {
                                        lines[k].FieldByName("UNIT_CONV3").Value = multiplier;
                                        lines[k].FieldByName("UNIT_CONV2").Value = 1;
                                    }

                                    lines[k].FieldByName("UNIT_CONV1").Value = 1;

                                }
                                if (unit_setlid > 3)
                                {
                                    if (date_units == 2)
                                    {
                                        lines[k].FieldByName("UNIT_CONV4").Value = 1;
                                        lines[k].FieldByName("UNIT_CONV3").Value = 1;
                                        lines[k].FieldByName("UNIT_CONV2").Value = multiplier;
                                    }
                                    else if (date_units == 3)
                                    {
                                        lines[k].FieldByName("UNIT_CONV4").Value = 1;
                                        lines[k].FieldByName("UNIT_CONV3").Value = multiplier;
                                        lines[k].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    else if (date_units == 4)
                                    {
                                        lines[k].FieldByName("UNIT_CONV4").Value = multiplier;
                                        lines[k].FieldByName("UNIT_CONV3").Value = 1;
                                        lines[k].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    else
                                    {
                                        lines[k].FieldByName("UNIT_CONV4").Value = multiplier;
                                        lines[k].FieldByName("UNIT_CONV3").Value = 1;
                                        lines[k].FieldByName("UNIT_CONV2").Value = 1;
                                    }

                                    lines[k].FieldByName("UNIT_CONV1").Value = 1;

                                }
                            }

                        }

                        // When the order is reserved, every product line gets the reserve flag,
                        // its original quantity and the order date as the reserve date. Discount
                        // lines are never given these.
                        if (rezerve)
                        {
                            lines[k].FieldByName("ORDER_RESERVE").Value = 1;
                            lines[k].FieldByName("ORG_QUANTITY").Value = xMiktar;
                            lines[k].FieldByName("RESERVE_DATE").Value = tarih;
                        }

                        double iskonto = Convert.ToDouble(siparisrow[4]);
                        double iskonto2 = Convert.ToDouble(siparisrow[5]);
                        double iskonto3 = Convert.ToDouble(siparisrow[6]);
                        double iskonto4 = Convert.ToDouble(siparisrow[7]);
                        double iskonto5 = Convert.ToDouble(siparisrow[8]);
                        double iskonto6 = 0;
                        try
                        {
                            iskonto6 = Convert.ToDouble(siparisrow[12]);
                        }
                        catch
                        {

                        }
                        string satiraciklamasi = "";
                        try
                        {
                            satiraciklamasi = siparisrow[13].ToString();
                        }
                        catch
                        {

                        }
                        lines[k].FieldByName("TRANS_DESCRIPTION").Value = satiraciklamasi;

                        double iskontotutari = 0;
                        double iskonto2tutari = 0;
                        double iskonto3tutari = 0;
                        double iskonto4tutari = 0;
                        double iskonto5tutari = 0;
                        double iskonto6tutari = 0;
                        double genelisk1tutari = 0;
                        double genelisk2tutari = 0;
                        double toplamgenelisk = 0;
                        double tutf = tutar;
                        if (iskonto != 0)
                        {
                            iskontotutari = (tutar) / 100 * iskonto;
                            toplamgenelisk += iskontotutari;
                            tutf -= iskontotutari;
                        }
                        if (iskonto2 != 0)
                        {
                            iskonto2tutari = (tutf) / 100 * iskonto2;
                            toplamgenelisk += iskonto2tutari;
                            tutf -= iskonto2tutari;
                        }
                        if (iskonto3 != 0)
                        {
                            iskonto3tutari = (tutf) / 100 * iskonto3;
                            toplamgenelisk += iskonto3tutari;
                            tutf -= iskonto3tutari;
                        }
                        if (iskonto4 != 0)
                        {
                            iskonto4tutari = (tutf) / 100 * iskonto4;
                            toplamgenelisk += iskonto4tutari;
                            tutf -= iskonto4tutari;
                        }
                        if (iskonto5 != 0)
                        {
                            iskonto5tutari = (tutf) / 100 * iskonto5;
                            toplamgenelisk += iskonto5tutari;
                            tutf -= iskonto5tutari;
                        }

                        if (iskonto6 != 0)
                        {
                            iskonto6tutari = (tutf) / 100 * iskonto6;
                            toplamgenelisk += iskonto6tutari;
                            tutf -= iskonto6tutari;
                        }
                        // The two overall discounts continue the same cascade on whatever the line
                        // discounts left. Their per-line shares are also added to durigenisk1 and
                        // durigenisk2, which are carried across all rows to build the order-level
                        // discount lines after the loop.
                        if (genelisk1 != 0)
                        {
                            genelisk1tutari = (tutf) / 100 * genelisk1;
                            toplamgenelisk += genelisk1tutari;
                            tutf -= genelisk1tutari;
                            durigenisk1 += genelisk1tutari;
                            
                        }
                        if (genelisk2 != 0)
                        {
                            genelisk2tutari = (tutf) / 100 * genelisk2;
                            toplamgenelisk += genelisk2tutari;
                            tutf -= genelisk2tutari;
                            durigenisk2 +=  genelisk2tutari;
                        }



                        lines[k].FieldByName("GL_CODE1").Value = stokmuhhesabi;
                        lines[k].FieldByName("GL_CODE2").Value = toplumsatingelir;
                        lines[k].FieldByName("PAYMENT_CODE").Value = odeplnkodu;
                        lines[k].FieldByName("SOURCE_WH").Value = ambarkod;
                        lines[k].FieldByName("SOURCE_COST_GRP").Value = ambarkod;
                        lines[k].FieldByName("SALESMAN_CODE").Value = stkod;


                        // k is the index of the next line to write. It has to move forward once
                        // for every appended line, product or discount, because lines[k] is how
                        // each new line is reached.
                        k++;

                        // Discount lines are appended straight after their product line, in the
                        // same order the cascade used. k is advanced even if AppendLine returns
                        // false, so a failed append leaves k pointing past the line that was
                        // actually added.
                        if (iskonto != 0)
                        {
                            if (lines.AppendLine())
                            {
                                lines[k].FieldByName("TYPE").Value = 2;
                                lines[k].FieldByName("DISCOUNT_RATE").Value = iskonto;
                                lines[k].FieldByName("TOTAL").Value = iskontotutari;
                                lines[k].FieldByName("SALESMAN_CODE").Value = stkod;
                            }
                            k++;

                        }
                        if (iskonto2 != 0)
                        {
                            if (lines.AppendLine())
                            {
                                lines[k].FieldByName("TYPE").Value = 2;
                                lines[k].FieldByName("DISCOUNT_RATE").Value = iskonto2;
                                lines[k].FieldByName("TOTAL").Value = iskonto2tutari;
                                lines[k].FieldByName("SALESMAN_CODE").Value = stkod;
                            }
                            k++;
                        }
                        if (iskonto3 != 0)
                        {
                            if (lines.AppendLine())
                            {
                                lines[k].FieldByName("TYPE").Value = 2;
                                lines[k].FieldByName("DISCOUNT_RATE").Value = iskonto3;
                                lines[k].FieldByName("TOTAL").Value = iskonto3tutari;
                                lines[k].FieldByName("SALESMAN_CODE").Value = stkod;
                            }
                            k++;
                        }
                        if (iskonto4 != 0)
                        {
                            if (lines.AppendLine())
                            {
                                lines[k].FieldByName("TYPE").Value = 2;
                                lines[k].FieldByName("DISCOUNT_RATE").Value = iskonto4;
                                lines[k].FieldByName("TOTAL").Value = iskonto4tutari;
                                lines[k].FieldByName("SALESMAN_CODE").Value = stkod;
                            }
                            k++;
                        }
                        if (iskonto5 != 0)
                        {
                            if (lines.AppendLine())
                            {
                                lines[k].FieldByName("TYPE").Value = 2;
                                lines[k].FieldByName("DISCOUNT_RATE").Value = iskonto5;
                                lines[k].FieldByName("TOTAL").Value = iskonto5tutari;
                                lines[k].FieldByName("SALESMAN_CODE").Value = stkod;
                            }
                            k++;
                        }
                        if (iskonto6 != 0)
                        {
                            if (lines.AppendLine())
                            {
                                lines[k].FieldByName("TYPE").Value = 2;
                                lines[k].FieldByName("DISCOUNT_RATE").Value = iskonto6;
                                lines[k].FieldByName("TOTAL").Value = iskonto6tutari;
                                lines[k].FieldByName("SALESMAN_CODE").Value = stkod;
                            }
                            k++;
                        }
                    }

                }
                // Each overall discount becomes a single line with DETAIL_LEVEL 1. Its TOTAL is
                // the sum of that discount across every product line, not a rate applied to the
                // order total. A zero or negative rate adds no line, while the per-line cascade
                // above only skips a rate of exactly zero.
                if (genelisk1 > 0)
                {
                    if (lines.AppendLine())
                    {
                        lines[k].FieldByName("TYPE").Value = 2;
                        lines[k].FieldByName("DISCOUNT_RATE").Value = genelisk1;
                        lines[k].FieldByName("DETAIL_LEVEL").Value = 1;
                        lines[k].FieldByName("TOTAL").Value = durigenisk1; //Toplamdan Çıkartılacak Miktarı
                        lines[k].FieldByName("SALESMAN_CODE").Value = stkod;
                        k++;
                        
                    }

                }
                if (genelisk2 > 0)
                {
                    if (lines.AppendLine())
                    {
                        lines[k].FieldByName("TYPE").Value = 2;
                        lines[k].FieldByName("DISCOUNT_RATE").Value = genelisk2;
                        lines[k].FieldByName("DETAIL_LEVEL").Value = 1;
                        lines[k].FieldByName("TOTAL").Value = durigenisk2;    //Toplamdan Çıkartılacak Miktarı
                        lines[k].FieldByName("SALESMAN_CODE").Value = stkod;
                        k++;
                    }

                }



                ValidateErrors ValidErrr;
                // ValidateErrors is read before Post and then read again only when Post fails.
                // Each error overwrites donen_bilgi_hata, so only the last one remains there,
                // while all of them are shown in message boxes.
                ValidErrr = data.ValidateErrors;
                if (data.Post() == true)
                {
                    try
                    {
                        // The saved number comes back from the object after Post, since the system
                        // may assign a number other than the sipno passed in. If it can't be read,
                        // the value stays empty.
                        LastSavedNumber_satis_siparis_ekle_birimli = data.DataFields.FieldByName("NUMBER").Value.ToString();

                    }
                    catch
                    {

                    }
                    donen_bilgi_hata = sipno + " Nolu " + tarih.ToString() + " Tarihli  Sipariş Eklendi";
                    return true;
                }

                else
                {
                    for (int i = 0; i < ValidErrr.Count; i++)
                    {
                        donen_bilgi_hata = "Hata : " + sipno + " Nolu " + tarih.ToString() + " Tarihli sipariş Eklenemedi.Hata Detayı =" + ValidErrr[i].Error + ValidErrr[i].ID;
                        MessageBox.Show("Hata Oluştu sipariş Eklenemedi. Teknik Hata Datayı : " + ValidErrr[i].Error + ValidErrr[i].ID + " ");
                    }
                    return false;
                }


            }
            catch (Exception hata)
            {
                MessageBox.Show(hata.Message + " :  " + hata.StackTrace, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }    

    }
}

/*
 * Creates a sales dispatch record through the UnityObjects API from header arguments and a
 * DataTable of rows, posts it, and reports the outcome through fields shared across the class:
 * donen_bilgi_hata, donene_satir_hatasi and LastSavedNumber_Satis_Irsaliyesi_Ekle_birimli.
 * Account, trading group, VAT, ledger, payment, unit and tax values are read with SQL from company
 * tables whose names are built from mytype_logo.Sirketno. Each input row becomes one item line
 * followed by one discount line for each non-zero discount percentage. The unit conversion fields
 * are chosen from the row's unit code, unit line number and coefficient.
 */
using System;
using System.Linq;

using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

using System.Windows.Forms;


using Microsoft.VisualBasic;
using UnityObjects; //unity Sdk Referansını projeye eklemek gerekiyor.
using System.Reflection; //referanslar kısmındaki Interop.UnityObjectsde projeye eklemek gerekiyor.


namespace SellaRix
{
    public partial class lobjectsdll
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, and returns
        /// null unchanged; every account and item code spliced into this method's queries passes
        /// through it first.
        /// </summary>
        private static string sqlTirnakKacir(string deger)
        {
            return deger == null ? deger : deger.Replace("'", "''");
        }

        /// <summary>
        /// Rows are read by position: 0 item code, 1 quantity, 2 price, 3 payment code, 4 to 8
        /// discount percentages, 9 unit code, 10 unit line number, 11 coefficient, 12 order
        /// reference (read only when SiparisFaturala is true), 13 additional tax amount. Returns
        /// true only when Post succeeds. It returns false when Post fails or a
        /// NullReferenceException is caught; other exception types are not caught here and reach
        /// the caller.
        /// </summary>
        public bool Satis_Irsaliyesi_Ekle_birimli(string fatno, string belgeno, string yetkikodu, DateTime tarih, string ozelkod, string carikod, string stkod, Int32 ambarkod, double toplamtutar, string genelvade, string Aciklama, DataTable satirlar, Boolean SiparisFaturala, string siparislogref , string ekkvhesabi , string sevkadreskodu)
        {
            // Cleared before the try block, so a failed or throwing call never leaves the number
            // of an earlier dispatch behind.
            LastSavedNumber_Satis_Irsaliyesi_Ekle_birimli = "";
            try
            {
                // Both message fields are reset on every call so text from an earlier dispatch
                // does not leak into this one's result.
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";

                Data data = unity.NewDataObject(DataObjectType.doSalesDispatch);
                object time = 0;
                // The time of day is packed into time by the API through the ref argument; the
                // date part goes separately into DATE.
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref time);

                // Header ledger account: the account linked to the customer card with TRCODE=5 and
                // TYP=1, matched on the exact customer code.
                string GLCODE = sqlsorgularım_logo.sqloku_sorgu("" + " SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN" +
                "(SELECT ACCOUNTREF " +
                " FROM LG_" + mytype_logo.Sirketno + "_CRDACREF" +
                " WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + sqlTirnakKacir(carikod) + "') AND TYP=1)");

                // Matched with LIKE, so a % or _ inside carikod acts as a wildcard; quote escaping
                // does not change that.
                string TRADINGGRP = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + sqlTirnakKacir(carikod) + "'");

                // The note is upper-cased and cut into 49-character pieces across NOTES1 to
                // NOTES4. Example: a 100-character note falls in the third branch, giving 49, 49
                // and 2 characters. A note of exactly 49 characters takes the second branch and
                // leaves not_2 empty.
                string aciklama_1 = Strings.UCase(Aciklama);
                int aciklamanınUzunlugu = Strings.Len(aciklama_1);
                string not_1 = "";
                string not_2 = "";
                string not_3 = "";
                string not_4 = "";

                if (aciklamanınUzunlugu < 49)
                {
                    not_1 = aciklama_1.Substring(0, aciklamanınUzunlugu);
                }
                else if (aciklamanınUzunlugu < 98)
                {
                    not_1 = aciklama_1.Substring(0, 49);
                    not_2 = aciklama_1.Substring(49, aciklamanınUzunlugu - 49);
                }
                else if (aciklamanınUzunlugu < 147)
                {
                    not_1 = aciklama_1.Substring(0, 49);
                    not_2 = aciklama_1.Substring(49, 49);
                    not_3 = aciklama_1.Substring(98, aciklamanınUzunlugu - 98);
                }
                else
                {
                    not_1 = aciklama_1.Substring(0, 49);
                    not_2 = aciklama_1.Substring(49, 49);
                    not_3 = aciklama_1.Substring(98, 49);
                    not_4 = aciklama_1.Substring(147, aciklamanınUzunlugu - 147);

                    // Caps the last piece at 49 characters, so text past 196 characters is
                    // dropped.
                    if (not_4.Length > 49)
                    {
                        not_4 = aciklama_1.Substring(147, 49);
                    }
                }
                // New must run before any field is set, since it starts the record that the
                // following assignments fill.
                data.New();
                data.DataFields.FieldByName("NUMBER").Value = fatno;
                data.DataFields.FieldByName("DATE").Value = tarih;
                data.DataFields.FieldByName("TIME").Value = time;
                data.DataFields.FieldByName("ARP_CODE").Value = carikod;
                data.DataFields.FieldByName("TYPE").Value = "8";
                data.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;
                data.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
                data.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                data.DataFields.FieldByName("AUTH_CODE").Value = yetkikodu;
                data.DataFields.FieldByName("GL_CODE").Value = GLCODE;
                data.DataFields.FieldByName("CREATED_BY").Value = 1;
                data.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
                data.DataFields.FieldByName("DIVISION").Value = isyeri;
                data.DataFields.FieldByName("DEPARTMENT").Value = bolum;
                data.DataFields.FieldByName("NOTES1").Value = not_1;
                data.DataFields.FieldByName("NOTES2").Value = not_2;
                data.DataFields.FieldByName("NOTES3").Value = not_3;
                data.DataFields.FieldByName("NOTES4").Value = not_4;
                data.DataFields.FieldByName("SALESMANCODE").Value = stkod;
                data.DataFields.FieldByName("TRADING_GRP").Value = TRADINGGRP;
                // Payment code and shipping address are set only when they differ from the empty
                // string; a null argument is not equal to "" and is still assigned.
                if (genelvade != "")
                {
                    data.DataFields.FieldByName("PAYMENT_CODE").Value = genelvade;
                }
                if (sevkadreskodu != "")
                {
                    data.DataFields.FieldByName("SHIPLOC_CODE").Value = sevkadreskodu;
                }
                // satir is the index of the line being filled; it must advance once for every line
                // appended, item and discount alike, so that sat[satir] always addresses the
                // newest line.
                Lines sat = data.DataFields.FieldByName("TRANSACTIONS").Lines;
                int satir = 0;
                foreach (DataRow dr in satirlar.Rows)
                {
                    // If AppendLine fails, the whole row is skipped, its discount lines included,
                    // and satir is not advanced.
                    if (sat.AppendLine())
                    {
                        string urunkodu = dr[0].ToString();
                        // The VAT query result is converted with Convert.ToInt32; a result that is
                        // not an integer string throws FormatException, which this method does not
                        // catch.
                        int kdv = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + sqlTirnakKacir(urunkodu) + "'"));
                        string GLCODEMUHASEBTSATIR1 = "600.01.018";
                        // Sales account: the first account linked to the item card with TYP=3.
                        GLCODEMUHASEBTSATIR1 = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF " +
                        " FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS " +
                        " WHERE  CODE LIKE '" + sqlTirnakKacir(urunkodu) + "')  AND TYP = 3 )"); // satışlar hesabı

                        string GLCODEMUHASEBTSATIR2 = "391.01.018";
                        // Second ledger account: taken from the account codes whose VAT rate
                        // equals the item's VAT rate, with MODNR=41.
                        GLCODEMUHASEBTSATIR2 = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(" +
                        " SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_ACCCODES  WHERE  VATRATE=" +
                        "(SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + sqlTirnakKacir(urunkodu) + "') AND MODNR=41)"); // hesaplanan hesap

                        // A row without its own payment code falls back to the item's payment plan
                        // code, and to "0" when the item has none.
                        string PAYMENT_CODE = dr[3].ToString(); //PAYMENT_CODE
                        if (dr[3].ToString() == "")
                        {
                            PAYMENT_CODE = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + sqlTirnakKacir(urunkodu) + "')");
                            if (PAYMENT_CODE == "")
                            {
                                PAYMENT_CODE = "0";
                            }
                        }

                        // A missing, DBNull or non-numeric coefficient is swallowed by the empty
                        // catch and leaves the default of 1, which sends the row down the first
                        // branch of the unit logic.
                        double katsayı2 = 1;
                        try { katsayı2 = Convert.ToDouble(dr[11]); }
                        catch { }

                        double unitlinenr = 1;
                        // Same fallback for the unit line number: anything unconvertible leaves 1.
                        try { unitlinenr = Convert.ToDouble(dr[10]); }
                        catch { }
                        string unitcode = dr[9].ToString();
                        double miktar = 0;
                        // Unlike columns 10 and 11, quantity is not guarded; a DBNull or
                        // non-numeric value throws and is not caught here.
                        miktar = Convert.ToDouble(dr[1]);
                        // A zero quantity is reported and then replaced by 1 so the line is still
                        // written; the message overwrites any earlier row message rather than
                        // adding to it.
                        if (miktar == 0)
                        {
                            donene_satir_hatasi = fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                            MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            miktar = 1;
                        }
                        // No price list lookup happens here; the row's price is used as given.
                        // Example: 4 units at 12.5 give a line total of 50.
                        double fiyat = Convert.ToDouble(dr[2]);
                        double toplam = fiyat * miktar;

                        sat[satir].FieldByName("TYPE").Value = 0;
                        sat[satir].FieldByName("MASTER_CODE").Value = urunkodu;

                        // The order reference from column 12 is written only when invoicing from
                        // an order; otherwise that column is never read.
                        if (SiparisFaturala == true)
                        {
                            sat[satir].FieldByName("ORDER_REFERENCE").Value = dr[12].ToString();
                        }
                        sat[satir].FieldByName("QUANTITY").Value = miktar;
                        sat[satir].FieldByName("PRICE").Value = fiyat;
                        sat[satir].FieldByName("TOTAL").Value = toplam;
                        sat[satir].FieldByName("UNIT_CODE").Value = unitcode;
                        sat[satir].FieldByName("PC_PRICE").Value = fiyat;
                        sat[satir].FieldByName("TOTAL_NET").Value = toplam;
                        sat[satir].FieldByName("VAT_RATE").Value = kdv;

                        // Product of the two conversion factors on the item's unit line numbered
                        // unitlinenr. Convert.ToInt32 rounds the double to the nearest integer,
                        // with halves going to the even neighbour, so 2.5 becomes 2.
                        double TotalUnitConv = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("" + "SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT" +
                       " where LINENR=" + (Convert.ToInt32(unitlinenr)).ToString() + " AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlTirnakKacir(urunkodu) + "') ORDER BY IT.ITEMREF"));
                        // Number of units in the item's unit set; it decides how many of
                        // UNIT_CONV1 to UNIT_CONV4 are written.
                        int unitsayisi = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL" +
                            "  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlTirnakKacir(urunkodu) + "' ) "));

                        // Four cases. With coefficient 1 and an item unit code of exactly "AD.",
                        // UNIT_CONV1 gets TotalUnitConv. With coefficient 1 otherwise, or with a
                        // row unit code of "KL.", every field is 1. In the remaining case the
                        // coefficient goes into the field picked by the unit line number. The
                        // blocks run in order, so a later block overwrites fields set by an
                        // earlier one.
                        if (katsayı2 == 1)
                        {
                            if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'" +
                                       "  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlTirnakKacir(urunkodu) + "') ") == "AD.")
                            {
                                // Example: with three units only the first two blocks run, leaving
                                // UNIT_CONV1 = TotalUnitConv, UNIT_CONV2 = 1, UNIT_CONV3 = 1 and
                                // UNIT_CONV4 unset.
                                if (unitsayisi > 1)
                                {
                                    sat[satir].FieldByName("UNIT_CONV2").Value = 1; //BUARALIK NETSİS EKLERKEN BÖYLE
                                    sat[satir].FieldByName("UNIT_CONV1").Value = TotalUnitConv;
                                }
                                if (unitsayisi > 2)
                                {
                                    sat[satir].FieldByName("UNIT_CONV3").Value = 1;
                                    sat[satir].FieldByName("UNIT_CONV2").Value = 1;  //BUARALIK NETSİS EKLERKEN BÖYLE
                                    sat[satir].FieldByName("UNIT_CONV1").Value = TotalUnitConv;
                                }
                                if (unitsayisi > 3)
                                {
                                    sat[satir].FieldByName("UNIT_CONV4").Value = 1;
                                    sat[satir].FieldByName("UNIT_CONV3").Value = 1;
                                    sat[satir].FieldByName("UNIT_CONV2").Value = 1;
                                    sat[satir].FieldByName("UNIT_CONV1").Value = TotalUnitConv;
                                }
                            }
                            else
                            {
                                if (unitsayisi > 1)
                                {
                                    sat[satir].FieldByName("UNIT_CONV2").Value = 1; //BUARALIK NETSİS EKLERKEN BÖYLE
                                    sat[satir].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (unitsayisi > 2)
                                {
                                    sat[satir].FieldByName("UNIT_CONV3").Value = 1;
                                    sat[satir].FieldByName("UNIT_CONV2").Value = 1;
                                    sat[satir].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (unitsayisi > 3)
                                {
                                    sat[satir].FieldByName("UNIT_CONV4").Value = 1;
                                    sat[satir].FieldByName("UNIT_CONV3").Value = 1;
                                    sat[satir].FieldByName("UNIT_CONV2").Value = 1;
                                    sat[satir].FieldByName("UNIT_CONV1").Value = 1;
                                }
                            }
                        }
                        else
                        {
                            // The row's unit code is compared exactly, so "KL" without the dot
                            // takes the coefficient branch.
                            if (unitcode == "KL.")
                            {
                                if (unitsayisi > 1)
                                {
                                    sat[satir].FieldByName("UNIT_CONV2").Value = 1; //BUARALIK NETSİS EKLERKEN BÖYLE
                                    sat[satir].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (unitsayisi > 2)
                                {
                                    sat[satir].FieldByName("UNIT_CONV3").Value = 1;
                                    sat[satir].FieldByName("UNIT_CONV2").Value = 1;
                                    sat[satir].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (unitsayisi > 3)
                                {
                                    sat[satir].FieldByName("UNIT_CONV4").Value = 1;
                                    sat[satir].FieldByName("UNIT_CONV3").Value = 1;
                                    sat[satir].FieldByName("UNIT_CONV2").Value = 1;
                                    sat[satir].FieldByName("UNIT_CONV1").Value = 1;
                                }
                            }
                            else
                            {
                                if (unitsayisi > 1)
                                {
                                    sat[satir].FieldByName("UNIT_CONV2").Value = katsayı2; //BUARALIK NETSİS EKLERKEN BÖYLE
                                    sat[satir].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (unitsayisi > 2)
                                {
                                    // unitlinenr is a double compared with exact equality, so a
                                    // value such as 2.5 matches neither case and takes the else
                                    // branch.
                                    if (unitlinenr == 2)
                                    {
                                        sat[satir].FieldByName("UNIT_CONV3").Value = 1;
                                        sat[satir].FieldByName("UNIT_CONV2").Value = katsayı2;
                                    }
                                    else if (unitlinenr == 3)
                                    {
                                        sat[satir].FieldByName("UNIT_CONV3").Value = katsayı2;
                                        sat[satir].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    else
                                    {
                                        sat[satir].FieldByName("UNIT_CONV3").Value = katsayı2;
                                        sat[satir].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    sat[satir].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (unitsayisi > 3)
                                {
                                    if (unitlinenr == 2)
                                    {
                                        sat[satir].FieldByName("UNIT_CONV4").Value = 1;
                                        sat[satir].FieldByName("UNIT_CONV3").Value = 1;
                                        sat[satir].FieldByName("UNIT_CONV2").Value = katsayı2;
                                    }
                                    else if (unitlinenr == 3)
                                    {
                                        sat[satir].FieldByName("UNIT_CONV4").Value = 1;

                                        sat[satir].FieldByName("UNIT_CONV3").Value = katsayı2;
                                        sat[satir].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    else if (unitlinenr == 4)
                                    {
                                        sat[satir].FieldByName("UNIT_CONV4").Value = katsayı2; ;
                                        sat[satir].FieldByName("UNIT_CONV3").Value = 1;
                                        sat[satir].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    else
                                    {
                                        sat[satir].FieldByName("UNIT_CONV4").Value = katsayı2; ;
                                        sat[satir].FieldByName("UNIT_CONV3").Value = 1;
                                        sat[satir].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    sat[satir].FieldByName("UNIT_CONV1").Value = 1;
                                }
                            }
                        }

                        // Discount percentages are not guarded; a DBNull in columns 4 to 8 throws
                        // InvalidCastException, which is not caught here.
                        double d1 = Convert.ToDouble(dr[4]); //İQ
                        double d2 = Convert.ToDouble(dr[5]); //AQ
                        double d3 = Convert.ToDouble(dr[6]); //BQ
                        double d4 = Convert.ToDouble(dr[7]); //CQ
                        double d5 = Convert.ToDouble(dr[8]); //DQ
                        double disk1 = 0;
                        double disk2 = 0;
                        double disk3 = 0;
                        double disk4 = 0;
                        double disk5 = 0;
                        double yuzde = 0;
                        // diskil1 holds the line amount less all discounts so far, and each
                        // discount after the first is taken from it. Example: 200 with 20% and 5%
                        // gives 40, leaving 160, then 8, making the running total 48 and diskil1
                        // 152. If d1 is zero, d2 still applies to the full 200.
                        double diskil1 = toplam;

                        if (d1 != 0)
                        {
                            disk1 = toplam / 100 * d1;
                            yuzde = yuzde + (disk1);
                            diskil1 = toplam - yuzde;
                        }
                        if (d2 != 0)
                        {
                            disk2 = diskil1 / 100 * d2;
                            yuzde = yuzde + (disk2);
                            diskil1 = toplam - yuzde;
                        }
                        if (d3 != 0)
                        {
                            disk3 = diskil1 / 100 * d3;
                            yuzde = yuzde + (disk3);
                            diskil1 = toplam - yuzde;
                        }
                        if (d4 != 0)
                        {
                            disk4 = diskil1 / 100 * d4;
                            yuzde = yuzde + (disk4);
                            diskil1 = toplam - yuzde;
                        }
                        if (d5 != 0)
                        {
                            disk5 = diskil1 / 100 * d5;
                            yuzde = yuzde + (disk5);
                            diskil1 = toplam - yuzde;
                        }

                        // Both ledger codes come from the per-item lookups above, not from the
                        // header's customer account.
                        sat[satir].FieldByName("GL_CODE1").Value = GLCODEMUHASEBTSATIR1;
                        sat[satir].FieldByName("GL_CODE2").Value = GLCODEMUHASEBTSATIR2;
                        sat[satir].FieldByName("PAYMENT_CODE").Value = PAYMENT_CODE;// ödemeplanı kodu;
                        // The warehouse number is written both as the line's warehouse and as its
                        // cost group.
                        sat[satir].FieldByName("SOURCEINDEX").Value = ambarkod;
                        sat[satir].FieldByName("SOURCECOSTGRP").Value = ambarkod;

                        // VERGİ TUTARI
                        double vergitutari = 0;
                        // A missing or unconvertible tax amount leaves 0, and only a positive
                        // amount writes the additional tax fields.
                        try { vergitutari = Convert.ToDouble(dr[13]); } catch { }
                        if (vergitutari > 0)
                        {
                            //vergidiger kod
                            string VERGİDİGER = sqlsorgularım_logo.sqloku_sorgu("SELECT TAXCODE " +
                                " FROM LG_" + mytype_logo.Sirketno + "_ADDTAX " +
                                " WHERE LOGICALREF =(select ADDTAXREF " +
                                " from LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sqlTirnakKacir(urunkodu) + "') "); // verg diger kod


                            sat[satir].FieldByName("ADD_TAX_AMOUNT").Value = vergitutari;
                            // Per-unit tax, for example 30 over 4 units gives 7.5; miktar cannot
                            // be zero here because a zero quantity was already replaced by 1.
                            sat[satir].FieldByName("ADD_TAX_CONV_FACT").Value = (vergitutari / miktar);
                            //600 hesap verilacak ekkv hesabı
                            sat[satir].FieldByName("GL_CODE5").Value = ekkvhesabi;
                            // The tax code comes from the additional tax card referenced by the
                            // item.
                            sat[satir].FieldByName("ADD_TAX_CODE").Value = VERGİDİGER;
                        }


                        sat[satir].FieldByName("SALEMANCODE").Value = stkod;
                        sat[satir].FieldByName("BILLED").Value = 1;
                        // satir moves past the item line before any discount lines are added, so
                        // each discount line follows its own item.
                        satir = satir + 1;

                        // Every non-zero percentage becomes its own TYPE 2 line holding the rate
                        // and the amount computed above; satir is advanced even when AppendLine
                        // fails.
                        if (d1 != 0)
                        {
                            if (sat.AppendLine())
                            {
                                sat[satir].FieldByName("TYPE").Value = 2;
                                sat[satir].FieldByName("DISCOUNT_RATE").Value = d1;
                                sat[satir].FieldByName("TOTAL").Value = disk1;
                                sat[satir].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            satir = satir + 1;

                        }
                        if (d2 != 0)
                        {
                            if (sat.AppendLine())
                            {
                                sat[satir].FieldByName("TYPE").Value = 2;
                                sat[satir].FieldByName("DISCOUNT_RATE").Value = d2;
                                sat[satir].FieldByName("TOTAL").Value = disk2;
                                sat[satir].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            satir = satir + 1;

                        }
                        if (d3 != 0)
                        {
                            if (sat.AppendLine())
                            {
                                sat[satir].FieldByName("TYPE").Value = 2;
                                sat[satir].FieldByName("DISCOUNT_RATE").Value = d3;
                                sat[satir].FieldByName("TOTAL").Value = disk3;
                                sat[satir].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            satir = satir + 1;

                        }
                        if (d4 != 0)
                        {
                            if (sat.AppendLine())
                            {
                                sat[satir].FieldByName("TYPE").Value = 2;
                                sat[satir].FieldByName("DISCOUNT_RATE").Value = d4;
                                sat[satir].FieldByName("TOTAL").Value = disk4;
                                sat[satir].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            satir = satir + 1;

                        }
                        if (d5 != 0)
                        {
                            if (sat.AppendLine())
                            {
                                sat[satir].FieldByName("TYPE").Value = 2;
                                sat[satir].FieldByName("DISCOUNT_RATE").Value = d5;
                                sat[satir].FieldByName("TOTAL").Value = disk5;
                                sat[satir].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            satir = satir + 1;
                        }
                    }
                }
                // The error collection is taken before Post, and its entries are read only when
                // Post fails.
                ValidateErrors errors = data.ValidateErrors;

                if (data.Post())
                {
                    // The number is read back from the posted record; if that read throws, the
                    // empty value set at the start remains.
                    try { LastSavedNumber_Satis_Irsaliyesi_Ekle_birimli = "" + data.DataFields.FieldByName("NUMBER").Value.ToString(); }
                    catch { }
                    // On success the message replaces any earlier text, while a quantity warning
                    // in donene_satir_hatasi is kept.
                    donen_bilgi_hata = fatno + " Nolu " + tarih.ToString() + " Tarihli  irsaliye Eklendi";
                    return true;
                }
                else
                {
                    // Each error is appended to donen_bilgi_hata and shown in its own message box.
                    // If Post fails with no listed errors, false is returned with an empty
                    // message.
                    for (int a = 0; a < errors.Count; a++)
                    {
                        donen_bilgi_hata = donen_bilgi_hata + "Hata : " + fatno + " Nolu " + tarih.ToString() + " Tarihli irsaliye Eklenemedi.Hata Detayı =" + errors[a].Error + errors[a].ID;
                        MessageBox.Show("Hata Oluştu irsaliye Eklenemedi. Teknik Hata Datayı : " + errors[a].Error + errors[a].ID + " ");
                    }
                    return false;
                }
            }
            catch (NullReferenceException ex)
            {
                // The exception text is added to the message, its details are shown through the
                // shared message helper, and false is returned so the caller sees no exception.
                donen_bilgi_hata = donen_bilgi_hata + ex.ToString();
                messageboxlarım_logo.EkranaHataDetaylalarınıVerNullReferenceException(ex, "");
                return false;
            }
        }
    }
}

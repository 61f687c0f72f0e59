/*
 * Creates a dispatch note (waybill) through the UnityObjects API from a DataTable whose rows hold
 * the item code in column 0, the quantity in column 1 and the price in column 2. The header is
 * filled from the arguments and from the class's `isyeri` and `bolum` values. Each line's VAT
 * rate, GL codes and unit code come from SQL lookups on the item's tables for company
 * `mytype_logo.Sirketno`. The object is then posted. On success the new number is returned; on
 * failure the result is an empty string. Details go into the shared fields `donen_bilgi_hata` and
 * `donene_satir_hatasi`, which are reset at the start of each call.
 */
using System;
using UnityObjects;
using System.Data;
using SellaRix;


namespace SellaRix
{
    public partial class lobjectsdll
    {
            /// <summary>
            /// `fisturu` is written to TYPE as is and also picks the object kind: 3 and 8 build a
            /// sales dispatch, and every other value, including 1 and 6, builds a purchase
            /// dispatch.
            /// </summary>
            public string Irsaliye_ekleme_lobject_anabirim(Int32 fisturu, DateTime tarih, string belgeno, string ozelkod, Int32 ambarkod, string Aciklama, DataTable satirlar,bool ordegerdenfiyatla=false,bool mesajgoster=true)
            {

                LastSavedNumber_Satis_Irsaliyesi_Ekle_birimli = "";
                try



                {

                    // Both message fields are cleared first, so callers see only this call's
                    // messages, and later validation errors can be appended with `+=`.
                    donen_bilgi_hata = "";
                    donene_satir_hatasi = "";
                    UnityObjects.Data dataObj;

                    if (fisturu == 1)
                    {
                        dataObj = unity.NewDataObject(UnityObjects.DataObjectType.doPurchDispatch);
                    }
                    else if (fisturu == 3)
                    {
                        dataObj = unity.NewDataObject(UnityObjects.DataObjectType.doSalesDispatch);
                    }
                    else if (fisturu == 8)
                    {
                        dataObj = unity.NewDataObject(UnityObjects.DataObjectType.doSalesDispatch);
                    }
                    else if (fisturu == 6)
                    {
                        dataObj = unity.NewDataObject(UnityObjects.DataObjectType.doPurchDispatch);
                    }
                    else
                    {
                        dataObj = unity.NewDataObject(UnityObjects.DataObjectType.doPurchDispatch);
                    }
                    Object saat;
                    // `saat` must be assigned before it can be passed by `ref`; `PackTime` then
                    // overwrites it with the hour, minute and second of `tarih` packed into one
                    // value.
                    saat = 0;
                    unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref saat);
                    // The upper-cased note is cut into four 49-character NOTES fields. For
                    // example, 120 characters give 0–48 in NOTES1, 49–97 in NOTES2, 98–119 (22
                    // characters) in NOTES3 and nothing in NOTES4.
                    string aciklama = Microsoft.VisualBasic.Strings.UCase(Aciklama);
                    int AciklamaLen = Microsoft.VisualBasic.Strings.Len(aciklama);
                    string Aciklama1 = "", aciklama2 = "", aciklama3 = "", aciklama4 = "";
                    // A length of exactly 49 falls to the next branch, where the second substring
                    // has length 0, so NOTES2 stays empty.
                    if (AciklamaLen < 49)
                    {
                        Aciklama1 = aciklama.Substring(0, AciklamaLen);
                    }
                    else if (AciklamaLen < 98)
                    {
                        Aciklama1 = aciklama.Substring(0, 49);
                        aciklama2 = aciklama.Substring(49, AciklamaLen - 49);
                    }
                    else if (AciklamaLen < 147)
                    {
                        Aciklama1 = aciklama.Substring(0, 49);
                        aciklama2 = aciklama.Substring(49, 49);
                        aciklama3 = aciklama.Substring(98, AciklamaLen - 98);
                    }
                    else
                    {
                        Aciklama1 = aciklama.Substring(0, 49);
                        aciklama2 = aciklama.Substring(49, 49);
                        aciklama3 = aciklama.Substring(98, 49);
                        aciklama4 = aciklama.Substring(147, AciklamaLen - 147);
                        // Text beyond 196 characters is dropped by capping the fourth part at 49
                        // characters.
                        if (aciklama4.Length > 49)
                        {
                            aciklama4 = aciklama.Substring(147, 49);
                        }
                    }

                    dataObj.New();
                    dataObj.DataFields.FieldByName("NUMBER").Value = "~";
                    dataObj.DataFields.FieldByName("DATE").Value = tarih;
                    dataObj.DataFields.FieldByName("TIME").Value = saat;
                    dataObj.DataFields.FieldByName("ARP_CODE").Value = "";
                    dataObj.DataFields.FieldByName("TYPE").Value = fisturu;
                    dataObj.DataFields.FieldByName("TOTAL_NET").Value = 0;
                    dataObj.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
                    dataObj.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                    dataObj.DataFields.FieldByName("AUTH_CODE").Value = "";
                    dataObj.DataFields.FieldByName("GL_CODE").Value = "";
                    dataObj.DataFields.FieldByName("CREATED_BY").Value = 1;
                    dataObj.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
                    dataObj.DataFields.FieldByName("DIVISION").Value = isyeri;
                    dataObj.DataFields.FieldByName("DEPARTMENT").Value = bolum;
                    dataObj.DataFields.FieldByName("NOTES1").Value = Aciklama1;
                    dataObj.DataFields.FieldByName("NOTES2").Value = aciklama2;
                    dataObj.DataFields.FieldByName("NOTES3").Value = aciklama3;
                    dataObj.DataFields.FieldByName("NOTES4").Value = aciklama4;
                    dataObj.DataFields.FieldByName("SALESMANCODE").Value = "";
                    dataObj.DataFields.FieldByName("TRADING_GRP").Value = "";
                    // Lines are appended to this collection one per source row, and `index` tracks
                    // the position of the line being filled.
                    Lines SatirDetay = dataObj.DataFields.FieldByName("TRANSACTIONS").Lines;
                    Int32 index = 0;

                    foreach (DataRow satir in satirlar.Rows)
                    {
                        // If `AppendLine` fails, the row is skipped and `index` is not advanced,
                        // so `index` keeps pointing at the next line that was actually appended.
                        if (SatirDetay.AppendLine())
                        {
                            string malkodu = satir[0].ToString();
                            // Single quotes in the item code are doubled so the code can sit
                            // inside the quoted SQL literals below; LIKE still treats `%` and `_`
                            // in it as wildcards.
                            string malkoduSql = malkodu.Replace("'", "''");
                            Int32 vat = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + malkoduSql + "'", false));
                            string ecedilecekhesap = "600.01.018";
                            // GL_CODE1 is taken from the first account linked to the item through
                            // CRDACREF with TYP = 3.
                            ecedilecekhesap = (sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + malkoduSql + "')  AND TYP = 3 )", false));
                            string gelecekhesap = "391.01.018";
                            // GL_CODE2 is the account whose ACCCODES entry has MODNR = 41 and a
                            // VAT rate equal to the item's VAT.
                            gelecekhesap = (sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN( SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_ACCCODES  WHERE  VATRATE=(SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + malkoduSql + "') AND MODNR=41)", false));
                            double miktar = 0;
                            miktar = Convert.ToDouble(satir[1]);
                            // A zero quantity is not rejected: the line is posted with quantity 1,
                            // and a warning is left in `donene_satir_hatasi` asking for a check.
                            if (miktar == 0)
                            {
                                donene_satir_hatasi = "İrsaliyede Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                                miktar = 1;

                            }
                            double fiyat = 0;
                            // A price that cannot be converted, such as an empty cell, leaves
                            // `fiyat` at 0, so the line total is also 0.
                            try
                            {
                                fiyat = Convert.ToDouble(satir[2]);
                            }
                            catch
                            {


                            }
                            // The unit is the item's unit-set line whose code starts with "AD". If
                            // that yields null, unit-set line number 1 is tried, and after that
                            // the literal "AD" is used.
                            string birimkodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkoduSql + "') ", false);
                            if (birimkodu == null)
                            {
                                birimkodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE LINENR=1  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkoduSql + "') ", false);
                            }
                            if (birimkodu == null)
                            {
                                birimkodu = "AD"; //Adet default degerdir.
                            }
                            // The line total is price times quantity, for example 12.5 × 4 = 50.
                            // It goes to both TOTAL and TOTAL_NET, with no discount or VAT applied
                            // here.
                            double Total = fiyat * miktar;

                            SatirDetay[index].FieldByName("TYPE").Value = 0; //Satinda Satinda 0 verdigimize dikkat .
                            SatirDetay[index].FieldByName("MASTER_CODE").Value = malkodu;
                            SatirDetay[index].FieldByName("QUANTITY").Value = miktar;
                            SatirDetay[index].FieldByName("PRICE").Value = fiyat;
                            SatirDetay[index].FieldByName("TOTAL").Value = Total;
                            SatirDetay[index].FieldByName("UNIT_CODE").Value = birimkodu;
                            SatirDetay[index].FieldByName("PC_PRICE").Value = fiyat;
                            SatirDetay[index].FieldByName("TOTAL_NET").Value = Total;
                            SatirDetay[index].FieldByName("VAT_RATE").Value = vat;
                            SatirDetay[index].FieldByName("UNIT_CONV2").Value = 1; //varsayılan
                            SatirDetay[index].FieldByName("UNIT_CONV1").Value = 1; //varsayılan
                            SatirDetay[index].FieldByName("GL_CODE1").Value = ecedilecekhesap;
                            SatirDetay[index].FieldByName("GL_CODE2").Value = gelecekhesap;
                            SatirDetay[index].FieldByName("PAYMENT_CODE").Value = "0"; //satirdaki kredi karti islemleri için
                            // The warehouse passed for the header is also used as each line's
                            // source index and source cost group.
                            SatirDetay[index].FieldByName("SOURCEINDEX").Value = ambarkod;
                            SatirDetay[index].FieldByName("SOURCECOSTGRP").Value = ambarkod;
                            SatirDetay[index].FieldByName("RET_COST_TYPE").Value = 1;
                            SatirDetay[index].FieldByName("SALEMANCODE").Value = "";
                            index++;
                        }
                    }

                    UnityObjects.ValidateErrors Haty;
                    // The validation error collection is taken from the data object; after a
                    // failed `Post` it is read for the error details.
                    Haty = dataObj.ValidateErrors;
                    if (dataObj.Post())
                    {
                        try
                        {
                            // The number is read back after posting. If reading it throws, the
                            // fixed text "xxx nolu" is returned in place of the number.
                            donen_bilgi_hata = dataObj.DataFields.FieldByName("NUMBER").Value.ToString() + " Nolu " + tarih.ToString() + " Tarihli  Fiş Eklendi";
                            return dataObj.DataFields.FieldByName("NUMBER").Value.ToString();
                        }
                        catch
                        {
                            return "xxx nolu";
                        }
                    }
                    else
                    {
                        // Every validation error is appended with its message and ID, and the
                        // method then falls through to return an empty string.
                        for (int i = 0; i < Haty.Count; i++)
                        {
                            donen_bilgi_hata += "Hata : " + tarih + " Tarihli irsaliye Eklenemedi.Hata Detayı =" + Haty[i].Error + Haty[i].ID;

                        }
                    }

                    return "";
                }
                catch (NullReferenceException ex)
                {
                    // The exception text is appended after any earlier messages in the field, and
                    // the empty return value signals failure.
                    donen_bilgi_hata += ex.ToString();
                    return "";
                }
            }
    }
}

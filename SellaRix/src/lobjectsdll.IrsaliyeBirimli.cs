using System;
using System.Linq;
using System.Windows.Forms;
using UnityObjects;
using System.Data.OleDb;
using System.Data;

namespace SellaRix
{
    public partial class lobjectsdll
    {
#if DERLENMEZ // the same member stands in lobjectsdll.cs
        private UnityApplication unity = new UnityApplication();
#endif

        private static string SqlDegeri(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }

        public bool Irsaliye_Ekle_birimli(
            int Fisturu, string fatno, string belgeno, string yetkikodu, DateTime tarih, string ozelkod, string carikod
            , string stkod, int ambarkod, double toplamtutar, string genelvade
            , string Aciklama, DataTable satirlar, bool SiparisFaturala, string siparislogref, string ekkvhesabi, string sevkadreskodu, bool MesajGoster)
        {
            LastSavedNumber_Satis_Irsaliyesi_Ekle_birimli = "";
            try
            {
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                bool satis = Fisturu == 8 || Fisturu == 7 || Fisturu == 3;
                UnityObjects.Data ldo_inv_c;
                if (satis)
                {
                    ldo_inv_c = unity.NewDataObject(DataObjectType.doSalesDispatch);
                }
                else
                {
                    ldo_inv_c = unity.NewDataObject(DataObjectType.doPurchDispatch);
                }
                // create date/time value
                object ltm = 0;
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref ltm);
                //Logoya kesilen irsaliye muhasebe verilerİ alindi.
                string MuhasebeKodu = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + SqlDegeri(carikod) + "') AND TYP=1)", false);
                string Tcr_adı = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SqlDegeri(carikod) + "'", false);
                #region Stolarda ilikin
                string aciklama = Microsoft.VisualBasic.Strings.UCase(Aciklama);
                int acilen = Microsoft.VisualBasic.Strings.Len(aciklama);
                string not1 = "";
                string not2 = "";
                string not3 = "";
                string not4 = "";
                if (acilen < 49)
                {
                    not1 = aciklama.Substring(0, acilen);
                }
                else if (acilen < 98)
                {
                    not1 = aciklama.Substring(0, 49);
                    not2 = aciklama.Substring(49, acilen - 49);
                }
                else if (acilen < 147)
                {
                    not1 = aciklama.Substring(0, 49);
                    not2 = aciklama.Substring(49, 49);
                    not3 = aciklama.Substring(98, acilen - 98);
                }
                else
                {
                    not1 = aciklama.Substring(0, 49);
                    not2 = aciklama.Substring(49, 49);
                    not3 = aciklama.Substring(98, 49);
                    not4 = aciklama.Substring(147, acilen - 147);
                    if (not4.Length > 49) { not4 = aciklama.Substring(147, 49); }
                }
                #endregion
                // header
                ldo_inv_c.New();
                ldo_inv_c.DataFields.FieldByName("NUMBER").Value = fatno;//HID_CODE_0
                ldo_inv_c.DataFields.FieldByName("DATE").Value = tarih;//HID_DATE_0
                ldo_inv_c.DataFields.FieldByName("TIME").Value = ltm;
                ldo_inv_c.DataFields.FieldByName("ARP_CODE").Value = carikod;
                ldo_inv_c.DataFields.FieldByName("TYPE").Value = Fisturu.ToString();
                ldo_inv_c.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;//HID_AMOUNT_0
                ldo_inv_c.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;//HID_STOCREF_0
                ldo_inv_c.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                ldo_inv_c.DataFields.FieldByName("AUTH_CODE").Value = yetkikodu;
                ldo_inv_c.DataFields.FieldByName("GL_CODE").Value = MuhasebeKodu;
                ldo_inv_c.DataFields.FieldByName("CREATED_BY").Value = 1;
                ldo_inv_c.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
                ldo_inv_c.DataFields.FieldByName("DIVISION").Value = isyeri;
                ldo_inv_c.DataFields.FieldByName("DEPARTMENT").Value = bolum;
                ldo_inv_c.DataFields.FieldByName("NOTES1").Value = not1;
                ldo_inv_c.DataFields.FieldByName("NOTES2").Value = not2;
                ldo_inv_c.DataFields.FieldByName("NOTES3").Value = not3;
                ldo_inv_c.DataFields.FieldByName("NOTES4").Value = not4;
                ldo_inv_c.DataFields.FieldByName("SALESMANCODE").Value = stkod;
                ldo_inv_c.DataFields.FieldByName("TRADING_GRP").Value =Tcr_adı;
                
                if (genelvade != "")
                {
                    ldo_inv_c.DataFields.FieldByName("PAYMENT_CODE").Value = genelvade;
                }

                if (sevkadreskodu != "")
                {
                    ldo_inv_c.DataFields.FieldByName("SHIPLOC_CODE").Value = sevkadreskodu;
                }
                // transactions
                Lines lines = ldo_inv_c.DataFields.FieldByName("TRANSACTIONS").Lines;
                int line_no = 0;
                foreach (System.Data.DataRow row in satirlar.Rows)
                {
                    if (lines.AppendLine())
                    {
                        string stk = row[0].ToString();
                        int vt;
                        vt = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlDegeri(stk) + "'", false));
                        string odeme = row[3].ToString();
                        if (row[3].ToString() == "")
                        {
                            odeme = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + SqlDegeri(stk) + "')", false);
                            if (odeme == "")
                            {
                                odeme = "0";
                            }
                        }
                        double birim1 = 1;
                        try
                        {
                            birim1 = Convert.ToDouble(row[11]);//UNIT LOGO'da (UNIT_CONV1)
                        }
                        catch { }
                        double mb = 1;
                        try
                        {
                            mb = Convert.ToDouble(row[10]);//MAINUNIT LOGO'da  (LINENR(BIRIMNO))
                        }
                        catch { }

                        string Birim = row[9].ToString();
                        double Miktar = 0;
                        Miktar = Convert.ToDouble(row[1]);
                        if (Miktar == 0) 
                        {
                            donene_satir_hatasi = fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";

                            if (MesajGoster)
                            {
                                MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            }
                            Miktar = 1;
                        }
                        double birimfiyat = Convert.ToDouble(row[2]);
                        double tutar = birimfiyat * Miktar;
                        lines[line_no].FieldByName("TYPE").Value = 0;
                        lines[line_no].FieldByName("MASTER_CODE").Value = stk;

                        if (SiparisFaturala) { lines[line_no].FieldByName("ORDER_REFERENCE").Value = row[12].ToString(); }    

                        lines[line_no].FieldByName("QUANTITY").Value = Miktar;
                        lines[line_no].FieldByName("PRICE").Value = birimfiyat;
                        lines[line_no].FieldByName("TOTAL").Value = tutar;
                        lines[line_no].FieldByName("UNIT_CODE").Value = Birim;
                        lines[line_no].FieldByName("PC_PRICE").Value = birimfiyat;
                        lines[line_no].FieldByName("TOTAL_NET").Value = tutar;
                        lines[line_no].FieldByName("VAT_RATE").Value = vt;

                        double brmcarpani;
                        brmcarpani = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=" + Convert.ToInt32(mb).ToString() + " AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlDegeri(stk) + "') ORDER BY IT.ITEMREF", false));
                        int brmsayisi;
                        brmsayisi = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlDegeri(stk) + "' ) ", false));
                        if (birim1 == 1)
                        {

                            string baddet;
                            baddet = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlDegeri(stk) + "') ", false);
                            if (baddet == "AD.")
                            {
                                if (brmsayisi > 1)
                                {
                                    lines[line_no].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV1").Value = brmcarpani;
                                }
                                if (brmsayisi > 2)
                                {
                                    lines[line_no].FieldByName("UNIT_CONV3").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV1").Value = brmcarpani;
                                }
                                if (brmsayisi > 3)
                                {
                                    lines[line_no].FieldByName("UNIT_CONV4").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV3").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV1").Value = brmcarpani;
                                }
                            }
                            else
                            {
                                if (brmsayisi > 1)
                                {
                                    lines[line_no].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (brmsayisi > 2)
                                {
                                    lines[line_no].FieldByName("UNIT_CONV3").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (brmsayisi > 3)
                                {
                                    lines[line_no].FieldByName("UNIT_CONV4").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV3").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV1").Value = 1;
                                }
                            }
                        }
                        else
                        {
                            if (Birim == "KL.")
                            {
                                if (brmsayisi > 1)
                                {
                                    lines[line_no].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (brmsayisi > 2)
                                {
                                    lines[line_no].FieldByName("UNIT_CONV3").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (brmsayisi > 3)
                                {
                                    lines[line_no].FieldByName("UNIT_CONV4").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV3").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV2").Value = 1;
                                    lines[line_no].FieldByName("UNIT_CONV1").Value = 1;
                                }
                            }
                            else 
                            {
                                if (brmsayisi > 1)
                                {
                                    lines[line_no].FieldByName("UNIT_CONV2").Value = birim1;
                                    lines[line_no].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (brmsayisi > 2)
                                {
                                    if (mb == 2)
                                    {
                                        lines[line_no].FieldByName("UNIT_CONV3").Value = 1;
                                        lines[line_no].FieldByName("UNIT_CONV2").Value = birim1;
                                    }
                                    else if (mb == 3)
                                    {
                                        lines[line_no].FieldByName("UNIT_CONV3").Value = birim1;
                                        lines[line_no].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    else
                                    {
                                        lines[line_no].FieldByName("UNIT_CONV3").Value = birim1;
                                        lines[line_no].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    lines[line_no].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (brmsayisi > 3)
                                {
                                    if (mb == 2)
                                    {
                                        lines[line_no].FieldByName("UNIT_CONV4").Value = 1;
                                        lines[line_no].FieldByName("UNIT_CONV3").Value = 1;
                                        lines[line_no].FieldByName("UNIT_CONV2").Value = birim1;
                                    }
                                    else if (mb == 3)
                                    {
                                        lines[line_no].FieldByName("UNIT_CONV4").Value = 1;
                                        lines[line_no].FieldByName("UNIT_CONV3").Value = birim1;
                                        lines[line_no].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    else if (mb == 4)
                                    {
                                        lines[line_no].FieldByName("UNIT_CONV4").Value = birim1;
                                        lines[line_no].FieldByName("UNIT_CONV3").Value = 1;
                                        lines[line_no].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    else
                                    {
                                        lines[line_no].FieldByName("UNIT_CONV4").Value = birim1;
                                        lines[line_no].FieldByName("UNIT_CONV3").Value = 1;
                                        lines[line_no].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    lines[line_no].FieldByName("UNIT_CONV1").Value = 1;
                                }
                            }
                        }
                        double iskr1 = Convert.ToDouble(row[4]);
                        double iskr2 = Convert.ToDouble(row[5]);
                        double iskr3 = Convert.ToDouble(row[6]);
                        double iskr4 = Convert.ToDouble(row[7]);
                        double iskr5 = Convert.ToDouble(row[8]);
                        double dsktut1 = 0;
                        double dsktut2 = 0;
                        double dsktut3 = 0;
                        double dsktut4 = 0;
                        double dsktut5 = 0;
                        double dsktut6 = 0;
                        double iskontolututar = tutar;
                        if (iskr1 != 0)
                        {
                            dsktut1 = (tutar / 100) * iskr1;
                            dsktut6 = dsktut6 + dsktut1;
                            iskontolututar = tutar - dsktut6;
                        }
                        if (iskr2 != 0)
                        {
                            dsktut2 = (iskontolututar / 100) * iskr2;
                            dsktut6 = dsktut6 + dsktut2;
                            iskontolututar = tutar - dsktut6;
                        }
                        if (iskr3 != 0)
                        {
                            dsktut3 = (iskontolututar / 100) * iskr3;
                            dsktut6 = dsktut6 + dsktut3;
                            iskontolututar = tutar - dsktut6;
                        }
                        if (iskr4 != 0)
                        {
                            dsktut4 = (iskontolututar / 100) * iskr4;
                            dsktut6 = dsktut6 + dsktut4;
                            iskontolututar = tutar - dsktut6;
                        }
                        if (iskr5 != 0)
                        {
                            dsktut5 = (iskontolututar / 100) * iskr5;
                            dsktut6 = dsktut6 + dsktut5;
                            iskontolututar = tutar - dsktut6;
                        }
                        lines[line_no].FieldByName("PAYMENT_CODE").Value = odeme;

                        lines[line_no].FieldByName("SOURCEINDEX").Value = ambarkod;
                        lines[line_no].FieldByName("SOURCECOSTGRP").Value = ambarkod;

                        double ekvergitutarı = 0;
                        try
                        {
                            ekvergitutarı = Convert.ToDouble(row[13]);
                        }
                        catch
                        { }
                        if (ekvergitutarı > 0)
                        {
                            string Ekverpkodu;
                            Ekverpkodu = sqlsorgularım_logo.sqloku_sorgu("SELECT TAXCODE  FROM LG_" + mytype_logo.Sirketno + "_ADDTAX  WHERE LOGICALREF =(select ADDTAXREF  from LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlDegeri(stk) + "') ", false);

                            lines[line_no].FieldByName("ADD_TAX_AMOUNT").Value = ekvergitutarı;
                            lines[line_no].FieldByName("ADD_TAX_CONV_FACT").Value = ekvergitutarı / Miktar;
                            lines[line_no].FieldByName("GL_CODE5").Value = ekkvhesabi;
                            lines[line_no].FieldByName("ADD_TAX_CODE").Value = Ekverpkodu;



                        }
                        lines[line_no].FieldByName("SALEMANCODE").Value = stkod;
                        lines[line_no].FieldByName("BILLED").Value = 1;
                        line_no++;
                        if (dsktut1 != 0)
                        {
                            if (lines.AppendLine())
                            {
                                lines[line_no].FieldByName("TYPE").Value = 2;
                                lines[line_no].FieldByName("DISCOUNT_RATE").Value = iskr1;
                                lines[line_no].FieldByName("TOTAL").Value = dsktut1;
                                lines[line_no].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            line_no++;
                        }
                        if (dsktut2 != 0)
                        {

                            if (lines.AppendLine())
                            {
                                lines[line_no].FieldByName("TYPE").Value = 2;
                                lines[line_no].FieldByName("DISCOUNT_RATE").Value = iskr2;
                                lines[line_no].FieldByName("TOTAL").Value = dsktut2;
                                lines[line_no].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            line_no++;
                        }
                        if (dsktut3 != 0)
                        {
                            if (lines.AppendLine())
                            {
                                lines[line_no].FieldByName("TYPE").Value = 2;
                                lines[line_no].FieldByName("DISCOUNT_RATE").Value = iskr3;
                                lines[line_no].FieldByName("TOTAL").Value = dsktut3;
                                lines[line_no].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            line_no++;
                        }
                        if (dsktut4 != 0)
                        {

                            if (lines.AppendLine())
                            {
                                lines[line_no].FieldByName("TYPE").Value = 2;
                                lines[line_no].FieldByName("DISCOUNT_RATE").Value = iskr4;
                                lines[line_no].FieldByName("TOTAL").Value = dsktut4;
                                lines[line_no].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            line_no++;
                        }
                        if (dsktut5 != 0)
                        {

                            if (lines.AppendLine())
                            {
                                lines[line_no].FieldByName("TYPE").Value = 2;
                                lines[line_no].FieldByName("DISCOUNT_RATE").Value = iskr5;
                                lines[line_no].FieldByName("TOTAL").Value = dsktut5;
                                lines[line_no].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            line_no++;
                        }
                    }
                }
                // validate
                ValidateErrors errors = ldo_inv_c.ValidateErrors;
                // save
                if (ldo_inv_c.Post())
                {
                    
                    try { LastSavedNumber_Satis_Irsaliyesi_Ekle_birimli = ldo_inv_c.DataFields.FieldByName("NUMBER").Value.ToString(); }
                    catch { }
                    donen_bilgi_hata = fatno + " Nolu " + tarih.ToString() + " Tarihli  irsaliye Eklendi";
                    // All is fine
                    return true;
                }
                else
                {
                    // saving failed
                    // error list
                    for (int i = 0; i < errors.Count; i++) { donen_bilgi_hata = donen_bilgi_hata + "Hata : " + fatno + " Nolu " + tarih.ToString() + " Tarihli irsaliye Eklenemedi.Hata Detayı =" + errors[i].Error+ errors[i].ID; 
                        if (MesajGoster)
                        {MessageBox.Show("Hata Oluştu irsaliye Eklenemedi. Teknik Hata Datayı : " + errors[i].Error + errors[i].ID + " ");}
                    }
                    return false;

                }
            }
            catch (NullReferenceException x)
            {
                donen_bilgi_hata = donen_bilgi_hata + x.ToString();
                messageboxlarım_logo.EkranaHataDetaylalarınıVerNullReferenceException(x,"");
return false;}
        }
    }
    }

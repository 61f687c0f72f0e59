using System;
using System.Data.SqlClient;
using UnityObjects;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
namespace SellaRix
{
   public partial class lobjectsdll
    {
#if DERLENMEZ // the same member stands in lobjectsdll.cs
       public string donene_satir_hatasi;
       
       public int  isyeri { get; set; }
       public int bolum { get; set; }
#endif

       /// <summary>
       /// Doubles single quotes so an item or account code can sit inside a SQL string literal
       /// without ending it early. Null stays null.
       /// </summary>
       private static string SqlTirnak(string deger)
       {
           return deger == null ? null : deger.Replace("'", "''");
       }

       /// <summary>
       /// Builds one sales invoice with its dispatch note through the Unity objects and posts it.
       /// Each row of satirlar is read by position: 0 item code, 1 quantity, 2 unit price, 3
       /// payment plan code, 4 to 8 the five discount rates, 9 unit code, 10 unit line number, 11
       /// unit weight, 12 order reference, 13 extra tax amount. Returns true only when Post
       /// succeeds. Any exception is shown in a message box and gives false.
       /// </summary>
       public bool Satis_Faturasi_Ekle_birimli(  string fatno  ,string belgeno ,  DateTime tarih, string ozelkod    ,string yetkikodu    ,string carikod  ,string stkod  ,int ambarkod,double toplamtutar,string genelvade,string Aciklama,DataTable satirlar ,Boolean SiparisFaturala,String siparislogref,String ekkvhesabi,double genelindirimtutar,String sevkadreskodu,string dokumanizlemeno,string MasrafKodu )
       {
           // Cleared first so a failed or thrown call never leaves the number of an earlier saved
           // invoice here.
           LastSavedNumber_Satis_Faturasi_Ekle_birimli = "";
           try
           {

               donen_bilgi_hata = "";
               donene_satir_hatasi = "";


               //LG_100_INVOICE fatura başlığı satirlari ise LOGO_TOKENID.Transactions.Lines


               Data dataInvoice;

               //Create the data object containing a sales invoice
               dataInvoice = unity.NewDataObject(UnityObjects.DataObjectType.doSalesInvoice);

               object time = 0;

               // Packs hour, minute and second into the single value the TIME fields expect. The
               // same value goes to both the invoice header and the dispatch line.
               unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref time);

               // Finds the ledger account linked to the customer card (TRCODE 5, TYP 1). It is
               // used as GL_CODE on both the header and the dispatch.
               string GLCODE = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF " +
" FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + SqlTirnak(carikod) + "') AND TYP=1)",false);
               string TradingGrup = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SqlTirnak(carikod) + "'", false);

               //Generate a new record, and set the values (the rest of the fields will have their default values)

               string aciklama2 = Strings.UCase(Aciklama);

               // The upper-cased description is cut into at most four 49-character notes. For
               // example, 120 characters give 49, 49 and 22 in NOTES1 to NOTES3. Anything past 196
               // characters is dropped.
               int acıklamalen = Strings.Len(aciklama2);
               string acıklama1 = "";
               string acıklama2s = "";
               string acıklama3 = "";
               string acıklama4 = "";

               if (acıklamalen < 49)
               {
                   acıklama1 = aciklama2.Substring(0, acıklamalen);
               }
               if (acıklamalen >= 49 && acıklamalen < 98)
               {
                   acıklama1 = aciklama2.Substring(0, 49);
                   acıklama2s = aciklama2.Substring(49, acıklamalen - 49);
               }

               if (acıklamalen >= 98 && acıklamalen < 147)
               {
                   acıklama1 = aciklama2.Substring(0, 49);
                   acıklama2s = aciklama2.Substring(49, 49);
                   acıklama3 = aciklama2.Substring(98, acıklamalen - 98);
               }

               if (acıklamalen >= 147)
               {
                   acıklama1 = aciklama2.Substring(0, 49);
                   acıklama2s = aciklama2.Substring(49, 49);
                   acıklama3 = aciklama2.Substring(98, 49);
                   acıklama4 = aciklama2.Substring(147, acıklamalen - 147);
                   // Caps the fourth note at 49 characters, the same width as the first three.
                   if (acıklama4.Length > 49)
                   {
                       acıklama4 = aciklama2.Substring(147, 49);
                   }
               }


               dataInvoice.New();

               dataInvoice.DataFields.FieldByName("NUMBER").Value = fatno;
               dataInvoice.DataFields.FieldByName("DATE").Value = tarih;
               dataInvoice.DataFields.FieldByName("DOC_DATE").Value = tarih;
               dataInvoice.DataFields.FieldByName("TIME").Value = time;
               dataInvoice.DataFields.FieldByName("ARP_CODE").Value = carikod;
               dataInvoice.DataFields.FieldByName("TYPE").Value = "8";
               dataInvoice.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;
               dataInvoice.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
               dataInvoice.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
               dataInvoice.DataFields.FieldByName("AUTH_CODE").Value = yetkikodu;
               dataInvoice.DataFields.FieldByName("GL_CODE").Value = GLCODE;
               dataInvoice.DataFields.FieldByName("CREATED_BY").Value = 1;
               dataInvoice.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
               dataInvoice.DataFields.FieldByName("DIVISION").Value = isyeri;
               dataInvoice.DataFields.FieldByName("DEPARTMENT").Value = bolum;
               dataInvoice.DataFields.FieldByName("NOTES1").Value = acıklama1;
               dataInvoice.DataFields.FieldByName("NOTES2").Value = acıklama2s;
               dataInvoice.DataFields.FieldByName("NOTES3").Value = acıklama3;
               dataInvoice.DataFields.FieldByName("NOTES4").Value = acıklama4;
               dataInvoice.DataFields.FieldByName("SALESMAN_CODE").Value = stkod;
               dataInvoice.DataFields.FieldByName("TRADING_GRP").Value = TradingGrup;

               // Optional header codes are written only when non-empty, so an empty argument
               // leaves the object's default in place.
               if (sevkadreskodu != "")
               {
                   dataInvoice.DataFields.FieldByName("SHIPLOC_CODE").Value = sevkadreskodu;
               }
               

               if (genelvade != "")
               {
                   dataInvoice.DataFields.FieldByName("PAYMENT_CODE").Value = genelvade;
               }
               if (MasrafKodu != "")
               {
                   dataInvoice.DataFields.FieldByName("OHP_CODE").Value = MasrafKodu;
               }
               if (dokumanizlemeno != "")
               {
                   //DOC_TRACK_NR
                   dataInvoice.DataFields.FieldByName("DOC_TRACK_NR").Value = dokumanizlemeno;
               }
               
               Lines despatchLines;

               despatchLines = dataInvoice.DataFields.FieldByName("DISPATCHES").Lines;
               // A single dispatch line mirrors the header and is marked INVOICED = 1, so the
               // invoice carries its own dispatch note.
               if (despatchLines.AppendLine())
               {

                   despatchLines[0].FieldByName("TYPE").Value = "8";
                   despatchLines[0].FieldByName("NUMBER").Value = fatno ;
                   despatchLines[0].FieldByName("INVOICE_NUMBER").Value = fatno ;
                   despatchLines[0].FieldByName("AUTH_CODE").Value = yetkikodu;
                   despatchLines[0].FieldByName("AUXIL_CODE").Value = ozelkod;
                   despatchLines[0].FieldByName("DATE").Value = tarih;
                   despatchLines[0].FieldByName("TIME").Value = time;
                   despatchLines[0].FieldByName("DOC_NUMBER").Value = belgeno;
                   despatchLines[0].FieldByName("INVOICE_NUMBER").Value = fatno ;
                   despatchLines[0].FieldByName("ARP_CODE").Value = carikod;
                   despatchLines[0].FieldByName("INVOICED").Value = 1;
                   despatchLines[0].FieldByName("GL_CODE").Value = GLCODE;
                   despatchLines[0].FieldByName("DIVISION").Value = isyeri;
                   despatchLines[0].FieldByName("SOURCE_WH").Value = ambarkod;
                   despatchLines[0].FieldByName("SOURCE_COST_GRP").Value = ambarkod;
                   despatchLines[0].FieldByName("SALESMANCODE").Value = stkod;
                   if (MasrafKodu != "")
                   {
                       despatchLines[0].FieldByName("OHP_CODE").Value = MasrafKodu;
                   }


               }
               Lines satıslines;

               satıslines = dataInvoice.DataFields.FieldByName("TRANSACTIONS").Lines;
               // Index of the most recently appended transaction line. It advances once for each
               // item line and once for each discount line, in the same order as AppendLine, so
               // satıslines[tr] always addresses the line just added.
               int tr = 0;

               foreach (DataRow dr in satirlar.Rows)
               {

                   if (satıslines.AppendLine())
                   {
                       String Mal = dr[0].ToString();
                       int KDVORANI = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlTirnak(Mal) + "'",false));



                       String MUHHESAP = "600.01.018";
                       MUHHESAP = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlTirnak(Mal) + "')  AND TYP = 3 )",false);
                       string GLCODE2 = "391.01.018";


                       GLCODE2 = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN( SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_ACCCODES  WHERE  VATRATE=(SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlTirnak(Mal) + "') AND MODNR=41)",false);
                       string VadeKodu = dr[3].ToString();
                       // When the row has no payment code, the item card's payment plan is used.
                       // If that is empty too, "0" is used.
                       if (dr[3].ToString() == "")
                       {
                           VadeKodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + SqlTirnak(Mal) + "')",false);
                           if (VadeKodu == "")
                           {
                               VadeKodu = "0";
                           }
                       }
                       // Defaults to 1 when column 11 cannot be converted. A value of 1 selects
                       // the unit-conversion branch below.
                       double birimagirligi = 1;
                       try
                       {
                           birimagirligi = Convert.ToDouble(dr[11]);
                       }
                       catch
                       {

                       }

                       double unitsetlineDef = 1;
                       try
                       {
                           unitsetlineDef = Convert.ToDouble(dr[10]);
                       }
                       catch
                       {
                       }

                       String BirimKodu = dr[9].ToString();



                       double miktar = 0;
                       miktar =Convert.ToDouble(dr[1]);
                       // A zero quantity is reported, then replaced with 1 so the line can still
                       // be built. This also keeps the extra-tax division further down from
                       // dividing by zero.
                       if (miktar == 0)
                       {
                           donene_satir_hatasi = fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                           MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                           miktar = 1;
                       }
                       double birimfiyat = Convert.ToDouble(dr[2]);
                       //Toplam tutarı hesapLA 
                       double SatirToplamTutari = birimfiyat * miktar;
                       satıslines[tr].FieldByName("TYPE").Value = 0;
                       satıslines[tr].FieldByName("MASTER_CODE").Value = Mal;
                       if (SiparisFaturala)
                       {
                           satıslines[tr].FieldByName("ORDER_REFERENCE").Value = dr[12].ToString();
                       }
                       satıslines[tr].FieldByName("QUANTITY").Value = miktar;
                       satıslines[tr].FieldByName("PRICE").Value = birimfiyat;
                       satıslines[tr].FieldByName("TOTAL").Value = SatirToplamTutari;
                       satıslines[tr].FieldByName("UNIT_CODE").Value = BirimKodu;
                       satıslines[tr].FieldByName("PC_PRICE").Value = birimfiyat;
                       satıslines[tr].FieldByName("TOTAL_NET").Value = SatirToplamTutari;
                       satıslines[tr].FieldByName("VAT_RATE").Value = KDVORANI;

                       if (MasrafKodu != "")
                       {
                           satıslines[tr].FieldByName("OHP_CODE1").Value = MasrafKodu;
                           satıslines[tr].FieldByName("OHP_CODE2").Value = MasrafKodu;
                       }

                       // Conversion factor of the unit line numbered by column 10 (CONVFACT1 ×
                       // CONVFACT2). It is used as UNIT_CONV1 when the item's base unit is "AD.".
                       double unitsetref; if (!double.TryParse(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=" + Convert.ToInt32(unitsetlineDef).ToString() + " AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlTirnak(Mal) + "') ORDER BY IT.ITEMREF",false), out unitsetref)) { unitsetref = 1; }


                       // Number of units in the item's unit set. Conversion factors are written
                       // only when the set has more than one unit.
                       int unitcodecount = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlTirnak(Mal) + "' ) ",false));

                       // Weight 1 means the row uses no explicit weight. The conversion then
                       // depends on whether the item's "AD%" unit is "AD.". Otherwise the row
                       // weight becomes UNIT_CONV2, except for the "KL." unit, which stays 1:1.
                       if (birimagirligi == 1)
                       {
                           string defaultunit = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlTirnak(Mal) + "') ",false);
                           if (defaultunit == "AD.")
                           {
                               if (unitcodecount > 1)
                               {
                                   satıslines[tr].FieldByName("UNIT_CONV2").Value = 1;
                                   satıslines[tr].FieldByName("UNIT_CONV1").Value = unitsetref;
                               }
                           }
                           else
                           {
                               if (unitcodecount > 1)
                               {
                                   satıslines[tr].FieldByName("UNIT_CONV2").Value = 1;
                                   satıslines[tr].FieldByName("UNIT_CONV1").Value = 1;
                               }

                           }
                       }
                       else
                       {
                           if (BirimKodu == "KL.")
                           {
                               if (unitcodecount > 1)
                               {
                                   satıslines[tr].FieldByName("UNIT_CONV2").Value = 1;
                                   satıslines[tr].FieldByName("UNIT_CONV1").Value = 1;
                               }

                           }
                           else
                           {
                               if (unitcodecount > 1)
                               {
                                   satıslines[tr].FieldByName("UNIT_CONV2").Value = birimagirligi;
                                   satıslines[tr].FieldByName("UNIT_CONV1").Value = 1;
                               }

                           }

                       }




                       double iskonto1 = Convert.ToDouble(dr[4]);
                       double iskonto2 = Convert.ToDouble(dr[5]);
                       double iskonto3 = Convert.ToDouble(dr[6]);
                       double iskonto4 = Convert.ToDouble(dr[7]);
                       double iskonto5 = Convert.ToDouble(dr[8]);

                       double iStatus1 = 0;
                       double iStatus2 = 0;
                       double iStatus3 = 0;
                       double iStatus4 = 0;
                       double iStatus5 = 0;
                       double cIskontoToplamı = 0;

                       // The discounts are cascading: each rate applies to the amount left after
                       // the earlier ones. For example, a total of 1000 with 10% then 5% gives
                       // 100, then 45 taken from 900, so 145 off in total and 855 remaining. A
                       // zero rate is skipped and adds no discount line.
                       double isk1 = SatirToplamTutari;

                       if (iskonto1 != 0)
                       {
                           iStatus1 = (SatirToplamTutari / 100) * iskonto1;
                           cIskontoToplamı = cIskontoToplamı + iStatus1;
                           isk1 = SatirToplamTutari - cIskontoToplamı;
                       }
                       if (iskonto2 != 0)
                       {
                           iStatus2 = (isk1 / 100) * iskonto2;
                           cIskontoToplamı = cIskontoToplamı + iStatus2;
                           isk1 = SatirToplamTutari - cIskontoToplamı;

                       }
                       if (iskonto3 != 0)
                       {
                           iStatus3 = (isk1 / 100) * iskonto3;
                           cIskontoToplamı = cIskontoToplamı + iStatus3;
                           isk1 = SatirToplamTutari - cIskontoToplamı;
                       }

                       if (iskonto4 != 0)
                       {
                           iStatus4 = (isk1 / 100) * iskonto4;
                           cIskontoToplamı = cIskontoToplamı + iStatus4;
                           isk1 = SatirToplamTutari - cIskontoToplamı;
                       }

                       if (iskonto5 != 0)
                       {
                              iStatus5= (isk1 / 100) * iskonto5;
                              cIskontoToplamı = cIskontoToplamı + iStatus5;
                              isk1 = SatirToplamTutari - cIskontoToplamı;
                       }



                       satıslines[tr].FieldByName("GL_CODE1").Value = MUHHESAP;
                       satıslines[tr].FieldByName("GL_CODE2").Value = GLCODE2;
                       satıslines[tr].FieldByName("PAYMENT_CODE").Value = VadeKodu;
                       satıslines[tr].FieldByName("SOURCEINDEX").Value = ambarkod;
                       satıslines[tr].FieldByName("SOURCECOSTGRP").Value = ambarkod;
                       // Left at 0 when column 13 is empty or cannot be converted, in which case
                       // no extra tax is set.
                       double EKKVTutarı = 0;
                       try
                       {
                           EKKVTutarı =Convert.ToDouble(dr[13]);
                          
                       }
                       catch
                       {
                       }

                       if (EKKVTutarı > 0)
                       {

                           string AddTaxCode = sqlsorgularım_logo.sqloku_sorgu("SELECT TAXCODE  FROM LG_" + mytype_logo.Sirketno + "_ADDTAX  WHERE LOGICALREF =(select ADDTAXREF  from LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlTirnak(Mal) + "') ",false);
                           satıslines[tr].FieldByName("ADD_TAX_AMOUNT").Value = EKKVTutarı;
                           // Extra tax per unit. For example, 30 of extra tax over a quantity of 3
                           // gives 10.
                           satıslines[tr].FieldByName("ADD_TAX_CONV_FACT").Value = EKKVTutarı / miktar;
                           satıslines[tr].FieldByName("GL_CODE5").Value = ekkvhesabi;
                           satıslines[tr].FieldByName("ADD_TAX_CODE").Value = AddTaxCode;
                       }
                       satıslines[tr].FieldByName("SALEMANCODE").Value = stkod;
                       satıslines[tr].FieldByName("BILLED").Value = 1;

                       // Moves past the item line. The discount lines for this item must follow it
                       // directly so that they apply to it.
                       tr++;

                       // Each non-zero rate adds a TYPE 2 discount line carrying its rate and the
                       // amount computed in the cascade above.
                       if (iskonto1 != 0)
                       {
                           if (satıslines.AppendLine())
                           {
                               satıslines[tr].FieldByName("TYPE").Value = 2;
                               satıslines[tr].FieldByName("DISCOUNT_RATE").Value = iskonto1;
                               satıslines[tr].FieldByName("TOTAL").Value = iStatus1;
                               satıslines[tr].FieldByName("SALEMANCODE").Value = stkod;

                           }
                           tr++;
                       }

                       if (iskonto2 != 0)
                       {
                           if (satıslines.AppendLine())
                           {
                               satıslines[tr].FieldByName("TYPE").Value = 2;
                               satıslines[tr].FieldByName("DISCOUNT_RATE").Value = iskonto2;
                               satıslines[tr].FieldByName("TOTAL").Value = iStatus2;
                               satıslines[tr].FieldByName("SALEMANCODE").Value = stkod;


                           }
                           tr++;
                       }

                       if (iskonto3 != 0)
                       {


                           if (satıslines.AppendLine())
                           {
                               satıslines[tr].FieldByName("TYPE").Value = 2;
                               satıslines[tr].FieldByName("DISCOUNT_RATE").Value = iskonto3;
                               satıslines[tr].FieldByName("TOTAL").Value = iStatus3;
                               satıslines[tr].FieldByName("SALEMANCODE").Value = stkod;

                           }
                           tr++;
                       }

                       if (iskonto4 != 0)
                       {

                           if (satıslines.AppendLine())
                           {

                               satıslines[tr].FieldByName("TYPE").Value = 2;
                               satıslines[tr].FieldByName("DISCOUNT_RATE").Value = iskonto4;
                               satıslines[tr].FieldByName("TOTAL").Value = iStatus4;
                               satıslines[tr].FieldByName("SALEMANCODE").Value = stkod;

                           }
                           tr++;
                       }

                       if (iskonto5 != 0)
                       {

                           if (satıslines.AppendLine())
                           {

                               satıslines[tr].FieldByName("TYPE").Value = 2;
                               satıslines[tr].FieldByName("DISCOUNT_RATE").Value = iskonto5;
                               satıslines[tr].FieldByName("TOTAL").Value = iStatus5;
                               satıslines[tr].FieldByName("SALEMANCODE").Value = stkod;

                           }
                           tr++;
                       }
                   }
               }

               // A general discount is added once, after all rows, as an invoice-level discount
               // line (DETAIL_LEVEL 1) holding a fixed amount rather than a rate.
               if (genelindirimtutar > 0)
               {
                   if (satıslines.AppendLine())
                   {
                       satıslines[tr].FieldByName("TYPE").Value = 2;
                       satıslines[tr].FieldByName("DETAIL_LEVEL").Value = 1;
                       satıslines[tr].FieldByName("DISCEXP_CALC").Value = 1;
                       satıslines[tr].FieldByName("TOTAL").Value = genelindirimtutar;
                       satıslines[tr].FieldByName("SALEMANCODE").Value = stkod;


                   }
                   tr++;

               }

               // Reference taken before Post. It holds the reasons when Post returns false.
               ValidateErrors validateInvoice = dataInvoice.ValidateErrors;

               //Save the invoice
               if (dataInvoice.Post())
               {


                   try
                   {
                       // Reads back the saved number from the posted object. A read failure does
                       // not undo the successful post.
                       LastSavedNumber_Satis_Faturasi_Ekle_birimli = dataInvoice.DataFields.FieldByName("NUMBER").Value.ToString();
                   }
                   catch
                   {

                   }


                   donen_bilgi_hata = fatno + " Nolu " + tarih.ToString() + " Tarihli  Fatura Eklendi";
                   return true;

               }
               else
               {
                   // Every validation error is shown, but donen_bilgi_hata keeps only the last
                   // one.
                   for (int i = 0; i < validateInvoice.Count; i++)
                   {
                       //Show the validation's error description and the related fields identifier on a message box
                       donen_bilgi_hata = "Hata : " + fatno + " Nolu " + tarih.ToString() + " Tarihli Fatura Eklenemedi.Hata Detayı =" + validateInvoice[i].Error + Convert.ToString(validateInvoice[i].ID);
                       MessageBox.Show("Hata Oluştu sipariş Eklenemedi. Teknik Hata Datayı : " + validateInvoice[i].Error + Convert.ToString(validateInvoice[i].ID) + " ");
                   }
                   return false;
               }
           }
           catch (Exception ert)
           {
               MessageBox.Show(ert.Message +" :  "+ ert.StackTrace + "  "+ ert.InnerException, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
               return false;

           }

       }



#if DERLENMEZ // the same member stands in lobjectsdll.cs
       public string donen_bilgi_hata;
       private UnityApplication unity;
       public string LastSavedNumber_Satis_Faturasi_Ekle_birimli;
#endif
    }
}

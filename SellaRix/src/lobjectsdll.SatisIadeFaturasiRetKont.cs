using System;
using UnityObjects;
using System.Data;
using System.Data.SqlClient;

using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.VisualBasic;




namespace SellaRix
{
   public   partial class lobjectsdll
    {



#if DERLENMEZ // the same member stands in lobjectsdll.cs
       public string donene_satir_hatasi;
       public string donen_bilgi_hata;
       UnityObjects.UnityApplication unity;


       public int isyeri
       {
           set;
           get;

       }
       public int bolum
       {
           set;
           get;

       }
#endif

  
       
       /// <summary>
       /// Posts one sales return invoice with its dispatch and lines. Rows of satirlar are read by
       /// position: 0 item code, 1 quantity, 2 unit price, 3 payment plan code, 4 to 8 five
       /// discount rates in percent, 9 optional warehouse. Returns true only when Post succeeds.
       /// Messages are left in donen_bilgi_hata and donene_satir_hatasi.
       /// </summary>
       public bool IadefaturaeklemeLobjectAnabirim_RetKont(string fatno, DateTime tarih, string belgeno, string ozelkod
         , string carikod, string stkod, int ambarkod, double toplamtutar, int genelvade, string Aciklama, bool musteriyeilkgidistenFiyatla,
           DataTable satirlar)
       {


           try
           {


               // Both result strings are cleared first so a reused instance does not report the
               // previous invoice.
               donen_bilgi_hata = "";
               donene_satir_hatasi = "";

               UnityObjects.Data obj = unity.NewDataObject(UnityObjects.DataObjectType.doSalesInvoice);

               object tm = 0;

               // The invoice and dispatch take the time as a packed value from PackTime, not the
               // DateTime, so it is packed once here and used for both.
               unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref tm);

               String gl_code;
               gl_code = "";
               // The header GL code is the account linked to the customer card with TRCODE 5 and
               // TYP 1. The quote doubling in sql_metin keeps customer codes with apostrophes from
               // breaking the query.
               gl_code = sqlsorgularım_logo.sqloku_sorgu("" +
                                        " SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC"+
                                        " WHERE LOGICALREF IN(SELECT ACCOUNTREF "+
                                        " FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN "+
                                        " (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE"+
                                        " CODE LIKE'" + sql_metin(carikod) + "') AND TYP=1)", false);

               string tradinggrp;

               tradinggrp = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP "+
               " FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + sql_metin(carikod) + "'", false);




               // Notes are upper-cased and cut into up to four 49-character fields. Text past 196
               // characters is dropped. For example, 120 characters become parts of 49, 49 and 22.
               string notlar = Strings.UCase(Aciklama);
               int uzunluk = Strings.Len(notlar);

               string notlar1 = "";
               string notlar2 = "";
               string notlar3 = "";
               string notlar4 = "";

               if (uzunluk < 49)
               {
                   notlar1 = notlar.Substring(0, uzunluk);
               }
               else if (uzunluk < 98)
               {
                   notlar1 = notlar.Substring(0, 49);
                   notlar2 = notlar.Substring(49, uzunluk - 49);
               }
               else if (uzunluk < 147)
               {
                   notlar1 = notlar.Substring(0, 49);
                   notlar2 = notlar.Substring(49, 49);
                   notlar3 = notlar.Substring(98, uzunluk - 98);
               }
               else
               {
                   notlar1 = notlar.Substring(0, 49);
                   notlar2 = notlar.Substring(49, 49);
                   notlar3 = notlar.Substring(98, 49);
                   notlar4 = notlar.Substring(147, uzunluk - 147);

                   // When the text is longer than 196 characters, the fourth part would hold
                   // everything after 147, so it is cut back to 49.
                   if (notlar4.Length > 49)
                   {
                       notlar4 = notlar.Substring(147, 49);
                   }


               }






               obj.New();
               obj.DataFields.FieldByName("NUMBER").Value = fatno;
               obj.DataFields.FieldByName("DATE").Value = tarih;
               obj.DataFields.FieldByName("TIME").Value = tm;
               obj.DataFields.FieldByName("ARP_CODE").Value = carikod;
               // Type 3 is used on both the invoice and its dispatch, so the two must stay the
               // same.
               obj.DataFields.FieldByName("TYPE").Value = 3;
               obj.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;
               obj.DataFields.FieldByName("SALESMAN_CODE").Value = stkod;
               obj.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
               obj.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
               obj.DataFields.FieldByName("GL_CODE").Value = gl_code;
               obj.DataFields.FieldByName("CREATED_BY").Value = 1;
               obj.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
               obj.DataFields.FieldByName("DIVISION").Value = isyeri;
               obj.DataFields.FieldByName("AUTH_CODE").Value = ""; // satınalmacının kodu
               obj.DataFields.FieldByName("DEPARTMENT").Value = bolum;
               obj.DataFields.FieldByName("TRADING_GRP").Value = tradinggrp;
               obj.DataFields.FieldByName("NOTES1").Value = notlar1;
               obj.DataFields.FieldByName("NOTES2").Value = notlar2;
               obj.DataFields.FieldByName("NOTES3").Value = notlar3;
               obj.DataFields.FieldByName("NOTES4").Value = notlar4;







               UnityObjects.Lines dispatchLines;
               dispatchLines = obj.DataFields.FieldByName("DISPATCHES").Lines;

               // The dispatch is the first line of DISPATCHES, so index 0 is the line just
               // appended.
               if (dispatchLines.AppendLine())
               {
                   dispatchLines[0].FieldByName("TYPE").Value = 3;
                   dispatchLines[0].FieldByName("NUMBER").Value = fatno;
                   dispatchLines[0].FieldByName("ORIG_NUMBER").Value = fatno;
                   dispatchLines[0].FieldByName("DATE").Value = tarih;
                   dispatchLines[0].FieldByName("TIME").Value = tm;
                   dispatchLines[0].FieldByName("DOC_NUMBER").Value = belgeno;
                   dispatchLines[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                   dispatchLines[0].FieldByName("ARP_CODE").Value = carikod;
                   dispatchLines[0].FieldByName("INVOICED").Value = 1;//faturalanma durumu
                   dispatchLines[0].FieldByName("PAYMENT_CODE").Value = genelvade;                
                   dispatchLines[0].FieldByName("SALESMANCODE").Value = stkod;
                   dispatchLines[0].FieldByName("DIVISION").Value = isyeri;
                   dispatchLines[0].FieldByName("SOURCE_WH").Value = ambarkod;
                   dispatchLines[0].FieldByName("SOURCE_COST_GRP").Value = ambarkod;
               }






               //Fatura Satırlarını Oluşturalım

               UnityObjects.Lines transactionLines;
               transactionLines = obj.DataFields.FieldByName("TRANSACTIONS").Lines;
               // satirsay is the index of the next transaction line. It goes up once for the item
               // and once for each non-zero discount, so the line written and the line appended
               // stay in step.
               int satirsay = 0;




               foreach (DataRow dr in satirlar.Rows)
               {

                   if (transactionLines.AppendLine())
                   {


                      


                       String Stok = dr[0].ToString();
                       int kdv = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT" +
                                                 " FROM LG_" + mytype_logo.Sirketno + "_ITEMS " +
                                                 " WHERE  CODE LIKE '" + sql_metin(Stok) + "'", false));


                       string maliyet_kodu = "610.01.018";
                       string serbest_kodu = "191.03.018";

                       // Only VAT rates 1, 8 and 18 have their own accounts. Any other rate keeps
                       // the 18 account pair set above.
                       if (kdv == 1) { serbest_kodu = "191.03.001"; maliyet_kodu = "610.01.001"; }
                       if (kdv == 8) { serbest_kodu = "191.03.008"; maliyet_kodu = "610.01.008"; }
                       if (kdv == 18) { serbest_kodu = "191.03.018"; maliyet_kodu = "610.01.018"; }




                       var a1 = dr[3].ToString();

                       // An empty payment code in the row falls back to the item's payment plan,
                       // then to "0" when the item has none.
                       if (dr[3].ToString() == "")
                       {
                           a1 = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF" +
                              " FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + sql_metin(Stok) + "')", false);

                           if (a1 == "")
                           {
                               a1 = "0";
                           }

                       }

                       double miktar = 0;

                       // The quantity goes through Convert.ToDouble, so a fractional quantity is
                       // kept as given.
                       miktar = Convert.ToDouble(dr[1]);

                       // A zero quantity is reported but the line is still posted with quantity 1,
                       // so the invoice is not rejected as a whole.
                       if (miktar == 0)
                       {

                           donene_satir_hatasi = fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                           MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                           miktar = 1;


                       }


                       double birimfiyat = Convert.ToDouble(dr[2]);
                       string birim;
                       double toplama;



                       // When this flag is set, a zero price is taken from the customer's earliest
                       // sale of the item (TRCODE 8, not cancelled), ordered by date. The price is
                       // that line's VAT base divided by its quantity. For items whose special
                       // code starts with 02, the quantity is also multiplied by the second unit's
                       // conversion factors.
                       if (musteriyeilkgidistenFiyatla)
                       {
                           string TEKILSIPARIS = "";

                           if (birimfiyat == 0)
                           {

                               TEKILSIPARIS = "SELECT [ADET MALİYET]=(VATMATRAH/(SELECT " +
                                    " CASE WHEN (SELECT SPECODE FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE LOGICALREF=ST.STOCKREF  )";
                               TEKILSIPARIS = TEKILSIPARIS + "  LIKE'02%' THEN ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) *" +
                                                " (SELECT TOP 1 CONVFACT1*CONVFACT2  " +
                                   " FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=ST.STOCKREF) ELSE ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) END)) ,";
                               TEKILSIPARIS = TEKILSIPARIS + " [MİKTAR]=" +
                                                           "(SELECT " +
                                                             " CASE WHEN (SELECT SPECODE FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE LOGICALREF=ST.STOCKREF  )" +
                                                             " LIKE'02%' THEN " +
                                                             " ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) * " +
                                                             "(SELECT TOP 1 CONVFACT1*CONVFACT2 " +
                              " FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=ST.STOCKREF) ELSE ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) END),";
                               TEKILSIPARIS = TEKILSIPARIS + " [TARİH]=DATE_ FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_STLINE ST" +
                                     "  WHERE TRCODE=8 AND CANCELLED=0 AND CLIENTREF IN " +
                                      "(SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE'" + sql_metin(carikod) + "')";
                               TEKILSIPARIS = TEKILSIPARIS + " AND STOCKREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + sql_metin(Stok) + "' ) ORDER BY DATE_";


                               DataTable Stoklar = new System.Data.DataTable();
                               data_table_islem.data_tablo_doldur_sql_d_source_met(Stoklar, TEKILSIPARIS);
                               if (Stoklar.Rows.Count > 0)
                               {

                                   try
                                   {
                                       // If the division yields NULL or cannot be parsed, the
                                       // price stays 0 and the price warning below is shown.
                                       birimfiyat = Convert.ToDouble(Stoklar.Rows[0][0].ToString());

                                   }
                                   catch
                                   {
                                       birimfiyat = 0;
                                   }




                               }
                               if (birimfiyat == 0)
                               {
                                   donene_satir_hatasi = donene_satir_hatasi + " " + fatno + " Nolu Faturada " +
                                  " Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ";

                                   MessageBox.Show(fatno + " Nolu Faturada " +
                                  " Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ", "Birim Fiyat Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                               }
                           }



                       }

                       else
                       {

                           // Otherwise the price is taken from the active sales price list (PTYPE
                           // 2) valid on the invoice date. The customer-specific price is tried
                           // first, then the general price for the item. Style 103 reads the date
                           // as day-month-year, matching the string built here.
                           if (birimfiyat == 0)
                           {
                               birimfiyat = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM " +
                            "LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND " +
                                    " (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND " +
                                "PTYPE=2 AND ACTIVE=0 AND " +
                                " CLIENTCODE LIKE '" + sql_metin(carikod) + "' AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sql_metin(Stok) + "')", false));
                           }

                           if (birimfiyat == 0)
                           {
                               birimfiyat = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM " +
                            "LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND " +
                                    " (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND " +
                                "PTYPE=2 AND ACTIVE=0 AND " +
                                "  CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sql_metin(Stok) + "')", false));




                           }
                           // A line with no price found is still posted at price 0. The message is
                           // appended so that every such line is kept for the caller.
                           if (birimfiyat == 0)
                           {
                               donene_satir_hatasi = donene_satir_hatasi + " " + fatno + " Nolu Faturada " +
                              " Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ";

                               MessageBox.Show(fatno + " Nolu Faturada " +
                              " Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ", "Birim Fiyat Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                           }


                       }




                       // The unit is the item's unit whose code starts with AD. Next comes the
                       // main unit of its set, and last the literal "AD". Only a null result moves
                       // on to the next step.
                       birim = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND " +
                           " UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sql_metin(Stok) + "') ", false);


                       if (birim==null )
                       {
                           birim = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE MAINUNIT=1  AND " +
                          " UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sql_metin(Stok) + "') ", false);
                       }


                       if ((birim == null))
                       {
                           birim = "AD";
                       }



                       // The line total is taken before discounts. The discounts are posted as
                       // separate lines below.
                       toplama = birimfiyat * miktar;



                       transactionLines[satirsay].FieldByName("TYPE").Value = 0;
                       transactionLines[satirsay].FieldByName("MASTER_CODE").Value = Stok;
                       transactionLines[satirsay].FieldByName("QUANTITY").Value = miktar;
                       transactionLines[satirsay].FieldByName("PRICE").Value = birimfiyat;
                       transactionLines[satirsay].FieldByName("TOTAL").Value = toplama;
                       transactionLines[satirsay].FieldByName("UNIT_CODE").Value = birim;
                       transactionLines[satirsay].FieldByName("PC_PRICE").Value = birimfiyat;
                       transactionLines[satirsay].FieldByName("TOTAL_NET").Value = toplama;
                       transactionLines[satirsay].FieldByName("VAT_RATE").Value = kdv;

                       double u2;

                       //mal veya sarf
                       //birim kontrol
                       u2 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("" +
                                                        "SELECT" +
                                                        "  CONVFACT1 * CONVFACT2" +
                                                        "  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where" +
                                                        " LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sql_metin(Stok) + "') " +
                                                        " ORDER BY IT.ITEMREF", false));




                       int u3;




                       // u3 is the number of units in the item's unit set. It decides how many
                       // UNIT_CONVn fields are filled, up to four.
                       u3 = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" " +
                                               " SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL " +
                                               " WHERE " +
                                               " UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sql_metin(Stok) + "' ) ", false));

                       // Units coded exactly "AD." use the second unit line for the factor and the
                       // weight. All other items use the first unit line and factor 1.
                       if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND " +
                                                " UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sql_metin(Stok) + "') ", false) == "AD.")
                       {

                           double u9;

                           try
                           {
                               // The weight goes into UNIT_CONV8. A missing or non-numeric weight
                               // becomes 0 instead of stopping the invoice.
                               u9 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT" +
                                                       " WEIGHT" +
                                                       " FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where" +
                                                       " LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sql_metin(Stok) + "') " +
                                                       "ORDER BY IT.ITEMREF", false));

                           }
                           catch
                           {
                               u9 = 0;
                           }




                           if (u3 > 1)
                           {
                               transactionLines[satirsay].FieldByName("UNIT_CONV2").Value = 1;
                               transactionLines[satirsay].FieldByName("UNIT_CONV1").Value = u2;
                           }
                           if (u3 > 2)
                           {
                               transactionLines[satirsay].FieldByName("UNIT_CONV3").Value = 1;
                               transactionLines[satirsay].FieldByName("UNIT_CONV2").Value = 1;
                               transactionLines[satirsay].FieldByName("UNIT_CONV1").Value = u2;

                           }
                           if (u3 > 3)
                           {
                               transactionLines[satirsay].FieldByName("UNIT_CONV4").Value = 1;
                               transactionLines[satirsay].FieldByName("UNIT_CONV3").Value = 1;
                               transactionLines[satirsay].FieldByName("UNIT_CONV2").Value = 1;
                               transactionLines[satirsay].FieldByName("UNIT_CONV1").Value = u2;
                           }


                           transactionLines[satirsay].FieldByName("UNIT_CONV8").Value = u9;
                       }
                       else
                       {
                           double u9;

                           try
                           {
                               u9 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT" +
                                                      " WEIGHT" +
                                                       " FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where" +
                                                       " LINENR=1 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + sql_metin(Stok) + "') " +
                                                       "ORDER BY IT.ITEMREF", false));

                           }
                           catch
                           {
                               u9 = 0;
                           }


                           if (u3 > 1)
                           {
                               transactionLines[satirsay].FieldByName("UNIT_CONV2").Value = 1;
                               transactionLines[satirsay].FieldByName("UNIT_CONV1").Value = 1;
                           }
                           if (u3 > 2)
                           {
                               transactionLines[satirsay].FieldByName("UNIT_CONV3").Value = 1;
                               transactionLines[satirsay].FieldByName("UNIT_CONV2").Value = 1;
                               transactionLines[satirsay].FieldByName("UNIT_CONV1").Value = 1;

                           }
                           if (u3 > 3)
                           {
                               transactionLines[satirsay].FieldByName("UNIT_CONV4").Value = 1;
                               transactionLines[satirsay].FieldByName("UNIT_CONV3").Value = 1;
                               transactionLines[satirsay].FieldByName("UNIT_CONV2").Value = 1;
                               transactionLines[satirsay].FieldByName("UNIT_CONV1").Value = 1;
                           }


                           transactionLines[satirsay].FieldByName("UNIT_CONV8").Value = u9;



                       }








                       double indrim1 = Convert.ToDouble(dr[4]);
                       double indrim2 = Convert.ToDouble(dr[5]);
                       double indrim3 = Convert.ToDouble(dr[6]);
                       double indrim4 = Convert.ToDouble(dr[7]);
                       double indrim5 = Convert.ToDouble(dr[8]);



                       double hesap = 0;
                       double hesap1 = 0;
                       double hesap2 = 0;
                       double hesap3 = 0;
                       double hesap4 = 0;
                       double hesap5 = 0;
                       double ihesap = toplama;




                       // Discounts are chained. The first rate applies to the gross line total:
                       // for example, 1000 at 10 percent gives 100, leaving 900. Each later rate
                       // applies to ihesap, the gross line total less the running discount total
                       // hesap5.
                       if (indrim1 != 0)
                       {
                           hesap = (toplama / 100) * indrim1;
                           hesap5 = hesap5 + hesap;

                           ihesap = ihesap - hesap5;
                       }

                       if (indrim2 != 0)
                       {
                           hesap1 = (ihesap / 100) * indrim2;
                           hesap5 = hesap5 + hesap1;
                           ihesap = toplama - hesap5;
                       }
                       if (indrim3 != 0)
                       {
                           hesap2 = (ihesap / 100) * indrim3;
                           hesap5 = hesap5 + hesap2;
                           ihesap = toplama - hesap5;
                       }
                       if (indrim4 != 0)
                       {
                           hesap3 = (ihesap / 100) * indrim4;
                           hesap5 = hesap5 + hesap3;

                           ihesap = toplama - hesap5;
                       }
                       if (indrim5 != 0)
                       {
                           hesap4 = (ihesap / 100) * indrim5;
                           hesap5 = hesap5 + hesap4;
                           ihesap = toplama - hesap5;
                       }

                       // The row's warehouse overrides the header warehouse for this line. A
                       // missing or non-numeric value keeps ambarkod.
                       int indrimli_depo = ambarkod;

                       try
                       {
                           indrimli_depo = Convert.ToInt32(dr[9]);
                       }
                       catch
                       {

                       }



                       // The GL codes come from the VAT mapping above and must be set for each
                       // line, since they differ by rate.
                       transactionLines[satirsay].FieldByName("GL_CODE1").Value = maliyet_kodu;
                       transactionLines[satirsay].FieldByName("GL_CODE2").Value = serbest_kodu;
                       transactionLines[satirsay].FieldByName("PAYMENT_CODE").Value = a1;                     
                       transactionLines[satirsay].FieldByName("DESCRIPTION").Value = "";
                       transactionLines[satirsay].FieldByName("SOURCEINDEX").Value = indrimli_depo;
                       transactionLines[satirsay].FieldByName("SOURCECOSTGRP").Value = indrimli_depo;
                       transactionLines[satirsay].FieldByName("BILLED").Value = 1;//faturalanma durumu
                       transactionLines[satirsay].FieldByName("RET_COST_TYPE").Value = 1;
                       transactionLines[satirsay].FieldByName("SALEMANCODE").Value = stkod;




                       // The index moves past the item line before any discount lines, so each
                       // discount follows the item it reduces.
                       satirsay = satirsay + 1;






                       // A discount line (type 2) carries both its rate and the amount worked out
                       // above. The amounts hesap to hesap4 match the order of indrim1 to indrim5.
                       if (indrim1 != 0)
                       {
                           if (transactionLines.AppendLine())
                           {
                               transactionLines[satirsay].FieldByName("TYPE").Value = 2;
                               transactionLines[satirsay].FieldByName("DISCOUNT_RATE").Value = indrim1;
                               transactionLines[satirsay].FieldByName("TOTAL").Value = hesap;
                               transactionLines[satirsay].FieldByName("SALEMANCODE").Value = stkod;
                           }
                           satirsay = satirsay + 1;
                       }

                       if (indrim2 != 0)
                       {
                           if (transactionLines.AppendLine())
                           {
                               transactionLines[satirsay].FieldByName("TYPE").Value = 2;
                               transactionLines[satirsay].FieldByName("DISCOUNT_RATE").Value = indrim2;
                               transactionLines[satirsay].FieldByName("TOTAL").Value = hesap1;
                               transactionLines[satirsay].FieldByName("SALEMANCODE").Value = stkod;
                           }
                           satirsay = satirsay + 1;
                       }
                       if (indrim3 != 0)
                       {
                           if (transactionLines.AppendLine())
                           {
                               transactionLines[satirsay].FieldByName("TYPE").Value = 2;
                               transactionLines[satirsay].FieldByName("DISCOUNT_RATE").Value = indrim3;
                               transactionLines[satirsay].FieldByName("TOTAL").Value = hesap2;
                               transactionLines[satirsay].FieldByName("SALEMANCODE").Value = stkod;
                           }
                           satirsay = satirsay + 1;
                       }
                       if (indrim4 != 0)
                       {
                           if (transactionLines.AppendLine())
                           {
                               transactionLines[satirsay].FieldByName("TYPE").Value = 2;
                               transactionLines[satirsay].FieldByName("DISCOUNT_RATE").Value = indrim4;
                               transactionLines[satirsay].FieldByName("TOTAL").Value = hesap3;
                               transactionLines[satirsay].FieldByName("SALEMANCODE").Value = stkod;
                           }
                           satirsay = satirsay + 1;
                       }
                       if (indrim5 != 0)
                       {
                           if (transactionLines.AppendLine())
                           {
                               transactionLines[satirsay].FieldByName("TYPE").Value = 2;
                               transactionLines[satirsay].FieldByName("DISCOUNT_RATE").Value = indrim5;
                               transactionLines[satirsay].FieldByName("TOTAL").Value = hesap4;
                               transactionLines[satirsay].FieldByName("SALEMANCODE").Value = stkod;

                           }
                           satirsay = satirsay + 1;
                       }





                   }

               }


               UnityObjects.ValidateErrors _Errs;


               // The error collection is taken from the object before Post, and is read only when
               // Post fails.
               _Errs = obj.ValidateErrors;



               if (obj.Post())
               {

                   donen_bilgi_hata = fatno + " Nolu "+tarih.ToString()+ " Tarihli  Fatura Eklendi.";

                   return true;
               }
               else
               {
                   // Every error is shown to the user, but donen_bilgi_hata is overwritten in the
                   // loop and so keeps only the last one.
                   for (int i = 0; i < _Errs.Count; i++)
                   {
                       donen_bilgi_hata = "Hata : " + fatno + " Nolu " + tarih.ToString() + " Tarihli İade Faturası Eklenemedi.Hata Detayı =" + _Errs[i].Error + _Errs[i].ID;

                       MessageBox.Show("Hata Oluştu İade Faturası Eklenemedi. Teknik Hata Datayı : "
                           + _Errs[i].Error + _Errs[i].ID);
                   }
                   return false;
               }





           }
           catch (Exception EX)
           {
               // Any exception ends the posting with false. donen_bilgi_hata is not set here, so
               // the caller gets the message only on screen.
               MessageBox.Show(EX.Message + " " + EX.InnerException +
                                  " " + EX.StackTrace + " " + EX.GetBaseException(), "Hata Logo Object Dll Tiger 1 İade Faturası Aktar!!!.");
               return false;
           }
           




       }

       /// <summary>
       /// Doubles single quotes so the value can sit inside a quoted SQL literal. Null is returned
       /// as null.
       /// </summary>
       private static string sql_metin(string deger)
       {
           if (deger == null)
           {
               return null;
           }
           return deger.Replace("'", "''");
       }
    }
}

/*
 * Builds a purchase dispatch slip through the UnityObjects API and posts it. Account codes,
 * prices, units and open purchase orders are looked up by SQL in tables named from
 * mytype_logo.Sirketno and mytype_logo.Donemno. The header comes from the parameters, the split
 * note and a supplier account lookup. Each input row is then resolved and written in one of two
 * ways: spread over open purchase order lines, each followed by its order discounts, or written as
 * one line with its own five discounts. Every line write goes through the single counter
 * satir_sayaci, so appending and indexing must stay in step. The outcome comes back as a bool plus
 * two message fields.
 */
using System;
using System.Windows.Forms;//Mesaj kutuların gösterilmesi işlemi
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Microsoft.VisualBasic;


namespace SellaRix
{
    public partial class lobjectsdll
    {
        /// <summary>
        /// Builds one purchase dispatch slip from the item rows in satirlar and posts it through
        /// the object API. It returns true only when Post succeeds. Messages for the caller are
        /// left in donen_bilgi_hata and donene_satir_hatasi, and each problem is also shown to the
        /// user in a message box. Column layout expected in satirlar: 0 item code, 1 quantity, 2
        /// unit price, 3 payment plan code (empty means use the item's own), 4 to 8 five successive
        /// discount percentages.
        /// </summary>
        public bool AlimIrsaliyeEklemeLobjectAnabirim_RetKont(string fatno, DateTime tarih, string belgeno, String ozelkod, string carikod,int ambarkod ,double toplamtutar, int genelvade, Boolean siparistendus, int kacgunekadarsipDus, string Aciklama, DataTable satirlar)
        {
            
            // Created before the try block so the catch block can still reach it and drop the
            // reference.
            UnityObjects.Data irsaliye = unity.NewDataObject(UnityObjects.DataObjectType.doPurchDispatch); //Uynitey Fatura Kaydı Oluştur.

            // Everything from clearing the message fields to Post runs inside this block. An
            // exception at any step, whether a failed conversion, a query error or an API error,
            // skips Post entirely and lands in the catch below.
            try
            {
                // Both message fields are cleared first so the caller only ever sees text from
                // this call. If an exception is thrown later, both stay empty and only the message
                // box reports it.
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                // zaman is an object holding 0 because PackTime fills it through a ref parameter.
                // The TIME field receives the packed value PackTime writes, not this initial 0.
                Object zaman = 0;
                // PackTime turns hour, minute and second into the single packed value that the
                // TIME field expects. The date part goes separately into DATE.
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref zaman);

                // Single quotes are doubled because the code is pasted inside SQL string literals.
                // Under LIKE, a % or _ in the code still acts as a wildcard.
                string carikodSql = (carikod ?? "").Replace("'", "''");
           
                // Looks up the supplier's general ledger account code through the card-to-account
                // link table (TRCODE=5, TYP=1). The result goes into the header's GL_CODE.
                string hesapkod = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno +"_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE'" + carikodSql + "') AND TYP=1)", false);

                string FiyatGrubu = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + carikodSql + "'", false);

                //Açıklama Alanı Formatlanıyor.
                string str1, BüyükAciklama, not1 = "", not2 = "", not3 = "", not4 = "";
                // The note is copied unchanged. Only the upper-cased str1 below is measured and
                // split, so the NOTES fields always hold upper-case text.
                BüyükAciklama = Aciklama;
                // The note is upper-cased and cut into at most four pieces of 49 characters each,
                // one for each NOTES field. For example, 120 characters gives not1 = 0..48, not2 =
                // 49..97 and not3 = 98..119 (22 characters), with not4 left empty. Text beyond 196
                // characters is dropped.
                str1 = Strings.UCase(BüyükAciklama);
                int uzunluk;
                // uzunluk decides which of the four branches runs. An empty note has length 0, so
                // the first branch runs and every piece stays empty.
                uzunluk = Strings.Len(str1);
                // The split boundaries are 49, 98 and 147. A text of exactly 49 characters falls
                // into the next branch and leaves not2 empty through Substring(49, 0).
                if (uzunluk < 49)
                {
                    // A note shorter than 49 characters goes whole into not1. not2 to not4 keep
                    // their empty initial values, so NOTES2 to NOTES4 are written as empty
                    // strings.
                    not1 = str1.Substring(0, uzunluk);
                }
                else
                {
                    //1.cü 
                    if (uzunluk < 98)
                    {
                        // For lengths 49 to 97, the first 49 characters fill not1 and the rest
                        // goes to not2. For example, 60 characters gives not1 = 0..48 and not2 =
                        // 49..59, which is eleven characters.
                        not1 = str1.Substring(0, 49);
                        not2 = str1.Substring(49, uzunluk - 49);
                    }
                    else
                    {
                        //2.cü
                        if (uzunluk < 147)
                        {
                            // For lengths 98 to 146, not1 and not2 are full 49-character pieces
                            // and not3 takes the rest. For example, 130 characters gives not3 =
                            // 98..129, which is 32 characters.
                            not1 = str1.Substring(0, 49);
                            not2 = str1.Substring(49, 49);
                            not3 = str1.Substring(98, uzunluk - 98);
                        }
                        else
                        {
                            //3.cü
                            not1 = str1.Substring(0, 49);
                            // From 147 characters on, the first three pieces are full and not4
                            // first takes everything from position 147. For example, 200
                            // characters gives a 53-character not4 here, which the cap below cuts
                            // to 49.
                            not2 = str1.Substring(49, 49);
                            not3 = str1.Substring(98, 49);
                            not4 = str1.Substring(147, uzunluk - 147);

                            // Caps the fourth piece at 49 characters; everything after position
                            // 196 is discarded.
                            if (not4.Length > 49)
                            {
                                // Substring(147, 49) takes characters 147 to 195, which matches
                                // four pieces of 49 characters.
                                not4 = str1.Substring(147, 49);
                            }
                        }
                    }
                }
                //Açıklama Alanı Formatlanıyor bitti.

                //Uynitey Satır nesneleri Faturaya eklenir.

                irsaliye.New(); //Nesne Boşalt
                // The data object is reset to a new record before any field is written. Every
                // FieldByName assignment below relies on this call having run first.
                irsaliye.DataFields.FieldByName("NUMBER").Value = fatno; //Fatura No
                irsaliye.DataFields.FieldByName("DATE").Value = tarih; //Fatura Tarihi
                irsaliye.DataFields.FieldByName("TIME").Value = zaman;
                // The raw supplier code goes into ARP_CODE. The copy with doubled quotes is used
                // only inside SQL text, so quotes are not doubled here.
                irsaliye.DataFields.FieldByName("ARP_CODE").Value = carikod; //Cari Hesap Kodu
                // Slip type is passed as the string "1".
                irsaliye.DataFields.FieldByName("TYPE").Value = "1"; //Fiş Türü
                // The header net total is the caller's figure. It is not computed from the lines
                // appended below, so nothing here makes it match their sum.
                irsaliye.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;
                // The same warehouse number is later written to every item line's SOURCEINDEX and
                // SOURCECOSTGRP.
                irsaliye.DataFields.FieldByName("SOURCE_WH").Value = ambarkod; //Ambar
                irsaliye.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                // hesapkod is written exactly as the supplier account lookup returned it. No check
                // is made, so an empty result goes into GL_CODE as is.
                irsaliye.DataFields.FieldByName("GL_CODE").Value = hesapkod;
                
                // CREATED_BY is a fixed 1 on every slip and does not come from any parameter.
                irsaliye.DataFields.FieldByName("CREATED_BY").Value = 1;
                irsaliye.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
                // DIVISION and DEPARTMENT come from the class members isyeri and bolum, so those
                // must already hold the intended values on this instance when the method is
                // called.
                irsaliye.DataFields.FieldByName("DIVISION").Value = isyeri;
                irsaliye.DataFields.FieldByName("DEPARTMENT").Value = bolum;

                // Each NOTES field receives one of the pieces computed above. The casts do not
                // change the values, which are already strings.
                irsaliye.DataFields.FieldByName("NOTES1").Value = (string)not1;
                irsaliye.DataFields.FieldByName("NOTES2").Value = (string)not2;
                irsaliye.DataFields.FieldByName("NOTES3").Value = (string)not3;
                irsaliye.DataFields.FieldByName("NOTES4").Value = (string)not4;

                // irsaliyesatirlari is the slip's line collection. satir_sayaci must always equal the index of
                // the line just appended, because every field write below addresses
                // irsaliyesatirlari[satir_sayaci].
                UnityObjects.Lines irsaliyesatirlari = irsaliye.DataFields.FieldByName("TRANSACTIONS").Lines;

                // The counter is declared once for the whole slip, not once per input row. Lines
                // from every row therefore form one continuous sequence: the first row's item and
                // discount lines, then the second row's, and so on.
                int satir_sayaci = 0;

                // Rows are handled in table order. An empty table appends no lines, and the slip
                // is then posted with the header alone.
                foreach (DataRow row in satirlar.Rows)
                {//Satırlar Eklenir
                    // Only column 0 is used as the item code, and it is escaped separately for use
                    // inside SQL.
                    string malkod = row[0].ToString();
                    // The raw code goes into each line's MASTER_CODE. The copy with doubled quotes
                    // is used in every query made for this row.
                    string malkodSql = malkod.Replace("'", "''");
                    // The VAT rate is read from the item card. Convert.ToInt32 throws on a
                    // non-numeric result, and that ends the whole slip through the outer catch.
                    int satir_kdv = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu( "SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + malkodSql + "'", false));
                    // The literal is only an initial value. It is always replaced by the query
                    // result on the next line.
                    var satirGibkod = ("153.01.018");
                    // Unlike the supplier lookup, this query has no TRCODE filter. It takes the
                    // first account linked to the item with TYP=1, and the result becomes GL_CODE1
                    // on every item line written for this row.
                    satirGibkod = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + malkodSql + "')  AND TYP = 1 )", false);
                    // As above, the literal is replaced at once. The counter account is chosen by
                    // matching the item's VAT rate in the account code table with MODNR=40.
                    var satirkarsikod = ("191.01.018");
                    // The result becomes GL_CODE2 on every item line for this row, whether or not
                    // the line comes from an order.
                    satirkarsikod = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN( SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_ACCCODES  WHERE  VATRATE=(SELECT VAT FROM LG_"+mytype_logo.Sirketno+"_ITEMS  WHERE  CODE LIKE '" + malkodSql + "') AND MODNR=40 )", false);
                    // Column 3 is read as text. A DBNull cell also becomes an empty string, so it
                    // takes the same fallback as an empty one. This plan is used only on lines
                    // without an order reference; order-matched lines take the order's plan.
                    var satirOdPlan = row[3].ToString();
                    // An empty plan in the row falls back to the item card's payment plan. If that
                    // is also empty, "0" is used.
                    if (row[3].ToString() == "")
                    {
                        // The plan is found through the PAYMENTREF on the item card.
                        satirOdPlan = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_"+mytype_logo.Sirketno+"_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_"+mytype_logo.Sirketno+"_ITEMS WHERE CODE LIKE'" + malkodSql + "')",false);
                        // Only empty text triggers the literal fallback. A null value from the
                        // lookup would not equal "" and would be kept.
                        if (satirOdPlan == "")
                        {
                            // The literal "0" is the last resort when neither the row nor the item
                            // card supplies a plan.
                            satirOdPlan = "0";
                        }
                    }


                    // Malzeme Miktarı
                    double miktr;
                    // Convert.ToDouble keeps the fraction, so 2.5 reaches the slip as 2.5.
                    miktr = Convert.ToDouble(row[1]);
                    if (miktr == 0)
                    {   //Malzeme Miktarı Sıfır Gelmiş Hata Ekranına Gönderildi
                        // This assignment replaces any earlier line message, while the price
                        // message below appends. Only the most recent zero-quantity notice
                        // survives.
                        donene_satir_hatasi = fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                        
                        // MessageBox.Show is modal, so the loop stops and waits for the user once
                        // for each zero-quantity row before it goes on.
                        MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // A zero quantity is forced to 1 so the line is still written and the slip
                        // can be posted.
                        miktr = 1;
                    }

                    double fiyat;
                    // Price fallback chain. The row price comes first. If it is zero, the
                    // supplier-specific price list entry (PTYPE=1) valid on the slip date is used.
                    // If that is also zero, the general list entry (PTYPE=2) is used. The date is
                    // sent as day-month-year with style 103, without leading zeros.
                    fiyat = Convert.ToDouble(row[2]);
                    //Maliyet 0 Gibi Geldiğinde Satış Fiyatı Sıfır Gidiyor.Bu Durumda Logodaki Stok Maliyeti Alınıyor.
                    if(fiyat==0)
                    {
                        fiyat = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString()+ "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=1 AND ACTIVE=0 AND  CLIENTCODE LIKE '"+carikodSql+"' AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "')", false));
                    }
                    
                    //Satışa GirmişÜrünler Çekiliyor.
                    if(fiyat==0)
                    {
                        // This second lookup drops the supplier condition and asks for PTYPE=2,
                        // with the same date window and ACTIVE=0 test. It runs only when the
                        // supplier-specific lookup left fiyat at 0.
                        fiyat = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND  CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "')", false));
                    }

                    // If no price is found anywhere, the user is warned but processing goes on.
                    // The line is then written with a zero price.
                    if(fiyat==0)
                    
                    {   //Malzeme Fiyatı Sıfır Gelen Sipariş Hata Ekranına Gönderiliyor
                        // Price notices are appended, each with a leading space. Two zero-price
                        // rows in one slip therefore leave both notices in donene_satir_hatasi.
                        donene_satir_hatasi = donene_satir_hatasi + " " + fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ";
                        // This warning does not change fiyat and does not skip the row. In order
                        // matching, the order price can still replace it on the lines taken from
                        // orders.
                        MessageBox.Show(fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ", "Birim Fiyat Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    }
                    // Unit choice, in order: the first unit code starting with "AD" in the item's
                    // unit set, then the set's main unit, then the literal "AD".
                    String Birim = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ", false);
                    // Only a null result triggers the next lookup. Any other value from the first
                    // query, including empty text, is kept as the unit code.
                    if(Birim==null)
                    {
                        // The second choice is the unit flagged MAINUNIT=1 in the same unit set.
                        Birim = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE MAINUNIT=1  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ", false);
                    }
                    if (Birim == null)
                    {
                        // Birim is decided once per input row and is written to every item line
                        // that row produces, order-matched or not.
                        Birim = "AD";
                    }
               

                    //Sipariş Başındaki İskontolar Çekiliyor.
                    double t1;
                    double t2;
                    double t3;
                    double t4;
                    double t5;

                    // The five row discounts are used only when siparistendus is false. A DBNull
                    // or non-numeric cell here throws, and the outer catch then returns false.
                    t1 = Convert.ToDouble(row[4]);
                    // Columns 5 to 8 hold the second to fifth row discounts. All five are read
                    // even when order matching will ignore them, so their cells must convert in
                    // both modes.
                    t2 = Convert.ToDouble(row[5]);
                    t3 = Convert.ToDouble(row[6]);
                    t4 = Convert.ToDouble(row[7]);
                    t5 = Convert.ToDouble(row[8]);

                    // satir_toplam is reused. The non-order branch writes this gross value, while
                    // the order branch reassigns it for each order row and again for the leftover
                    // line.
                    double satir_toplam = 0;
                    //İskonrolar için Gerekli double alanlar ve Toplam Miktar Hesabı
                    double its1 = 0, its2 = 0, its3 = 0, its4 = 0, its5 = 0, genisiskmikt = 0, toplaniskm = 0;
                    // Gross amount at the resolved price. genisiskmikt starts from it and is the
                    // base the row discounts are calculated on.
                    satir_toplam = fiyat * miktr;

                    genisiskmikt = satir_toplam;
                    //İskontoların Uygulanmasına geçititiliyor.

                    if (siparistendus == true)
                    {

                        DateTime dtsipsiNCE1 = DateTime.Today;
                        dtsipsiNCE1 = dtsipsiNCE1.AddDays((kacgunekadarsipDus * -1));
                        DateTime dtsipsiNCE2 = DateTime.Today;
                        dtsipsiNCE2 = dtsipsiNCE2.AddDays(7);
                        // Result columns of this query: 0 order line LOGICALREF, 1 remaining
                        // unshipped quantity, 2 order line payment plan code, 3 to 6 discount
                        // rates ISK1 to ISK4, 7 line TOTAL, 8 full ordered quantity. Quantities
                        // are scaled by UINFO2/UINFO1. For items whose special code starts with
                        // '02', they are also multiplied by the line-2 unit conversion factor.
                        // NULLIF makes a zero UINFO give NULL instead of a division error.
                        string sipbilgi = "SELECT  LOGICALREF,(SELECT  CASE WHEN (SELECT SPECODE FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + malkodSql + "'  ) LIKE'02%' THEN ( (AMOUNT-SHIPPEDAMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) * (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=ORL.STOCKREF) ELSE ";
                        // Column 2 is the order line's payment plan code, found through
                        // ORL.PAYDEFREF. A line without a plan gives NULL, which reaches the C#
                        // side as an empty string.
                        sipbilgi += " ( (AMOUNT-SHIPPEDAMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) END),(SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=ORL.PAYDEFREF), ";
                        // Discounts are read from the order lines directly after the item line.
                        // These are LINENO_ +1 to +4 with LINETYPE=2. Each ISKn is taken only if
                        // the one before it was non-zero, so the chain stops at the first gap.
                        sipbilgi += "[ISK1]=CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+1 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE   WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE  WHERE LINENO_=ORL.LINENO_+1 AND ORDFICHEREF=ORL.ORDFICHEREF AND GLOBTRANS=0))ELSE 0 END,";
                        sipbilgi += "[ISK2]=CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+1 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE  WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE  WHERE LINENO_=ORL.LINENO_+1 AND ORDFICHEREF=ORL.ORDFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+2 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+2 AND ORDFICHEREF=ORL.ORDFICHEREF AND GLOBTRANS=0))ELSE 0 END)END,";
                        // ISK3 repeats the ISK1 and ISK2 expressions as its guards and reads line
                        // +3 only when both are non-zero. In the value subqueries, the GLOBTRANS=0
                        // condition appears only on the furthest line each column reads.
                        sipbilgi += "[ISK3]=CASE WHEN (CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+1 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE  WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+1 AND ORDFICHEREF=ORL.ORDFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+2 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+2 AND ORDFICHEREF=ORL.ORDFICHEREF))ELSE 0 END)END)=0 THEN 0 ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+3 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+3 AND ORDFICHEREF=ORL.ORDFICHEREF AND GLOBTRANS=0))ELSE 0 END)END,";
                        // ISK4 nests the same guards once more and reads line +4 only when ISK1 to
                        // ISK3 are all non-zero. A discount subquery that finds no row yields
                        // NULL, which the parsing below turns into 0.
                        sipbilgi += "[ISK4]=CASE WHEN (CASE WHEN (CASE WHEN (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+1 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE  WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+1 AND ORDFICHEREF=ORL.ORDFICHEREF))ELSE 0 END)=0 THEN '0' ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+2 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+2 AND ORDFICHEREF=ORL.ORDFICHEREF))ELSE 0 END)END)=0 THEN 0 ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+3 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+3 AND ORDFICHEREF=ORL.ORDFICHEREF))ELSE 0 END)END)=0 THEN 0 ELSE (CASE WHEN (SELECT TOP 1 LINETYPE FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+4 AND ORDFICHEREF=ORL.ORDFICHEREF))=2 THEN (SELECT TOP 1 DISCPER FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LOGICALREF=(SELECT TOP 1 LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE WHERE LINENO_=ORL.LINENO_+4 AND ORDFICHEREF=ORL.ORDFICHEREF AND GLOBTRANS=0))ELSE 0 END)END ";
                        // Column 7 is the order line's TOTAL. It is divided by column 8 below to
                        // get the unit price used on order-matched lines.
                        sipbilgi += ",TOTAL ";
                        // Column 8 repeats the column 1 formula on the full AMOUNT instead of the
                        // unshipped remainder. It is therefore in the same scaled units as the
                        // open quantity it is paired with.
                        sipbilgi += ",(SELECT  CASE WHEN (SELECT SPECODE FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + malkodSql + "'  ) LIKE'02%' THEN ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) * (SELECT TOP 1 CONVFACT1*CONVFACT2 FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=ORL.STOCKREF) ELSE ";
                        sipbilgi += " ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) END)";
                        // Only purchase order item lines (TRCODE=2, LINETYPE=0) that still have
                        // unshipped quantity are candidates. No ORDER BY is given, so the order in
                        // which they are consumed is whatever the database returns.
                        sipbilgi += "FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_ORFLINE ORL  WHERE  TRCODE=2 AND LINETYPE=0 AND AMOUNT>SHIPPEDAMOUNT" + " " + " AND STOCKREF=(SELECT LOGICALREF FROM LG_"+ mytype_logo.Sirketno +"_ITEMS  WHERE CODE LIKE'"+malkodSql+"'  )  ";

                        // gridle_siparis is filled through data_table_islem from this query text.
                        // Each row is one open order line for this item, in the column layout
                        // described above.
                        DataTable gridle_siparis = new DataTable();
                        data_table_islem.data_tablo_doldur_sql_d_source_met(gridle_siparis, sipbilgi);


                        // These variables are declared inside the row loop, so nothing from one
                        // input row carries into the next. Within the order loop, each order row
                        // overwrites them before they are used.
                        double uygunmiktar = 0;
                        string sipno = "";
                        // The "30" is only a starting value. It is overwritten by every order row
                        // before it is used.
                        string odplankod = "30";
                        // sipfiyat, unitconv and the four iskt values are set again for every
                        // order row before use. Their starting zeros matter only when the result
                        // table has no rows, and then none of them is read.
                        double iskt1 = 0, iskt2 = 0, iskt3 = 0, iskt4 = 0, sipfiyat = 0, skm_bkan = 0, kanskm = 0, unitconv = 0;
                        // These discount amounts are written only when the matching iskt is
                        // non-zero. In that case they are recomputed first, so a value left by an
                        // earlier order row is never written.
                        double its11 = 0, its22 = 0, its33 = 0, its44 = 0;
                        // The loop visits every order row even after miktr reaches 0. The parses
                        // below still run for each one, so an unparseable remaining quantity can
                        // end the slip even after the request is fully placed.
                        for (int i = 0; i < gridle_siparis.Rows.Count; i++)
                        {
                            // This cell is not guarded like the ones below. A NULL remaining
                            // quantity, from a zero UINFO, throws here and ends the slip through
                            // the outer catch.
                            uygunmiktar = Convert.ToDouble(gridle_siparis.Rows[i][1].ToString());
                            // sipno holds the order line's LOGICALREF as text. It goes into
                            // ORDER_REFERENCE on every line taken from this order row.
                            sipno = gridle_siparis.Rows[i][0].ToString();
                            // A NULL plan code becomes an empty string here, and that empty value
                            // is then written as the line's PAYMENT_CODE.
                            odplankod = gridle_siparis.Rows[i][2].ToString();
                            // Missing or unreadable discount cells count as no discount.
                            try
                            {
                                iskt1 = Convert.ToDouble(gridle_siparis.Rows[i][3].ToString());
                            }
                            catch
                            {
                                iskt1 = 0;
                            }
                            try
                            {
                                iskt2 = Convert.ToDouble(gridle_siparis.Rows[i][4].ToString());
                            }
                            catch
                            {
                                iskt2 = 0;
                            }
                            try
                            {
                                iskt3 = Convert.ToDouble(gridle_siparis.Rows[i][5].ToString());
                            }
                            catch
                            {
                                iskt3 = 0;
                            }
                            try
                            {
                                iskt4 = Convert.ToDouble(gridle_siparis.Rows[i][6].ToString());
                            }
                            catch
                            {
                                iskt4 = 0;
                            }
                            // If the quantity column cannot be parsed, the divisor falls back to
                            // 1.
                            try
                            {
                                // Column 8 is NULL when a UINFO value is 0, and that case also
                                // lands in this catch with a divisor of 1.
                                unitconv = Convert.ToDouble(gridle_siparis.Rows[i][8].ToString());
                            }
                            catch
                            {
                                unitconv = 1;
                            }
                            //Malzeme Fiyatı Çekiliyor
                            try
                            {
                                // Unit price = order TOTAL / full ordered quantity. For example,
                                // TOTAL 500 over 20 units gives 25. A zero divisor gives infinity
                                // rather than an exception in double arithmetic, so the fallback
                                // to fiyat only happens on a parse failure.
                                sipfiyat = Convert.ToDouble(gridle_siparis.Rows[i][7].ToString()) / unitconv;

                            }
                            catch
                            {
                                // On a parse failure the row's resolved price is used instead. A
                                // line can then carry fiyat while still referencing this order
                                // line.
                                sipfiyat = fiyat;
                            }

                            //İskonrolar için Gerekli double alanlar ve Toplam Miktar Hesabı

                            satir_toplam = uygunmiktar * sipfiyat;

                            // Once the request has been fully consumed, miktr is 0 and the
                            // remaining order rows add nothing.
                            if (miktr != 0)
                            {
                                // When more is requested than this order line still has open, the
                                // whole open amount is taken from it and the rest is carried to
                                // the next order row. Otherwise the rest of the request is placed
                                // on this order.
                                if (miktr > uygunmiktar)
                                {
                                    {
                                        // If AppendLine returns false, no line is written for this
                                        // order row and miktr is not reduced, because the
                                        // subtraction sits inside this block. The same amount is
                                        // then offered to the next order row.
                                        if (irsaliyesatirlari.AppendLine())
                                        {

                                            // Item lines are always written with TYPE 0, and the
                                            // discount lines appended after them with TYPE 2.
                                            irsaliyesatirlari[satir_sayaci].FieldByName("TYPE").Value = 0;
                                            irsaliyesatirlari[satir_sayaci].FieldByName("MASTER_CODE").Value = malkod;
                                            // Links the slip line to the purchase order line it
                                            // ships, using the order line's LOGICALREF.
                                            irsaliyesatirlari[satir_sayaci].FieldByName("ORDER_REFERENCE").Value = sipno;
                                            // The whole open amount of this order line is shipped.
                                            // For example, a request of 12 against an order with 8
                                            // open writes 8 here and leaves 4 for the next order
                                            // row.
                                            irsaliyesatirlari[satir_sayaci].FieldByName("QUANTITY").Value = uygunmiktar;
                                            // PRICE and PC_PRICE both get the order unit price
                                            // sipfiyat, not the row's resolved price fiyat.
                                            irsaliyesatirlari[satir_sayaci].FieldByName("PRICE").Value = sipfiyat;
                                            // With 8 units at a unit price of 25, TOTAL and
                                            // TOTAL_NET are both 200. The order discounts follow
                                            // as separate lines and do not reduce this figure.
                                            irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL").Value = satir_toplam;
                                            irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CODE").Value = Birim;
                                            irsaliyesatirlari[satir_sayaci].FieldByName("PC_PRICE").Value = sipfiyat;
                                            irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL_NET").Value = satir_toplam;
                                            // VAT_RATE is the item card's rate, read once for the
                                            // input row and shared by all its item lines.
                                            irsaliyesatirlari[satir_sayaci].FieldByName("VAT_RATE").Value = satir_kdv;

                                            // Unit conversion data is read again for each line
                                            // that is written. CONVFACT1*CONVFACT2 from unit line
                                            // 2 is used only when the item's "AD%" unit code is
                                            // exactly "AD.".
                                            double malunitconvfact1 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ORDER BY IT.ITEMREF", false));
                                            // Number of units in the item's unit set. The three
                                            // tests below are cumulative: a set of 4 or more units
                                            // passes all three, and the later blocks rewrite the
                                            // same fields with the same values plus one more
                                            // field.
                                            int unitsetline = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "' ) ", false));
                                            // unitKod2 repeats the first unit lookup made for
                                            // Birim. Only the exact text "AD." selects the line-2
                                            // branch; any other code, including "AD", takes the
                                            // else branch.
                                            string unitKod2 = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ", false);

                                            // For "AD." the line-2 weight and factor are used.
                                            // Otherwise the line-1 weight is used and all
                                            // conversion factors are 1. Any failure reading the
                                            // weight gives 0.
                                            if (unitKod2 == "AD.")
                                            {
                                                double malunitconvWeight;
                                                try
                                                {
                                                    malunitconvWeight = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ORDER BY IT.ITEMREF", false));
                                                }
                                                catch
                                                {
                                                    malunitconvWeight = 0;
                                                }

                                                // Example: for an item whose unit set has 3 units,
                                                // this block and the next one run. UNIT_CONV1 gets
                                                // malunitconvfact1, UNIT_CONV2 and UNIT_CONV3 get 1,
                                                // and UNIT_CONV4 is not written. A set of 1 unit
                                                // writes only UNIT_CONV8.
                                                if (unitsetline > 1)
                                                {
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = malunitconvfact1;
                                                }
                                                if (unitsetline > 2)
                                                {
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV3").Value = 1;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = malunitconvfact1;
                                                }
                                                if (unitsetline > 3)
                                                {
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV4").Value = 1;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV3").Value = 1;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = malunitconvfact1;
                                                }
                                                irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV8").Value = (double)malunitconvWeight;
                                            }
                                            else
                                            {

                                                double malunitconvWeight;
                                                try
                                                {
                                                    malunitconvWeight = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=1 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ORDER BY IT.ITEMREF", false));
                                                }
                                                catch
                                                {
                                                    malunitconvWeight = 0;
                                                }
                                                if (unitsetline > 1)
                                                {
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = 1;
                                                }
                                                if (unitsetline > 2)
                                                {
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV3").Value = 1;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = 1;
                                                }
                                                if (unitsetline > 3)
                                                {
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV4").Value = 1;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV3").Value = 1;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = 1;
                                                }

                                                irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV8").Value = (double)malunitconvWeight;
                                            }
                                            // Both account codes come from the lookups made once
                                            // per input row before the order loop, so every line
                                            // of this row shares them.
                                            irsaliyesatirlari[satir_sayaci].FieldByName("GL_CODE1").Value = satirGibkod;
                                            irsaliyesatirlari[satir_sayaci].FieldByName("GL_CODE2").Value = satirkarsikod;
                                            // Lines matched to an order take the order's payment
                                            // plan, not the plan from the input row.
                                            irsaliyesatirlari[satir_sayaci].FieldByName("PAYMENT_CODE").Value = odplankod;
                                            // DESCRIPTION is written as an empty string on every
                                            // item line.
                                            irsaliyesatirlari[satir_sayaci].FieldByName("DESCRIPTION").Value = "";
                                            // The warehouse parameter is written both as the
                                            // line's source warehouse and as its source cost
                                            // group.
                                            irsaliyesatirlari[satir_sayaci].FieldByName("SOURCEINDEX").Value = ambarkod;
                                            irsaliyesatirlari[satir_sayaci].FieldByName("SOURCECOSTGRP").Value = ambarkod;
                                            // The index advances past the item line before any
                                            // discount lines, so each discount follows the item
                                            // line it applies to.
                                            satir_sayaci = satir_sayaci + 1;
                                            //İskontolar Ekleniyor.
                                            // Each row starts its own discount chain from its gross total.
                                            kanskm = 0;
                                            // skm_bkan is the base that remains after each
                                            // discount, and kanskm is the running discount total.
                                            // Each ISKn is taken from what is left after the ones
                                            // before it.
                                            skm_bkan = satir_toplam;

                                            // A zero rate skips its step and leaves the base
                                            // unchanged for the next rate.
                                            if (iskt1 != 0)
                                            {
                                                // Example: a 200 line with ISK1 10 and ISK2 5 gives
                                                // its11 = 20 and a base of 180. Then its22 = 9 and
                                                // the base is 171, so kanskm ends at 29.
                                                its11 = satir_toplam / 100 * iskt1;
                                                kanskm = kanskm + its11;
                                                skm_bkan = skm_bkan - its11;
                                            }
                                            if (iskt2 != 0)
                                            {
                                                its22 = skm_bkan / 100 * iskt2;
                                                kanskm = kanskm + its22;
                                                skm_bkan = skm_bkan - its22;
                                            }
                                            if (iskt3 != 0)
                                            {
                                                its33 = skm_bkan / 100 * iskt3;
                                                kanskm = kanskm + its33;
                                                skm_bkan = skm_bkan - its33;
                                            }
                                            if (iskt4 != 0)
                                            {
                                                its44 = skm_bkan / 100 * iskt4;
                                                kanskm = kanskm + its44;
                                                skm_bkan = skm_bkan - its44;
                                            }

                                            // Each non-zero order discount becomes its own TYPE 2
                                            // line, in ISK1 to ISK4 order. The index advances for
                                            // each one whether or not AppendLine succeeded.
                                            if (iskt1 != 0)
                                            {
                                                // Each discount line gets the order's percentage as
                                                // DISCOUNT_RATE and the amount computed above as
                                                // TOTAL. No item code or quantity is set on it.
                                                if (irsaliyesatirlari.AppendLine())
                                                {
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("TYPE").Value = 2;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("DISCOUNT_RATE").Value = iskt1;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL").Value = its11;

                                                }
                                                satir_sayaci = satir_sayaci + 1;
                                            }
                                            if (iskt2 != 0)
                                            {
                                                if (irsaliyesatirlari.AppendLine())
                                                {
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("TYPE").Value = 2;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("DISCOUNT_RATE").Value = iskt2;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL").Value = its22;
                                                }
                                                satir_sayaci = satir_sayaci + 1;
                                            }
                                            if (iskt3 != 0)
                                            {
                                                if (irsaliyesatirlari.AppendLine())
                                                {
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("TYPE").Value = 2;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("DISCOUNT_RATE").Value = iskt3;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL").Value = its33;
                                                }
                                                satir_sayaci = satir_sayaci + 1;
                                            }
                                            if (iskt4 != 0)
                                            {
                                                if (irsaliyesatirlari.AppendLine())
                                                {
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("TYPE").Value = 2;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("DISCOUNT_RATE").Value = iskt4;
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL").Value = its44;
                                                }
                                                satir_sayaci = satir_sayaci + 1;
                                            }
                                            //İskontolar Ekleniyor.

                                            miktr = miktr - uygunmiktar;
                                        }
                                    }
                                }
                                else
                                {
                                    // Reached when the open amount on this order covers the rest
                                    // of the request. The whole remainder is written here, priced
                                    // at the order price.
                                    if (miktr > 0)
                                    {
                                        //Toplam Fiyat Hesabı
                                        satir_toplam = miktr * sipfiyat;

                                        {
                                            // If AppendLine fails here, miktr keeps its value. A
                                            // later order row or the leftover step below can then
                                            // still take the remainder.
                                            if (irsaliyesatirlari.AppendLine())
                                            {

                                                irsaliyesatirlari[satir_sayaci].FieldByName("TYPE").Value = 0;
                                                irsaliyesatirlari[satir_sayaci].FieldByName("MASTER_CODE").Value = malkod;
                                                irsaliyesatirlari[satir_sayaci].FieldByName("ORDER_REFERENCE").Value = sipno;
                                                // Only the rest of the request is written, not the
                                                // order's full open amount. For example, 4 remaining
                                                // against 8 open writes 4, and TOTAL is 4 ×
                                                // sipfiyat.
                                                irsaliyesatirlari[satir_sayaci].FieldByName("QUANTITY").Value = miktr;
                                                irsaliyesatirlari[satir_sayaci].FieldByName("PRICE").Value = sipfiyat;
                                                irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL").Value = satir_toplam;
                                                irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CODE").Value = Birim;
                                                irsaliyesatirlari[satir_sayaci].FieldByName("PC_PRICE").Value = sipfiyat;
                                                irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL_NET").Value = satir_toplam;
                                                irsaliyesatirlari[satir_sayaci].FieldByName("VAT_RATE").Value = satir_kdv;

                                                // The unit data is queried again for this line. This
                                                // conversion has no try block, so a non-numeric
                                                // result ends the slip, unlike the weight queries,
                                                // which fall back to 0.
                                                double malunitconvfact1 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ORDER BY IT.ITEMREF", false));
                                                int unitsetline = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "' ) ", false));
                                                string unitKod2 = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ", false);

                                                // This is the same unit-code test as above: only
                                                // "AD." uses the line-2 factor and weight.
                                                if (unitKod2 == "AD.")
                                                {
                                                    double malunitconvWeight;
                                                    try
                                                    {
                                                        malunitconvWeight = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ORDER BY IT.ITEMREF", false));
                                                    }
                                                    catch
                                                    {
                                                        malunitconvWeight = 0;
                                                    }

                                                    if (unitsetline > 1)
                                                    {
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = malunitconvfact1;
                                                    }
                                                    if (unitsetline > 2)
                                                    {
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV3").Value = 1;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = malunitconvfact1;
                                                    }
                                                    if (unitsetline > 3)
                                                    {
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV4").Value = 1;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV3").Value = 1;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = malunitconvfact1;
                                                    }
                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV8").Value = (double)malunitconvWeight;
                                                }
                                                else
                                                {
                                                    double malunitconvWeight;
                                                    try
                                                    {
                                                        malunitconvWeight = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=1 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ORDER BY IT.ITEMREF", false));
                                                    }
                                                    catch
                                                    {
                                                        malunitconvWeight = 0;
                                                    }
                                                    if (unitsetline > 1)
                                                    {
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = 1;
                                                    }
                                                    if (unitsetline > 2)
                                                    {
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV3").Value = 1;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = 1;
                                                    }
                                                    if (unitsetline > 3)
                                                    {
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV4").Value = 1;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV3").Value = 1;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = 1;
                                                    }

                                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV8").Value = (double)malunitconvWeight;
                                                }

                                                // These fields are set the same way as on the
                                                // partial-order line, including the order's payment
                                                // plan in PAYMENT_CODE.
                                                irsaliyesatirlari[satir_sayaci].FieldByName("GL_CODE1").Value = satirGibkod;
                                                irsaliyesatirlari[satir_sayaci].FieldByName("GL_CODE2").Value = satirkarsikod;
                                                irsaliyesatirlari[satir_sayaci].FieldByName("PAYMENT_CODE").Value = odplankod;
                                                irsaliyesatirlari[satir_sayaci].FieldByName("DESCRIPTION").Value = "";
                                                irsaliyesatirlari[satir_sayaci].FieldByName("SOURCEINDEX").Value = ambarkod;
                                                irsaliyesatirlari[satir_sayaci].FieldByName("SOURCECOSTGRP").Value = ambarkod;
                                                // The counter moves past the item line here, before
                                                // any discount line is appended, so each discount
                                                // line takes the next index.
                                                satir_sayaci = satir_sayaci + 1;
                                                // The request is now fully placed, so later order
                                                // rows and the closing step below add nothing more.
                                                miktr = 0;

                                                //İskontolar Ekleniyor.
                                                // Each row starts its own discount chain from its gross total.
                                                kanskm = 0;
                                                // The discount base here is the remainder's total,
                                                // miktr × sipfiyat, not the order line's full TOTAL.
                                                skm_bkan = satir_toplam;

                                                if (iskt1 != 0)
                                                {
                                                    its11 = satir_toplam / 100 * iskt1;
                                                    kanskm = kanskm + its11;
                                                    skm_bkan = skm_bkan - its11;
                                                }
                                                if (iskt2 != 0)
                                                {
                                                    its22 = skm_bkan / 100 * iskt2;
                                                    kanskm = kanskm + its22;
                                                    skm_bkan = skm_bkan - its22;
                                                }
                                                if (iskt3 != 0)
                                                {
                                                    its33 = skm_bkan / 100 * iskt3;
                                                    kanskm = kanskm + its33;
                                                    skm_bkan = skm_bkan - its33;
                                                }
                                                if (iskt4 != 0)
                                                {
                                                    its44 = skm_bkan / 100 * iskt4;
                                                    kanskm = kanskm + its44;
                                                    skm_bkan = skm_bkan - its44;
                                                }

                                                // As in the partial case, each non-zero ISKn adds
                                                // one TYPE 2 line with its rate and amount, and the
                                                // counter advances once for each.
                                                if (iskt1 != 0)
                                                {
                                                    if (irsaliyesatirlari.AppendLine())
                                                    {
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("TYPE").Value = 2;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("DISCOUNT_RATE").Value = iskt1;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL").Value = its11;
                                                    }
                                                    satir_sayaci = satir_sayaci + 1;
                                                }
                                                if (iskt2 != 0)
                                                {
                                                    if (irsaliyesatirlari.AppendLine())
                                                    {
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("TYPE").Value = 2;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("DISCOUNT_RATE").Value = iskt2;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL").Value = its22;
                                                    }
                                                    satir_sayaci = satir_sayaci + 1;
                                                }
                                                if (iskt3 != 0)
                                                {
                                                    if (irsaliyesatirlari.AppendLine())
                                                    {
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("TYPE").Value = 2;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("DISCOUNT_RATE").Value = iskt3;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL").Value = its33;
                                                    }
                                                    satir_sayaci = satir_sayaci + 1;
                                                }
                                                if (iskt4 != 0)
                                                {
                                                    if (irsaliyesatirlari.AppendLine())
                                                    {
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("TYPE").Value = 2;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("DISCOUNT_RATE").Value = iskt4;
                                                        irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL").Value = its44;
                                                    }
                                                    satir_sayaci = satir_sayaci + 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Any quantity that no open order could cover goes on one extra line. It
                        // uses the resolved price fiyat and the row's payment plan, has no order
                        // reference, and gets no discount lines.
                        if (miktr > 0)
                        {       //Toplam Fiyat Hesabı
                            // The leftover is priced at fiyat, which can be 0 when no price was
                            // found; the line is still written. For example, a request of 15
                            // against orders with 10 open leaves 5 here, and TOTAL is 5 × fiyat.
                            satir_toplam = miktr * fiyat;
                            // If this AppendLine fails, the leftover quantity is not written
                            // anywhere and the counter stays where it is.
                            if (irsaliyesatirlari.AppendLine())
                            {

                                irsaliyesatirlari[satir_sayaci].FieldByName("TYPE").Value = 0;
                                irsaliyesatirlari[satir_sayaci].FieldByName("MASTER_CODE").Value = malkod;
                                // No ORDER_REFERENCE is set, so this line is not linked to any
                                // purchase order line.
                                irsaliyesatirlari[satir_sayaci].FieldByName("QUANTITY").Value = miktr;
                                irsaliyesatirlari[satir_sayaci].FieldByName("PRICE").Value = fiyat;
                                irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL").Value = satir_toplam;
                                irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CODE").Value = Birim;
                                irsaliyesatirlari[satir_sayaci].FieldByName("PC_PRICE").Value = fiyat;
                                irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL_NET").Value = satir_toplam;
                                irsaliyesatirlari[satir_sayaci].FieldByName("VAT_RATE").Value = satir_kdv;

                                // These are the same unit queries as on order-matched lines, and
                                // the conversion fields follow the same unit-count rules.
                                double malunitconvfact1 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ORDER BY IT.ITEMREF", false));
                                int unitsetline = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "' ) ", false));
                                string unitKod2 = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ", false);

                                if (unitKod2 == "AD.")
                                {
                                    double malunitconvWeight;
                                    try
                                    {
                                        malunitconvWeight = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ORDER BY IT.ITEMREF", false));
                                    }
                                    catch
                                    {
                                        malunitconvWeight = 0;
                                    }

                                    if (unitsetline > 1)
                                    {
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = malunitconvfact1;
                                    }
                                    if (unitsetline > 2)
                                    {
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV3").Value = 1;
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = malunitconvfact1;
                                    }
                                    if (unitsetline > 3)
                                    {
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV4").Value = 1;
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV3").Value = 1;
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = malunitconvfact1;
                                    }
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV8").Value = (double)malunitconvWeight;
                                }
                                else
                                {
                                    double malunitconvWeight;
                                    try
                                    {
                                        malunitconvWeight = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=1 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ORDER BY IT.ITEMREF", false));
                                    }
                                    catch
                                    {
                                        malunitconvWeight = 0;
                                    }
                                    if (unitsetline > 1)
                                    {
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = 1;
                                    }
                                    if (unitsetline > 2)
                                    {
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV3").Value = 1;
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = 1;
                                    }
                                    if (unitsetline > 3)
                                    {
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV4").Value = 1;
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV3").Value = 1;
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                        irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = 1;
                                    }

                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV8").Value = (double)malunitconvWeight;
                                }
                                irsaliyesatirlari[satir_sayaci].FieldByName("GL_CODE1").Value = satirGibkod;
                                irsaliyesatirlari[satir_sayaci].FieldByName("GL_CODE2").Value = satirkarsikod;
                                irsaliyesatirlari[satir_sayaci].FieldByName("PAYMENT_CODE").Value = satirOdPlan;
                                irsaliyesatirlari[satir_sayaci].FieldByName("DESCRIPTION").Value = "";
                                irsaliyesatirlari[satir_sayaci].FieldByName("SOURCEINDEX").Value = ambarkod;
                                irsaliyesatirlari[satir_sayaci].FieldByName("SOURCECOSTGRP").Value = ambarkod;
                                // The counter advances only inside the success branch, so here it
                                // stays in step with the lines actually appended.
                                satir_sayaci = satir_sayaci + 1;
                            }
                        }
                    }
                    else
                    {
                        // Without order matching, each input row becomes exactly one item line at
                        // the resolved price, followed by the row's own discount lines.
                        if (irsaliyesatirlari.AppendLine())
                        {

                            // The quantity here is miktr, which is 1 when the row gave 0. The
                            // price is fiyat from the fallback chain.
                            irsaliyesatirlari[satir_sayaci].FieldByName("TYPE").Value = 0;
                            irsaliyesatirlari[satir_sayaci].FieldByName("MASTER_CODE").Value = malkod;
                            irsaliyesatirlari[satir_sayaci].FieldByName("QUANTITY").Value = miktr;
                            irsaliyesatirlari[satir_sayaci].FieldByName("PRICE").Value = fiyat;
                            // TOTAL and TOTAL_NET hold the gross amount fiyat × miktr computed
                            // before the branch. The row discounts are added afterwards as
                            // separate lines and do not reduce it.
                            irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL").Value = satir_toplam;
                            irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CODE").Value = Birim;
                            irsaliyesatirlari[satir_sayaci].FieldByName("PC_PRICE").Value = fiyat;
                            irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL_NET").Value = satir_toplam;
                            irsaliyesatirlari[satir_sayaci].FieldByName("VAT_RATE").Value = satir_kdv;
                            // The unit queries and the UNIT_CONV rules are the same as in the
                            // order-matched branch.
                            double malunitconvfact1 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ORDER BY IT.ITEMREF", false));
                            int unitsetline = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "' ) ", false));
                            string unitKod2 = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ", false);

                            if (unitKod2 == "AD.")
                            {
                                double malunitconvWeight;
                                try
                                {
                                    malunitconvWeight = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ORDER BY IT.ITEMREF", false));
                                }
                                catch
                                {
                                    malunitconvWeight = 0;
                                }

                                if (unitsetline > 1)
                                {
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = malunitconvfact1;
                                }
                                if (unitsetline > 2)
                                {
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV3").Value = 1;
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = malunitconvfact1;
                                }
                                if (unitsetline > 3)
                                {
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV4").Value = 1;
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV3").Value = 1;
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = malunitconvfact1;
                                }
                                irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV8").Value = (double)malunitconvWeight;
                            }
                            else
                            {
                                double malunitconvWeight;
                                try
                                {
                                    malunitconvWeight = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=1 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkodSql + "') ORDER BY IT.ITEMREF", false));
                                }
                                catch
                                {
                                    malunitconvWeight = 0;
                                }
                                if (unitsetline > 1)
                                {
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (unitsetline > 2)
                                {
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV3").Value = 1;
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (unitsetline > 3)
                                {
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV4").Value = 1;
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV3").Value = 1;
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV2").Value = 1;
                                    irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV1").Value = 1;
                                }

                                irsaliyesatirlari[satir_sayaci].FieldByName("UNIT_CONV8").Value = (double)malunitconvWeight;
                            }
                            // This line takes satirOdPlan and has no ORDER_REFERENCE, like the
                            // leftover line in the order branch.
                            irsaliyesatirlari[satir_sayaci].FieldByName("GL_CODE1").Value = satirGibkod;
                            irsaliyesatirlari[satir_sayaci].FieldByName("GL_CODE2").Value = satirkarsikod;
                            irsaliyesatirlari[satir_sayaci].FieldByName("PAYMENT_CODE").Value = satirOdPlan;
                            irsaliyesatirlari[satir_sayaci].FieldByName("DESCRIPTION").Value = "";
                            irsaliyesatirlari[satir_sayaci].FieldByName("SOURCEINDEX").Value = ambarkod;
                            irsaliyesatirlari[satir_sayaci].FieldByName("SOURCECOSTGRP").Value = ambarkod;
                            // The item line's index is used up before the row discounts below are
                            // appended.
                            satir_sayaci = satir_sayaci + 1;
                        }

                        // Row discounts t1 to t5 are checked in order against genisiskmikt, and
                        // only the non-zero ones produce a value and a line.
                        if (t1 != 0)
                        {
                            // Example: satir_toplam 1000 with t1 10 and t2 5 gives its1 = 100 and
                            // a base of 900. Then its2 = 45 and the base is 855, so toplaniskm is
                            // 145.
                            its1 = genisiskmikt / 100 * t1;
                            toplaniskm = toplaniskm + its1;
                            // The base is rebuilt as the gross total minus all discounts so far,
                            // which gives the same result as subtracting each discount in turn.
                            genisiskmikt = satir_toplam - toplaniskm;
                        }
                        if (t2 != 0)
                        {
                            // A zero t1 leaves the base at the gross total, so t2 then applies to
                            // the full amount.
                            its2 = genisiskmikt / 100 * t2;
                            toplaniskm = toplaniskm + its2;
                            genisiskmikt = satir_toplam - toplaniskm;
                        }
                        if (t3 != 0)
                        {
                            its3 = genisiskmikt / 100 * t3;
                            toplaniskm = toplaniskm + its3;
                            genisiskmikt = satir_toplam - toplaniskm;
                        }
                        if (t4 != 0)
                        {
                            // t4 and t5 follow the same rule. A fifth discount exists only in this
                            // branch; order discounts stop at four.
                            its4 = genisiskmikt / 100 * t4;
                            toplaniskm = toplaniskm + its4;
                            genisiskmikt = satir_toplam - toplaniskm;
                        }
                        if (t5 != 0)
                        {
                            its5 = genisiskmikt / 100 * t5;
                            toplaniskm = toplaniskm + its5;
                            genisiskmikt = satir_toplam - toplaniskm;
                        }
                        // Discount lines are appended only after the item line, in t1 to t5 order.
                        // A zero rate writes no line and does not advance the index.
                        if (t1 != 0)
                        {
                            // Each discount line's TOTAL is the matching its amount, and
                            // DISCOUNT_RATE is the row's percentage.
                            if (irsaliyesatirlari.AppendLine())
                            {
                                irsaliyesatirlari[satir_sayaci].FieldByName("TYPE").Value = 2;
                                irsaliyesatirlari[satir_sayaci].FieldByName("DISCOUNT_RATE").Value = t1;
                                irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL").Value = its1;

                            }
                            // The counter advances even when AppendLine returned false, just as it
                            // does for the order-branch discounts.
                            satir_sayaci = satir_sayaci + 1;
                        }
                        if (t2 != 0)
                        {
                            if (irsaliyesatirlari.AppendLine())
                            {
                                irsaliyesatirlari[satir_sayaci].FieldByName("TYPE").Value = 2;
                                irsaliyesatirlari[satir_sayaci].FieldByName("DISCOUNT_RATE").Value = t2;
                                irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL").Value = its2;
                            }
                            satir_sayaci = satir_sayaci + 1;
                        }
                        if (t3 != 0)
                        {
                            if (irsaliyesatirlari.AppendLine())
                            {
                                irsaliyesatirlari[satir_sayaci].FieldByName("TYPE").Value = 2;
                                irsaliyesatirlari[satir_sayaci].FieldByName("DISCOUNT_RATE").Value = t3;
                                irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL").Value = its3;
                            }
                            satir_sayaci = satir_sayaci + 1;
                        }
                        if (t4 != 0)
                        {
                            if (irsaliyesatirlari.AppendLine())
                            {
                                irsaliyesatirlari[satir_sayaci].FieldByName("TYPE").Value = 2;
                                irsaliyesatirlari[satir_sayaci].FieldByName("DISCOUNT_RATE").Value = t4;
                                irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL").Value = its4;
                            }
                            satir_sayaci = satir_sayaci + 1;
                        }
                        if (t5 != 0)
                        {
                            if (irsaliyesatirlari.AppendLine())
                            {
                                irsaliyesatirlari[satir_sayaci].FieldByName("TYPE").Value = 2;
                                irsaliyesatirlari[satir_sayaci].FieldByName("DISCOUNT_RATE").Value = t5;
                                irsaliyesatirlari[satir_sayaci].FieldByName("TOTAL").Value = its5;
                            }
                            satir_sayaci = satir_sayaci + 1;
                        }
                    }
                }

                // The error collection is taken before Post and is read only when Post fails.
                UnityObjects.ValidateErrors hatalar = irsaliye.ValidateErrors;

                // Post returns a boolean, and only this result decides whether the method returns
                // true.
                if (irsaliye.Post())
                {
                    // On success, only this confirmation text is set. Any line warnings collected
                    // in donene_satir_hatasi remain for the caller.
                    this.donen_bilgi_hata = fatno + " Nolu " + tarih.ToString() + " Tarihli  Fatura Eklendi" ;
                    return true;
                }
                else
                {
                    // Each error overwrites donen_bilgi_hata, so the caller receives only the last
                    // one, while the user sees a message box for every error.
                    for (int i = 0; i < hatalar.Count; i++, satir_sayaci++)
                    {
                        // The Error text and the ID are joined with no separator. For example,
                        // with two errors the field ends with the second error's text, while two
                        // message boxes appear in turn.
                        this.donen_bilgi_hata = "Hata : "+fatno + " Nolu " + tarih.ToString() + " Tarihli Fatura Eklenemedi.Hata Detayı ="+hatalar[i].Error+hatalar[i].ID;
                        // One modal box appears per error, so the user must close each one before
                        // the method returns.
                        MessageBox.Show("Hata Oluştu Fatura Eklenemedi. Teknik Hata Datayı : " + hatalar[i].Error + hatalar[i].ID);
                    }
                    // False is returned after every error has been shown. donene_satir_hatasi
                    // keeps any line warnings from the row loop.
                    return false;
                }

            }

            catch (Exception r)
            {
                // Any exception, including conversion failures in the row loop, abandons the whole
                // slip. Nothing is posted, and the caller gets false with empty message fields.
                irsaliye = null;
                // The message box shows the exception message, the inner exception, the stack
                // trace and the base exception joined by spaces, under a fixed caption.
                MessageBox.Show(r.Message + " " + r.InnerException + " " + r.StackTrace + " " + r.GetBaseException(), "Hata Logo Object Dll Tiger 1 ");
                // The caller sees only false here. The exception detail is given only in the
                // message box above.
                return false;
            }
        }

    }
}

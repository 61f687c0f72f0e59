using System;
using System.Windows.Forms;
using UnityObjects;
using System.Data;
using System.Data.SqlClient;
using Microsoft.VisualBasic;

namespace SellaRix
{
    /// <summary>
    /// Records purchase-return dispatch notes in the ERP through its object interface. The caller
    /// must set the work place and department IDs before posting. After each call, it must read the
    /// two public message strings for the outcome text.
    /// </summary>
    public partial class lobjectsdll
    {
#if DERLENMEZ // the same member stands in lobjectsdll.cs
        public int isyeri { get; set; }  //ID
        public int bolum { get; set; }   //ID
        public string donene_satir_hatasi;
        public string donen_bilgi_hata;
        UnityApplication unity;
#endif


        /// <summary>
        /// Builds and posts one purchase-return dispatch note with one item line per row of
        /// satirlar, followed by that row's discount lines. Row columns by position: 0 item code, 1
        /// quantity, 2 unit price, 3 payment plan code, 4 to 8 five discount percentages. Returns
        /// true only when Post succeeds. Every failure path shows a message box and returns false.
        /// </summary>
        public bool AlimIadeIrsaliyeEklemeLobjectAnabirim_RetKont(string fatno, DateTime tarih, string belgeno, string ozelkod, string carikod, int ambarkod, double toplamtutar, int genelvade, string Aciklama, DataTable satirlar)
        {
            // Açıklama 49'ar karakterlik satırlara bölünür

            Data irsaliye = unity.NewDataObject(DataObjectType.doPurchDispatch);

            try
            {
                // Both message strings are cleared first, so text left over from an earlier call
                // is never reported for this note.
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";

                //faturanın zamanı çünkü boş gönderdiğimiz zaman hata veriyor.
                object time = 0;
                // TIME is sent as a packed value built from the date's hour, minute and second.
                // The existing note says an empty time makes the posting fail.
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref time);

                // Single quotes are doubled because the code is spliced into SQL text. The lookups
                // below compare with LIKE, so any % or _ in a code still acts as a wildcard there.
                string carikodSql = (carikod ?? "").Replace("'", "''");

                // Looks up the account code linked to this current account (TRCODE=5, TYP=1). It
                // is written to GL_CODE on the header.
                string hesapkodu = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE'" + carikodSql + "') AND TYP=1)", false);
                string logogroup = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + carikodSql + "'", false);

                // The description is upper-cased and then cut into four note lines of at most 49
                // characters each. Anything after the 196th character is dropped.
                string buyukaciklama = Strings.UCase(Aciklama);
                int karakter = Strings.Len(buyukaciklama);

                string notes1 = "";
                string notes2 = "";
                string notes3 = "";
                string notes4 = "";

                // Example: a 120-character text gives notes1 = characters 0 to 48, notes2 = 49 to
                // 97 and notes3 = 98 to 119 (22 characters), with notes4 left empty. A text of
                // exactly 49 characters takes the next branch and leaves notes2 empty.
                if (karakter < 49)
                {
                    notes1 = buyukaciklama.Substring(0, karakter); //1-49 aralığı
                }
                else if (karakter < 98)
                {
                    notes1 = buyukaciklama.Substring(0, 49);
                    notes2 = buyukaciklama.Substring(49, karakter - 49);
                }
                else if (karakter < 147)
                {
                    notes1 = buyukaciklama.Substring(0, 49);
                    notes2 = buyukaciklama.Substring(49, 49);
                    notes3 = buyukaciklama.Substring(98, karakter - 98);
                }
                else
                {
                    notes1 = buyukaciklama.Substring(0, 49);
                    notes2 = buyukaciklama.Substring(49, 49);
                    notes3 = buyukaciklama.Substring(98, 49);
                    notes4 = buyukaciklama.Substring(147, karakter - 147);
                    // Only here can the remainder exceed one line. For a 300-character text,
                    // notes4 would be 153 characters long, so it is trimmed back to 49.
                    if (notes4.Length > 49)
                    {
                        notes4 = buyukaciklama.Substring(147, 49);
                    }
                }

                //New() fonksiyonu yeniden initialize eder
                irsaliye.New();
                //Faturanın üst fiş bilgileri
                irsaliye.DataFields.FieldByName("NUMBER").Value = fatno; // Fatura No
                irsaliye.DataFields.FieldByName("DATE").Value = tarih; //Fatura Tarihi
                irsaliye.DataFields.FieldByName("TIME").Value = time; // Fatura Saati
                irsaliye.DataFields.FieldByName("ARP_CODE").Value = carikod; // Cari Kodu
                // TYPE "6" marks the slip type for this kind of dispatch note.
                irsaliye.DataFields.FieldByName("TYPE").Value = "6"; // İrsaliye türü
                irsaliye.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar; // Faturanın Toplam Net Tutari
                irsaliye.DataFields.FieldByName("SOURCE_WH").Value = ambarkod; // Çikiş Ambar Kodu, SOURCE_WH
                irsaliye.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod; // Özel Kodu

                irsaliye.DataFields.FieldByName("GL_CODE").Value = hesapkodu;

                irsaliye.DataFields.FieldByName("CREATED_BY").Value = 1; // kaydı oluşturan kullanıcı number;

                irsaliye.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;//Belge No
                irsaliye.DataFields.FieldByName("DIVISION").Value = isyeri; // İşyeri
                irsaliye.DataFields.FieldByName("DEPARTMENT").Value = bolum; // Bölüm
                irsaliye.DataFields.FieldByName("NOTES1").Value = notes1; //Faturanın Açıklaması.
                irsaliye.DataFields.FieldByName("NOTES2").Value = notes2; // Altına 2.Satir
                irsaliye.DataFields.FieldByName("NOTES3").Value = notes3; // Altına 3.Satir
                irsaliye.DataFields.FieldByName("NOTES4").Value = notes4; // Altına 4.Satir



                //Faturanın detay bilgileri
                UnityObjects.Lines lines = irsaliye.DataFields.FieldByName("TRANSACTIONS").Lines;

                // j is the position of the next transaction line. It has to advance exactly once
                // for every appended line, item and discount alike, or the fields are written to
                // the wrong line.
                int j = 0;

                foreach (DataRow satir in satirlar.Rows)
                {
                    //Masterfile arabirim. Kodu ki logo ürünlerin ambarda olup olmadiğini anlamak için
                    string masterfile = satir[0].ToString();
                    string masterfileSql = masterfile.Replace("'", "''");

                    //Mal Alim Iade Faturasi detay satirina hem KDV Hesabi hem ürün kodunu ekleyelim.
                    Int32 ilk_hesap = System.Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + masterfileSql + "'", false));

                    // These literal account codes are replaced at once by the query result. The
                    // written value is always whatever the query returns.
                    string hesap0 = "153.01.018";
                    hesap0 = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + masterfileSql + "')  AND TYP = 1 )", false);
                    string hesap1 = "191.01.018";
                    hesap1 = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN( SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_ACCCODES  WHERE  VATRATE=(SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + masterfileSql + "') AND MODNR=40 )", false);

                    //FORMDAKİ VADEYİ GÖNDERDİK FAKAT SATIRLARDAKİ VADELER AYRI SÖYLENMİŞ ONU YAZIYORUZ.

                    string odemeplano = satir[3].ToString();  //3. sütun
                    // A payment plan given in the row takes priority. Without one, the item card's
                    // plan is used, and "0" is sent when the item has none either.
                    if (satir[3].ToString() == "")
                    {
                        odemeplano = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + masterfileSql + "')", false);
                        if (odemeplano == "")
                        {
                            odemeplano = "0";
                        }
                    }

                    double satis_miktari = 0;
                    // The quantity is converted to a double, so a fractional quantity is kept
                    // as given.
                    satis_miktari = System.Convert.ToDouble(satir[1]);

                    // A zero quantity is reported, but the line is still written with quantity 1,
                    // so posting carries on rather than stopping.
                    if (satis_miktari == 0)
                    {
                        donene_satir_hatasi = fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                        System.Windows.Forms.MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        satis_miktari = 1;
                    }

                    double satis_fiyatı = System.Convert.ToDouble(satir[2]);

                    // A zero price triggers two lookups in turn. The first is a client-specific
                    // price (PTYPE=1) for this account, valid on the note date. If that also
                    // yields zero, a general price (PTYPE=2) is tried.
                    if (satis_fiyatı == 0)
                    {
                        // The date is passed as day-month-year text. Style 103 tells SQL Server to
                        // read it in that order, whatever the server's language setting.
                        satis_fiyatı = System.Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=1 AND ACTIVE=0 AND  CLIENTCODE LIKE '" + carikodSql + "' AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + masterfileSql + "')", false));
                    }

                    if (satis_fiyatı == 0)
                    {
                        satis_fiyatı = System.Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND  CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + masterfileSql + "')", false));
                    }

                    // When no price is found the line is still posted with price 0. The message
                    // text is appended, so messages from several rows accumulate.
                    if (satis_fiyatı == 0)
                    {
                        donene_satir_hatasi = donene_satir_hatasi + " " + fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ";
                        System.Windows.Forms.MessageBox.Show(fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ", "Birim Fiyat Hatası !", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }

                    //Masterfile ile ürünleri unset cektikten sonra , birim cevirimide birim icin tekrar cekiyoruz.Stokkarttaki hangi birimi ürünü satiyorsa onu satiyor.
                    string birim = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + masterfileSql + "') ", false);
                    // The unit is chosen in this order: a unit whose code starts with "AD", then
                    // the main unit of the item's unit set, then the literal "AD".
                    if (birim == null)
                    {
                        birim = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE MAINUNIT=1  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + masterfileSql + "') ", false);
                    }
                    if (birim == null)
                    {
                        birim = "AD";
                    }

                    //Parsiyel Iskonto/Arttirma Orani 1,2,3,4,5 ,Fatura Ustu Isk/Artt/Dagitimi,parsiyel 1,2,3,4,5
                    double ISK1 = System.Convert.ToDouble(satir[4]);
                    double ISK2 = System.Convert.ToDouble(satir[5]);
                    double ISK3 = System.Convert.ToDouble(satir[6]);
                    double ISK4 = System.Convert.ToDouble(satir[7]);
                    double ISK5 = System.Convert.ToDouble(satir[8]);

                    double PIsk1 = 0;
                    double PIsk2 = 0;
                    double PIsk3 = 0;
                    double PIsk4 = 0;
                    double PIsk5 = 0;
                    //--------------------TOPLAM
                    double genelisk = 0;
                    double toplam = 0;

                    // total is price times quantity before discounts. The discount cascade below
                    // starts from this value.
                    double total = satis_fiyatı * satis_miktari;

                    toplam = total;



                    if (lines.AppendLine())
                    {
                        //Detay satırına ekleniyor
                        lines[j].FieldByName("TYPE").Value = 0; //Mal Hizmet satiri
                        lines[j].FieldByName("MASTER_CODE").Value = masterfile; //Ürün kodu
                        lines[j].FieldByName("QUANTITY").Value = satis_miktari;
                        //Miktarlar(Unitconvert) * Miktar(quantity)=Stokdaki Miktar.
                        lines[j].FieldByName("PRICE").Value = satis_fiyatı;
                        lines[j].FieldByName("TOTAL").Value = total;

                        lines[j].FieldByName("UNIT_CODE").Value = birim; //Birim Cinsi
                        lines[j].FieldByName("PC_PRICE").Value = satis_fiyatı;
                        lines[j].FieldByName("TOTAL_NET").Value = total;
                        lines[j].FieldByName("VAT_RATE").Value = ilk_hesap;   // KDV Orani

                        // This is the product of the two conversion factors on unit line 2 of the
                        // item. It is used only in the "AD." branch.
                        double unitconv2 = 1;
                        unitconv2 =System.Convert.ToDouble( sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + masterfileSql + "') ORDER BY IT.ITEMREF", false));

                        //*** unitconv değerleri stok kartındaki unit bloğundaki birmi karşısındaki çeviri faktörüdür.
                        // yani satış yapılan birim karşısındaki faktör "UNIT_CONV2" olarak dolduruluyor.
                        // bunun birim çevirimi için buna "AD." içeren unitsetten bakılıyor.

                        int miktar = System.Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + masterfileSql + "' ) ", false));

                        //birim çevrim hesaplarımız ana birim olarak ad. olmuş ise çalışır
                        if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + masterfileSql + "') ", false) == "AD.")
                        {

                            //Ürün kartındaki weight alınarak UNIT_CONV8 olarak gönderilecektir.
                            double birimfirst;
                            try
                            {
                                birimfirst = System.Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + masterfileSql + "') ORDER BY IT.ITEMREF", false));
                            }
                            catch
                            {
                                // A missing or non-numeric weight becomes 0 instead of aborting
                                // the whole note.
                                birimfirst = 0;
                            }

                            if (miktar > 1)
                            {
                                lines[j].FieldByName("UNIT_CONV2").Value = 1;
                                lines[j].FieldByName("UNIT_CONV1").Value = unitconv2;
                            }
                            if (miktar > 2)
                            {
                                lines[j].FieldByName("UNIT_CONV3").Value = 1;
                                lines[j].FieldByName("UNIT_CONV2").Value = 1;
                                lines[j].FieldByName("UNIT_CONV1").Value = unitconv2;
                            }
                            if (miktar > 3)
                            {
                                lines[j].FieldByName("UNIT_CONV4").Value = 1;
                                lines[j].FieldByName("UNIT_CONV3").Value = 1;
                                lines[j].FieldByName("UNIT_CONV2").Value = 1;
                                lines[j].FieldByName("UNIT_CONV1").Value = unitconv2;
                            }
                            lines[j].FieldByName("UNIT_CONV8").Value = birimfirst;
                        }

                        else
                        {
                            //Ürün kartındaki weight alınarak UNIT_CONV8 olarak gönderilecektir.
                            double birimfirst;
                            try
                            {
                                birimfirst = System.Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=1 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + masterfileSql + "') ORDER BY IT.ITEMREF", false));
                            }
                            catch
                            {
                                birimfirst = 0;
                            }
                            if (miktar > 1)
                            {
                                lines[j].FieldByName("UNIT_CONV2").Value = 1;
                                lines[j].FieldByName("UNIT_CONV1").Value = 1;
                            }
                            if (miktar > 2)
                            {
                                lines[j].FieldByName("UNIT_CONV3").Value = 1;
                                lines[j].FieldByName("UNIT_CONV2").Value = 1;

                                lines[j].FieldByName("UNIT_CONV1").Value = 1;

                            }
                            if (miktar > 3)
                            {
                                lines[j].FieldByName("UNIT_CONV4").Value = 1;
                                lines[j].FieldByName("UNIT_CONV3").Value = 1;

                                lines[j].FieldByName("UNIT_CONV2").Value = 1;
                                lines[j].FieldByName("UNIT_CONV1").Value = 1;
                            }
                            lines[j].FieldByName("UNIT_CONV8").Value = birimfirst;
                        }


                        lines[j].FieldByName("GL_CODE1").Value = hesap0; // Ürünün muhasebe hesabı
                        lines[j].FieldByName("GL_CODE2").Value = hesap1; // KDV oranına göre muhasebe hesabı

                        lines[j].FieldByName("PAYMENT_CODE").Value = odemeplano;
                        lines[j].FieldByName("DESCRIPTION").Value = "";

                        // The source warehouse number is also used as the line's cost group.
                        lines[j].FieldByName("SOURCEINDEX").Value = ambarkod;
                        lines[j].FieldByName("SOURCECOSTGRP").Value = ambarkod;
                        //Alim iade faturalari Stok Cikisi dir 
                        lines[j].FieldByName("RET_COST_TYPE").Value = 1; //Başka bir yere girilmemesi sebebiyle Bu Eklendi. Hata Fırlatıyordu.
                        j++;

                    }

                    // Each discount is a percentage of toplam. After each step, toplam is reduced
                    // by that step's discount, while genelisk keeps the running sum. Example: total
                    // 1000, ISK1 10 and ISK2 10 give PIsk1 = 100, toplam 900, then PIsk2 = 90,
                    // genelisk 190, toplam 810.
                    if (ISK1 != 0)
                    {
                        PIsk1 = ((toplam) / 100) * ISK1;
                        genelisk = genelisk + PIsk1;
                        toplam = toplam - PIsk1;
                    }

                    if (ISK2 != 0)
                    {
                        PIsk2 = ((toplam) / 100) * ISK2;
                        genelisk = genelisk + PIsk2;
                        toplam = toplam - PIsk2;
                    }

                    if (ISK3 != 0)
                    {
                        PIsk3 = ((toplam) / 100) * ISK3;
                        genelisk = genelisk + PIsk3;
                        toplam = toplam - PIsk3;
                    }

                    if (ISK4 != 0)
                    {
                        PIsk4 = ((toplam) / 100) * ISK4;
                        genelisk = genelisk + PIsk4;
                        toplam = toplam - PIsk4;
                    }

                    if (ISK5 != 0)
                    {
                        PIsk5 = ((toplam) / 100) * ISK5;
                        genelisk = genelisk + PIsk5;
                        toplam = toplam - PIsk5;
                    }


                    // One TYPE 2 discount line is appended after the item line for each non-zero
                    // rate, in order 1 to 5. It carries both the rate and the amount computed
                    // above.
                    if (ISK1 != 0)
                    {
                        if (lines.AppendLine())
                        {
                            lines[j].FieldByName("TYPE").Value = 2;//Iskonto
                            lines[j].FieldByName("DISCOUNT_RATE").Value = ISK1;
                            lines[j].FieldByName("TOTAL").Value = PIsk1;
                        }
                        j++;
                    }

                    if (ISK2 != 0)
                    {
                        if (lines.AppendLine())
                        {
                            lines[j].FieldByName("TYPE").Value = 2;
                            lines[j].FieldByName("DISCOUNT_RATE").Value = ISK2;
                            lines[j].FieldByName("TOTAL").Value = PIsk2;
                        }
                        j++;
                    }

                    if (ISK3 != 0)
                    {
                        if (lines.AppendLine())
                        {
                            lines[j].FieldByName("TYPE").Value = 2;
                            lines[j].FieldByName("DISCOUNT_RATE").Value = ISK3;
                            lines[j].FieldByName("TOTAL").Value = PIsk3;
                        }
                        j++;
                    }

                    if (ISK4 != 0)
                    {
                        if (lines.AppendLine())
                        {
                            lines[j].FieldByName("TYPE").Value = 2;
                            lines[j].FieldByName("DISCOUNT_RATE").Value = ISK4;
                            lines[j].FieldByName("TOTAL").Value = PIsk4;
                        }
                        j++;
                    }

                    if (ISK5 != 0)
                    {
                        if (lines.AppendLine())
                        {
                            lines[j].FieldByName("TYPE").Value = 2;
                            lines[j].FieldByName("DISCOUNT_RATE").Value = ISK5;
                            lines[j].FieldByName("TOTAL").Value = PIsk5;

                        }
                        j++;
                    }

                }

                // The validation error collection is taken from the data object. It is read after
                // Post only when Post fails.
                UnityObjects.ValidateErrors hatadon = irsaliye.ValidateErrors;

                if ((irsaliye.Post()))
                {
                    donen_bilgi_hata = fatno + " Nolu " + tarih.ToString() + " Tarihli   Alım İade İrsaliyesi Eklendi";
                    return true;
                }

                // Errors are shown only when there are at most two. Each shown error overwrites
                // donen_bilgi_hata, so that string keeps only the last one.
                for (int i = 0; i < hatadon.Count; i++)
                {
                    if (hatadon.Count > 2)
                    {
                    }
                    else
                    {

                        donen_bilgi_hata = "Hata : " + fatno + " Nolu " + tarih.ToString() + " Tarihli Alım İade İrsaliyesi Eklenemedi.Hata Detayı =" + hatadon[i].Error + hatadon[i].ID;
                        System.Windows.Forms.MessageBox.Show("Hata Oluştu Fatura Eklenemedi. Teknik Hata Datayı : " + hatadon[i].Error + hatadon[i].ID);

                    }
                }
                return false;
            }

            catch (Exception Ex)
            {
                // Any exception aborts the whole note and is shown with its inner exception and
                // stack trace. Nothing is posted in that case.
                irsaliye = null;
                MessageBox.Show(Ex.Message + " " + Ex.InnerException + " " + Ex.StackTrace + " " + Ex.GetBaseException(), "Hata Logo Object Dll Tiger 1 ");
                return false;
            }
        }
    }
}

using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using UnityObjects;
using Microsoft.VisualBasic;

namespace SellaRix
{
    public class LobjectYeni
    {
        /// <summary>
        /// The single UnityApplication all members share. Baglan connects and logs it in,
        /// BaglantiKes logs it out and disconnects it, and each insert method creates its data
        /// objects from it. Those methods therefore act on whatever firm and period the last
        /// successful Baglan selected.
        /// </summary>
        private UnityApplication unity = new UnityApplication();
       
        /// <summary>
        /// True only after Connect, UserLogin and CompanyLogin have all succeeded in Baglan. Every
        /// failure path in Baglan and every BaglantiKes call sets it back to false.
        /// </summary>
        public Boolean Baglandi;
        /// <summary>
        /// Baglan writes the UnityApplication's last error text here on failure, and
        /// KrediKartiFisiEkle appends validation entries to it after a failed Post.
        /// </summary>
        public string SonHataMesajı;
        /// <summary>
        /// NakitTahsilatEkle clears this field and NakitTahsilatEkleKayitNo on entry, then fills
        /// one of them. After a successful Post the record number goes into the number field. After
        /// a failure the concatenated validation or exception text goes into the error field.
        /// </summary>
        public string NakitTahsilatEkleHatasi;
        public string NakitTahsilatEkleKayitNo;


        /// <summary>
        /// Record number read back after a posted invoice. FaturaKayitEkle and FaturaKayitEkleLotlu
        /// both reset it to empty on entry and both write it, so read it before the next invoice
        /// call.
        /// </summary>
        public string KayitNo;
        /// <summary>
        /// Shared status text for FaturaKayitEkle, FaturaKayitEkleLotlu and FaturaIptalEt. Each
        /// clears it at the start and then writes either a success sentence or the gathered error
        /// details, so it carries confirmations as well as errors.
        /// </summary>
        public string FaturaKayıtEkleHatasi;

        /// <summary>
        /// Filled by CekSenetBordrosuEkleme. The error text is cleared on entry and appended to on
        /// each failure. The record number is set only after a successful Post and is emptied on
        /// failure.
        /// </summary>
        public string CekSenetBordrosuEklemeHatasi;
        public string CekSenetBordrosuEklemeKayitNo;


        /// <summary>
        /// Filled by both FiyatEkleme overloads. Neither overload clears them on entry, and failure
        /// text is appended to whatever the field already holds.
        /// </summary>
        public string FiyatEklemeHatasi;
        public string FiyatEklemeKayitNo;

        /// <summary>
        /// Filled by MalzemeEkleme. The value stored as the record number is the material CODE read
        /// back after Post, not a NUMBER field.
        /// </summary>
        public string MalzemeEklemeHatasi;
        public string MalzemeEklemeKayitNo;

        /// <summary>
        /// MalzemeFisiEkleme clears both on entry. A zero-quantity line writes a warning into the
        /// error field even on a call that then posts successfully.
        /// </summary>
        public string MalzemeFisiEklemeHatasi;
        public string MalzemeFisiEklemeKayitNo;

        /// <summary>
        /// BankaFisiEkleme clears both on entry, sets them after a successful Post, and appends
        /// validation text to the error field after a failed one.
        /// </summary>
        public string BankaFisiEklemeHatasi;
        public string BankaFisiEklemeKayitNo;

        /// <summary>
        /// CariHesapFisiEkleme clears both on entry and sets the number and a confirmation sentence
        /// after a successful Post.
        /// </summary>
        public string CariHesapFisiEklemeHatasi;
        public string CariHesapFisiEklemeKayitNo;

        /// <summary>
        /// Doubles each single quote so a caller's code can sit inside a quoted SQL literal: A'B
        /// becomes A''B. Null is passed through unchanged. Every SQL lookup in the class wraps the
        /// card, item or bank codes it embeds with this method.
        /// </summary>
        private static string SqlDegeri(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }

        /// <summary>
        /// Steps run in a fixed order: Connect, UserLogin, setting ForWebUse, then CompanyLogin
        /// with the firm and period numbers. Only the fully successful path returns early with
        /// Baglandi true. HataMesajgoster decides only whether failures also open a message box;
        /// SonHataMesajı is written on every failure path.
        /// </summary>
        public void Baglan(string kulad, string kulsifre, int firmano, int DonemNo, bool web, bool HataMesajgoster)
        {
            // UserLogin is attempted only when Connect returns true. A false Connect skips
            // straight to the failure handling at the end of the method.
            if (unity.Connect())
            {
                Boolean userLogginResult = unity.UserLogin(kulad, kulsifre);
                if (userLogginResult)
                {
                    // ForWebUse is assigned after the user login succeeds and before CompanyLogin
                    // is called.
                    unity.ForWebUse = web;
                    Boolean companyLoginResult = unity.CompanyLogin(firmano, DonemNo);
                    if (companyLoginResult)
                    {
                        Baglandi = true;
                        return;
                    }
                    else
                    {
                        Baglandi = false;
                        if (HataMesajgoster)
                        {
                            MessageBox.Show("Logoya Bağlanılamadı ! Hata : " + unity.GetLastErrorString());    
                        }
                        SonHataMesajı = unity.GetLastErrorString();
                        // Reached when the user login succeeded but the company login did not. The
                        // user session is logged out here, before the connection itself is closed
                        // below.
                        unity.UserLogout();
                    }
                }
                else
                {
                    Baglandi = false;
                    if (HataMesajgoster)
                    {
                        MessageBox.Show("Logoya Bağlanılamadı ! Hata : " + unity.GetLastErrorString());    
                    }
                    SonHataMesajı = unity.GetLastErrorString();
                }
                // Reached after either login failure. The connection opened by Connect is closed
                // before control falls through to the final failure block.
                unity.Disconnect();
            }
            // Reached whenever the success path has not returned, including the case where Connect
            // itself returned false. It leaves Baglandi false and stores the current last-error
            // text.
            Baglandi = false;
            if (HataMesajgoster)
            {
                MessageBox.Show("Logoya Bağlanılamadı ! Hata : " + unity.GetLastErrorString());
            }
            SonHataMesajı = unity.GetLastErrorString();

        }

        /// <summary>
        /// Tears the session down in the reverse of Baglan's order: company, then user, then
        /// connection. Baglandi is cleared first. Each call has its own try block, so an exception
        /// from one level, for example one that was never logged in, does not stop the later steps.
        /// </summary>
        public void BaglantiKes()
        {
            Baglandi = false;
            try
            {
                unity.CompanyLogout();
            }
            catch (Exception)
            {
            }
            try
            {
                unity.UserLogout();
            }
            catch (Exception)
            {
            }
            
            try
            {
                unity.Disconnect();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns the firm list as a DataTable with NR and NAME columns, or null after an
        /// exception. right((1000 + NR), 3) pads the firm number to three digits. NR 7 gives 1007,
        /// so NR becomes 007 and NAME becomes 007, a space and the firm name. NR 1234 gives 2234,
        /// of which only 234 is kept.
        /// </summary>
        public DataTable FirmaListesi(bool hataMesajıgoster)
        {
            var Strsql= "SELECT NR=right((1000 +NR),3),NAME = right((1000 +NR),3) + ' ' + name FROM L_CAPIFIRM";

            try
            {
                var liste = new DataTable();
                // The fixed query is run by data_table_islem.data_tablo_doldur_sql_d_source_met
                // into the new table. Any exception it throws lands in the catch below.
                data_table_islem.data_tablo_doldur_sql_d_source_met(liste, Strsql);
                return liste;
            }
            catch (Exception ex)
            {
                // The flag controls only the message box; null is returned whether or not the
                // message is shown.
                if (hataMesajıgoster == true)
                {
                    messageboxlarım_logo.hata_mesaj(ex.ToString(), "Hata");    
                }
                return null;
            }
        }

        /// <summary>
        /// Creates a doSafeDepositTrans record with a single ATTACHMENT_ARP line tying the current
        /// account to the safe deposit. The GL codes, trading group and title are looked up by SQL
        /// before New is called. Returns true with NakitTahsilatEkleKayitNo set after Post. A
        /// failed Post or any exception returns false with NakitTahsilatEkleHatasi filled.
        /// </summary>
        public bool NakitTahsilatEkle(DateTime tarih, string belgeno, string ozelkod, string carikod, string kasakod, double tutar, string Aciklamaeki, bool mesajgoster)
        {
            try
            {
                // Both result fields are emptied first, so a failed call never leaves an earlier
                // call's record number behind.
                NakitTahsilatEkleKayitNo = "";
                NakitTahsilatEkleHatasi = "";

                UnityObjects.Data dataObject1;
                dataObject1 = unity.NewDataObject(UnityObjects.DataObjectType.doSafeDepositTrans);

                // Account code of the current account card. It is the EMUHACC row referenced from
                // CRDACREF with TRCODE 5 and TYP 1 for the CLCARD whose CODE equals carikod
                // exactly. It becomes GL_CODE1 of the attachment line.
                string ctpuhacccode = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + SqlDegeri(carikod) + "') AND TYP=1)", false);
                // Account code of the safe-deposit card through CRDACREF with TRCODE 8. kasakod is
                // matched with LIKE, so a % or _ in the code acts as a wildcard. Because the outer
                // comparison uses =, the subquery must return at most one row.
                string ctkascode = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF=(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=8 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_KSCARD WHERE CODE LIKE'" + SqlDegeri(kasakod) + "' ))", false);
                // The trading group and the title both come from the CLCARD row matched with LIKE
                // on carikod. The trading group is written to the header and the line, and the
                // title to MASTER_TITLE.
                string gropcod = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SqlDegeri(carikod) + "'", false);
                string masterTitle = sqlsorgularım_logo.sqloku_sorgu("select DEFINITION_ FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SqlDegeri(carikod) + "'", false);

                dataObject1.New();

                // TYPE is the literal 11. DATE receives only the date part, and hour and minute go
                // into separate HOUR and MINUTE fields, so seconds are not stored.
                dataObject1.DataFields.FieldByName("TYPE").Value = 11;
                dataObject1.DataFields.FieldByName("SD_CODE").Value = kasakod;
                dataObject1.DataFields.FieldByName("DATE").Value = tarih.Date;
                dataObject1.DataFields.FieldByName("HOUR").Value = tarih.Hour;
                dataObject1.DataFields.FieldByName("MINUTE").Value = tarih.Minute;
                // NUMBER is set to "~" here and read back from the same field after Post as the
                // record number.
                dataObject1.DataFields.FieldByName("NUMBER").Value = "~";
                dataObject1.DataFields.FieldByName("AMOUNT").Value = tutar;
                // The header and the line get the same description: belgeno followed by " NOLU
                // NAKİT TAHSİLAT ".
                dataObject1.DataFields.FieldByName("DESCRIPTION").Value = belgeno + " NOLU NAKİT TAHSİLAT ";
                dataObject1.DataFields.FieldByName("MASTER_TITLE").Value = masterTitle;
                dataObject1.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                dataObject1.DataFields.FieldByName("TRADING_GRP").Value = gropcod;
                dataObject1.DataFields.FieldByName("DOC_DATE").Value = tarih.Date;
                

                // AppendLine adds the first line of the attachment collection, which is then
                // addressed as index 0. If AppendLine returns false, the record is still posted,
                // without an ARP line.
                UnityObjects.Lines mylines = dataObject1.DataFields.FieldByName("ATTACHMENT_ARP").Lines;
                if (mylines.AppendLine())
                {
                    // ARP_CODE is the caller's raw carikod. GL_CODE1 and GL_CODE2 hold the
                    // looked-up account codes of the current account and the safe deposit.
                    mylines[0].FieldByName("ARP_CODE").Value = carikod;
                    mylines[0].FieldByName("GL_CODE1").Value = ctpuhacccode;
                    mylines[0].FieldByName("GL_CODE2").Value = ctkascode;
                    mylines[0].FieldByName("DOC_NUMBER").Value = belgeno;
                    mylines[0].FieldByName("DESCRIPTION").Value = belgeno + " NOLU NAKİT TAHSİLAT ";
                    // The same tutar is used for the header AMOUNT and for the line's CREDIT.
                    mylines[0].FieldByName("CREDIT").Value = tutar;
                    mylines[0].FieldByName("TRADING_GRP").Value = gropcod;  
                 }

                // The ValidateErrors collection is taken before Post and is read only when Post
                // returns false.
                UnityObjects.ValidateErrors logoHatalari = dataObject1.ValidateErrors;
                if (dataObject1.Post())
                {
                    NakitTahsilatEkleKayitNo = dataObject1.DataFields.FieldByName("NUMBER").Value.ToString();
                    return true;
                }
                else
                {
                    // Each validation entry is appended as its Error, a space and its ID. There is
                    // no separator between entries, so several errors run together in the text.
                    for (int sayac = 0; sayac < logoHatalari.Count; sayac++)
                    {
                        NakitTahsilatEkleHatasi += logoHatalari[sayac].Error + " " + logoHatalari[sayac].ID;
                    }
                    if (mesajgoster)
                    {
                        MessageBox.Show("Hata Oluştu Nakit tahsilat Eklenemedi. Teknik Hata Datayı : " + NakitTahsilatEkleHatasi);
                    }
                    NakitTahsilatEkleKayitNo = "";
                    return false;
                }
            }
            catch (Exception hata)
            {
                if (mesajgoster)
                {
                    MessageBox.Show(hata.Message + " :  " + hata.StackTrace, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The exception's full ToString text, message and stack included, is appended to
                // any error text already gathered. The record number is emptied.
                NakitTahsilatEkleHatasi = NakitTahsilatEkleHatasi + hata;
                NakitTahsilatEkleKayitNo = "";
                return false;
            }
        }

        /// <summary>
        /// Builds and posts one invoice from a Fatura. Faturaturu selects the object kind and is
        /// also written as TYPE on the header and on the dispatch line. The header is filled first,
        /// then an optional DISPATCHES line, then TRANSACTIONS: each item line followed by one
        /// discount line per nonzero Isk1..Isk5, and finally the general discounts. The object is
        /// exported to Fatura.xml before Post, and the results go to KayitNo and
        /// FaturaKayıtEkleHatasi.
        /// </summary>
        public bool FaturaKayitEkle(Fatura Faturam, int isyeri, int bolum, int Faturaturu, bool mesajgoster)
        {
            var hataliStoklar = new List<string>();
            KayitNo = "";
            try
            {
                FaturaKayıtEkleHatasi = "";
                UnityObjects.Data objRef;
                // Types 1, 4 and 6 create a doPurchInvoice and every other value a doSalesInvoice.
                // For example, 4 gives a purchase invoice and 8 a sales invoice.
                objRef = ((Faturaturu == 1) || (Faturaturu == 4) || (Faturaturu == 6)) ? unity.NewDataObject(UnityObjects.DataObjectType.doPurchInvoice) : unity.NewDataObject(UnityObjects.DataObjectType.doSalesInvoice);

                object sayi = 0;
                // PackTime fills sayi from the invoice hour, minute and second. The same value
                // goes into the header TIME and the dispatch TIME.
                unity.PackTime(Faturam.Tarih.Hour, Faturam.Tarih.Minute, Faturam.Tarih.Second, ref sayi);

                var ctprelcode = "";
                var gropcod = "";

                // Account code of the current account (CRDACREF TRCODE 5, TYP 1), used as GL_CODE
                // on both the header and the dispatch line. The trading group is matched with LIKE
                // on the same code.
                ctprelcode = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + SqlDegeri(Faturam.CariKodu) + "') AND TYP=1)", false);
                gropcod = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SqlDegeri(Faturam.CariKodu) + "'", false);

                // The upper-cased description is split into up to four 49-character chunks for
                // NOTES1..NOTES4. A length of 120 gives 49, 49 and 22 characters in not1..not3 and
                // leaves not4 empty. A length of exactly 49 takes the second branch and leaves
                // not2 empty.
                string result = Strings.UCase(Faturam.Aciklama);
                var result2 = Strings.Len(result);

                var not1 = "";
                var not2 = "";
                var not3 = "";
                var not4 = "";

                if (result2 < 49)
                {
                    not1 = result.Substring(0, result2);
                }
                else
                {
                    if (result2 < 98)
                    {
                        not1 = result.Substring(0, 49);
                        not2 = result.Substring(49, result2 - 49);
                    }
                    else
                    {
                        if (result2 < 147)
                        {
                            not1 = result.Substring(0, 49);
                            not2 = result.Substring(49, 49);
                            not3 = result.Substring(98, result2 - 98);
                        }
                        else
                        {
                            not1 = result.Substring(0, 49);
                            not2 = result.Substring(49, 49);
                            not3 = result.Substring(98, 49);
                            not4 = result.Substring(147, result2 - 147);

                            // Only the fourth chunk needs trimming, because the thresholds above
                            // already cap the first three at 49 characters. A length of 200 first
                            // takes 53 characters from position 147, which are cut to 49, so
                            // characters from position 196 onward are dropped.
                            if (not4.Length > 49)
                            {
                                not4 = result.Substring(147, 49);
                            }

                        }
                    }
                }

                //Dispath bilgileri
                objRef.New();
                // NUMBER comes from Faturam.No rather than a placeholder, so the caller supplies
                // the invoice number. The same value is reused in the dispatch line and in the
                // status texts.
                objRef.DataFields.FieldByName("NUMBER").Value = Faturam.No;
                objRef.DataFields.FieldByName("DATE").Value = Faturam.Tarih;
                objRef.DataFields.FieldByName("TIME").Value = sayi;
                objRef.DataFields.FieldByName("ARP_CODE").Value = Faturam.CariKodu;
                objRef.DataFields.FieldByName("DOC_DATE").Value = Faturam.Tarih;
                objRef.DataFields.FieldByName("TYPE").Value = Faturaturu.ToString();
                objRef.DataFields.FieldByName("TOTAL_NET").Value = Faturam.ToplamTutar;
                objRef.DataFields.FieldByName("SOURCE_WH").Value = Faturam.Ambar;
                objRef.DataFields.FieldByName("AUXIL_CODE").Value = Faturam.OzelKodu;
                objRef.DataFields.FieldByName("AUTH_CODE").Value = Faturam.YetkiKodu;
                objRef.DataFields.FieldByName("GL_CODE").Value = ctprelcode;
                // CREATED_BY is fixed at 1. DIVISION and DEPARTMENT come from the isyeri and bolum
                // parameters, not from the Fatura.
                objRef.DataFields.FieldByName("CREATED_BY").Value = 1;
                objRef.DataFields.FieldByName("DOC_NUMBER").Value = Faturam.BelgeNo;
                objRef.DataFields.FieldByName("DIVISION").Value = isyeri;
                objRef.DataFields.FieldByName("DEPARTMENT").Value = bolum;
                objRef.DataFields.FieldByName("NOTES1").Value = not1;
                objRef.DataFields.FieldByName("NOTES2").Value = not2;
                objRef.DataFields.FieldByName("NOTES3").Value = not3;
                objRef.DataFields.FieldByName("NOTES4").Value = not4;
                // The header salesman comes from Faturam.StKodu. Each line's SALEMANCODE comes
                // from that line's own Stkod.
                objRef.DataFields.FieldByName("SALESMAN_CODE").Value = Faturam.StKodu;
                objRef.DataFields.FieldByName("RC_XRATE").Value = Faturam.RaporDoviz;
                objRef.DataFields.FieldByName("TRADING_GRP").Value = gropcod;


                // PAYMENT_CODE is written only when GenelVade is not the empty string. A null
                // GenelVade passes this test and is written.
                if (Faturam.GenelVade != "")
                {
                    objRef.DataFields.FieldByName("PAYMENT_CODE").Value = Faturam.GenelVade;
                }
                // Types 9 and 4 get no DISPATCHES line. Every other type gets one dispatch whose
                // number, dates, codes, warehouse and salesman mirror the header, with INVOICED
                // set to 1.
                if (Faturaturu != 9 && Faturaturu != 4)
                {
                    // The dispatch is the first line of its collection, so it is addressed as
                    // index 0 once AppendLine succeeds.
                    UnityObjects.Lines line3 = objRef.DataFields.FieldByName("DISPATCHES").Lines;
                    if (line3.AppendLine())
                    {
                        line3[0].FieldByName("TYPE").Value = Faturaturu.ToString();
                        line3[0].FieldByName("NUMBER").Value = Faturam.No;
                        line3[0].FieldByName("INVOICE_NUMBER").Value = Faturam.No;
                        line3[0].FieldByName("AUTH_CODE").Value = Faturam.YetkiKodu;
                        line3[0].FieldByName("AUXIL_CODE").Value = Faturam.OzelKodu;
                        line3[0].FieldByName("DATE").Value = Faturam.Tarih;
                        line3[0].FieldByName("TIME").Value = sayi;
                        line3[0].FieldByName("DOC_NUMBER").Value = Faturam.BelgeNo;
                        line3[0].FieldByName("INVOICE_NUMBER").Value = Faturam.No;
                        line3[0].FieldByName("ARP_CODE").Value = Faturam.CariKodu;
                        line3[0].FieldByName("INVOICED").Value = 1;
                        line3[0].FieldByName("GL_CODE").Value = ctprelcode;
                        line3[0].FieldByName("DIVISION").Value = isyeri;
                        line3[0].FieldByName("SOURCE_WH").Value = Faturam.Ambar;
                        line3[0].FieldByName("SOURCE_COST_GRP").Value = Faturam.Ambar;
                        line3[0].FieldByName("SALESMANCODE").Value = Faturam.StKodu;
                    }
                }

                //Line bilgileri
                UnityObjects.Lines line = objRef.DataFields.FieldByName("TRANSACTIONS").Lines;
                // sayac is the index of the next line in TRANSACTIONS. It moves past every item
                // line and every discount line, so each newly appended line is addressed as
                // line[sayac].
                int sayac = 0;


                // Each item line gets quantity, price, unit, VAT data and unit conversions. TOTAL
                // and TOTAL_NET are both set to Brut, the amount before discounts; the discounts
                // follow as separate lines.
                foreach (FaturaKalem kalem in Faturam.Kalemler)
                {
                    if (line.AppendLine())
                    {
                        var itKod = kalem.MalzemeKodu;

                        line[sayac].FieldByName("TYPE").Value = kalem.MalzemeHizmetType;

                        

                        line[sayac].FieldByName("MASTER_CODE").Value = itKod;
                        line[sayac].FieldByName("QUANTITY").Value = kalem.Miktar;
                        line[sayac].FieldByName("PRICE").Value = kalem.Fiyat;
                        line[sayac].FieldByName("TOTAL").Value = kalem.Brut;
                        line[sayac].FieldByName("UNIT_CODE").Value = kalem.Birimkodu;
                        // PC_PRICE repeats the unit price, and VAT_RATE and VAT_INCLUDED are
                        // passed as given. The method computes no VAT amounts itself.
                        line[sayac].FieldByName("PC_PRICE").Value = kalem.Fiyat;

                        line[sayac].FieldByName("TOTAL_NET").Value = kalem.Brut;
                        line[sayac].FieldByName("VAT_RATE").Value = kalem.KdvOrani;
                        line[sayac].FieldByName("VAT_INCLUDED").Value = kalem.KdvDahil;

                        // UNIT_CONV3 and UNIT_CONV4 are fixed at 1. UNIT_CONV1 and UNIT_CONV2 come
                        // from the item's Cevrim1 and Cevrim2.
                        line[sayac].FieldByName("UNIT_CONV4").Value = 1;
                        line[sayac].FieldByName("UNIT_CONV3").Value = 1;
                        line[sayac].FieldByName("UNIT_CONV2").Value = kalem.Cevrim2;
                        line[sayac].FieldByName("UNIT_CONV1").Value = kalem.Cevrim1;

                        // Isk1..Isk5 are used as percentage rates applied in cascade, each on what
                        // remains after the earlier ones. With Brut 1000, Isk1 10 and Isk2 5, the
                        // first discount is 100 (leaving 900) and the second is 45 (leaving 855).
                        // A zero rate is skipped and leaves the base unchanged, so Isk1 0 with
                        // Isk2 5 gives 50.
                        double iskTutar1 = kalem.Isk1;
                        double iskTutar2 = kalem.Isk2;
                        double iskTutar3 = kalem.Isk3;
                        double iskTutar4 = kalem.Isk4;
                        double iskTutar5 = kalem.Isk5;

                        double iskorani1Tutar = 0;
                        double iskorani2Tutar = 0;
                        double iskorani3Tutar = 0;
                        double iskorani4Tutar = 0;
                        double iskorani5Tutar = 0;

                        // geciciisk is the running total of discounts. geciciBrut is the remaining
                        // base, recomputed as Brut minus that total after each applied rate.
                        double geciciisk = 0;
                        double geciciBrut = kalem.Brut;

                        if (iskTutar1 != 0)
                        {
                            iskorani1Tutar = kalem.Brut / 100 * iskTutar1;

                            geciciisk = geciciisk + iskorani1Tutar;
                            geciciBrut = kalem.Brut - geciciisk;

                        }
                        if (iskTutar2 != 0)
                        {
                            iskorani2Tutar = (geciciBrut / 100 * iskTutar2);
                            geciciisk = geciciisk + iskorani2Tutar;
                            geciciBrut = kalem.Brut - geciciisk;
                        }

                        if (iskTutar3 != 0)
                        {
                            iskorani3Tutar = (geciciBrut / 100 * iskTutar3);
                            geciciisk = geciciisk + iskorani3Tutar;
                            geciciBrut = kalem.Brut - geciciisk;
                        }

                        if (iskTutar4 != 0)
                        {
                            iskorani4Tutar = (geciciBrut / 100 * iskTutar4);
                            geciciisk = geciciisk + iskorani4Tutar;
                            geciciBrut = kalem.Brut - geciciisk;
                        }

                        if (iskTutar5 != 0)
                        {
                            iskorani5Tutar = (geciciBrut / 100 * iskTutar5);
                            geciciisk = geciciisk + iskorani5Tutar;
                            geciciBrut = kalem.Brut - geciciisk;
                        }

                        // SOURCEINDEX and SOURCECOSTGRP both take the line's own Ambar, which may
                        // differ from the header warehouse.
                        line[sayac].FieldByName("SOURCEINDEX").Value = kalem.Ambar;
                        line[sayac].FieldByName("SOURCECOSTGRP").Value = kalem.Ambar;
                        // The two GL codes and the line payment code are written only when the
                        // item carries a non-null value; otherwise those fields are left
                        // untouched.
                        if (kalem.MalzemeMuhasebeHesabi != null)
                        {
                            line[sayac].FieldByName("GL_CODE1").Value = kalem.MalzemeMuhasebeHesabi;
                        }
                        if (kalem.MalzemeKdvHesabi != null)
                        {
                            line[sayac].FieldByName("GL_CODE2").Value = kalem.MalzemeKdvHesabi;
                        }
                        if (kalem.SatirOdemeKodu != null)
                        {
                            line[sayac].FieldByName("PAYMENT_CODE").Value = kalem.SatirOdemeKodu;
                        }
                        // Types 2 and 3 also get RET_COST_TYPE 1 on every item line.
                        if (Faturaturu == 2 || Faturaturu == 3)
                        {
                            line[sayac].FieldByName("RET_COST_TYPE").Value = 1;
                        }

                        if (kalem.Stkod != "" || kalem.Stkod != null)
                        {
                            line[sayac].FieldByName("SALEMANCODE").Value = kalem.Stkod;

                        }

                        // BILLED is set to 1 on each item line. sayac then moves to the slot the
                        // next appended line will occupy.
                        line[sayac].FieldByName("BILLED").Value = 1;

                        sayac++;

                        //İSKONTO LARI GİR
                        ////Stoğa Satır İskontoları

                        if (iskTutar1 != 0)
                        {
                            // Each nonzero rate becomes its own TYPE 2 line directly after the
                            // item. The line carries the rate in DISCOUNT_RATE, the cascaded
                            // amount computed above in TOTAL, and the item's salesman code. In the
                            // earlier example, the item is followed by a 10 percent line of 100
                            // and a 5 percent line of 45.
                            if (line.AppendLine())
                            {
                                line[sayac].FieldByName("TYPE").Value = 2;
                                line[sayac].FieldByName("DISCOUNT_RATE").Value = iskTutar1;
                                line[sayac].FieldByName("TOTAL").Value = iskorani1Tutar;
                                line[sayac].FieldByName("SALEMANCODE").Value = kalem.Stkod;
                            }
                            sayac++;
                        }

                        if (iskTutar2 != 0)
                        {
                            if (line.AppendLine())
                            {
                                line[sayac].FieldByName("TYPE").Value = 2;
                                line[sayac].FieldByName("DISCOUNT_RATE").Value = iskTutar2;
                                line[sayac].FieldByName("TOTAL").Value = iskorani2Tutar;
                                line[sayac].FieldByName("SALEMANCODE").Value = kalem.Stkod;
                            }
                            sayac++;
                        }

                        if (iskTutar3 != 0)
                        {
                            if (line.AppendLine())
                            {
                                line[sayac].FieldByName("TYPE").Value = 2;
                                line[sayac].FieldByName("DISCOUNT_RATE").Value = iskTutar3;
                                line[sayac].FieldByName("TOTAL").Value = iskorani3Tutar;
                                line[sayac].FieldByName("SALEMANCODE").Value = kalem.Stkod;
                            }
                            sayac++;
                        }

                        if (iskTutar4 != 0)
                        {
                            if (line.AppendLine())
                            {
                                line[sayac].FieldByName("TYPE").Value = 2;
                                line[sayac].FieldByName("DISCOUNT_RATE").Value = iskTutar4;
                                line[sayac].FieldByName("TOTAL").Value = iskorani4Tutar;
                                line[sayac].FieldByName("SALEMANCODE").Value = kalem.Stkod;
                            }
                            sayac++;
                        }

                        if (iskTutar5 != 0)
                        {
                            if (line.AppendLine())
                            {
                                line[sayac].FieldByName("TYPE").Value = 2;
                                line[sayac].FieldByName("DISCOUNT_RATE").Value = iskTutar5;
                                line[sayac].FieldByName("TOTAL").Value = iskorani5Tutar;
                                line[sayac].FieldByName("SALEMANCODE").Value = kalem.Stkod;
                            }
                            sayac++;
                        }
                    }
                }

                //Genel İskontolar
                foreach (FaturaGenelIndirimleri genIndrim in Faturam.GenelIndirimler)
                {
                    // General discounts are added after all items and their own discount lines.
                    // They differ from the per-item discount lines by DETAIL_LEVEL 1 and by having
                    // no salesman code, and both rate and amount come as given from
                    // FaturaGenelIndirimleri. sayac advances only when AppendLine succeeds.
                    if (line.AppendLine())
                    {
                        line[sayac].FieldByName("TYPE").Value = 2;
                        line[sayac].FieldByName("DISCOUNT_RATE").Value = genIndrim.Oran;
                        line[sayac].FieldByName("DETAIL_LEVEL").Value = 1;
                        line[sayac].FieldByName("TOTAL").Value = genIndrim.Tutar;
                        sayac++;
                    }
                }

                // The validation collection is taken before the export and the Post, and is read
                // only if Post fails.
                UnityObjects.ValidateErrors logoHatalari = objRef.ValidateErrors;
                // The filled object is written under the application's startup folder as
                // Fatura.xml before posting. The same file name is used on every call.
                objRef.ExportToXML(Application.StartupPath, "Fatura.xml");
                if (objRef.Post())
                {
                    try
                    {
                        // Reading the number is guarded on its own, so a problem reading it does
                        // not turn an already posted invoice into a false return.
                        KayitNo = objRef.DataFields.FieldByName("NUMBER").Value.ToString();
                    }
                    catch
                    {
                        
                    }
                    // On success the status field gets a confirmation sentence built from the
                    // invoice number and date, and the method returns true.
                    FaturaKayıtEkleHatasi = Faturam.No + " Nolu " + Faturam.Tarih +
                                            " Tarihli  Fatura Eklendi";
                    objRef = null;
                    return true;
                }
                else
                {
                    // On failure, ErrorDesc is appended first, then one sentence per validation
                    // entry. With mesajgoster set, a separate message box is shown for each entry.
                    FaturaKayıtEkleHatasi = FaturaKayıtEkleHatasi + " Ana Hata : " + objRef.ErrorDesc;
                    for (int i = 0; i < logoHatalari.Count; i++)
                    {
                        FaturaKayıtEkleHatasi = FaturaKayıtEkleHatasi + " Hata : " + Faturam.No + " Nolu " + Faturam.Tarih +
                                                " Tarihli Fatura Eklenemedi.Hata Detayı =" + logoHatalari[i].Error +
                                                logoHatalari[i].ID;
                        if (mesajgoster)
                        {
                            MessageBox.Show("Hata Oluştu sipariş Eklenemedi. Teknik Hata Datayı : " + logoHatalari[i].Error +
                                            logoHatalari[i].ID + " ");
                        }
                    }
                    objRef = null;
                    return false;
                }
            }
            catch (Exception hata)
            {
                // Exceptions while building or posting return false. The exception text is
                // appended to whatever status text had been built so far, and KayitNo stays empty.
                FaturaKayıtEkleHatasi = FaturaKayıtEkleHatasi + " " + hata;
                if (mesajgoster)
                {
                    messageboxlarım_logo.hata_mesaj(hata.ToString(), "Lobjects Dll Aktarım Hatası.");
                }
                return false;
            }
        }

        /// <summary>
        /// Cancels an existing invoice. Read loads it by reference, CANCELLED is set to 1 and the
        /// object is posted again. If Read or Post returns false, control falls through to the
        /// shared error path, which appends ErrorDesc and every validation entry to
        /// FaturaKayıtEkleHatasi. Only the message box depends on mesajgoster.
        /// </summary>
        public bool FaturaIptalEt(int FaturaRef, bool mesajgoster)
        {
            try
            {
                FaturaKayıtEkleHatasi = "";
                // The object is always a doSalesInvoice, so FaturaRef is read as a sales invoice
                // reference.
                UnityObjects.Data objRef = unity.NewDataObject(UnityObjects.DataObjectType.doSalesInvoice);
                if (objRef.Read(FaturaRef))
                {
                    objRef.DataFields.FieldByName("CANCELLED").Value = 1;
                    if (objRef.Post())
                    {
                        // The success text replaces the status field, which was emptied at the
                        // start of the call.
                        FaturaKayıtEkleHatasi = FaturaRef + " Referanslı Fatura İptal Edildi";
                        return true;
                    }
                }
                FaturaKayıtEkleHatasi = FaturaKayıtEkleHatasi + " Ana Hata : " + objRef.ErrorDesc;
                for (int i = 0; i < objRef.ValidateErrors.Count; i++)
                {
                    FaturaKayıtEkleHatasi = FaturaKayıtEkleHatasi + " Hata : " + FaturaRef + " Referanslı Fatura İptal Edilemedi.Hata Detayı =" +
                                            objRef.ValidateErrors[i].Error + objRef.ValidateErrors[i].ID;
                }
                if (mesajgoster)
                {
                    MessageBox.Show("Hata Oluştu Fatura İptal Edilemedi. Teknik Hata Datayı : " + FaturaKayıtEkleHatasi);
                }
                return false;
            }

            catch (Exception hata)
            {
                FaturaKayıtEkleHatasi = FaturaKayıtEkleHatasi + " " + hata;
                if (mesajgoster)
                {
                    messageboxlarım_logo.hata_mesaj(hata.ToString(), "Lobjects Dll Aktarım Hatası.");
                }
                return false;
            }
        }

        /// <summary>
        /// Lot-aware variant of FaturaKayitEkle. It always creates a doSalesInvoice and always adds
        /// a DISPATCHES line, whatever Faturaturu is. For each item whose ITEMS row has TRACKTYPE
        /// 1, lot quantities are attached either by consuming open lot entries in query order
        /// (IlgiliLotuFifoyaGoreBul) or from the item's own Lotlar list. Only
        /// NullReferenceException is caught here; other exceptions reach the caller.
        /// </summary>
        public bool FaturaKayitEkleLotlu(Fatura Faturam, int isyeri, int bolum, int Faturaturu, bool IlgiliLotuFifoyaGoreBul, bool HataMesajGoster)
        {
            KayitNo = "";
            try
            {
                FaturaKayıtEkleHatasi = "";
                UnityObjects.Data objRef;
                // Unlike FaturaKayitEkle, Faturaturu does not choose between purchase and sales
                // objects here; it is only written to the TYPE fields.
                objRef = unity.NewDataObject(UnityObjects.DataObjectType.doSalesInvoice);
                
                object sayi = 0;
                unity.PackTime(Faturam.Tarih.Hour, Faturam.Tarih.Minute, Faturam.Tarih.Second, ref sayi);

                
                var ctprelcode = "";
                var gropcod = "";

                ctprelcode = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + SqlDegeri(Faturam.CariKodu) + "') AND TYP=1)", false);
                gropcod = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SqlDegeri(Faturam.CariKodu) + "'", false);

                // The same four-chunk split of the upper-cased description as in FaturaKayitEkle,
                // feeding NOTES1..NOTES4.
                string result = Strings.UCase(Faturam.Aciklama);
                var result2 = Strings.Len(result);
                
                var not1 = "";
                var not2 = "";
                var not3 = "";
                var not4 = "";
                
                if (result2 < 49)
                {
                    not1 = result.Substring(0, result2);
                }
                else
                {
                    if (result2 < 98)
                    {
                        not1 = result.Substring(0, 49);
                        not2 = result.Substring(49, result2 - 49);
                    }
                    else
                    {
                        if (result2 < 147)
                        {
                            not1 = result.Substring(0, 49);
                            not2 = result.Substring(49, 49);
                            not3 = result.Substring(98, result2 - 98);
                        }
                        else
                        {
                            not1 = result.Substring(0, 49);
                            not2 = result.Substring(49, 49);
                            not3 = result.Substring(98, 49);
                            not4 = result.Substring(147, result2 - 147);

                            if (not4.Length > 49)
                            {
                                not4 = result.Substring(147, 49);
                            }

                        }
                    }
                }
                
                //Dispath bilgileri
                objRef.New();
                objRef.DataFields.FieldByName("NUMBER").Value = Faturam.No;
                objRef.DataFields.FieldByName("DATE").Value = Faturam.Tarih;
                objRef.DataFields.FieldByName("TIME").Value = sayi;
                objRef.DataFields.FieldByName("ARP_CODE").Value = Faturam.CariKodu;
                objRef.DataFields.FieldByName("DOC_DATE").Value = Faturam.Tarih;
                objRef.DataFields.FieldByName("TYPE").Value = Faturaturu.ToString();
                objRef.DataFields.FieldByName("TOTAL_NET").Value = Faturam.ToplamTutar;
                objRef.DataFields.FieldByName("SOURCE_WH").Value = Faturam.Ambar;
                objRef.DataFields.FieldByName("AUXIL_CODE").Value = Faturam.OzelKodu;
                objRef.DataFields.FieldByName("AUTH_CODE").Value = Faturam.YetkiKodu;
                objRef.DataFields.FieldByName("GL_CODE").Value = ctprelcode;
                objRef.DataFields.FieldByName("CREATED_BY").Value = 1;
                objRef.DataFields.FieldByName("DOC_NUMBER").Value = Faturam.BelgeNo;
                objRef.DataFields.FieldByName("DIVISION").Value = isyeri;
                objRef.DataFields.FieldByName("DEPARTMENT").Value = bolum;
                objRef.DataFields.FieldByName("NOTES1").Value = not1;
                objRef.DataFields.FieldByName("NOTES2").Value = not2;
                objRef.DataFields.FieldByName("NOTES3").Value = not3;
                objRef.DataFields.FieldByName("NOTES4").Value = not4;
                objRef.DataFields.FieldByName("SALESMAN_CODE").Value = Faturam.StKodu;
                objRef.DataFields.FieldByName("RC_XRATE").Value = Faturam.RaporDoviz;
                objRef.DataFields.FieldByName("TRADING_GRP").Value = gropcod;
                
                
                if (Faturam.GenelVade != "")
                {
                    objRef.DataFields.FieldByName("PAYMENT_CODE").Value = Faturam.GenelVade;
                }

                // The dispatch line is added unconditionally here, including for types 4 and 9,
                // which FaturaKayitEkle leaves without one.
                UnityObjects.Lines line3 = objRef.DataFields.FieldByName("DISPATCHES").Lines;
                if (line3.AppendLine())
                {
                    line3[0].FieldByName("TYPE").Value = Faturaturu.ToString();
                    line3[0].FieldByName("NUMBER").Value = Faturam.No;
                    line3[0].FieldByName("INVOICE_NUMBER").Value = Faturam.No;
                    line3[0].FieldByName("AUTH_CODE").Value = Faturam.YetkiKodu;
                    line3[0].FieldByName("AUXIL_CODE").Value = Faturam.OzelKodu;
                    line3[0].FieldByName("DATE").Value = Faturam.Tarih;
                    line3[0].FieldByName("TIME").Value = sayi;
                    line3[0].FieldByName("DOC_NUMBER").Value = Faturam.BelgeNo;
                    line3[0].FieldByName("INVOICE_NUMBER").Value = Faturam.No;
                    line3[0].FieldByName("ARP_CODE").Value = Faturam.CariKodu;
                    line3[0].FieldByName("INVOICED").Value = 1;
                    line3[0].FieldByName("GL_CODE").Value = ctprelcode;
                    line3[0].FieldByName("DIVISION").Value = isyeri;
                    line3[0].FieldByName("SOURCE_WH").Value = Faturam.Ambar;
                    line3[0].FieldByName("SOURCE_COST_GRP").Value = Faturam.Ambar;
                    line3[0].FieldByName("SALESMANCODE").Value = Faturam.StKodu;
                }
                
                //Line bilgileri
                UnityObjects.Lines line = objRef.DataFields.FieldByName("TRANSACTIONS").Lines;
                int sayac = 0;
                UnityObjects.ValidateErrors logoHatalari;
                foreach (FaturaKalem kalem in Faturam.Kalemler)
                {
                    if (line.AppendLine())
                    {
                        var itKod = kalem.MalzemeKodu;

                        line[sayac].FieldByName("TYPE").Value = kalem.MalzemeHizmetType;

                        line[sayac].FieldByName("MASTER_CODE").Value = itKod;
                        line[sayac].FieldByName("QUANTITY").Value = kalem.Miktar;
                        line[sayac].FieldByName("PRICE").Value = kalem.Fiyat;
                        line[sayac].FieldByName("TOTAL").Value = kalem.Brut;
                        line[sayac].FieldByName("UNIT_CODE").Value = kalem.Birimkodu;
                        line[sayac].FieldByName("PC_PRICE").Value = kalem.Fiyat;
                        line[sayac].FieldByName("TOTAL_NET").Value = kalem.Brut;
                        line[sayac].FieldByName("VAT_RATE").Value = kalem.KdvOrani;
                        line[sayac].FieldByName("VAT_INCLUDED").Value = kalem.KdvDahil;                        
                        line[sayac].FieldByName("UNIT_CONV4").Value = 1;
                        line[sayac].FieldByName("UNIT_CONV3").Value = 1;
                        line[sayac].FieldByName("UNIT_CONV2").Value = kalem.Cevrim2;
                        line[sayac].FieldByName("UNIT_CONV1").Value = kalem.Cevrim1;

                        // The same cascaded percentage discounts as in FaturaKayitEkle: each
                        // nonzero rate is applied to the base left after the earlier ones.
                        double iskTutar1 = kalem.Isk1;
                        double iskTutar2 = kalem.Isk2;
                        double iskTutar3 = kalem.Isk3;
                        double iskTutar4 = kalem.Isk4;
                        double iskTutar5 = kalem.Isk5;
                        
                        double iskorani1Tutar = 0;
                        double iskorani2Tutar = 0;
                        double iskorani3Tutar = 0;
                        double iskorani4Tutar = 0;
                        double iskorani5Tutar = 0;
                        
                        double geciciisk = 0;
                        double geciciBrut = kalem.Brut;
                        
                        if (iskTutar1 != 0)
                        {
                            iskorani1Tutar = kalem.Brut / 100 * iskTutar1; 
                            
                            geciciisk = geciciisk + iskorani1Tutar;
                            geciciBrut = kalem.Brut - geciciisk;
                            
                        }
                        if (iskTutar2 != 0)
                        {
                            iskorani2Tutar = (geciciBrut / 100 * iskTutar2);
                            geciciisk = geciciisk + iskorani2Tutar;
                            geciciBrut = kalem.Brut - geciciisk;
                        }
                        
                        if (iskTutar3 != 0)
                        {
                            iskorani3Tutar = (geciciBrut / 100 * iskTutar3);
                            geciciisk = geciciisk + iskorani3Tutar;
                            geciciBrut = kalem.Brut - geciciisk;
                        }
                        
                        if (iskTutar4 != 0)
                        {
                            iskorani4Tutar = (geciciBrut / 100 * iskTutar4);
                            geciciisk = geciciisk + iskorani4Tutar;
                            geciciBrut = kalem.Brut - geciciisk;
                        }
                        
                        if (iskTutar5 != 0)
                        {
                            iskorani5Tutar = (geciciBrut / 100 * iskTutar5);
                            geciciisk = geciciisk + iskorani5Tutar;
                            geciciBrut = kalem.Brut - geciciisk;
                        }
                        
                        //LOT Nolu bilgiler
                        line[sayac].FieldByName("SOURCEINDEX").Value = kalem.Ambar;
                        line[sayac].FieldByName("SOURCECOSTGRP").Value = kalem.Ambar;
                        
                        // Looks the item up in ITEMS with TRACKTYPE 1 by its exact trimmed code.
                        // Lot handling runs only when this returns at least one row, so untracked
                        // items, and a null table, go straight to the GL and billing fields.
                        DataTable kayitgetir =data_table_islem.DataTableDoldur("SELECT LOGICALREF FROM LG_"+mytype_logo.Sirketno+"_ITEMS WHERE TRACKTYPE=1 AND CODE='"+SqlDegeri(kalem.MalzemeKodu.Trim())+"' ");
                        if (kayitgetir != null)
                        {
                            if (kayitgetir.Rows.Count > 0)
                            {
                                // The lot quantity is expressed in the main unit as Miktar times
                                // Cevrim1. For example, 3 with Cevrim1 12 needs 36.
                                double lotmiktarimiz = kalem.Miktar * kalem.Cevrim1;
                                double vadesinemiktar = lotmiktarimiz;
                                if (IlgiliLotuFifoyaGoreBul)
                                {
                                    double depomalmiktarı =  kalem.Miktar * kalem.Cevrim1;
                                    // Lot rows come from LotGirisHareketleriGetir, with column 0
                                    // as the lot code and column 1 as the remaining amount. A null
                                    // result is replaced by an empty table, so the loop and the
                                    // row-count check below still run.
                                    DataTable Lotlarıgetir =LotGirisHareketleriGetir(kalem.Ambar.ToString(), kalem.MalzemeKodu, Faturam.Tarih);
                                    if (Lotlarıgetir == null)
                                    {
                                        Lotlarıgetir = new DataTable();
                                    }
                                    
                                    // Spreads the needed quantity over the lot rows in the order
                                    // returned. Needing 36 from rows of 20, 10 and 15: the first
                                    // row gives 20 (16 left), the second 10 (6 left), the third 6
                                    // (0 left), and later rows are skipped because nothing
                                    // remains.
                                    for (int ss = 0; ss < Lotlarıgetir.Rows.Count; ss++)
                                    {
                                        if (vadesinemiktar > 0)
                                        {
                                            double vademiktara = 0;
                                            try
                                            {
                                                 // A remaining amount that cannot be converted leaves
                                                 // vademiktara at 0, so that row contributes nothing
                                                 // and the loop moves on.
                                                 vademiktara = Convert.ToDouble(Lotlarıgetir.Rows[ss][1].ToString());    
                                            }
                                            catch
                                            {

                                            }
                                            
                                            double kalemeaktar = 0;
                                            if (vademiktara >= vadesinemiktar)
                                            {
                                                 kalemeaktar = vadesinemiktar;
                                                 vadesinemiktar = 0;
                                            }
                                            else
                                            {
                                                 kalemeaktar = vademiktara;
                                                 vadesinemiktar = vadesinemiktar - vademiktara;
                                            }
                                            if (kalemeaktar > 0)
                                            {
                                                // Each positive share is attached with AddSeriLots
                                                // on the TRANSACTIONS collection, using the row's
                                                // lot code. Its return value is not acted on.
                                                if (line.AddSeriLots(Lotlarıgetir.Rows[ss][0].ToString(),kalemeaktar,"-1",-1))
                                                {
                                                    
                                                }
                                            }
                                        }
                                    }
                                    // When the item has no open lot entries at all, its TRACKTYPE
                                    // in ITEMS is set to 0. A row with the item code, the server's
                                    // current time and 0 is inserted into TBL_YAZARKASATEMP. The
                                    // invoice line is still built and posted, without lots.
                                    if (Lotlarıgetir.Rows.Count == 0)
                                    {
                                        sqlsorgularım_logo.sqlkomutcalistir(" UPDATE LG_"+mytype_logo.Sirketno+"_ITEMS SET  TRACKTYPE=0 WHERE CODE='"+SqlDegeri(kalem.MalzemeKodu.Trim())+"'  ");
                                        sqlsorgularım_logo.sqlkomutcalistir(" INSERT INTO  TBL_YAZARKASATEMP(STOK,ZAMAN,KONTROL) SELECT '"+SqlDegeri(kalem.MalzemeKodu.Trim())+"',GETDATE(),0  ");
                                    }
                                    
                                }
                                else 
                                {
                                    // Without FIFO, lots come from kalem.Lotlar, and nothing is
                                    // attached when that list is empty.
                                    if (kalem.Lotlar.Count > 0)
                                    {
                                        
                                        // AddSeriLots is called once with the first lot. Only when
                                        // it returns true are the current item line's SL_DETAILS
                                        // lines filled, one for every lot in the list; the first
                                        // lot's detail line is the one AddSeriLots opened.
                                        if (line.AddSeriLots(kalem.Lotlar[0].LotKodu, kalem.Lotlar[0].Miktar,"-1",-1))
                                        {
                                            if (HataMesajGoster)
                                            {
                                                MessageBox.Show("Lot Açıldı","");
                                            }
                                            // line2 is the nested detail collection of the item
                                            // line at index sayac, which has not yet been advanced
                                            // for this item.
                                            UnityObjects.Lines line2 = line[sayac].FieldByName("SL_DETAILS").Lines;
                                            int sLine = 0;
                                            foreach (KalemLot klot in kalem.Lotlar)
                                            {
                                                // Each lot gets its own detail line; the one AddSeriLots opened is the first lot's.
                                                if (sLine >= line2.Count)
                                                {
                                                    line2.AppendLine();
                                                }
                                                // Each detail line records the lot code and its
                                                // quantity in QUANTITY, MU_QUANTITY and
                                                // SOURCE_QUANTITY, with the item's unit and
                                                // warehouse and both conversion factors fixed at 1.
                                                line2[sLine].FieldByName("SL_CODE").Value = klot.LotKodu;
                                                line2[sLine].FieldByName("QUANTITY").Value = klot.Miktar;
                                                line2[sLine].FieldByName("MU_QUANTITY").Value = klot.Miktar;
                                                line2[sLine].FieldByName("UNIT_CODE").Value = kalem.Birimkodu;
                                                line2[sLine].FieldByName("SOURCE_QUANTITY").Value = klot.Miktar;
                                                line2[sLine].FieldByName("SOURCE_WH").Value = kalem.Ambar;
                                                line2[sLine].FieldByName("UNIT_CONV1").Value = 1;
                                                line2[sLine].FieldByName("UNIT_CONV2").Value = 1; 
                                                
                                                sLine++;
                                                if (HataMesajGoster)
                                                {
                                                    MessageBox.Show("Lot eklendi " + klot.LotKodu,"Lot Ok");     
                                                }
                                            }
                                        }
                                        
                                    }
                                }
                            }
                        }
                        
                        
                        // Unlike FaturaKayitEkle, these four fields are written without null
                        // checks. SALEMANCODE is set on every item line.
                        line[sayac].FieldByName("GL_CODE1").Value = kalem.MalzemeMuhasebeHesabi;
                        line[sayac].FieldByName("GL_CODE2").Value = kalem.MalzemeKdvHesabi;
                        line[sayac].FieldByName("PAYMENT_CODE").Value = kalem.SatirOdemeKodu;
                        line[sayac].FieldByName("SALEMANCODE").Value = kalem.Stkod;
                        line[sayac].FieldByName("BILLED").Value = 1;
                        sayac++;
                        //İSKONTO LARI GİR
                        //Stoğa Satır İskontoları
                        if (iskTutar1 != 0)
                        {
                            
                            if (line.AppendLine())
                            {
                                
                                line[sayac].FieldByName("TYPE").Value = 2;
                                line[sayac].FieldByName("DISCOUNT_RATE").Value = iskTutar1;
                                line[sayac].FieldByName("TOTAL").Value = iskorani1Tutar;
                                line[sayac].FieldByName("SALEMANCODE").Value = kalem.Stkod;
                                
                            }
                            
                            sayac++;
                        }
                        
                        if (iskTutar2 != 0)
                        {
                            if (line.AppendLine())
                            {
                                line[sayac].FieldByName("TYPE").Value = 2;
                                line[sayac].FieldByName("DISCOUNT_RATE").Value = iskTutar2;
                                line[sayac].FieldByName("TOTAL").Value = iskorani2Tutar;
                                line[sayac].FieldByName("SALEMANCODE").Value = kalem.Stkod;  
                            }
                            sayac++;
                        }
                        
                        if (iskTutar3 != 0)
                        {
                            if (line.AppendLine())
                            {
                                line[sayac].FieldByName("TYPE").Value = 2;
                                line[sayac].FieldByName("DISCOUNT_RATE").Value = iskTutar3;
                                line[sayac].FieldByName("TOTAL").Value = iskorani3Tutar;
                                line[sayac].FieldByName("SALEMANCODE").Value = kalem.Stkod;
                                
                            }
                            sayac++;
                        }
                
                
                        if (iskTutar4 != 0)
                        {
                            
                            if (line.AppendLine())
                            {
                                line[sayac].FieldByName("TYPE").Value = 2;
                                line[sayac].FieldByName("DISCOUNT_RATE").Value = iskTutar4;
                                line[sayac].FieldByName("TOTAL").Value = iskorani4Tutar;
                                line[sayac].FieldByName("SALEMANCODE").Value = kalem.Stkod;   
                            }
                            sayac++;
                            
                        }
                
                        if (iskTutar5 != 0)
                        {
                            if (line.AppendLine())
                            {
                                line[sayac].FieldByName("TYPE").Value = 2;
                                line[sayac].FieldByName("DISCOUNT_RATE").Value = iskTutar5;
                                line[sayac].FieldByName("TOTAL").Value = iskorani5Tutar;
                                line[sayac].FieldByName("SALEMANCODE").Value = kalem.Stkod;
                                
                            }
                            sayac++;
                        }
                    }  
                }
                
                //Genel İskontolar
                foreach (FaturaGenelIndirimleri genIndrim in  Faturam.GenelIndirimler)
                {
                    // General discounts follow all item lines with DETAIL_LEVEL 1, and sayac
                    // advances only when AppendLine succeeds.
                    if (line.AppendLine())
                    {
                        line[sayac].FieldByName("TYPE").Value = 2;
                        line[sayac].FieldByName("DISCOUNT_RATE").Value = genIndrim.Oran;
                        line[sayac].FieldByName("DETAIL_LEVEL").Value = 1;
                        line[sayac].FieldByName("TOTAL").Value = genIndrim.Tutar;
                        sayac++;
                    }
                }
                
                logoHatalari = objRef.ValidateErrors;
                // The export file name is Xml_ followed by year, month and day, a hyphen, then
                // hour, minute and second, all joined by underscores. Parts are not zero-padded
                // and there is no extension. The full path under the startup folder is passed as
                // the second argument, and the first argument is empty.
                objRef.ExportToXML("", Application.StartupPath + "\\" + "Xml_"+DateTime.Today.Year+"_"+DateTime.Today.Month+"_"+DateTime.Today.Day+"-"+DateTime.Now.Hour+"_"+DateTime.Now.Minute+"_"+DateTime.Now.Second);
                if (objRef.Post())
                {
                    try
                    {
                        // The number is read in its own guard, so a posted invoice still returns
                        // true even if reading NUMBER throws.
                        KayitNo = objRef.DataFields.FieldByName("NUMBER").Value.ToString();
                    }
                    catch
                    {
                    
                    }
                    FaturaKayıtEkleHatasi = Faturam.No + " Nolu " + Faturam.Tarih +" Tarihli  Fatura Eklendi";
                    return true;
                }
                else
                {
                    // On failure, each validation entry assigns rather than appends, so the status
                    // field ends with the text of the last entry.
                    for (int i = 0; i < logoHatalari.Count; i++)
                    {
                        FaturaKayıtEkleHatasi = "Hata : " + Faturam.No + " Nolu " + Faturam.Tarih +
                                                " Tarihli Fatura Eklenemedi.Hata Detayı =" + logoHatalari[i].Error +
                                                logoHatalari[i].ID;
                        if (HataMesajGoster)
                        {
                            MessageBox.Show("Hata Oluştu sipariş Eklenemedi. Teknik Hata Datayı : " + logoHatalari[i].Error +
                                            logoHatalari[i].ID + " ");
                        }
                    }
                    return false;
                }
            }
            catch (NullReferenceException nullhata)
            {
                if (HataMesajGoster)
                {
                    // The exception details are shown only when HataMesajGoster is set. The status
                    // field keeps the empty text it was given at the start.
                    messageboxlarım_logo.EkranaHataDetaylalarınıVerNullReferenceException(nullhata, "");   
                }
                
                return false;
            }
        }

        /// <summary>
        /// Creates a doARAPVoucher of type Trcode with one TRANSACTIONS line that ties the current
        /// account to a bank account. Returns the posted NUMBER as text, or the empty string after
        /// a failed Post or an exception. CREDIT and DEBIT are both written from the two amount
        /// parameters, so the caller decides the direction.
        /// </summary>
        public string KrediKartiFisiEkle(int Trcode, DateTime Tarih, string Belgeno, string Ozelkod, string Carikod,string Banka_hesapkodu, double AlacakTutar, double BorcTutar, string Vadekod, string Aciklama, bool mesajgoster)
        {
            try
            {

                UnityObjects.Data dataObject1;
                dataObject1 = unity.NewDataObject(UnityObjects.DataObjectType.doARAPVoucher);

                object sayi = 0;
                unity.PackTime(Tarih.Hour, Tarih.Minute, Tarih.Second, ref sayi);

                // Account code of the current account (CRDACREF TRCODE 5, TYP 1), written to
                // GL_CODE1 of the line.
                string ctpuhacccode = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + SqlDegeri(Carikod) + "') AND TYP=1)", false);
                // Bank GL code: the EMUHACC row referenced from CRDACREF with TRCODE 18 and TYP 8
                // for the BANKACC card with this code and CARDTYPE 5. Both subqueries use =, so
                // each must return at most one row.
                string ctbankcode = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF =(SELECT ACCOUNTREF FROM LG_" + mytype_logo.Sirketno + "_CRDACREF  WHERE CARDREF =(SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_BANKACC WHERE CODE = '" + SqlDegeri(Banka_hesapkodu) + "' AND CARDTYPE=5 )  AND TRCODE = 18 AND TYP = 8)", false);
                // A missing bank GL code only triggers a warning when mesajgoster is set. The
                // voucher is still built, with that empty or null value in GL_CODE2, BANK_GL_CODE
                // and BNGL_CODE.
                if (ctbankcode == "" || ctbankcode == null)
                {
                    if (mesajgoster)
                    {
                        MessageBox.Show("Dikkat " + Banka_hesapkodu + "  Banka Hesap Koduna Muhasebe Hesabı Tanımlanmamış!!! Aktarılan Fişlerin Muhasebe Kodlarını Kontrol Ediniz!!!.", "Dikkat!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                string gropcod = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SqlDegeri(Carikod) + "'", false);
                string masterTitle = sqlsorgularım_logo.sqloku_sorgu("select DEFINITION_ FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SqlDegeri(Carikod) + "'", false);

                dataObject1.New();

                // TYPE is the caller's Trcode and NUMBER is "~". DATE gets only the date part, and
                // the packed time is written to TIME further down.
                dataObject1.DataFields.FieldByName("TYPE").Value = Trcode;
                dataObject1.DataFields.FieldByName("NUMBER").Value = "~";
                dataObject1.DataFields.FieldByName("DATE").Value = Tarih.Date;
                // Aciklama is written to NOTES1 whole, without the 49-character split used by the
                // invoice and slip methods.
                dataObject1.DataFields.FieldByName("NOTES1").Value = Aciklama;
                dataObject1.DataFields.FieldByName("AUXIL_CODE").Value = Ozelkod;


                UnityObjects.Lines mylines = dataObject1.DataFields.FieldByName("TRANSACTIONS").Lines;
                // The single line is addressed as index 0. It carries the payment code, document
                // number, both amounts and the two GL codes, with the bank GL code repeated in
                // BANK_GL_CODE.
                if (mylines.AppendLine())
                {
                    mylines[0].FieldByName("ARP_CODE").Value = Carikod;
                    mylines[0].FieldByName("BANKACC_CODE").Value = Banka_hesapkodu;
                    mylines[0].FieldByName("GL_CODE1").Value = ctpuhacccode;
                    mylines[0].FieldByName("GL_CODE2").Value = ctbankcode;
                    mylines[0].FieldByName("TRADING_GRP").Value = gropcod;
                    mylines[0].FieldByName("PAYMENT_CODE").Value = Vadekod;
                    mylines[0].FieldByName("DOC_NUMBER").Value = Belgeno;
                    mylines[0].FieldByName("CREDIT").Value = AlacakTutar;
                    mylines[0].FieldByName("DEBIT").Value = BorcTutar;
                    mylines[0].FieldByName("BANK_GL_CODE").Value = ctbankcode;
                }
                // The header also receives the account code, the packed time, the bank account
                // code and the bank GL code. These are assigned after the line has been filled.
                dataObject1.DataFields.FieldByName("ARP_CODE").Value = Carikod;
                dataObject1.DataFields.FieldByName("TIME").Value = sayi;
                dataObject1.DataFields.FieldByName("BANKACC_CODE").Value = Banka_hesapkodu;
                dataObject1.DataFields.FieldByName("BNGL_CODE").Value = ctbankcode;

                UnityObjects.ValidateErrors logoHatalari = dataObject1.ValidateErrors;
                if (dataObject1.Post())
                {
                    // The returned string is the posted NUMBER, so a non-empty result is how
                    // callers detect success.
                    return dataObject1.DataFields.FieldByName("NUMBER").Value.ToString();
                }
                else
                {
                    for (int i = 0; i < logoHatalari.Count; i++)
                    {
                        // Each validation entry is appended to SonHataMesajı as Error followed
                        // directly by ID, after any text the field already holds.
                        SonHataMesajı += logoHatalari[i].Error + logoHatalari[i].ID;
                        if (mesajgoster)
                        {
                            MessageBox.Show("Hata Oluştu Fatura Eklenemedi. Hata Datayı : " + logoHatalari[i].Error + logoHatalari[i].ID);
                        }
                    }
                    return "";
                }
            }
            catch (Exception hata)
            {
                if (mesajgoster)
                {
                    MessageBox.Show(hata.ToString() + " :  " + hata.StackTrace, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Exceptions return the empty string, the same value as a failed Post. The
                // exception text is shown only when mesajgoster is set.
                return "";
            }
        }

        /// <summary>
        /// Creates a doCQPnRoll whose header points at the current account (MASTER_MODULE 5,
        /// MASTER_CODE carikod) and adds one TRANSACTIONS line per Cek. Fisno becomes the roll
        /// NUMBER, while each line's NUMBER is "~". Returns true with CekSenetBordrosuEklemeKayitNo
        /// set after Post, and false otherwise.
        /// </summary>
        public bool CekSenetBordrosuEkleme(DateTime tarih, int Trcode, string Fisno, string belgeno, string ozelkod, string carikod, string Muhesebe_hesabi, List<Cek> Cekler, string Aciklama, bool mesajgoster)
        {
            try
            {
                CekSenetBordrosuEklemeHatasi = "";
                UnityObjects.Data dataObject1;
                dataObject1 = unity.NewDataObject(UnityObjects.DataObjectType.doCQPnRoll);

                object sayi = 0;
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref sayi);

                // The current account's GL code (CRDACREF TRCODE 5, TYP 1) goes to the roll
                // header's GL_CODE. The caller's Muhesebe_hesabi goes to each line's GL_CODE1.
                string ctpuhacccode = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + SqlDegeri(carikod) + "') AND TYP=1)", false);
                string gropcod = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SqlDegeri(carikod) + "'", false);
                string masterTitle = sqlsorgularım_logo.sqloku_sorgu("select DEFINITION_ FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + SqlDegeri(carikod) + "'", false);

                dataObject1.New();

                dataObject1.DataFields.FieldByName("TYPE").Value = Trcode;
                dataObject1.DataFields.FieldByName("NUMBER").Value = Fisno;
                dataObject1.DataFields.FieldByName("MASTER_MODULE").Value = 5;
                dataObject1.DataFields.FieldByName("MASTER_CODE").Value = carikod;
                dataObject1.DataFields.FieldByName("DATE").Value = tarih.Date;
                dataObject1.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                dataObject1.DataFields.FieldByName("GL_CODE").Value = ctpuhacccode;
                dataObject1.DataFields.FieldByName("NOTES1").Value = Aciklama;

                UnityObjects.Lines mylines = dataObject1.DataFields.FieldByName("TRANSACTIONS").Lines;
                int sayac = 0;
                // Each cheque fills a new line with its debtor, city, bank, account, serial
                // number, due date and amount. The roll's Trcode, date and special code are
                // repeated on every line, and CURRENT_STATUS, TRANS_STATUS and STATUS_ORDER are
                // fixed at 1.
                foreach (Cek sornek in Cekler)
                {
                    try
                    {
                        if (mylines.AppendLine())
                        {
                            mylines[sayac].FieldByName("TYPE").Value = Trcode;
                            mylines[sayac].FieldByName("NUMBER").Value = "~";
                            mylines[sayac].FieldByName("CURRENT_STATUS").Value = 1;
                            mylines[sayac].FieldByName("OWING").Value = sornek.Borclu;
                            mylines[sayac].FieldByName("CITY").Value = sornek.OdemeYeri;
                            mylines[sayac].FieldByName("GL_CODE1").Value = Muhesebe_hesabi;
                            // Each line's DUE_DATE is the cheque's own Vade, while DATE is the
                            // roll date.
                            mylines[sayac].FieldByName("DUE_DATE").Value = sornek.Vade;
                            mylines[sayac].FieldByName("DATE").Value = tarih.Date;
                            mylines[sayac].FieldByName("BANK_TITLE").Value = sornek.Banka;
                            mylines[sayac].FieldByName("ACCOUNT_NO").Value = sornek.HesapNo;
                            mylines[sayac].FieldByName("SERIAL_NR").Value = sornek.SeriNo;
                            mylines[sayac].FieldByName("TRANS_STATUS").Value = 1;
                            mylines[sayac].FieldByName("STATUS_ORDER").Value = 1;
                            mylines[sayac].FieldByName("AUXIL_CODE").Value = ozelkod;
                            mylines[sayac].FieldByName("AMOUNT").Value = sornek.Tutar;

                        }
                    }
                    catch (Exception hata)
                    {

                        // An exception while filling any single cheque ends the method with false
                        // before Post is reached, so the roll is not posted at all.
                        if (mesajgoster)
                        {
                            MessageBox.Show("Dikkat " + carikod + " Kodlu Carinin  Bordrosunda Hatalı Çek/Senet Var!!!" +
                                            hata.Message, "Hata!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        
                            CekSenetBordrosuEklemeHatasi += " " + hata;
                        }
                        return false;
                        
                    }
                   
                    sayac ++;
                }

                // The validation collection is read only after a failed Post. Each entry is
                // appended with a leading space, and a message box is shown per entry when
                // mesajgoster is set.
                UnityObjects.ValidateErrors logoHatalari = dataObject1.ValidateErrors;
                if (dataObject1.Post())
                {
                    CekSenetBordrosuEklemeKayitNo = dataObject1.DataFields.FieldByName("NUMBER").Value.ToString();
                    return true;
                }
                else
                {
                    for (int i = 0; i < logoHatalari.Count; i++)
                    {
                        if (mesajgoster)
                        {
                            MessageBox.Show("Hata Oluştu. Teknik Hata Datayı : " + logoHatalari[i].Error + logoHatalari[i].ID);
                        }
                        CekSenetBordrosuEklemeHatasi += " " + logoHatalari[i].Error + logoHatalari[i].ID;
                    }
                    CekSenetBordrosuEklemeKayitNo = "";
                    return false;
                }
            }
            catch (Exception hata)
            {
                if (mesajgoster)
                {
                    MessageBox.Show(hata.Message + " :  " + hata.StackTrace, "Lobjects Dll Aktarım Hatası.",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The exception text is appended with a leading space and the record number is
                // emptied, matching the failed-Post path.
                CekSenetBordrosuEklemeHatasi = CekSenetBordrosuEklemeHatasi + " " + hata;
                CekSenetBordrosuEklemeKayitNo = "";
                return false;
            }
        }

        /// <summary>
        /// Returns up to 150 open lot entries for one item in one warehouse up to a date. The rows
        /// come from the current firm and period's SLTRANS table joined to SERILOTN, STFICHE,
        /// LOCATION and UNITSETL. Column 0 is the lot code and column 1 the remaining amount, and
        /// FaturaKayitEkleLotlu reads them by position, so those two columns must stay first and in
        /// this order.
        /// </summary>
        public DataTable LotGirisHareketleriGetir(string ambarno, string malzemekodu, DateTime Tarih)
        {
            DataTable dt_logodata = new DataTable();
            int ambarNumarasi;
            // An ambarno that does not parse as an integer leaves ambarNumarasi at 0, so the query
            // then filters on warehouse 0.
            int.TryParse(ambarno, out ambarNumarasi);
            string strsql = "SELECT TOP 150  SLNOP.CODE,  ";
            // Twelve columns are selected; the caller in this class reads only the first two.
            strsql = strsql + "  LGMAIN.REMAMOUNT,SLNOP.NAME, STFIC.DATE_, STFIC.TRCODE, STFIC.FICHENO, USLINE.CODE, LGMAIN.ITEMREF, LGMAIN.VARIANTREF, LGMAIN.INVENNO,  LGMAIN.IOCODE, LGMAIN.DATE_ ";
            // Table names are built from mytype_logo.Sirketno and mytype_logo.Donemno. The
            // location and unit joins are outer joins, so an entry without those references is
            // still returned.
            strsql = strsql + "  FROM LG_"+mytype_logo.Sirketno+"_"+mytype_logo.Donemno+"_SLTRANS LGMAIN WITH(NOLOCK)               LEFT OUTER JOIN LG_"+mytype_logo.Sirketno+"_LOCATION INVLOC WITH(NOLOCK) ON ";
            strsql = strsql + " (LGMAIN.LOCREF  =  INVLOC.LOGICALREF) LEFT OUTER JOIN LG_"+mytype_logo.Sirketno+"_"+mytype_logo.Donemno+"_SERILOTN SLNOP WITH(NOLOCK)";
            strsql = strsql + "  ON (LGMAIN.SLREF  =  SLNOP.LOGICALREF) LEFT OUTER JOIN LG_"+mytype_logo.Sirketno+"_"+mytype_logo.Donemno+"_STFICHE STFIC WITH(NOLOCK) ";
            strsql = strsql + "  ON (LGMAIN.STFICHEREF  =  STFIC.LOGICALREF) LEFT OUTER JOIN LG_"+mytype_logo.Sirketno+"_UNITSETL USLINE WITH(NOLOCK) ON (LGMAIN.UOMREF  =  USLINE.LOGICALREF)";
            strsql = strsql + "  WHERE ";
            // The item is matched by exact code through an = subquery, which must find at most one
            // ITEMS row. Only non-cancelled rows with LPRODSTAT 0 in the given warehouse are kept.
            strsql = strsql + " (LGMAIN.ITEMREF = (SELECT LOGICALREF FROM LG_"+mytype_logo.Sirketno+"_ITEMS WHERE CODE='" + SqlDegeri(malzemekodu) + "')) AND (LGMAIN.CANCELLED = 0) AND (LGMAIN.LPRODSTAT = 0) AND (LGMAIN.INVENNO = " + ambarNumarasi + ")";
            // Only rows with EXIMFCTYPE 0, 4 or 7, STATUS 0 and a positive REMAMOUNT are kept, so
            // fully used lots never reach the allocation loop.
            strsql = strsql + "  AND (LGMAIN.EXIMFCTYPE IN ( 0 , 4 , 7 )) AND (LGMAIN.STATUS = 0) AND (LGMAIN.REMAMOUNT > 0) ";
            // The date is written as day-month-year and parsed with CONVERT style 103, so day 5 of
            // month 3 becomes 5-3 followed by the year and is read as day 5, month 3. The
            // converted value is midnight of that day, so rows whose DATE_ carries a later time on
            // the same day are excluded.
            strsql = strsql + "  AND (LGMAIN.IOCODE IN (1,2)) AND (LGMAIN.DATE_ <= CONVERT(dateTime, '" + Tarih.Day + "-" + Tarih.Month + "-" + Tarih.Year + "', 103))";
            strsql = strsql + " ORDER BY ";
            // IOCODE is ordered before DATE_, so every IOCODE 1 row comes before every IOCODE 2
            // row, and dates ascend only within each group. This is the order in which the FIFO
            // allocation consumes the rows.
            strsql = strsql + " LGMAIN.ITEMREF, LGMAIN.VARIANTREF, LGMAIN.INVENNO, LGMAIN.IOCODE, LGMAIN.DATE_, LGMAIN.LOGICALREF";

            strsql = strsql ?? "";
            strsql = strsql ?? "";
            strsql = strsql ?? "";
            // The finished query is run by data_table_islem.DataTableDoldur, and its table is
            // returned as is.
            dt_logodata = data_table_islem.DataTableDoldur(strsql);
            return dt_logodata;
        }

        /// <summary>
        /// Creates a price card. turu 2 makes a doSalesPriceItem and any other value a
        /// doPurchPriceItem. The item code goes to OWNER_CODE while CARD_CODE and DATA_REFERENCE
        /// are "~". The validity range uses only the date parts of baslangic and bitis. CURRENCY,
        /// PRIORITY, END_TIME, BRANCH and ALL_DIVISIONS are fixed literals. There is no try block,
        /// so exceptions from the object reach the caller.
        /// </summary>
        public bool FiyatEkleme(int turu, double fiyati, DateTime baslangic, DateTime bitis, string malzemekodu, string brmkodu, bool MesajGoster)
        {
            UnityObjects.Data objRef;
            if (turu==2)
            {
                objRef = unity.NewDataObject(UnityObjects.DataObjectType.doSalesPriceItem);    
            }
            else
            {
                objRef = unity.NewDataObject(UnityObjects.DataObjectType.doPurchPriceItem);
            }
            
            // New starts the blank record that all the field assignments below are made on.
            objRef.New();

            objRef.DataFields.FieldByName("CARD_CODE").Value = "~";
            objRef.DataFields.FieldByName("OWNER_CODE").Value = malzemekodu;
            objRef.DataFields.FieldByName("PRICE").Value = fiyati;
            objRef.DataFields.FieldByName("UNIT_CODE").Value = brmkodu;
            objRef.DataFields.FieldByName("CURRENCY").Value = 160;
            objRef.DataFields.FieldByName("PRIORITY").Value = 1;
            objRef.DataFields.FieldByName("DATE_STARTED").Value = baslangic.Date;
            objRef.DataFields.FieldByName("DATE_ENDED").Value = bitis.Date;
            objRef.DataFields.FieldByName("CREATED_BY").Value = 1;
            objRef.DataFields.FieldByName("DATA_REFERENCE").Value = "~";
            objRef.DataFields.FieldByName("UNIT_CONVERT").Value = 1;
            objRef.DataFields.FieldByName("END_TIME").Value = 389757701;
            objRef.DataFields.FieldByName("BRANCH").Value = -1;
            objRef.DataFields.FieldByName("ALL_DIVISIONS").Value = 1;
            objRef.DataFields.FieldByName("UNIT_CONVERT").Value = 1;

            UnityObjects.ValidateErrors logoHatalari = objRef.ValidateErrors;
            if (objRef.Post())
            {
                try
                {
                    // The number is read in its own guard; a posted price still returns true if
                    // reading NUMBER throws.
                    FiyatEklemeKayitNo = objRef.DataFields.FieldByName("NUMBER").Value.ToString();    
                }
                catch
                {
                    
                }
                
                // The success text replaces the field's contents and names the item code twice.
                FiyatEklemeHatasi = malzemekodu + " Nolu " + malzemekodu + " Kodlu Malzeme Fiyatı Eklendi.";
                return true;
            }
            else
            {
                // Each validation entry is appended after any earlier text in the field. A message
                // box per entry is shown when MesajGoster is set.
                for (int i = 0; i < logoHatalari.Count; i++)
                {
                    FiyatEklemeHatasi = FiyatEklemeHatasi + "Hata : " + malzemekodu + " Kodlu Malzeme Fiyatı Eklenemedi.Hata Detayı =" + logoHatalari[i].Error + logoHatalari[i].ID;
                    if (MesajGoster)
                    {
                        MessageBox.Show("Hata " + malzemekodu + "  Malzeme Fiyatı Eklenemedi. Teknik Hata Datayı : " + logoHatalari[i].Error + logoHatalari[i].ID + " ");
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Same steps as the overload without Kdvdahil, except that VAT_INCL is set to 1 when
        /// Kdvdahil is true. When it is false the field is not written at all.
        /// </summary>
        public bool FiyatEkleme(int turu, double fiyati, DateTime baslangic, DateTime bitis, string malzemekodu, string brmkodu, bool MesajGoster,bool Kdvdahil)
        {
            UnityObjects.Data objRef;
            if (turu == 2)
            {
                objRef = unity.NewDataObject(UnityObjects.DataObjectType.doSalesPriceItem);
            }
            else
            {
                objRef = unity.NewDataObject(UnityObjects.DataObjectType.doPurchPriceItem);
            }

            objRef.New();

            objRef.DataFields.FieldByName("CARD_CODE").Value = "~";
            objRef.DataFields.FieldByName("OWNER_CODE").Value = malzemekodu;
            objRef.DataFields.FieldByName("PRICE").Value = fiyati;
            objRef.DataFields.FieldByName("UNIT_CODE").Value = brmkodu;
            objRef.DataFields.FieldByName("CURRENCY").Value = 160;
            objRef.DataFields.FieldByName("PRIORITY").Value = 1;
            objRef.DataFields.FieldByName("DATE_STARTED").Value = baslangic.Date;
            objRef.DataFields.FieldByName("DATE_ENDED").Value = bitis.Date;
            objRef.DataFields.FieldByName("CREATED_BY").Value = 1;
            if (Kdvdahil)
            {
                objRef.DataFields.FieldByName("VAT_INCL").Value = 1;
            }
            objRef.DataFields.FieldByName("DATA_REFERENCE").Value = "~";
            objRef.DataFields.FieldByName("UNIT_CONVERT").Value = 1;
            objRef.DataFields.FieldByName("END_TIME").Value = 389757701;
            objRef.DataFields.FieldByName("BRANCH").Value = -1;
            objRef.DataFields.FieldByName("ALL_DIVISIONS").Value = 1;
            objRef.DataFields.FieldByName("UNIT_CONVERT").Value = 1;

            UnityObjects.ValidateErrors logoHatalari = objRef.ValidateErrors;
            // Success and failure reporting match the other overload: the number is read in a
            // guard, the success text replaces the field, and validation entries are appended.
            if (objRef.Post())
            {
                try
                {
                    FiyatEklemeKayitNo = objRef.DataFields.FieldByName("NUMBER").Value.ToString();
                }
                catch
                {

                }

                FiyatEklemeHatasi = malzemekodu + " Nolu " + malzemekodu + " Kodlu Malzeme Fiyatı Eklendi.";
                return true;
            }
            else
            {
                for (int i = 0; i < logoHatalari.Count; i++)
                {
                    FiyatEklemeHatasi = FiyatEklemeHatasi + "Hata : " + malzemekodu + " Kodlu Malzeme Fiyatı Eklenemedi.Hata Detayı =" + logoHatalari[i].Error + logoHatalari[i].ID;
                    if (MesajGoster)
                    {
                        MessageBox.Show("Hata " + malzemekodu + "  Malzeme Fiyatı Eklenemedi. Teknik Hata Datayı : " + logoHatalari[i].Error + logoHatalari[i].ID + " ");
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Creates a doMaterial card of CARD_TYPE turu with the given code, name and unit set. The
        /// card is flagged for purchasing, sales and material management, with AUTOINCSL and
        /// LOTS_DIVISIBLE set to 1. The one kdv rate is written to VAT, SELVAT, RETURNVAT, SELPRVAT
        /// and RETURNPRVAT.
        /// </summary>
        public bool MalzemeEkleme(int turu, string kod, string ad, string ureticikod, double kdv, string odemekodu, string birimsetikodu, bool MesajGoster)
        {
            UnityObjects.Data objRef = unity.NewDataObject(UnityObjects.DataObjectType.doMaterial);

            objRef.New();

            objRef.DataFields.FieldByName("CARD_TYPE").Value = turu;
            objRef.DataFields.FieldByName("CODE").Value = kod;
            objRef.DataFields.FieldByName("NAME").Value = ad;
            objRef.DataFields.FieldByName("USEF_PURCHASING").Value = 1;
            objRef.DataFields.FieldByName("USEF_SALES").Value = 1;
            objRef.DataFields.FieldByName("USEF_MM").Value = 1;
            objRef.DataFields.FieldByName("VAT").Value = kdv;
            objRef.DataFields.FieldByName("AUTOINCSL").Value = 1;
            objRef.DataFields.FieldByName("LOTS_DIVISIBLE").Value = 1;
            objRef.DataFields.FieldByName("UNITSET_CODE").Value = birimsetikodu;
            objRef.DataFields.FieldByName("SELVAT").Value = kdv;
            objRef.DataFields.FieldByName("RETURNVAT").Value = kdv;
            objRef.DataFields.FieldByName("SELPRVAT").Value = kdv;
            objRef.DataFields.FieldByName("RETURNPRVAT").Value = kdv;

            UnityObjects.ValidateErrors logoHatalari = objRef.ValidateErrors;
            if (objRef.Post())
            {
                try
                {
                    // The posted record is identified by the CODE field read back, so
                    // MalzemeEklemeKayitNo ends up holding the material code.
                    MalzemeEklemeKayitNo = objRef.DataFields.FieldByName("CODE").Value.ToString();
                }
                catch
                {

                }
                MalzemeEklemeHatasi = kod + " Kodlu " + kod + " Kodlu Malzeme  Eklendi.";
                return true;
            }
            else
            {
                // Each validation entry is appended to MalzemeEklemeHatasi, which is not cleared
                // at the start of the call.
                for (int i = 0; i < logoHatalari.Count; i++)
                {
                    MalzemeEklemeHatasi = MalzemeEklemeHatasi + "Hata : " + kod + " Kodlu Malzeme  Eklenemedi.Hata Detayı =" + logoHatalari[i].Error + logoHatalari[i].ID;
                    if (MesajGoster)
                    {
                        MessageBox.Show("Hata " + kod + "  Malzeme Fiyatı . Teknik Hata Datayı : " + logoHatalari[i].Error + logoHatalari[i].ID + " ");
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Creates a doMaterialSlip (GROUP 3, TYPE turu) for one warehouse, with one TRANSACTIONS
        /// line per MalzemeFisiKalem. For each line, the GL code, unit code, price when missing,
        /// and weight are looked up by SQL from the item code. A zero quantity or price is replaced
        /// before the line is written. Returns true after Post; an exception on any line shows a
        /// message and returns false without posting.
        /// </summary>
        public bool MalzemeFisiEkleme(int turu, int isyeri, int bolum, DateTime tarih, string belgeno, string ozelkod, int ambarkod, string Aciklama, List<MalzemeFisiKalem> Kalemler, bool ordegerdenfiyatla, bool MesajGoster)
        {
            try
            {
                MalzemeFisiEklemeHatasi = "";
                MalzemeFisiEklemeKayitNo = "";
                UnityObjects.Data dataObject1;
                dataObject1 = unity.NewDataObject(UnityObjects.DataObjectType.doMaterialSlip);

                object sayi = 0;
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref sayi);

                
                // The same four-chunk split of the upper-cased text as in the invoice methods,
                // here feeding FOOTNOTE1..FOOTNOTE4.
                string result = Strings.UCase(Aciklama);
                var result2 = Strings.Len(result);

                var not1 = "";
                var not2 = "";
                var not3 = "";
                var not4 = "";

                if (result2 < 49)
                {
                    not1 = result.Substring(0, result2);
                }
                else
                {
                    if (result2 < 98)
                    {
                        not1 = result.Substring(0, 49);
                        not2 = result.Substring(49, result2 - 49);
                    }
                    else
                    {
                        if (result2 < 147)
                        {
                            not1 = result.Substring(0, 49);
                            not2 = result.Substring(49, 49);
                            not3 = result.Substring(98, result2 - 98);
                        }
                        else
                        {
                            not1 = result.Substring(0, 49);
                            not2 = result.Substring(49, 49);
                            not3 = result.Substring(98, 49);
                            not4 = result.Substring(147, result2 - 147);

                            if (not4.Length > 49)
                            {
                                not4 = result.Substring(147, 49);
                            }

                        }
                    }
                }

                dataObject1.New();

                dataObject1.DataFields.FieldByName("GROUP").Value = 3;
                dataObject1.DataFields.FieldByName("NUMBER").Value = "~";
                // DATE gets the full tarih value, time included, and TIME gets the packed hour,
                // minute and second.
                dataObject1.DataFields.FieldByName("DATE").Value = tarih;
                dataObject1.DataFields.FieldByName("TIME").Value = sayi;
                dataObject1.DataFields.FieldByName("TYPE").Value = turu;
                // The header TOTAL_NET is set to 0; the amounts are carried by the line totals.
                dataObject1.DataFields.FieldByName("TOTAL_NET").Value = 0;
                dataObject1.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
                dataObject1.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                dataObject1.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
                // The same warehouse number goes to the header SOURCE_WH and to each line's
                // SOURCEINDEX and SOURCECOSTGRP. isyeri and bolum become the source division and
                // department numbers.
                dataObject1.DataFields.FieldByName("SOURCE_DIVISION_NR").Value = isyeri;
                dataObject1.DataFields.FieldByName("SOURCE_DEPARTMENT_NR").Value = bolum;
                dataObject1.DataFields.FieldByName("FOOTNOTE1").Value = not1;
                dataObject1.DataFields.FieldByName("FOOTNOTE2").Value = not2;
                dataObject1.DataFields.FieldByName("FOOTNOTE3").Value = not3;
                dataObject1.DataFields.FieldByName("FOOTNOTE4").Value = not4;
                // ITEXT receives the same fixed text on every slip.
                dataObject1.DataFields.FieldByName("ITEXT").Value = "Ekstra bilgi alanı";

                UnityObjects.Lines Lines = dataObject1.DataFields.FieldByName("TRANSACTIONS").Lines;
                int sayac = 0;
                // belnonorm is read back right after NUMBER was assigned, before Post. It is used
                // only in the zero-quantity warning text.
                var belnonorm=dataObject1.DataFields.FieldByName("NUMBER").Value.ToString();
                foreach (MalzemeFisiKalem kalem in Kalemler)
                {
                    try
                    {
                        if (Lines.AppendLine())
                        {
                            var itKod = kalem.MalzemeKodu;


                            int vatkod = 18;
                            try
                            {
                                vatkod =Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlDegeri(itKod) + "'", false));  
                            }
                            catch
                            {
                                
                            }
                            var lmuhhesapsonkodu = "153.01.018";
                            // GL code for GL_CODE2. It is the first EMUHACC row referenced by the
                            // first TYP 1 CRDACREF entry of the items whose code matches itKod
                            // with LIKE, and GL_CODE2 takes this lookup's result.
                            lmuhhesapsonkodu =
                                sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + SqlDegeri(itKod) + "')  AND TYP = 1 )", false);

                            double miktar = 0;
                            try
                            {
                                miktar = kalem.Miktar;
                            }
                            catch
                            {
                                
                            }
                            // A zero quantity always shows this message box, regardless of
                            // MesajGoster, and writes the warning into MalzemeFisiEklemeHatasi.
                            // The line is then posted with quantity 1.
                            if (miktar == 0)
                            {
                                MalzemeFisiEklemeHatasi = belnonorm + "  Nolu Fişte Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                                MessageBox.Show(belnonorm + "  Nolu Fişte Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!","Miktar Hatası !",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                                miktar = 1;
                            }
                            double fiyat = 0;
                            try
                            {
                                fiyat = kalem.Fiyat;
                            }
                            catch
                            {
                                
                            }
                            // Fallback when the line price is 0. With ordegerdenfiyatla set, the
                            // average value comes from logo_rapor.anabrm_ortdeger_getir. Otherwise
                            // the first PRCLIST price with PTYPE 2 and ACTIVE 0 is used whose
                            // BEGDATE..ENDDATE range contains the slip date. Conversion failures
                            // are swallowed and leave the price at 0.
                            if (fiyat == 0)
                            {
                                if(ordegerdenfiyatla==true)
                                {
                                    try
                                    {
                                        fiyat =logo_rapor.anabrm_ortdeger_getir(itKod,mytype_logo.Sirketno,mytype_logo.Donemno);
                                    }
                                    catch
                                    {
                                        
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        // The slip date is written as day-month-year and read with
                                        // CONVERT style 103, the same way as in
                                        // LotGirisHareketleriGetir.
                                        fiyat =
                                            Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(
                                                "SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day + "-" + tarih.Month + "-" + tarih.Year + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day + "-" + tarih.Month + "-" + tarih.Year + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND  CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlDegeri(itKod) + "')", false));    
                                    }
                                    catch
                                    {
                                        
                                    }
                                    
                                }
                                
                            }

                            // If the price is still 0, including after the average-value path, the
                            // same price-list query is tried again. When that also gives nothing,
                            // the line is posted with price and total 0.
                            if (fiyat == 0)
                            {
                                try
                                {
                                    fiyat =
                                        Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(
                                            "SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day + "-" + tarih.Month + "-" + tarih.Year + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day + "-" + tarih.Month + "-" + tarih.Year + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND  CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlDegeri(itKod) + "')", false));
                                }
                                catch
                                {
                                    
                                }
                                
                            }

                           // Unit code fallback: first the unit in the item's unit set whose code
                           // starts with AD, then the unit with LINENR 1, then the literal AD.
                           // Each step runs only when the previous result is null.
                           var Birimkod = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlDegeri(itKod) + "') ", false);
                            if (Birimkod == null)
                            {
                                Birimkod = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE LINENR=1  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlDegeri(itKod) + "') ", false);
                            }

                            if (Birimkod == null)
                            {
                                Birimkod = "AD";
                            }

                            // TOTAL is price times quantity, so 2.5 times 4 gives 10. It is
                            // computed after the zero-quantity correction, so a zero quantity
                            // contributes one unit's price.
                            double tutar = fiyat * miktar;
                            Lines[sayac].FieldByName("LINE_TYPE").Value = 0;
                            Lines[sayac].FieldByName("ITEM_CODE").Value = itKod;
                            Lines[sayac].FieldByName("QUANTITY").Value = miktar;
                            Lines[sayac].FieldByName("UNIT_CODE").Value = Birimkod;
                            
                            double uniperkg = 1;
                            
                            try
                            {
                                uniperkg = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlDegeri(itKod) + "') ORDER BY IT.ITEMREF",false));
                            }
                            catch
                            {
                                    
                            }

                            // The WEIGHT of the item's LINENR 1 unit is written to UNIT_CONV8. It
                            // stays 0 when the lookup result cannot be converted.
                            double Agirlik=0;
                            try
                            {
                                Agirlik =
                                    Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=1 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + SqlDegeri(itKod) + "') ORDER BY IT.ITEMREF", false));
                            }
                            catch
                            {
                                   
                            }
                            
                            // UNIT_CONV3 and UNIT_CONV4 are fixed at 1, and UNIT_CONV1 and
                            // UNIT_CONV2 come from the slip line's Cevrim1 and Cevrim2.
                            Lines[sayac].FieldByName("UNIT_CONV4").Value = 1;
                            Lines[sayac].FieldByName("UNIT_CONV3").Value = 1;
                            Lines[sayac].FieldByName("UNIT_CONV2").Value = kalem.Cevrim2;
                            Lines[sayac].FieldByName("UNIT_CONV1").Value = kalem.Cevrim1;
                            Lines[sayac].FieldByName("UNIT_CONV8").Value = Agirlik;
                            Lines[sayac].FieldByName("PRICE").Value = fiyat;
                            Lines[sayac].FieldByName("TOTAL").Value = tutar;
                            Lines[sayac].FieldByName("GL_CODE2").Value = lmuhhesapsonkodu;
                            Lines[sayac].FieldByName("SOURCEINDEX").Value = ambarkod;
                            Lines[sayac].FieldByName("SOURCECOSTGRP").Value = ambarkod;
                            Lines[sayac].FieldByName("BILLED").Value = 1;
                            
                            // sayac advances only for lines that were actually appended, keeping
                            // it equal to the index of the next new line.
                            sayac++;
                        }
                    }
                    catch (Exception hataa)
                    {
                        // Any exception while filling a line stops the method with false before
                        // Post. This message is shown even when MesajGoster is false.
                        MessageBox.Show("Hata oluştu : " + hataa.Message + " \n Hata Konumu :" + hataa.InnerException, " Depo Fişi Satır Bilgi Aktarım Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }



                }

                UnityObjects.ValidateErrors logoHatalari = dataObject1.ValidateErrors;
                if (dataObject1.Post())
                {
                    try
                    {
                        // The number and a confirmation sentence are read in their own guard. A
                        // posted slip returns true even if reading NUMBER throws, and in that case
                        // the zero-quantity warning, if any, stays in the error field.
                        MalzemeFisiEklemeKayitNo = dataObject1.DataFields.FieldByName("NUMBER").Value.ToString();
                        MalzemeFisiEklemeHatasi = dataObject1.DataFields.FieldByName("NUMBER").Value.ToString() + " Nolu " + tarih + " Tarihli  Fiş Eklendi";
                    }
                    catch
                    {
                    
                    }
                    return true;
                }
                else
                {
                    // Each validation entry is appended with the slip date. MesajGoster controls
                    // only the per-entry message boxes.
                    for (int i = 0; i < logoHatalari.Count; i++)
                    {
                        MalzemeFisiEklemeHatasi = MalzemeFisiEklemeHatasi + "Hata : " + dataObject1 + " Nolu " + tarih +
                                                " Tarihli Fis Eklenemedi.Hata Detayı =" + logoHatalari[i].Error +
                                                logoHatalari[i].ID;
                        if (MesajGoster)
                        {
                            MessageBox.Show("Hata Oluştu Fatura Eklenemedi. Teknik Hata Datayı : " + logoHatalari[i].Error +
                                            logoHatalari[i].ID + "");
                        }
                    }
                    return false;
                }
            }
            catch (Exception hata)
            {
                if (MesajGoster)
                {
                    MessageBox.Show(hata.Message + " " + hata.InnerException + " " + hata.StackTrace + " " + hata.GetBaseException(), "Hata Logo Object Dll Tiger 1");
                }
                return false;
            }
        }

        /// <summary>
        /// Creates a doBankVoucher of TYPE turu with one TRANSACTIONS line per BankaFisKalemi. For
        /// every line, two account codes are looked up for the line's bank account (CRDACREF TRCODE
        /// 6 with TYP 1 and with TYP 8). They are written to GL_CODE1 and GL_CODE2 only when
        /// PosOzel is true. Returns true after Post with BankaFisiEklemeKayitNo set, and false on
        /// validation failure or exception.
        /// </summary>
        public bool BankaFisiEkleme(int turu, int isyeri, int bolum, DateTime tarih,  string ozelkod, string Aciklama1,string Aciklama2, List<BankaFisKalemi> Kalemler, bool MesajGoster,Boolean PosOzel)
        {
            try
            {
                BankaFisiEklemeHatasi = "";
                BankaFisiEklemeKayitNo = "";
               
                
                UnityObjects.Data dataObject1;
                dataObject1 = unity.NewDataObject(UnityObjects.DataObjectType.doBankVoucher);

                object sayi = 0;
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref sayi);

                dataObject1.New();
                
                dataObject1.DataFields.FieldByName("DATE").Value = tarih;
                dataObject1.DataFields.FieldByName("NUMBER").Value = "~";
                dataObject1.DataFields.FieldByName("TYPE").Value = turu;
                
                // The header totals are fixed at 0; the amounts are carried by the lines.
                dataObject1.DataFields.FieldByName("TOTAL_CREDIT").Value = 0;
                dataObject1.DataFields.FieldByName("TOTAL_DEBIT").Value = 0;
                dataObject1.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                dataObject1.DataFields.FieldByName("DIVISION").Value = isyeri;
                dataObject1.DataFields.FieldByName("DEPARMENT").Value = bolum;
                dataObject1.DataFields.FieldByName("NOTES1").Value =Aciklama1;
                dataObject1.DataFields.FieldByName("NOTES2").Value = Aciklama2;
                
                UnityObjects.Lines Lines = dataObject1.DataFields.FieldByName("TRANSACTIONS").Lines;
                int sayac = 0;
                // belnonorm is the header NUMBER read before Post, and it is copied into each
                // line's TRANNO.
                string belnonorm = dataObject1.DataFields.FieldByName("NUMBER").Value.ToString();
                foreach (BankaFisKalemi kalem in Kalemler)
                {
                    // Both lookups run for every line, whether or not PosOzel will use their
                    // results.
                    string hesapsonkodu = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=6 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_BANKACC  WHERE CODE = '" + SqlDegeri(kalem.HesapKodu) + "') AND TYP=1)", false);
                    string hesapsonkoduMasterTitle = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=6 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_BANKACC  WHERE CODE = '" + SqlDegeri(kalem.HesapKodu) + "') AND TYP=8)", false);
   
                    try
                    {
                        if (Lines.AppendLine())
                        {
                            Lines[sayac].FieldByName("TRANNO").Value = belnonorm;
                            Lines[sayac].FieldByName("DATE").Value = kalem.Tarih;
                            // Each line's own Tarih, Trcode and Modulenr are used; the voucher
                            // date and type are not repeated onto the lines.
                            Lines[sayac].FieldByName("TYPE").Value = kalem.Trcode;
                            Lines[sayac].FieldByName("MODULENR").Value = kalem.Modulenr;
                            Lines[sayac].FieldByName("BANKACC_CODE").Value = kalem.HesapKodu;
                            // Credit takes precedence. When Credit is above 0, only CREDIT and
                            // SIGN 1 are written; otherwise only DEBIT. A line with Credit 20 and
                            // Debit 50 posts a credit of 20, and a line with Credit 0 and Debit 50
                            // posts a debit of 50.
                            if (kalem.Credit > 0)
                            {
                                Lines[sayac].FieldByName("CREDIT").Value = kalem.Credit;
                                Lines[sayac].FieldByName("SIGN").Value = 1;    
                            }
                            else
                            {
                                Lines[sayac].FieldByName("DEBIT").Value = kalem.Debit;
                            }

                            // AMOUNT comes from Tutar independently of whichever debit or credit
                            // value was written.
                            Lines[sayac].FieldByName("AMOUNT").Value = kalem.Tutar;
                            Lines[sayac].FieldByName("DESCRIPTION").Value = kalem.Aciklama;

                            if (PosOzel)
                            {
                                Lines[sayac].FieldByName("GL_CODE1").Value = hesapsonkodu;
                                Lines[sayac].FieldByName("GL_CODE2").Value = hesapsonkoduMasterTitle;
                            }
                            
                            sayac++;
                        }
                    }
                    catch (Exception hataa)
                    {
                        // A line exception returns false without posting, and this message is
                        // shown regardless of MesajGoster.
                        MessageBox.Show("Hata oluştu : " + hataa.Message + " \n Hata Konumu :" + hataa.InnerException, " Banka Fişi Satır Bilgi Aktarım Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }



                }

                UnityObjects.ValidateErrors logoHatalari = dataObject1.ValidateErrors;
                if (dataObject1.Post())
                {
                    try
                    {
                        // The number and a confirmation sentence are read in their own guard, so a
                        // posted voucher returns true even if reading NUMBER throws.
                        BankaFisiEklemeKayitNo = dataObject1.DataFields.FieldByName("NUMBER").Value.ToString();
                        BankaFisiEklemeHatasi = dataObject1.DataFields.FieldByName("NUMBER").Value.ToString() + " Nolu " + tarih + " Tarihli  Fiş Eklendi";
                    }
                    catch
                    {
                    
                    }
                    return true;
                }
                else
                {
                    for (int i = 0; i < logoHatalari.Count; i++)
                    {
                        BankaFisiEklemeHatasi = BankaFisiEklemeHatasi + "Hata : " + dataObject1 + " Nolu " + tarih +
                                                " Tarihli Fis Eklenemedi.Hata Detayı =" + logoHatalari[i].Error +
                                                logoHatalari[i].ID;
                        if (MesajGoster)
                        {
                            MessageBox.Show("Hata Oluştu Fatura Eklenemedi. Teknik Hata Datayı : " + logoHatalari[i].Error +
                                            logoHatalari[i].ID + "");
                        }
                    }
                    return false;
                }
            }
            catch (Exception hata)
            {
                if (MesajGoster)
                {
                    MessageBox.Show(hata.Message + " " + hata.InnerException + " " + hata.StackTrace + " " + hata.GetBaseException(), "Hata Logo Object Dll Tiger 1");
                }
                return false;
            }
        }

        /// <summary>
        /// Creates a doARAPVoucher with one TRANSACTIONS line that debits CariHesapKodu by Tutar,
        /// plus one PAYMENT_LIST entry for the full amount dated Tarih. No becomes the voucher
        /// NUMBER. Returns true after Post, and false after a failed Post, a line exception or any
        /// other exception.
        /// </summary>
        public bool CariHesapFisiEkleme(int Turu, int Isyeri, int Bolum, DateTime Tarih, string CariHesapKodu,string Aciklama, decimal Tutar,string SatirAciklama,string SatirMakbuzno,string No, bool MesajGoster)
        {
            try
            {
                CariHesapFisiEklemeHatasi = "";
                CariHesapFisiEklemeKayitNo = "";


                UnityObjects.Data dataObject1;
                dataObject1 = unity.NewDataObject(UnityObjects.DataObjectType.doARAPVoucher);
                

                object sayi = 0;
                unity.PackTime(Tarih.Hour, Tarih.Minute, Tarih.Second, ref sayi);

                // The split produces four chunks, but only not1 is written, to NOTES1, so text
                // past the first 49 characters of Aciklama is not stored.
                string result = Strings.UCase(Aciklama);
                var result2 = Strings.Len(result);

                var not1 = "";
                var not2 = "";
                var not3 = "";
                var not4 = "";

                if (result2 < 49)
                {
                    not1 = result.Substring(0, result2);
                }
                else
                {
                    if (result2 < 98)
                    {
                        not1 = result.Substring(0, 49);
                        not2 = result.Substring(49, result2 - 49);
                    }
                    else
                    {
                        if (result2 < 147)
                        {
                            not1 = result.Substring(0, 49);
                            not2 = result.Substring(49, 49);
                            not3 = result.Substring(98, result2 - 98);
                        }
                        else
                        {
                            not1 = result.Substring(0, 49);
                            not2 = result.Substring(49, 49);
                            not3 = result.Substring(98, 49);
                            not4 = result.Substring(147, result2 - 147);

                            if (not4.Length > 49)
                            {
                                not4 = result.Substring(147, 49);
                            }

                        }
                    }
                }

                dataObject1.New();
                dataObject1.DataFields.FieldByName("NUMBER").Value = No;
                dataObject1.DataFields.FieldByName("DATE").Value = Tarih.Date;
                dataObject1.DataFields.FieldByName("TIME").Value = sayi;
                dataObject1.DataFields.FieldByName("TYPE").Value = Turu;

                // The decimal Tutar is written unchanged to the header TOTAL_DEBIT, the line DEBIT
                // and TC_AMOUNT, and the payment entry TOTAL.
                dataObject1.DataFields.FieldByName("TOTAL_DEBIT").Value = Tutar;
                dataObject1.DataFields.FieldByName("CREATED_BY").Value = 1;
                dataObject1.DataFields.FieldByName("CURRSEL_TOTALS").Value = 1;
                dataObject1.DataFields.FieldByName("DATA_SITEID").Value = 1;
                dataObject1.DataFields.FieldByName("DATA_REFERENCE").Value =  "~";

                dataObject1.DataFields.FieldByName("NOTES1").Value = not1;

                UnityObjects.Lines Lines = dataObject1.DataFields.FieldByName("TRANSACTIONS").Lines;
                int sayac = 0;

                // belnonorm is the header NUMBER read before Post, which is the caller's No, and
                // it is copied into the line's TRANNO.
                string belnonorm = dataObject1.DataFields.FieldByName("NUMBER").Value.ToString();
                
                try
                {
                    if (Lines.AppendLine())
                    {
                        Lines[sayac].FieldByName("ARP_CODE").Value =  CariHesapKodu;
                        Lines[sayac].FieldByName("TRANNO").Value = belnonorm;
                        Lines[sayac].FieldByName("DOC_NUMBER").Value = SatirMakbuzno;
                        Lines[sayac].FieldByName("DESCRIPTION").Value = SatirAciklama;

                        Lines[sayac].FieldByName("DEBIT").Value = Tutar;
                        // With TC_XRATE fixed at 1, the transaction-currency amount equals the
                        // debit.
                        Lines[sayac].FieldByName("TC_XRATE").Value = 1;
                        Lines[sayac].FieldByName("TC_AMOUNT").Value = Tutar;

                        // PAYMENT_LIST is a nested collection on the line. Its single entry gets
                        // MODULENR 5, the voucher type as TRCODE, PAY_NO 1 and TRRATE 1, and Tarih
                        // for DATE, PROCDATE and DISCOUNT_DUEDATE.
                        UnityObjects.Lines Lines2 = Lines[sayac].FieldByName("PAYMENT_LIST").Lines;
                        if (Lines2.AppendLine())
                        {
                            Lines2[0].FieldByName("DATE").Value = Tarih;
                            Lines2[0].FieldByName("MODULENR").Value = 5;
                            Lines2[0].FieldByName("TRCODE").Value = Turu;
                            Lines2[0].FieldByName("TOTAL").Value = Tutar;
                            Lines2[0].FieldByName("PROCDATE").Value = Tarih;
                            Lines2[0].FieldByName("TRRATE").Value = 1;
                            Lines2[0].FieldByName("DATA_REFERENCE").Value = "~";
                            Lines2[0].FieldByName("DISCOUNT_DUEDATE").Value = Tarih;
                            Lines2[0].FieldByName("PAY_NO").Value = 1;


                        }
                   
                        Lines[sayac].FieldByName("DATA_REFERENCE").Value = "~";
                        Lines[sayac].FieldByName("DATA_SITEID").Value = 1;
                        Lines[sayac].FieldByName("DISTRIBUTION_TYPE_FNO").Value = 0;
                        Lines[sayac].FieldByName("GRPFIRMTRANS").Value = 1;
                        // The line has AFFECT_RISK 1, while the header is given AFFECT_RISK 0
                        // after the line has been filled.
                        Lines[sayac].FieldByName("AFFECT_RISK").Value = 1;
                        sayac++;
                    }
                }
                catch (Exception hataa)
                {
                    // A line exception returns false without posting, and this message is shown
                    // regardless of MesajGoster.
                    MessageBox.Show("Hata oluştu : " + hataa.Message + " \n Hata Konumu :" + hataa.InnerException, " Depo Fişi Satır Bilgi Aktarım Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
              

                dataObject1.DataFields.FieldByName("AFFECT_RISK").Value = 0;

                UnityObjects.ValidateErrors logoHatalari = dataObject1.ValidateErrors;
                if (dataObject1.Post())
                {
            
                    for (int i = 0; i < logoHatalari.Count; i++)
                    {
                        CariHesapFisiEklemeHatasi = CariHesapFisiEklemeHatasi + "Hata : " + dataObject1 + " Nolu " + Tarih +
                                                " Tarihli Fis Eklenemedi.Hata Detayı =" + logoHatalari[i].Error +
                                                logoHatalari[i].ID;
                        if (MesajGoster)
                        {
                            MessageBox.Show("Hata Oluştu Cari Hesap Fişi Eklenemedi. Teknik Hata Datayı : " + logoHatalari[i].Error +
                                            logoHatalari[i].ID + "");
                        }
                    }
                    try
                    {
                        // After a successful Post, the record number and a confirmation sentence
                        // replace whatever text the error field held. Both are read in a guard, so
                        // the method still returns true if reading NUMBER throws.
                        CariHesapFisiEklemeKayitNo = dataObject1.DataFields.FieldByName("NUMBER").Value.ToString();
                        CariHesapFisiEklemeHatasi = dataObject1.DataFields.FieldByName("NUMBER").Value.ToString() + " Nolu " + Tarih + " Tarihli  Fiş Eklendi";
                        
                    }
                    catch
                    {
                    
                    }
                    return true;
                }
                else
                {
                    // After a failed Post, each validation entry is appended with the voucher
                    // date, and message boxes appear only with MesajGoster.
                    for (int i = 0; i < logoHatalari.Count; i++)
                    {
                        CariHesapFisiEklemeHatasi = CariHesapFisiEklemeHatasi + "Hata : " + dataObject1 + " Nolu " + Tarih +
                                                " Tarihli Fis Eklenemedi.Hata Detayı =" + logoHatalari[i].Error +
                                                logoHatalari[i].ID;
                        if (MesajGoster)
                        {
                            MessageBox.Show("Hata Oluştu Cari Hesap Fişi Eklenemedi. Teknik Hata Datayı : " + logoHatalari[i].Error +
                                            logoHatalari[i].ID + "");
                        }
                    }
                    return false;
                }
            }
            catch (Exception hata)
            {
                if (MesajGoster)
                {
                    MessageBox.Show(hata.Message + " " + hata.InnerException + " " + hata.StackTrace + " " + hata.GetBaseException(), "Hata Logo Object Dll Tiger 1");
                }
                return false;
            }
        }

        /// <summary>
        /// Invoice header passed to FaturaKayitEkle and FaturaKayitEkleLotlu. The constructor
        /// creates empty Kalemler and GenelIndirimler lists, so for a fresh object both loops in
        /// those methods run zero times instead of failing on null. Assigning null to either
        /// property removes that guarantee.
        /// </summary>
        public class Fatura
        {
            /// <summary>
            /// Used as the header NUMBER, the dispatch NUMBER and INVOICE_NUMBER, and in the
            /// success and error texts.
            /// </summary>
            private string no;
            private DateTime tarih;
            private string belgeno;
            private string ozelkod;
            /// <summary>
            /// Written to ARP_CODE and used as the key of the CLCARD lookups for the GL code and
            /// trading group.
            /// </summary>
            private string carikod;
            private string stkod;
            /// <summary>
            /// Header warehouse: SOURCE_WH on the header and on the dispatch line, and
            /// SOURCE_COST_GRP on the dispatch line.
            /// </summary>
            private int ambar;
            private double toplamtutar;
            private string odemekodu;
            /// <summary>
            /// Upper-cased and split into NOTES1..NOTES4 in 49-character chunks. Anything past 196
            /// characters is not stored.
            /// </summary>
            private string aciklama;
            private bool rezerve;
            private int durumu;
            private List<FaturaKalem> kalemler;
            private List<FaturaGenelIndirimleri> indirimler;
            private string carimuhasebekodu;
            /// <summary>
            /// Written to the header PAYMENT_CODE only when it is not the empty string.
            /// </summary>
            private string genelvade;
            private string yetkikodu;
            /// <summary>
            /// Written to the header RC_XRATE.
            /// </summary>
            private double rapordoviz;

            public Fatura()
            {
                // Both lists start empty, so callers add to Kalemler and GenelIndirimler directly
                // without creating them.
                kalemler = new List<FaturaKalem>();
                indirimler = new List<FaturaGenelIndirimleri>();
            }

            public string No
            {
                get { return no; }
                set { no = value; }
            }

            public double RaporDoviz
            {
                get { return rapordoviz; }
                set { rapordoviz = value; }
            }
            
            public string YetkiKodu
            {
                get { return yetkikodu; }
                set { yetkikodu = value; }
            }

            public string BelgeNo
            {
                get { return belgeno; }
                set { belgeno = value; }
            }

            public DateTime Tarih
            {
                get { return tarih; }
                set { tarih = value; }
            }

            public string OzelKodu
            {
                get { return ozelkod; }
                set { ozelkod = value; }
            }

            public string CariKodu
            {
                get { return carikod; }
                set { carikod = value; }
            }

            public string StKodu
            {
                get { return stkod; }
                set { stkod = value; }
            }

            public int Ambar
            {
                get { return ambar; }
                set { ambar = value; }
            }

            public double ToplamTutar
            {
                get { return toplamtutar; }
                set { toplamtutar = value; }
            }

            public string OdemeKodu
            {
                get { return odemekodu; }
                set { odemekodu = value; }
            }

            public string Aciklama
            {
                get { return aciklama; }
                set { aciklama = value; }
            }

            public bool Rezerver
            {
                get { return rezerve; }
                set { rezerve = value; }
            }

            public int Durum
            {
                get { return durumu; }
                set { durumu = value; }
            }

            public List<FaturaKalem> Kalemler
            {
                get { return kalemler; }
                set { kalemler = value; }
            }

            public string CariHesapMuhasebeKodu
            {
                get { return carimuhasebekodu; }
                set { carimuhasebekodu = value; }
            }

            public string GenelVade
            {
                get { return genelvade; }
                set { genelvade = value; }
            }
            
            public List<FaturaGenelIndirimleri> GenelIndirimler
            {
                get { return indirimler; }
                set { indirimler = value; }
            }

        }

        /// <summary>
        /// One invoice line. Isk1..Isk5 are cascaded percentage discounts, each turned into an
        /// extra discount line. Brut is the pre-discount amount written to both TOTAL and
        /// TOTAL_NET. Miktar times Cevrim1 is the main-unit quantity used for lot allocation. The
        /// constructor creates an empty Lotlar list.
        /// </summary>
        public class FaturaKalem
        {
            /// <summary>
            /// Written as the item line's TYPE. The generated discount lines always use TYPE 2.
            /// </summary>
            private int malzemeHizmetType;
            private string malzemeKodu;
            private double miktar;
            private double fiyat;
            /// <summary>
            /// Base of the discount cascade and the value written to TOTAL and TOTAL_NET of the
            /// item line.
            /// </summary>
            private double brut;
            private double isktutar;
            private double netTutar;
            private double kdvTutar;
            private double genelTutar;
            private double kdvOrani;
            private string birimkodu;
            /// <summary>
            /// Written to the line PAYMENT_CODE: only when non-null in FaturaKayitEkle, and always
            /// in FaturaKayitEkleLotlu.
            /// </summary>
            private string satirodememkodu;
            /// <summary>
            /// Multiplies Miktar to give the main-unit lot quantity, for example 3 times 12 gives
            /// 36, and is written to UNIT_CONV1.
            /// </summary>
            private double cevrim1;
            private double cevrim2;
            /// <summary>
            /// Written to SALEMANCODE on the item line and on each of its discount lines.
            /// </summary>
            private string stkod;
            /// <summary>
            /// Line warehouse for SOURCEINDEX and SOURCECOSTGRP. It is also passed to
            /// LotGirisHareketleriGetir as text and parsed back to a number there.
            /// </summary>
            private int ambar;
            private string aciklama;
            
            private double isk1;
            private double isk2;
            private double isk3;
            private double isk4;
            private double isk5;
            private double isk6;

            private string urunmuhasebeHesap;
            private string urunKdvHesap;

            /// <summary>
            /// An integer written unchanged to VAT_INCLUDED.
            /// </summary>
            private int kdvDahil;

            private List<KalemLot> lotlar;

            public FaturaKalem() {
                // Lotlar starts empty, so the non-FIFO lot branch simply attaches nothing unless
                // the caller adds lots.
                lotlar = new List<KalemLot>();
            }

            public int MalzemeHizmetType
            {
                get { return malzemeHizmetType; }
                set { malzemeHizmetType = value; }
            }

            public string MalzemeKodu
            {
                get { return malzemeKodu; }
                set { malzemeKodu = value; }
            }

            public double Miktar
            {
                get { return miktar; }
                set { miktar = value; }
            }

            public double Fiyat
            {
                get { return fiyat; }
                set { fiyat = value; }
            }

            public double Brut
            {
                get { return brut; }
                set { brut = value; }
            }

            public double KdvOrani
            {
                get { return kdvOrani; }
                set { kdvOrani = value; }
            }

            public double Isk1
            {
                get { return isk1; }
                set { isk1 = value; }
            }

            public double Isk2
            {
                get { return isk2; }
                set { isk2 = value; }
            }

            public double Isk3
            {
                get { return isk3; }
                set { isk3 = value; }
            }

            public double Isk4
            {
                get { return isk4; }
                set { isk4 = value; }
            }

            public double Isk5
            {
                get { return isk5; }
                set { isk5 = value; }
            }

            public double Isk6
            {
                get { return isk6; }
                set { isk6 = value; }
            }

            public string MalzemeMuhasebeHesabi
            {
                get { return urunmuhasebeHesap; }
                set { urunmuhasebeHesap = value; }
            }

            public string MalzemeKdvHesabi
            {
                get { return urunKdvHesap; }
                set { urunKdvHesap = value; }
            }

            public double KdvTutari
            {
                get { return kdvTutar; }
                set { kdvTutar = value; }
            }

            public double GenelTutar
            {
                get { return genelTutar; }
                set { genelTutar = value; }
            }

            public string Birimkodu
            {
                get { return birimkodu; }
                set { birimkodu = value; }
            }

            public string Aciklama
            {
                get { return aciklama; }
                set { aciklama = value; }
            }

            public string Stkod
            {
                get { return stkod; }
                set { stkod = value; }
            }

            public string SatirOdemeKodu
            {
                get { return satirodememkodu; }
                set { satirodememkodu = value; }
            }

            public double Cevrim1
            {
                get { return cevrim1; }
                set { cevrim1 = value; }
            }

            public double Cevrim2
            {
                get { return cevrim2; }
                set { cevrim2 = value; }
            }

            public int Ambar
            {
                get { return ambar; }
                set { ambar = value; }
            }
            public List<KalemLot> Lotlar
            {
                get { return lotlar; }
                set { lotlar = value; }
            }
            
            public int KdvDahil
            {
                get { return kdvDahil; }
                set { kdvDahil = value; }
            }
        }

        /// <summary>
        /// Lot code and quantity used by FaturaKayitEkleLotlu when FIFO allocation is off. The
        /// first entry is passed to AddSeriLots, and every entry becomes an SL_DETAILS line with
        /// this quantity in its three quantity fields.
        /// </summary>
        public class KalemLot
        {
            private string lotkodu;
            private double miktar;

            public string LotKodu
            {
                get { return lotkodu; }
                set { lotkodu = value; }
            }

            public double Miktar
            {
                get { return miktar; }
                set { miktar = value; }
            }
        }

        /// <summary>
        /// Invoice-level discount written as a TYPE 2 line with DETAIL_LEVEL 1. Oran goes to
        /// DISCOUNT_RATE and Tutar to TOTAL as given, without either being recomputed from the
        /// other.
        /// </summary>
        public class FaturaGenelIndirimleri
        {
            private string kodu;
            private double oram;
            private double tutar;

            public string Kodu
            {
                get { return kodu; }
                set { kodu = value; }
            }

            public double Oran
            {
                get { return oram; }
                set { oram = value; }
            }

            public double Tutar
            {
                get { return tutar; }
                set { tutar = value; }
            }
        }

        /// <summary>
        /// One cheque or note for CekSenetBordrosuEkleme. Vade goes to DUE_DATE, Tutar to AMOUNT,
        /// Borclu to OWING, OdemeYeri to CITY, Banka to BANK_TITLE, HesapNo to ACCOUNT_NO and
        /// SeriNo to SERIAL_NR.
        /// </summary>
        public class Cek
        {
            private DateTime _vade;
            private double _tutar;
            private string _odemeyeri;
            private string _borclu;
            private string _hesap;
            private string _serino;
            private string _banka;

            public DateTime Vade
            {
                get { return _vade; }
                set { _vade = value; }
            }

            public double Tutar
            {
                get { return _tutar; }
                set { _tutar = value; }
            }

            public string Banka
            {
                get { return _banka; }
                set { _banka = value; }
            }

            public string OdemeYeri
            {
                get { return _odemeyeri; }
                set { _odemeyeri = value; }
            }

            public string Borclu
            {
                get { return _borclu; }
                set { _borclu = value; }
            }

            public string HesapNo
            {
                get { return _hesap; }
                set { _hesap = value; }
            }

            public string SeriNo
            {
                get { return _serino; }
                set { _serino = value; }
            }

            
        }

        /// <summary>
        /// Line of a material slip. MalzemeFisiEkleme reads MalzemeKodu, Miktar, Fiyat, Cevrim1 and
        /// Cevrim2 from it. The unit code, GL code and warehouse on the posted line come from SQL
        /// lookups and the slip parameters instead.
        /// </summary>
        public class MalzemeFisiKalem
        {
            private int malzemeHizmetType;
            private string malzemeKodu;
            /// <summary>
            /// A value of 0 is posted as 1 after a warning, and a price of 0 triggers the
            /// average-value or price-list fallback.
            /// </summary>
            private double miktar;
            private double fiyat;
            private double brut;
            private double netTutar;
            private string birimkodu;
            private string satirodememkodu;
            private double cevrim1;
            private double cevrim2;
            private string stkod;
            private int ambar;
            private string aciklama;

            private string urunmuhasebeHesap;
            private string urunKdvHesap;
            

            public int MalzemeHizmetType
            {
                get { return malzemeHizmetType; }
                set { malzemeHizmetType = value; }
            }

            public string MalzemeKodu
            {
                get { return malzemeKodu; }
                set { malzemeKodu = value; }
            }

            public double Miktar
            {
                get { return miktar; }
                set { miktar = value; }
            }

            public double Fiyat
            {
                get { return fiyat; }
                set { fiyat = value; }
            }

            public double Brut
            {
                get { return brut; }
                set { brut = value; }
            }
             
            public string MalzemeMuhasebeHesabi
            {
                get { return urunmuhasebeHesap; }
                set { urunmuhasebeHesap = value; }
            }

            public string MalzemeKdvHesabi
            {
                get { return urunKdvHesap; }
                set { urunKdvHesap = value; }
            }

            public string Birimkodu
            {
                get { return birimkodu; }
                set { birimkodu = value; }
            }

            public string Aciklama
            {
                get { return aciklama; }
                set { aciklama = value; }
            }

            public string Stkod
            {
                get { return stkod; }
                set { stkod = value; }
            }

            public string SatirOdemeKodu
            {
                get { return satirodememkodu; }
                set { satirodememkodu = value; }
            }

            public double Cevrim1
            {
                get { return cevrim1; }
                set { cevrim1 = value; }
            }

            public double Cevrim2
            {
                get { return cevrim2; }
                set { cevrim2 = value; }
            }

            public int Ambar
            {
                get { return ambar; }
                set { ambar = value; }
            }
        }

        /// <summary>
        /// One bank voucher line. Tarih, Trcode, Modulenr, HesapKodu, Tutar and Aciklama map to
        /// DATE, TYPE, MODULENR, BANKACC_CODE, AMOUNT and DESCRIPTION. HesapKodu is also the key of
        /// the two GL code lookups.
        /// </summary>
        public class BankaFisKalemi
        {
            private DateTime _tarih;
            private string _hesapkodu;
            private int _trcode;
            private int _modulenr;
            private double _debit;
            /// <summary>
            /// A Credit above 0 is written as CREDIT with SIGN 1 and suppresses Debit for that
            /// line. Debit is written only when Credit is 0 or negative.
            /// </summary>
            private double _credit;
            private double _tutar;
            private string _aciklama;
            public DateTime Tarih
            {
                get { return _tarih; }
                set { _tarih = value; }
            }

            public int Trcode
            {
                get { return _trcode; }
                set { _trcode = value; }
            }

            public int Modulenr
            {
                get { return _modulenr; }
                set { _modulenr = value; }
            }

            public double Tutar
            {
                get { return _tutar; }
                set { _tutar = value; }
            }

            public double Debit
            {
                get { return _debit; }
                set { _debit = value; }
            }

            public double Credit
            {
                get{ return _credit; }
                set { _credit = value; }
            }

            public string HesapKodu
            {
                get { return _hesapkodu; }
                set { _hesapkodu = value; }
            }
            
            public string Aciklama
            {
                get { return _aciklama; }
                set { _aciklama = value; }
            }
        }
    }
}

/*
 * Builds and posts Logo documents through UnityObjects: cash collection receipts, transfers
 * between two cash cards, note collections into a cash card, and credit-card vouchers against a
 * customer account. Each method clears the shared error strings and asks unity for a new data
 * object. It then looks up values such as accounting codes, trading group and customer title with
 * string-built SQL against tables named LG_<Sirketno>_..., fills the header, appends one line
 * where the document takes one, and calls Post. On success the bool-returning methods copy the
 * document NUMBER into their own SonKayitEdilen... field and return true. On a failed Post or any
 * exception they show message boxes, set that field to an empty string and return false, while the
 * void credit-card method only shows messages.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using UnityObjects;

namespace SellaRix
{
    public partial class lobjectsdll
    {
        /// <summary>
        /// Prepares a value for embedding inside a single-quoted SQL literal by doubling every
        /// apostrophe; every lookup below passes its card codes through it before concatenation.
        /// </summary>
        private static string tirnak_kacis(string deger)
        {
            // Null passes through unchanged as null; otherwise for example the code O'K becomes
            // O''K, which the SQL text then reads back as O'K.
            return deger == null ? null : deger.Replace("'", "''");
        }

        /// <summary>
        /// Posts a cash collection into cash card kasakod from customer carikod for tutar. It
        /// returns true and sets SonKayitEdilenNakitTahsNo when Post succeeds; otherwise that field
        /// is left empty and it returns false.
        /// </summary>
        public bool nakit_tahsilat_ekleme_retkont(DateTime tarih, string belgeno, string ozelkod, string carikod, string kasakod, double tutar, string Aciklamaeki, string SaticiKodu)
        {
            
            try
            {
                // These shared error strings are reset on entry to every method here, so a value
                // left from an earlier call never shows up against this one.
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";

                // A fresh safe-deposit transaction object is created per call, so no field values
                // carry over between calls.
                UnityObjects.Data o_Trans = unity.NewDataObject(UnityObjects.DataObjectType.doSafeDepositTrans);

                // Finds the customer's accounting code by walking CLCARD to CRDACREF to EMUHACC
                // for the card whose CODE equals carikod. With Sirketno "001" the tables read
                // LG_001_CLCARD, LG_001_CRDACREF and LG_001_EMUHACC.
                string cari_muhasebe_kodu = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN" + "(SELECT ACCOUNTREF " + " FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + tirnak_kacis(carikod) + "') AND TYP=1)", false);

                // Same walk for the cash card: KSCARD to CRDACREF to EMUHACC. The result later
                // goes into GL_CODE2 on the customer line.
                string kasa_muhasebe_kodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF=(SELECT ACCOUNTREF " + "  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=8 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_KSCARD" + " WHERE CODE LIKE'" + tirnak_kacis(kasakod) + "' ))",false);


                // The customer's trading group and, next, its DEFINITION_ title are read here so
                // they can be copied onto the header and the line.
                string traddinggruop = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_"+mytype_logo.Sirketno+"_CLCARD WHERE CODE LIKE '"+tirnak_kacis(carikod)+"'",false);

                string master_tille_text = sqlsorgularım_logo.sqloku_sorgu("select DEFINITION_ FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + tirnak_kacis(carikod) + "'", false);

                // New must come before any FieldByName assignment, since it starts the record
                // those fields belong to.
                o_Trans.New();
                o_Trans.DataFields.FieldByName("TYPE").Value = 11; // TAHSIL MAKBUZU (Nakit Tahsilat)
                o_Trans.DataFields.FieldByName("SD_CODE").Value = kasakod;       //Cikis yapacak Nakit Kasa kodu
                // DATE receives only the date part, and the time goes into separate HOUR and
                // MINUTE fields; for 14:35:20 that is midnight of that day, 14 and 35, and the
                // seconds are dropped.
                o_Trans.DataFields.FieldByName("DATE").Value = tarih.Date;       //Tarih
                o_Trans.DataFields.FieldByName("HOUR").Value = tarih.Hour;
                o_Trans.DataFields.FieldByName("MINUTE").Value = tarih.Minute;
                // The literal "~" is passed instead of a concrete number; whatever NUMBER holds
                // after a successful Post is what gets stored for the caller.
                o_Trans.DataFields.FieldByName("NUMBER").Value = "~";            //makbuz no otomatik gelsin
                o_Trans.DataFields.FieldByName("AMOUNT").Value = tutar;    //tutar
                o_Trans.DataFields.FieldByName("DESCRIPTION").Value = belgeno + " NOLU NAKİT TAHSİLAT ";   //aciklama fisteki gibi gorunmesi icin bu sekilde yapildi..
                // The customer's DEFINITION_ read above becomes the receipt's title.
                o_Trans.DataFields.FieldByName("MASTER_TITLE").Value = master_tille_text ;  //status cari/ kasa isminden gelecek hesap yeri

                o_Trans.DataFields.FieldByName("AUXIL_CODE").Value =ozelkod ; //Özel Kod 1 Evrak üzerinde.
                o_Trans.DataFields.FieldByName("TRADING_GRP").Value = traddinggruop; // Ticari İşlem Grubu
                o_Trans.DataFields.FieldByName("DOC_DATE").Value = tarih.Date;  ;        //belge tarihi
                o_Trans.DataFields.FieldByName("SALESMAN_CODE").Value = SaticiKodu; // Plasiyer Kodu


                UnityObjects.Lines o_CashTransLines;



                // The customer side of the receipt is carried by a line in the ATTACHMENT_ARP
                // collection rather than by header fields.
                o_CashTransLines = o_Trans.DataFields.FieldByName("ATTACHMENT_ARP").Lines;

                // If AppendLine returns false, none of the line fields are set and the header is
                // still posted as built.
                if (o_CashTransLines.AppendLine())
                {
                    // Index 0 is the line just appended, since this object was created empty by
                    // New.
                    o_CashTransLines[0].FieldByName("ARP_CODE").Value = carikod;    //cari kod
                    // GL_CODE1 takes the customer's accounting code and GL_CODE2 the cash card's,
                    // linking both sides of the entry on one line.
                    o_CashTransLines[0].FieldByName("GL_CODE1").Value = cari_muhasebe_kodu;    //Aktarılan belgede yer alan cari muhasebe kodu aktarılıyor
                    o_CashTransLines[0].FieldByName("GL_CODE2").Value = kasa_muhasebe_kodu;    //Aktarılan belgede yer alan kasa 
                    o_CashTransLines[0].FieldByName("DOC_NUMBER").Value = belgeno;    // belge no
                    // The line repeats the header DESCRIPTION, so both show the same text, for
                    // example "A123 NOLU NAKİT TAHSİLAT " for belgeno A123.
                    o_CashTransLines[0].FieldByName("DESCRIPTION").Value = belgeno + " NOLU NAKİT TAHSİLAT ";    //açıklml
                    // The line CREDIT equals the header AMOUNT; both come from tutar.
                    o_CashTransLines[0].FieldByName("CREDIT").Value = tutar;    //TUTAR
                    o_CashTransLines[0].FieldByName("TRADING_GRP").Value = traddinggruop;    //Ticari İşlem Grubu
                }



                // The error collection is taken before Post but is read only in the failure
                // branch.
                UnityObjects.ValidateErrors errors = o_Trans.ValidateErrors;

                if ((o_Trans.Post()) == true)
                {
                    // The stored number is read back from the object after Post rather than taken
                    // from the "~" set earlier.
                    SonKayitEdilenNakitTahsNo = o_Trans.DataFields.FieldByName("NUMBER").Value.ToString();
                    return true;
                }
                else
                {
                    // One message box is shown per validation entry, combining its Error text and
                    // ID; with zero entries nothing is shown and false is still returned.
                    for (int i = 0; i < errors.Count; i++)
                    {
                        MessageBox.Show("Hata Oluştu Fatura Eklenemedi. Teknik Hata Datayı : " + errors[i].Error + errors[i].ID);
                    }
                    SonKayitEdilenNakitTahsNo = "";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the SQL lookups or UnityObjects, ends here:
                // the message and stack trace are shown, the stored number is cleared and false is
                // returned.
                MessageBox.Show(ex.Message + " :  " + ex.StackTrace, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SonKayitEdilenNakitTahsNo = "";
                return false;
            }
        }


        /// <summary>
        /// Posts a transfer of tutar from cash card borckasa to cash card alacakkasa as one header
        /// with no attached lines. On success it stores the document number in
        /// SonKayitEdilenKasaVirmanBorc and returns true; otherwise it clears that field and
        /// returns false.
        /// </summary>
        public bool Kasa_Virman_ekleme_retkont(DateTime tarih, string belgeno, string ozelkod, string borckasa, string alacakkasa, double tutar, string Aciklamaeki)
        {

            try
            {
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";

                UnityObjects.Data o_Trans = unity.NewDataObject(UnityObjects.DataObjectType.doSafeDepositTrans);

                string borc_kasa_muhasebe_kodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF=(SELECT ACCOUNTREF " + "  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=8 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_KSCARD" + " WHERE CODE LIKE'" + tirnak_kacis(borckasa) + "' ))", false);
                string alacak_kasa_muhasebe_kodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF=(SELECT ACCOUNTREF " + "  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=8 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_KSCARD" + " WHERE CODE LIKE'" + tirnak_kacis(alacakkasa) + "' ))", false);


                // New starts the record before any field is written, as in the other methods.
                o_Trans.New();
                o_Trans.DataFields.FieldByName("TYPE").Value = 73; //Kasa Virmani 73
                o_Trans.DataFields.FieldByName("SD_CODE").Value = borckasa;      //Cikis yapacak Nakit Kasa kodu
                // The header carries both cash cards: SD_CODE gets borckasa and SD_CODE_CROSS gets
                // alacakkasa.
                o_Trans.DataFields.FieldByName("SD_CODE_CROSS").Value = alacakkasa;      //Cikis yapacak Nakit Kasa kodu
                // The cross reference is given the same "~" value as the document number.
                o_Trans.DataFields.FieldByName("CROSS_DATA_REFERENCE").Value = "~";      

                o_Trans.DataFields.FieldByName("DATE").Value = tarih.Date;       //Tarih
                o_Trans.DataFields.FieldByName("HOUR").Value = tarih.Hour;
                o_Trans.DataFields.FieldByName("MINUTE").Value = tarih.Minute;
                o_Trans.DataFields.FieldByName("NUMBER").Value = "~";            //Valenin numarası
                
                o_Trans.DataFields.FieldByName("AMOUNT").Value = tutar;    //tutar
                // With a rate of 1 the transaction-currency amount equals the local amount, so
                // tutar 250.0 gives AMOUNT 250.0 and TC_AMOUNT 250.0.
                o_Trans.DataFields.FieldByName("TC_XRATE").Value = 1;
                o_Trans.DataFields.FieldByName("TC_AMOUNT").Value = tutar;

                // For borckasa K01 and alacakkasa K02 the description reads "K02 Virmanı " and the
                // title "KASA VİRMANI BORÇLU K01 ALACAKLI K02".
                o_Trans.DataFields.FieldByName("DESCRIPTION").Value = alacakkasa+" Virmanı ";   //aciklama fisteki gibi gorunmesi icin bu sekilde yapildi..
                o_Trans.DataFields.FieldByName("MASTER_TITLE").Value = "KASA VİRMANI BORÇLU "+borckasa+ " ALACAKLI "+alacakkasa; 

                o_Trans.DataFields.FieldByName("AUXIL_CODE").Value =ozelkod ; //özel kodu
                o_Trans.DataFields.FieldByName("DOC_DATE").Value = tarih.Date; ;        //belge tarihi



                // The error collection is read only if Post fails, one message box per entry.
                UnityObjects.ValidateErrors errors = o_Trans.ValidateErrors;

                if ((o_Trans.Post()) == true)
                {
                    // The posted number goes into SonKayitEdilenKasaVirmanBorc, which is the field
                    // the failure and exception paths clear.
                    SonKayitEdilenKasaVirmanBorc = o_Trans.DataFields.FieldByName("NUMBER").Value.ToString();
                    return true;
                }
                else
                {
                    for (int i = 0; i < errors.Count; i++)
                    {
                        MessageBox.Show("Hata Oluştu Kasa Virmanı Eklenemedi. Teknik Hata Datayı : " + errors[i].Error + errors[i].ID);
                    }
                    SonKayitEdilenKasaVirmanBorc = "";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported with message and stack trace, the stored transfer number
                // is cleared and false is returned.
                MessageBox.Show(ex.Message + " :  " + ex.StackTrace, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SonKayitEdilenKasaVirmanBorc = "";
                return false;
            }
        }


        /// <summary>
        /// Posts a note collection into cash card kasakodu for the note senetno. The header is
        /// followed by one roll line that holds one nested transaction naming the note. On success
        /// the number goes into SonKayitEdilenKasadanSenetTahsili and true is returned; otherwise
        /// that field is cleared and false is returned.
        /// </summary>
        public bool Kasadana_SenetTahsilati_ekleme_retkont(DateTime tarih, string belgeno, string ozelkod, string kasakodu, string senetno, double tutar, string Aciklamaeki)
        {

            try
            {
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";

                UnityObjects.Data o_Trans = unity.NewDataObject(UnityObjects.DataObjectType.doSafeDepositTrans);

                string kasa_muhasebe_kodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF=(SELECT ACCOUNTREF " + "  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=8 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_KSCARD" + " WHERE CODE LIKE'" + tirnak_kacis(kasakodu) + "' ))", false);

                o_Trans.New();
                o_Trans.DataFields.FieldByName("TYPE").Value = 62; //62-Kasadan Senet Tahsilati
                o_Trans.DataFields.FieldByName("SD_CODE").Value = kasakodu;      //Giriş yapılacak kasa kodu
                o_Trans.DataFields.FieldByName("DATE").Value = tarih.Date;       //Tarih
                o_Trans.DataFields.FieldByName("HOUR").Value = tarih.Hour;
                o_Trans.DataFields.FieldByName("MINUTE").Value = tarih.Minute;
                o_Trans.DataFields.FieldByName("NUMBER").Value = "~";            //Valenin numarası
                
                o_Trans.DataFields.FieldByName("AMOUNT").Value = tutar;    //tutar

                // The note number appears in both the description and the title; for senetno S-15
                // the description is "S-15 Nolu Senet Tahsilatı".
                o_Trans.DataFields.FieldByName("DESCRIPTION").Value = senetno + " Nolu Senet Tahsilatı";   //aciklama fisteki gibi gorunmesi icin bu sekilde yapildi..
                o_Trans.DataFields.FieldByName("MASTER_TITLE").Value = senetno; 

                o_Trans.DataFields.FieldByName("AUXIL_CODE").Value =ozelkod ; //özel kodu

                o_Trans.DataFields.FieldByName("DOC_DATE").Value = tarih.Date; ;        //belge tarihi


                UnityObjects.Lines o_CashTransLines;
                UnityObjects.Lines o_KalemTransactions;

                // The roll record goes into the ATTACHMENT_ROLL collection; index 0 is the line
                // just appended.
                o_CashTransLines = o_Trans.DataFields.FieldByName("ATTACHMENT_ROLL").Lines;
                // If AppendLine fails, neither the roll nor its nested transaction is filled and
                // the header is posted without them.
                if (o_CashTransLines.AppendLine())
                {
                    o_CashTransLines[0].FieldByName("TYPE").Value = 10;//SAYI 10
                    // The roll gets its own "~" number, separate from the header's.
                    o_CashTransLines[0].FieldByName("NUMBER").Value = "~";
                    o_CashTransLines[0].FieldByName("DATE").Value = tarih.Date; ;        //belge tarihi
                    o_CashTransLines[0].FieldByName("PROC_TYPE").Value = 2; //sera numarası 
                    // DOCUMENT_COUNT of 1 matches the single nested transaction appended below.
                    o_CashTransLines[0].FieldByName("DOCUMENT_COUNT").Value = 1;
                    // TOTAL and TC_TOTAL both equal tutar because the rate is 1, mirroring the
                    // header AMOUNT.
                    o_CashTransLines[0].FieldByName("TOTAL").Value = tutar;
                    o_CashTransLines[0].FieldByName("TC_XRATE").Value = 1;
                    o_CashTransLines[0].FieldByName("TC_TOTAL").Value = tutar;
                    // The Aciklamaeki text is written here, on the roll's NOTES1.
                    o_CashTransLines[0].FieldByName("NOTES1").Value = Aciklamaeki;// aciklama


                    // The nested TRANSACTIONS lines belong to the roll line, not to the header.
                    o_KalemTransactions = o_CashTransLines[0].FieldByName("TRANSACTIONS").Lines;
                    if (o_KalemTransactions.AppendLine())
                    {
                        o_KalemTransactions[0].FieldByName("TYPE").Value = 2; //DEYIM 2
                        o_KalemTransactions[0].FieldByName("CURRENT_STATUS").Value = "8";//CARI STATU 8  (14 Senet 8 Caridekı Portföy)              
                        // The note is identified by its number senetno on this nested line.
                        o_KalemTransactions[0].FieldByName("NUMBER").Value = senetno;// senet no
                    }
                }


                // As in the other methods, the collection is read only when Post fails.
                UnityObjects.ValidateErrors errors = o_Trans.ValidateErrors;

                if ((o_Trans.Post()) == true)
                {
                    // After a successful Post the header NUMBER is stored in
                    // SonKayitEdilenKasadanSenetTahsili.
                    SonKayitEdilenKasadanSenetTahsili = o_Trans.DataFields.FieldByName("NUMBER").Value.ToString();
                    return true;
                }
                else
                {
                    for (int i = 0; i < errors.Count; i++)
                    {
                        MessageBox.Show("Hata Oluştu Kasa Virmanı Eklenemedi. Teknik Hata Datayı : " + errors[i].Error + errors[i].ID);
                    }
                    SonKayitEdilenKasadanSenetTahsili = "";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions show message and stack trace, clear the stored number and return
                // false.
                MessageBox.Show(ex.Message + " :  " + ex.StackTrace, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SonKayitEdilenKasadanSenetTahsili = "";
                return false;
            }
        }


        /// <summary>
        /// Posts a credit-card voucher for customer carikod against bank account banka_hesapkodu
        /// without returning a result or storing the posted number. Failures are reported only
        /// through message boxes.
        /// </summary>
        public void kredi_karti_fisi_ekleme(DateTime tarih, string belgeno, string ozelkod, string carikod, string banka_hesapkodu, double tutar, string vadekod, string Aciklamaeki)
        {

            try
            {
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";

                // Credit-card vouchers use the ARAP voucher object type, not the safe-deposit
                // transaction used by the methods above.
                UnityObjects.Data o_Trans = unity.NewDataObject(UnityObjects.DataObjectType.doARAPVoucher);

                
                // zaman paketleme
                object zaman = 0;
                // PackTime fills zaman through the ref argument from hour, minute and second; the
                // packed value is later written to the header TIME field, so here seconds are
                // kept.
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref zaman);


                string cari_muhasebe_kodu = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN" + "(SELECT ACCOUNTREF " + " FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + tirnak_kacis(carikod) + "') AND TYP=1)",false);

                
                // Finds the bank account's accounting code by walking BANKACC to CRDACREF to
                // EMUHACC. The result is written into GL_CODE2, BANK_GL_CODE and BNGL_CODE.
                string muhasebe_banka_kodu = sqlsorgularım_logo.sqloku_sorgu( "SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF =" +
                                      "(SELECT ACCOUNTREF FROM LG_" + mytype_logo.Sirketno + "_CRDACREF " +
                                "  WHERE CARDREF =(SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_BANKACC WHERE CODE = '" + tirnak_kacis(banka_hesapkodu) + "' AND CARDTYPE=5 ) " +
                                " AND TRCODE = 18 AND TYP = 8)",false);



                // An empty or null code only triggers a warning; the voucher is still built and
                // posted with that empty value.
                if (muhasebe_banka_kodu == "" || muhasebe_banka_kodu == null)
                {
                    System.Windows.Forms.MessageBox.Show("Dikkat " + banka_hesapkodu + "  Banka Hesap Koduna Muhasebe Hesabı Tanımlanmamış!!! Aktarılan Fişlerin Muhasebe Kodlarını Kontrol Ediniz!!!.", "Dikkat!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                string traddinggruop = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + tirnak_kacis(carikod) + "'",false);

                string master_tille_text = sqlsorgularım_logo.sqloku_sorgu("select DEFINITION_ FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + tirnak_kacis(carikod) + "'",false);

                o_Trans.New();
                o_Trans.DataFields.FieldByName("TYPE").Value = 70; // Kredi kartı
                o_Trans.DataFields.FieldByName("NUMBER").Value = "~";
                o_Trans.DataFields.FieldByName("DATE").Value = tarih.Date;       //Tarih
                
                // NOTES1 combines the document number with the customer title; for belgeno A123
                // and title XYZ it reads "A123 NOLU VİSA TAHSİLAT CARİ: XYZ".
                o_Trans.DataFields.FieldByName("NOTES1").Value = belgeno + " NOLU VİSA TAHSİLAT CARİ: " + master_tille_text;
                o_Trans.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod ; //özel kodu




                UnityObjects.Lines o_CashTransLines;


                // The voucher's single line goes into the TRANSACTIONS collection; if AppendLine
                // fails the header is still posted.
                o_CashTransLines = o_Trans.DataFields.FieldByName("TRANSACTIONS").Lines;

                if (o_CashTransLines.AppendLine())
                {
                    o_CashTransLines[0].FieldByName("ARP_CODE").Value = carikod;
                    o_CashTransLines[0].FieldByName("BANKACC_CODE").Value = banka_hesapkodu;    //üzerine gelineck hesap
                    // GL_CODE1 takes the customer's accounting code and GL_CODE2 the bank
                    // account's.
                    o_CashTransLines[0].FieldByName("GL_CODE1").Value = cari_muhasebe_kodu;
                    o_CashTransLines[0].FieldByName("GL_CODE2").Value = muhasebe_banka_kodu;    // karşı hesap
                    o_CashTransLines[0].FieldByName("TRADING_GRP").Value = traddinggruop;
                    // vadekod is passed through as PAYMENT_CODE without a lookup.
                    o_CashTransLines[0].FieldByName("PAYMENT_CODE").Value = vadekod;

                    o_CashTransLines[0].FieldByName("DOC_NUMBER").Value = belgeno;
                    o_CashTransLines[0].FieldByName("CREDIT").Value = tutar;    //tutar
                    o_CashTransLines[0].FieldByName("BANK_GL_CODE").Value = muhasebe_banka_kodu;
                }

                // The customer, packed time, bank account and bank accounting code are written on
                // the header too, after the line; all of it happens before Post.
                o_Trans.DataFields.FieldByName("ARP_CODE").Value = carikod;
                o_Trans.DataFields.FieldByName("TIME").Value = zaman;
                o_Trans.DataFields.FieldByName("BANKACC_CODE").Value = banka_hesapkodu;
                o_Trans.DataFields.FieldByName("BNGL_CODE").Value = muhasebe_banka_kodu;





                UnityObjects.ValidateErrors errors = o_Trans.ValidateErrors;

                // On success nothing is recorded, and a failure leaves no trace beyond the message
                // boxes.
                if ((o_Trans.Post()) == true)
                {

                }
                else
                {
                    for (int i = 0; i < errors.Count; i++)
                    {
                        System.Windows.Forms.MessageBox.Show("Hata Oluştu Fatura Eklenemedi. Teknik Hata Datayı : " + errors[i].Error + errors[i].ID);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown with message and stack trace and then swallowed; the caller
                // cannot tell the voucher was not posted.
                MessageBox.Show(ex.Message + " :  " + ex.StackTrace, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does the same work as kredi_karti_fisi_ekleme but also sets SALESMAN_CODE. It returns
        /// true and stores the posted number in SonKayitEdilenKrediKartFisNo on success; otherwise
        /// it clears that field and returns false.
        /// </summary>
        public bool kredi_karti_fisi_ekleme_retkont(DateTime tarih, string belgeno, string ozelkod, string carikod, string banka_hesapkodu, double tutar, string vadekod, string Aciklamaeki, string SaticiKodu)
        {

            try
            {
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";

                UnityObjects.Data o_Trans = unity.NewDataObject(UnityObjects.DataObjectType.doARAPVoucher);


                // zaman paketleme
                object zaman = 0;
                // zaman carries hour, minute and second packed by unity and is written to the
                // header TIME field further down.
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref zaman);


                string cari_muhasebe_kodu = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN" + "(SELECT ACCOUNTREF " + " FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + tirnak_kacis(carikod) + "') AND TYP=1)", false);


                // The bank's accounting code is read once and reused for GL_CODE2, BANK_GL_CODE
                // and BNGL_CODE.
                string muhasebe_banka_kodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF =" +
                                      "(SELECT ACCOUNTREF FROM LG_" + mytype_logo.Sirketno + "_CRDACREF " +
                                "  WHERE CARDREF =(SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_BANKACC WHERE CODE = '" + tirnak_kacis(banka_hesapkodu) + "' AND CARDTYPE=5 ) " +
                                " AND TRCODE = 18 AND TYP = 8)", false);



                // A missing bank accounting code produces a warning, but building and posting
                // continue.
                if (muhasebe_banka_kodu == "" || muhasebe_banka_kodu == null)
                {
                    System.Windows.Forms.MessageBox.Show("Dikkat " + banka_hesapkodu + "  Banka Hesap Koduna Muhasebe Hesabı Tanımlanmamış!!! Aktarılan Fişlerin Muhasebe Kodlarını Kontrol Ediniz!!!.", "Dikkat!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                string traddinggruop = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + tirnak_kacis(carikod) + "'", false);

                string master_tille_text = sqlsorgularım_logo.sqloku_sorgu("select DEFINITION_ FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + tirnak_kacis(carikod) + "'", false);

                o_Trans.New();
                o_Trans.DataFields.FieldByName("TYPE").Value = 70; // Kredi kartı
                o_Trans.DataFields.FieldByName("NUMBER").Value = "~";
                o_Trans.DataFields.FieldByName("DATE").Value = tarih.Date;       //Tarih

                o_Trans.DataFields.FieldByName("NOTES1").Value = belgeno + " NOLU VİSA TAHSİLAT CARİ: " + master_tille_text;
                o_Trans.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod; //özel kodu
                // The salesman code is set on the header only; the line carries no salesman field.
                o_Trans.DataFields.FieldByName("SALESMAN_CODE").Value = SaticiKodu; //Plasiyer kodu SATICI KODU





                UnityObjects.Lines o_CashTransLines;


                o_CashTransLines = o_Trans.DataFields.FieldByName("TRANSACTIONS").Lines;

                
                if (o_CashTransLines.AppendLine())
                {
                    o_CashTransLines[0].FieldByName("ARP_CODE").Value = carikod;
                    o_CashTransLines[0].FieldByName("BANKACC_CODE").Value = banka_hesapkodu;    //üzerine gelineck hesap
                    o_CashTransLines[0].FieldByName("GL_CODE1").Value = cari_muhasebe_kodu;
                    o_CashTransLines[0].FieldByName("GL_CODE2").Value = muhasebe_banka_kodu;    // karşı hesap
                    // TRADING_GRP is assigned only when the lookup returned something non-empty;
                    // otherwise the field keeps whatever default the new line has.
                    if (traddinggruop != "" && traddinggruop != null)
                    {
                        o_CashTransLines[0].FieldByName("TRADING_GRP").Value = traddinggruop;
                    }
                    o_CashTransLines[0].FieldByName("PAYMENT_CODE").Value = vadekod;

                    o_CashTransLines[0].FieldByName("DOC_NUMBER").Value = belgeno;
                    o_CashTransLines[0].FieldByName("CREDIT").Value = tutar;    //tutar
                    o_CashTransLines[0].FieldByName("BANK_GL_CODE").Value = muhasebe_banka_kodu;
                }

                // These header fields repeat the customer, bank account and bank accounting code
                // already set on the line, plus the packed time.
                o_Trans.DataFields.FieldByName("ARP_CODE").Value = carikod;
                o_Trans.DataFields.FieldByName("TIME").Value = zaman;
                o_Trans.DataFields.FieldByName("BANKACC_CODE").Value = banka_hesapkodu;
                o_Trans.DataFields.FieldByName("BNGL_CODE").Value = muhasebe_banka_kodu;





                // The collection is read only after a failed Post, one message box per entry.
                UnityObjects.ValidateErrors errors = o_Trans.ValidateErrors;

                if ((o_Trans.Post()) == true)
                {
                    // After a successful Post the header NUMBER is stored for the caller in
                    // SonKayitEdilenKrediKartFisNo.
                    SonKayitEdilenKrediKartFisNo = o_Trans.DataFields.FieldByName("NUMBER").Value.ToString();
                    return true;
                }
                else
                {
                    for (int i = 0; i < errors.Count; i++)
                    {
                        System.Windows.Forms.MessageBox.Show("Hata Oluştu Kredi Kartı Fişi Eklenemedi. Teknik Hata Datayı : " + errors[i].Error + errors[i].ID);
                    }
                    SonKayitEdilenKrediKartFisNo = "";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions show message and stack trace, clear SonKayitEdilenKrediKartFisNo and
                // return false.
                MessageBox.Show(ex.Message + " :  " + ex.StackTrace, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SonKayitEdilenKrediKartFisNo = "";
                return false;
            }
        }
    }
}

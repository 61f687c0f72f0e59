/*
 * Wraps one UnityObjects application session and writes customer accounts, material cards, sales
 * orders and sales invoices into it. baglanti_kurma must run first: it connects, logs in the user
 * and then the company. The insert methods then build a data object, fill its fields and call
 * Post. baglanti_kes undoes the login steps in reverse order. Results and errors reach callers
 * through return values, public string fields and message boxes. The invoice method also reads
 * lookup values through sqlsorgularım_logo.sqloku_sorgu, from tables whose names include
 * mytype_logo.Sirketno.
 */
using System;
using System.Windows.Forms;

namespace SellaRix
{
    public partial class lobjectsdll
    {
        /// <summary>
        /// Backing value for isyeri, which starts at 0 until a caller sets it.
        /// </summary>
        int t_isyerino;
        /// <summary>
        /// Backing value for bolum, which starts at 0 until a caller sets it.
        /// </summary>
        int t_bolum;

        /// <summary>
        /// The invoice method writes this value as DIVISION on both the invoice header and its
        /// dispatch line, so it must be set before that method is called.
        /// </summary>
        public int isyeri
        {
            get { return t_isyerino; }
            set { t_isyerino = value; }
        }
        /// <summary>
        /// The invoice method writes this value as the invoice header DEPARTMENT field.
        /// </summary>
        public int bolum
        {
            get { return t_bolum; }
            set { t_bolum = value; }
        }

        /// <summary>
        /// Row-level problem text from the invoice method. It is cleared at the start of each call.
        /// A zero quantity replaces the text, and a missing price appends to it.
        /// </summary>
        public string donene_satir_hatasi;
        /// <summary>
        /// Outcome text of the invoice method. It holds a success line or the last validation
        /// error, and stays empty if an exception stopped the call before Post.
        /// </summary>
        public string donen_bilgi_hata;
        /// <summary>
        /// Validation errors from the last failed cari_eklemek call. It is written only on failure,
        /// so a later success leaves the earlier text in place.
        /// </summary>
        public string cari_eklemekHatasi;
        public string LastSavedNumber_Satis_Faturasi_Ekle_birimli;
        public string LastSavedNumber_Satis_Irsaliyesi_Ekle_birimli;
        public string SonKayitEdilenCekBordroNo;
        public string SonKayitEdilenSenetBordroNo;
        public string SonKayitEdilenNakitTahsNo;
        public string SonKayitEdilenKrediKartFisNo;
        public string SonKayitEdilenKasaVirmanBorc;
        public string SonKayitEdilenKasadanSenetTahsili;
        public string LastSavedNumber_FiyatNumber;
        public string LastSavedNumber_satis_siparis_ekle_birimli;
        public string LastSavedNumber_satis_siparis_ekle_birimliDovizli;
        public string LastSavedNumber_Genel_Fatura_Ekle_birimli;


        /// <summary>
        /// Created with the object, so each lobjectsdll instance has its own session. Every method
        /// here works through it and needs baglanti_kurma to have succeeded first.
        /// </summary>
        UnityObjects.UnityApplication unity = new UnityObjects.UnityApplication();

        /// <summary>
        /// Logs in step by step and returns early only when connect, user login and company login
        /// all succeed. When a step fails, it shows the last error string and undoes the steps
        /// already taken before falling through.
        /// </summary>
        public void baglanti_kurma(string kulad, string kulsifre, int firmano, bool web)
        {
            if (unity.Connect())
            {
                if (unity.UserLogin(kulad, kulsifre))
                {
                    // Set after the user login and before the company login, so the web flag is in
                    // place when the company is opened.
                    unity.ForWebUse = web;
                    if (unity.CompanyLogin(firmano, 0))
                    {
                        return;
                    }

                    else
                    {
                        // The user is logged out here. Control then reaches the Disconnect below,
                        // so a failed company login leaves no open session.
                        MessageBox.Show("Logoya Bağlanılamadı ! Hata : " + unity.GetLastErrorString());
                        unity.UserLogout();
                    }
                }

                else
                {
                    MessageBox.Show("Logoya Bağlanılamadı ! Hata : " + unity.GetLastErrorString());
                }
                // Reached after either login failure. It closes the connection that Connect
                // opened.
                unity.Disconnect();
            }

            MessageBox.Show("Logoya Bağlanılamadı ! Hata : " + unity.GetLastErrorString());
        }

        /// <summary>
        /// Tears the session down in the reverse order of baglanti_kurma. Each call has its own
        /// empty catch, so a failure in one step, such as no company being logged in, still lets
        /// the later steps run.
        /// </summary>
        public void baglanti_kes()
        {
            try
            {
                unity.CompanyLogout();
            }
            catch { }
            try
            {
                unity.UserLogout();
            }
            catch { }
            try
            {
                unity.Disconnect();
            }
            catch { }
        }


        /// <summary>
        /// Creates one customer or supplier account record. The address is upper-cased and split at
        /// 49 characters into ADDRESS1 and ADDRESS2. Most risk and browse fields get fixed values.
        /// The method returns true when Post succeeds. Otherwise it stores the validation errors in
        /// cari_eklemekHatasi and shows them only when mesajgoster is true.
        /// </summary>
        public bool cari_eklemek(int tur, string kod, string ad, string adres, string mahalle, string ilce, string il, string ulke,
            string postakodu, string tel, string tel2, string fax, string vergino, string vergidairesi, string vergidairekodu, string ilgili, string email,
            string websitesi, string muhasebekodu, string extrabilgi, string logoid, string ozelkod5, string ozelkod, string yetkikodu, bool mesajgoster)
        {
            string tadres = Microsoft.VisualBasic.Strings.UCase(adres);
            int uzunluk = Microsoft.VisualBasic.Strings.Len(tadres);
            string adres1 = "", adres2 = "";
            // Split example: 30 characters go wholly to adres1. 60 characters give 49 to adres1
            // and 11 to adres2. At 98 or more the whole remainder goes to adres2, so 120
            // characters give 49 and 71.
            if (uzunluk < 49) { adres1 = tadres.Substring(0, uzunluk); }
            else if (uzunluk < 98) { adres1 = tadres.Substring(0, 49); adres2 = tadres.Substring(49, uzunluk - 49); }
            else { adres1 = tadres.Substring(0, 49); adres2 = tadres.Substring(49, uzunluk - 49);}


            UnityObjects.Data data = unity.NewDataObject(UnityObjects.DataObjectType.doAccountsRP);
            // New must come before any field is written, because it starts the empty record that
            // FieldByName fills.
            data.New();
            data.DataFields.FieldByName("ACCOUNT_TYPE").Value = tur;
            data.DataFields.FieldByName("CODE").Value = kod;
            data.DataFields.FieldByName("TITLE").Value = ad;
            data.DataFields.FieldByName("ADDRESS1").Value = adres1;
            data.DataFields.FieldByName("ADDRESS2").Value = adres2;
            data.DataFields.FieldByName("DISTRICT").Value = mahalle;
            data.DataFields.FieldByName("TOWN").Value = ilce;
            data.DataFields.FieldByName("CITY").Value = il;
            data.DataFields.FieldByName("COUNTRY").Value = ulke;
            data.DataFields.FieldByName("POSTAL_CODE").Value = postakodu;
            data.DataFields.FieldByName("TELEPHONE1").Value = tel;
            data.DataFields.FieldByName("TELEPHONE2").Value = tel2;
            data.DataFields.FieldByName("FAX").Value = fax;
            data.DataFields.FieldByName("TAX_ID").Value = vergino;
            data.DataFields.FieldByName("TAX_OFFICE").Value = vergidairesi;
            data.DataFields.FieldByName("TAX_OFFICE_CODE").Value = vergidairekodu;
            data.DataFields.FieldByName("CONTACT").Value = ilgili;
            data.DataFields.FieldByName("E_MAIL").Value = email;
            data.DataFields.FieldByName("WEB_URL").Value = websitesi;
            data.DataFields.FieldByName("GL_CODE").Value = muhasebekodu;
            data.DataFields.FieldByName("SUBSCRIBER_EXT").Value = extrabilgi;
            data.DataFields.FieldByName("LOGOID").Value = logoid;
            data.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
            data.DataFields.FieldByName("AUTH_CODE").Value = yetkikodu;
            // From here to RSKLIM_CNTRL and the ACTION and RISK fields below, values are constants
            // that no parameter changes, so every account created here gets the same settings.
            data.DataFields.FieldByName("CORRESP_LANG").Value = 1;
            data.DataFields.FieldByName("RISKFACT_CHQ").Value = 1;
            data.DataFields.FieldByName("RISKFACT_PROMNT").Value = 1;
            data.DataFields.FieldByName("INVOICE_PRNT_CNT").Value = 1;
            data.DataFields.FieldByName("ORD_DAY").Value = 127;
            data.DataFields.FieldByName("PURCHBRWS").Value = 1;
            data.DataFields.FieldByName("SALESBRWS").Value = 1;
            data.DataFields.FieldByName("IMPBRWS").Value = 1;
            data.DataFields.FieldByName("EXPBRWS").Value = 1;
            data.DataFields.FieldByName("FINBRWS").Value = 1;
            data.DataFields.FieldByName("RISK_TYPE1").Value = 1;
            data.DataFields.FieldByName("RISK_TYPE3").Value = 1;
            data.DataFields.FieldByName("RISK_TYPE4").Value = 1;
            data.DataFields.FieldByName("RISK_TYPE5").Value = 1;
            data.DataFields.FieldByName("RISK_TYPE7").Value = 1;
            data.DataFields.FieldByName("RISK_TYPE8").Value = 1;
            data.DataFields.FieldByName("RISK_TYPE8").Value = 1;
            data.DataFields.FieldByName("RSKLIM_CNTRL").Value = 1;
            data.DataFields.FieldByName("ACTION_CREDHOLD_DESP").Value = 2;
            data.DataFields.FieldByName("ACTION_CREDHOLD_ACC").Value = 2;
            data.DataFields.FieldByName("ACC_RISK_TOTAL").Value = 2;
            data.DataFields.FieldByName("DESP_RISK_OVER_SUGG").Value = 2;
            data.DataFields.FieldByName("AUXIL_CODE5").Value = ozelkod5;
            
            // The error collection is taken before Post and read only after a failed Post, when it
            // holds the rejection reasons.
            UnityObjects.ValidateErrors valErr = data.ValidateErrors;
            if (data.Post() == true)
            {
                return true;
            }
            else
            {
                // Validation Hataları varsa ekrana bilgi veriliyor.
                string dondur = "";
                for (int i = 0; i < valErr.Count; i++)
                {
                    // Each error becomes "Error - ID;" followed by a space, a newline and a
                    // carriage return, so several errors appear one per line.
                    dondur += string.Format("{0} - {1};", valErr[i].Error, valErr[i].ID) + " \n\r";
                }
                // Stored before the optional message box, so a caller that passes mesajgoster
                // false can still read the reasons.
                cari_eklemekHatasi = dondur;

                if (mesajgoster)
                    messageboxlarım_logo.hata_mesaj(dondur, "Cari Hesap Aktarım !");
                return false;
            }
        }

        /// <summary>
        /// Creates one material card. The single kdv rate is written to all four VAT fields:
        /// purchase, sale and both return rates. The method returns true on a successful Post and
        /// false on validation failure or on any exception, which is shown in a message box.
        /// </summary>
        public bool Malzeme_ekle(int tur,string kod, string ad, string ureticikod, double kdv, string odemekodu, string birimsetikodu)
        {
            try
            {
                UnityObjects.Data data = unity.NewDataObject(UnityObjects.DataObjectType.doMaterial);
                data.New();
                data.DataFields.FieldByName("CARD_TYPE").Value = tur;
                data.DataFields.FieldByName("CODE").Value = kod;
                data.DataFields.FieldByName("NAME").Value = ad;
                data.DataFields.FieldByName("PRODUCER_CODE").Value = ureticikod;
                data.DataFields.FieldByName("VAT").Value = kdv;
                data.DataFields.FieldByName("SELVAT").Value = kdv;
                data.DataFields.FieldByName("RETURNVAT").Value = kdv;
                data.DataFields.FieldByName("RETURNPRVAT").Value = kdv;
                data.DataFields.FieldByName("PAYMENT_CODE").Value = odemekodu;
                data.DataFields.FieldByName("UNITSET_CODE").Value = birimsetikodu;
                // Read after a failed Post. Each validation error is then written to the console
                // and shown in its own message box.
                UnityObjects.ValidateErrors valErr = data.ValidateErrors;
                if (data.Post() == true)
                {
                    return true;
                }
                else
                {
                    Console.WriteLine("{0} firması eklenemedi.", "Firma Adı");
                    for (int i = 0; i < valErr.Count; i++)
                    {
                        Console.WriteLine("{0} - {1};", valErr[i].Error, valErr[i].ID);
                        MessageBox.Show("{0} - {1};Hata Oluştu Fatura Eklenemedi. Teknik Hata Datayı : " + valErr[i].Error + valErr[i].ID);
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Hata Oluştu! Detay:" + e.Message);
                return false;
            }
            
        }

        /// <summary>
        /// Takes no input and fills every field from literal values, so each call submits the same
        /// order content. The outcome is only written to the console.
        /// </summary>
        public void siparis_ekleme_ornek()
        {
            UnityObjects.Data data = unity.NewDataObject(UnityObjects.DataObjectType.doSalesOrderSlip);
            data.New();
            data.DataFields.FieldByName("NUMBER").Value = "Sipariş No";
            data.DataFields.FieldByName("DATE").Value = "Tarih";
            data.DataFields.FieldByName("TIME").Value = "Zaman";
            data.DataFields.FieldByName("ARP_CODE").Value = "Firma Kodu";
            data.DataFields.FieldByName("TOTAL_NET").Value = "Toplam Tutar";
            data.DataFields.FieldByName("SALESMAN_CODE").Value = "Satıcı Kodu";
            data.DataFields.FieldByName("NOTES1").Value = "Not 1";
            data.DataFields.FieldByName("NOTES2").Value = "Not 2";
            data.DataFields.FieldByName("NOTES3").Value = "Not 3";
            data.DataFields.FieldByName("NOTES4").Value = "Not 4";
            data.DataFields.FieldByName("ORDER_STATUS").Value = 4;
            data.DataFields.FieldByName("WITH_PAYMENT").Value = 1;
            // AppendLine adds the first transaction line, which is then addressed as index 0.
            UnityObjects.Lines trans = data.DataFields.FieldByName("TRANSACTIONS").Lines;
            if (trans.AppendLine() == true)
            {
                trans[0].FieldByName("TYPE").Value = 4;
                trans[0].FieldByName("MASTER_CODE").Value = "Ürün Kodu";
                trans[0].FieldByName("QUANTITY").Value = "Sayıs";
                trans[0].FieldByName("PRICE").Value = "Tutar";
                trans[0].FieldByName("TOTAL").Value = "Toplam Tutar";                
                trans[0].FieldByName("UNIT_CODE").Value = "Adet";
                trans[0].FieldByName("PC_PRICE").Value = "Tutar";
                trans[0].FieldByName("TOTAL_NET").Value = "Toplam Tutar";
                trans[0].FieldByName("VAT_RATE").Value = "KDV";
                trans[0].FieldByName("VAT_INCLUDED").Value = 1;
            }
            data.DataFields.FieldByName("ITEXT").Value = "Ekstra bilgi alanı";
            UnityObjects.ValidateErrors valErr = data.ValidateErrors;
            if (data.Post() == true)
            {
                Console.WriteLine("Sipariş Eklendi");
            }
            else
            {
                Console.WriteLine("Sipariş Eklenemedi");
                for (int i = 0; i < valErr.Count; i++)
                    Console.WriteLine("{0} - {1};", valErr[i].Error, valErr[i].ID);
            }
        }

        /// <summary>
        /// Posts one sales invoice. satirlar columns are read by position: 0 material code, 1
        /// quantity, 2 unit price, 3 payment code, and 4 to 8 five discount percentages. The method
        /// sets up header lookups, the description notes and a single dispatch line. Then, per row,
        /// it adds a material line followed by one discount line per nonzero rate, and calls Post.
        /// Outcome text goes to donen_bilgi_hata. Any exception is shown and not rethrown.
        /// </summary>
        public void fatura_ekleme_lobject_anabirim(int fattur, string fatno, DateTime tarih, string belgeno, string ozelkod, string carikod,
     string stkod, int ambarkod, double toplamtutar, int genelvade, string Aciklama, System.Data.DataTable satirlar)
        {
            try
            {
                // Both outcome fields are cleared first, so text from an earlier invoice cannot be
                // read as this invoice's result.
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                //Fatura Object Oluşturma
                UnityObjects.Data data = unity.NewDataObject(UnityObjects.DataObjectType.doSalesInvoice);

                // Saat Oluşturma
                object objTime = 0;                
                // PackTime turns the hour, minute and second of tarih into the packed value used
                // for TIME on both the header and the dispatch line.
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref objTime);

                // A null code becomes empty, and each single quote is doubled so the code stays
                // inside the SQL literal. For example, A'B becomes A''B. The unchanged carikod is
                // still what goes into ARP_CODE.
                string carikod_sql = (carikod ?? "").Replace("'", "''");

                // Finds the ledger code linked to the customer card through CRDACREF rows with
                // TRCODE 5 and TYP 1. LIKE without a wildcard matches the code exactly unless the
                // code itself holds % or _.
                string gl_code_fatura = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_"+ mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF " +  
                                 " FROM LG_"+ mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 " +
                                 "AND CARDREF IN (SELECT LOGICALREF FROM LG_"+ mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE'" + carikod_sql + "') AND TYP=1)", false);

                // The customer's trading group, which is copied into the header TRADING_GRP.
                string TRADING_GRP_kodu = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_"+ mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + carikod_sql + "'", false);
                //Fatura Genel Bilgileri (Zorunlu Alanlar !!)
                string tAciklama = Microsoft.VisualBasic.Strings.UCase(Aciklama);
                // The upper-cased description is cut into up to four 49-character notes. For
                // example, 120 characters give 49, 49 and 22. 200 characters give 49, 49, 49 and
                // 49, and the last 4 characters are dropped because adres4 is capped at 49.
                int uzunluk = Microsoft.VisualBasic.Strings.Len(tAciklama);
                string adres1="", adres2="", adres3="", adres4="";
                if (uzunluk < 49) { adres1 = tAciklama.Substring(0, uzunluk); }
                else if (uzunluk < 98) { adres1 = tAciklama.Substring(0, 49); adres2 = tAciklama.Substring(49, uzunluk - 49); }
                else if (uzunluk < 147) { adres1 = tAciklama.Substring(0, 49); adres2 = tAciklama.Substring(49, 49); adres3 = tAciklama.Substring(98, uzunluk - 98); }
                else { adres1 = tAciklama.Substring(0, 49); adres2 = tAciklama.Substring(49, 49); adres3 = tAciklama.Substring(98, 49); adres4 = tAciklama.Substring(147, uzunluk - 147); if (adres4.Length > 49) { adres4 = tAciklama.Substring(147, 49); } }

                // New starts the empty invoice record, so it must come before the header field
                // writes.
                data.New();
                data.DataFields.FieldByName("NUMBER").Value = fatno; //Fatura Numarası
                data.DataFields.FieldByName("DATE").Value = tarih; //Fatura Tarihi
                data.DataFields.FieldByName("TIME").Value = objTime; //Fatura Saati
                data.DataFields.FieldByName("ARP_CODE").Value = carikod; //Cari Kodu
                data.DataFields.FieldByName("TYPE").Value = fattur; //Fatura Türü => 8 Satış Faturası
                data.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar; //Toplam Tutar
                data.DataFields.FieldByName("SALESMAN_CODE").Value = stkod; //Satış Rep. Kodu
                data.DataFields.FieldByName("SOURCE_WH").Value = ambarkod; //Lokal Ambar Kodu (Çıkış Yeri)
                data.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;//Özel Kodu
                data.DataFields.FieldByName("GL_CODE").Value = gl_code_fatura;//Muhasebe Kodu
                // Fixed creator value. It is the same for every invoice posted here.
                data.DataFields.FieldByName("CREATED_BY").Value = 1;//Servis, Prog, Elle vs.
                data.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;// İrsaliye Numarası
                data.DataFields.FieldByName("DIVISION").Value = isyeri;//İşyeri Kodu
                data.DataFields.FieldByName("AUTH_CODE").Value = "";//Onay kodu
                data.DataFields.FieldByName("DEPARTMENT").Value = bolum;//Bölümlü muhasebe bölüm kodu
                data.DataFields.FieldByName("TRADING_GRP").Value = TRADING_GRP_kodu;//I.G Kodu
                data.DataFields.FieldByName("NOTES1").Value = adres1;//Açıklama
                data.DataFields.FieldByName("NOTES2").Value = adres2;//Açıklama
                data.DataFields.FieldByName("NOTES3").Value = adres3;//Açıklama
                data.DataFields.FieldByName("NOTES4").Value = adres4;//Açıklama
                data.DataFields.FieldByName("ITEXT").Value = "Ekstra bilgi alanı";

                // One dispatch line is attached that carries fatno as its own number, original
                // number and invoice number, and is marked as invoiced. If AppendLine returns
                // false, the invoice is posted without it.
                UnityObjects.Lines despatches = data.DataFields.FieldByName("DISPATCHES").Lines;
                if (despatches.AppendLine() == true)
                {
                    despatches[0].FieldByName("TYPE").Value = fattur; //Fatura Türü => 8 Satış Faturası
                    despatches[0].FieldByName("NUMBER").Value = fatno; //Fatura Numarası
                    despatches[0].FieldByName("ORIG_NUMBER").Value = fatno; //Fatura Numarası
                    despatches[0].FieldByName("DATE").Value = tarih; //Fatura Tarihi
                    despatches[0].FieldByName("TIME").Value = objTime; //Fatura Saati
                    despatches[0].FieldByName("DOC_NUMBER").Value = belgeno;// İrsaliye Numarası
                    despatches[0].FieldByName("INVOICE_NUMBER").Value = fatno; // Fatura Numarası
                    despatches[0].FieldByName("ARP_CODE").Value = carikod; //Cari Kodu
                    despatches[0].FieldByName("INVOICED").Value = 1;// Faturalaşma Durumu 
                    // genelvade goes only to this dispatch line. Each material line gets its own
                    // payment code from the row or the item card.
                    despatches[0].FieldByName("PAYMENT_CODE").Value = genelvade;//Vade kodu
                    despatches[0].FieldByName("SALESMANCODE").Value = stkod; //Satış Rep. Kodu
                    despatches[0].FieldByName("DIVISION").Value = isyeri;//İşyeri Kodu
                    despatches[0].FieldByName("SOURCE_WH").Value = ambarkod;//Ambar Kodu 
                    // ambarkod serves as both the warehouse and the cost group, here and on each
                    // material line.
                    despatches[0].FieldByName("SOURCE_COST_GRP").Value = ambarkod;//Maliyet Grubu
                }


                //Kalemlerin Eklenmesi
                UnityObjects.Lines trans = data.DataFields.FieldByName("TRANSACTIONS").Lines;
                // Index of the next transaction line. It grows by one for the material line and by
                // one for each nonzero discount. Example: row A with rates 10 and 5 fills 0, 1 and
                // 2, and a following row B with no discounts lands at 3.
                int t = 0;

                foreach (System.Data.DataRow satir in satirlar.Rows)
                {
                    // When AppendLine returns false, the whole row, including its discounts, is
                    // skipped and t does not move.
                    if (trans.AppendLine() == true)
                    {
                        String malzeme_kodu = satir[0].ToString();
                        string malzeme_kodu_sql = malzeme_kodu.Replace("'", "''");
                        // The item's VAT rate is read as text and converted to an integer. Text
                        // that is not a whole number makes Convert.ToInt32 throw, which ends the
                        // whole invoice in the outer catch before Post.
                        int malzeme_kdv = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_"+ mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + malzeme_kodu_sql + "'", false));
                        // These defaults stay for any VAT rate other than 1, 8 or 18. For example,
                        // VAT 0 keeps 600.01.018 and 391.01.018. The 18 branch sets the same pair.
                        string gl_code1_eski = "600.01.018";//Ürün Satışları 

                        string gl_code2_eski = "391.01.018";// Yurt İçi Satışlar

                        if (malzeme_kdv == 1)
                        {
                            gl_code2_eski = "391.01.001"; //Yurt İçi Satışlar
                            gl_code1_eski = "600.01.001";//Kdv'yi  belirler
                        }
                        if (malzeme_kdv == 8)
                        {
                            gl_code2_eski = "391.01.008"; // Yurt İçi Satışlar
                            gl_code1_eski = "600.01.008";//Kdv'yi  belirler
                        }
                        if (malzeme_kdv == 18)
                        {
                            gl_code2_eski = "391.01.018"; // Yurt İçi Satışlar
                            gl_code1_eski = "600.01.018";//Kdv'yi  belirler
                        }


                        // The row's payment code wins. When it is empty, the item card's payment
                        // plan code is looked up, and an empty result becomes "0".
                        string vadetipi = satir[3].ToString();
                        if (satir[3].ToString() == "")
                        {
                            vadetipi = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_"+ mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_"+ mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + malzeme_kodu_sql + "')", false);
                            if (vadetipi == "")
                            { vadetipi = "0"; }
                        }

                        double miktar = 0;
                        // Convert.ToDouble keeps a fractional quantity as given. A zero quantity
                        // is reported, then replaced by 1 so the line can still be posted.
                        miktar = Convert.ToDouble(satir[1]);
                        if (miktar == 0)
                        {
                            // Assigned with = rather than appended, so it replaces any earlier row
                            // text from this same call.
                            donene_satir_hatasi = fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                            MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            miktar = 1;
                        }
                        // The price falls back in order: the row price, then a customer-specific
                        // price list entry, then a general price list entry for the item. If all
                        // three are zero, the line is still posted at zero after a warning.
                        double tutar = Convert.ToDouble(satir[2]);
                        //Fiyat Listesindeki Kartlarda Cari Hesabın Ortalama Fiyatt Kontrolü
                        if (tutar == 0)
                        {
                            // Takes a PTYPE 2, ACTIVE 0 price row for this customer and item whose
                            // BEGDATE to ENDDATE range covers the invoice date. The date literal
                            // is built from day, month and year without padding, and style 103
                            // reads it day first.
                            tutar = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_"+ mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND " +
                                  " (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND " +
                                  " CLIENTCODE LIKE '" + carikod_sql + "' AND CARDREF IN (SELECT LOGICALREF FROM LG_"+ mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malzeme_kodu_sql + "')", false));
                        }
                        //Fiyat Listesindeki Kartlarda Malzeme Ortalama Fiyat Kontrolü
                        if (tutar == 0)
                        {
                            // Same price lookup as above without the customer condition, so any
                            // matching price row for the item can be used.
                            tutar = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_"+ mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND " +
                                  " (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND " +
                                  " CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malzeme_kodu_sql + "')", false));
                        }
                        if (tutar == 0)
                        {
                            // Appended, so several priceless rows in one invoice leave one message
                            // each in the text.
                            donene_satir_hatasi = donene_satir_hatasi + " " + fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ";
                            MessageBox.Show(fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ", "Birim Fiyat Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }                  
                       
                        //Sepet için Ana Birim Kodu
                        string ana_Birim_Kodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND " +
                                " UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malzeme_kodu_sql + "') ", false);
                        // Unit code choice: first a unit in the item's set whose code starts with
                        // AD, then the set's main unit, then the literal AD. Each fallback fires
                        // only on null, not on an empty string.
                        if (ana_Birim_Kodu == null)
                        {
                            ana_Birim_Kodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE MAINUNIT=1  AND " +
                               " UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malzeme_kodu_sql + "') ", false);
                        }
                        if (ana_Birim_Kodu == null)
                        {
                            ana_Birim_Kodu = "AD";
                        }

                        // The line total is unit price times quantity. For example, 12.5 × 4 = 50.
                        // The same value feeds TOTAL, TOTAL_NET and the discount base.
                        double kalem_toplam = tutar * miktar;

                        //Fatura Kalem Bilgileri (Zorunlu Alanlar !!)
                        trans[t].FieldByName("TYPE").Value = 0;//Hangi Tip Olacak OnayKodu
                        trans[t].FieldByName("MASTER_CODE").Value = malzeme_kodu; // Malzeme Kodu        
                        trans[t].FieldByName("QUANTITY").Value = miktar; // Malzeme Sayısı Kodu        
                        trans[t].FieldByName("PRICE").Value = tutar; //Malzeme Birim Fiyatı    
                        trans[t].FieldByName("TOTAL").Value = kalem_toplam; //Malzeme  Toplam Tutarı               
                        trans[t].FieldByName("UNIT_CODE").Value = ana_Birim_Kodu; //Birim Kodu (AD)
                        trans[t].FieldByName("PC_PRICE").Value = tutar; //Birim Dövizli Fiyatı
                        trans[t].FieldByName("TOTAL_NET").Value = kalem_toplam; //Fatura Kalem Toplam Tutarı = PRICE * QUANTITY
                        trans[t].FieldByName("VAT_RATE").Value = malzeme_kdv;//KDV
                        // Convert.ToDouble keeps any fraction of the factor product. It throws
                        // if the query gives empty text, which ends the invoice in the outer catch.
                        double unit_conv_2 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(
                    "SELECT CONVFACT1 * CONVFACT2  FROM LG_"+ mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN "
                    + "(SELECT LOGICALREF FROM LG_"+ mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malzeme_kodu_sql + "') ORDER BY IT.ITEMREF", false));
                        // Counts the units in the item's unit set. The count decides how many
                        // UNIT_CONVn fields are written below, and a set of 1 writes none.
                        int unit_conv_sayisi = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(
                        " SELECT COUNT(CODE) FROM LG_"+ mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN "
                        + "(SELECT UNITSETREF FROM LG_"+ mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malzeme_kodu_sql + "' ) ", false));
                        // Only when the AD-prefixed unit code is exactly "AD." does the line get
                        // the second unit line's conversion factor and weight. Otherwise it gets
                        // factor 1 and the first unit line's weight.
                        if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND " +
                           " UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malzeme_kodu_sql + "') ", false) == "AD.")
                        {
                            double agirlik;
                            try
                            {
                                agirlik = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN "
                        + "(SELECT LOGICALREF FROM LG_"+ mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malzeme_kodu_sql + "') ORDER BY IT.ITEMREF", false));
                            }
                            catch { agirlik = 0; }
                            // The blocks build on each other: with 3 units, UNIT_CONV1 becomes
                            // unit_conv_2, and UNIT_CONV2 and UNIT_CONV3 become 1. With 4 or more
                            // units, UNIT_CONV4 is also set to 1.
                            if (unit_conv_sayisi > 1)
                            {
                                trans[t].FieldByName("UNIT_CONV2").Value = 1;
                                trans[t].FieldByName("UNIT_CONV1").Value = unit_conv_2;
                            }
                            if (unit_conv_sayisi > 2)
                            {
                                trans[t].FieldByName("UNIT_CONV3").Value = 1;
                                trans[t].FieldByName("UNIT_CONV2").Value = 1;
                                trans[t].FieldByName("UNIT_CONV1").Value = unit_conv_2;
                            }
                            if (unit_conv_sayisi > 3)
                            {
                                trans[t].FieldByName("UNIT_CONV4").Value = 1;
                                trans[t].FieldByName("UNIT_CONV3").Value = 1;
                                trans[t].FieldByName("UNIT_CONV2").Value = 1;
                                trans[t].FieldByName("UNIT_CONV1").Value = unit_conv_2;
                            }
                            // Weight is stored in UNIT_CONV8. A weight that fails to convert
                            // becomes 0 through the catch above instead of ending the invoice.
                            trans[t].FieldByName("UNIT_CONV8").Value = agirlik;
                        }
                        else
                        {
                            double agirlik;
                            try
                            {
                                agirlik = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=1 AND ITEMREF IN "
                        + "(SELECT LOGICALREF FROM LG_"+ mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malzeme_kodu_sql + "') ORDER BY IT.ITEMREF", false));
                            }
                            catch { agirlik = 0; }
                            // Same cumulative pattern as the AD. branch, but every factor,
                            // including UNIT_CONV1, is 1.
                            if (unit_conv_sayisi > 1)
                            {
                                trans[t].FieldByName("UNIT_CONV2").Value = 1;
                                trans[t].FieldByName("UNIT_CONV1").Value = 1;
                            }
                            if (unit_conv_sayisi > 2)
                            {
                                trans[t].FieldByName("UNIT_CONV3").Value = 1;
                                trans[t].FieldByName("UNIT_CONV2").Value = 1;
                                trans[t].FieldByName("UNIT_CONV1").Value = 1;
                            }
                            if (unit_conv_sayisi > 3)
                            {
                                trans[t].FieldByName("UNIT_CONV4").Value = 1;
                                trans[t].FieldByName("UNIT_CONV3").Value = 1;
                                trans[t].FieldByName("UNIT_CONV2").Value = 1;
                                trans[t].FieldByName("UNIT_CONV1").Value = 1;
                            }
                            trans[t].FieldByName("UNIT_CONV8").Value = agirlik;
                        }

                        double sat_iSK1 = Convert.ToDouble(satir[4]);
                        double sat_iSK2 = Convert.ToDouble(satir[5]);
                        double sat_iSK3 = Convert.ToDouble(satir[6]);
                        double sat_iSK4 = Convert.ToDouble(satir[7]);
                        double sat_iSK5 = Convert.ToDouble(satir[8]);
                        double sat_iskonto_1 = 0;
                        double sat_iskonto_2 = 0;
                        double sat_iskonto_3 = 0;
                        double sat_iskonto_4 = 0;
                        double sat_iskonto_5 = 0;
                        //Hangi iskonto 1 indirim miktarı
                        double sat_iskonto_flg = 0;
                        // Discounts cascade: the first applies to the full line total, and each
                        // later one applies to what remains. Example: total 200 with rates 10 and
                        // 5 gives 20, leaving 180, then 9, leaving 171, for a combined discount of
                        // 29.
                        double second_line = kalem_toplam;

                        if (sat_iSK1 != 0)
                        {
                            sat_iskonto_1 = kalem_toplam / 100 * sat_iSK1;
                            sat_iskonto_flg = sat_iskonto_flg + sat_iskonto_1;
                            // sat_iskonto_flg equals sat_iskonto_1 at this point because it starts
                            // at 0, so the remainder becomes the total minus the first discount.
                            second_line = second_line - sat_iskonto_flg;
                        }
                        if (sat_iSK2 != 0)
                        {
                            sat_iskonto_2 = second_line / 100 * sat_iSK2;
                            sat_iskonto_flg = sat_iskonto_flg + sat_iskonto_2;
                            second_line = second_line - sat_iskonto_2;
                        }
                        if (sat_iSK3 != 0)
                        {
                            sat_iskonto_3 = second_line / 100 * sat_iSK3;
                            sat_iskonto_flg = sat_iskonto_flg + sat_iskonto_3;
                            second_line = second_line - sat_iskonto_3;
                        }
                        if (sat_iSK4 != 0)
                        {
                            sat_iskonto_4 = second_line / 100 * sat_iSK4;
                            sat_iskonto_flg = sat_iskonto_flg + sat_iskonto_4;
                            second_line = second_line - sat_iskonto_4;
                        }
                        if (sat_iSK5 != 0)
                        {
                            sat_iskonto_5 = second_line / 100 * sat_iSK5;
                            sat_iskonto_flg = sat_iskonto_flg + sat_iskonto_5;
                            second_line = second_line - sat_iskonto_5;
                        }                        

                        // The ledger pair chosen from the item's VAT rate above.
                        trans[t].FieldByName("GL_CODE1").Value = gl_code1_eski;
                        trans[t].FieldByName("GL_CODE2").Value = gl_code2_eski;
                        trans[t].FieldByName("PAYMENT_CODE").Value = vadetipi;
                        trans[t].FieldByName("DESCRIPTION").Value = "";
                        trans[t].FieldByName("SOURCEINDEX").Value = ambarkod;//Ambar Kodu        
                        trans[t].FieldByName("SOURCECOSTGRP").Value = ambarkod;//Ambar Kodu
                        trans[t].FieldByName("BILLED").Value = 1;
                        trans[t].FieldByName("SALEMANCODE").Value = stkod;
                        // Moves past the material line so that its discount lines follow directly
                        // after it.
                        t = t + 1;

                        // Each nonzero rate adds a TYPE 2 line after the material line, carrying
                        // the rate and the amount computed in the cascade above. The lines are
                        // added in rate order 1 to 5.
                        if (sat_iSK1 != 0)//indirim varsa
                        {
                            if (trans.AppendLine() == true)
                            {
                                trans[t].FieldByName("TYPE").Value = 2;//Malzemenin türü   
                                trans[t].FieldByName("DISCOUNT_RATE").Value = sat_iSK1;//İNDİRİM ORANI TUTARI ALICAK
                                trans[t].FieldByName("TOTAL").Value = sat_iskonto_1;//TOPLAM İNDİRİM TUTARI ALICAK
                                trans[t].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            t = t + 1;
                        }

                        if (sat_iSK2 != 0)//indirim varsa
                        {
                            if (trans.AppendLine() == true)
                            {
                                trans[t].FieldByName("TYPE").Value = 2;//Malzemenin türü   
                                trans[t].FieldByName("DISCOUNT_RATE").Value = sat_iSK2;//İNDİRİM ORANI TUTARI ALICAK
                                trans[t].FieldByName("TOTAL").Value = sat_iskonto_2;//TOPLAM İNDİRİM TUTARI ALICAK
                                trans[t].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            t = t + 1;
                        }

                        if (sat_iSK3 != 0)//indirim varsa
                        {
                            if (trans.AppendLine() == true)
                            {
                                trans[t].FieldByName("TYPE").Value = 2;//Malzemenin türü   
                                trans[t].FieldByName("DISCOUNT_RATE").Value = sat_iSK3;//İNDİRİM ORANI TUTARI ALICAK
                                trans[t].FieldByName("TOTAL").Value = sat_iskonto_3;//TOPLAM İNDİRİM TUTARI ALICAK
                                trans[t].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            t = t + 1;
                        }


                        if (sat_iSK4 != 0)//indirim varsa
                        {
                            if (trans.AppendLine() == true)
                            {
                                trans[t].FieldByName("TYPE").Value = 2;//Malzemenin türü   
                                trans[t].FieldByName("DISCOUNT_RATE").Value = sat_iSK4;//İNDİRİM ORANI TUTARI ALICAK
                                trans[t].FieldByName("TOTAL").Value = sat_iskonto_4;//TOPLAM İNDİRİM TUTARI ALICAK
                                trans[t].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            t = t + 1;
                        }

                        if (sat_iSK5 != 0)//indirim varsa
                        {
                            if (trans.AppendLine() == true)
                            {
                                trans[t].FieldByName("TYPE").Value = 2;//Malzemenin türü   
                                trans[t].FieldByName("DISCOUNT_RATE").Value = sat_iSK5;//İNDİRİM ORANI TUTARI ALICAK
                                trans[t].FieldByName("TOTAL").Value = sat_iskonto_5;//TOPLAM İNDİRİM TUTARI ALICAK
                                trans[t].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            t = t + 1;
                        }
                    }
                }
                // Taken before Post and read only when Post fails.
                UnityObjects.ValidateErrors valErr = data.ValidateErrors;
                if (data.Post() == true)
                {
                    // Success text with the invoice number and the full tarih.
                    donen_bilgi_hata = fatno + " Nolu " + tarih.ToString() + " Tarihli  Fatura Eklendi";
                }
                else
                {
                    // Every error gets its own message box, but each one overwrites
                    // donen_bilgi_hata, so only the last error remains there.
                    for (int i = 0; i < valErr.Count; i++)
                    {
                        donen_bilgi_hata = "Hata : " + fatno + " Nolu " + tarih.ToString() + " Tarihli Fatura Eklenemedi."
                            + "Hata Detayı =" + valErr[i].Error + valErr[i].ID;
                        MessageBox.Show("Hata Oluştu Fatura Eklenemedi. Teknik Hata Datayı : " + valErr[i].Error + valErr[i].ID);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from a lookup, a conversion or the data object ends here. The
                // message, inner exception, stack trace and base exception are shown, and nothing
                // is posted if the failure came before Post.
                MessageBox.Show(e.Message + " " + e.InnerException + " " + e.StackTrace + " " + e.GetBaseException(), "Hata Logo Object Dll Tiger 1");
            }
        }


    }
}

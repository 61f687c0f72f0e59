using System;
using System.Linq;
using UnityObjects;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace SellaRix
{
    public partial class lobjectsdll
    {
#if DERLENMEZ // the same member stands in lobjectsdll.cs
        public int isyeri { get; set; }
        public int bolum { get; set; }
#endif

        //fonksiyonlardan dönen stringlerdir.
#if DERLENMEZ // the same member stands in lobjectsdll.cs
        public string donene_satir_hatasi;
        public string donen_bilgi_hata;
        public string LastSavedNumber_Satis_Faturasi_Ekle_birimli;
        UnityApplication unity;
#endif
        #region Lobjects Fonksiyonları

        /// <summary>
        /// Lobjectsden Gönderilen Birimli Satış Faturalarını Kayıt Altına Alır.Parametreleri Geçiirmek Zorunludur.
        /// Birimli Olduğundan Faturadaki Satırlarda Unit_comf1 ve Unit_comf2 Değerleri Doldurulmak Mecburiyetindedir.
        /// </summary>
        /// <param name="fatno"> Faturanın Numarası</param>
        /// <param name="belgeno">Belgenin Numarası</param>
        /// <param name="yetkikodu"></param>
        /// <param name="tarih">Faturanın Tarihi</param>
        /// <param name="ozelkod">Özel Kodu</param>
        /// <param name="carikod">Cari Kodu</param>
        /// <param name="stkod">Satış Temsilcisi Kodu</param>
        /// <param name="ambarkod">Ambar Kodu</param>
        /// <param name="toplamtutar">Toplam Tutarı</param>
        /// <param name="genelvade">Genel Fatura Vadesi</param>
        /// <param name="Aciklama">Belge Açıklama</param>
        /// <param name="satirlar">Satırlar		 Satırlarda Stok Kodu		Miktar (KDV Hariç)	KDV Hariç Fiyat		İSK1 Oranı	İSK2 Oranı	İSK3 Oranı	İSK4 Oranı	İSK5 Oranı	Ödeme Planı Kodu	Birim1 Çarpanı	Birim2 Çarpanı	Ek KDV Tutarı	SİpariŞ Logo Referans ( Eğer Siparişten Faturalanmışsa Gerekli)</param>
        /// <returns></returns>
        public bool Satis_Faturasi_Ekle_birimli(string fatno, string belgeno, string yetkikodu, DateTime tarih, string ozelkod,
                                                       string carikod, string stkod, int ambarkod, double toplamtutar,
                                                       string genelvade, string Aciklama, System.Data.DataTable satirlar, bool SiparisFaturala, string siparislogref,
                                                       string ekkvhesabi, string sevkadreskodu, string MasrafKodu)
        {
            LastSavedNumber_Satis_Faturasi_Ekle_birimli = "";
            try
            {
                donen_bilgi_hata = "";
                this.donene_satir_hatasi = "";
                UnityObjects.Data nesne = unity.NewDataObject(UnityObjects.DataObjectType.doSalesInvoice);
                object time = 0;
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref time);
                string carikodSql = (carikod ?? "").Replace("'", "''");
                string geciciengel_hesap = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + carikodSql + "') AND TYP=1)", false);
                string tradinggrup = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + carikodSql + "'", false);

                string buyukaciklama = Strings.UCase(Aciklama);
                int acielen = Strings.Len(buyukaciklama);
                string not1 = "";
                string not2 = "";
                string not3 = "";
                string not4 = "";
                if (acielen < 49)
                {
                    not1 = buyukaciklama.Substring(0, acielen);
                }
                else
                {
                    if (acielen < 98)
                    {
                        not1 = buyukaciklama.Substring(0, 49);
                        not2 = buyukaciklama.Substring(49, acielen - 49);
                    }
                    else
                    {
                        if (acielen < 147)
                        {
                            not1 = buyukaciklama.Substring(0, 49);
                            not2 = buyukaciklama.Substring(49, 49);
                            not3 = buyukaciklama.Substring(98, acielen - 98);
                        }
                        else
                        {
                            not1 = buyukaciklama.Substring(0, 49);
                            not2 = buyukaciklama.Substring(49, 49);
                            not3 = buyukaciklama.Substring(98, 49);
                            not4 = buyukaciklama.Substring(147, acielen - 147);
                            if (not4.Length > 49)
                            {
                                not4 = buyukaciklama.Substring(147, 49);
                            }
                        }
                    }
                }
                nesne.New();
                nesne.DataFields.FieldByName("NUMBER").Value = fatno;//faturano
                nesne.DataFields.FieldByName("DATE").Value = tarih;//tarih
                nesne.DataFields.FieldByName("TIME").Value = time;//saat
                nesne.DataFields.FieldByName("ARP_CODE").Value = carikod;//cari kodu
                nesne.DataFields.FieldByName("DOC_DATE").Value = tarih;
                nesne.DataFields.FieldByName("TYPE").Value = "8";
                nesne.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;
                nesne.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
                nesne.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                nesne.DataFields.FieldByName("AUTH_CODE").Value = yetkikodu;
                nesne.DataFields.FieldByName("GL_CODE").Value = geciciengel_hesap;
                nesne.DataFields.FieldByName("CREATED_BY").Value = 1;
                nesne.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
                nesne.DataFields.FieldByName("DIVISION").Value = this.isyeri;
                nesne.DataFields.FieldByName("DEPARTMENT").Value = this.bolum;
                nesne.DataFields.FieldByName("NOTES1").Value = not1;
                nesne.DataFields.FieldByName("NOTES2").Value = not2;
                nesne.DataFields.FieldByName("NOTES3").Value = not3;
                nesne.DataFields.FieldByName("NOTES4").Value = not4;
                nesne.DataFields.FieldByName("SALESMAN_CODE").Value = stkod;
                nesne.DataFields.FieldByName("TRADING_GRP").Value = tradinggrup;
                if (genelvade != "")
                {
                    nesne.DataFields.FieldByName("PAYMENT_CODE").Value = genelvade;
                }
                if (MasrafKodu != "")
                {
                    nesne.DataFields.FieldByName("OHP_CODE").Value = MasrafKodu;
                }
                if (sevkadreskodu != "")
                {
                    nesne.DataFields.FieldByName("SHIPLOC_CODE").Value = sevkadreskodu;
                }
                Lines irsaliyeler;
                irsaliyeler = nesne.DataFields.FieldByName("DISPATCHES").Lines;
                if (irsaliyeler.AppendLine())
                {
                    irsaliyeler[0].FieldByName("TYPE").Value = "8";
                    irsaliyeler[0].FieldByName("NUMBER").Value = fatno;
                    irsaliyeler[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                    irsaliyeler[0].FieldByName("AUTH_CODE").Value = yetkikodu;
                    irsaliyeler[0].FieldByName("AUXIL_CODE").Value = ozelkod;
                    irsaliyeler[0].FieldByName("DATE").Value = tarih;
                    irsaliyeler[0].FieldByName("TIME").Value = time;
                    irsaliyeler[0].FieldByName("DOC_NUMBER").Value = belgeno;
                    irsaliyeler[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                    irsaliyeler[0].FieldByName("ARP_CODE").Value = carikod;
                    irsaliyeler[0].FieldByName("INVOICED").Value = 1;
                    irsaliyeler[0].FieldByName("GL_CODE").Value = geciciengel_hesap;
                    irsaliyeler[0].FieldByName("DIVISION").Value = this.isyeri;
                    irsaliyeler[0].FieldByName("SOURCE_WH").Value = ambarkod;
                    irsaliyeler[0].FieldByName("SOURCE_COST_GRP").Value = ambarkod;
                    irsaliyeler[0].FieldByName("SALESMANCODE").Value = stkod;
                    if (MasrafKodu != "")
                    {
                        irsaliyeler[0].FieldByName("OHP_CODE").Value = MasrafKodu;
                    }
                }

                UnityObjects.Lines satir;
                satir = nesne.DataFields.FieldByName("TRANSACTIONS").Lines;

                int index_gelen_satirlar = 0;

                foreach (System.Data.DataRow row in satirlar.Rows)
                {
                    if (satir.AppendLine())
                    {
                        string ss = row[0].ToString();
                        string ssSql = ss.Replace("'", "''");

                        int VATRAT = System.Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + ssSql + "'", false));

                        string SATISKODU = "600.01.018";
                        SATISKODU = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + ssSql + "')  AND TYP = 3 )", false);

                        string KDVKODU = "391.01.018";
                        KDVKODU = sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN( SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_ACCCODES  WHERE  VATRATE=(SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + ssSql + "') AND MODNR=41)", false);

                        string satirodemeplankodu = row[3].ToString();
                        if (row[3].ToString() == "")
                        {
                            satirodemeplankodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + ssSql + "')", false);
                            if (satirodemeplankodu == "")
                            {
                                satirodemeplankodu = "0";
                            }
                        }
                        double UNIT_CONV = 1;
                        try
                        {
                            UNIT_CONV = Convert.ToDouble(row[11]);
                        }
                        catch { }
                        double archivedUnitsetLines = 1;
                        try
                        {
                            archivedUnitsetLines = System.Convert.ToDouble(row[10]);
                        }
                        catch { }

                        string birimkodu = row[9].ToString();///birim gelicek için eklendi
                        double miktar = 1;//birim gelicek için eklendi
                        miktar = System.Convert.ToDouble(row[1]);
                        if (miktar == 0)
                        {
                            this.donene_satir_hatasi = fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                            MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            miktar = 1;
                        }
                        double birimfiyat = System.Convert.ToDouble(row[2]);
                        double satirtutari = birimfiyat * miktar;
                        satir[index_gelen_satirlar].FieldByName("TYPE").Value = 0;//malzeme
                        satir[index_gelen_satirlar].FieldByName("MASTER_CODE").Value = ss;
                        if (SiparisFaturala == true)
                        {
                            satir[index_gelen_satirlar].FieldByName("ORDER_REFERENCE").Value = row[12].ToString();//irsaliyeonayla( eğer sipraiş faturalı ise sipariş referansı ekleniyor
                        }
                        satir[index_gelen_satirlar].FieldByName("QUANTITY").Value = miktar;
                        satir[index_gelen_satirlar].FieldByName("PRICE").Value = birimfiyat;
                        satir[index_gelen_satirlar].FieldByName("TOTAL").Value = satirtutari;
                        satir[index_gelen_satirlar].FieldByName("UNIT_CODE").Value = birimkodu;
                        satir[index_gelen_satirlar].FieldByName("PC_PRICE").Value = birimfiyat;
                        satir[index_gelen_satirlar].FieldByName("TOTAL_NET").Value = satirtutari;
                        satir[index_gelen_satirlar].FieldByName("VAT_RATE").Value = VATRAT;
                        if (MasrafKodu != "")
                        {
                            satir[index_gelen_satirlar].FieldByName("OHP_CODE1").Value = MasrafKodu;
                            satir[index_gelen_satirlar].FieldByName("OHP_CODE2").Value = MasrafKodu;
                        }
                        double birimcarpani = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=" + Convert.ToInt32(archivedUnitsetLines).ToString() + " AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + ssSql + "') ORDER BY IT.ITEMREF", false));
                        int birimsayisi = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + ssSql + "' ) ", false));

                        if (UNIT_CONV == 1)
                        {
                            #region Unit Conf 2 ve Unit Conf 2 Boş Geldiği Zaman Burası Çalışacak.
                            //Ölçü Birimi 2 Tanedir.
                            if (System.Convert.ToString(sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + ssSql + "') ", false)) == "AD.")
                            {
                                if (birimsayisi > 1)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = birimcarpani;
                                }
                                if (birimsayisi > 2)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = birimcarpani;
                                }
                                if (birimsayisi > 3)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV4").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = birimcarpani;
                                }
                            }
                            else
                            {
                                if (birimsayisi > 1)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (birimsayisi > 2)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (birimsayisi > 3)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV4").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = 1;
                                }

                            }
                            #endregion
                        }
                        else
                        {
                            #region Unit Conf 2 ve Unit Conf 3 Boş Geldiği Zaman Burası Çalışacak.
                            if (birimkodu == "KL.")
                            {
                                if (birimsayisi > 1)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (birimsayisi > 2)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (birimsayisi > 3)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV4").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = 1;
                                }
                            }
                            else
                            {
                                if (birimsayisi > 1)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = UNIT_CONV;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (birimsayisi > 2)
                                {
                                    if (archivedUnitsetLines == 2)
                                    {
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = 1;
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = UNIT_CONV;
                                    }
                                    else if (archivedUnitsetLines == 3)
                                    {
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = UNIT_CONV;
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    else
                                    {
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = UNIT_CONV;
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (birimsayisi > 3)
                                {
                                    if (archivedUnitsetLines == 2)
                                    {
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV4").Value = 1;
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = 1;
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = UNIT_CONV;
                                    }
                                    else if (archivedUnitsetLines == 3)
                                    {
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV4").Value = 1;
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = UNIT_CONV;
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    else if (archivedUnitsetLines == 4)
                                    {
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV4").Value = UNIT_CONV;
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = 1;
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    else
                                    {
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV4").Value = UNIT_CONV;
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = 1;
                                        satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    }
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = 1;

                                }
                            }
                            #endregion

                        }
                        double iskorani1 = System.Convert.ToDouble(row[4]);
                        double iskorani2 = System.Convert.ToDouble(row[5]);
                        double iskorani3 = System.Convert.ToDouble(row[6]);
                        double iskorani4 = System.Convert.ToDouble(row[7]);
                        double iskorani5 = System.Convert.ToDouble(row[8]);
                        double isk11 = 0;
                        double isk22 = 0;
                        double isk33 = 0;
                        double isk44 = 0;
                        double isk55 = 0;
                        double iskontotoplami = 0;
                        double iskontolututar = satirtutari;
                        if (iskorani1 != 0) { isk11 = satirtutari / 100 * iskorani1; iskontotoplami = iskontotoplami + isk11; iskontolututar = iskontolututar - isk11; }
                        if (iskorani2 != 0) { isk22 = iskontolututar / 100 * iskorani2; iskontotoplami = iskontotoplami + isk22; iskontolututar = iskontolututar - isk22; }
                        if (iskorani3 != 0) { isk33 = iskontolututar / 100 * iskorani3; iskontotoplami = iskontotoplami + isk33; iskontolututar = iskontolututar - isk33; }
                        if (iskorani4 != 0) { isk44 = iskontolututar / 100 * iskorani4; iskontotoplami = iskontotoplami + isk44; iskontolututar = iskontolututar - isk44; }
                        if (iskorani5 != 0) { isk55 = iskontolututar / 100 * iskorani5; iskontotoplami = iskontotoplami + isk55; iskontolututar = iskontolututar - isk55; }
                        satir[index_gelen_satirlar].FieldByName("GL_CODE1").Value = SATISKODU;//satır satış hesap kodu
                        satir[index_gelen_satirlar].FieldByName("GL_CODE2").Value = KDVKODU;//kdv hesabı kodu
                        satir[index_gelen_satirlar].FieldByName("PAYMENT_CODE").Value = satirodemeplankodu;//satır ödeme plan kodu
                        satir[index_gelen_satirlar].FieldByName("SOURCEINDEX").Value = ambarkod;//ambar kodu
                        satir[index_gelen_satirlar].FieldByName("SOURCECOSTGRP").Value = ambarkod;//ambar kodu

                        double eksiutar = 0;
                        try
                        {
                            eksiutar = System.Convert.ToDouble(row[13]);//ek kdv tutarı
                        }
                        catch
                        {
                        }

                        if (eksiutar > 0)
                        {
                            string EKKDVTUTARKODU = sqlsorgularım_logo.sqloku_sorgu("SELECT TAXCODE  FROM LG_" + mytype_logo.Sirketno + "_ADDTAX  WHERE LOGICALREF =(select ADDTAXREF  from LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + ssSql + "') ", false);
                            satir[index_gelen_satirlar].FieldByName("ADD_TAX_AMOUNT").Value = eksiutar;
                            satir[index_gelen_satirlar].FieldByName("ADD_TAX_CONV_FACT").Value = eksiutar / miktar;
                            satir[index_gelen_satirlar].FieldByName("GL_CODE5").Value = ekkvhesabi;
                            satir[index_gelen_satirlar].FieldByName("ADD_TAX_CODE").Value = EKKDVTUTARKODU;
                        }
                        satir[index_gelen_satirlar].FieldByName("SALEMANCODE").Value = stkod;
                        satir[index_gelen_satirlar].FieldByName("BILLED").Value = 1;
                        index_gelen_satirlar++;

                        if (iskorani1 != 0)
                        {
                            if (satir.AppendLine())
                            {
                                satir[index_gelen_satirlar].FieldByName("TYPE").Value = 2;//iskonto
                                satir[index_gelen_satirlar].FieldByName("DISCOUNT_RATE").Value = iskorani1;
                                satir[index_gelen_satirlar].FieldByName("TOTAL").Value = isk11;
                                satir[index_gelen_satirlar].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            index_gelen_satirlar++;
                        }
                        if (iskorani2 != 0)
                        {
                            if (satir.AppendLine())
                            {
                                satir[index_gelen_satirlar].FieldByName("TYPE").Value = 2;//iskonto
                                satir[index_gelen_satirlar].FieldByName("DISCOUNT_RATE").Value = iskorani2;
                                satir[index_gelen_satirlar].FieldByName("TOTAL").Value = isk22;
                                satir[index_gelen_satirlar].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            index_gelen_satirlar++;
                        }
                        if (iskorani3 != 0)
                        {
                            if (satir.AppendLine())
                            {
                                satir[index_gelen_satirlar].FieldByName("TYPE").Value = 2;//iskonto
                                satir[index_gelen_satirlar].FieldByName("DISCOUNT_RATE").Value = iskorani3;
                                satir[index_gelen_satirlar].FieldByName("TOTAL").Value = isk33;
                                satir[index_gelen_satirlar].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            index_gelen_satirlar++;
                        }
                        if (iskorani4 != 0)
                        {
                            if (satir.AppendLine())
                            {
                                satir[index_gelen_satirlar].FieldByName("TYPE").Value = 2;//iskonto
                                satir[index_gelen_satirlar].FieldByName("DISCOUNT_RATE").Value = iskorani4;
                                satir[index_gelen_satirlar].FieldByName("TOTAL").Value = isk44;
                                satir[index_gelen_satirlar].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            index_gelen_satirlar++;
                        }
                        if (iskorani5 != 0)
                        {
                            if (satir.AppendLine())
                            {
                                satir[index_gelen_satirlar].FieldByName("TYPE").Value = 2;//iskonto
                                satir[index_gelen_satirlar].FieldByName("DISCOUNT_RATE").Value = iskorani5;
                                satir[index_gelen_satirlar].FieldByName("TOTAL").Value = isk55;
                                satir[index_gelen_satirlar].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            index_gelen_satirlar++;
                        }
                    }
                }





                UnityObjects.ValidateErrors Errs;
                Errs = nesne.ValidateErrors;
                if (nesne.Post() == true)
                {
                    try
                    {
                        LastSavedNumber_Satis_Faturasi_Ekle_birimli = (nesne.DataFields.FieldByName("NUMBER").Value).ToString();
                    }
                    catch
                    {

                    }
                    donen_bilgi_hata = fatno + " Nolu " + tarih.ToString() + " Tarihli  Fatura Eklendi";
                    return true;
                }
                else
                {
                    for (int y = 0; y < Errs.Count; y++)
                    {
                        MessageBox.Show("Hata Oluştu sipariş Eklenemedi. Teknik Hata Datayı : " + Errs[y].Error + Errs[y].ID + " ");

                        donen_bilgi_hata =
                       "Hata : " + fatno + " Nolu " + tarih.ToString() + " Tarihli Fatura Eklenemedi.Hata Detayı =" + Errs[y].Error + Errs[y].ID;

                    }
                    return false;
                }
            }
            catch (NullReferenceException ex)
            {
                SellaRix.messageboxlarım_logo.EkranaHataDetaylalarınıVerNullReferenceException(ex, "");
                return false;
            }
        }
        /// <summary>
        /// Lobjectesden Gelen Nakit Tahsilatları Logoya Aktarır. Eğer Tahsilat İçin Özel Parametreler Logoda Oluşturldu ise "özelkodları"
        /// kullanıcı tarafından seçilesri sağlanmalıdır.
        /// </summary>
        /// <param name="tarih">Tarih</param>
        /// <param name="belgeno">Belge Numarası</param>
        /// <param name="ozelkod">Özel Kod</param>
        /// <param name="carikod">Cari Kod</param>
        /// <param name="kasakod">Kasa Kodu</param>
        /// <param name="tutar">Tahsilat Tutarı</param>
        /// <param name="Aciklamaeki">Açıklama</param>
        public void nakit_tahsilat_ekleme(DateTime tarih, string belgeno, string ozelkod, string carikod, string kasakod, double tutar, string Aciklamaeki)
        {
            try
            {
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                UnityObjects.Data nesne2 = unity.NewDataObject(UnityObjects.DataObjectType.doSafeDepositTrans);
                string carikodSql = (carikod ?? "").Replace("'", "''");
                string kasakodSql = (kasakod ?? "").Replace("'", "''");
                string cariedge = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE = '" + carikodSql + "') AND TYP=1)", false);
                string kasaledge = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF=(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=8 AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_KSCARD WHERE CODE LIKE'" + kasakodSql + "' ))", false);
                string tradinggrup = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + carikodSql + "'", false);
                string unvanları = sqlsorgularım_logo.sqloku_sorgu("select DEFINITION_ FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + carikodSql + "'", false);

                nesne2.New();
                nesne2.DataFields.FieldByName("TYPE").Value = 11; //Type    
                nesne2.DataFields.FieldByName("SD_CODE").Value = kasakod; //Kasa Kodu    

                nesne2.DataFields.FieldByName("DATE").Value = tarih.Date; //Tarih    
                nesne2.DataFields.FieldByName("HOUR").Value = tarih.Hour;  //Saat    
                nesne2.DataFields.FieldByName("MINUTE").Value = tarih.Minute; //Dakika    
                nesne2.DataFields.FieldByName("NUMBER").Value = "~"; //Belge Numarası    
                nesne2.DataFields.FieldByName("AMOUNT").Value = tutar; //Tutar    
                nesne2.DataFields.FieldByName("DESCRIPTION").Value = belgeno + " NOLU NAKİT TAHSİLAT "; //Açıklama    
                nesne2.DataFields.FieldByName("MASTER_TITLE").Value = unvanları;
                nesne2.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                nesne2.DataFields.FieldByName("TRADING_GRP").Value = tradinggrup;
                nesne2.DataFields.FieldByName("DOC_DATE").Value = tarih.Date; //Tarih    

                Lines carikaraçıklamaalanları;
                carikaraçıklamaalanları = nesne2.DataFields.FieldByName("ATTACHMENT_ARP").Lines;
                if (carikaraçıklamaalanları.AppendLine())
                {
                    carikaraçıklamaalanları[0].FieldByName("ARP_CODE").Value = carikod;
                    carikaraçıklamaalanları[0].FieldByName("GL_CODE1").Value = cariedge;
                    carikaraçıklamaalanları[0].FieldByName("GL_CODE2").Value = kasaledge;
                    carikaraçıklamaalanları[0].FieldByName("DOC_NUMBER").Value = belgeno;
                    carikaraçıklamaalanları[0].FieldByName("DESCRIPTION").Value = belgeno + " NOLU NAKİT TAHSİLAT ";
                    carikaraçıklamaalanları[0].FieldByName("CREDIT").Value = tutar;
                    carikaraçıklamaalanları[0].FieldByName("TRADING_GRP").Value = tradinggrup;

                }
                UnityObjects.ValidateErrors Errs;
                Errs = nesne2.ValidateErrors;
                if (nesne2.Post() == true)
                {

                }
                else
                {
                    for (int i = 0; i < Errs.Count; i++)
                    {
                        MessageBox.Show("Hata Oluştu Fatura Eklenemedi. Teknik Hata Datayı : " + Errs[i].Error + Errs[i].ID);
                    }
                }
            }
            catch (Exception tryasd)
            {
                MessageBox.Show(tryasd.Message + " :  " + tryasd.StackTrace, "Lobjects Dll Aktarım Hatası.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}

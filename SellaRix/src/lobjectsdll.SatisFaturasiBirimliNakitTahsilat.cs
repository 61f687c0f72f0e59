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

                string hredfg = Strings.UCase(Aciklama);
                int acielen = Strings.Len(hredfg);
                string notesss1 = "";
                string noteeess2 = "";
                string notesss3 = "";
                string noterss4 = "";
                if (acielen < 49)
                {
                    notesss1 = hredfg.Substring(0, acielen);
                }
                else
                {
                    if (acielen < 98)
                    {
                        notesss1 = hredfg.Substring(0, 49);
                        noteeess2 = hredfg.Substring(49, acielen - 49);
                    }
                    else
                    {
                        if (acielen < 147)
                        {
                            notesss1 = hredfg.Substring(0, 49);
                            noteeess2 = hredfg.Substring(49, 49);
                            notesss3 = hredfg.Substring(98, acielen - 98);
                        }
                        else
                        {
                            notesss1 = hredfg.Substring(0, 49);
                            noteeess2 = hredfg.Substring(49, 49);
                            notesss3 = hredfg.Substring(98, 49);
                            noterss4 = hredfg.Substring(147, acielen - 147);
                            if (noterss4.Length > 49)
                            {
                                noterss4 = hredfg.Substring(147, 49);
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
                nesne.DataFields.FieldByName("NOTES1").Value = notesss1;
                nesne.DataFields.FieldByName("NOTES2").Value = noteeess2;
                nesne.DataFields.FieldByName("NOTES3").Value = notesss3;
                nesne.DataFields.FieldByName("NOTES4").Value = noterss4;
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
                Lines lergyc;
                lergyc = nesne.DataFields.FieldByName("DISPATCHES").Lines;
                if (lergyc.AppendLine())
                {
                    lergyc[0].FieldByName("TYPE").Value = "8";
                    lergyc[0].FieldByName("NUMBER").Value = fatno;
                    lergyc[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                    lergyc[0].FieldByName("AUTH_CODE").Value = yetkikodu;
                    lergyc[0].FieldByName("AUXIL_CODE").Value = ozelkod;
                    lergyc[0].FieldByName("DATE").Value = tarih;
                    lergyc[0].FieldByName("TIME").Value = time;
                    lergyc[0].FieldByName("DOC_NUMBER").Value = belgeno;
                    lergyc[0].FieldByName("INVOICE_NUMBER").Value = fatno;
                    lergyc[0].FieldByName("ARP_CODE").Value = carikod;
                    lergyc[0].FieldByName("INVOICED").Value = 1;
                    lergyc[0].FieldByName("GL_CODE").Value = geciciengel_hesap;
                    lergyc[0].FieldByName("DIVISION").Value = this.isyeri;
                    lergyc[0].FieldByName("SOURCE_WH").Value = ambarkod;
                    lergyc[0].FieldByName("SOURCE_COST_GRP").Value = ambarkod;
                    lergyc[0].FieldByName("SALESMANCODE").Value = stkod;
                    if (MasrafKodu != "")
                    {
                        lergyc[0].FieldByName("OHP_CODE").Value = MasrafKodu;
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

                        string sifcehkn2323 = row[9].ToString();///birim gelicek için eklendi
                        double pak23 = 1;//birim gelicek için eklendi
                        pak23 = System.Convert.ToDouble(row[1]);
                        if (pak23 == 0)
                        {
                            this.donene_satir_hatasi = fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                            MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            pak23 = 1;
                        }
                        double och6 = System.Convert.ToDouble(row[2]);
                        double och23 = och6 * pak23;
                        satir[index_gelen_satirlar].FieldByName("TYPE").Value = 0;//malzeme
                        satir[index_gelen_satirlar].FieldByName("MASTER_CODE").Value = ss;
                        if (SiparisFaturala == true)
                        {
                            satir[index_gelen_satirlar].FieldByName("ORDER_REFERENCE").Value = row[12].ToString();//irsaliyeonayla( eğer sipraiş faturalı ise sipariş referansı ekleniyor
                        }
                        satir[index_gelen_satirlar].FieldByName("QUANTITY").Value = pak23;
                        satir[index_gelen_satirlar].FieldByName("PRICE").Value = och6;
                        satir[index_gelen_satirlar].FieldByName("TOTAL").Value = och23;
                        satir[index_gelen_satirlar].FieldByName("UNIT_CODE").Value = sifcehkn2323;
                        satir[index_gelen_satirlar].FieldByName("PC_PRICE").Value = och6;
                        satir[index_gelen_satirlar].FieldByName("TOTAL_NET").Value = och23;
                        satir[index_gelen_satirlar].FieldByName("VAT_RATE").Value = VATRAT;
                        if (MasrafKodu != "")
                        {
                            satir[index_gelen_satirlar].FieldByName("OHP_CODE1").Value = MasrafKodu;
                            satir[index_gelen_satirlar].FieldByName("OHP_CODE2").Value = MasrafKodu;
                        }
                        double laasdde2 = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=" + Convert.ToInt32(archivedUnitsetLines).ToString() + " AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + ssSql + "') ORDER BY IT.ITEMREF", false));
                        int varo23 = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + ssSql + "' ) ", false));

                        if (UNIT_CONV == 1)
                        {
                            #region Unit Conf 2 ve Unit Conf 2 Boş Geldiği Zaman Burası Çalışacak.
                            //Ölçü Birimi 2 Tanedir.
                            if (System.Convert.ToString(sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + ssSql + "') ", false)) == "AD.")
                            {
                                if (varo23 > 1)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = laasdde2;
                                }
                                if (varo23 > 2)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = laasdde2;
                                }
                                if (varo23 > 3)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV4").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = laasdde2;
                                }
                            }
                            else
                            {
                                if (varo23 > 1)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (varo23 > 2)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (varo23 > 3)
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
                            if (sifcehkn2323 == "KL.")
                            {
                                if (varo23 > 1)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (varo23 > 2)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (varo23 > 3)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV4").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV3").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = 1;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = 1;
                                }
                            }
                            else
                            {
                                if (varo23 > 1)
                                {
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV2").Value = UNIT_CONV;
                                    satir[index_gelen_satirlar].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (varo23 > 2)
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
                                if (varo23 > 3)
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
                        double satiriskkatsıno1asd = System.Convert.ToDouble(row[4]);
                        double satiriskkatsıno2asd = System.Convert.ToDouble(row[5]);
                        double satiriskkatsıno3asd = System.Convert.ToDouble(row[6]);
                        double satiriskkatsıno4asd = System.Convert.ToDouble(row[7]);
                        double satiriskkatsıno5asd = System.Convert.ToDouble(row[8]);
                        double isk11 = 0;
                        double isk22 = 0;
                        double isk33 = 0;
                        double isk44 = 0;
                        double isk55 = 0;
                        double tutarartiissız = 0;
                        double tutarartiisskliiistutaro = och23;
                        if (satiriskkatsıno1asd != 0) { isk11 = och23 / 100 * satiriskkatsıno1asd; tutarartiissız = tutarartiissız + isk11; tutarartiisskliiistutaro = tutarartiisskliiistutaro - isk11; }
                        if (satiriskkatsıno2asd != 0) { isk22 = tutarartiisskliiistutaro / 100 * satiriskkatsıno2asd; tutarartiissız = tutarartiissız + isk22; tutarartiisskliiistutaro = tutarartiisskliiistutaro - isk22; }
                        if (satiriskkatsıno3asd != 0) { isk33 = tutarartiisskliiistutaro / 100 * satiriskkatsıno3asd; tutarartiissız = tutarartiissız + isk33; tutarartiisskliiistutaro = tutarartiisskliiistutaro - isk33; }
                        if (satiriskkatsıno4asd != 0) { isk44 = tutarartiisskliiistutaro / 100 * satiriskkatsıno4asd; tutarartiissız = tutarartiissız + isk44; tutarartiisskliiistutaro = tutarartiisskliiistutaro - isk44; }
                        if (satiriskkatsıno5asd != 0) { isk55 = tutarartiisskliiistutaro / 100 * satiriskkatsıno5asd; tutarartiissız = tutarartiissız + isk55; tutarartiisskliiistutaro = tutarartiisskliiistutaro - isk55; }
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
                            satir[index_gelen_satirlar].FieldByName("ADD_TAX_CONV_FACT").Value = eksiutar / pak23;
                            satir[index_gelen_satirlar].FieldByName("GL_CODE5").Value = ekkvhesabi;
                            satir[index_gelen_satirlar].FieldByName("ADD_TAX_CODE").Value = EKKDVTUTARKODU;
                        }
                        satir[index_gelen_satirlar].FieldByName("SALEMANCODE").Value = stkod;
                        satir[index_gelen_satirlar].FieldByName("BILLED").Value = 1;
                        index_gelen_satirlar++;

                        if (satiriskkatsıno1asd != 0)
                        {
                            if (satir.AppendLine())
                            {
                                satir[index_gelen_satirlar].FieldByName("TYPE").Value = 2;//iskonto
                                satir[index_gelen_satirlar].FieldByName("DISCOUNT_RATE").Value = satiriskkatsıno1asd;
                                satir[index_gelen_satirlar].FieldByName("TOTAL").Value = isk11;
                                satir[index_gelen_satirlar].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            index_gelen_satirlar++;
                        }
                        if (satiriskkatsıno2asd != 0)
                        {
                            if (satir.AppendLine())
                            {
                                satir[index_gelen_satirlar].FieldByName("TYPE").Value = 2;//iskonto
                                satir[index_gelen_satirlar].FieldByName("DISCOUNT_RATE").Value = satiriskkatsıno2asd;
                                satir[index_gelen_satirlar].FieldByName("TOTAL").Value = isk22;
                                satir[index_gelen_satirlar].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            index_gelen_satirlar++;
                        }
                        if (satiriskkatsıno3asd != 0)
                        {
                            if (satir.AppendLine())
                            {
                                satir[index_gelen_satirlar].FieldByName("TYPE").Value = 2;//iskonto
                                satir[index_gelen_satirlar].FieldByName("DISCOUNT_RATE").Value = satiriskkatsıno3asd;
                                satir[index_gelen_satirlar].FieldByName("TOTAL").Value = isk33;
                                satir[index_gelen_satirlar].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            index_gelen_satirlar++;
                        }
                        if (satiriskkatsıno4asd != 0)
                        {
                            if (satir.AppendLine())
                            {
                                satir[index_gelen_satirlar].FieldByName("TYPE").Value = 2;//iskonto
                                satir[index_gelen_satirlar].FieldByName("DISCOUNT_RATE").Value = satiriskkatsıno4asd;
                                satir[index_gelen_satirlar].FieldByName("TOTAL").Value = isk44;
                                satir[index_gelen_satirlar].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            index_gelen_satirlar++;
                        }
                        if (satiriskkatsıno5asd != 0)
                        {
                            if (satir.AppendLine())
                            {
                                satir[index_gelen_satirlar].FieldByName("TYPE").Value = 2;//iskonto
                                satir[index_gelen_satirlar].FieldByName("DISCOUNT_RATE").Value = satiriskkatsıno5asd;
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
            catch (NullReferenceException tryh)
            {
                SellaRix.messageboxlarım_logo.EkranaHataDetaylalarınıVerNullReferenceException(tryh, "");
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

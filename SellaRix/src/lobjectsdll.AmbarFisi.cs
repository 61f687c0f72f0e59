using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using UnityObjects;
using Microsoft.VisualBasic;

namespace SellaRix
{
    public partial class lobjectsdll
    {
#if DERLENMEZ // the same member stands in lobjectsdll.cs
        public string donene_satir_hatasi;
        public string donen_bilgi_hata;
        private UnityApplication unity;
        public int isyeri { get; set; }
        public int bolum { get; set; }
#endif

        public string depo_Ambarfisi_ekleme_lobject_anabirim(int fisturu, DateTime tarih, string belgeno, string ozelkod, int girisambarkod, int cikisambarkod, string Aciklama, DataTable satirlar, bool mesajgoster)
        {

            try
            {
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                Data myData = unity.NewDataObject(DataObjectType.doMaterialSlip);
                object time = 0;
                // doğru format dönüştürme ve parametrik değere ulaşmak için.
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref time);

                string metin = Strings.UCase(Aciklama);
                int aciklamanin_uzunlugu = Strings.Len(metin);
                string satir1 = "";
                string satir2 = "";
                string satir3 = "";
                string satir4 = "";
                if (aciklamanin_uzunlugu < 49)
                {
                    satir1 = metin.Substring(0, aciklamanin_uzunlugu);
                }
                else if (aciklamanin_uzunlugu < 98)
                {
                    satir1 = metin.Substring(0, 49);
                    satir2 = metin.Substring(49, aciklamanin_uzunlugu - 49);
                }
                else if (aciklamanin_uzunlugu < 147)
                {
                    satir1 = metin.Substring(0, 49);
                    satir2 = metin.Substring(49, 49);
                    satir3 = metin.Substring(98, aciklamanin_uzunlugu - 98);
                }
                else
                {
                    satir1 = metin.Substring(0, 49);
                    satir2 = metin.Substring(49, 49);
                    satir3 = metin.Substring(98, 49);
                    satir4 = metin.Substring(147, aciklamanin_uzunlugu - 147);
                    if (satir4.Length > 49)
                    {
                        satir4 = metin.Substring(147, 49);
                    }
                }

                myData.New();
                myData.DataFields.FieldByName("GROUP").Value = 3;
                myData.DataFields.FieldByName("NUMBER").Value = "~"; // Fiş Numarası
                myData.DataFields.FieldByName("DATE").Value = tarih;    // Fiş Tarihi
                myData.DataFields.FieldByName("TIME").Value = time;      // Fiş saat dakika
                myData.DataFields.FieldByName("TYPE").Value = fisturu;      // Fiş Tipi
                myData.DataFields.FieldByName("TOTAL_NET").Value = 0; // Toplam Fiş Net Tutarı
                myData.DataFields.FieldByName("SOURCE_WH").Value = cikisambarkod; // Çıkış Yapılan Ambar
                myData.DataFields.FieldByName("SOURCE_COST_GRP").Value = cikisambarkod; // Çıkış Yapılan Ambar
                myData.DataFields.FieldByName("DEST_WH").Value = girisambarkod; // Giriş Yapılan Ambar
                myData.DataFields.FieldByName("DEST_COST_GRP").Value = girisambarkod; // Giriş Yapılan Ambar
                myData.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod; // Özel Kod
                myData.DataFields.FieldByName("DOC_NUMBER").Value = belgeno; // Fiş Belge No
                myData.DataFields.FieldByName("SOURCE_DIVISION_NR").Value = isyeri; // Kaynak İşyeri
                myData.DataFields.FieldByName("SOURCE_DEPARTMENT_NR").Value = bolum; // Kaynak Bölüm
                myData.DataFields.FieldByName("FOOTNOTE1").Value = satir1;
                myData.DataFields.FieldByName("FOOTNOTE2").Value = satir2;
                myData.DataFields.FieldByName("FOOTNOTE3").Value = satir3;
                myData.DataFields.FieldByName("FOOTNOTE4").Value = satir4;
                myData.DataFields.FieldByName("ITEXT").Value = "Ekstra bilgi alanı";


                Lines lines = myData.DataFields.FieldByName("TRANSACTIONS").Lines;
                int lineIndex = 0;

                string test_no = myData.DataFields.FieldByName("NUMBER").Value.ToString();

                foreach (DataRow item in satirlar.Rows)
                {
                    try
                    {

                        if (lines.AppendLine())
                        {
                            string urunkodu = item[0].ToString();
                            string urunkodu_sql = urunkodu.Replace("'", "''");
                            int vatsorgu = 18;
                            try
                            {
                                vatsorgu = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + urunkodu_sql + "'", false));
                            }
                            catch { }
                            string dobackunozel = "153.01.018";

                            //Muhasebe kodunu malzeme kartından bulma
                            dobackunozel = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + urunkodu_sql + "')  AND TYP = 1 )", false);


                            double miktar = 0;
                            try
                            {
                                miktar = Convert.ToDouble(item[1]);
                            }
                            catch { }
                            if (miktar == 0)
                            {
                                donene_satir_hatasi = test_no + "  Nolu Fişte Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                                MessageBox.Show(test_no + "  Nolu Fişte Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                miktar = 1;
                            }
                            double fiyat = 0;
                            try
                            {
                                fiyat = Convert.ToDouble(item[2]);
                            }
                            catch { }

                            #region  Yeni ürün kontrolü
                            if (fiyat == 0)
                            {
                                try
                                {
                                    fiyat = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND  CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + urunkodu_sql + "')", false));
                                }
                                catch { }
                            }
                            #endregion
                            string birimkodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + urunkodu_sql + "') ", false);//AD
                            if (birimkodu == null)
                            {
                                birimkodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE MAINUNIT=1  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + urunkodu_sql + "') ", false);
                            }
                            if (birimkodu == null)
                            {
                                birimkodu = "AD";
                            }
                            double satirtoplam = fiyat * miktar;
                            lines[lineIndex].FieldByName("LINE_TYPE").Value = 0;
                            lines[lineIndex].FieldByName("ITEM_CODE").Value = urunkodu;
                            lines[lineIndex].FieldByName("QUANTITY").Value = miktar;
                            lines[lineIndex].FieldByName("UNIT_CODE").Value = birimkodu;
                            lines[lineIndex].FieldByName("UNIT_CONV2").Value = 1;
                            lines[lineIndex].FieldByName("UNIT_CONV1").Value = 1;

                            double agirlik;
                            try
                            {
                                agirlik = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=1 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + urunkodu_sql + "') ORDER BY IT.ITEMREF", false));
                            }
                            catch { agirlik = 0; }

                            lines[lineIndex].FieldByName("UNIT_CONV8").Value = agirlik;

                            lines[lineIndex].FieldByName("PRICE").Value = fiyat; //Birim Fiyatı
                            lines[lineIndex].FieldByName("TOTAL").Value = satirtoplam; //Satır toplamı Adet*Birim Fiyatı

                            lines[lineIndex].FieldByName("GL_CODE2").Value = dobackunozel;
                            lines[lineIndex].FieldByName("SOURCEINDEX").Value = cikisambarkod;
                            lines[lineIndex].FieldByName("SOURCECOSTGRP").Value = cikisambarkod;
                            lines[lineIndex].FieldByName("DESTINDEX").Value = girisambarkod;
                            lines[lineIndex].FieldByName("DESTCOSTGRP").Value = girisambarkod;
                            lines[lineIndex].FieldByName("BILLED").Value = 1;
                            lineIndex++;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (lines.Count > lineIndex)
                        {
                            lines.DeleteLine(lineIndex);
                        }
                        MessageBox.Show("Hata oluştu : " + ex.Message + " \n Hata Konumu :" + ex.InnerException, " Depo Fişi Satır Bilgi Aktarım Hatası !", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
                ValidateErrors errors = myData.ValidateErrors;
                if (myData.Post()) //FİŞ KAYITLI
                {
                    try
                    {
                        this.donen_bilgi_hata = (myData.DataFields.FieldByName("NUMBER").Value.ToString() + " Nolu " + tarih.ToString()) + " Tarihli  Fiş Eklendi";
                        return myData.DataFields.FieldByName("NUMBER").Value.ToString();
                    }
                    catch { return "xxx nolu"; }
                }
                else
                {
                    for (int i = 0; i < errors.Count; ++i)
                    {
                        this.donen_bilgi_hata = string.Concat(this.donen_bilgi_hata, string.Concat(new object[]{"Hata : ", myData, " Nolu ", tarih, " Tarihli Fis Eklenemedi.Hata Detayı =", errors[i].Error, 
            " ", myData.ErrorDesc, " ", myData.ErrorDescDetail}));
                        if (mesajgoster)
                        {
                            MessageBox.Show("Hata Oluştu Ambar fişi Eklenemedi. Teknik Hata Datayı : " + errors[i].Error + errors[i].ID);
                        }
                    }
                    return "";
                }
                
            }
            catch (Exception ex)
            {
                if (mesajgoster)
                {
                    MessageBox.Show(ex.Message + " " + ex.InnerException + " " + ex.StackTrace + " " + ex.GetBaseException(), "Hata Logo Object Dll Ambar Fişi Ekleme");
                }
                return "";
            }
        }
    }
}

using System;
using UnityObjects;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;


namespace SellaRix
{
    public partial class lobjectsdll
    {
#if DERLENMEZ // the same member stands in lobjectsdll.cs
        public int isyeri { get; set; }
        public int bolum { get; set; }
        public String donen_bilgi_hata;
        public String donene_satir_hatasi;
        private UnityApplication unity;
#endif


        /// <summary>
        /// Builds one material slip from the given rows and posts it. Returns the slip number on
        /// success and an empty string on any failure. donen_bilgi_hata receives the success text
        /// or the accumulated error text. mesajgoster only controls the message boxes for posting
        /// and outer errors; row-level message boxes always show.
        /// </summary>
        public String depo_fisi_ekleme_lobject_anabirim(int fisturu, System.DateTime tarih, string belgeno, string ozelkod, int ambarkod, string Aciklama, DataTable satirlar, bool ordegerdenfiyatla, bool mesajgoster)
        {
            try
            {
                // Both result fields are cleared first so text from an earlier call does not carry
                // over into this one.
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";

                Data malzemefisi;
                malzemefisi = unity.NewDataObject(DataObjectType.doMaterialSlip);
                object TempTime = 0;
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref TempTime);
                string aciklama2 = Strings.UCase(Aciklama);

                int KarSayisi = Strings.Len(aciklama2);
                string fotr1 = "";
                string fotr2 = "";
                string fotr3 = "";
                string fotr4 = "";

                // The description is cut into up to four 49-character footnotes. For example, a
                // 120-character text gives parts of 49, 49 and 22 characters. Anything past 196
                // characters is dropped.
                if (KarSayisi < 49)
                {
                    fotr1 = aciklama2.Substring(0, KarSayisi);
                }
                else if (KarSayisi < 98)
                {
                    fotr1 = aciklama2.Substring(0, 49);
                    fotr2 = aciklama2.Substring(49, KarSayisi - 49);
                }
                else if (KarSayisi < 147)
                {
                    fotr1 = aciklama2.Substring(0, 49);
                    fotr2 = aciklama2.Substring(49, 49);
                    fotr3 = aciklama2.Substring(98, KarSayisi - 98);
                }
                else
                {
                    fotr1 = aciklama2.Substring(0, 49);
                    fotr2 = aciklama2.Substring(49, 49);
                    fotr3 = aciklama2.Substring(98, 49);
                    fotr4 = aciklama2.Substring(147, KarSayisi - 147);
                    // The fourth part is capped at 49 characters so long descriptions never
                    // overflow FOOTNOTE4.
                    if (fotr4.Length > 49)
                    {
                        fotr4 = aciklama2.Substring(147, 49);
                    }
                }



                malzemefisi.New();

                malzemefisi.DataFields.FieldByName("GROUP").Value = 3;    // Fiş Grubu Global Depo Fişi Olduğu İçin Değiştirmeyeceğiz.
                malzemefisi.DataFields.FieldByName("NUMBER").Value = "~";  //Fiş Numarası Otomatik Atanacağı için Geçiyoruz
                malzemefisi.DataFields.FieldByName("DATE").Value = tarih;  //Fiş Tarihi
                malzemefisi.DataFields.FieldByName("TIME").Value = TempTime; //fiş saati
                malzemefisi.DataFields.FieldByName("TYPE").Value = fisturu; // fiş tipi
                malzemefisi.DataFields.FieldByName("TOTAL_NET").Value = 0; //fiş toplam net tutarı
                malzemefisi.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
                malzemefisi.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod; //Özel Kodu ile Doldurduk
                malzemefisi.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;  //Giriş Çıkış Ambar Fişi Belge No
                malzemefisi.DataFields.FieldByName("SOURCE_DIVISION_NR").Value = isyeri; //İşyeri
                malzemefisi.DataFields.FieldByName("SOURCE_DEPARTMENT_NR").Value = bolum; //Bölüm
                malzemefisi.DataFields.FieldByName("FOOTNOTE1").Value = fotr1; //Açıklama
                malzemefisi.DataFields.FieldByName("FOOTNOTE2").Value = fotr2; //Açıklama               
                malzemefisi.DataFields.FieldByName("FOOTNOTE3").Value = fotr3; //Açıklama               
                malzemefisi.DataFields.FieldByName("FOOTNOTE4").Value = fotr4; //Açıklama
                malzemefisi.DataFields.FieldByName("ITEXT").Value = "Ekstra bilgi alanı";

                Lines satirlar2 = malzemefisi.DataFields.FieldByName("TRANSACTIONS").Lines;

                int i = 0;
                // This is read before posting, so it is used only as a label in row messages.
                string fisno_string = malzemefisi.DataFields.FieldByName("NUMBER").Value.ToString();
                // Each input row is expected to hold the item code in column 0, the quantity in
                // column 1 and the price in column 2.
                foreach (DataRow satirlari in satirlar.Rows)
                {
                    // A failure on one row is shown to the user and the loop moves on to the next
                    // row. The slip is still posted with the rows that succeeded.
                    try
                    {
                        if (satirlar2.AppendLine())
                        {
                            string malkod = satirlari[0].ToString();
                            // Single quotes are doubled because the code is pasted straight into
                            // the SQL text of each lookup below.
                            string malkod_sql = malkod.Replace("'", "''");
                            // A VAT rate of 18 is kept when the lookup fails or returns something
                            // that does not convert.
                            int satirlardaki_kdv = 18;
                            try
                            {
                                satirlardaki_kdv = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + malkod_sql + "'", false));
                            }
                            catch
                            {
                            }
                            string malhesggider = "153.01.018";
                            // This overwrites the default account code with the first TYP = 1
                            // account linked to the item card.
                            malhesggider = sqlsorgularım_logo.sqloku_sorgu("SELECT  TOP 1 CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN(SELECT TOP 1 ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF " +
                                "WHERE CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + malkod_sql + "')  AND TYP = 1 )", false);

                            double miktarim = 0;
                            try
                            {
                                miktarim = Convert.ToDouble(satirlari[1]); //Satırlarda Miktar Parametresi
                            }
                            catch
                            {
                            }
                            // A zero or unreadable quantity is reported and then replaced by 1, so
                            // the line is still written.
                            if (miktarim == 0)
                            {
                                this.donene_satir_hatasi = fisno_string + "  Nolu Fişte Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                                MessageBox.Show(fisno_string + "  Nolu Fişte Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                miktarim = 1;
                            }
                            double myfiyatim = 0;
                            try
                            {
                                myfiyatim = Convert.ToDouble(satirlari[2]);
                            }
                            catch
                            {
                            }
                            // The price falls back in order: the given price, then either the
                            // average value (when ordegerdenfiyatla is set) or the price list, and
                            // finally the price list again. Each lookup failure leaves the price
                            // at 0.
                            if (myfiyatim == 0)
                            {
                                if (ordegerdenfiyatla == true)
                                {
                                    try
                                    {
                                        myfiyatim = logo_rapor.anabrm_ortdeger_getir(malkod, mytype_logo.Sirketno, mytype_logo.Donemno);
                                    }
                                    catch
                                    {

                                    }
                                }
                                else
                                {
                                    try
                                    {

                                        // The price list entry must be valid on the slip date
                                        // (day-month-year, style 103), have PTYPE 2 and ACTIVE 0.
                                        myfiyatim = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) " +
                                       "AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 " +
                                       "AND  CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkod_sql + "')", false));
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                            // This runs even after the average-value path, so an item with no
                            // average value still gets its list price.
                            if (myfiyatim == 0)
                            {
                                try
                                {

                                    myfiyatim = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) " +
                                     "AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "', 103)) AND PTYPE=2 AND ACTIVE=0 " +
                                     "AND  CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkod_sql + "')", false));
                                }
                                catch
                                {

                                }
                            }
                            //dogru BİRİM ÇEKME
                            string birimaradi = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkod_sql + "') ", false);
                            // The unit is the unit-set line whose code starts with AD. Failing
                            // that, line 1 of the set is used, and failing both, the literal "AD".
                            if (birimaradi == null)
                            {
                                birimaradi = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE LINENR=1  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkod_sql + "') ", false);
                            }
                            if (birimaradi == null)
                            {
                                birimaradi = "AD";
                            }

                            // The total uses the quantity after the zero-to-1 substitution.
                            double tutar = myfiyatim * miktarim;


                            satirlar2[i].FieldByName("LINE_TYPE").Value = 0;                            //line_type 0 mal 1 masrafür 2 itirazlı itralitiriazısız ,//iscilik 3 equipman, tevkifat, 4  özelteklif,demirbas,ozelmalhizmet 5 mahsup
                            satirlar2[i].FieldByName("ITEM_CODE").Value = malkod;                      //Malzeme Kodu 
                            satirlar2[i].FieldByName("QUANTITY").Value = miktarim;                  //Miktar
                            satirlar2[i].FieldByName("UNIT_CODE").Value = birimaradi; //Birim 

                            // This is the product of both conversion factors of the item's second
                            // unit line. It stays 1 if the lookup fails.
                            double unitsonyeniKonv = 1;
                            try
                            { unitsonyeniKonv = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkod_sql + "') ORDER BY IT.ITEMREF", false)); }
                            catch { }
                            // The number of units in the item's unit set decides which UNIT_CONV
                            // fields are filled.
                            int unitsayisi = 1;
                            try
                            {
                                unitsayisi = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(" SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS" +
                                   " WHERE CODE LIKE '" + malkod_sql + "' ) ", false));
                            }
                            catch
                            {
                            }

                            // When the AD unit is exactly "AD.", price and total are scaled down
                            // by the second-line conversion. For example, a price of 120 with a
                            // factor of 12 gives a line price of 10. Otherwise they are written as
                            // found.
                            if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkod_sql + "') ", false) == "AD.")
                            {
                                double firstconvkonvertionFactor;
                                try
                                {
                                    // The weight comes from unit line 2 here and from line 1 in
                                    // the other branch. It is 0 when it cannot be read.
                                    firstconvkonvertionFactor = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkod_sql + "') ORDER BY IT.ITEMREF", false));
                                }
                                catch
                                {
                                    firstconvkonvertionFactor = 0;
                                }
                                // The blocks are cumulative, so a set with four units passes
                                // through all three and ends with conversions 1..4 set.
                                if (unitsayisi > 1)
                                {


                                    satirlar2[i].FieldByName("UNIT_CONV2").Value = 1;
                                    satirlar2[i].FieldByName("UNIT_CONV1").Value = unitsonyeniKonv;
                                }
                                if (unitsayisi > 2)
                                {
                                    satirlar2[i].FieldByName("UNIT_CONV3").Value = 1;
                                    satirlar2[i].FieldByName("UNIT_CONV2").Value = 1;
                                    satirlar2[i].FieldByName("UNIT_CONV1").Value = unitsonyeniKonv;
                                }
                                if (unitsayisi > 3)
                                {
                                    satirlar2[i].FieldByName("UNIT_CONV4").Value = 1;
                                    satirlar2[i].FieldByName("UNIT_CONV3").Value = 1;
                                    satirlar2[i].FieldByName("UNIT_CONV2").Value = 1;
                                    satirlar2[i].FieldByName("UNIT_CONV1").Value = unitsonyeniKonv;
                                }

                                satirlar2[i].FieldByName("UNIT_CONV8").Value = firstconvkonvertionFactor;
                                satirlar2[i].FieldByName("PRICE").Value = myfiyatim / unitsonyeniKonv;
                                satirlar2[i].FieldByName("TOTAL").Value = (tutar / unitsonyeniKonv);
                            }
                            else
                            {
                                double firstconvkonvertionFactor;
                                try
                                {
                                    // The weight is taken from the first unit line, which matches
                                    // the unscaled price below.
                                    firstconvkonvertionFactor = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_ITMUNITA IT where LINENR=1 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE '" + malkod_sql + "') ORDER BY IT.ITEMREF", false));
                                }
                                catch
                                {
                                    firstconvkonvertionFactor = 0;
                                }
                                if (unitsayisi > 1)
                                {
                                    satirlar2[i].FieldByName("UNIT_CONV2").Value = 1;
                                    satirlar2[i].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (unitsayisi > 2)
                                {
                                    satirlar2[i].FieldByName("UNIT_CONV3").Value = 1;
                                    satirlar2[i].FieldByName("UNIT_CONV2").Value = 1;
                                    satirlar2[i].FieldByName("UNIT_CONV1").Value = 1;
                                }
                                if (unitsayisi > 3)
                                {
                                    satirlar2[i].FieldByName("UNIT_CONV4").Value = 1;
                                    satirlar2[i].FieldByName("UNIT_CONV3").Value = 1;
                                    satirlar2[i].FieldByName("UNIT_CONV2").Value = 1;
                                    satirlar2[i].FieldByName("UNIT_CONV1").Value = 1;
                                }

                                satirlar2[i].FieldByName("UNIT_CONV8").Value = firstconvkonvertionFactor;
                                satirlar2[i].FieldByName("PRICE").Value = myfiyatim;
                                satirlar2[i].FieldByName("TOTAL").Value = (tutar);
                            }

                            satirlar2[i].FieldByName("GL_CODE2").Value = malhesggider;                 //cins
                            // Both the line's warehouse and its cost group are the header's source
                            // warehouse.
                            satirlar2[i].FieldByName("SOURCEINDEX").Value = ambarkod;                           //Çıkış Ambarı
                            satirlar2[i].FieldByName("SOURCECOSTGRP").Value = ambarkod;                         //Çıkış Ambarı
                            satirlar2[i].FieldByName("BILLED").Value = 1;
                            // The line index advances only after a line has been fully filled.
                            // This keeps it aligned with successful AppendLine calls.
                            i++;

                        }
                    }
                    catch (Exception ec)
                    {
                        if (satirlar2.Count > i)
                        {
                            satirlar2.DeleteLine(i);
                        }
                        System.Windows.Forms.MessageBox.Show("Hata oluştu : " + ec.Message + " \n Hata Konumu :" + ec.InnerException, " Depo Fişi Satır Bilgi Aktarım Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }



                ValidateErrors errors;
                // The error collection is taken before Post and read afterwards when posting
                // fails.
                errors = malzemefisi.ValidateErrors;
                if (malzemefisi.Post())
                {
                    try
                    {
                        // The number is read back after Post because the header set it to "~" so
                        // it would be assigned automatically.
                        donen_bilgi_hata = (malzemefisi.DataFields.FieldByName("NUMBER").Value.ToString() + " Nolu " + tarih.ToString() + " Tarihli  Fiş Eklendi");
                        return malzemefisi.DataFields.FieldByName("NUMBER").Value.ToString();
                    }
                    catch
                    {
                        // If the assigned number cannot be read back, this placeholder is returned
                        // even though the slip was posted.
                        return "xxx nolu";
                    }
                }
                else
                {



                    // Every validation error is appended to donen_bilgi_hata together with the
                    // object's error descriptions.
                    for (int error = 0; error < errors.Count; error++)
                    {
                      
                        {
                            this.donen_bilgi_hata = this.donen_bilgi_hata + "Hata : " + malzemefisi + " Nolu " + tarih.ToString() + " Tarihli Fis Eklenemedi." +
                        "Hata Detayı =" + errors[error].Error + " " + malzemefisi.ErrorDesc + " " + malzemefisi.ErrorDescDetail;
                        }
                        if (mesajgoster == true)
                        {
                            MessageBox.Show("Hata Oluştu Fatura Eklenemedi. Teknik Hata Datayı : " + errors[error].Error + errors[error].ID);
                        }
                    }
                }
                return "";
            }
            catch (Exception hata)
            {
                // Any error outside the row loop ends the call with an empty string. The message
                // box is shown only when mesajgoster is set.
                if (mesajgoster == true) {   MessageBox.Show(hata.Message + " " + hata.InnerException + " " + hata.StackTrace + " " + hata.GetBaseException(), "Hata Logo Object Dll Tiger 1"); }
                return "";
            }
        }
    }
}

/*
 * Builds one sales dispatch with header type 3 through the UnityObjects data object, using a
 * header's values and a DataTable of item rows, then posts it. The header gets the account's GL
 * code and trading group from SQL lookups, and the upper-cased description is spread over four
 * 49-character note fields. Each item row becomes one transaction line, followed by one discount
 * line for each non-zero rate. Per-row queries fill in VAT, payment plan, price, unit code, unit
 * conversions and weight, with fallbacks when a lookup returns nothing or zero. The outcome text
 * goes to donen_bilgi_hata and row warnings collect in donene_satir_hatasi, and problems are also
 * shown in modal message boxes.
 */
using System;
// Logo UnityObjects
using UnityObjects;
using System.Windows.Forms;
using System.Data;

namespace SellaRix
{
    public partial class lobjectsdll
    {
        /// <summary>
        /// Prepares a value for a single-quoted SQL literal: null becomes an empty string and each
        /// single quote is doubled, so a'b becomes a''b. Every query in this file that embeds an
        /// account or item code passes it through here.
        /// </summary>
        private static string sqlmetin(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }

        /// <summary>
        /// Creates and posts the dispatch, returning true only when Post succeeds; any exception or
        /// failed validation returns false. Row columns are read by position: 0 item code, 1
        /// quantity, 2 unit price, 3 payment plan code, 4 to 8 five discount percentages, and 9 an
        /// optional source index. The table therefore needs at least the first nine columns.
        /// toplamtutar goes straight to the header's TOTAL_NET and is not recomputed from the
        /// lines.
        /// </summary>
        public bool IadeIrsaliyeeklemeLobjectAnabirim_RetKont(
            string fatno, DateTime tarih, string belgeno,  
            string ozelkod, string carikod, string stkod, int ambarkod, double toplamtutar,
            int genelvade, string Aciklama, bool musteriyeilkgidistenFiyatla, System.Data.DataTable satirlar
            )
        {
            try
            {
                // Both result fields are cleared first so that text from an earlier call does not
                // leak into this call's outcome.
                donen_bilgi_hata = "";
                donene_satir_hatasi = "";
                // The object is created here but only gets a fresh record at New() below. Fields
                // must be set after that call and before Post.
                Data oDataIrsaliye = unity.NewDataObject(DataObjectType.doSalesDispatch);
                object obTime = 0;
                // PackTime writes the packed hour, minute and second of tarih into obTime through
                // the ref argument. The date part is written separately to DATE.
                unity.PackTime(tarih.Hour, tarih.Minute, tarih.Second, ref obTime);
                // Finds the GL account code of the account card in three steps: the CLCARD row by
                // code, then its CRDACREF link with TRCODE 5 and TYP 1, then the EMUHACC code. The
                // result goes to the header's GL_CODE as returned.
                string cariemuhhesapkod = sqlsorgularım_logo.sqloku_sorgu(" SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_EMUHACC WHERE LOGICALREF IN" +
                    "(SELECT ACCOUNTREF  FROM LG_" + mytype_logo.Sirketno + "_CRDACREF WHERE TRCODE=5 AND CARDREF IN " +
                    "(SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE'" + sqlmetin(carikod) + "') AND TYP=1)", false);
                // The account card's trading group is copied to the header's TRADING_GRP.
                string socarigrubu = sqlsorgularım_logo.sqloku_sorgu("select TRADINGGRP FROM LG_" + mytype_logo.Sirketno + "_CLCARD WHERE CODE LIKE '" + sqlmetin(carikod) + "'", false);


                //--------nOTES ALANI DÜZENLEME
                string aciklammahazır = (Microsoft.VisualBasic.Strings.UCase(Aciklama));
                // The text is cut into 49-character pieces. A length of 120 gives not1 from 0 to
                // 48, not2 from 49 to 97 and not3 from 98 to 119 (22 chars), leaving not4 empty. A
                // length of exactly 49 falls into the second branch, with an empty not2.
                int sayimiktar = (aciklammahazır.Length);
                string not1 = ("");
                string not2 = ("");
                string not3 = ("");
                string not4 = ("");
                if (sayimiktar < 49) //49*1
                {
                    not1 = (aciklammahazır.Substring(0, sayimiktar));
                }
                else if (sayimiktar < 98) //49*2
                {
                    not1 = (aciklammahazır.Substring(0, 49));
                    not2 = (aciklammahazır.Substring(49, sayimiktar - 49));
                }
                else if (sayimiktar < 147) //49*3
                {
                    not1 = (aciklammahazır.Substring(0, 49));
                    not2 = (aciklammahazır.Substring(49, 49));
                    not3 = (aciklammahazır.Substring(98, sayimiktar - 98));
                }
                else
                {
                    // From 147 characters on, all four notes are filled. not4 is then cut to 49,
                    // so at most 196 characters survive and the rest is dropped.
                    not1 = (aciklammahazır.Substring(0, 49));
                    not2 = (aciklammahazır.Substring(49, 49));
                    not3 = (aciklammahazır.Substring(98, 49));
                    not4 = (aciklammahazır.Substring(147, sayimiktar - 147));
                    if (not4.Length > 49)
                    {
                        not4 = (aciklammahazır.Substring(147, 49));
                    }
                }
                oDataIrsaliye.New();
                oDataIrsaliye.DataFields.FieldByName("NUMBER").Value = fatno;
                oDataIrsaliye.DataFields.FieldByName("DATE").Value = tarih;
                oDataIrsaliye.DataFields.FieldByName("TIME").Value = obTime;
                oDataIrsaliye.DataFields.FieldByName("ARP_CODE").Value = carikod;
                // Every dispatch this method writes gets header TYPE 3 and CREATED_BY 1.
                oDataIrsaliye.DataFields.FieldByName("TYPE").Value = 3;
                oDataIrsaliye.DataFields.FieldByName("TOTAL_NET").Value = toplamtutar;
                oDataIrsaliye.DataFields.FieldByName("SALESMANCODE").Value = stkod;
                oDataIrsaliye.DataFields.FieldByName("SOURCE_WH").Value = ambarkod;
                oDataIrsaliye.DataFields.FieldByName("AUXIL_CODE").Value = ozelkod;
                oDataIrsaliye.DataFields.FieldByName("GL_CODE").Value = cariemuhhesapkod;
                oDataIrsaliye.DataFields.FieldByName("CREATED_BY").Value = 1;
                oDataIrsaliye.DataFields.FieldByName("DOC_NUMBER").Value = belgeno;
                // isyeri and bolum are fields of the class, so the division and department come
                // from the instance's state and not from the arguments.
                oDataIrsaliye.DataFields.FieldByName("DIVISION").Value = isyeri;
                oDataIrsaliye.DataFields.FieldByName("AUTH_CODE").Value = "";
                oDataIrsaliye.DataFields.FieldByName("DEPARTMENT").Value = bolum;
                oDataIrsaliye.DataFields.FieldByName("TRADING_GRP").Value = socarigrubu;
                oDataIrsaliye.DataFields.FieldByName("NOTES1").Value = not1;
                oDataIrsaliye.DataFields.FieldByName("NOTES2").Value = not2;
                oDataIrsaliye.DataFields.FieldByName("NOTES3").Value = not3;
                oDataIrsaliye.DataFields.FieldByName("NOTES4").Value = not4;
                // lnsay is the index into this Lines collection. It must advance once per appended
                // line so that each row's item line and discount lines sit at consecutive
                // positions.
                Lines oIrsaliyeSatirlar = oDataIrsaliye.DataFields.FieldByName("TRANSACTIONS").Lines;
                int lnsay = 0;
                foreach (DataRow row in satirlar.Rows)
                {
                    // If AppendLine fails, the whole row is skipped, including its discount lines,
                    // and lnsay does not advance.
                    if (oIrsaliyeSatirlar.AppendLine())
                    {
                        string malkodu = row[0].ToString();
                        // The VAT rate is read for each item. A non-numeric result makes
                        // Convert.ToInt32 throw, which ends the whole call in the outer catch with
                        // false.
                        int kdv_orani = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu("SELECT VAT FROM LG_" + mytype_logo.Sirketno + "_ITEMS  WHERE  CODE LIKE '" + sqlmetin(malkodu) + "'", false));

                        // This is the default account pair. Rates 1, 8 and 18 select their own
                        // pair, and any other rate keeps this default, which equals the 18 pair.
                        // The pair goes to the line's GL_CODE1 and GL_CODE2.
                        string muhhesapkodu = "610.01.018";
                        string depohesapkodu = "191.03.018";
                        if (kdv_orani == 1)
                        {
                            depohesapkodu = "191.03.001";
                            muhhesapkodu = "610.01.001";
                        }
                        if (kdv_orani == 8)
                        {
                            depohesapkodu = "191.03.008";
                            muhhesapkodu = "610.01.008";
                        }
                        if (kdv_orani == 18)
                        {
                            depohesapkodu = "191.03.018";
                            muhhesapkodu = "610.01.018";

                        }
                        // An empty payment code in the row is replaced by the item card's payment
                        // plan code. If that is also empty, "0" is used.
                        string odemeplanikodu = row[3].ToString();
                        if (row[3].ToString() == "")
                        {
                            odemeplanikodu = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_PAYPLANS WHERE LOGICALREF=(SELECT PAYMENTREF FROM LG_" + mytype_logo.Sirketno + "_ITEMS WHERE CODE LIKE'" + sqlmetin(malkodu) + "')", false);
                            if (odemeplanikodu == "") { odemeplanikodu = "0"; }
                        }
                        // The quantity cell goes through Convert.ToDouble, so a fractional quantity
                        // is kept as given.
                        double miktarr = 0;
                        miktarr = Convert.ToDouble(row[1]);
                        // A zero quantity is reported and then posted as 1 so the line is still
                        // written. This warning replaces anything already in donene_satir_hatasi
                        // instead of appending to it.
                        if (miktarr == 0)
                        {
                            donene_satir_hatasi = fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!";
                            MessageBox.Show(fatno + "  Nolu Faturada Malzeme Miktarı Hatalı Ürün Var.Logodan Kontrol Ediniz!", "Miktar Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            miktarr = 1;
                        }
                        double birimfiyat = Convert.ToDouble(row[2]);
                        if (musteriyeilkgidistenFiyatla)
                        {
                            string fiyatcalistırmasorgusu = "";
                            if (birimfiyat == 0)
                            {
                                fiyatcalistırmasorgusu = "SELECT [ADET MALİYET]=" +
                                    "(VATMATRAH/" +
                                    "(SELECT  CASE WHEN (SELECT SPECODE FROM LG_" + mytype_logo.Sirketno + "_" + "ITEMS WHERE LOGICALREF=ST.STOCKREF  )" +
                                    "  LIKE'02%' THEN ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) * (SELECT TOP 1 CONVFACT1*CONVFACT2  " +
                                    " FROM LG_" + mytype_logo.Sirketno + "_" + "ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=ST.STOCKREF) ELSE ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) END)) ," +
                                    " [MİKTAR]=" +
                                    "(SELECT  CASE WHEN (SELECT SPECODE FROM LG_" + mytype_logo.Sirketno + "_" + "ITEMS WHERE LOGICALREF=ST.STOCKREF  ) LIKE'02%' THEN " +
                                    " ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) * (SELECT TOP 1 CONVFACT1*CONVFACT2 " +
                                    " FROM LG_" + mytype_logo.Sirketno + "_" + "ITMUNITA WITH(NOLOCK)WHERE LINENR=2 AND ITEMREF=ST.STOCKREF) ELSE ( (AMOUNT) * (NULLIF(UINFO2,0)/NULLIF(UINFO1,0))) END)," +
                                    " [TARİH]=DATE_ FROM LG_" + mytype_logo.Sirketno + "_" + mytype_logo.Donemno + "_" + "STLINE ST WHERE TRCODE=8 AND CANCELLED=0 AND CLIENTREF IN  " +
                                    "(SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + "CLCARD WHERE CODE LIKE'" + sqlmetin(carikod) + "')" +
                                    " AND STOCKREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + "ITEMS WHERE CODE LIKE'" + sqlmetin(malkodu) + "' ) ORDER BY DATE_";
                                DataTable ilksevk_islanan = new DataTable();
                                data_table_islem.data_tablo_doldur_sql_d_source_met(ilksevk_islanan, fiyatcalistırmasorgusu);
                                if (ilksevk_islanan.Rows.Count > 0)
                                {
                                    try
                                    {
                                        birimfiyat = Convert.ToDouble(ilksevk_islanan.Rows[0][0].ToString());
                                    }
                                    catch
                                    {
                                        birimfiyat = 0;
                                    }
                                }
                            }
                            if (birimfiyat == 0)
                            {
                                // This warning is appended, so several rows can add to
                                // donene_satir_hatasi. A price still at 0 is only reported, and
                                // the line is posted with price and total 0.
                                donene_satir_hatasi = donene_satir_hatasi + " " + fatno.ToString() + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ";
                                MessageBox.Show(fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ", "Birim Fiyat Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                        }
                        else
                        {
                            // Without the flag, a zero price is looked up in PRCLIST entries with
                            // PTYPE 2 and ACTIVE 0 that are valid on tarih. The entry tied to this
                            // account code is tried first, then any entry for the item. The date
                            // is built as day-month-year and parsed with style 103, which reads it
                            // in that order.
                            if (birimfiyat == 0)
                            {

                                string birimfiyatcalistirma = ("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_" + "PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day + "-" + tarih.Month + "-" + tarih.Year + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day + "-" + tarih.Month + "-" + tarih.Year + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND  CLIENTCODE LIKE '" + sqlmetin(carikod) + "' AND CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + "ITEMS WHERE CODE LIKE '" + sqlmetin(malkodu) + "')");
                                birimfiyat = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(birimfiyatcalistirma, false));
                            }
                            if (birimfiyat == 0)
                            {

                                string birimfiyatcalistirma = ("SELECT TOP 1 PRICE FROM LG_" + mytype_logo.Sirketno + "_" + "PRCLIST WHERE (BEGDATE <= CONVERT(dateTime, '" + tarih.Day + "-" + tarih.Month + "-" + tarih.Year + "', 103)) AND  (ENDDATE >= CONVERT(dateTime,  '" + tarih.Day + "-" + tarih.Month + "-" + tarih.Year + "', 103)) AND PTYPE=2 AND ACTIVE=0 AND  CARDREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + "ITEMS WHERE CODE LIKE '" + sqlmetin(malkodu) + "')");
                                birimfiyat = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu(birimfiyatcalistirma, false));
                            }
                            if (birimfiyat == 0)
                            {
                                donene_satir_hatasi = donene_satir_hatasi + " " + fatno.ToString() + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ";
                                MessageBox.Show(fatno + " Nolu Faturada  Malzeme Fiyatı Logoda Bulunamayan Ürünler Var! ", "Birim Fiyat Hatası !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        // The unit code is the set's code starting with AD, else its main unit,
                        // else the literal AD. Only a null lookup moves on to the next fallback;
                        // an empty string is used as it is.
                        string malbirimadikod;
                        malbirimadikod = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_" + "UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_" + "ITEMS WHERE CODE LIKE '" + sqlmetin(malkodu) + "') ", false);
                        if (malbirimadikod == null)
                        {
                            malbirimadikod = sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_" + "UNITSETL WHERE MAINUNIT=1  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_" + "ITEMS WHERE CODE LIKE '" + sqlmetin(malkodu) + "') ", false);
                        }

                        if (malbirimadikod == null)
                        {
                            malbirimadikod = "AD";
                        }

                        // Gross line amount, for example 12.5 × 4 = 50. It fills TOTAL and
                        // TOTAL_NET and is the base the discounts start from.
                        double miktarfiyattoplam = birimfiyat * miktarr;
                        oIrsaliyeSatirlar[lnsay].FieldByName("TYPE").Value = 0;
                        oIrsaliyeSatirlar[lnsay].FieldByName("MASTER_CODE").Value = malkodu;
                        oIrsaliyeSatirlar[lnsay].FieldByName("QUANTITY").Value = miktarr;
                        oIrsaliyeSatirlar[lnsay].FieldByName("PRICE").Value = birimfiyat;
                        oIrsaliyeSatirlar[lnsay].FieldByName("TOTAL").Value = miktarfiyattoplam;
                        oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CODE").Value = malbirimadikod;
                        oIrsaliyeSatirlar[lnsay].FieldByName("PC_PRICE").Value = birimfiyat;
                        oIrsaliyeSatirlar[lnsay].FieldByName("TOTAL_NET").Value = miktarfiyattoplam;
                        oIrsaliyeSatirlar[lnsay].FieldByName("VAT_RATE").Value = kdv_orani;
                        //-------      kolileme ismı MİKTAR ADET BİLGİLERİNİ LOG AKTAR 
                        double birimcarpani = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT CONVFACT1 * CONVFACT2  FROM LG_" + mytype_logo.Sirketno + "_" + "ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + "ITEMS WHERE CODE LIKE '" + sqlmetin(malkodu) + "') ORDER BY IT.ITEMREF", false));
                        // The number of units in the item's set decides how many UNIT_CONV fields
                        // are filled below.
                        int  malbirimadetsay = Convert.ToInt32(sqlsorgularım_logo.sqloku_sorgu(
                            " SELECT COUNT(CODE) FROM LG_" + mytype_logo.Sirketno + "_" + "UNITSETL  WHERE  UNITSETREF IN (SELECT UNITSETREF " +
                            "FROM LG_" + mytype_logo.Sirketno + "_" + "ITEMS WHERE CODE LIKE '" + sqlmetin(malkodu) + "' ) ", false));
                        if (sqlsorgularım_logo.sqloku_sorgu("SELECT CODE FROM LG_" + mytype_logo.Sirketno + "_" + "UNITSETL WHERE CODE LIKE 'AD%'  AND  UNITSETREF IN (SELECT UNITSETREF FROM LG_" + mytype_logo.Sirketno + "_" + "ITEMS WHERE CODE LIKE '" + sqlmetin(malkodu) + "') ", false) == "AD.")
                        {
                            double malagirlik = 0;
                            try
                            {
                                malagirlik = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_" + "ITMUNITA IT where LINENR=2 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + "ITEMS WHERE CODE LIKE '" + sqlmetin(malkodu) + "') ORDER BY IT.ITEMREF", false));
                            }
                            catch
                            {
                                malagirlik = 0;
                            }

                            // The checks cascade, and each larger count rewrites the smaller
                            // fields. With 3 units, UNIT_CONV1 gets the factor and UNIT_CONV2 and
                            // UNIT_CONV3 get 1. With 1 unit none of them is set.
                            if (malbirimadetsay > 1)
                            {
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV2").Value = 1;
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV1").Value = birimcarpani;
                            }
                            if (malbirimadetsay > 2)
                            {
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV3").Value = 1;
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV2").Value = 1;
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV1").Value = birimcarpani;
                            }
                            if (malbirimadetsay > 3)
                            {
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV4").Value = 1;
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV3").Value = 1;
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV2").Value = 1;
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV1").Value = birimcarpani;
                            }
                            // UNIT_CONV8 carries the weight; a failed weight lookup leaves it at 0
                            // through the catch above.
                            oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV8").Value = malagirlik;
                        }
                        else
                        {
                            double malagirlik = 0;
                            try
                            {
                                malagirlik = Convert.ToDouble(sqlsorgularım_logo.sqloku_sorgu("SELECT WEIGHT  FROM LG_" + mytype_logo.Sirketno + "_" + "ITMUNITA IT where LINENR=1 AND ITEMREF IN (SELECT LOGICALREF FROM LG_" + mytype_logo.Sirketno + "_" + "ITEMS WHERE CODE LIKE '" + sqlmetin(malkodu) + "') ORDER BY IT.ITEMREF", false));
                            }
                            catch
                            {
                                malagirlik = 0;
                            }
                            if (malbirimadetsay > 1)
                            {
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV2").Value = 1;
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV1").Value = 1;
                            }
                            if (malbirimadetsay > 2)
                            {
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV3").Value = 1;
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV2").Value = 1;
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV1").Value = 1;
                            }
                            if (malbirimadetsay > 3)
                            {
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV4").Value = 1;
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV3").Value = 1;
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV2").Value = 1;
                                oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV1").Value = 1;
                            }
                            oIrsaliyeSatirlar[lnsay].FieldByName("UNIT_CONV8").Value = malagirlik;
                        }


                        //iskontolar varsa burada
                        double iskontoyuzdesi = Convert.ToDouble(row[4]);
                        double iskontoyuzdesigenelindrim = Convert.ToDouble(row[5]);
                        double iskontoyuzdesi3 = Convert.ToDouble(row[6]);
                        double iskontoyuzdesi4 = Convert.ToDouble(row[7]);
                        double iskontoyuzdesi5 = Convert.ToDouble(row[8]);


                        double iskontotutarlar = 0;
                        double iskontotutargenelindrim = 0;
                        double iskontotutar3 = 0;
                        double iskontotutar4 = 0;
                        double iskontotutar5 = 0;
                        double toplamiskonto = 0;
                        // eldekimiktar starts at the gross, so the first rate always applies to
                        // the full amount. A zero rate is skipped, leaves the remainder unchanged
                        // and produces no discount line.
                        double eldekimiktar = miktarfiyattoplam;
                        if (iskontoyuzdesi != 0)
                        {
                            iskontotutarlar = (miktarfiyattoplam / 100) * iskontoyuzdesi;
                            toplamiskonto = toplamiskonto + iskontotutarlar;
                            // The running remainder is the gross less the accumulated total
                            // discount. With gross 100, 10% and then 10%: first 10, remainder 90;
                            // second 9, total 19, remainder 100-19=81. Any later rate is applied
                            // to that figure.
                            eldekimiktar = miktarfiyattoplam - toplamiskonto;
                        }
                        if (iskontoyuzdesigenelindrim != 0)
                        {
                            iskontotutargenelindrim = (eldekimiktar / 100) * iskontoyuzdesigenelindrim;
                            toplamiskonto = toplamiskonto + iskontotutargenelindrim;
                            eldekimiktar = miktarfiyattoplam - toplamiskonto;
                        }
                        if (iskontoyuzdesi3 != 0)
                        {
                            iskontotutar3 = (eldekimiktar / 100) * iskontoyuzdesi3;
                            toplamiskonto = toplamiskonto + iskontotutar3;
                            eldekimiktar = miktarfiyattoplam - toplamiskonto;
                        }
                        if (iskontoyuzdesi4 != 0)
                        {
                            iskontotutar4 = (eldekimiktar / 100) * iskontoyuzdesi4;
                            toplamiskonto = toplamiskonto + iskontotutar4;
                            eldekimiktar = miktarfiyattoplam - toplamiskonto;
                        }
                        if (iskontoyuzdesi5 != 0)
                        {
                            iskontotutar5 = (eldekimiktar / 100) * iskontoyuzdesi5;
                            toplamiskonto = toplamiskonto + iskontotutar5;
                            eldekimiktar = miktarfiyattoplam - toplamiskonto;
                        }
                        // When column 9 is present and numeric, it overrides the warehouse for
                        // both SOURCEINDEX and SOURCECOSTGRP. A missing column or bad value is
                        // swallowed, and the header warehouse is used instead.
                        int sourceindexalanı = ambarkod;

                        try
                        {
                            sourceindexalanı = Convert.ToInt32(row[9]);
                        }
                        catch
                        {

                        }

                        oIrsaliyeSatirlar[lnsay].FieldByName("GL_CODE1").Value = muhhesapkodu;
                        oIrsaliyeSatirlar[lnsay].FieldByName("GL_CODE2").Value = depohesapkodu;
                        oIrsaliyeSatirlar[lnsay].FieldByName("PAYMENT_CODE").Value = odemeplanikodu;
                        oIrsaliyeSatirlar[lnsay].FieldByName("DESCRIPTION").Value = "";
                        oIrsaliyeSatirlar[lnsay].FieldByName("SOURCEINDEX").Value = sourceindexalanı;
                        oIrsaliyeSatirlar[lnsay].FieldByName("SOURCECOSTGRP").Value = sourceindexalanı;
                        oIrsaliyeSatirlar[lnsay].FieldByName("RET_COST_TYPE").Value = 1;
                        oIrsaliyeSatirlar[lnsay].FieldByName("SALEMANCODE").Value = stkod;
                        // Moves past the item line; any discount lines of this row follow directly
                        // after it.
                        lnsay = lnsay + 1;



                        // Each non-zero rate adds a TYPE 2 line after the item line, in the order
                        // the amounts were computed. Each line carries its rate and the amount
                        // from the cascade: 10% and 10% on 100 give lines with 10 and 9. lnsay
                        // advances here even when AppendLine fails.
                        if (iskontoyuzdesi != 0)
                        {
                            if (oIrsaliyeSatirlar.AppendLine())
                            {
                                oIrsaliyeSatirlar[lnsay].FieldByName("TYPE").Value = 2;
                                oIrsaliyeSatirlar[lnsay].FieldByName("DISCOUNT_RATE").Value = iskontoyuzdesi;
                                oIrsaliyeSatirlar[lnsay].FieldByName("TOTAL").Value = iskontotutarlar;
                                oIrsaliyeSatirlar[lnsay].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            lnsay = lnsay + 1;
                        }
                        if (iskontoyuzdesigenelindrim != 0)
                        {

                            if (oIrsaliyeSatirlar.AppendLine())
                            {
                                oIrsaliyeSatirlar[lnsay].FieldByName("TYPE").Value = 2;
                                oIrsaliyeSatirlar[lnsay].FieldByName("DISCOUNT_RATE").Value = iskontoyuzdesigenelindrim;
                                oIrsaliyeSatirlar[lnsay].FieldByName("TOTAL").Value = iskontotutargenelindrim;
                                oIrsaliyeSatirlar[lnsay].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            lnsay = lnsay + 1;
                        }
                        if (iskontoyuzdesi3 != 0)
                        {

                            if (oIrsaliyeSatirlar.AppendLine())
                            {
                                oIrsaliyeSatirlar[lnsay].FieldByName("TYPE").Value = 2;
                                oIrsaliyeSatirlar[lnsay].FieldByName("DISCOUNT_RATE").Value = iskontoyuzdesi3;
                                oIrsaliyeSatirlar[lnsay].FieldByName("TOTAL").Value = iskontotutar3;
                                oIrsaliyeSatirlar[lnsay].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            lnsay = lnsay + 1;
                        }
                        if (iskontoyuzdesi4 != 0)
                        {

                            if (oIrsaliyeSatirlar.AppendLine())
                            {
                                oIrsaliyeSatirlar[lnsay].FieldByName("TYPE").Value = 2;
                                oIrsaliyeSatirlar[lnsay].FieldByName("DISCOUNT_RATE").Value = iskontoyuzdesi4;
                                oIrsaliyeSatirlar[lnsay].FieldByName("TOTAL").Value = iskontotutar4;
                                oIrsaliyeSatirlar[lnsay].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            lnsay = lnsay + 1;
                        }
                        if (iskontoyuzdesi5 != 0)
                        {

                            if (oIrsaliyeSatirlar.AppendLine())
                            {
                                oIrsaliyeSatirlar[lnsay].FieldByName("TYPE").Value = 2;
                                oIrsaliyeSatirlar[lnsay].FieldByName("DISCOUNT_RATE").Value = iskontoyuzdesi5;
                                oIrsaliyeSatirlar[lnsay].FieldByName("TOTAL").Value = iskontotutar5;
                                oIrsaliyeSatirlar[lnsay].FieldByName("SALEMANCODE").Value = stkod;
                            }
                            lnsay = lnsay + 1;
                        }
                    }
                }
                // The error collection is taken before Post. After a failed Post it is walked, and
                // each validation error gets its own message box.
                UnityObjects.ValidateErrors oIrsaliyeValidateErrors = oDataIrsaliye.ValidateErrors;
                if (oDataIrsaliye.Post() == true)
                {
                    // The success text includes tarih.ToString(), which is formatted with the
                    // current culture.
                    donen_bilgi_hata = fatno + " Nolu " + tarih.ToString() + " Tarihli  Fatura Eklendi.";
                    return true;
                }
                else
                {
                    for (int j = 0; j < oIrsaliyeValidateErrors.Count; j++)
                    {
                        // Each pass overwrites donen_bilgi_hata, so only the last validation error
                        // remains in it afterwards.
                        donen_bilgi_hata= "Hata : " + (fatno + " Nolu " + tarih.ToString() + " Tarihli İade Faturası Eklenemedi.Hata Detayı =" + oIrsaliyeValidateErrors[j].Error + oIrsaliyeValidateErrors[j].ID);
                        MessageBox.Show("Hata Oluştu İade Faturası Eklenemedi. Teknik Hata Datayı : " + oIrsaliyeValidateErrors[j].Error + oIrsaliyeValidateErrors[j].ID);
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception while building or posting lands here, including failed conversions
                // in the row loop. The details are shown to the user and false is returned.
                // donen_bilgi_hata keeps whatever it held, which may still be the empty string set
                // at the start.
                MessageBox.Show(ex.Message + " " + ex.InnerException + " " + ex.StackTrace + " " + ex.GetBaseException(), "Hata Logo Object Dll Tiger 1 İade Faturası Aktar!!!.");
                return false;
            }
        }
    }
}

/*
 * Builds three tabular reports for the mail form: a stock-status list, an aged receivables list
 * per customer account, and the same aging summed per salesperson code. Each static method
 * concatenates a T-SQL string against tables prefixed by the `sirket` database name. It fills a
 * raw DataTable through Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met, then copies
 * and derives values row by row into a new DataTable with display column names. No state is shared
 * between calls; the only common helper is SqlMetni, which is applied to free-text filter values
 * before they are placed inside quoted literals.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;
using Kutuphanem;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraScheduler;

namespace LanneDex.MailEngine
{
    public partial class FormMailGonderici : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Doubles every apostrophe so the value stays inside one single-quoted T-SQL literal, e.g.
        /// "a'b" becomes "a''b". A null input returns null, which string concatenation then treats
        /// as empty.
        /// </summary>
        private static string SqlMetni(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }

        #region Durum Başlamadı

        #region StokDurumRaporlaNetsis

        /// <summary>
        /// Returns one row per stock card with its quantity at `sonhartarhi`, its prices, its code
        /// descriptions and values derived from those. Empty `kod1`, `kod5`, `grupkod` or
        /// `malzemeambarlar` leave out the matching filter.
        /// </summary>
        public static DataTable OzelFonksiyonStokDurumRaporlaNetsis(string kod1, string kod5, string grupkod, string malzemeambarlar, DateTime sonhartarhi, string sirket,string donem)
        {

            string komut = "";

            //stok bilgileri
            komut = komut + @" SELECT [Kodu]=STOK_KODU,[Adi]=DBO.TRK(STOK_ADI),";
            // The flag is fixed to true, so the query returns 0 for the unit cost and the loop
            // below takes the cost from MaliyetBulAnabrm_Fifo instead of the latest-entry subquery
            // in the else branch.
            bool bahartuttur = true;
            if (bahartuttur == true)
            {
                komut = komut + @"[Brm Maliyeti]=0.00000000,";
            }
            else
            {
                komut = komut + @"[Brm Maliyeti]=(SELECT TOP 1 STHAR_NF FROM " + sirket + @".DBO.TBLSTHAR WHERE  ";
                komut = komut + @" STHAR_HTUR IN('H','J','A') AND STHAR_GCKOD='G'  AND STOK_KODU=ST.STOK_KODU ";
                if (malzemeambarlar != "")
                {
                    komut = komut + " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
                }
                // The date is sent as day-month-year built from integers, so the text does not
                // depend on the client culture; CONVERT style 103 reads it day first on the
                // server.
                komut = komut + " AND STHAR_TARIH<=CONVERT(DATETIME,'" + sonhartarhi.Day.ToString() + "-" + sonhartarhi.Month.ToString() + "-" + sonhartarhi.Year.ToString() + "',103)";

                komut = komut + @"ORDER BY STHAR_TARIH DESC), ";
            }
            // Net quantity up to and including `sonhartarhi`: rows with STHAR_GCKOD 'G' count
            // positive and all others negative, so 10 in and 3 out give 7. If no rows match, SUM
            // returns NULL and the loop later keeps 0 for it.
            komut = komut + @"[STOKGIRIS1]=( SELECT SUM(CASE WHEN STHAR_GCKOD = 'G' THEN CONVERT(DECIMAL(15,5),STHAR_GCMIK) ELSE   CONVERT(DECIMAL(15,5),STHAR_GCMIK) * -1 END )";
            komut = komut + "FROM " + sirket + ".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU " +
                        " AND STHAR_TARIH<=CONVERT(DATETIME,'" + sonhartarhi.Day.ToString() + "-" + sonhartarhi.Month.ToString() + "-" + sonhartarhi.Year.ToString() + "',103)  ";
            // `malzemeambarlar` is placed verbatim inside IN (...), so the caller must pass a
            // ready comma-separated list of SQL literals. The same text is reused in each subquery
            // below so all figures cover the same warehouses.
            if (malzemeambarlar != "")
            {
                komut = komut + " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
            }
            komut = komut + @"  ), ";

            komut = komut + @"[Stok MiktarıCikis]=0, ";
            komut = komut + @"[SFIYAT]=SATIS_FIAT1,";
            komut = komut + @"[AFIYAT]=ALIS_FIAT1,";
            komut = komut + @"KOD_1, KOD_2, KOD_3, GRUP_KODU ,KDV_ORANI,";
            komut = komut + @"[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD1 WHERE GRUP_KOD=ST.KOD_1 ),";
            komut = komut + @"[OZELKOD ACIKLAMA2]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD2 WHERE GRUP_KOD=ST.KOD_2 ),";
            komut = komut + @"[OZELKOD ACIKLAMA3]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD3 WHERE GRUP_KOD=ST.KOD_3 ),";
            komut = komut + @"[BIRIMSETITERS]=0,";
            // Conversion factor between the two units: PAYDA_1 / PAY_1, e.g. 12 / 4 = 3. When
            // PAY_1 is 0 it falls back to PAYDA_1 itself, which avoids a division by zero on the
            // server.
            komut = komut + @"[CARPANI]=(CASE WHEN PAY_1=0 THEN PAYDA_1/1 ELSE PAYDA_1/PAY_1 END),";
            komut = komut + @"[BRM1]=OLCU_BR1,";
            komut = komut + @"[BRM2]=OLCU_BR2,";
            // Most recent net price among entries with STHAR_FTIRSIP '2', type J or H and
            // direction 'G', newest by STHAR_TARIH. It is filtered by warehouse but not by
            // `sonhartarhi`.
            komut = komut + @"[SONALISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM " + sirket + ".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP='2' AND STHAR_HTUR IN ('J','H') and STHAR_GCKOD='G'  ";
            if (malzemeambarlar != "")
            {
                komut = komut + " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
            }
            komut = komut + @" ORDER BY STHAR_TARIH DESC ), ";
            // Same pattern as the previous column, but for STHAR_FTIRSIP '1' or '3' with direction
            // 'C'. SONSATISTARIHI below uses identical conditions, so the price and the date come
            // from the same kind of entry.
            komut = komut + @"[SONSATISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM " + sirket + ".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";
            if (malzemeambarlar != "")
            {
                komut = komut + " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
            }
            komut = komut + @" ORDER BY STHAR_TARIH DESC ), ";
            komut = komut + @"[BARKOD1]=(BARKOD1),";
            komut = komut + @"[BARKOD2]=(BARKOD2), ";
            komut = komut + @"[OZELKOD ACIKLAMA4]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD4 WHERE GRUP_KOD=ST.KOD_4 ),";
            komut = komut + @"[OZELKOD ACIKLAMA5]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD5 WHERE GRUP_KOD=ST.KOD_5 ), ";
            komut = komut + @"[GRUP ACIKLAMA]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTGRUP WHERE GRUP_KOD=ST.GRUP_KODU ) ,";
            komut = komut + @"[SONSATISTARIHI]=(SELECT TOP 1  (STHAR_TARIH)   FROM " + sirket + ".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";
            if (malzemeambarlar != "")
            {
                komut = komut + " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
            }
            komut = komut + @" ORDER BY STHAR_TARIH DESC )  ";


            komut = komut ?? "";
            komut = komut ?? "";
            komut = komut ?? "";
            // `donem` is also placed raw into an IN list against SUBE_KODU, so it must already be
            // formatted as SQL literals.
            komut = komut + @"  FROM " + sirket + ".DBO.TBLSTSABIT ST WHERE  SUBE_KODU IN (" + donem + ")  ";
            // LIKE lets the caller pass % or _ wildcards; without them it acts as equality. Only
            // an empty string skips the filter, so a null argument reaches SqlMetni and becomes
            // LIKE ''.
            if (kod1 != "")
            {
                komut = komut + @" AND KOD_1 LIKE '" + SqlMetni(kod1) + "' ";
            }
            if (kod5 != "")
            {
                komut = komut + @" AND KOD_5 LIKE '" + SqlMetni(kod5) + "' ";
            }
            if (grupkod != "")
            {
                komut = komut + @" AND GRUP_KODU LIKE '" + SqlMetni(grupkod) + "' ";
            }

            komut = komut + @" ORDER BY  STOK_KODU ";
            DataTable dt_Netsis = new DataTable();

            // Runs the built query and fills dt_Netsis; every column read by name in the loop must
            // come from the select list above.
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt_Netsis, komut, false);

            // Columns are written by position in the loop, so their order here must stay in step
            // with the indexes 0 to 33 used below.
            DataTable dt_Cari = new DataTable();
            dt_Cari.Columns.Add("Malzeme Kodu");
            dt_Cari.Columns.Add("Malzeme Açıklaması");
            dt_Cari.Columns.Add("Stok Kod1");
            dt_Cari.Columns.Add("Stok Kod1 Açıklaması");
            dt_Cari.Columns.Add("Stok Kod2");
            dt_Cari.Columns.Add("Stok Kod2 Açıklaması");
            dt_Cari.Columns.Add("Stok Kod3");
            dt_Cari.Columns.Add("Stok Kod3 Açıklaması");
            dt_Cari.Columns.Add("Grup Kodu");
            dt_Cari.Columns.Add("Birim1");
            dt_Cari.Columns.Add("Birim2");
            dt_Cari.Columns.Add("Çarpan", Type.GetType("System.Double"));
            dt_Cari.Columns.Add("Alış Fiyatı", Type.GetType("System.Double"));
            dt_Cari.Columns.Add("Satış Fiyatı", Type.GetType("System.Double"));
            dt_Cari.Columns.Add("StokAnaBrm", Type.GetType("System.Double"));
            dt_Cari.Columns.Add("StokBrm2", Type.GetType("System.Double"));
            dt_Cari.Columns.Add("Brüt(Satış Fiyatı) Stok", Type.GetType("System.Double"));
            dt_Cari.Columns.Add("Brüt(Alış Fiyatı) Stok", Type.GetType("System.Double"));
            dt_Cari.Columns.Add("Net (Ort.Değer) Stok", Type.GetType("System.Double"));
            dt_Cari.Columns.Add("Kdv Dahil (Ort.Değer) Stok", Type.GetType("System.Double"));
            dt_Cari.Columns.Add("Kdv Dahil Brüt(Alış Fiyatı) Stok", Type.GetType("System.Double"));
            dt_Cari.Columns.Add("Kdv Dahil Brüt(Satış Fiyatı) Stok", Type.GetType("System.Double"));
            dt_Cari.Columns.Add("Kdv Oranı", Type.GetType("System.Double"));
            dt_Cari.Columns.Add("Son Alış Fiyatı", Type.GetType("System.Double"));
            dt_Cari.Columns.Add("Son Satış Fiyatı", Type.GetType("System.Double"));
            dt_Cari.Columns.Add("Barkod1");
            dt_Cari.Columns.Add("Barkod2");
            dt_Cari.Columns.Add("Son Alış Fiyatlı Stok", Type.GetType("System.Double"));
            dt_Cari.Columns.Add("Son Satış Fiyatlı Stok", Type.GetType("System.Double"));
            dt_Cari.Columns.Add("Özel Kod4 Açıklaması");
            dt_Cari.Columns.Add("Özel Kod5 Açıklaması");
            dt_Cari.Columns.Add("Alış Satış Farkı");
            dt_Cari.Columns.Add("Grup Açıklaması");
            dt_Cari.Columns.Add("Son Satış Tarihi", Type.GetType("System.DateTime"));
            // Exactly one output row is added per input row, so dt_Cari.Rows[j] always matches
            // dt_Netsis.Rows[j].
            for (int j = 0; j < dt_Netsis.Rows.Count; j++)
            {
                // tmp68 holds the signed quantity from STOKGIRIS1, tmp78 an outgoing quantity,
                // tmp88 their sum, tmp98 the unit factor, tmp18 the sales price, tmp2 the VAT rate
                // and kalemsatisfiyat the AFIYAT (purchase) price.
                double tmp68 = 0;
                double tmp78 = 0;
                double tmp88 = 0;
                // The factor starts at 1, so if CARPANI cannot be parsed, dividing by it leaves
                // quantities and costs unchanged.
                double tmp98 = 1;
                double kalemalisfiyat = 0;
                double kalemsatisfiyat = 0;
                double tmp18 = 0;
                double tmp2 = 0;
                double malzeme_sonalisfiyat = 0;
                double malzeme_sonsatisfiyat = 0;
                DateTime malzemesonsatistarihi = DateTime.MinValue;
                
                //satır ekleyip stok kodu almalıyım
                dt_Cari.Rows.Add();
                string Param1_StokKodu = dt_Netsis.Rows[j]["Kodu"].ToString();


                dt_Cari.Rows[j][0] = Param1_StokKodu;
                dt_Cari.Rows[j][1] = dt_Netsis.Rows[j]["Adi"].ToString();
                dt_Cari.Rows[j][2] = dt_Netsis.Rows[j]["KOD_1"].ToString();
                dt_Cari.Rows[j][3] = dt_Netsis.Rows[j]["OZELKOD ACIKLAMA1"].ToString();
                dt_Cari.Rows[j][4] = dt_Netsis.Rows[j]["KOD_2"].ToString();
                dt_Cari.Rows[j][5] = dt_Netsis.Rows[j]["OZELKOD ACIKLAMA2"].ToString();
                dt_Cari.Rows[j][6] = dt_Netsis.Rows[j]["KOD_3"].ToString();
                dt_Cari.Rows[j][7] = dt_Netsis.Rows[j]["OZELKOD ACIKLAMA3"].ToString();
                dt_Cari.Rows[j][8] = dt_Netsis.Rows[j]["GRUP_KODU"].ToString();
                
                dt_Cari.Rows[j][9] = dt_Netsis.Rows[j]["BRM1"].ToString();
                dt_Cari.Rows[j][10] = dt_Netsis.Rows[j]["BRM2"].ToString();
                try
                {
                    // Each numeric read uses ToString then Convert inside an empty catch. A NULL
                    // or unparsable value, or an unknown column name, leaves the variable at its
                    // default instead of stopping the report.
                    tmp68 = Convert.ToDouble(dt_Netsis.Rows[j]["STOKGIRIS1"].ToString());  //GİRİŞ
                }
                catch { }
                try
                {
                    tmp2 = Convert.ToDouble(dt_Netsis.Rows[j]["KDV_ORANI"].ToString());
                }
                catch { }

                try
                {
                    tmp78 = Convert.ToDouble(dt_Netsis.Rows[j]["STOKCIKIS1"].ToString()); //ÇIKIŞ
                }
                catch { }
                try
                {
                    tmp98 = Convert.ToDouble(dt_Netsis.Rows[j]["CARPANI"].ToString());
                }
                catch { }
                try
                {
                    kalemalisfiyat = Convert.ToDouble(dt_Netsis.Rows[j]["Brm Maliyeti"].ToString());
                }
                catch { }

                // Overwrites the unit cost read from "Brm Maliyeti" with the result of
                // MaliyetBulAnabrm_Fifo for this stock code, using the same warehouse list and
                // cutoff date as the query.
                if (bahartuttur == true)
                {
                    // Fifo Maliyetle Kontrol Et
                    kalemalisfiyat = Netsis_Kutuphanesi.NetsisRaporlari.MaliyetBulAnabrm_Fifo(FormMenu.AktifKullanici.NetsisSube, malzemeambarlar, sonhartarhi, true, Param1_StokKodu, false, false);
                }


                try
                {
                    // Despite its name, this variable takes AFIYAT (ALIS_FIAT1); the sales price
                    // SFIYAT goes into tmp18.
                    kalemsatisfiyat = Convert.ToDouble(dt_Netsis.Rows[j]["AFIYAT"].ToString());
                }
                catch { }
                try
                {
                    tmp18 = Convert.ToDouble(dt_Netsis.Rows[j]["SFIYAT"].ToString());
                }
                catch { }

                // Stock on hand in the main unit; tmp78 adds nothing unless that read succeeded.
                tmp88 = tmp68 + tmp78;

                //son alış satış fiyat 
                try
                {
                    malzeme_sonalisfiyat = Convert.ToDouble(dt_Netsis.Rows[j]["SONALISFIYAT"].ToString());
                }
                catch { }
                try
                {
                    malzeme_sonsatisfiyat = Convert.ToDouble(dt_Netsis.Rows[j]["SONSATISFIYAT"].ToString());
                }
                catch { }

                try
                {
                    // If no sale date was found, DateTime.MinValue is stored in "Son Satış
                    // Tarihi".
                    malzemesonsatistarihi = Convert.ToDateTime(dt_Netsis.Rows[j]["SONSATISTARIHI"].ToString());
                }
                catch { }



                //BİRİM SETİ KONTROLÜ
                if (dt_Netsis.Rows[j]["BIRIMSETITERS"].ToString() == "1")
                {
                    // When the unit set is flagged as reversed, the unit names are swapped, the
                    // quantity is multiplied by the factor and the unit cost is divided by it, so
                    // the stock value stays the same: 4 units at 30 with factor 3 become 12 at 10.
                    dt_Cari.Rows[j][9] = dt_Netsis.Rows[j]["BRM2"].ToString();
                    dt_Cari.Rows[j][10] = dt_Netsis.Rows[j]["BRM1"].ToString();
                    tmp88 = tmp88 * tmp98;
                    kalemalisfiyat = kalemalisfiyat / tmp98;
                }


                dt_Cari.Rows[j][11] = tmp98;  //çarpan

                dt_Cari.Rows[j][12] = kalemalisfiyat;
                dt_Cari.Rows[j][13] = kalemsatisfiyat;
                dt_Cari.Rows[j][14] = tmp88;   //Anabirim stok miktarı
                // Quantity in the second unit is the main quantity divided by the factor, e.g. 12
                // / 3 = 4. A factor of 0 yields infinity or NaN here rather than an exception,
                // because this is double arithmetic.
                dt_Cari.Rows[j][15] = tmp88 / tmp98;  //2 nci birim stok miktarı



                //GENEL toplam stoklar


                dt_Cari.Rows[j][16] = tmp88 * tmp18; //Brüt(Satış Fiyatı) Stok 
                // Valued at kalemsatisfiyat, which holds the AFIYAT purchase price.
                dt_Cari.Rows[j][17] = tmp88 * kalemsatisfiyat; //Brüt(Alış Fiyatı) Stok

                // Stock valued at the FIFO unit cost.
                dt_Cari.Rows[j][18] = tmp88 * kalemalisfiyat; //Net Stok

                // Adds VAT as a percentage of the unit price before multiplying by the quantity:
                // 10 units at 5 with rate 18 give 10 × (5 + 0.9) = 59. The next two columns apply
                // the same formula to the AFIYAT and SFIYAT prices.
                dt_Cari.Rows[j][19] = (tmp88 * (kalemalisfiyat + ((kalemalisfiyat / 100) * tmp2))); //Kdv Dahil Stok
                dt_Cari.Rows[j][20] = (tmp88 * (kalemsatisfiyat + ((kalemsatisfiyat / 100) * tmp2))); //Kdv Dahil Brüt(Alış Fiyatı) Stok

                dt_Cari.Rows[j][21] = (tmp88 * (tmp18 + ((tmp18 / 100) * tmp2))); //Kdv Dahil Brüt(Satış Fiyatı) Stok



                dt_Cari.Rows[j][22] = tmp2;
                dt_Cari.Rows[j][23] = malzeme_sonalisfiyat;
                dt_Cari.Rows[j][24] = malzeme_sonsatisfiyat;
                dt_Cari.Rows[j][25] = dt_Netsis.Rows[j]["BARKOD1"].ToString();
                dt_Cari.Rows[j][26] = dt_Netsis.Rows[j]["BARKOD2"].ToString();

                // Stock valued at the last purchase and last sale prices; when those are missing
                // they stay 0, and so do these values.
                dt_Cari.Rows[j][27] = malzeme_sonalisfiyat * tmp88;
                dt_Cari.Rows[j][28] = malzeme_sonsatisfiyat * tmp88;
                dt_Cari.Rows[j][29] = dt_Netsis.Rows[j]["OZELKOD ACIKLAMA4"].ToString();
                dt_Cari.Rows[j][30] = dt_Netsis.Rows[j]["OZELKOD ACIKLAMA5"].ToString();

                // Markup of SFIYAT over AFIYAT as text, e.g. 12 over 10 gives "% 20.00". The
                // separator follows the current culture. An AFIYAT of 0 gives an infinity or NaN
                // text because the division is done in double.
                dt_Cari.Rows[j][31] = "% " + ((tmp18 / kalemsatisfiyat) * 100 - 100).ToString("N2");

                dt_Cari.Rows[j][32] = dt_Netsis.Rows[j]["GRUP ACIKLAMA"].ToString();
                dt_Cari.Rows[j][33] = malzemesonsatistarihi;

            }
            return dt_Cari;
        }

        #endregion

        #region Cari Hesap Gün Analizi

        /// <summary>
        /// Returns one row per customer account with its balance spread over due-date age buckets.
        /// It can be filtered by salesperson code and group code, and it optionally hides accounts
        /// whose balance is under 5.
        /// </summary>
        public static DataTable OzelFonksiyonCariHesapTutarIslemTarihibazNetsisGuneGore(string Param1CariPlasiyer, string Param2CariGrupKodu,string sirket,bool otomatikkapat,bool bestenbuyuklistele)
        {
            // Today's date is declared once in the batch in day-month-year form for style 103.
            // Bakiye is the sum of BORC - ALACAK over all of the account's ledger rows.
            string komut = " DECLARE @GUNUNTARIHI DATETIME=CONVERT(DATETIME,'" + DateTime.Today.Date.Day + "-" + DateTime.Today.Date.Month + "-" + DateTime.Today.Date.Year + "',103) " +
                @" SELECT [Kodu]=DBO.TRK(CARI_KOD),[Adi]=DBO.TRK(CARI_ISIM) ,";
            komut = komut + " [Grup Sirketi]=(SELECT DBO.TRK(PLASIYER_ACIKLAMA) FROM " + sirket + ".DBO.TBLCARIPLASIYER WHERE  PLASIYER_KODU =CAR.PLASIYER_KODU ),";
            komut = komut + "[Bakiye]=(SELECT SUM(BORC-ALACAK)  FROM " + sirket + ".DBO.TBLCAHAR WHERE  CARI_KOD=CAR.CARI_KOD ), " +
                            @" [Gün Gelmemis]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD=CAR.CARI_KOD  AND  BORC>0 AND  DATEDIFF(dd,@GUNUNTARIHI,VADE_TARIHI)>0    )   ";
            komut = komut + " from " + sirket + ".DBO.TBLCASABIT CAR\tWHERE  1=1    ";

            // Both filters are skipped when null or empty; otherwise they are exact matches on
            // escaped literals.
            if (Param1CariPlasiyer != "" && Param1CariPlasiyer != null)
            {
                komut = komut +  " AND PLASIYER_KODU='" + SqlMetni(Param1CariPlasiyer) + "'";
            }
            if (Param2CariGrupKodu != "" && Param2CariGrupKodu != null)
            {
                komut = komut + " AND GRUP_KODU='" + SqlMetni(Param2CariGrupKodu) + "'";
            }
            komut = komut + " ORDER BY CARI_KOD ";

            // cari taksit bakiyeleri tablosu oluşturma
            DataTable dt = new DataTable();

            // Result columns are read by position below: 0 code, 1 name, 2 salesperson
            // description, 3 balance.
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, komut, true);

            // The last column "Toplam" receives the same balance as "Bakiyesi", not the sum of the
            // buckets.
            DataTable dt_Cari = new DataTable();
            dt_Cari.Columns.Add("CariKodu");
            dt_Cari.Columns.Add("CariAdi");
            dt_Cari.Columns.Add("Plasiyer");
            dt_Cari.Columns.Add("Bakiyesi", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("Günü Gelmemiş", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("0-15 Gün", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("16-30 Gün", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("31-45 Gün", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("46-60 Gün", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("61-75 Gün", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("76-90 Gün", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("91 Gün Üstü", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("Toplam", Type.GetType("System.Decimal"));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string cari = dt.Rows[i][0].ToString();
                string cariadi = dt.Rows[i][1].ToString();
                string caripla = dt.Rows[i][2].ToString();
                if (caripla == "" || caripla == null)
                {
                    caripla = "";
                }

                decimal cbakiye = 0;
                try
                {
                    // A NULL balance, for an account with no ledger rows, fails to parse and stays
                    // 0. caribakiyesi keeps this original value, while cbakiye is consumed when
                    // auto-closing.
                    cbakiye = Convert.ToDecimal(dt.Rows[i][3].ToString());
                }
                catch
                { }
                decimal caribakiyesi = cbakiye;
                // One extra query per account fetches its debit rows newest first; this order
                // decides which invoices absorb the balance when auto-closing.
                string sql = "SELECT TARIH ,VADE_TARIHI ,BELGE_NO ,BORC,[ACIKTUTAR]=(BORC-KAPATILMIS_TUTAR)   FROM " + sirket + @".DBO.TBLCAHAR   ";
                sql = sql + " WHERE CARI_KOD='" + SqlMetni(cari) + "' and BORC>0 ";
                sql = sql + " ORDER BY TARIH DESC ";
                DataTable dbt = new DataTable();

                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dbt, sql, true);

                // Bucket mapping: On_beş goes to "Günü Gelmemiş", O_n_beş to "0-15 Gün", otuz to
                // "16-30", kırk_beş to "31-45", altmış to "46-60", yetmiş_beş to "61-75", doksan
                // to "76-90" and doksan_üstü to "91 Gün Üstü".
                decimal On_beş = 0;
                decimal O_n_beş = 0;
                decimal otuz = 0;
                decimal kırk_beş = 0;
                decimal altmış = 0;
                decimal yetmiş_beş = 0;
                decimal doksan = 0;
                decimal doksan_üstü = 0;


                for (int z = 0; z <= dbt.Rows.Count; z++)
                {
                    DateTime tarih = DateTime.MinValue;
                    DateTime vadetarihi = DateTime.MinValue;
                    try
                    {
                        tarih = Convert.ToDateTime(dbt.Rows[z][0].ToString());

                    }
                    catch
                    { }


                    try
                    {
                        vadetarihi = Convert.ToDateTime(dbt.Rows[z][1].ToString());

                    }
                    catch
                    { }


                    // Age is measured in whole days past the due date; a due date today or later
                    // gives zero or a negative value.
                    TimeSpan t = DateTime.Today.Date - vadetarihi.Date;
                    decimal faturabakiye = 0;
                    try
                    {
                        // With auto-close, the full debit BORC (column 3) is used and then limited
                        // by the remaining balance. Without it, the still-open amount BORC -
                        // KAPATILMIS_TUTAR (column 4) is aged directly.
                        faturabakiye = Convert.ToDecimal(dbt.Rows[z][otomatikkapat ? 3 : 4].ToString());
                    }
                    catch
                    { }

                    // Spreads the account balance over invoices from newest to oldest. With a
                    // balance of 150 and invoices of 100, 80 and 60, they count 100, 50 and 0. A
                    // zero or negative balance makes every invoice count 0.
                    if (otomatikkapat == true)
                    {
                        if (cbakiye > decimal.Zero)
                        {
                            if (cbakiye > faturabakiye)
                            {
                                cbakiye = cbakiye - faturabakiye;
                            }
                            else
                            {
                                faturabakiye = cbakiye;
                                cbakiye = 0;
                            }
                        }
                        else
                        {
                            faturabakiye = 0;
                        }
                    }

                    // Not yet due (age 0 or less) goes to "Günü Gelmemiş". The following ranges
                    // are 1–14, 15–29, 30–44, 45–59, 60–74 and 75–89 days, and 90 or more; each
                    // age falls into exactly one of them. For example, a due date 20 days ago adds
                    // to otuz.
                    if(t.TotalDays<=0)
                    {
                        On_beş = On_beş + faturabakiye;
                    }

                    if (t.TotalDays > 0 && t.TotalDays < 15)
                    {
                        O_n_beş = O_n_beş + faturabakiye;
                    }
                    if (t.TotalDays > 14 && t.TotalDays < 30)
                    {
                        otuz = otuz + faturabakiye;
                    }
                    if (t.TotalDays > 29 && t.TotalDays < 45)
                    {
                        kırk_beş = kırk_beş + faturabakiye;
                    }
                    if (t.TotalDays > 44 && t.TotalDays < 60)
                    {
                        altmış = altmış + faturabakiye;
                    }
                    if (t.TotalDays > 59 && t.TotalDays < 75)
                    {
                        yetmiş_beş = yetmiş_beş + faturabakiye;
                    }
                    if (t.TotalDays > 74 && t.TotalDays < 90)
                    {
                        doksan = doksan + faturabakiye;
                    }

                    if (t.TotalDays > 89 )
                    {
                        doksan_üstü = doksan_üstü + faturabakiye;
                    }





                }

                // Accounts with a balance of 5 or more are always listed. Smaller or negative
                // balances appear only when bestenbuyuklistele is false.
                if (caribakiyesi >= 5)
                {
                    dt_Cari.Rows.Add(new object[] { cari, cariadi, caripla, caribakiyesi, On_beş, O_n_beş, otuz, kırk_beş, altmış, yetmiş_beş, doksan, doksan_üstü, caribakiyesi });
                }
                else
                {
                    if (bestenbuyuklistele == false)
                    {
                        dt_Cari.Rows.Add(new object[] { cari, cariadi, caripla, caribakiyesi, On_beş, O_n_beş, otuz, kırk_beş, altmış, yetmiş_beş, doksan, doksan_üstü, caribakiyesi });
                    }
                    
                }

            }
            return dt_Cari;

        }

        #endregion

        #region PLASİYERTOPLAMI netsis gunegore baz
        /// <summary>
        /// Returns one row per salesperson code in the given list, with the aging of all its
        /// accounts summed. The per-account logic repeats the account report above, with the group
        /// filter and the auto-close option.
        /// </summary>
        public static DataTable OzelFonksiyonPlasiyerToplamiTutarIslemTarihibazNetsisGuneGore(string Param1plasiyerkodlarisqlin, string Param3CariGrupKodu, string sirket, bool otomatikkapat)
        {
            // Param1plasiyerkodlarisqlin goes verbatim into IN (...), so it must already be a
            // comma-separated list of SQL literals. Codes not present in TBLCARIPLASIYER produce
            // no row.
            string komut = "SELECT PLASIYER_KODU,DBO.TRK (PLASIYER_ACIKLAMA) FROM " + sirket + @".DBO.TBLCARIPLASIYER WHERE PLASIYER_KODU IN(" + Param1plasiyerkodlarisqlin + ")     ";


            //plasiyer döngü
            DataTable dt = new DataTable();

            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, komut, true);

            DataTable dt_Cari = new DataTable();
            dt_Cari.Columns.Add("PlasiyerKodu");
            dt_Cari.Columns.Add("PlasiyerAdi");
            dt_Cari.Columns.Add("ToplamBakiyesi", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("Günü Gelmemiş", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("0-15 Gün", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("16-30 Gün", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("31-45 Gün", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("46-60 Gün", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("61-75 Gün", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("76-90 Gün", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("91 Gün Üstü", Type.GetType("System.Decimal"));
            dt_Cari.Columns.Add("Toplam", Type.GetType("System.Decimal"));
            foreach (DataRow row in dt.Rows)
            {
                string plaskodu = row[0].ToString();
                string plasiyer_adi = row[1].ToString();

                // These totals are reset for each salesperson and accumulate across that
                // salesperson's accounts.
                decimal toplamcaribakiyesi = 0;
                decimal toplamOn_beş = 0;
                decimal toplamO_n_beş = 0;
                decimal toplamotuz = 0;
                decimal toplamkırk_beş = 0;
                decimal toplamaltmış = 0;
                decimal toplamyetmiş_beş = 0;
                decimal toplamdoksan = 0;
                decimal toplamdoksan_üstü = 0;


                // The same account query as the account report, fixed to the current salesperson
                // code. The work per salesperson is one account query plus one ledger query per
                // account.
                string carifunction = @" DECLARE @GUNUNTARIHI DATETIME=CONVERT(DATETIME,'" + DateTime.Today.Date.Day + "-" + DateTime.Today.Date.Month + "-" + DateTime.Today.Date.Year + "',103) " +
                @" SELECT [Kodu]=DBO.TRK(CARI_KOD),[Adi]=DBO.TRK(CARI_ISIM) ,";
                carifunction = carifunction + " [Grup Sirketi]=(SELECT DBO.TRK(PLASIYER_ACIKLAMA) FROM " + sirket + ".DBO.TBLCARIPLASIYER WHERE  PLASIYER_KODU =CAR.PLASIYER_KODU ),";
                carifunction = carifunction + "[Bakiye]=(SELECT SUM(BORC-ALACAK)  FROM " + sirket + ".DBO.TBLCAHAR WHERE  CARI_KOD=CAR.CARI_KOD ), " +
                                @" [Gün Gelmemis]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD=CAR.CARI_KOD "+
                                " AND  BORC>0 AND  DATEDIFF(dd,@GUNUNTARIHI,VADE_TARIHI)>0    )   ";
                carifunction = carifunction + " from " + sirket + ".DBO.TBLCASABIT CAR\tWHERE  1=1    ";
                carifunction = carifunction + " AND PLASIYER_KODU='" + SqlMetni(plaskodu) + "'";
                if (Param3CariGrupKodu != "" && Param3CariGrupKodu != null)
                {
                    carifunction = carifunction + " AND GRUP_KODU='" + SqlMetni(Param3CariGrupKodu) + "'";
                }
                carifunction = carifunction + " ORDER BY CARI_KOD ";

                DataTable dts = new DataTable();

                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dts, carifunction, true);

                for (int i = 0; i < dts.Rows.Count; i++)
                {
                    string cari = dts.Rows[i][0].ToString();
                    string cariadi = dts.Rows[i][1].ToString();
                    string caripla = dts.Rows[i][2].ToString();
                    if (caripla == "" || caripla == null)
                    {
                        caripla = "";
                    }

                    decimal cbakiye = 0;
                    try
                    {
                        cbakiye = Convert.ToDecimal(dts.Rows[i][3].ToString());
                    }
                    catch
                    { }
                    decimal caribakiyesi = cbakiye;
                    string sql = "SELECT TARIH ,VADE_TARIHI ,BELGE_NO ,BORC,[ACIKTUTAR]=(BORC-KAPATILMIS_TUTAR)   FROM " + sirket + @".DBO.TBLCAHAR   ";
                    sql = sql + " WHERE CARI_KOD='" + SqlMetni(cari) + "' and BORC>0 ";
                    sql = sql + " ORDER BY TARIH DESC ";
                    DataTable dbt = new DataTable();

                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dbt, sql, true);

                    decimal On_beş = 0;
                    decimal O_n_beş = 0;
                    decimal otuz = 0;
                    decimal kırk_beş = 0;
                    decimal altmış = 0;
                    decimal yetmiş_beş = 0;
                    decimal doksan = 0;
                    decimal doksan_üstü = 0;


                    // The bucket ranges and the newest-first auto-close allocation are the same as
                    // in the account report, e.g. a balance of 150 over invoices of 100 and 80
                    // counts 100 and 50.
                    for (int z = 0; z <= dbt.Rows.Count; z++)
                    {
                        DateTime tarih = DateTime.MinValue;
                        DateTime vadetarihi = DateTime.MinValue;
                        try
                        {
                            tarih = Convert.ToDateTime(dbt.Rows[z][0].ToString());

                        }
                        catch
                        { }


                        try
                        {
                            vadetarihi = Convert.ToDateTime(dbt.Rows[z][1].ToString());

                        }
                        catch
                        { }


                        TimeSpan t = DateTime.Today.Date - vadetarihi.Date;
                        decimal faturabakiye = 0;
                        try
                        {
                            faturabakiye = Convert.ToDecimal(dbt.Rows[z][otomatikkapat ? 3 : 4].ToString());
                        }
                        catch
                        { }

                        if (otomatikkapat == true)
                        {
                            if (cbakiye > decimal.Zero)
                            {
                                if (cbakiye > faturabakiye)
                                {
                                    cbakiye = cbakiye - faturabakiye;
                                }
                                else
                                {
                                    faturabakiye = cbakiye;
                                    cbakiye = 0;
                                }
                            }
                            else
                            {
                                faturabakiye = 0;
                            }
                        }

                        if (t.TotalDays <= 0)
                        {
                            On_beş = On_beş + faturabakiye;
                        }

                        if (t.TotalDays > 0 && t.TotalDays < 15)
                        {
                            O_n_beş = O_n_beş + faturabakiye;
                        }
                        if (t.TotalDays > 14 && t.TotalDays < 30)
                        {
                            otuz = otuz + faturabakiye;
                        }
                        if (t.TotalDays > 29 && t.TotalDays < 45)
                        {
                            kırk_beş = kırk_beş + faturabakiye;
                        }
                        if (t.TotalDays > 44 && t.TotalDays < 60)
                        {
                            altmış = altmış + faturabakiye;

                        }
                        if (t.TotalDays > 59 && t.TotalDays < 75)
                        {
                            yetmiş_beş = yetmiş_beş + faturabakiye;
                        }
                        if (t.TotalDays > 74 && t.TotalDays < 90)
                        {
                            doksan = doksan + faturabakiye;
                        }

                        if (t.TotalDays > 89)
                        {
                            doksan_üstü = doksan_üstü + faturabakiye;
                        }



                    }

                    // Only accounts with a positive balance add to the totals, so credit balances
                    // do not reduce a salesperson's sums.
                    if (caribakiyesi > decimal.Zero)
                    {
                        toplamcaribakiyesi = toplamcaribakiyesi + caribakiyesi;
                        toplamOn_beş = toplamOn_beş + On_beş;
                        toplamO_n_beş = toplamO_n_beş + O_n_beş;
                        toplamotuz = toplamotuz + otuz;
                        toplamkırk_beş = toplamkırk_beş + kırk_beş;
                        toplamaltmış = toplamaltmış + altmış;
                        toplamyetmiş_beş = toplamyetmiş_beş + yetmiş_beş;
                        toplamdoksan = toplamdoksan + doksan;
                        toplamdoksan_üstü = toplamdoksan_üstü + doksan_üstü;
                    }

                }

                // A row is added for every salesperson returned, even when all totals are zero.
                // "Toplam" repeats the total balance.
                dt_Cari.Rows.Add(new object[] { plaskodu, plasiyer_adi, toplamcaribakiyesi, toplamOn_beş, toplamO_n_beş, toplamotuz, toplamkırk_beş, toplamaltmış, toplamyetmiş_beş, toplamdoksan
                    , toplamdoksan_üstü, toplamcaribakiyesi });

            }

            return dt_Cari;

        }


        #endregion

        #endregion
    }
}

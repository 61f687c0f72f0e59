/*
 * Builds a per-item stock valuation table for a cut-off date. One SQL statement over the item
 * master reads net quantity, list prices, the unit factor, code descriptions, barcodes and last
 * purchase and sale details. Each row is then copied into a result table with fixed columns. The
 * unit cost of each item comes from a separate FIFO cost call, and every value column is quantity
 * times a price or cost, with and without VAT. When databasedepola is set, each item's quantity
 * and cost are also upserted into the FifoMaliyet entity set, one save per row.
 */
using SeltaNo;
using System;
using System.Data;
using System.Linq;

namespace LanneDex.MobilRaporSistemi
{
    public partial class FormMobilRaporGoruntuleyici : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// sirket is spliced in as the database name, and donem and malzemeambarlar as raw SQL IN
        /// lists, so callers pass them already quoted and comma-separated. An empty malzemeambarlar
        /// means no depot filter. kod1, kod5 and grupkod are LIKE patterns, so wildcards pass
        /// through, and an empty one skips that filter.
        /// </summary>
        public static System.Data.DataTable OzelFonksiyonStokMaliyetiFiFoHesapla(string kod1, string kod5, string grupkod, string malzemeambarlar, DateTime sonhartarhi, string sirket, string donem, bool databasedepola)
        {
            string sqlstmt = "";
            sqlstmt = @" SELECT [Kodu]=STOK_KODU,[Adi]=DBO.TRK(STOK_ADI),";
            // With this flag true, the query returns 0 for the unit-cost column, and the cost is
            // taken per item from the FIFO call further down.
            bool maliyetsifir = true;
            if (maliyetsifir)
                sqlstmt += "[Brm Maliyeti]=0.00000000,";
            else
            {
                sqlstmt += "[Brm Maliyeti]=(SELECT TOP 1 STHAR_NF FROM " + sirket + @".DBO.TBLSTHAR WHERE  " +
                    @" STHAR_HTUR IN('H','J','A') AND STHAR_GCKOD='G'  AND STOK_KODU=ST.STOK_KODU ";
                if (malzemeambarlar != "")
                    sqlstmt = sqlstmt + @" AND DEPO_KODU IN (" + malzemeambarlar + @")  ";
                sqlstmt = sqlstmt + @" AND STHAR_TARIH<=CONVERT(DATETIME,'" + sonhartarhi.Day.ToString() + "-" + sonhartarhi.Month.ToString() + "-" + sonhartarhi.Year.ToString() + "'" + @",103)";
                sqlstmt += "ORDER BY STHAR_TARIH DESC), ";
            }

            // Net quantity up to the cut-off: 'G' movements add and every other direction
            // subtracts, e.g. 10 in and 3 out give 7. An item with no movements yields NULL, which
            // later parses as 0.
            sqlstmt += @"[STOKGIRIS1]=( SELECT SUM(CASE WHEN STHAR_GCKOD = 'G' THEN CONVERT(DECIMAL(15,5),STHAR_GCMIK) ELSE " +
          "  CONVERT(DECIMAL(15,5),STHAR_GCMIK) * -1 END )";
            // The cut-off date is sent as day-month-year text and read with SQL Server style 103,
            // so the result does not depend on the server's date format.
            sqlstmt = sqlstmt + @"FROM " + sirket + @".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU " +
                " AND STHAR_TARIH<=CONVERT(DATETIME,'" + sonhartarhi.Day.ToString() + "-" + sonhartarhi.Month.ToString() + "-" + sonhartarhi.Year.ToString() + "'" + @",103) " + " ";
            if (malzemeambarlar != "")
                sqlstmt = sqlstmt + @" AND DEPO_KODU IN (" + malzemeambarlar + @")  ";
            sqlstmt += "  ), ";
            sqlstmt += "[Stok MiktarıCikis]=0, ";
            sqlstmt += "[SFIYAT]=SATIS_FIAT1," +
"[AFIYAT]=ALIS_FIAT1," +
"KOD_1, KOD_2, KOD_3, GRUP_KODU ,KDV_ORANI,";
            sqlstmt = sqlstmt + @"[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + @".DBO.TBLSTOKKOD1 WHERE GRUP_KOD=ST.KOD_1 )," +
    "[OZELKOD ACIKLAMA2]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + @".DBO.TBLSTOKKOD2 WHERE GRUP_KOD=ST.KOD_2 ),";
            sqlstmt = sqlstmt + @"[OZELKOD ACIKLAMA3]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + @".DBO.TBLSTOKKOD3 WHERE GRUP_KOD=ST.KOD_3 ),";
            // The unit factor is PAYDA_1/PAY_1, e.g. 12/1 = 12. It falls back to PAYDA_1 when
            // PAY_1 is 0, so the query never divides by zero.
            sqlstmt = sqlstmt + @"[BIRIMSETITERS]=0," +
              @"[CARPANI]=(CASE WHEN PAY_1=0 THEN PAYDA_1/1 ELSE PAYDA_1/PAY_1 END)," +
            @"[BRM1]=OLCU_BR1," +
            @"[BRM2]=OLCU_BR2,";
            // The last purchase price is the newest 'G' movement with STHAR_FTIRSIP '2' and
            // STHAR_HTUR J or H, limited to the same depots when a list is given.
            sqlstmt += "[SONALISFIYAT]=(SELECT TOP 1  " + " (STHAR_NF) " + "  FROM " + sirket + @".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP='2' AND STHAR_HTUR IN ('J','H') and STHAR_GCKOD='G' " + " ";
            if (malzemeambarlar != "")
                sqlstmt = sqlstmt + @" AND DEPO_KODU IN (" + malzemeambarlar + @")  ";
            sqlstmt += " ORDER BY STHAR_TARIH DESC ), ";
            // The last sale price uses 'C' movements with STHAR_FTIRSIP '1' or '3'. The sale-date
            // subquery below repeats these filters, so price and date come from the same kind of
            // movement.
            sqlstmt += "[SONSATISFIYAT]=(SELECT TOP 1  " + " (STHAR_NF) " + "  FROM " + sirket + @".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C' " + " ";
            if (malzemeambarlar != "")
                sqlstmt = sqlstmt + @" AND DEPO_KODU IN (" + malzemeambarlar + @")  ";
            sqlstmt += " ORDER BY STHAR_TARIH DESC ), ";
            sqlstmt += "[BARKOD1]=(BARKOD1)," +
  "[BARKOD2]=(BARKOD2), ";
            sqlstmt = sqlstmt + @"[OZELKOD ACIKLAMA4]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + @".DBO.TBLSTOKKOD4 WHERE GRUP_KOD=ST.KOD_4 ),";
            sqlstmt = sqlstmt + @"[OZELKOD ACIKLAMA5]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + @".DBO.TBLSTOKKOD5 WHERE GRUP_KOD=ST.KOD_5 ), " +
            @"[GRUP ACIKLAMA]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + @".DBO.TBLSTGRUP WHERE GRUP_KOD=ST.GRUP_KODU ) ,";
            sqlstmt += @"[SONSATISTARIHI]=(SELECT TOP 1  " + " (STHAR_TARIH) " + "  FROM " + sirket + @".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C' " + " ";
            if (malzemeambarlar != "")
                sqlstmt = sqlstmt + @" AND DEPO_KODU IN (" + malzemeambarlar + @")  ";
            sqlstmt += " ORDER BY STHAR_TARIH DESC )  ";

            // Only items whose SUBE_KODU is in donem are read, ordered by stock code, and the
            // output table keeps that order.
            sqlstmt = sqlstmt + @"  FROM " + sirket + @".DBO.TBLSTSABIT ST WHERE  SUBE_KODU IN (" + donem + @")  ";
            // Quotes are doubled before the pattern is embedded. A null filter still passes the !=
            // "" test and adds LIKE '', which matches only empty codes.
            if (kod1 != "")
                sqlstmt = sqlstmt + " AND KOD_1 LIKE '" + (kod1 ?? "").Replace("'", "''") + "' ";
            if (kod5 != "")
                sqlstmt = sqlstmt + " AND KOD_5 LIKE '" + (kod5 ?? "").Replace("'", "''") + "' ";
            if (grupkod != "")
                sqlstmt = sqlstmt + " AND GRUP_KODU LIKE '" + (grupkod ?? "").Replace("'", "''") + "' ";
            sqlstmt += " ORDER BY  STOK_KODU ";

            System.Data.DataTable dt = new System.Data.DataTable();
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, sqlstmt, false);

            System.Data.DataTable tbl3;
            // Columns are added in the exact order the loop addresses them by index, so inserting
            // or moving a column shifts every indexed assignment below.
            tbl3 = new System.Data.DataTable();
            tbl3.Columns.Add("Malzeme Kodu");
            tbl3.Columns.Add("Malzeme Açıklaması");
            tbl3.Columns.Add("Stok Kod1");
            tbl3.Columns.Add("Stok Kod1 Açıklaması");
            tbl3.Columns.Add("Stok Kod2");
            tbl3.Columns.Add("Stok Kod2 Açıklaması");
            tbl3.Columns.Add("Stok Kod3");
            tbl3.Columns.Add("Stok Kod3 Açıklaması");
            tbl3.Columns.Add("Grup Kodu");
            tbl3.Columns.Add("Birim1");
            tbl3.Columns.Add("Birim2");
            tbl3.Columns.Add("Çarpan", System.Type.GetType("System.Double"));
            tbl3.Columns.Add("Alış Fiyatı", System.Type.GetType("System.Double"));
            tbl3.Columns.Add("Satış Fiyatı", System.Type.GetType("System.Double"));
            tbl3.Columns.Add("StokAnaBrm", System.Type.GetType("System.Double"));
            tbl3.Columns.Add("StokBrm2", System.Type.GetType("System.Double"));
            tbl3.Columns.Add("Brüt(Satış Fiyatı) Stok", System.Type.GetType("System.Double"));
            tbl3.Columns.Add("Brüt(Alış Fiyatı) Stok", System.Type.GetType("System.Double"));
            tbl3.Columns.Add("Net (Ort.Değer) Stok", System.Type.GetType("System.Double"));
            tbl3.Columns.Add("Kdv Dahil (Ort.Değer) Stok", System.Type.GetType("System.Double"));
            tbl3.Columns.Add("Kdv Dahil Brüt(Alış Fiyatı) Stok", System.Type.GetType("System.Double"));
            tbl3.Columns.Add("Kdv Dahil Brüt(Satış Fiyatı) Stok", System.Type.GetType("System.Double"));
            tbl3.Columns.Add("Kdv Oranı", System.Type.GetType("System.Double"));
            tbl3.Columns.Add("Son Alış Fiyatı", System.Type.GetType("System.Double"));
            tbl3.Columns.Add("Son Satış Fiyatı", System.Type.GetType("System.Double"));
            tbl3.Columns.Add("Barkod1");
            tbl3.Columns.Add("Barkod2");
            tbl3.Columns.Add("Son Alış Fiyatlı Stok", System.Type.GetType("System.Double"));
            tbl3.Columns.Add("Son Satış Fiyatlı Stok", System.Type.GetType("System.Double"));
            tbl3.Columns.Add("Özel Kod4 Açıklaması");
            tbl3.Columns.Add("Özel Kod5 Açıklaması");
            tbl3.Columns.Add("Alış Satış Farkı");
            tbl3.Columns.Add("Grup Açıklaması");
            tbl3.Columns.Add("Son Satış Tarihi", System.Type.GetType("System.DateTime"));
            // One entity context serves the whole loop and is disposed after the last row. It is
            // created even when databasedepola is false.
            using (OtomasyonSistemleriEntities db =
        new OtomasyonSistemleriEntities())
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // These defaults matter because each parse below sits in an empty catch: a
                    // NULL or unparsable value leaves the default. For example, carpan stays 1 and
                    // the sale date stays DateTime.MinValue.
                    double Miktar = 0.0;
                    double cikgir = 0.0;
                    double carpan = 1;
                    double stokmiktar = 0;
                    double alisfsiz = 0.0;
                    double satisfsiz = 0.0;
                    double safi = 0.0;
                    double snstokfiyat = 0;
                    double kdv = 0;
                    double stokmiktar2 = 0;
                    DateTime sonsdate = DateTime.MinValue;
                    // Appending one row per source row keeps tbl3.Rows[i] aligned with dt.Rows[i],
                    // which relies on tbl3 starting empty.
                    tbl3.Rows.Add();

                    string stokkodu;
                    stokkodu = dt.Rows[i]["Kodu"].ToString();
                    tbl3.Rows[i][0] = stokkodu;
                    tbl3.Rows[i][1] = dt.Rows[i]["Adi"].ToString();
                    tbl3.Rows[i][2] = dt.Rows[i]["KOD_1"].ToString();
                    tbl3.Rows[i][3] = dt.Rows[i]["OZELKOD ACIKLAMA1"].ToString();
                    tbl3.Rows[i][4] = dt.Rows[i]["KOD_2"].ToString();
                    tbl3.Rows[i][5] = dt.Rows[i]["OZELKOD ACIKLAMA2"].ToString();
                    tbl3.Rows[i][6] = dt.Rows[i]["KOD_3"].ToString();
                    tbl3.Rows[i][7] = dt.Rows[i]["OZELKOD ACIKLAMA3"].ToString();
                    tbl3.Rows[i][8] = dt.Rows[i]["GRUP_KODU"].ToString();
                    tbl3.Rows[i][9] = dt.Rows[i]["BRM1"].ToString();
                    tbl3.Rows[i][10] = dt.Rows[i]["BRM2"].ToString();
                    try { Miktar = System.Convert.ToDouble(dt.Rows[i]["STOKGIRIS1"].ToString()); } catch { }
                    try { kdv = System.Convert.ToDouble(dt.Rows[i]["KDV_ORANI"].ToString()); } catch { }
                    try { cikgir = System.Convert.ToDouble(dt.Rows[i]["STOKCIKIS1"].ToString()); } catch { }
                    try { carpan = System.Convert.ToDouble(dt.Rows[i]["CARPANI"].ToString()); } catch { }
                    try { stokmiktar2 = System.Convert.ToDouble(dt.Rows[i]["Brm Maliyeti"].ToString()); } catch { }
                    // The FIFO cost per base unit is fetched with the active user's branch, the
                    // same depot list and the same cut-off date. It is one call per item and
                    // replaces the SQL value read just above.
                    if (maliyetsifir)
                        stokmiktar2 = Netsis_Kutuphanesi.NetsisRaporlari.MaliyetBulAnabrm_Fifo(FormMenu.AktifKullanici.NetsisSube, malzemeambarlar, sonhartarhi, true, stokkodu, false, false);
                    try { alisfsiz = System.Convert.ToDouble(dt.Rows[i]["AFIYAT"].ToString()); } catch { }
                    try { satisfsiz = System.Convert.ToDouble(dt.Rows[i]["SFIYAT"].ToString()); } catch { }
                    stokmiktar = Miktar + cikgir;
                    try { safi = System.Convert.ToDouble(dt.Rows[i]["SONALISFIYAT"].ToString()); }
                    catch { }
                    try { snstokfiyat = System.Convert.ToDouble(dt.Rows[i]["SONSATISFIYAT"].ToString()); } catch { }
                    try { sonsdate = System.Convert.ToDateTime(dt.Rows[i]["SONSATISTARIHI"].ToString()); } catch { }
                    if (dt.Rows[i]["BIRIMSETITERS"].ToString() == "1")
                    {
                        tbl3.Rows[i][9] = dt.Rows[i]["BRM2"].ToString();
                        tbl3.Rows[i][10] = dt.Rows[i]["BRM1"].ToString();
                        stokmiktar *= carpan;
                        stokmiktar2 /= carpan;
                    }
                    tbl3.Rows[i][11] = carpan;
                    tbl3.Rows[i][12] = alisfsiz;
                    tbl3.Rows[i][13] = satisfsiz;
                    tbl3.Rows[i][14] = stokmiktar;
                    // The quantity in the second unit divides by the factor, e.g. 24 base units
                    // with factor 12 give 2.
                    tbl3.Rows[i][15] = stokmiktar / carpan;
                    tbl3.Rows[i][16] = stokmiktar * satisfsiz;
                    tbl3.Rows[i][17] = stokmiktar * alisfsiz;
                    // The net stock value is on-hand quantity times the FIFO unit cost, e.g. 7
                    // units at 50 give 350.
                    tbl3.Rows[i][18] = stokmiktar * stokmiktar2;
                    // VAT-inclusive values add kdv percent to the unit amount before multiplying,
                    // e.g. 10 units at cost 50 with 20 VAT give 10 × (50 + 10) = 600. The next two
                    // columns do the same with the list purchase and sale prices.
                    tbl3.Rows[i][19] = stokmiktar * (stokmiktar2 + (stokmiktar2 / 100) * kdv);
                    tbl3.Rows[i][20] = stokmiktar * (alisfsiz + (alisfsiz / 100) * kdv);
                    tbl3.Rows[i][21] = stokmiktar * (satisfsiz + (satisfsiz / 100) * kdv);
                    tbl3.Rows[i][22] = kdv;
                    tbl3.Rows[i][23] = safi;
                    tbl3.Rows[i][24] = snstokfiyat;
                    tbl3.Rows[i][25] = dt.Rows[i]["BARKOD1"].ToString();
                    tbl3.Rows[i][26] = dt.Rows[i]["BARKOD2"].ToString();
                    tbl3.Rows[i][27] = safi * stokmiktar;//Stok üzerinde olan miktar üzerinden hesaplanacak
                    tbl3.Rows[i][28] = snstokfiyat * stokmiktar;
                    tbl3.Rows[i][29] = dt.Rows[i]["OZELKOD ACIKLAMA4"].ToString();
                    tbl3.Rows[i][30] = dt.Rows[i]["OZELKOD ACIKLAMA5"].ToString();
                    // Stores the markup of the list sale price over the list purchase price as
                    // text, e.g. 120 against 100 gives "% 20.00", with the decimal separator of
                    // the current culture.
                    tbl3.Rows[i][31] = "% " + (((satisfsiz / alisfsiz) * 100) - 100).ToString("N2");
                    tbl3.Rows[i][32] = dt.Rows[i]["GRUP ACIKLAMA"].ToString();
                    tbl3.Rows[i][33] = sonsdate;
                    // Persistence is an upsert keyed by MalzemeKodu: the first matching record is
                    // updated, otherwise a new one is added.
                    if (databasedepola)
                    {
                        FifoMaliyet fifo = null;

						// A failing lookup is treated like no match, so the item then gets a new
						// record.
						try
						{
							fifo = db.FifoMaliyet
							 .Where(mal => mal.MalzemeKodu == stokkodu).FirstOrDefault();
						}
						catch { fifo = null; }
                        if (fifo == null)
                        {
                            fifo = new FifoMaliyet();
                            fifo.MalzemeKodu = stokkodu;
                            fifo.MalzemeAdi = dt.Rows[i]["Adi"].ToString();
                            fifo.StokMiktar = Convert.ToDecimal(stokmiktar);
                            // For a new record, a cost that cannot be converted to decimal is
                            // stored as 0.
                            try
                            {
                                fifo.FifoMaliyet1 = Convert.ToDecimal(stokmiktar2);
                            }
                            catch
                            {
                                fifo.FifoMaliyet1 = 0;
                            }
                            // Tarih records when the snapshot was written, not the cut-off date
                            // used in the calculation.
                            fifo.Tarih = DateTime.Now;
                            db.FifoMaliyet.Add(fifo);
                        }
                        else
                        {
                            fifo.MalzemeKodu = stokkodu;
                            fifo.MalzemeAdi = dt.Rows[i]["Adi"].ToString();
                            fifo.StokMiktar = Convert.ToDecimal(stokmiktar);
                            fifo.FifoMaliyet1 = Convert.ToDecimal(stokmiktar2);
                            fifo.Tarih = DateTime.Now;
                        }
                        // Saving after every item commits each row on its own, so an exception
                        // partway through keeps the items already saved.
                        db.SaveChanges();
                    }
                }
            // The table is returned whether or not anything was persisted. An empty query result
            // gives an empty table that still has all its columns.
            return tbl3;
        }
    }
}

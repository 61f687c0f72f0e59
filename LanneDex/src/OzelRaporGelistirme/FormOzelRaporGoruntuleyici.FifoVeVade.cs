/*
 * Builds stock valuation and receivable due-date figures from company tables in the database named
 * by the sirket argument, as static helpers on the report viewer form. The FIFO method runs one
 * SQL query over stock cards, pulls a FIFO unit cost per item from the library, derives quantity
 * and value columns into a new table, and can upsert each item's cost into the FifoMaliyet entity
 * set. The three due-date methods read open debit rows for one account and return today's date
 * shifted by the amount-weighted average of days until due. All of them build SQL text by
 * concatenation and use SqlMetinKacir for the quoted literals.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using System;
using System.Data;
using System.Data.OleDb;
using DevExpress.XtraPivotGrid;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Netsis_Kutuphanesi;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Management;
using System.Linq;
using SeltaNo;

namespace LanneDex.OzelRaporGelistirme
{
    public partial class FormOzelRaporGoruntuleyici : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each apostrophe, so
        /// "a'b" becomes "a''b"; null passes through as null. Arguments spliced into IN lists or as
        /// table prefixes do not go through this and must already be valid SQL.
        /// </summary>
        private static string SqlMetinKacir(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }

        /// <summary>
        /// Returns one row per stock card in TBLSTSABIT whose SUBE_KODU is in donem, with quantity
        /// up to sonhartarhi, FIFO unit cost, prices and derived values. malzemeambarlar is a ready
        /// SQL list of depot codes, and an empty string means all depots. kod1, kod5 and grupkod
        /// are LIKE patterns, and an empty string means no filter. donem must not be empty or the
        /// IN clause is invalid. With databasedepola true, each item's balance and cost is also
        /// saved to FifoMaliyet, one SaveChanges per item.
        /// </summary>
        public static DataTable OzelFonksiyonStokMaliyetiFiFoHesaplaYeni(string kod1, string kod5, string grupkod, string malzemeambarlar, DateTime sonhartarhi, string sirket, string donem, bool databasedepola)
        {
            string komut = "";
            komut = @" SELECT [Kodu]=STOK_KODU,[Adi]=DBO.TRK(STOK_ADI),";
            bool nanstoklariacoma = true;
            if (nanstoklariacoma == true)
            {
                // The unit cost selected here is only a placeholder column; the value actually
                // used is taken per item from MaliyetBulAnabrm_Fifo further down.
                komut += @"[Brm Maliyeti]=0.00000000,";
            }
            else
            {
                komut += @"[Brm Maliyeti]=(SELECT TOP 1 STHAR_NF FROM " + sirket + @".DBO.TBLSTHAR WHERE  ";
                komut += @" STHAR_HTUR IN('H','J','A') AND STHAR_GCKOD='G'  AND STOK_KODU=ST.STOK_KODU ";
                if (malzemeambarlar != "")
                {
                    komut += @" AND DEPO_KODU IN (" + malzemeambarlar + @")  ";
                }
                komut += @" AND STHAR_TARIH<=CONVERT(DATETIME,'" + sonhartarhi.Day.ToString() + "-" + sonhartarhi.Month.ToString() + "-" + sonhartarhi.Year.ToString() + "',103)";
                komut += @"ORDER BY STHAR_TARIH DESC), ";
            }
            // Net quantity per item: 'G' movements count positive and every other movement
            // negative, so a card with 50 in and 20 out gives 30. Only movements on or before
            // sonhartarhi count, sent as day-month-year text read with SQL Server style 103. SUM
            // over no rows yields NULL, which later parses as nothing and leaves the balance at 0.
            komut += @"[STOKGIRIS1]=( SELECT SUM(CASE WHEN STHAR_GCKOD = 'G' THEN CONVERT(DECIMAL(15,5),STHAR_GCMIK) ELSE   CONVERT(DECIMAL(15,5),STHAR_GCMIK) * -1 END )";
            komut += @"FROM " + sirket + @".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU  AND STHAR_TARIH<=CONVERT(DATETIME,'" + sonhartarhi.Day.ToString() + "-" + sonhartarhi.Month.ToString() + "-" + sonhartarhi.Year.ToString() + "',103)  ";
            // The same depot restriction is repeated in each movement subquery so quantity, last
            // prices and last sale date all look at the same depots.
            if (malzemeambarlar != "")
            {
                komut += @" AND DEPO_KODU IN (" + malzemeambarlar + @")  ";
            }
            komut += @"  ), ";
            komut += @"[Stok MiktarıCikis]=0, ";
            komut += @"[SFIYAT]=SATIS_FIAT1,";
            komut += @"[AFIYAT]=ALIS_FIAT1,";
            komut += @"KOD_1, KOD_2, KOD_3, GRUP_KODU ,KDV_ORANI,";
            // Each description is the first GRUP_ISIM matching the card's code, passed through
            // DBO.TRK; a code with no match gives NULL, which becomes an empty string in the
            // output.
            komut += @"[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + @".DBO.TBLSTOKKOD1 WHERE GRUP_KOD=ST.KOD_1 ),";
            komut += @"[OZELKOD ACIKLAMA2]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + @".DBO.TBLSTOKKOD2 WHERE GRUP_KOD=ST.KOD_2 ),";
            komut += @"[OZELKOD ACIKLAMA3]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + @".DBO.TBLSTOKKOD3 WHERE GRUP_KOD=ST.KOD_3 ),";
            komut += @"[BIRIMSETITERS]=0,";
            // Conversion factor between the two units as PAYDA_1/PAY_1, falling back to PAYDA_1
            // when PAY_1 is 0 to avoid a division error; PAYDA_1 12 and PAY_1 1 give 12.
            komut += @"[CARPANI]=(CASE WHEN PAY_1=0 THEN PAYDA_1/1 ELSE PAYDA_1/PAY_1 END),";
            komut += @"[BRM1]=OLCU_BR1,";
            komut += @"[BRM2]=OLCU_BR2,";
            // Latest STHAR_NF by STHAR_TARIH among rows with STHAR_FTIRSIP '2', type H or J and
            // code 'G'; this subquery filters by depot but not by sonhartarhi.
            komut += @"[SONALISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM " + sirket + @".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP='2' AND STHAR_HTUR IN ('J','H') and STHAR_GCKOD='G'  ";
            if (malzemeambarlar != "")
            {
                komut += @" AND DEPO_KODU IN (" + malzemeambarlar + @")  ";
            }
            komut += @" ORDER BY STHAR_TARIH DESC ), ";
            // Same pattern as the previous price but for STHAR_FTIRSIP '1' or '3' with code 'C';
            // SONSATISTARIHI below uses identical conditions so the price and date come from the
            // same latest row unless dates tie.
            komut += @"[SONSATISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM " + sirket + @".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";
            if (malzemeambarlar != "")
            {
                komut += @" AND DEPO_KODU IN (" + malzemeambarlar + @")  ";
            }
            komut += @" ORDER BY STHAR_TARIH DESC ), ";
            komut += @"[BARKOD1]=(BARKOD1),";
            komut += @"[BARKOD2]=(BARKOD2), ";
            komut += @"[OZELKOD ACIKLAMA4]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + @".DBO.TBLSTOKKOD4 WHERE GRUP_KOD=ST.KOD_4 ),";
            komut += @"[OZELKOD ACIKLAMA5]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + @".DBO.TBLSTOKKOD5 WHERE GRUP_KOD=ST.KOD_5 ), ";
            komut += @"[GRUP ACIKLAMA]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + @".DBO.TBLSTGRUP WHERE GRUP_KOD=ST.GRUP_KODU ) ,";
            komut += @"[SONSATISTARIHI]=(SELECT TOP 1  (STHAR_TARIH)   FROM " + sirket + @".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";
            if (malzemeambarlar != "")
            {
                komut += @" AND DEPO_KODU IN (" + malzemeambarlar + @")  ";
            }
            komut += @" ORDER BY STHAR_TARIH DESC )  ";
            // ST is the alias the correlated subqueries above use through ST.STOK_KODU and
            // ST.KOD_n, so the alias must stay in step with them.
            komut += @"  FROM " + sirket + @".DBO.TBLSTSABIT ST WHERE  SUBE_KODU IN (" + donem + @")  ";
            // LIKE lets callers pass wildcards such as 'A%'; a value without wildcards acts as an
            // exact match.
            if (kod1 != "")
            {
                komut += " AND KOD_1 LIKE '" + SqlMetinKacir(kod1) + "' ";
            }

            if (kod5 != "")
            {
                komut += " AND KOD_5 LIKE '" + SqlMetinKacir(kod5) + "' ";
            }

            if (grupkod != "")
            {
                komut += " AND GRUP_KODU LIKE '" + SqlMetinKacir(grupkod) + "' ";
            }
            // Ordering by stock code fixes the row order of the returned table and the order in
            // which FifoMaliyet rows are saved.
            komut += " ORDER BY  STOK_KODU ";
            DataTable dt = new DataTable();

            // The false argument is passed as given to the library fill method; dt receives one
            // row per matching stock card.
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, komut, false);

            // The output columns are written by index below, so the index in each trailing comment
            // must match its Add order; inserting a column shifts every later index.
            DataTable yenidt1 = new DataTable();
            yenidt1.Columns.Add("Malzeme Kodu"); //0
            yenidt1.Columns.Add("Malzeme Açıklaması"); //1
            yenidt1.Columns.Add("Stok Kod1");//2
            yenidt1.Columns.Add("Stok Kod1 Açıklaması");//3
            yenidt1.Columns.Add("Stok Kod2");//4
            yenidt1.Columns.Add("Stok Kod2 Açıklaması");//5
            yenidt1.Columns.Add("Stok Kod3");//6
            yenidt1.Columns.Add("Stok Kod3 Açıklaması");//7
            yenidt1.Columns.Add("Grup Kodu");//8
            yenidt1.Columns.Add("Birim1");//9
            yenidt1.Columns.Add("Birim2");//10
            yenidt1.Columns.Add("Çarpan", Type.GetType("System.Double"));//11
            yenidt1.Columns.Add("Alış Fiyatı", Type.GetType("System.Double"));//12
            yenidt1.Columns.Add("Satış Fiyatı", Type.GetType("System.Double"));//13
            yenidt1.Columns.Add("StokAnaBrm", Type.GetType("System.Double"));//14
            yenidt1.Columns.Add("StokBrm2", Type.GetType("System.Double"));//15
            yenidt1.Columns.Add("Brüt(Satış Fiyatı) Stok", Type.GetType("System.Double"));//16
            yenidt1.Columns.Add("Brüt(Alış Fiyatı) Stok", Type.GetType("System.Double"));//17
            yenidt1.Columns.Add("Net (Ort.Değer) Stok", Type.GetType("System.Double"));//18
            yenidt1.Columns.Add("Kdv Dahil (Ort.Değer) Stok", Type.GetType("System.Double"));//19
            yenidt1.Columns.Add("Kdv Dahil Brüt(Alış Fiyatı) Stok", Type.GetType("System.Double"));//20
            yenidt1.Columns.Add("Kdv Dahil Brüt(Satış Fiyatı) Stok", Type.GetType("System.Double"));//21
            yenidt1.Columns.Add("Kdv Oranı", Type.GetType("System.Double"));//22
            yenidt1.Columns.Add("Son Alış Fiyatı", Type.GetType("System.Double"));//23
            yenidt1.Columns.Add("Son Satış Fiyatı", Type.GetType("System.Double"));//24
            yenidt1.Columns.Add("Barkod1" );//25
            yenidt1.Columns.Add("Barkod2");//26
            yenidt1.Columns.Add("Son Alış Fiyatlı Stok", Type.GetType("System.Double"));//27
            yenidt1.Columns.Add("Son Satış Fiyatlı Stok", Type.GetType("System.Double"));//28
            yenidt1.Columns.Add("Özel Kod4 Açıklaması");//29
            yenidt1.Columns.Add("Özel Kod5 Açıklaması");//30
            yenidt1.Columns.Add("Alış Satış Farkı");//31
            yenidt1.Columns.Add("Grup Açıklaması");//32
            yenidt1.Columns.Add("Son Satış Tarihi",Type.GetType("System.DateTime"));//33

            // One context serves every item so lookups and saves in the loop share it; it is
            // disposed after the last item.
            using (OtomasyonSistemleriEntities aktariciDb = new OtomasyonSistemleriEntities())
            {
                // Exactly one output row is added per input row, so yenidt1.Rows[i] always lines
                // up with dt.Rows[i].
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    // Defaults stand in whenever a column is NULL or unparsable: quantities,
                    // prices and VAT fall back to 0 and the factor to 1, which keeps the divisions
                    // by carpani finite.
                    double Param1_GirisMiktari = 0, Param1_CikisMiktari = 0, Param1_BakiyeMiktari = 0;
                    double carpani = 1;
                    double Param1_BrmMaliyeti = 0;
                    double Param1_AFiyat = 0, Param1_SFiyat = 0;
                    double kdvorani = 0, sonalisfiyat = 0, sonsatisfiyat = 0;
                    DateTime sonsatistarihi = DateTime.MinValue;
                    yenidt1.Rows.Add();
                    string stokkodu = dt.Rows[i]["Kodu"].ToString();
                    yenidt1.Rows[i][0] = stokkodu;

                    yenidt1.Rows[i][1] = dt.Rows[i]["Adi"].ToString();
                    yenidt1.Rows[i][2] = dt.Rows[i]["KOD_1"].ToString();
                    yenidt1.Rows[i][3] = dt.Rows[i]["OZELKOD ACIKLAMA1"].ToString();
                    yenidt1.Rows[i][4] = dt.Rows[i]["KOD_2"].ToString();
                    yenidt1.Rows[i][5] = dt.Rows[i]["OZELKOD ACIKLAMA2"].ToString();
                    yenidt1.Rows[i][6] = dt.Rows[i]["KOD_3"].ToString();
                    yenidt1.Rows[i][7] = dt.Rows[i]["OZELKOD ACIKLAMA3"].ToString();
                    yenidt1.Rows[i][8] = dt.Rows[i]["GRUP_KODU"].ToString();
                    yenidt1.Rows[i][9] = dt.Rows[i]["BRM1"].ToString();
                    yenidt1.Rows[i][10] = dt.Rows[i]["BRM2"].ToString();

                    #region recordlar
                    // Each field is parsed from its text form in its own try block, so a NULL
                    // (empty text) or bad value in one column only leaves that variable at its
                    // default.
                    try
                    {
                        Param1_GirisMiktari = Convert.ToDouble(dt.Rows[i]["STOKGIRIS1"].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        kdvorani = Convert.ToDouble(dt.Rows[i]["KDV_ORANI"].ToString());
                    }
                    catch
                    {

                    }
                    try
                    {
                        Param1_CikisMiktari = Convert.ToDouble(dt.Rows[i]["STOKCIKIS1"].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        carpani = Convert.ToDouble(dt.Rows[i]["CARPANI"].ToString());
                    }
                    catch
                    {
                    }

                    try
                    {
                        Param1_BrmMaliyeti = Convert.ToDouble(dt.Rows[i]["Brm Maliyeti"].ToString());
                    }
                    catch
                    {
                    }

                    // The unit cost comes from MaliyetBulAnabrm_Fifo for this stock code, depot
                    // list and cut-off date, using the active user's branch from FormMenu rather
                    // than the sirket argument; it overwrites the value parsed just above.
                    if (nanstoklariacoma == true)
                    {
                        Param1_BrmMaliyeti = Netsis_Kutuphanesi.NetsisRaporlari.MaliyetBulAnabrm_Fifo(FormMenu.AktifKullanici.NetsisSube, malzemeambarlar, sonhartarhi, true, stokkodu, false, false);
                    }
                    #endregion


                    try
                    {
                        Param1_AFiyat = Convert.ToDouble(dt.Rows[i]["AFIYAT"].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        Param1_SFiyat = Convert.ToDouble(dt.Rows[i]["SFIYAT"].ToString());
                    }
                    catch
                    {
                    }
                    // STOKGIRIS1 is already net of outgoing movements because the query signs them
                    // negative, so this sum is the closing balance in the main unit.
                    Param1_BakiyeMiktari = Param1_GirisMiktari + Param1_CikisMiktari;
                    #region sonalisfiyatı
                    try
                    {
                        sonalisfiyat = Convert.ToDouble(dt.Rows[i]["SONALISFIYAT"].ToString());
                    }
                    catch
                    {
                    }
                    #endregion
                    #region sonsatisfiyatı
                    try
                    {
                        sonsatisfiyat = Convert.ToDouble(dt.Rows[i]["SONSATISFIYAT"].ToString());
                    }
                    catch
                    {
                    }
                    #endregion
                    #region Sonsatistarihi
                    try
                    {
                        // A NULL date turns into empty text, the conversion fails, and
                        // DateTime.MinValue stays in the output column.
                        sonsatistarihi = Convert.ToDateTime(dt.Rows[i]["SONSATISTARIHI"].ToString());
                    }
                    catch
                    {
                    }
                    #endregion
                    // When the flag reads "1", the units swap places, the balance is scaled up by
                    // the factor and the cost scaled down, keeping balance times cost unchanged: 2
                    // units at 120 with factor 12 become 24 at 10.
                    if (dt.Rows[i]["BIRIMSETITERS"].ToString() == "1")
                    {
                        yenidt1.Rows[i][9] = dt.Rows[i]["BRM2"].ToString();
                        yenidt1.Rows[i][10] = dt.Rows[i]["BRM1"].ToString();
                        Param1_BakiyeMiktari = Param1_BakiyeMiktari * carpani;
                        Param1_BrmMaliyeti = Param1_BrmMaliyeti / carpani;
                    }
                    yenidt1.Rows[i][11] = carpani;
                    yenidt1.Rows[i][12] = Param1_AFiyat;
                    yenidt1.Rows[i][13] = Param1_SFiyat;
                    yenidt1.Rows[i][14] = Param1_BakiyeMiktari;
                    // Balance expressed in the second unit: 24 in the main unit with factor 12
                    // gives 2.
                    yenidt1.Rows[i][15] = (Param1_BakiyeMiktari / carpani);
                    yenidt1.Rows[i][16] = (Param1_BakiyeMiktari * Param1_SFiyat);
                    yenidt1.Rows[i][17] = (Param1_BakiyeMiktari * Param1_AFiyat);
                    yenidt1.Rows[i][18] = (Param1_BakiyeMiktari * Param1_BrmMaliyeti);
                    // VAT is added as rate percent of the price: cost 10 at rate 18 gives 11.8 per
                    // unit, times a balance of 24 gives 283.2; the next two columns apply the same
                    // rule to purchase and sale prices.
                    yenidt1.Rows[i][19] = (Param1_BakiyeMiktari * (Param1_BrmMaliyeti + ((Param1_BrmMaliyeti / 100) * kdvorani)));
                    yenidt1.Rows[i][20] = (Param1_BakiyeMiktari * (Param1_AFiyat + ((Param1_AFiyat / 100) * kdvorani)));
                    yenidt1.Rows[i][21] = (Param1_BakiyeMiktari * (Param1_SFiyat + ((Param1_SFiyat / 100) * kdvorani)));
                    yenidt1.Rows[i][22] = (kdvorani);
                    yenidt1.Rows[i][23] = sonalisfiyat;
                    yenidt1.Rows[i][24] = sonsatisfiyat;
                    yenidt1.Rows[i][25] = dt.Rows[i]["BARKOD1"].ToString();
                    yenidt1.Rows[i][26] = dt.Rows[i]["BARKOD2"].ToString();
                    yenidt1.Rows[i][27] = sonalisfiyat * Param1_BakiyeMiktari;
                    yenidt1.Rows[i][28] = sonsatisfiyat * Param1_BakiyeMiktari;

                    yenidt1.Rows[i][29] = dt.Rows[i]["OZELKOD ACIKLAMA4"].ToString();
                    yenidt1.Rows[i][30] = dt.Rows[i]["OZELKOD ACIKLAMA5"].ToString();
                    // Markup of sale over purchase price as text: purchase 10 and sale 15 give "%
                    // 50.00", formatted with the current culture's separators.
                    yenidt1.Rows[i][31] = "% " + ((Param1_SFiyat / Param1_AFiyat * 100) - 100).ToString("N2");
                    yenidt1.Rows[i][32] = dt.Rows[i]["GRUP ACIKLAMA"].ToString();
                    yenidt1.Rows[i][33] = sonsatistarihi;

                    // Upsert keyed by MalzemeKodu: the first matching record is updated, otherwise
                    // a new one is added, and both paths stamp Tarih with the current local time.
                    if (databasedepola == true)
                    {
                        FifoMaliyet eskififo = null;
                        // A failed lookup is treated like a missing record, so the item is
                        // inserted rather than aborting the whole run.
                        try
                        {
                            eskififo = aktariciDb.FifoMaliyet.Where(mal => mal.MalzemeKodu == stokkodu).FirstOrDefault();
                        }
                        catch
                        {
                            eskififo = null;
                        }

                        if (eskififo == null)
                        {
                            eskififo = new FifoMaliyet();
                            eskififo.MalzemeKodu = stokkodu;
                            eskififo.MalzemeAdi = dt.Rows[i]["Adi"].ToString();
                            eskififo.StokMiktar = Convert.ToDecimal(Param1_BakiyeMiktari);
                            // On the insert path a cost that cannot become a decimal (such as NaN
                            // or infinity from a division) is stored as 0.
                            try
                            {
                                eskififo.FifoMaliyet1 = Convert.ToDecimal(Param1_BrmMaliyeti);
                            }
                            catch
                            {
                                eskififo.FifoMaliyet1 = 0;
                            }
                            eskififo.Tarih = DateTime.Now;
                            aktariciDb.FifoMaliyet.Add(eskififo);
                        }
                        else
                        {
                            eskififo.MalzemeKodu = stokkodu;
                            eskififo.MalzemeAdi = dt.Rows[i]["Adi"].ToString();
                            eskififo.StokMiktar = Convert.ToDecimal(Param1_BakiyeMiktari);
                            eskififo.FifoMaliyet1 = Convert.ToDecimal(Param1_BrmMaliyeti);
                            eskififo.Tarih = DateTime.Now;
                        }
                        // Saving inside the loop commits each item on its own, so an exception
                        // part way leaves earlier items already written.
                        aktariciDb.SaveChanges();
                    }

                }
            }

            DataTable returntable = yenidt1;
            return returntable;
        }




        /// <summary>
        /// Returns the amount-weighted average due date of an account's open debit rows dated on or
        /// before Sontarih, optionally limited to a project and to invoices whose KOD1 equals
        /// OzelKod. subekodu is spliced into an IN list together with -1 and must be a valid SQL
        /// list. Returns DateTime.MinValue when there is no open amount.
        /// </summary>
        public static DateTime OzelFonksiyonKapanmamisBorcOrtalamVadeNetsisFaturaOzelKodunaGore(string Param1CariKodu, DateTime Sontarih, string OzelKod, string sirket, string subekodu, string Projekodu)
        {
            // Open amount per row is BORC minus KAPATILMIS_TUTAR; only rows with a positive debit
            // and a positive remainder are read, so fully closed rows never enter the average.
            string komut = "SELECT TARIH,VADE_TARIHI,(BORC-KAPATILMIS_TUTAR )  FROM " + sirket + ".DBO.TBLCAHAR WHERE   TARIH<=CONVERT(DATETIME,'" + Sontarih.Day.ToString() + "-" + Sontarih.Month.ToString() + "-" + Sontarih.Year.ToString() + "',103)  and CARI_KOD='" + SqlMetinKacir(Param1CariKodu) + "' and  BORC >0 AND (BORC-KAPATILMIS_TUTAR )>0  and  SUBE_KODU IN (-1," + subekodu + ")    ";

            if (Projekodu != "")
            {
                komut += "  and PROJE_KODU='" + SqlMetinKacir(Projekodu) + "'  ";
            }

            if (OzelKod != "")
            {
                // Rows are tied to invoices through BELGE_NO matching FATIRS_NO, which keeps only
                // entries whose invoice carries this KOD1.
                komut += " and BELGE_NO IN (SELECT FATIRS_NO FROM   " + sirket + ".DBO.TBLFATUIRS WHERE KOD1='" + SqlMetinKacir(OzelKod) + "') ";
            }

            komut += "  order by TARIH DESC  ";

            DataTable dt = new DataTable();

            // Columns are read by position below: 0 is TARIH, 1 is VADE_TARIHI, 2 is the open
            // amount, so the SELECT order must stay as is.
            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, komut);

            // Day counts are measured from today, not from Sontarih, so overdue rows contribute
            // negative days.
            DateTime buguntarihi = System.DateTime.Today.Date;

            double carpanxgun = 0;
            double toplammiktar = 0;
            foreach (DataRow tbl in dt.Rows)
            {
                double deger1 = 0;
                try
                {
                    deger1 = Convert.ToDouble(tbl[2].ToString());
                }
                catch
                {
                }

                DateTime date1 = System.DateTime.Today;
                try
                {
                    // A missing or unparsable due date keeps today's date, so that row counts as
                    // due in 0 days but still adds weight.
                    date1 = Convert.ToDateTime(tbl[1].ToString());
                }
                catch
                {

                }
                // Each amount is weighted by its days until due: 100 due in 10 days and 300 due in
                // 30 days give 1000 + 9000 = 10000 over a total of 400.
                TimeSpan result = date1.Date - buguntarihi;
                carpanxgun = carpanxgun + (deger1 * result.TotalDays);
                toplammiktar = toplammiktar + deger1;
            }
            // Continuing the example, 10000 / 400 = 25 days; with no rows this is 0/0, which is
            // NaN and becomes 0.
            double ortalama11 = carpanxgun / toplammiktar;
            if (Double.IsNaN(ortalama11))
                ortalama11 = 0;

            DateTime date11 = DateTime.MinValue;
            // Only a positive total produces a date, so empty results return DateTime.MinValue; a
            // failure in AddDays leaves that value too.
            if (toplammiktar > 0)
            {
                try
                {
                    date11 = buguntarihi.AddDays(ortalama11);
                }
                catch
                {
                }
            }
            return date11;
        }
        /// <summary>
        /// Same weighted average due date as the method above, but limited to invoices whose KOD1
        /// is empty or NULL, or, when HaricOzelKodlar is given, also to those whose KOD1 is outside
        /// that list. HaricOzelKodlar is spliced raw and must be a quoted SQL list.
        /// </summary>
        public static DateTime OzelFonksiyonKapanmamisBorcOrtalamVadeNetsisFaturaOzelKodunaGoreKod1Boslar(string Param1CariKodu, DateTime Sontarih, string sirket, string subekodu, string Projekodu, string HaricOzelKodlar)
        {
            string komut = "SELECT TARIH,VADE_TARIHI,(BORC-KAPATILMIS_TUTAR )  FROM " + sirket + ".DBO.TBLCAHAR WHERE TARIH<=CONVERT(DATETIME,'" + Sontarih.Day.ToString() + "-" + Sontarih.Month.ToString() + "-" + Sontarih.Year.ToString() + "',103)  and  CARI_KOD='" + SqlMetinKacir(Param1CariKodu) + "' and  BORC >0 AND (BORC-KAPATILMIS_TUTAR )>0  and  SUBE_KODU IN (-1," + subekodu + ")    ";

            if (Projekodu != "")
            {
                komut += "  and PROJE_KODU='" + SqlMetinKacir(Projekodu) + "'  ";
            }

            if (HaricOzelKodlar != "")
            {
                // The three OR terms sit inside the subquery's WHERE, so they only pick invoice
                // numbers and do not loosen the outer account, date or branch conditions.
                komut += " and BELGE_NO IN (SELECT FATIRS_NO FROM   " + sirket + ".DBO.TBLFATUIRS WHERE KOD1 NOT IN (" + HaricOzelKodlar + ") OR  KOD1 IS NULL OR KOD1='' ) ";
            }
            else
            {
                // With no exclusion list, only invoices whose KOD1 is empty or NULL qualify.
                komut += " and BELGE_NO IN (SELECT FATIRS_NO FROM   " + sirket + ".DBO.TBLFATUIRS WHERE KOD1 IS NULL OR KOD1='' ) ";
            }
            komut += "  order by TARIH DESC  ";

            DataTable dt = new DataTable();

            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, komut);

            DateTime buguntarihi = System.DateTime.Today.Date;

            double carpanxgun = 0;
            double toplammiktar = 0;
            foreach (DataRow tbl in dt.Rows)
            {
                double deger1 = 0;
                try
                {
                    deger1 = Convert.ToDouble(tbl[2].ToString());
                }
                catch
                {
                }

                DateTime date1 = System.DateTime.Today;
                try
                {
                    date1 = Convert.ToDateTime(tbl[1].ToString());
                }
                catch
                {

                }
                TimeSpan result = date1.Date - buguntarihi;
                carpanxgun = carpanxgun + (deger1 * result.TotalDays);
                toplammiktar = toplammiktar + deger1;
            }
            double ortalama11 = carpanxgun / toplammiktar;
            if (Double.IsNaN(ortalama11))
                ortalama11 = 0;

            DateTime date11 = DateTime.MinValue;
            if (toplammiktar > 0)
            {
                try
                {
                    date11 = buguntarihi.AddDays(ortalama11);
                }
                catch
                {
                }
            }
            return date11;
        }


        /// <summary>
        /// Weighted average due date without a date cut-off that first totals the open balance and
        /// then spreads it over rows newest first, capping the last counted row at what remains.
        /// Returns DateTime.MinValue when the total is 0 or cannot be read, and otherwise always a
        /// date, today if no weight accrues.
        /// </summary>
        public static DateTime OzelFonksiyonKapanmamisBorcOrtalamVadeNetsisFaturaOzelKodunaGoreKod1BoslarEski(string Param1CariKodu, string sirket, string subekodu, string Projekodu, string HaricOzelKodlar)
        {
            double toplambakiye = 0;
            // Uses the same account, branch, invoice-code and project conditions as the row query
            // below, so the total and the rows it is spread over come from the same set.
            string sorgu = "SELECT SUM(BORC-KAPATILMIS_TUTAR) FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetinKacir(Param1CariKodu) + "' and  BORC >0 AND (BORC-KAPATILMIS_TUTAR )>0  and  SUBE_KODU IN (-1," + subekodu + ")  ";
            if (HaricOzelKodlar != "")
            {
                sorgu += " and BELGE_NO IN (SELECT FATIRS_NO FROM  " + sirket + ".DBO.TBLFATUIRS WHERE  KOD1 NOT IN (" + HaricOzelKodlar + ") OR  KOD1 IS NULL OR KOD1=''  )  ";
            }
            else
            {
                sorgu += " and BELGE_NO IN (SELECT FATIRS_NO FROM  " + sirket + ".DBO.TBLFATUIRS WHERE KOD1 IS NULL OR KOD1='' )  ";
            }

            if (Projekodu != "")
            {
                sorgu += "  and PROJE_KODU='" + SqlMetinKacir(Projekodu) + "' ";
            }

            try
            {
                // A failed or NULL result leaves the total at 0, which the next check turns into
                // DateTime.MinValue.
                toplambakiye = Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sorgu, false));
            }
            catch
            {
            }

            if (toplambakiye == 0)
                return DateTime.MinValue;

            // Rows come back newest TARIH first, which decides which rows consume the balance
            // before it runs out.
            string komut = "SELECT TARIH,VADE_TARIHI,(BORC-KAPATILMIS_TUTAR )  FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD='" + SqlMetinKacir(Param1CariKodu) + "' and  BORC >0 AND (BORC-KAPATILMIS_TUTAR )>0  and  SUBE_KODU IN (-1," + subekodu + ")    ";

            if (Projekodu != "")
            {
                komut += "  and PROJE_KODU='" + SqlMetinKacir(Projekodu) + "'  ";
            }

            if (HaricOzelKodlar != "")
            {
                komut += " and BELGE_NO IN (SELECT FATIRS_NO FROM   " + sirket + ".DBO.TBLFATUIRS WHERE KOD1 NOT IN (" + HaricOzelKodlar + ") OR  KOD1 IS NULL OR KOD1='' ) ";
            }
            else
            {
                komut += " and BELGE_NO IN (SELECT FATIRS_NO FROM   " + sirket + ".DBO.TBLFATUIRS WHERE KOD1 IS NULL OR KOD1='' ) ";
            }
            komut += "  order by TARIH DESC  ";

            DataTable dt = new DataTable();

            Netsis_Kutuphanesi.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, komut);

            DateTime buguntarihi = System.DateTime.Today.Date;

            double carpanxgun = 0;
            double toplammiktar = 0;
            // Once the balance is used up, the remaining older rows are skipped.
            foreach (DataRow tbl in dt.Rows)
            {
                if (toplambakiye <= 0)
                    continue;
                double deger1 = 0;
                try
                {
                    deger1 = Convert.ToDouble(tbl[2].ToString());
                }
                catch
                {
                }

                DateTime date1 = System.DateTime.Today;
                try
                {
                    date1 = Convert.ToDateTime(tbl[1].ToString());
                }
                catch
                {

                }
                TimeSpan result = date1.Date - buguntarihi;

                // Example: balance 250 with rows of 100 due in 5 days then 200 due in 20 days; the
                // first adds 100×5 = 500 and leaves 150.
                if (toplambakiye > deger1)
                {
                    carpanxgun = carpanxgun + (deger1 * result.TotalDays);
                    toplammiktar = toplammiktar + deger1;
                    toplambakiye -= deger1;
                }
                else
                {
                    // The second row is capped at the remaining 150, adding 150×20 = 3000, so the
                    // total weight is 3500 over 250.
                    toplammiktar = toplammiktar + toplambakiye;
                    carpanxgun = carpanxgun + (toplambakiye * result.TotalDays);
                    toplambakiye = 0;
                }
            }
            // Continuing the example, 3500 / 250 = 14 days; NaN from zero weight becomes 0.
            double ortalama11 = carpanxgun / toplammiktar;
            if (Double.IsNaN(ortalama11))
                ortalama11 = 0;

            // Unlike the two methods above, AddDays here is not wrapped in a try block and there
            // is no check on the total before it.
            return buguntarihi.AddDays(ortalama11);
        }
    }
}

/*
 * Builds a stock valuation report. One SQL query over the stock master table pulls each item's
 * codes, descriptions, net quantity up to a cutoff date, list prices, unit ratio, and last
 * purchase and sale data. Each result row is then reshaped into a fixed 34-column table holding
 * quantity-times-price totals, VAT-inclusive totals and a markup percentage. The unit cost for
 * each item comes from a FIFO cost routine called once per row, not from the query. When
 * databasedepola is set, each item's quantity and unit cost are also written into the FifoMaliyet
 * entity set, saving once per item.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using Kutuphanem;
using System.Data;
using DataTable = System.Data.DataTable;
using DataRow = System.Data.DataRow;
using SeltaNo;

namespace LanneDex.OzelRaporGelistirme
{
    public partial class FormOzelRaporGoruntuleyici : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Makes a value usable inside a single-quoted SQL literal by doubling each quote, so "a'b"
        /// becomes "a''b". A null value yields an empty string. Percent signs pass through
        /// unchanged, so callers can still use LIKE wildcards.
        /// </summary>
        private static String SqlMetinKacis(String deger)
        {
            if (deger == null)
                return "";
            return deger.Replace("'", "''");
        }

        /// <summary>
        /// Returns the filled report table. kod1, kod5 and grupkod are LIKE patterns, and an empty
        /// string skips that filter. malzemeambarlar and donem go into IN (...) lists exactly as
        /// given, so they must already be comma-separated SQL literals. sirket is used as the
        /// database name prefix for every table.
        /// </summary>
        public static DataTable OzelFonksiyonStokMaliyetiFiFoHesapla(string kod1, string kod5, string grupkod, string malzemeambarlar, DateTime sonhartarhi, String sirket, String donem, Boolean databasedepola)
        {
            String sorgu = "";
            sorgu = " SELECT [Kodu]=STOK_KODU,[Adi]=DBO.TRK(STOK_ADI),";
            // The flag is fixed to true, so the query selects a zero placeholder for unit cost and
            // the real cost is filled in per row further down.
            bool fifodatabasedanalsinmi = true;
            if (fifodatabasedanalsinmi)
            {
                sorgu += "[Brm Maliyeti]=0.00000000,";
            }
            else
            {
                sorgu += "[Brm Maliyeti]=(SELECT TOP 1 STHAR_NF FROM " + sirket + ".DBO.TBLSTHAR WHERE  ";
                sorgu += " STHAR_HTUR IN('H','J','A') AND STHAR_GCKOD='G'  AND STOK_KODU=ST.STOK_KODU ";
                if (malzemeambarlar != "")
                    sorgu += " AND DEPO_KODU IN ("+malzemeambarlar+")  ";
                sorgu += " AND STHAR_TARIH<=CONVERT(DATETIME,'" + sonhartarhi.Day + "-" + sonhartarhi.Month + "-" + sonhartarhi.Year + "',103)";
                sorgu += "ORDER BY STHAR_TARIH DESC), ";
            }

            // Net quantity up to the cutoff date. Entries with STHAR_GCKOD 'G' add and all others
            // subtract, so 10 in and 3 out gives 7. The depot filter applies when one is given. If
            // no movements match, SUM yields NULL.
            sorgu += "[STOKGIRIS1]=( SELECT SUM(CASE WHEN STHAR_GCKOD = 'G' THEN CONVERT(DECIMAL(15,5),STHAR_GCMIK) ELSE   CONVERT(DECIMAL(15,5),STHAR_GCMIK) * -1 END )";
            // The date is written as day-month-year without zero padding and read back with style
            // 103 (dd/mm/yyyy), so the order of the parts must stay day, month, year.
            sorgu += "FROM " + sirket + ".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU  AND STHAR_TARIH<=CONVERT(DATETIME,'" + sonhartarhi.Day + "-" + sonhartarhi.Month + "-" + sonhartarhi.Year + "',103)  ";
            if (malzemeambarlar != "")
                sorgu += " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
            sorgu += "  ), ";
            sorgu += "[Stok MiktarıCikis]=0, ";
            sorgu += "[SFIYAT]=SATIS_FIAT1,";
            sorgu += "[AFIYAT]=ALIS_FIAT1,";
            sorgu += "KOD_1, KOD_2, KOD_3, GRUP_KODU ,KDV_ORANI,";
            sorgu += "[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD1 WHERE GRUP_KOD=ST.KOD_1 ),";
            sorgu += "[OZELKOD ACIKLAMA2]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD2 WHERE GRUP_KOD=ST.KOD_2 ),";
            sorgu += "[OZELKOD ACIKLAMA3]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD3 WHERE GRUP_KOD=ST.KOD_3 ),";
            sorgu += "[BIRIMSETITERS]=0,";
            // Gives the ratio between the two units. When PAY_1 is 0 it falls back to PAYDA_1
            // itself, so PAYDA_1=12 with PAY_1 either 1 or 0 gives 12.
            sorgu += "[CARPANI]=(CASE WHEN PAY_1=0 THEN PAYDA_1/1 ELSE PAYDA_1/PAY_1 END),";
            sorgu += "[BRM1]=OLCU_BR1,";
            sorgu += "[BRM2]=OLCU_BR2,";

            // Latest purchase net price. The subquery keeps only STHAR_FTIRSIP '2', types J/H and
            // incoming entries, newest by date. Unlike the quantity, it has no cutoff-date
            // condition.
            sorgu += "[SONALISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM " + sirket + ".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP='2' AND STHAR_HTUR IN ('J','H') and STHAR_GCKOD='G'  ";
            if (malzemeambarlar!="")
              sorgu += " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
            sorgu += " ORDER BY STHAR_TARIH DESC ), ";
            // Latest sale net price, using STHAR_FTIRSIP '1' or '3' and outgoing entries. The last
            // sale date below uses the same conditions, so both come from the same newest row when
            // dates are unique.
            sorgu += "[SONSATISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM " + sirket + ".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";
              if (malzemeambarlar!="")
              sorgu += " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
            sorgu += " ORDER BY STHAR_TARIH DESC ), ";

            sorgu += "[BARKOD1]=(BARKOD1),";
            sorgu += "[BARKOD2]=(BARKOD2), ";
            sorgu += "[OZELKOD ACIKLAMA4]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD4 WHERE GRUP_KOD=ST.KOD_4 ),";
            sorgu += "[OZELKOD ACIKLAMA5]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD5 WHERE GRUP_KOD=ST.KOD_5 ), ";
            sorgu += "[GRUP ACIKLAMA]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTGRUP WHERE GRUP_KOD=ST.GRUP_KODU ) ,";
            sorgu += "[SONSATISTARIHI]=(SELECT TOP 1  (STHAR_TARIH)   FROM " + sirket + ".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";
            if (malzemeambarlar != "")
                sorgu += " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
            sorgu += " ORDER BY STHAR_TARIH DESC )  ";

            // The stock master is aliased ST, which every correlated subquery above refers to
            // through ST.STOK_KODU and ST.KOD_n.
            sorgu = sorgu + "  FROM " + sirket + ".DBO.TBLSTSABIT ST WHERE  SUBE_KODU IN (" + donem + ")  ";
            if (kod1 != "")
                sorgu = sorgu + " AND KOD_1 LIKE '" + SqlMetinKacis(kod1) + "' ";
            if (kod5 != "")
                sorgu = sorgu + " AND KOD_5 LIKE '" + SqlMetinKacis(kod5) + "' ";
            if (grupkod != "")
                sorgu = sorgu + " AND GRUP_KODU LIKE '" + SqlMetinKacis(grupkod) + "' ";
            sorgu += " ORDER BY  STOK_KODU ";
            DataTable dt = new DataTable();
            // The query's column aliases, such as "Kodu", "STOKGIRIS1" and "CARPANI", are the
            // names the row loop reads back from dt.
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, sorgu, false);
            DataTable template = new DataTable();


            // Rows are filled by column index (hedef[0] to hedef[33]), so adding, removing or
            // reordering a column here shifts every later assignment.
            template.Columns.Add("Malzeme Kodu");
            template.Columns.Add("Malzeme Açıklaması");
            template.Columns.Add("Stok Kod1");
            template.Columns.Add("Stok Kod1 Açıklaması");
            template.Columns.Add("Stok Kod2");
            template.Columns.Add("Stok Kod2 Açıklaması");
            template.Columns.Add("Stok Kod3");
            template.Columns.Add("Stok Kod3 Açıklaması");
            template.Columns.Add("Grup Kodu");
            template.Columns.Add("Birim1");
            template.Columns.Add("Birim2");
            template.Columns.Add("Çarpan", System.Type.GetType("System.Double"));
            template.Columns.Add("Alış Fiyatı", System.Type.GetType("System.Double"));
            template.Columns.Add("Satış Fiyatı", System.Type.GetType("System.Double"));
            template.Columns.Add("StokAnaBrm", System.Type.GetType("System.Double"));
            template.Columns.Add("StokBrm2", System.Type.GetType("System.Double"));
            template.Columns.Add("Brüt(Satış Fiyatı) Stok", System.Type.GetType("System.Double"));
            template.Columns.Add("Brüt(Alış Fiyatı) Stok", System.Type.GetType("System.Double"));
            template.Columns.Add("Net (Ort.Değer) Stok", System.Type.GetType("System.Double"));
            template.Columns.Add("Kdv Dahil (Ort.Değer) Stok", System.Type.GetType("System.Double"));
            template.Columns.Add("Kdv Dahil Brüt(Alış Fiyatı) Stok", System.Type.GetType("System.Double"));
            template.Columns.Add("Kdv Dahil Brüt(Satış Fiyatı) Stok", System.Type.GetType("System.Double"));
            template.Columns.Add("Kdv Oranı", System.Type.GetType("System.Double"));
            template.Columns.Add("Son Alış Fiyatı", System.Type.GetType("System.Double"));
            template.Columns.Add("Son Satış Fiyatı", System.Type.GetType("System.Double"));
            template.Columns.Add("Barkod1");
            template.Columns.Add("Barkod2");
            template.Columns.Add("Son Alış Fiyatlı Stok", System.Type.GetType("System.Double"));
            template.Columns.Add("Son Satış Fiyatlı Stok", System.Type.GetType("System.Double"));
            template.Columns.Add("Özel Kod4 Açıklaması");
            template.Columns.Add("Özel Kod5 Açıklaması");
            template.Columns.Add("Alış Satış Farkı");
            template.Columns.Add("Grup Açıklaması");
            template.Columns.Add("Son Satış Tarihi", System.Type.GetType("System.DateTime"));
            int count = 0;

            // One context serves the whole loop and is disposed after the last row.
            using (OtomasyonSistemleriEntities db = new OtomasyonSistemleriEntities())
            {
                for (count = 0; count < dt.Rows.Count; count++)
                {
                    // Each value starts at a default that stays in place whenever its conversion
                    // below fails. For example, a NULL quantity becomes an empty string, Convert
                    // throws, and the quantity stays 0. The multiplier defaults to 1.
                    double stokGiris = 0;
                    double stokCikis = 0;
                    double stokMiktari = 0;
                    double carpan = 1;
                    double alisFiyati = 0;
                    double satisFiyati = 0;
                    double birimMaliyet = 0;
                    double kdvOrani = 0;
                    double sonAlisFiyati = 0;
                    double sonSatisFiyati = 0;
                    // Stays at DateTime.MinValue when the item has no matching sale.
                    DateTime sonSatisTarihi = DateTime.MinValue;

                    DataRow kaynak = dt.Rows[count];
                    DataRow hedef = template.Rows.Add();
                    string stokkodu = kaynak["Kodu"].ToString();
                    hedef[0] = stokkodu;
                    hedef[1] = kaynak["Adi"].ToString();
                    hedef[2] = kaynak["KOD_1"].ToString();
                    hedef[3] = kaynak["OZELKOD ACIKLAMA1"].ToString();
                    hedef[4] = kaynak["KOD_2"].ToString();
                    hedef[5] = kaynak["OZELKOD ACIKLAMA2"].ToString();
                    hedef[6] = kaynak["KOD_3"].ToString();
                    hedef[7] = kaynak["OZELKOD ACIKLAMA3"].ToString();
                    hedef[8] = kaynak["GRUP_KODU"].ToString();
                    hedef[9] = kaynak["BRM1"].ToString();
                    hedef[10] = kaynak["BRM2"].ToString();

                    // Each field is converted separately in its own try block, so one bad value
                    // leaves only that field at its default.
                    try { stokGiris = Convert.ToDouble(kaynak["STOKGIRIS1"].ToString()); }
                    catch { }
                    try { kdvOrani = Convert.ToDouble(kaynak["KDV_ORANI"].ToString()); }
                    catch { }
                    try { stokCikis = Convert.ToDouble(kaynak["STOKCIKIS1"].ToString()); }
                    catch { }
                    try { carpan = Convert.ToDouble(kaynak["CARPANI"].ToString()); }
                    catch { }
                    try { birimMaliyet = Convert.ToDouble(kaynak["Brm Maliyeti"].ToString()); }
                    catch { }
                    // The FIFO routine's result replaces the placeholder cost. It is called for
                    // every row with the active user's branch, the same depot list and cutoff
                    // date, and this row's stock code.
                    if (fifodatabasedanalsinmi)
                        birimMaliyet = Netsis_Kutuphanesi.NetsisRaporlari.MaliyetBulAnabrm_Fifo(FormMenu.AktifKullanici.NetsisSube, malzemeambarlar, sonhartarhi, true, stokkodu, false, false);
                    try { alisFiyati = Convert.ToDouble(kaynak["AFIYAT"].ToString()); }
                    catch { }
                    try { satisFiyati = Convert.ToDouble(kaynak["SFIYAT"].ToString()); }
                    catch { }
                    // The two parts are added because the query already signs outgoing quantities
                    // negative.
                    stokMiktari = stokGiris + stokCikis;
                    try { sonAlisFiyati = Convert.ToDouble(kaynak["SONALISFIYAT"].ToString()); }
                    catch { }
                    try { sonSatisFiyati = Convert.ToDouble(kaynak["SONSATISFIYAT"].ToString()); }
                    catch { }
                    try { sonSatisTarihi = Convert.ToDateTime(kaynak["SONSATISTARIHI"].ToString()); }
                    catch { }

                    if (kaynak["BIRIMSETITERS"].ToString() == "1")
                    {
                        hedef[9] = kaynak["BRM2"].ToString();
                        hedef[10] = kaynak["BRM1"].ToString();
                        stokMiktari *= carpan;
                        birimMaliyet /= carpan;
                    }

                    hedef[11] = carpan;
                    hedef[12] = alisFiyati;
                    hedef[13] = satisFiyati;
                    hedef[14] = stokMiktari;
                    // Quantity expressed in the second unit. For example, 24 with a multiplier of
                    // 12 gives 2.
                    hedef[15] = stokMiktari / carpan;
                    hedef[16] = stokMiktari * satisFiyati;
                    hedef[17] = stokMiktari * alisFiyati;
                    hedef[18] = stokMiktari * birimMaliyet;
                    // Adds VAT as a percentage of the unit cost. A cost of 10 at a rate of 18
                    // becomes 10 + 10/100*18 = 11.8, and with a quantity of 5 the total is 59.
                    hedef[19] = stokMiktari * (birimMaliyet + birimMaliyet / 100 * kdvOrani);
                    hedef[20] = stokMiktari * (alisFiyati + alisFiyati / 100 * kdvOrani);
                    hedef[21] = stokMiktari * (satisFiyati + satisFiyati / 100 * kdvOrani);
                    hedef[22] = kdvOrani;
                    hedef[23] = sonAlisFiyati;
                    hedef[24] = sonSatisFiyati;
                    hedef[25] = kaynak["BARKOD1"].ToString();
                    hedef[26] = kaynak["BARKOD2"].ToString();
                    hedef[27] = sonAlisFiyati * stokMiktari;
                    hedef[28] = sonSatisFiyati * stokMiktari;
                    hedef[29] = kaynak["OZELKOD ACIKLAMA4"].ToString();
                    hedef[30] = kaynak["OZELKOD ACIKLAMA5"].ToString();
                    // Markup of the sale price over the purchase price as text. A sale price of 15
                    // against a purchase price of 10 gives 15/10*100-100 = 50, formatted with two
                    // decimals in the current culture after "% ".
                    hedef[31] = "% " + (satisFiyati / alisFiyati * 100 - 100).ToString("N2");
                    hedef[32] = kaynak["GRUP ACIKLAMA"].ToString();
                    hedef[33] = sonSatisTarihi;

                    if (databasedepola)
                    {
                        // Writes this row to the database keyed by stock code. If the lookup
                        // throws, it is treated as not found, and a new record is inserted.
                        FifoMaliyet kayit = null;
                        try
                        {
                            kayit = db.FifoMaliyet.Where(mal => mal.MalzemeKodu == stokkodu).FirstOrDefault();
                        }
                        catch
                        {
                            kayit = null;
                        }
                        if (kayit == null)
                        {
                            kayit = new FifoMaliyet();
                            kayit.MalzemeKodu = stokkodu;
                            kayit.MalzemeAdi = kaynak["Adi"].ToString();
                            kayit.StokMiktar = Convert.ToDecimal(stokMiktari);
                            try
                            {
                                // Convert.ToDecimal throws for NaN, infinity or values beyond the
                                // decimal range. In that case a new record stores a zero cost
                                // instead.
                                kayit.FifoMaliyet1 = Convert.ToDecimal(birimMaliyet);
                            }
                            catch
                            {
                                kayit.FifoMaliyet1 = 0m;
                            }
                            // The timestamp records when this run wrote the row, not the cutoff
                            // date of the report.
                            kayit.Tarih = DateTime.Now;
                            db.FifoMaliyet.Add(kayit);
                        }
                        else
                        {
                            kayit.MalzemeKodu = stokkodu;
                            kayit.MalzemeAdi = kaynak["Adi"].ToString();
                            kayit.StokMiktar = Convert.ToDecimal(stokMiktari);
                            kayit.FifoMaliyet1 = Convert.ToDecimal(birimMaliyet);
                            kayit.Tarih = DateTime.Now;
                        }
                        // Saves after every item, so rows written before a later failure stay
                        // stored.
                        db.SaveChanges();
                    }
                }
            }
            return template;
        }
    }
}

/*
 * Builds a per-item stock valuation and aging table. One SQL query reads every stock card in the
 * chosen branches with its net quantity up to today, its prices, codes and descriptions, and a
 * loop turns each row into a fixed set of valuation columns. For every item with positive stock,
 * receipt invoices are then queried newest first from the company database and, when given, from
 * one and two earlier databases. The on-hand quantity is spread over those receipts until it is
 * used up. Each consumed receipt is put in an age bucket by the days between its invoice date and
 * today, which gives a quantity and an average unit cost per bucket. The SQL is built by string
 * concatenation, run through Kutuphanem.Datatable_islem, and the result is returned as a new
 * DataTable.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LanneDex.MailEngine
{
    public partial class FormMailGonderici : XtraForm
    {
        /// <summary>
        /// sirket, BirOncekiYil and IkiOncekiYil are used as database-name prefixes for the aging
        /// queries, and an empty previous-year value skips that pass. kod1 and grupKodu are plain
        /// comma-separated codes that get quoted here. The return holds one row per stock card, in
        /// the order the first query returns them.
        /// </summary>
        public static DataTable OzelFonksiyonStokYaslandirma(string ambarkodu, string sirket, string BirOncekiYil, string IkiOncekiYil, string kod1, string grupKodu, string sube)
        {

            // Date part only, so the SQL cutoff and every age computed below are measured from
            // today's midnight.
            DateTime Tarih = DateTime.Now.Date;

            string sorguStokYaslandirma;
            // Every alias in this SELECT is later read back by its string name (Kodu, Adi,
            // STOKGIRIS1 and so on), so renaming an alias here means renaming its reader in the
            // loop too.
            sorguStokYaslandirma = " SELECT [Kodu]=STOK_KODU,[Adi]=DBO.TRK(STOK_ADI),";
            // Set to true here, so the query only supplies a 0 placeholder for the unit cost and
            // the per-item cost is taken later from MaliyetBulAnabrm_Fifo inside the loop.
            bool AnabrmMaliyetlihesapla = true;
            if (AnabrmMaliyetlihesapla)
            {
                sorguStokYaslandirma += "[Brm Maliyeti]=0.00000000,";
            }
            else
            {
                // Alternative cost source: the STHAR_NF of the most recent movement with the
                // listed STHAR_HTUR values and STHAR_GCKOD 'G', filtered by warehouse when one is
                // given and dated up to today.
                sorguStokYaslandirma += "[Brm Maliyeti]=(SELECT TOP 1 STHAR_NF FROM TBLSTHAR WHERE  ";
                sorguStokYaslandirma += " STHAR_HTUR IN('H','J','A') AND STHAR_GCKOD='G'  AND STOK_KODU=ST.STOK_KODU ";
                // ambarkodu is inserted unchanged into an IN list, so a non-empty value must
                // already be comma-separated SQL literals, and an empty value means no warehouse
                // filter. The same check repeats in every subquery and in every aging query below.
                if (ambarkodu != "")
                {
                    sorguStokYaslandirma += " AND DEPO_KODU IN (" + ambarkodu + ")  ";
                }
                // SQL Server style 103 reads the string as day-month-year, which matches the order
                // in which the date parts are concatenated here.
                sorguStokYaslandirma += " AND STHAR_TARIH<=CONVERT(DATETIME,'" + Tarih.Day.ToString() + "-" + Tarih.Month.ToString() + "-" + Tarih.Year.ToString() + "',103)";
                sorguStokYaslandirma += "ORDER BY STHAR_TARIH DESC), ";
            }
            // Signed running quantity: rows with STHAR_GCKOD 'G' add their STHAR_GCMIK and every
            // other row subtracts it, so STOKGIRIS1 is already the net on-hand quantity up to
            // today. Example: receipts of 50 and 30 with one other movement of 20 give 60.
            sorguStokYaslandirma += "[STOKGIRIS1]=( SELECT SUM(CASE WHEN STHAR_GCKOD = 'G' THEN CONVERT(DECIMAL(15,5),STHAR_GCMIK) ELSE   CONVERT(DECIMAL(15,5),STHAR_GCMIK) * -1 END )";
            sorguStokYaslandirma += "FROM TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU  AND STHAR_TARIH<=CONVERT(DATETIME,'" + Tarih.Day.ToString() + "-" + Tarih.Month.ToString() + "-" + Tarih.Year.ToString() + "',103)  ";
            if (ambarkodu != "")
            {
                sorguStokYaslandirma += " AND DEPO_KODU IN (" + ambarkodu + ")  ";
            }
            sorguStokYaslandirma += "  ), ";
            sorguStokYaslandirma += "[Stok MiktarıCikis]=0, ";
            sorguStokYaslandirma += "[SFIYAT]=SATIS_FIAT1,";
            sorguStokYaslandirma += "[AFIYAT]=ALIS_FIAT1,";
            sorguStokYaslandirma += "KOD_1, KOD_2, KOD_3, GRUP_KODU ,KDV_ORANI,";
            // Each OZELKOD ACIKLAMA lookup takes the first GRUP_ISIM that matches the item's code,
            // passed through DBO.TRK. When nothing matches the value is NULL, and ToString turns
            // that into an empty cell.
            sorguStokYaslandirma += "[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD1 WHERE GRUP_KOD=ST.KOD_1 ),";
            sorguStokYaslandirma += "[OZELKOD ACIKLAMA2]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD2 WHERE GRUP_KOD=ST.KOD_2 ),";
            sorguStokYaslandirma += "[OZELKOD ACIKLAMA3]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD3 WHERE GRUP_KOD=ST.KOD_3 ),";
            sorguStokYaslandirma += "[BIRIMSETITERS]=0,";
            // The unit multiplier is PAYDA_1 / PAY_1, and PAY_1 = 0 falls back to PAYDA_1 / 1 so
            // the expression never divides by zero. Example: PAY_1 = 1 and PAYDA_1 = 12 give 12.
            sorguStokYaslandirma += "[CARPANI]=(CASE WHEN PAY_1=0 THEN PAYDA_1/1 ELSE PAYDA_1/PAY_1 END),";
            sorguStokYaslandirma += "[BRM1]=OLCU_BR1,";
            sorguStokYaslandirma += "[BRM2]=OLCU_BR2,";
            // Latest STHAR_NF among rows with STHAR_FTIRSIP '2', the listed STHAR_HTUR values and
            // STHAR_GCKOD 'G'. TOP 1 with ORDER BY STHAR_TARIH DESC picks the newest row. When no
            // row matches the result is NULL, which the loop turns into 0.
            sorguStokYaslandirma += "[SONALISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP='2' AND STHAR_HTUR IN ('J','H') and STHAR_GCKOD='G'  ";
            if (ambarkodu != "")
            {
                sorguStokYaslandirma += " AND DEPO_KODU IN (" + ambarkodu + ")  ";
            }
            sorguStokYaslandirma += " ORDER BY STHAR_TARIH DESC ), ";
            // Counterpart of SONALISFIYAT for rows with STHAR_GCKOD 'C' and STHAR_FTIRSIP '1' or
            // '3'.
            sorguStokYaslandirma += "[SONSATISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";
            if (ambarkodu != "")
            {
                sorguStokYaslandirma += " AND DEPO_KODU IN (" + ambarkodu + ")  ";
            }
            sorguStokYaslandirma += " ORDER BY STHAR_TARIH DESC ), ";
            sorguStokYaslandirma += "[BARKOD1]=(BARKOD1),";
            sorguStokYaslandirma += "[BARKOD2]=(BARKOD2), ";
            sorguStokYaslandirma += "[OZELKOD ACIKLAMA4]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD4 WHERE GRUP_KOD=ST.KOD_4 ),";
            sorguStokYaslandirma += "[OZELKOD ACIKLAMA5]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD5 WHERE GRUP_KOD=ST.KOD_5 ), ";
            sorguStokYaslandirma += "[GRUP ACIKLAMA]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTGRUP WHERE GRUP_KOD=ST.GRUP_KODU ) ,";
            // Uses the same WHERE clause as SONSATISFIYAT but returns the date of the latest
            // matching row instead of its price. When there is no such row the output keeps
            // DateTime.MinValue.
            sorguStokYaslandirma += "[SONSATISTARIHI]=(SELECT TOP 1  (STHAR_TARIH)   FROM TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";
            if (ambarkodu != "")
            {
                sorguStokYaslandirma += " AND DEPO_KODU IN (" + ambarkodu + ")  ";
            }
            sorguStokYaslandirma += " ORDER BY STHAR_TARIH DESC )  ";
            // sube is inserted as given, so it must already be a comma-separated list of SQL
            // literals. An empty value would leave IN () and the statement would not be valid SQL.
            sorguStokYaslandirma += "  FROM TBLSTSABIT ST WHERE  SUBE_KODU IN (" + sube + ")  ";
            if (kod1 != "")
            {
                // Quotes are removed first and each comma then becomes ',' so the whole list can
                // sit inside one pair of quotes. For example, "A1,B2" becomes 'A1','B2'.
                kod1 = kod1.Replace("'", "");
                kod1 = kod1.Replace(",", "','");
                sorguStokYaslandirma += " AND KOD_1 IN ('" + kod1 + "') ";
            }
            // Quoted the same way as kod1. When both filters are given they are joined with AND,
            // so an item must appear in both lists.
            if (grupKodu != "")
            {
                grupKodu = grupKodu.Replace("'", "");
                grupKodu = grupKodu.Replace(",", "','");
                sorguStokYaslandirma += " AND GRUP_KODU IN ('" + grupKodu + "') ";
            }
            DataTable tablo = new DataTable();
            // The helper is given the empty table and the query text, and everything after this
            // reads the rows back from tablo.
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, sorguStokYaslandirma, false);

            // Output schema. The loop writes cells by numeric position, so these Add calls fix
            // every column's index: 0-10 are codes and texts, 11-33 are values, and 34-51 are the
            // nine age buckets as quantity/cost pairs. Inserting or reordering a column here
            // shifts every index used below.
            DataTable tablo2 = new DataTable();
            tablo2.Columns.Add("Malzeme Kodu");
            tablo2.Columns.Add("Malzeme Açıklaması");
            tablo2.Columns.Add("Stok Kod1");
            tablo2.Columns.Add("Stok Kod1 Açıklaması");
            tablo2.Columns.Add("Stok Kod2");
            tablo2.Columns.Add("Stok Kod2 Açıklaması");
            tablo2.Columns.Add("Stok Kod3");
            tablo2.Columns.Add("Stok Kod3 Açıklaması");
            tablo2.Columns.Add("Grup Kodu");
            tablo2.Columns.Add("Birim1");
            tablo2.Columns.Add("Birim2");
            tablo2.Columns.Add("Çarpan", typeof(System.Double));
            tablo2.Columns.Add("Alış Fiyatı", typeof(System.Double));
            tablo2.Columns.Add("Satış Fiyatı", typeof(System.Double));
            tablo2.Columns.Add("StokAnaBrm", typeof(System.Double));
            tablo2.Columns.Add("StokBrm2", typeof(System.Double));
            tablo2.Columns.Add("Brüt(Satış Fiyatı) Stok", typeof(System.Double));
            tablo2.Columns.Add("Brüt(Alış Fiyatı) Stok", typeof(System.Double));
            tablo2.Columns.Add("Net (Ort.Değer) Stok", typeof(System.Double));
            tablo2.Columns.Add("Kdv Dahil (Ort.Değer) Stok", typeof(System.Double));
            tablo2.Columns.Add("Kdv Dahil Brüt(Alış Fiyatı) Stok", typeof(System.Double));
            tablo2.Columns.Add("Kdv Dahil Brüt(Satış Fiyatı) Stok", typeof(System.Double));
            tablo2.Columns.Add("Kdv Oranı", typeof(System.Double));
            tablo2.Columns.Add("Son Alış Fiyatı", typeof(System.Double));
            tablo2.Columns.Add("Son Satış Fiyatı", typeof(System.Double));
            tablo2.Columns.Add("Barkod1");
            tablo2.Columns.Add("Barkod2");
            tablo2.Columns.Add("Son Alış Fiyatlı Stok", typeof(System.Double));
            tablo2.Columns.Add("Son Satış Fiyatlı Stok", typeof(System.Double));
            tablo2.Columns.Add("Özel Kod4 Açıklaması");
            tablo2.Columns.Add("Özel Kod5 Açıklaması");
            // Left untyped, so the column holds the formatted percentage text written into cell
            // 31, not a number.
            tablo2.Columns.Add("Alış Satış Farkı");
            tablo2.Columns.Add("Grup Açıklaması");
            // Receives DateTime.MinValue when an item has no matching sale row.
            tablo2.Columns.Add("Son Satış Tarihi", typeof(System.DateTime));

            // Bucket pairs in order of age. Each pair is the quantity attributed to receipts of
            // that age, followed by the average unit cost of that quantity.
            tablo2.Columns.Add("0-30 GirisMiktari", typeof(System.Double));
            tablo2.Columns.Add("0-30 GirisMaliyet", typeof(System.Double));
            tablo2.Columns.Add("30-60 GirisMiktari", typeof(System.Double));
            tablo2.Columns.Add("30-60 GirisMaliyet", typeof(System.Double));
            tablo2.Columns.Add("60-90 GirisMiktari", typeof(System.Double));
            tablo2.Columns.Add("60-90 GirisMaliyet", typeof(System.Double));
            tablo2.Columns.Add("90-120 GirisMiktari", typeof(System.Double));
            tablo2.Columns.Add("90-120 GirisMaliyet", typeof(System.Double));
            tablo2.Columns.Add("120-150 GirisMiktari", typeof(System.Double));
            tablo2.Columns.Add("120-150 GirisMaliyet", typeof(System.Double));
            tablo2.Columns.Add("150-180 GirisMiktari", typeof(System.Double));
            tablo2.Columns.Add("150-180 GirisMaliyet", typeof(System.Double));
            tablo2.Columns.Add("180-240 GirisMiktari", typeof(System.Double));
            tablo2.Columns.Add("180-240 GirisMaliyet", typeof(System.Double));
            tablo2.Columns.Add("240-360 GirisMiktari", typeof(System.Double));
            tablo2.Columns.Add("240-360 GirisMaliyet", typeof(System.Double));
            tablo2.Columns.Add("360 Ustu GirisMiktari", typeof(System.Double));
            tablo2.Columns.Add("360 Ustu GirisMaliyet", typeof(System.Double));


            // One output row per query row, in the same order. tablo2.Rows[i] depends on exactly
            // one Rows.Add per iteration, which keeps the indexes of both tables aligned.
            for (int i = 0; i < tablo.Rows.Count; i++)
            {
                // These are the defaults kept when a column is NULL or not numeric: 0 for
                // quantities and prices, and 1 for CARPAN, so the second-unit division starts from
                // a non-zero value.
                double STOKGIRIS1 = 0;
                double STOKCIKIS1 = 0;
                double STOKTOPLAM = 0;
                double CARPAN = 1;
                double maliyetdegeri = 0;
                double liste = 0;
                double satisf = 0;
                double dvoran = 0;
                double sonalissatis = 0;
                double sonsatisfiyat = 0;
                DateTime sonsatistarihi = DateTime.MinValue;
                // An empty row is added first and its cells are filled by index afterwards.
                tablo2.Rows.Add();
                // stok_kodu is reused for the cost call and for the per-item aging queries below.
                string stok_kodu = tablo.Rows[i]["Kodu"].ToString();
                tablo2.Rows[i][0] = stok_kodu;
                tablo2.Rows[i][1] = tablo.Rows[i]["Adi"].ToString();
                tablo2.Rows[i][2] = tablo.Rows[i]["KOD_1"].ToString();
                tablo2.Rows[i][3] = tablo.Rows[i]["OZELKOD ACIKLAMA1"].ToString();
                tablo2.Rows[i][4] = tablo.Rows[i]["KOD_2"].ToString();
                tablo2.Rows[i][5] = tablo.Rows[i]["OZELKOD ACIKLAMA2"].ToString();
                tablo2.Rows[i][6] = tablo.Rows[i]["KOD_3"].ToString();
                tablo2.Rows[i][7] = tablo.Rows[i]["OZELKOD ACIKLAMA3"].ToString();
                tablo2.Rows[i][8] = tablo.Rows[i]["GRUP_KODU"].ToString();
                tablo2.Rows[i][9] = tablo.Rows[i]["BRM1"].ToString();
                tablo2.Rows[i][10] = tablo.Rows[i]["BRM2"].ToString();
                // Each field is parsed through ToString. A NULL value becomes an empty string, the
                // conversion throws, and the empty catch keeps the default set above. Every
                // numeric field read below uses the same pattern.
                try { STOKGIRIS1 = System.Convert.ToDouble(tablo.Rows[i]["STOKGIRIS1"].ToString()); }
                catch { }
                double KDV_DEGER = 0;
                try { KDV_DEGER = System.Convert.ToDouble(tablo.Rows[i]["KDV_ORANI"].ToString()); }
                catch { }
                try { STOKCIKIS1 = System.Convert.ToDouble(tablo.Rows[i]["STOKCIKIS1"].ToString()); }
                catch { }
                try { CARPAN = System.Convert.ToDouble(tablo.Rows[i]["CARPANI"].ToString()); }
                catch { }
                try { maliyetdegeri = System.Convert.ToDouble(tablo.Rows[i]["Brm Maliyeti"].ToString()); }
                catch { }
                // Replaces the query's 0 placeholder with one MaliyetBulAnabrm_Fifo call per stock
                // row, so the report's run time grows with the number of items.
                if (AnabrmMaliyetlihesapla)
                {
                    maliyetdegeri = Netsis_Kutuphanesi.NetsisRaporlari.MaliyetBulAnabrm_Fifo(FormMenu.AktifKullanici.NetsisSube,
                            ambarkodu, Tarih, true, stok_kodu, false, false);
                }
                try { liste = System.Convert.ToDouble(tablo.Rows[i]["AFIYAT"].ToString()); }
                catch { }
                try { satisf = System.Convert.ToDouble(tablo.Rows[i]["SFIYAT"].ToString()); }
                catch { }

                // STOKGIRIS1 is already the signed net of all movements, so STOKTOPLAM is the
                // on-hand quantity in the main unit.
                STOKTOPLAM = STOKGIRIS1 + STOKCIKIS1;
                try { sonalissatis = System.Convert.ToDouble(tablo.Rows[i]["SONALISFIYAT"].ToString()); }
                catch { }
                try { sonsatisfiyat = System.Convert.ToDouble(tablo.Rows[i]["SONSATISFIYAT"].ToString()); }
                catch { }
                try { sonsatistarihi = System.Convert.ToDateTime(tablo.Rows[i]["SONSATISTARIHI"].ToString()); } catch { }

                // Cells 11-24 come from the parsed values and the on-hand quantity. Cells 16-18
                // multiply that quantity by the sales price, the purchase price and the cost.
                tablo2.Rows[i][11] = CARPAN;
                tablo2.Rows[i][12] = liste;
                tablo2.Rows[i][13] = satisf;
                tablo2.Rows[i][14] = STOKTOPLAM;
                // Quantity in the second unit. For example, 24 on hand with CARPAN 12 gives 2.
                tablo2.Rows[i][15] = STOKTOPLAM / CARPAN;
                tablo2.Rows[i][16] = STOKTOPLAM * satisf;
                tablo2.Rows[i][17] = STOKTOPLAM * liste;
                tablo2.Rows[i][18] = STOKTOPLAM * maliyetdegeri;
                // The VAT-inclusive value adds KDV_DEGER percent to the price before multiplying.
                // A cost of 10 with KDV_DEGER 18 gives 10 + 10 / 100 * 18 = 11.8 per unit, so 5
                // units give 59.
                tablo2.Rows[i][19] = STOKTOPLAM * (maliyetdegeri + (((maliyetdegeri / 100) * KDV_DEGER)));
                // The same percentage markup, applied first to the purchase price and on the next
                // line to the sales price.
                tablo2.Rows[i][20] = STOKTOPLAM * (liste + (((liste / 100) * KDV_DEGER)));
                tablo2.Rows[i][21] = STOKTOPLAM * (satisf + (((satisf / 100) * KDV_DEGER)));
                tablo2.Rows[i][22] = KDV_DEGER;
                tablo2.Rows[i][23] = sonalissatis;
                tablo2.Rows[i][24] = sonsatisfiyat;
                tablo2.Rows[i][25] = tablo.Rows[i]["BARKOD1"].ToString();
                tablo2.Rows[i][26] = tablo.Rows[i]["BARKOD2"].ToString();
                // Stock valued at the latest purchase price and at the latest sale price from the
                // subqueries. Both are 0 when no such row exists.
                tablo2.Rows[i][27] = sonalissatis * STOKTOPLAM;
                tablo2.Rows[i][28] = sonsatisfiyat * STOKTOPLAM;
                tablo2.Rows[i][29] = tablo.Rows[i]["OZELKOD ACIKLAMA4"].ToString();
                tablo2.Rows[i][30] = tablo.Rows[i]["OZELKOD ACIKLAMA5"].ToString();
                // Margin of the sales price over the purchase price, stored as text. satisf 150
                // and liste 100 give 150 / 100 * 100 - 100 = 50, written as "% 50.00" with two
                // decimals in the current culture.
                tablo2.Rows[i][31] = "% " + ((satisf / liste * 100 - 100)).ToString("N2");
                tablo2.Rows[i][32] = tablo.Rows[i]["GRUP ACIKLAMA"].ToString();
                tablo2.Rows[i][33] = sonsatistarihi;

                // Working copy of the on-hand quantity. The aging passes reduce it as they
                // attribute stock to receipts.
                double stokmalzmiktar = STOKTOPLAM;
                // Accumulators come in quantity/amount pairs: _e30/_e30m for 0-30, _31_60/_yd for
                // 30-60, _61_90/_61_60, _91_120/_91_90, _121_150/_121_120, _151_180/_151_150,
                // _181_240/_181_180, _241_360/_241_240, and _360/_360m for over 360 days.
                double _yd = 0;
                double _e30m = 0;
                double _e30 = 0;
                double _31_60 = 0;
                double _61_60 = 0;
                double _61_90 = 0;
                double _91_90 = 0;
                double _91_120 = 0;
                double _121_120 = 0;
                double _121_150 = 0;
                double _151_150 = 0;
                double _151_180 = 0;
                double _181_240 = 0;
                double _181_180 = 0;
                double _241_240 = 0;
                double _241_360 = 0;
                double _360 = 0;
                double _360m = 0;
                // Aging is computed only for items with positive stock. Zero or negative stock
                // leaves every bucket at 0.
                if (stokmalzmiktar > 0)
                {
                    // Receipt query for this item in the current company database. It joins stock
                    // lines to their invoice headers and keeps STHAR_GCKOD 'G', FTIRSIP '2' or
                    // '4', and TIPI other than 4 and 5. It is further limited to the branch list,
                    // this stock code, the optional warehouses, and dates up to today.
                    string sqlmaliyethesapla_calisirma = " SELECT   [CARIKODU]=(TBLFATUIRS.CARI_KODU), ";
                    sqlmaliyethesapla_calisirma += " [FATURATARIHI]=TBLFATUIRS.TARIH,";
                    // With the WHERE filter below, the sign multiplier is 1 for every kept row, so
                    // MIKTARANABRM is a positive quantity. A line with zero STHAR_GCMIK and
                    // STHAR_HTUR 'E' counts as quantity 1.
                    sqlmaliyethesapla_calisirma +=
                            "  [MIKTARANABRM]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                    sqlmaliyethesapla_calisirma +=
                         "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                    sqlmaliyethesapla_calisirma +=
                        "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                    sqlmaliyethesapla_calisirma +=
                        "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                    sqlmaliyethesapla_calisirma +=
                        "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                    // NET applies the same sign and quantity rule to ABS(STHAR_NF), giving the
                    // summed line amount of the group.
                    sqlmaliyethesapla_calisirma += " [NET]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                    sqlmaliyethesapla_calisirma += " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                    sqlmaliyethesapla_calisirma += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                    sqlmaliyethesapla_calisirma += " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                    sqlmaliyethesapla_calisirma +=
                            " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))  ";
                    // Three-part names read from the database named by sirket, unlike the first
                    // query, which uses unqualified table names. WITH (NOLOCK) reads without
                    // taking shared locks.
                    sqlmaliyethesapla_calisirma += " FROM " + sirket + ".dbo.TBLSTHAR  WITH (NOLOCK)  , " + sirket + ".dbo.TBLFATUIRS  WITH (NOLOCK)  ";
                    sqlmaliyethesapla_calisirma += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                    sqlmaliyethesapla_calisirma += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                    sqlmaliyethesapla_calisirma += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                    sqlmaliyethesapla_calisirma += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                    sqlmaliyethesapla_calisirma += " AND (TBLSTHAR.STHAR_GCKOD ='G') ";
                    sqlmaliyethesapla_calisirma +=
                        " AND (TBLFATUIRS.FTIRSIP IN ('4','2')  AND TBLFATUIRS.TIPI NOT IN(4,5)) ";
                    sqlmaliyethesapla_calisirma += " AND (TBLSTHAR.SUBE_KODU IN (" + sube + ")) ";
                    // Doubling single quotes keeps a stock code that contains an apostrophe inside
                    // the string literal.
                    sqlmaliyethesapla_calisirma += " AND (TBLSTHAR.STOK_KODU IN ('" + stok_kodu.Replace("'", "''") + "')) ";
                    if (ambarkodu != "")
                    {
                        sqlmaliyethesapla_calisirma += " AND (TBLSTHAR.DEPO_KODU IN (" + ambarkodu + ")) ";
                    }
                    sqlmaliyethesapla_calisirma += " AND ( TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" +
                                                   Tarih.Date.Day.ToString() + "-" + Tarih.Date.Month.ToString() + "-" +
                                                   Tarih.Date.Year.ToString() + "',103)) ";
                    // Grouping by invoice date, number, account and warehouse, among other
                    // columns, sums the several lines of one receipt invoice into a single row.
                    sqlmaliyethesapla_calisirma +=
                        " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.CARI_KODU,CARI_KOD2,TBLFATUIRS.PLA_KODU ";
                    sqlmaliyethesapla_calisirma +=
                        " ,TBLFATUIRS.SUBE_KODU,TBLSTHAR.DEPO_KODU,TBLSTHAR.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,TBLFATUIRS.FATIRS_NO,TBLFATUIRS.ACIKLAMA ";
                    // Newest first, so on-hand units are attributed to the most recent receipts
                    // and older receipts only get what is left.
                    sqlmaliyethesapla_calisirma += "  ORDER BY TBLFATUIRS.TARIH DESC   ";


                    DataTable temp2 = new DataTable();
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(temp2, sqlmaliyethesapla_calisirma, false);

                    for (int temp2i = 0; temp2i < temp2.Rows.Count; temp2i++)
                    {
                        double sqlreader_item_miktar = 0;
                        // Unparseable or NULL values leave 0. An unreadable date leaves the 1990
                        // default, which puts that receipt in the over-360 bucket.
                        try { sqlreader_item_miktar = System.Convert.ToDouble(temp2.Rows[temp2i]["MIKTARANABRM"].ToString()); }
                        catch { }

                        double sqlreader_item_net = 0;
                        try { sqlreader_item_net = System.Convert.ToDouble(temp2.Rows[temp2i]["NET"].ToString()); }
                        catch { }

                        DateTime sqlreader_item_tarih = System.Convert.ToDateTime("01-01-1990");
                        try { sqlreader_item_tarih = System.Convert.ToDateTime(temp2.Rows[temp2i]["FATURATARIHI"].ToString()); }
                        catch { }
                        // Age in days from the invoice date to today. Its TotalDays picks the
                        // bucket.
                        TimeSpan diff = Tarih - sqlreader_item_tarih;

                        double islem_miktari = 0;
                        // A receipt is taken whole while stock remains beyond it; otherwise only
                        // the remainder is taken and the amount is scaled pro rata. Example: with
                        // 100 on hand, a newest receipt of 60 units for 600 is taken whole,
                        // leaving 40. A next receipt of 70 units for 1400 fails 40 > 70, so net
                        // becomes 1400 / 70 * 40 = 800 and quantity 40, leaving 0.
                        if (stokmalzmiktar > sqlreader_item_miktar)
                        {
                            islem_miktari = sqlreader_item_miktar;
                            stokmalzmiktar = stokmalzmiktar - sqlreader_item_miktar;
                        }
                        else
                        {
                            sqlreader_item_net = (sqlreader_item_net / sqlreader_item_miktar) * stokmalzmiktar;
                            islem_miktari = stokmalzmiktar;
                            // Once the remainder is 0, every later receipt with a positive
                            // quantity also takes this branch and adds 0 quantity and 0 amount.
                            stokmalzmiktar = 0;
                        }

                        // Lower bounds are inclusive and are checked from the oldest bucket down.
                        // Exactly 30 days goes to 30-60, exactly 240 or 360 days goes to 240-360,
                        // and only more than 360 days reaches the top bucket. In the example, a
                        // 10-day receipt adds 60 / 600 to the 0-30 pair and a 45-day receipt adds
                        // 40 / 800 to the 30-60 pair.
                        if (diff.TotalDays > 360)
                        {
                            _360 += islem_miktari;
                            _360m += sqlreader_item_net;
                        }
                        else if (diff.TotalDays >= 240)
                        {
                            _241_360 += islem_miktari;
                            _241_240 += sqlreader_item_net;
                        }
                        else if (diff.TotalDays >= 180)
                        {
                            _181_240 += islem_miktari;
                            _181_180 += sqlreader_item_net;
                        }
                        else if (diff.TotalDays >= 150)
                        {
                            _151_180 += islem_miktari;
                            _151_150 += sqlreader_item_net;
                        }
                        else if (diff.TotalDays >= 120)
                        {
                            _121_150 += islem_miktari;
                            _121_120 += sqlreader_item_net;
                        }
                        else if (diff.TotalDays >= 90)
                        {
                            _91_120 += islem_miktari;
                            _91_90 += sqlreader_item_net;
                        }
                        else if (diff.TotalDays >= 60)
                        {
                            _61_90 += islem_miktari;
                            _61_60 += sqlreader_item_net;
                        }
                        else if (diff.TotalDays >= 30)
                        {
                            _31_60 += islem_miktari;
                            _yd += sqlreader_item_net;
                        }
                        else
                        {
                            _e30 += islem_miktari;
                            _e30m += sqlreader_item_net;
                        }
                    }
                    // Earlier databases are consulted only when the current year's receipts did
                    // not cover the whole on-hand quantity.
                    if (stokmalzmiktar > 0)
                    {
                        // An empty BirOncekiYil skips this pass but not the next one. The
                        // IkiOncekiYil pass depends only on stock still remaining.
                        if (BirOncekiYil != "")
                        {
                            // Same receipt query as the current-year pass, run against the
                            // BirOncekiYil database and still cut off at today's date. FATURANO,
                            // MALZEMEKODU and MALZEMEADI are selected as well.
                            string sqlmaliyethesapla = " SELECT   [CARIKODU]=(TBLFATUIRS.CARI_KODU), ";
                            sqlmaliyethesapla += " [FATURATARIHI]=TBLFATUIRS.TARIH,";
                            sqlmaliyethesapla += " [FATURANO]=TBLFATUIRS.FATIRS_NO,";
                            sqlmaliyethesapla +=
                                "  [MIKTARANABRM]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            sqlmaliyethesapla +=
                                "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            sqlmaliyethesapla +=
                                "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            sqlmaliyethesapla +=
                                "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                            sqlmaliyethesapla +=
                                "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                            sqlmaliyethesapla += " [MALZEMEKODU]= TBLSTHAR.STOK_KODU,  ";
                            sqlmaliyethesapla +=
                                " [MALZEMEADI]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                            sqlmaliyethesapla += " [NET]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            sqlmaliyethesapla +=
                                " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            sqlmaliyethesapla +=
                                " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            sqlmaliyethesapla +=
                                " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            sqlmaliyethesapla +=
                                " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))  ";
                            // The database prefix switches to BirOncekiYil. The join, filters and
                            // grouping match the current-year query.
                            sqlmaliyethesapla += " FROM " + BirOncekiYil + ".dbo.TBLSTHAR  WITH (NOLOCK)  , " + BirOncekiYil + ".dbo.TBLFATUIRS  WITH (NOLOCK)  ";
                            sqlmaliyethesapla += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                            sqlmaliyethesapla += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                            sqlmaliyethesapla += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                            sqlmaliyethesapla += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                            sqlmaliyethesapla += " AND (TBLSTHAR.STHAR_GCKOD ='G') ";
                            sqlmaliyethesapla +=
                                " AND (TBLFATUIRS.FTIRSIP IN ('4','2')  AND TBLFATUIRS.TIPI NOT IN(4,5)) ";
                            sqlmaliyethesapla += " AND (TBLSTHAR.SUBE_KODU IN (" + sube + ")) ";
                            sqlmaliyethesapla += " AND (TBLSTHAR.STOK_KODU IN ('" + stok_kodu.Replace("'", "''") + "')) ";
                            if (ambarkodu != "")
                            {
                                sqlmaliyethesapla += " AND (TBLSTHAR.DEPO_KODU IN (" + ambarkodu + ")) ";
                            }
                            sqlmaliyethesapla += " AND ( TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" +
                                                 Tarih.Date.Day.ToString() + "-" + Tarih.Date.Month.ToString() + "-" +
                                                 Tarih.Date.Year.ToString() + "',103)) ";
                            sqlmaliyethesapla +=
                                " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.CARI_KODU,CARI_KOD2,TBLFATUIRS.PLA_KODU ";
                            sqlmaliyethesapla +=
                                " ,TBLFATUIRS.SUBE_KODU,TBLSTHAR.DEPO_KODU,TBLSTHAR.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,TBLFATUIRS.FATIRS_NO,TBLFATUIRS.ACIKLAMA ";
                            sqlmaliyethesapla += "  ORDER BY TBLFATUIRS.TARIH DESC   ";

                            DataTable temp3 = new DataTable();
                            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(temp3, sqlmaliyethesapla, false);

                            // Continues consuming the same stokmalzmiktar remainder with the same
                            // rule and adds into the same accumulators, so receipts from both
                            // databases share one set of buckets.
                            for (int temp2i = 0; temp2i < temp3.Rows.Count; temp2i++)
                            {
                                double sqlreader_item_miktar = 0;
                                try { sqlreader_item_miktar = System.Convert.ToDouble(temp3.Rows[temp2i]["MIKTARANABRM"].ToString()); }
                                catch { }

                                double sqlreader_item_net = 0;
                                try { sqlreader_item_net = System.Convert.ToDouble(temp3.Rows[temp2i]["NET"].ToString()); }
                                catch { }

                                DateTime sqlreader_item_tarih = System.Convert.ToDateTime("01-01-1990");
                                try { sqlreader_item_tarih = System.Convert.ToDateTime(temp3.Rows[temp2i]["FATURATARIHI"].ToString()); }
                                catch { }
                                // Ages are still measured against today, so receipts from an
                                // earlier database usually fall into the older buckets.
                                TimeSpan diff = Tarih - sqlreader_item_tarih;

                                double islem_miktari = 0;
                                if (stokmalzmiktar > sqlreader_item_miktar)
                                {
                                    islem_miktari = sqlreader_item_miktar;
                                    stokmalzmiktar = stokmalzmiktar - sqlreader_item_miktar;
                                }
                                else
                                {
                                    sqlreader_item_net = (sqlreader_item_net / sqlreader_item_miktar) * stokmalzmiktar;
                                    islem_miktari = stokmalzmiktar;
                                    stokmalzmiktar = 0;
                                }

                                if (diff.TotalDays > 360)
                                {
                                    _360 += islem_miktari;
                                    _360m += sqlreader_item_net;
                                }
                                else if (diff.TotalDays >= 240)
                                {
                                    _241_360 += islem_miktari;
                                    _241_240 += sqlreader_item_net;
                                }
                                else if (diff.TotalDays >= 180)
                                {
                                    _181_240 += islem_miktari;
                                    _181_180 += sqlreader_item_net;
                                }
                                else if (diff.TotalDays >= 150)
                                {
                                    _151_180 += islem_miktari;
                                    _151_150 += sqlreader_item_net;
                                }
                                else if (diff.TotalDays >= 120)
                                {
                                    _121_150 += islem_miktari;
                                    _121_120 += sqlreader_item_net;
                                }
                                else if (diff.TotalDays >= 90)
                                {
                                    _91_120 += islem_miktari;
                                    _91_90 += sqlreader_item_net;
                                }
                                else if (diff.TotalDays >= 60)
                                {
                                    _61_90 += islem_miktari;
                                    _61_60 += sqlreader_item_net;
                                }
                                else if (diff.TotalDays >= 30)
                                {
                                    _31_60 += islem_miktari;
                                    _yd += sqlreader_item_net;
                                }
                                else
                                {
                                    _e30 += islem_miktari;
                                    _e30m += sqlreader_item_net;
                                }
                            }
                        }
                        // Runs after the first earlier pass, using whatever remainder that pass
                        // left.
                        if (stokmalzmiktar > 0)
                        {


                            if (IkiOncekiYil != "")
                            {
                                // Third pass: the same query against the IkiOncekiYil database.
                                string sqlmaliyethesapla = " SELECT   [CARIKODU]=(TBLFATUIRS.CARI_KODU), ";
                                sqlmaliyethesapla += " [FATURATARIHI]=TBLFATUIRS.TARIH,";
                                sqlmaliyethesapla += " [FATURANO]=TBLFATUIRS.FATIRS_NO,";
                                sqlmaliyethesapla +=
                                    "  [MIKTARANABRM]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sqlmaliyethesapla +=
                                    "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlmaliyethesapla +=
                                    "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlmaliyethesapla +=
                                    "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                sqlmaliyethesapla +=
                                    "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                sqlmaliyethesapla += " [MALZEMEKODU]= TBLSTHAR.STOK_KODU,  ";
                                sqlmaliyethesapla +=
                                    " [MALZEMEADI]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                                sqlmaliyethesapla += " [NET]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sqlmaliyethesapla +=
                                    " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sqlmaliyethesapla +=
                                    " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                sqlmaliyethesapla +=
                                    " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                sqlmaliyethesapla +=
                                    " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))  ";
                                sqlmaliyethesapla += " FROM " + IkiOncekiYil + ".dbo.TBLSTHAR  WITH (NOLOCK)  , " + IkiOncekiYil + ".dbo.TBLFATUIRS  WITH (NOLOCK)  ";
                                sqlmaliyethesapla += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                sqlmaliyethesapla += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                                sqlmaliyethesapla += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                sqlmaliyethesapla += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                                sqlmaliyethesapla += " AND (TBLSTHAR.STHAR_GCKOD ='G') ";
                                sqlmaliyethesapla +=
                                    " AND (TBLFATUIRS.FTIRSIP IN ('4','2')  AND TBLFATUIRS.TIPI NOT IN(4,5)) ";
                                sqlmaliyethesapla += " AND (TBLSTHAR.SUBE_KODU IN (" + sube + ")) ";
                                sqlmaliyethesapla += " AND (TBLSTHAR.STOK_KODU IN ('" + stok_kodu.Replace("'", "''") + "')) ";
                                if (ambarkodu != "")
                                {
                                    sqlmaliyethesapla += " AND (TBLSTHAR.DEPO_KODU IN (" + ambarkodu + ")) ";
                                }
                                sqlmaliyethesapla += " AND ( TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" +
                                                     Tarih.Date.Day.ToString() + "-" + Tarih.Date.Month.ToString() + "-" +
                                                     Tarih.Date.Year.ToString() + "',103)) ";
                                sqlmaliyethesapla +=
                                    " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.CARI_KODU,CARI_KOD2,TBLFATUIRS.PLA_KODU ";
                                sqlmaliyethesapla +=
                                    " ,TBLFATUIRS.SUBE_KODU,TBLSTHAR.DEPO_KODU,TBLSTHAR.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,TBLFATUIRS.FATIRS_NO,TBLFATUIRS.ACIKLAMA ";
                                sqlmaliyethesapla += "  ORDER BY TBLFATUIRS.TARIH DESC   ";

                                DataTable temp4 = new DataTable();
                                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(temp4, sqlmaliyethesapla, false);

                                // Same consumption and bucketing as the two passes above. Any
                                // quantity still unassigned after this pass stays out of every
                                // bucket, so bucket quantities can add up to less than StokAnaBrm.
                                for (int temp2i = 0; temp2i < temp4.Rows.Count; temp2i++)
                                {
                                    double sqlreader_item_miktar = 0;
                                    try
                                    {
                                        sqlreader_item_miktar = System.Convert.ToDouble(temp4.Rows[temp2i]["MIKTARANABRM"].ToString());
                                    }
                                    catch { }

                                    double sqlreader_item_net = 0;
                                    try { sqlreader_item_net = System.Convert.ToDouble(temp4.Rows[temp2i]["NET"].ToString()); }
                                    catch { }

                                    DateTime sqlreader_item_tarih = System.Convert.ToDateTime("01-01-1990");
                                    try
                                    {
                                        sqlreader_item_tarih = System.Convert.ToDateTime(temp4.Rows[temp2i]["FATURATARIHI"].ToString());
                                    }
                                    catch { }
                                    TimeSpan diff = Tarih - sqlreader_item_tarih;

                                    double islem_miktari = 0;
                                    if (stokmalzmiktar > sqlreader_item_miktar)
                                    {
                                        islem_miktari = sqlreader_item_miktar;
                                        stokmalzmiktar = stokmalzmiktar - sqlreader_item_miktar;
                                    }
                                    else
                                    {
                                        sqlreader_item_net = (sqlreader_item_net / sqlreader_item_miktar) * stokmalzmiktar;
                                        islem_miktari = stokmalzmiktar;
                                        stokmalzmiktar = 0;
                                    }

                                    if (diff.TotalDays > 360)
                                    {
                                        _360 += islem_miktari;
                                        _360m += sqlreader_item_net;
                                    }
                                    else if (diff.TotalDays >= 240)
                                    {
                                        _241_360 += islem_miktari;
                                        _241_240 += sqlreader_item_net;
                                    }
                                    else if (diff.TotalDays >= 180)
                                    {
                                        _181_240 += islem_miktari;
                                        _181_180 += sqlreader_item_net;
                                    }
                                    else if (diff.TotalDays >= 150)
                                    {
                                        _151_180 += islem_miktari;
                                        _151_150 += sqlreader_item_net;
                                    }
                                    else if (diff.TotalDays >= 120)
                                    {
                                        _121_150 += islem_miktari;
                                        _121_120 += sqlreader_item_net;
                                    }
                                    else if (diff.TotalDays >= 90)
                                    {
                                        _91_120 += islem_miktari;
                                        _91_90 += sqlreader_item_net;
                                    }
                                    else if (diff.TotalDays >= 60)
                                    {
                                        _61_90 += islem_miktari;
                                        _61_60 += sqlreader_item_net;
                                    }
                                    else if (diff.TotalDays >= 30)
                                    {
                                        _31_60 += islem_miktari;
                                        _yd += sqlreader_item_net;
                                    }
                                    else
                                    {
                                        _e30 += islem_miktari;
                                        _e30m += sqlreader_item_net;
                                    }
                                }
                            }
                        }
                    }
                }

                // The average unit cost of a bucket is its amount divided by its quantity, written
                // only when both are positive and 0 otherwise. In the example, 600 / 60 gives 10
                // for 0-30 and 800 / 40 gives 20 for 30-60.
                tablo2.Rows[i][34] = _e30;
                if (_e30m > 0 && _e30 > 0)
                {
                    tablo2.Rows[i][35] = (_e30m / _e30);
                }
                else
                {
                    tablo2.Rows[i][35] = 0;
                }
                // The 30-60 pair reads _31_60 for quantity and _yd for amount.
                tablo2.Rows[i][36] = _31_60;
                if (_yd > 0 && _31_60 > 0)
                {
                    tablo2.Rows[i][37] = (_yd / _31_60);
                }
                else
                {
                    tablo2.Rows[i][37] = 0;
                }
                // Every remaining pair follows the same rule, and the column index moves forward
                // by two per bucket, up to 50 and 51 for over 360 days.
                tablo2.Rows[i][38] = _61_90;
                if (_61_60 > 0 && _61_90 > 0)
                {
                    tablo2.Rows[i][39] = (_61_60 / _61_90);
                }
                else
                {
                    tablo2.Rows[i][39] = 0;
                }
                tablo2.Rows[i][40] = _91_120;
                if (_91_90 > 0 && _91_120 > 0)
                {
                    tablo2.Rows[i][41] = (_91_90 / _91_120);
                }
                else
                {
                    tablo2.Rows[i][41] = 0;
                }
                tablo2.Rows[i][42] = _121_150;
                if (_121_120 > 0 && _121_150 > 0)
                {
                    tablo2.Rows[i][43] = (_121_120 / _121_150);
                }
                else
                {
                    tablo2.Rows[i][43] = 0;
                }
                tablo2.Rows[i][44] = _151_180;
                if (_151_150 > 0 && _151_180 > 0)
                {
                    tablo2.Rows[i][45] = (_151_150 / _151_180);
                }
                else
                {
                    tablo2.Rows[i][45] = 0;
                }
                tablo2.Rows[i][46] = _181_240;
                if (_181_180 > 0 && _181_240 > 0)
                {
                    tablo2.Rows[i][47] = (_181_180 / _181_240);
                }
                else
                {
                    tablo2.Rows[i][47] = 0;
                }
                tablo2.Rows[i][48] = _241_360;
                if (_241_240 > 0 && _241_360 > 0)
                {
                    tablo2.Rows[i][49] = (_241_240 / _241_360);
                }
                else
                {
                    tablo2.Rows[i][49] = 0;
                }
                // Top bucket: only receipts older than 360 days, including those whose date could
                // not be read.
                tablo2.Rows[i][50] = _360;
                if (_360m > 0 && _360 > 0)
                {
                    tablo2.Rows[i][51] = (_360m / _360);
                }
                else
                {
                    tablo2.Rows[i][51] = 0;
                }
            }
            // Rows with non-positive stock are still returned, with every bucket column at 0.
            return tablo2;
        }
    }
}

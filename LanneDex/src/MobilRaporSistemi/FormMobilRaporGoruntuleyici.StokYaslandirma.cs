/*
 * Builds a stock aging table: one row per stock card, with its current quantity, prices, stock
 * values and the quantity and average unit cost grouped by how many days old the covering receipts
 * are. A first query reads the stock cards with per-card subqueries for net quantity, last prices
 * and group names, and each card's values are copied and derived into a fixed-column output table.
 * For each card with positive stock, invoice receipt lines are read newest first and used to cover
 * the on-hand quantity until it is used up. When the current company database does not cover it
 * all, the walk goes on into the one-year-back database and then the two-years-back database. The
 * remaining quantity and the bucket totals are shared by all three walks.
 */
using DevExpress.XtraEditors;
using Kutuphanem;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;

#region USINGS

using NS = Netsis_Kutuphanesi.NetsisRaporlari;

#endregion
namespace LanneDex.MobilRaporSistemi
{
    public partial class FormMobilRaporGoruntuleyici : XtraForm
    {
        /// <summary>
        /// Returns the aging table for today's date. ambarkodu and sube are inserted as-is inside
        /// SQL IN (...) lists, so they must already be SQL list text; an empty ambarkodu drops
        /// every depot filter, while sube is always applied. sirket, BirOncekiYil and IkiOncekiYil
        /// are used as database name prefixes for the invoice queries, and an empty previous-year
        /// name skips that year. kod1 and grupKodu are plain comma-separated values that the method
        /// quotes itself, and empty means no filter.
        /// </summary>
        public static DataTable OzelFonksiyonStokYaslandirma(string ambarkodu, string sirket, string BirOncekiYil, string IkiOncekiYil, string kod1, string grupKodu, string sube)
        {
            // Today's date with no time part is fixed once. It is the cutoff for every quantity
            // and invoice query and the point that invoice ages are counted from, so all rows of
            // one call use the same day.
            DateTime tarih = DateTime.Now.Date;

            string sqls = "";
            // The main query is built by concatenation. Each fragment must end with a comma or a
            // space so that the next fragment joins it correctly.
            sqls = " SELECT [Kodu]=STOK_KODU,[Adi]=DBO.TRK(STOK_ADI),";

            // Chooses where the unit cost comes from. When true, the query returns a zero
            // placeholder and the real value is filled per row later from
            // NS.MaliyetBulAnabrm_Fifo. When false, the query looks the cost up itself.
            bool ilkmaliyetler0alinsin = true;

            if (ilkmaliyetler0alinsin == true)
            {
                // Placeholder so that the [Brm Maliyeti] column exists in the result. The row loop
                // overwrites the value when the flag is true.
                sqls = sqls + "[Brm Maliyeti]=0.00000000,";
            }
            else
            {
                // Takes the newest STHAR_NF among TBLSTHAR rows of this card with STHAR_HTUR H, J
                // or A and STHAR_GCKOD 'G'. The card is matched through the ST alias of the outer
                // query.
                sqls = sqls + "[Brm Maliyeti]=(SELECT TOP 1 STHAR_NF FROM TBLSTHAR WHERE  ";
                sqls = sqls + " STHAR_HTUR IN('H','J','A') AND STHAR_GCKOD='G'  AND STOK_KODU=ST.STOK_KODU ";

                if (ambarkodu != "")
                {
                    sqls = sqls + " AND DEPO_KODU IN (" + ambarkodu + ")  ";
                }

                // Builds a day-month-year literal read with style 103. Day 5 of month 3 gives
                // "5-3-" followed by the four-digit year, so only rows up to and including today
                // are included.
                sqls = sqls + " AND STHAR_TARIH<=CONVERT(DATETIME,'" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "',103)";
                sqls = sqls + "ORDER BY STHAR_TARIH DESC), ";
            }

            // Net quantity of all movements up to today: rows with STHAR_GCKOD 'G' add and all
            // others subtract. For example, 100 in 'G' rows and 30 in other rows give 70. With no
            // rows the SUM is NULL, which the row loop turns into 0.
            sqls = sqls + "[STOKGIRIS1]=( SELECT SUM(CASE WHEN STHAR_GCKOD = 'G' THEN CONVERT(DECIMAL(15,5),STHAR_GCMIK) ELSE   CONVERT(DECIMAL(15,5),STHAR_GCMIK) * -1 END )";
            sqls = sqls + "FROM TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU  AND STHAR_TARIH<=CONVERT(DATETIME,'" + tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString() + "',103)  ";

            // The optional depot filter is repeated in every subquery. Each subquery has its own
            // WHERE clause, so adding it once would not be enough.
            if (ambarkodu != "")
            {
                sqls = sqls + " AND DEPO_KODU IN (" + ambarkodu + ")  ";
            }

            sqls = sqls + "  ), ";
            // Constant zero column, so the result always has this column whatever the data.
            sqls = sqls + "[Stok MiktarıCikis]=0, ";

            // Price, code, VAT and unit columns are taken straight from the stock card, without
            // any aggregation.
            sqls = sqls + "[SFIYAT]=SATIS_FIAT1,";
            sqls = sqls + "[AFIYAT]=ALIS_FIAT1,";
            sqls = sqls + "KOD_1, KOD_2, KOD_3, GRUP_KODU ,KDV_ORANI,";

            // Each description lookup takes the first matching GRUP_ISIM, passed through DBO.TRK.
            // A code with no match yields NULL, which later becomes an empty string.
            sqls = sqls + "[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD1 WHERE GRUP_KOD=ST.KOD_1 ),";
            sqls = sqls + "[OZELKOD ACIKLAMA2]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD2 WHERE GRUP_KOD=ST.KOD_2 ),";
            sqls = sqls + "[OZELKOD ACIKLAMA3]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD3 WHERE GRUP_KOD=ST.KOD_3 ),";

            sqls = sqls + "[BIRIMSETITERS]=0,";
            // Factor between the two units. With PAYDA_1 12 and PAY_1 1 it gives 12, and with
            // PAY_1 0 it falls back to PAYDA_1 itself, so the division never divides by zero.
            sqls = sqls + "[CARPANI]=(CASE WHEN PAY_1=0 THEN PAYDA_1/1 ELSE PAYDA_1/PAY_1 END),";
            sqls = sqls + "[BRM1]=OLCU_BR1,";
            sqls = sqls + "[BRM2]=OLCU_BR2,";

            // Newest STHAR_NF among rows with STHAR_FTIRSIP '2', STHAR_HTUR J or H, and
            // STHAR_GCKOD 'G'. Unlike STOKGIRIS1, this subquery has no date cutoff.
            sqls = sqls + "[SONALISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP='2' AND STHAR_HTUR IN ('J','H') and STHAR_GCKOD='G'  ";

            if (ambarkodu != "")
            {
                sqls = sqls + " AND DEPO_KODU IN (" + ambarkodu + ")  ";
            }

            sqls = sqls + " ORDER BY STHAR_TARIH DESC ), ";

            // Mirror of the previous subquery for STHAR_FTIRSIP '1' or '3' and STHAR_GCKOD 'C'. It
            // yields the newest STHAR_NF among those rows.
            sqls = sqls + "[SONSATISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";

            if (ambarkodu != "")
            {
                sqls = sqls + " AND DEPO_KODU IN (" + ambarkodu + ")  ";
            }

            sqls = sqls + " ORDER BY STHAR_TARIH DESC ), ";
            sqls = sqls + "[BARKOD1]=(BARKOD1),";
            sqls = sqls + "[BARKOD2]=(BARKOD2), ";
            sqls = sqls + "[OZELKOD ACIKLAMA4]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD4 WHERE GRUP_KOD=ST.KOD_4 ),";
            sqls = sqls + "[OZELKOD ACIKLAMA5]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD5 WHERE GRUP_KOD=ST.KOD_5 ), ";
            sqls = sqls + "[GRUP ACIKLAMA]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTGRUP WHERE GRUP_KOD=ST.GRUP_KODU ) ,";

            // Same filter as SONSATISFIYAT but returns the newest STHAR_TARIH. A card with no such
            // row gets NULL.
            sqls = sqls + "[SONSATISTARIHI]=(SELECT TOP 1  (STHAR_TARIH)   FROM TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";

            if (ambarkodu != "")
            {
                sqls = sqls + " AND DEPO_KODU IN (" + ambarkodu + ")  ";
            }

            sqls = sqls + " ORDER BY STHAR_TARIH DESC )  ";
            // The tables in this query carry no database prefix, so they resolve in whatever
            // database the query runs against. The ST alias is what all the correlated subqueries
            // above refer to.
            sqls = sqls + "  FROM TBLSTSABIT ST WHERE  SUBE_KODU IN (" + sube + ")  ";

            if (kod1 != "")
            {
                // Strips quotes, then turns every comma into a quote-comma-quote, so "A,B" becomes
                // 'A','B' inside the IN list.
                kod1 = kod1.Replace("'", "");
                kod1 = kod1.Replace(",", "','");
                sqls = sqls + " AND KOD_1 IN ('" + kod1 + "') ";
            }

            if (grupKodu != "")
            {
                // Same quoting as for kod1. "X,Y" becomes 'X','Y'.
                grupKodu = grupKodu.Replace("'", "");
                grupKodu = grupKodu.Replace(",", "','");

                sqls = sqls + " AND GRUP_KODU IN ('" + grupKodu + "') ";
            }

            DataTable dt = new DataTable();
            // Runs the assembled query and loads one row per matching stock card into dt.
            Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, sqls, false);

            DataTable dt2 = new DataTable();
            // Values are later written by column position (0 to 51), so this Add order is the
            // contract. Inserting or moving a column shifts every later index. Columns added
            // without a type hold strings.
            dt2.Columns.Add("Malzeme Kodu");
            dt2.Columns.Add("Malzeme Açıklaması");
            dt2.Columns.Add("Stok Kod1");
            dt2.Columns.Add("Stok Kod1 Açıklaması");
            dt2.Columns.Add("Stok Kod2");
            dt2.Columns.Add("Stok Kod2 Açıklaması");
            dt2.Columns.Add("Stok Kod3");
            dt2.Columns.Add("Stok Kod3 Açıklaması");
            dt2.Columns.Add("Grup Kodu");
            dt2.Columns.Add("Birim1");
            dt2.Columns.Add("Birim2");
            // Typed double columns receive the numeric values computed in the row loop.
            dt2.Columns.Add("Çarpan", Type.GetType("System.Double"));
            dt2.Columns.Add("Alış Fiyatı", Type.GetType("System.Double"));
            dt2.Columns.Add("Satış Fiyatı", Type.GetType("System.Double"));
            dt2.Columns.Add("StokAnaBrm", Type.GetType("System.Double"));
            dt2.Columns.Add("StokBrm2", Type.GetType("System.Double"));
            dt2.Columns.Add("Brüt(Satış Fiyatı) Stok", Type.GetType("System.Double"));
            dt2.Columns.Add("Brüt(Alış Fiyatı) Stok", Type.GetType("System.Double"));
            dt2.Columns.Add("Net (Ort.Değer) Stok", Type.GetType("System.Double"));
            dt2.Columns.Add("Kdv Dahil (Ort.Değer) Stok", Type.GetType("System.Double"));
            dt2.Columns.Add("Kdv Dahil Brüt(Alış Fiyatı) Stok", Type.GetType("System.Double"));
            dt2.Columns.Add("Kdv Dahil Brüt(Satış Fiyatı) Stok", Type.GetType("System.Double"));
            dt2.Columns.Add("Kdv Oranı", Type.GetType("System.Double"));
            dt2.Columns.Add("Son Alış Fiyatı", Type.GetType("System.Double"));
            dt2.Columns.Add("Son Satış Fiyatı", Type.GetType("System.Double"));
            dt2.Columns.Add("Barkod1");
            dt2.Columns.Add("Barkod2");
            dt2.Columns.Add("Son Alış Fiyatlı Stok", Type.GetType("System.Double"));
            dt2.Columns.Add("Son Satış Fiyatlı Stok", Type.GetType("System.Double"));
            dt2.Columns.Add("Özel Kod4 Açıklaması");
            dt2.Columns.Add("Özel Kod5 Açıklaması");
            dt2.Columns.Add("Alış Satış Farkı");
            dt2.Columns.Add("Grup Açıklaması");
            // Receives DateTime.MinValue when the card has no last-sale date.
            dt2.Columns.Add("Son Satış Tarihi", Type.GetType("System.DateTime"));
            // Nine age buckets from column 34 on, each a pair of columns: the quantity covered by
            // receipts of that age, then their average unit cost.
            dt2.Columns.Add("0-30 GirisMiktari", Type.GetType("System.Double"));
            dt2.Columns.Add("0-30 GirisMaliyet", Type.GetType("System.Double"));
            dt2.Columns.Add("30-60 GirisMiktari", Type.GetType("System.Double"));
            dt2.Columns.Add("30-60 GirisMaliyet", Type.GetType("System.Double"));
            dt2.Columns.Add("60-90 GirisMiktari", Type.GetType("System.Double"));
            dt2.Columns.Add("60-90 GirisMaliyet", Type.GetType("System.Double"));
            dt2.Columns.Add("90-120 GirisMiktari", Type.GetType("System.Double"));
            dt2.Columns.Add("90-120 GirisMaliyet", Type.GetType("System.Double"));
            dt2.Columns.Add("120-150 GirisMiktari", Type.GetType("System.Double"));
            dt2.Columns.Add("120-150 GirisMaliyet", Type.GetType("System.Double"));
            dt2.Columns.Add("150-180 GirisMiktari", Type.GetType("System.Double"));
            dt2.Columns.Add("150-180 GirisMaliyet", Type.GetType("System.Double"));
            dt2.Columns.Add("180-240 GirisMiktari", Type.GetType("System.Double"));
            dt2.Columns.Add("180-240 GirisMaliyet", Type.GetType("System.Double"));
            dt2.Columns.Add("240-360 GirisMiktari", Type.GetType("System.Double"));
            dt2.Columns.Add("240-360 GirisMaliyet", Type.GetType("System.Double"));
            dt2.Columns.Add("360 Ustu GirisMiktari", Type.GetType("System.Double"));
            dt2.Columns.Add("360 Ustu GirisMaliyet", Type.GetType("System.Double"));

            // Exactly one output row is added per input row, so dt2.Rows[i] always lines up with
            // dt.Rows[i].
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Defaults that remain when a conversion below fails.
                double giris = 0;
                double cikis = 0;
                double stokmiktari = 0;
                // Starts at 1 so that, if CARPANI cannot be read, the StokBrm2 division still
                // divides by 1.
                double carpan = 1;
                double cikarilmistoplammaliyet = 0;
                double alisFiyati = 0;
                double satisFiyati = 0;
                double kdvorani = 0;
                // DateTime.MinValue, kept when the card has never been sold.
                DateTime sonSatisTarihi = new DateTime();

                dt2.Rows.Add();

                string stokkodu = dt.Rows[i]["Kodu"].ToString();
                // Quotes are doubled so the code can sit inside a quoted SQL literal in the
                // invoice queries. The unchanged code is what is displayed and what is passed to
                // the FIFO cost call.
                string stokkoduSql = stokkodu.Replace("'", "''");
                dt2.Rows[i][0] = stokkodu;
                dt2.Rows[i][1] = dt.Rows[i]["Adi"].ToString();
                dt2.Rows[i][2] = dt.Rows[i]["KOD_1"].ToString();//stok kod1
                dt2.Rows[i][3] = dt.Rows[i]["OZELKOD ACIKLAMA1"].ToString();//stok kod1 aciklama
                dt2.Rows[i][4] = dt.Rows[i]["KOD_2"].ToString();//stok kod2
                dt2.Rows[i][5] = dt.Rows[i]["OZELKOD ACIKLAMA2"].ToString();//stok kod2 aciklama
                dt2.Rows[i][6] = dt.Rows[i]["KOD_3"].ToString();//stok kod3
                dt2.Rows[i][7] = dt.Rows[i]["OZELKOD ACIKLAMA3"].ToString();//stok kod3 aciklama
                dt2.Rows[i][8] = dt.Rows[i]["GRUP_KODU"].ToString();//grup kodu
                dt2.Rows[i][9] = dt.Rows[i]["BRM1"].ToString();
                dt2.Rows[i][10] = dt.Rows[i]["BRM2"].ToString();

                // Each field is converted through ToString. A NULL from SQL becomes an empty
                // string, which fails to convert, and the empty catch then keeps the default set
                // above.
                try
                {
                    giris = Convert.ToDouble(dt.Rows[i]["STOKGIRIS1"].ToString());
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
                    cikis = Convert.ToDouble(dt.Rows[i]["STOKCIKIS1"].ToString());
                }
                catch
                {
                }

                try
                {
                    carpan = Convert.ToDouble(dt.Rows[i]["CARPANI"].ToString());
                }
                catch
                {
                }

                try
                {
                    // With the flag set, this reads the zero placeholder, which is replaced just
                    // below.
                    cikarilmistoplammaliyet = Convert.ToDouble(dt.Rows[i]["Brm Maliyeti"].ToString());
                }
                catch
                {
                }

                if (ilkmaliyetler0alinsin == true)
                {
                    // One call per stock card, with the active user's branch from FormMenu, the
                    // depot list, today's date and the card code. The result is the unit cost used
                    // in the Net and VAT-included average-value columns.
                    cikarilmistoplammaliyet = NS.MaliyetBulAnabrm_Fifo(FormMenu.AktifKullanici.NetsisSube, ambarkodu, tarih, true, stokkodu, false, false);
                }

                try
                {
                    alisFiyati = Convert.ToDouble(dt.Rows[i]["AFIYAT"].ToString());
                }
                catch
                {
                }
                try
                {
                    satisFiyati = Convert.ToDouble(dt.Rows[i]["SFIYAT"].ToString());
                }
                catch
                {
                }

                // Current quantity in the main unit, which is also the amount the invoice walk
                // below tries to cover.
                stokmiktari = giris + cikis;

                double sonalisfiyat = 0;
                try
                {
                    sonalisfiyat = Convert.ToDouble(dt.Rows[i]["SONALISFIYAT"].ToString());
                }
                catch
                {

                }


                double sonsatisfiyat = 0;
                try
                {
                    sonsatisfiyat = Convert.ToDouble(dt.Rows[i]["SONSATISFIYAT"].ToString());
                }
                catch
                {

                }

                try
                {
                    sonSatisTarihi = Convert.ToDateTime(dt.Rows[i]["SONSATISTARIHI"].ToString());
                }
                catch
                {

                }

                // Derived values: quantities times prices, and VAT-included values worked out as
                // price × (1 + rate/100).
                dt2.Rows[i][11] = carpan;
                dt2.Rows[i][12] = alisFiyati;
                dt2.Rows[i][13] = satisFiyati;
                dt2.Rows[i][14] = stokmiktari;
                // Quantity in the second unit. For example, 120 with a factor of 12 gives 10.
                dt2.Rows[i][15] = stokmiktari / carpan;
                dt2.Rows[i][16] = stokmiktari * satisFiyati;
                dt2.Rows[i][17] = (stokmiktari * alisFiyati);
                // Net stock value at the FIFO unit cost.
                dt2.Rows[i][18] = (stokmiktari * cikarilmistoplammaliyet);
                // Cost 5 at a rate of 20 becomes 5 + 5/100×20 = 6 per unit, so 10 units give 60.
                dt2.Rows[i][19] = (stokmiktari * (cikarilmistoplammaliyet + ((cikarilmistoplammaliyet / 100) * kdvorani)));
                dt2.Rows[i][20] = (stokmiktari * (alisFiyati + ((alisFiyati / 100) * kdvorani)));
                dt2.Rows[i][21] = (stokmiktari * (satisFiyati + ((satisFiyati / 100) * kdvorani)));//Kdv Dahil Brüt
                dt2.Rows[i][22] = kdvorani;
                dt2.Rows[i][23] = sonalisfiyat;
                dt2.Rows[i][24] = sonsatisfiyat;
                dt2.Rows[i][25] = dt.Rows[i]["BARKOD1"].ToString();
                dt2.Rows[i][26] = dt.Rows[i]["BARKOD2"].ToString();
                dt2.Rows[i][27] = sonalisfiyat * stokmiktari;
                dt2.Rows[i][28] = sonsatisfiyat * stokmiktari;
                dt2.Rows[i][29] = dt.Rows[i]["OZELKOD ACIKLAMA4"].ToString();
                dt2.Rows[i][30] = dt.Rows[i]["OZELKOD ACIKLAMA5"].ToString();
                // Sale over purchase as a percentage gain, formatted with two decimals. Purchase
                // 80 and sale 100 give "% 25.00", with the decimal separator of the current
                // culture.
                dt2.Rows[i][31] = "% " + (((satisFiyati / alisFiyati) * 100) - 100).ToString("N2");

                dt2.Rows[i][32] = dt.Rows[i]["GRUP ACIKLAMA"].ToString();
                // Either the date of the newest sale or DateTime.MinValue when there was none.
                dt2.Rows[i][33] = sonSatisTarihi;


                //FATURALARDAN BUL 
                double miktarim = stokmiktari;
                // Quantity and cost totals per age bucket. They are shared across the current-year
                // and both previous-year walks, and any bucket not reached stays 0.
                double o30giris = 0;
                double o30girismaliyet = 0;
                double o30_60giris = 0;
                double o30_60girismaliyet = 0;
                double o60_90giris = 0;
                double o60_90girismaliyet = 0;
                double o90_120giris = 0;
                double o90_120girismaliyet = 0;
                double o120_150giris = 0;
                double o120_150girismaliyet = 0;
                double o150_180giris = 0;
                double o150_180girismaliyet = 0;
                double o180_240giris = 0;
                double o180_240girismaliyet = 0;
                double o240_360giris = 0;
                double o240_360girismaliyet = 0;
                double o360ustugiris = 0;
                double o360ustugirismaliyet = 0;

                // Only positive stock is aged. Zero or negative stock leaves every bucket at 0.
                if (miktarim > 0)
                {
                    // One row per receipt invoice of this card in the sirket database, with its
                    // date, quantity and net value.
                    string sql = " SELECT   [CARIKODU]=(TBLFATUIRS.CARI_KODU), ";
                    sql = sql + " [FATURATARIHI]=TBLFATUIRS.TARIH,";
                    // Sign CASE. Under the WHERE filter below, FTIRSIP is '2' or '4' and TIPI is
                    // not 4 or 5, so the third WHEN is the first one that matches and every line
                    // counts as +1.
                    sql = sql + "  [MIKTARANABRM]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                    sql = sql + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                    sql = sql + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                    sql = sql + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                    // A line with zero quantity and STHAR_HTUR 'E' counts as quantity 1, so it
                    // still carries its price into NET.
                    sql = sql + "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                    // Net value: sign × |STHAR_NF| × quantity, with the same zero-quantity
                    // substitution, summed per invoice.
                    sql = sql + " [NET]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                    sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                    sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                    sql = sql + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                    sql = sql + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))  ";
                    // NOLOCK reads without taking shared locks, so rows still being written
                    // elsewhere can be seen.
                    sql = sql + " FROM " + sirket + ".dbo.TBLSTHAR  WITH (NOLOCK)  , " + sirket + ".dbo.TBLFATUIRS  WITH (NOLOCK)  ";
                    // Stock lines are matched to invoice headers by document type, branch and
                    // document number, with the customer code matched through STHAR_ACIKLAMA.
                    sql = sql + " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                    sql = sql + " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                    sql = sql + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                    sql = sql + " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                    // Only 'G' lines on invoices of type '2' or '4' whose TIPI is not 4 or 5 are
                    // counted as receipts.
                    sql = sql + " AND (TBLSTHAR.STHAR_GCKOD ='G') ";
                    sql = sql + " AND (TBLFATUIRS.FTIRSIP IN ('4','2')  AND TBLFATUIRS.TIPI NOT IN(4,5)) ";
                    sql = sql + " AND (TBLSTHAR.SUBE_KODU IN (" + sube + ")) ";
                    // The doubled-quote code keeps the literal intact even when the code itself
                    // contains a quote.
                    sql = sql + " AND (TBLSTHAR.STOK_KODU IN ('" + stokkoduSql + "')) ";
                    if (ambarkodu != "")
                    {
                        sql = sql + " AND (TBLSTHAR.DEPO_KODU IN (" + ambarkodu + ")) ";
                    }
                    // Same day-month-year style-103 cutoff as the main query, so receipts dated
                    // after today are ignored.
                    sql = sql + " AND ( TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + tarih.Date.Day.ToString() + "-" + tarih.Date.Month.ToString() + "-" + tarih.Date.Year.ToString() + "',103)) ";
                    // Grouping by the header fields makes each result row one invoice for this
                    // card.
                    sql = sql + " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.CARI_KODU,CARI_KOD2,TBLFATUIRS.PLA_KODU ";
                    sql = sql + " ,TBLFATUIRS.SUBE_KODU,TBLSTHAR.DEPO_KODU,TBLSTHAR.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,TBLFATUIRS.FATIRS_NO,TBLFATUIRS.ACIKLAMA ";
                    // Newest first: the walk covers the on-hand quantity with the most recent
                    // receipts, so older receipts only count for what is left over.
                    sql = sql + "  ORDER BY TBLFATUIRS.TARIH DESC   ";

                    DataTable dt3 = new DataTable();
                    Datatable_islem.data_tablo_doldur_sql_d_source_met(dt3, sql, false);
                    // Each invoice uses up part of miktarim. Once it reaches 0, later rows add 0
                    // quantity and 0 cost, as long as their quantity is positive.
                    for (int k = 0; k < dt3.Rows.Count; k++)
                    {
                        double miktari = 0;
                        try
                        {
                            miktari = Convert.ToDouble(dt3.Rows[k]["MIKTARANABRM"].ToString());
                        }
                        catch
                        {

                        }
                        double net = 0;
                        try
                        {
                            net = Convert.ToDouble(dt3.Rows[k]["NET"].ToString());
                        }
                        catch
                        {

                        }
                        double brmmaliyet = net / miktari;

                        // Fallback date, so an invoice date that cannot be read ages into the
                        // over-360 bucket.
                        DateTime ftarihi = Convert.ToDateTime("01-01-1990");
                        try
                        {
                            ftarihi = Convert.ToDateTime(dt3.Rows[k]["FATURATARIHI"].ToString());
                        }
                        catch
                        {

                        }
                        // Age in days from the invoice date to today.
                        TimeSpan ts = tarih.Date - ftarihi;
                        double x = 0;
                        // The whole invoice is used when more stock remains than it holds.
                        // Otherwise its value is scaled down to the part still needed. Stock 100
                        // with invoices of 60 (net 600) then 50 (net 550) gives 60/600, then
                        // 40/440 (550/50×40), and the remainder drops to 0.
                        if (miktarim > miktari)
                        {
                            x = miktari;
                            miktarim = miktarim - miktari;
                        }
                        else
                        {
                            net = (net / miktari) * miktarim;
                            x = miktarim;
                            miktarim = 0;
                        }

                        // Bucket edges: more than 360 days goes to the top bucket, and exactly 360
                        // goes to 240-360. Each lower bound is inclusive, so exactly 30 days lands
                        // in 30-60 and 29.9 lands in 0-30.
                        if (ts.TotalDays > 360)
                        {
                            o360ustugiris += x;
                            o360ustugirismaliyet += net;
                        }
                        else if (ts.TotalDays >= 240)
                        {
                            o240_360giris += x;
                            o240_360girismaliyet += net;
                        }
                        else if (ts.TotalDays >= 180)
                        {
                            o180_240giris += x;
                            o180_240girismaliyet += net;
                        }
                        else if (ts.TotalDays >= 150)
                        {
                            o150_180giris += x;
                            o150_180girismaliyet += net;
                        }
                        else if (ts.TotalDays >= 120)
                        {
                            o120_150giris += x;
                            o120_150girismaliyet += net;
                        }
                        else if (ts.TotalDays >= 90)
                        {
                            o90_120giris += x;
                            o90_120girismaliyet += net;
                        }
                        else if (ts.TotalDays >= 60)
                        {
                            o60_90giris += x;
                            o60_90girismaliyet += net;
                        }
                        else if (ts.TotalDays >= 30)
                        {
                            o30_60giris += x;
                            o30_60girismaliyet += net;
                        }
                        else
                        {
                            o30giris += x;
                            o30girismaliyet += net;
                        }

                    }

                    // Stock still left after the current database's invoices is covered from the
                    // earlier databases.
                    if (miktarim > 0)
                    {
                        // An empty name skips this year. The check just below still runs, so the
                        // two-years-back database can be used on its own.
                        if (BirOncekiYil != "")
                        {
                            // Same receipt query as for the current year, with the same filters,
                            // the same today cutoff and the same newest-first order, but run
                            // against the BirOncekiYil database.
                            string sql2 = " SELECT   [CARIKODU]=(TBLFATUIRS.CARI_KODU), ";
                            sql2 = sql2 + " [FATURATARIHI]=TBLFATUIRS.TARIH,";
                            sql2 = sql2 + " [FATURANO]=TBLFATUIRS.FATIRS_NO,";
                            sql2 = sql2 + "  [MIKTARANABRM]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            sql2 = sql2 + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            sql2 = sql2 + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            sql2 = sql2 + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                            sql2 = sql2 + "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                            sql2 = sql2 + " [MALZEMEKODU]= TBLSTHAR.STOK_KODU,  ";
                            sql2 = sql2 + " [MALZEMEADI]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";

                            sql2 = sql2 + " [NET]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            sql2 = sql2 + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            sql2 = sql2 + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            sql2 = sql2 + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            sql2 = sql2 + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))  ";
                            // The database name is inserted as given, so it must be a valid name
                            // to put in front of .dbo.
                            sql2 = sql2 + " FROM " + BirOncekiYil + ".dbo.TBLSTHAR  WITH (NOLOCK)  , " + BirOncekiYil + ".dbo.TBLFATUIRS  WITH (NOLOCK)  ";
                            sql2 = sql2 + " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                            sql2 = sql2 + " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                            sql2 = sql2 + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                            sql2 = sql2 + " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                            sql2 = sql2 + " AND (TBLSTHAR.STHAR_GCKOD ='G') ";
                            sql2 = sql2 + " AND (TBLFATUIRS.FTIRSIP IN ('4','2')  AND TBLFATUIRS.TIPI NOT IN(4,5)) ";
                            sql2 = sql2 + " AND (TBLSTHAR.SUBE_KODU IN (" + sube + ")) ";
                            sql2 = sql2 + " AND (TBLSTHAR.STOK_KODU IN ('" + stokkoduSql + "')) ";
                            if (ambarkodu != "")
                            {
                                sql2 = sql2 + " AND (TBLSTHAR.DEPO_KODU IN (" + ambarkodu + ")) ";
                            }
                            sql2 = sql2 + " AND ( TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + tarih.Date.Day.ToString() + "-" + tarih.Date.Month.ToString() + "-" + tarih.Date.Year.ToString() + "',103)) ";
                            sql2 = sql2 + " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.CARI_KODU,CARI_KOD2,TBLFATUIRS.PLA_KODU ";
                            sql2 = sql2 + " ,TBLFATUIRS.SUBE_KODU,TBLSTHAR.DEPO_KODU,TBLSTHAR.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,TBLFATUIRS.FATIRS_NO,TBLFATUIRS.ACIKLAMA ";
                            sql2 = sql2 + "  ORDER BY TBLFATUIRS.TARIH DESC   ";

                            DataTable dt5 = new DataTable();
                            // Previous-year invoices are used only after every current-year
                            // invoice, so they always count as older stock.
                            Datatable_islem.data_tablo_doldur_sql_d_source_met(dt5, sql2, false);
                            // Same consumption and bucketing as the current-year loop. It keeps
                            // lowering the shared miktarim and adding to the shared totals.
                            for (int k = 0; k < dt5.Rows.Count; k++)
                            {
                                double miktari = 0;
                                try
                                {
                                    miktari = Convert.ToDouble(dt5.Rows[k]["MIKTARANABRM"].ToString());
                                }
                                catch
                                {

                                }
                                double net = 0;
                                try
                                {
                                    net = Convert.ToDouble(dt5.Rows[k]["NET"].ToString());
                                }
                                catch
                                {

                                }
                                double brmmaliyet = net / miktari;

                                DateTime ftarihi = Convert.ToDateTime("01-01-1990");
                                try
                                {
                                    ftarihi = Convert.ToDateTime(dt5.Rows[k]["FATURATARIHI"].ToString());
                                }
                                catch
                                {

                                }
                                TimeSpan ts = tarih.Date - ftarihi;
                                double x = 0;
                                // Partial use of the invoice that reaches the end of the remaining
                                // quantity, scaled the same way as before.
                                if (miktarim > miktari)
                                {
                                    x = miktari;
                                    miktarim = miktarim - miktari;
                                }
                                else
                                {
                                    net = (net / miktari) * miktarim;
                                    x = miktarim;
                                    miktarim = 0;
                                }

                                // Same bucket edges as the current-year loop.
                                if (ts.TotalDays > 360)
                                {
                                    o360ustugiris += x;
                                    o360ustugirismaliyet += net;
                                }
                                else if (ts.TotalDays >= 240)
                                {
                                    o240_360giris += x;
                                    o240_360girismaliyet += net;
                                }
                                else if (ts.TotalDays >= 180)
                                {
                                    o180_240giris += x;
                                    o180_240girismaliyet += net;
                                }
                                else if (ts.TotalDays >= 150)
                                {
                                    o150_180giris += x;
                                    o150_180girismaliyet += net;
                                }
                                else if (ts.TotalDays >= 120)
                                {
                                    o120_150giris += x;
                                    o120_150girismaliyet += net;
                                }
                                else if (ts.TotalDays >= 90)
                                {
                                    o90_120giris += x;
                                    o90_120girismaliyet += net;
                                }
                                else if (ts.TotalDays >= 60)
                                {
                                    o60_90giris += x;
                                    o60_90girismaliyet += net;
                                }
                                else if (ts.TotalDays >= 30)
                                {
                                    o30_60giris += x;
                                    o30_60girismaliyet += net;
                                }
                                else
                                {
                                    o30giris += x;
                                    o30girismaliyet += net;
                                }

                            }
                        }
                        // Nested inside the check above, so the two-years-back database is read
                        // only while stock still remains after the current year and the
                        // one-year-back database.
                        if (miktarim > 0)
                        {
                            // An empty name skips this last fallback, and any stock still not
                            // covered then appears in no bucket.
                            if (IkiOncekiYil != "")
                            {
                                // Same receipt query again, this time against the IkiOncekiYil
                                // database.
                                string sql2 = " SELECT   [CARIKODU]=(TBLFATUIRS.CARI_KODU), ";
                                sql2 = sql2 + " [FATURATARIHI]=TBLFATUIRS.TARIH,";
                                sql2 = sql2 + " [FATURANO]=TBLFATUIRS.FATIRS_NO,";
                                sql2 = sql2 + "  [MIKTARANABRM]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sql2 = sql2 + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sql2 = sql2 + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sql2 = sql2 + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                sql2 = sql2 + "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";

                                sql2 = sql2 + " [MALZEMEKODU]= TBLSTHAR.STOK_KODU,  ";
                                sql2 = sql2 + " [MALZEMEADI]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";

                                sql2 = sql2 + " [NET]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                sql2 = sql2 + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                sql2 = sql2 + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                sql2 = sql2 + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                sql2 = sql2 + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))  ";
                                sql2 = sql2 + " FROM " + IkiOncekiYil + ".dbo.TBLSTHAR  WITH (NOLOCK)  , " + IkiOncekiYil + ".dbo.TBLFATUIRS  WITH (NOLOCK)  ";
                                sql2 = sql2 + " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                sql2 = sql2 + " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                                sql2 = sql2 + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                sql2 = sql2 + " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                                sql2 = sql2 + " AND (TBLSTHAR.STHAR_GCKOD ='G') ";
                                sql2 = sql2 + " AND (TBLFATUIRS.FTIRSIP IN ('4','2')  AND TBLFATUIRS.TIPI NOT IN(4,5)) ";
                                sql2 = sql2 + " AND (TBLSTHAR.SUBE_KODU IN (" + sube + ")) ";
                                sql2 = sql2 + " AND (TBLSTHAR.STOK_KODU IN ('" + stokkoduSql + "')) ";
                                if (ambarkodu != "")
                                {
                                    sql2 = sql2 + " AND (TBLSTHAR.DEPO_KODU IN (" + ambarkodu + ")) ";
                                }
                                sql2 = sql2 + " AND ( TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + tarih.Date.Day.ToString() + "-" + tarih.Date.Month.ToString() + "-" + tarih.Date.Year.ToString() + "',103)) ";
                                sql2 = sql2 + " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.CARI_KODU,CARI_KOD2,TBLFATUIRS.PLA_KODU ";
                                sql2 = sql2 + " ,TBLFATUIRS.SUBE_KODU,TBLSTHAR.DEPO_KODU,TBLSTHAR.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,TBLFATUIRS.FATIRS_NO,TBLFATUIRS.ACIKLAMA ";
                                sql2 = sql2 + "  ORDER BY TBLFATUIRS.TARIH DESC   ";

                                DataTable dt7 = new DataTable();
                                // Loads the oldest layer of invoices, which is walked last.
                                Datatable_islem.data_tablo_doldur_sql_d_source_met(dt7, sql2, false);
                                // Final use of the shared remaining quantity. Whatever is still
                                // left after this loop is not assigned to any bucket.
                                for (int k = 0; k < dt7.Rows.Count; k++)
                                {
                                    double miktari = 0;
                                    try
                                    {
                                        miktari = Convert.ToDouble(dt7.Rows[k]["MIKTARANABRM"].ToString());
                                    }
                                    catch
                                    {

                                    }
                                    double net = 0;
                                    try
                                    {
                                        net = Convert.ToDouble(dt7.Rows[k]["NET"].ToString());
                                    }
                                    catch
                                    {

                                    }
                                    double brmmaliyet = net / miktari;

                                    DateTime ftarihi = Convert.ToDateTime("01-01-1990");
                                    try
                                    {
                                        ftarihi = Convert.ToDateTime(dt7.Rows[k]["FATURATARIHI"].ToString());
                                    }
                                    catch
                                    {

                                    }
                                    TimeSpan ts = tarih.Date - ftarihi;
                                    double x = 0;
                                    // Same full or partial use as the earlier loops.
                                    if (miktarim > miktari)
                                    {
                                        x = miktari;
                                        miktarim = miktarim - miktari;
                                    }
                                    else
                                    {
                                        net = (net / miktari) * miktarim;
                                        x = miktarim;
                                        miktarim = 0;
                                    }

                                    // Same bucket edges as the other two loops.
                                    if (ts.TotalDays > 360)
                                    {
                                        o360ustugiris += x;
                                        o360ustugirismaliyet += net;
                                    }
                                    else if (ts.TotalDays >= 240)
                                    {
                                        o240_360giris += x;
                                        o240_360girismaliyet += net;
                                    }
                                    else if (ts.TotalDays >= 180)
                                    {
                                        o180_240giris += x;
                                        o180_240girismaliyet += net;
                                    }
                                    else if (ts.TotalDays >= 150)
                                    {
                                        o150_180giris += x;
                                        o150_180girismaliyet += net;
                                    }
                                    else if (ts.TotalDays >= 120)
                                    {
                                        o120_150giris += x;
                                        o120_150girismaliyet += net;
                                    }
                                    else if (ts.TotalDays >= 90)
                                    {
                                        o90_120giris += x;
                                        o90_120girismaliyet += net;
                                    }
                                    else if (ts.TotalDays >= 60)
                                    {
                                        o60_90giris += x;
                                        o60_90girismaliyet += net;
                                    }
                                    else if (ts.TotalDays >= 30)
                                    {
                                        o30_60giris += x;
                                        o30_60girismaliyet += net;
                                    }
                                    else
                                    {
                                        o30giris += x;
                                        o30girismaliyet += net;
                                    }
                                }
                            }
                        }
                    }

                }

                // Each bucket writes its quantity and then its average unit cost (cost /
                // quantity). For example, 60 units costing 600 give 10.
                dt2.Rows[i][34] = o30giris;
                // The average is written only when both totals are positive. Otherwise it is 0, so
                // an empty bucket never divides by zero.
                if (o30girismaliyet > 0 && o30giris > 0)
                {
                    dt2.Rows[i][35] = (o30girismaliyet / o30giris);
                }
                else
                {
                    dt2.Rows[i][35] = 0;
                }

                // From here on the same quantity-then-average pattern fills the columns, moving up
                // two indexes per bucket.
                dt2.Rows[i][36] = o30_60giris;
                if (o30_60girismaliyet > 0 && o30_60giris > 0)
                {
                    dt2.Rows[i][37] = (o30_60girismaliyet / o30_60giris);
                }
                else
                {
                    dt2.Rows[i][37] = 0;
                }

                dt2.Rows[i][38] = o60_90giris;
                if (o60_90girismaliyet > 0 && o60_90giris > 0)
                {
                    dt2.Rows[i][39] = (o60_90girismaliyet / o60_90giris);
                }
                else
                {
                    dt2.Rows[i][39] = 0;
                }


                dt2.Rows[i][40] = o90_120giris;
                if (o90_120girismaliyet > 0 && o90_120giris > 0)
                {
                    dt2.Rows[i][41] = (o90_120girismaliyet / o90_120giris);
                }
                else
                {
                    dt2.Rows[i][41] = 0;
                }

                dt2.Rows[i][42] = o120_150giris;
                if (o120_150girismaliyet > 0 && o120_150giris > 0)
                {
                    dt2.Rows[i][43] = (o120_150girismaliyet / o120_150giris);
                }
                else
                {
                    dt2.Rows[i][43] = 0;
                }

                dt2.Rows[i][44] = o150_180giris;
                if (o150_180girismaliyet > 0 && o150_180giris > 0)
                {
                    dt2.Rows[i][45] = (o150_180girismaliyet / o150_180giris);
                }
                else
                {
                    dt2.Rows[i][45] = 0;
                }

                dt2.Rows[i][46] = o180_240giris;
                if (o180_240girismaliyet > 0 && o180_240giris > 0)
                {
                    dt2.Rows[i][47] = (o180_240girismaliyet / o180_240giris);
                }
                else
                {
                    dt2.Rows[i][47] = 0;
                }

                dt2.Rows[i][48] = o240_360giris;
                if (o240_360girismaliyet > 0 && o240_360giris > 0)
                {
                    dt2.Rows[i][49] = (o240_360girismaliyet / o240_360giris);
                }
                else
                {
                    dt2.Rows[i][49] = 0;
                }

                // Over-360 bucket, which also holds invoices whose date could not be read.
                dt2.Rows[i][50] = o360ustugiris;
                if (o360ustugirismaliyet > 0 && o360ustugiris > 0)
                {
                    dt2.Rows[i][51] = (o360ustugirismaliyet / o360ustugiris);
                }
                else
                {
                    dt2.Rows[i][51] = 0;
                }
            }

            // The caller gets the built table, with one row per stock card returned by the main
            // query.
            return dt2;
        }



    }
}

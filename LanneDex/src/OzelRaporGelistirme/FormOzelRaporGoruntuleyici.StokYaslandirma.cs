/*
 * Builds a stock aging table: for every stock card in the chosen branches it works out the on-hand
 * quantity and several valuations, then splits that quantity into day bands by walking purchase
 * invoices from newest to oldest. One SQL query loads the card-level data, and one output row is
 * filled per card. For each card with positive stock, a per-item invoice query runs against the
 * current company database, then against the one- and two-years-earlier databases, but only while
 * stock is still unassigned. A single remaining-stock counter is shared by those three passes, so
 * their order decides which invoices an item's stock is attributed to. The result is a new
 * DataTable whose columns are addressed by fixed index.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.OzelRaporGelistirme
{
    public partial class FormOzelRaporGoruntuleyici : DevExpress.XtraEditors.XtraForm
    {
        #region Özel Piyasa Hesap Kodları
        /// <summary>
        /// ambarkodu and sube are pasted into SQL IN clauses unchanged, so they must already be
        /// comma lists in SQL form, for example '01','02'. kod1 and grupKodu are plain comma lists
        /// that the method quotes itself. sirket, BirOncekiYil and IkiOncekiYil are database names
        /// used only as prefixes in the invoice queries. The card query runs in the connection's
        /// default database. An empty ambarkodu means no depot filter, and an empty earlier-year
        /// name skips that year.
        /// </summary>
        public static DataTable OzelFonksiyonStokYaslandirma(string ambarkodu, string sirket, string BirOncekiYil, string IkiOncekiYil, string kod1, string grupKodu, string sube)
        {
            // Today's date without time is the single cut-off for every query and the reference
            // point for invoice ages, so each day band is measured from midnight today.
            DateTime a = DateTime.Now.Date;
            string b = "";


            #region NetsisVeritabani

            // The card query returns one row per stock card in TBLSTSABIT, and the row loop reads
            // its computed columns by bracketed alias. Renaming an alias here needs the same
            // change below. DBO.TRK is applied to the text columns before they are returned.
            b = " SELECT [Kodu]=STOK_KODU,[Adi]=DBO.TRK(STOK_ADI),";

            // d selects where the unit cost comes from. With it true, the SQL cost column is a
            // fixed zero and the per-item FIFO call in the row loop supplies brm instead.
            bool d = true;
            if (d)
            {
                b = b + "[Brm Maliyeti]=0.00000000,";
            }
            else
            {
                b = b + "[Brm Maliyeti]=(SELECT TOP 1 STHAR_NF FROM TBLSTHAR WHERE  ";
                b = b + " STHAR_HTUR IN('H','J','A') AND STHAR_GCKOD='G'  AND STOK_KODU=ST.STOK_KODU ";
                if (ambarkodu != "")
                {
                    b = b + " AND DEPO_KODU IN (" + ambarkodu + ")  ";
                }
                b = b + " AND STHAR_TARIH<=CONVERT(DATETIME,'" + a.Day.ToString() + "-" + a.Month.ToString() + "-" + a.Year.ToString() + "',103)";
                b = b + "ORDER BY STHAR_TARIH DESC), ";
            }
            // STOKGIRIS1 is the net movement up to today: entries (G) add STHAR_GCMIK and every
            // other movement subtracts it, each cast to DECIMAL(15,5). For example, entries of 100
            // and 30 with an exit of 50 give 80. A card with no matching movements gets NULL,
            // which the row loop turns into 0.
            b = b + "[STOKGIRIS1]=( SELECT SUM(CASE WHEN STHAR_GCKOD = 'G' THEN CONVERT(DECIMAL(15,5),STHAR_GCMIK) ELSE   CONVERT(DECIMAL(15,5),STHAR_GCMIK) * -1 END ) "
                + "FROM TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU  AND STHAR_TARIH<=CONVERT(DATETIME,'" + a.Day.ToString() + "-" + a.Month.ToString() + "-" + a.Year.ToString() + "',103)  ";
            // This depot filter limits the on-hand quantity. Without ambarkodu, all depots are
            // summed.
            if (ambarkodu != "")
            {
                b = b + " AND DEPO_KODU IN (" + ambarkodu + ")  ";
            }
            b = b + "  ), ";
            b = b + "[Stok MiktarıCikis]=0, ";
            // SATIS_FIAT1 and ALIS_FIAT1 are the card's own list prices, used for the gross
            // valuation columns. The "last" prices further down come from movements instead.
            b = b + "[SFIYAT]=SATIS_FIAT1,";
            b = b + "[AFIYAT]=ALIS_FIAT1,";
            b = b + "KOD_1, KOD_2, KOD_3, GRUP_KODU ,KDV_ORANI,";
            // Each description lookup takes TOP 1 by code, so a code with no match gives NULL,
            // which becomes an empty string in the output.
            b = b + "[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD1 WHERE GRUP_KOD=ST.KOD_1 ),";
            b = b + "[OZELKOD ACIKLAMA2]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD2 WHERE GRUP_KOD=ST.KOD_2 ),";
            b = b + "[OZELKOD ACIKLAMA3]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD3 WHERE GRUP_KOD=ST.KOD_3 ),";
            b = b + "[BIRIMSETITERS]=0,";
            // CARPANI converts the main unit to the second unit. It is PAYDA_1/PAY_1, or PAYDA_1
            // itself when PAY_1 is zero, so SQL never divides by zero here. With PAY_1 = 1 and
            // PAYDA_1 = 12 it is 12.
            b = b + "[CARPANI]=(CASE WHEN PAY_1=0 THEN PAYDA_1/1 ELSE PAYDA_1/PAY_1 END),";
            b = b + "[BRM1]=OLCU_BR1,";
            b = b + "[BRM2]=OLCU_BR2,";
            // The last purchase price is the net price of the newest entry movement of type J or H
            // with STHAR_FTIRSIP '2', filtered by depot when given. Ordering is by date only, so
            // among movements on the same day the one picked is not fixed.
            b = b + "[SONALISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP='2' AND STHAR_HTUR IN ('J','H') and STHAR_GCKOD='G'  ";
            if (ambarkodu != "")
            {
                b = b + " AND DEPO_KODU IN (" + ambarkodu + ")  ";
            }
            b = b + " ORDER BY STHAR_TARIH DESC ), ";
            // The last sale price follows the same pattern with exit movements (C) and
            // STHAR_FTIRSIP '1' or '3'.
            b = b + "[SONSATISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";
            if (ambarkodu != "")
            {
                b = b + " AND DEPO_KODU IN (" + ambarkodu + ")  ";
            }
            b = b + " ORDER BY STHAR_TARIH DESC ), ";
            b = b + "[BARKOD1]=(BARKOD1),";
            b = b + "[BARKOD2]=(BARKOD2), ";
            b = b + "[OZELKOD ACIKLAMA4]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD4 WHERE GRUP_KOD=ST.KOD_4 ),";
            b = b + "[OZELKOD ACIKLAMA5]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTOKKOD5 WHERE GRUP_KOD=ST.KOD_5 ), ";
            b = b + "[GRUP ACIKLAMA]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM TBLSTGRUP WHERE GRUP_KOD=ST.GRUP_KODU ) ,";
            // This repeats the last-sale filter but returns the movement's date. A card never sold
            // gets NULL here.
            b = b + "[SONSATISTARIHI]=(SELECT TOP 1  (STHAR_TARIH)   FROM TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";
            if (ambarkodu != "")
            {
                b = b + " AND DEPO_KODU IN (" + ambarkodu + ")  ";
            }
            b = b + " ORDER BY STHAR_TARIH DESC )  ";

            // The branch filter is always applied, so sube must hold at least one value for the IN
            // list to be valid SQL.
            b = b + "  FROM TBLSTSABIT ST WHERE  SUBE_KODU IN (" + sube + ")  ";

            // User-typed quotes are removed and each comma becomes quote-comma-quote, so "A,B"
            // turns into the IN list ('A','B'). Spaces around items are kept and become part of
            // the codes.
            if (kod1 != "")
            {
                kod1 = kod1.Replace("'", "");
                kod1 = kod1.Replace(",", "','");
                b = b + " AND KOD_1 IN ('" + kod1 + "') ";
            }
            // The group code filter uses the same comma-to-quoted-list conversion as kod1.
            if (grupKodu != "")
            {
                grupKodu = grupKodu.Replace("'", "");
                grupKodu = grupKodu.Replace(",", "','");
                b = b + " AND GRUP_KODU IN ('" + grupKodu + "') ";
            }

            DataTable dt = new DataTable();
            // Fills dt with one row per stock card. Each card then produces exactly one output row
            // at the same position.
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, b, false);
            #endregion

            #region Excele Aktar Olarak Kalanlar
            // The row loop writes these columns by the indexes in the trailing comments, so a new
            // column must be appended at the end or every index below shifts. Text columns are
            // untyped strings; numeric ones are typed Double.
            DataTable dtcikti2 = new DataTable();
            dtcikti2.Columns.Add("Malzeme Kodu");//0
            dtcikti2.Columns.Add("Malzeme Açıklaması");//1
            dtcikti2.Columns.Add("Stok Kod1");//2                
            dtcikti2.Columns.Add("Stok Kod1 Açıklaması");//3  
            dtcikti2.Columns.Add("Stok Kod2");//4
            dtcikti2.Columns.Add("Stok Kod2 Açıklaması");//5
            dtcikti2.Columns.Add("Stok Kod3");//6
            dtcikti2.Columns.Add("Stok Kod3 Açıklaması");//7
            dtcikti2.Columns.Add("Grup Kodu");//8
            dtcikti2.Columns.Add("Birim1");//9
            dtcikti2.Columns.Add("Birim2");//10
            dtcikti2.Columns.Add("Çarpan", Type.GetType("System.Double"));//11
            dtcikti2.Columns.Add("Alış Fiyatı", Type.GetType("System.Double"));//12
            dtcikti2.Columns.Add("Satış Fiyatı", Type.GetType("System.Double"));//13      
            dtcikti2.Columns.Add("StokAnaBrm", Type.GetType("System.Double"));//14
            dtcikti2.Columns.Add("StokBrm2", Type.GetType("System.Double"));//15
            dtcikti2.Columns.Add("Brüt(Satış Fiyatı) Stok", Type.GetType("System.Double"));//16                              
            dtcikti2.Columns.Add("Brüt(Alış Fiyatı) Stok", Type.GetType("System.Double"));//17
            dtcikti2.Columns.Add("Net (Ort.Değer) Stok", Type.GetType("System.Double"));//18
            dtcikti2.Columns.Add("Kdv Dahil (Ort.Değer) Stok", Type.GetType("System.Double"));//19
            dtcikti2.Columns.Add("Kdv Dahil Brüt(Alış Fiyatı) Stok", Type.GetType("System.Double"));//20
            dtcikti2.Columns.Add("Kdv Dahil Brüt(Satış Fiyatı) Stok", Type.GetType("System.Double"));//21
            dtcikti2.Columns.Add("Kdv Oranı", Type.GetType("System.Double"));//22
            dtcikti2.Columns.Add("Son Alış Fiyatı", Type.GetType("System.Double"));//23
            dtcikti2.Columns.Add("Son Satış Fiyatı", Type.GetType("System.Double"));//24
            dtcikti2.Columns.Add("Barkod1");//25
            dtcikti2.Columns.Add("Barkod2");//26    
            dtcikti2.Columns.Add("Son Alış Fiyatlı Stok", Type.GetType("System.Double"));//27 
            dtcikti2.Columns.Add("Son Satış Fiyatlı Stok", Type.GetType("System.Double"));//28
            dtcikti2.Columns.Add("Özel Kod4 Açıklaması");//29
            dtcikti2.Columns.Add("Özel Kod5 Açıklaması");//30
            // The markup is stored as formatted text, not as a number, so it cannot be summed like
            // the Double columns.
            dtcikti2.Columns.Add("Alış Satış Farkı");//31
            dtcikti2.Columns.Add("Grup Açıklaması");//32
            // This is typed DateTime and receives DateTime.MinValue for cards with no readable
            // last sale date.
            dtcikti2.Columns.Add("Son Satış Tarihi", Type.GetType("System.DateTime"));//33
            // Nine day bands follow, each with a quantity column and a unit cost column. The band
            // limits match those tested in the aging loops.
            dtcikti2.Columns.Add("0-30 GirisMiktari", Type.GetType("System.Double"));//34
            dtcikti2.Columns.Add("0-30 GirisMaliyet", Type.GetType("System.Double"));//35
            dtcikti2.Columns.Add("30-60 GirisMiktari", Type.GetType("System.Double"));//36
            dtcikti2.Columns.Add("30-60 GirisMaliyet", Type.GetType("System.Double"));//37
            dtcikti2.Columns.Add("60-90 GirisMiktari", Type.GetType("System.Double"));//38
            dtcikti2.Columns.Add("60-90 GirisMaliyet", Type.GetType("System.Double"));//39
            dtcikti2.Columns.Add("90-120 GirisMiktari", Type.GetType("System.Double"));//40
            dtcikti2.Columns.Add("90-120 GirisMaliyet", Type.GetType("System.Double"));//41
            dtcikti2.Columns.Add("120-150 GirisMiktari", Type.GetType("System.Double"));//42
            dtcikti2.Columns.Add("120-150 GirisMaliyet", Type.GetType("System.Double"));//43
            dtcikti2.Columns.Add("150-180 GirisMiktari", Type.GetType("System.Double"));//44
            dtcikti2.Columns.Add("150-180 GirisMaliyet", Type.GetType("System.Double"));//45
            dtcikti2.Columns.Add("180-240 GirisMiktari", Type.GetType("System.Double"));//46
            dtcikti2.Columns.Add("180-240 GirisMaliyet", Type.GetType("System.Double"));//47
            dtcikti2.Columns.Add("240-360 GirisMiktari", Type.GetType("System.Double"));//48
            dtcikti2.Columns.Add("240-360 GirisMaliyet", Type.GetType("System.Double"));//49
            dtcikti2.Columns.Add("360 Ustu GirisMiktari", Type.GetType("System.Double"));//50
            dtcikti2.Columns.Add("360 Ustu GirisMaliyet", Type.GetType("System.Double"));//51
            #endregion
            // Row i of dtcikti2 is created at the start of each iteration, so it always lines up
            // with row i of dt.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // These are per-card working values. Each keeps its default when its column is
                // NULL or not numeric, because every conversion below sits in an empty catch.
                // DBNull.ToString() returns an empty string, which Convert rejects.
                double stok_miktari = 0;
                double stokcikis = 0;
                double stok_miktari_ciki = 0;
                double birim_setiters = 1;
                double alis_fiyati = 0;
                double satis_fiyati = 0;
                double brm = 0;
                double kdv_orani = 0;
                double son_alis_fiyati = 0;
                double son_satis_fiyati = 0;
                // MinValue is written as is into "Son Satış Tarihi" when no sale date can be read.
                DateTime sonsatistarihi = DateTime.MinValue;
                dtcikti2.Rows.Add();
                // The code is kept in a variable because it also keys the FIFO cost call and the
                // per-item invoice queries.
                string malzeme_kodu = dt.Rows[i]["Kodu"].ToString();
                dtcikti2.Rows[i][0] = malzeme_kodu;//0
                dtcikti2.Rows[i][1] = dt.Rows[i]["Adi"].ToString();//1  
                dtcikti2.Rows[i][2] = dt.Rows[i]["KOD_1"].ToString();//2  
                dtcikti2.Rows[i][3] = dt.Rows[i]["OZELKOD ACIKLAMA1"].ToString();//3
                dtcikti2.Rows[i][4] = dt.Rows[i]["KOD_2"].ToString();//4
                dtcikti2.Rows[i][5] = dt.Rows[i]["OZELKOD ACIKLAMA2"].ToString();//5
                dtcikti2.Rows[i][6] = dt.Rows[i]["KOD_3"].ToString();//6
                dtcikti2.Rows[i][7] = dt.Rows[i]["OZELKOD ACIKLAMA3"].ToString();//7
                dtcikti2.Rows[i][8] = dt.Rows[i]["GRUP_KODU"].ToString();//8
                dtcikti2.Rows[i][9] = dt.Rows[i]["BRM1"].ToString();//9
                dtcikti2.Rows[i][10] = dt.Rows[i]["BRM2"].ToString();//10
                try
                {
                    // A card with no movements arrives as NULL, so it falls into the catch and
                    // gets 0 stock.
                    stok_miktari = System.Convert.ToDouble(dt.Rows[i]["STOKGIRIS1"].ToString());
                }
                catch { }
                try
                {
                    kdv_orani = System.Convert.ToDouble(dt.Rows[i]["KDV_ORANI"].ToString());
                }
                catch { }
                try
                {
                    stokcikis = System.Convert.ToDouble(dt.Rows[i]["STOKCIKIS1"].ToString());
                }
                catch { }
                try
                {
                    // If CARPANI cannot be read, birim_setiters stays at 1, so the second-unit
                    // column then equals the main quantity.
                    birim_setiters = System.Convert.ToDouble(dt.Rows[i]["CARPANI"].ToString());
                }
                catch { }
                try
                {
                    brm = System.Convert.ToDouble(dt.Rows[i]["Brm Maliyeti"].ToString());
                }
                catch { }
                // This is the same switch as in the card query; here it routes the unit cost to
                // the FIFO routine.
                if (d)
                {
                    // Replaces brm with the main-unit cost returned by the FIFO routine for this
                    // card, the depot list and today's date, overwriting whatever came from "Brm
                    // Maliyeti".
                    brm = Netsis_Kutuphanesi.NetsisRaporlari.MaliyetBulAnabrm_Fifo(FormMenu.AktifKullanici.NetsisSube, ambarkodu, a, true, malzeme_kodu, false, false);
                }
                try
                {
                    alis_fiyati = System.Convert.ToDouble(dt.Rows[i]["AFIYAT"].ToString());
                }
                catch { }
                try
                {
                    satis_fiyati = System.Convert.ToDouble(dt.Rows[i]["SFIYAT"].ToString());
                }
                catch { }
                // This is the on-hand quantity in the main unit. Every valuation and the aging
                // below use this single figure.
                stok_miktari_ciki = stok_miktari + stokcikis;
                try
                {
                    son_alis_fiyati = System.Convert.ToDouble(dt.Rows[i]["SONALISFIYAT"].ToString());
                }
                catch { }
                try
                {
                    son_satis_fiyati = System.Convert.ToDouble(dt.Rows[i]["SONSATISFIYAT"].ToString());
                }
                catch { }
                try
                {
                    // Parses through the string form, so the result depends on the current
                    // culture's date format. On failure it keeps MinValue.
                    sonsatistarihi = System.Convert.ToDateTime(dt.Rows[i]["SONSATISTARIHI"].ToString());
                }
                catch { }
                dtcikti2.Rows[i][11] = birim_setiters;
                dtcikti2.Rows[i][12] = alis_fiyati;
                dtcikti2.Rows[i][13] = satis_fiyati;
                dtcikti2.Rows[i][14] = stok_miktari_ciki;
                // Converts to the second unit: with 240 on hand and a factor of 12, this gives 20.
                dtcikti2.Rows[i][15] = stok_miktari_ciki / birim_setiters;
                dtcikti2.Rows[i][16] = stok_miktari_ciki * satis_fiyati;
                dtcikti2.Rows[i][17] = stok_miktari_ciki * alis_fiyati;
                // Net valuation at the FIFO unit cost, for example 10 on hand at cost 5 gives 50.
                dtcikti2.Rows[i][18] = stok_miktari_ciki * (brm);
                // VAT is added as brm plus brm/100 times the rate. With 10 on hand, cost 5 and a
                // rate of 20, that is 10 × (5 + 1) = 60. The purchase-price and sale-price
                // versions below use the same formula.
                dtcikti2.Rows[i][19] = stok_miktari_ciki * (brm + (brm / 100) * kdv_orani);
                dtcikti2.Rows[i][20] = stok_miktari_ciki * (alis_fiyati + (alis_fiyati / 100) * kdv_orani);
                dtcikti2.Rows[i][21] = stok_miktari_ciki * (satis_fiyati + (satis_fiyati / 100) * kdv_orani);
                dtcikti2.Rows[i][22] = kdv_orani;
                dtcikti2.Rows[i][23] = son_alis_fiyati;
                dtcikti2.Rows[i][24] = son_satis_fiyati;
                dtcikti2.Rows[i][25] = dt.Rows[i]["BARKOD1"].ToString();
                dtcikti2.Rows[i][26] = dt.Rows[i]["BARKOD2"].ToString();
                // Stock valued at the last purchase and last sale prices. A card never bought or
                // sold keeps 0 for these.
                dtcikti2.Rows[i][27] = son_alis_fiyati * stok_miktari_ciki;
                dtcikti2.Rows[i][28] = son_satis_fiyati * stok_miktari_ciki;
                dtcikti2.Rows[i][29] = dt.Rows[i]["OZELKOD ACIKLAMA4"].ToString();
                dtcikti2.Rows[i][30] = dt.Rows[i]["OZELKOD ACIKLAMA5"].ToString();
                // Markup of sale price over purchase price: purchase 80 and sale 100 give
                // (100/80*100) - 100 = 25, written as "% 25" with two decimals in the current
                // culture's number format.
                dtcikti2.Rows[i][31] = "% " + ((satis_fiyati / alis_fiyati * 100) - 100).ToString("N2");
                dtcikti2.Rows[i][32] = dt.Rows[i]["GRUP ACIKLAMA"].ToString();
                dtcikti2.Rows[i][33] = sonsatistarihi;
                // toplam_stok_2 is the quantity not yet matched to an invoice. All three invoice
                // passes below draw it down, and each pass starts only while it is still positive.
                double toplam_stok_2 = stok_miktari_ciki;
                // miktar_* hold the matched quantity per day band and fark_* the matched invoice
                // amount for the same band. Their ratio becomes the band's unit cost.
                double fark_0_30 = 0, miktar_0_30 = 0, fark_30_60 = 0, miktar_30_60 = 0, fark_60_90 = 0, miktar_60_90 = 0, fark_90_120 = 0, miktar_90_120 = 0, fark_120_150 = 0, miktar_120_150 = 0,
                    fark_150_180 = 0, miktar_150_180 = 0, fark_180_240 = 0, miktar_180_240 = 0, fark_240_360 = 0, miktar_240_360 = 0, fark_360 = 0, miktar_360 = 0;
                // Cards with zero or negative stock skip every invoice query and end with all
                // bands at 0.
                if (toplam_stok_2 > 0)
                {

                    #region Fatura Hareketli
                    // Runs a per-item query against the current company database. It returns one
                    // row per purchase invoice and depot, with quantity and amount summed over
                    // that invoice's matching movement lines.
                    string g = " SELECT   [CARIKODU]=(TBLFATUIRS.CARI_KODU), ";
                    g = g + " [FATURATARIHI]=TBLFATUIRS.TARIH,";
                    // The sign CASE only ever sees rows already limited to FTIRSIP '2' or '4' with
                    // TIPI not 4 or 5. The first matching branch is therefore the third WHEN, and
                    // every row gets +1.
                    g = g + "  [MIKTARANABRM]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                    g = g + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                    g = g + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                    g = g + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                    // A movement with zero quantity and STHAR_HTUR 'E' counts as quantity 1, so
                    // its price still reaches NET.
                    g = g + "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                    g = g + " [NET]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                    g = g + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                    g = g + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                    g = g + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                    // NET is the absolute unit price times the same signed quantity, so a line of
                    // 10 units at 7.5 adds 75.
                    g = g + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))  ";
                    g = g + " FROM " + sirket + ".dbo.TBLSTHAR  WITH (NOLOCK)  , " + sirket + ".dbo.TBLFATUIRS  WITH (NOLOCK)  ";
                    // Movement lines join their invoice header on invoice type, invoice number and
                    // branch, and on STHAR_ACIKLAMA matching the header's customer code.
                    g = g + " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                    g = g + " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                    g = g + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                    g = g + " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                    g = g + " AND (TBLSTHAR.STHAR_GCKOD ='G') ";
                    // Only entry movements (G) on invoice types '2' and '4', outside TIPI 4 and 5,
                    // are treated as incoming stock.
                    g = g + " AND (TBLFATUIRS.FTIRSIP IN ('4','2')  AND TBLFATUIRS.TIPI NOT IN(4,5)) ";
                    g = g + " AND (TBLSTHAR.SUBE_KODU IN (" + sube + ")) ";
                    // Single quotes in the stock code are doubled so the code stays one SQL string
                    // literal.
                    g = g + " AND (TBLSTHAR.STOK_KODU IN ('" + malzeme_kodu.Replace("'", "''") + "')) ";
                    if (ambarkodu != "")
                    {
                        g = g + " AND (TBLSTHAR.DEPO_KODU IN (" + ambarkodu + ")) ";
                    }
                    // Invoices dated after today are left out, matching the cut-off used for the
                    // on-hand quantity.
                    g = g + " AND ( TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + a.Date.Day.ToString() + "-" + a.Month.ToString() + "-" + a.Year.ToString() + "',103)) ";
                    // Grouping by date, supplier, invoice number, depot and the other header
                    // fields gives one row per invoice and depot, so lines of the same invoice are
                    // added together.
                    g = g + " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.CARI_KODU,CARI_KOD2,TBLFATUIRS.PLA_KODU ";
                    g = g + " ,TBLFATUIRS.SUBE_KODU,TBLSTHAR.DEPO_KODU,TBLSTHAR.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,TBLFATUIRS.FATIRS_NO,TBLFATUIRS.ACIKLAMA ";
                    // Newest first, so the matching loop consumes stock from the most recent
                    // purchase backwards.
                    g = g + "  ORDER BY TBLFATUIRS.TARIH DESC   ";
                    DataTable dt5 = new DataTable();
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt5, g, false);
                    // Rows are matched until toplam_stok_2 reaches zero. After that the else
                    // branch runs with a remaining quantity of 0, so net and use become 0 and
                    // later rows add nothing to any band.
                    for (int j = 0; j < dt5.Rows.Count; j++)
                    {
                        double miktaranabrm = 0;
                        try
                        {
                            miktaranabrm = System.Convert.ToDouble(dt5.Rows[j]["MIKTARANABRM"].ToString());
                        }
                        catch
                        {
                            //-- Aşağıdaki catch hatası Nedensel Eklenmiştir. 
                            //-- Eğer bu ve benzeri kod satırlarında; Sorun olursa bununla ilgili sorunu büyük bir ihtimalle biliyoruzdur.                 
                        }
                        double net = 0;
                        try
                        {
                            net = System.Convert.ToDouble(dt5.Rows[j]["NET"].ToString());
                        }
                        catch
                        {
                        }
                        // If the invoice date cannot be read, this fallback stays, so that
                        // invoice's quantity lands in the over-360-day band.
                        DateTime faturatarihi = System.Convert.ToDateTime("01-01-1990");
                        try
                        {
                            faturatarihi = System.Convert.ToDateTime(dt5.Rows[j]["FATURATARIHI"].ToString());
                        }
                        catch { }
                        // The invoice's age is measured against today's midnight. TotalDays can be
                        // fractional if the stored date carries a time.
                        TimeSpan y = a - faturatarihi;
                        double use = 0;
                        // If the whole invoice fits in the unmatched stock, all of its quantity
                        // and amount go to its band; otherwise only the remainder is taken and the
                        // amount is scaled by the same share. Example: 100 on hand, newest invoice
                        // 60 units worth 600 dated 10 days ago, next 70 units worth 840 dated 45
                        // days ago. The first adds 60 and 600 to 0-30 and leaves 40. The second
                        // adds 40 and 840/70*40 = 480 to 30-60 and leaves 0.
                        if (toplam_stok_2 > miktaranabrm)
                        {
                            use = miktaranabrm;
                            toplam_stok_2 = toplam_stok_2 - miktaranabrm;
                        }
                        else
                        {
                            net = (net / miktaranabrm) * toplam_stok_2;
                            use = toplam_stok_2;
                            toplam_stok_2 = 0;
                        }
                        // Bands are tested from the oldest down, and a boundary day belongs to the
                        // older band. Exactly 30 days goes to 30-60 and exactly 360 days to
                        // 240-360; only more than 360 reaches the last band.
                        if (y.TotalDays > 360)
                        {
                            miktar_360 += use;
                            fark_360 += net;
                        }
                        else if (y.TotalDays >= 240)
                        {
                            miktar_240_360 += use;
                            fark_240_360 += net;
                        }
                        else if (y.TotalDays >= 180)
                        {
                            miktar_180_240 += use;
                            fark_180_240 += net;
                        }
                        else if (y.TotalDays >= 150)
                        {
                            miktar_150_180 += use;
                            fark_150_180 += net;
                        }
                        else if (y.TotalDays >= 120)
                        {
                            miktar_120_150 += use;
                            fark_120_150 += net;
                        }
                        else if (y.TotalDays >= 90)
                        {
                            miktar_90_120 += use;
                            fark_90_120 += net;
                        }
                        else if (y.TotalDays >= 60)
                        {
                            miktar_60_90 += use;
                            fark_60_90 += net;
                        }
                        else if (y.TotalDays >= 30)
                        {
                            miktar_30_60 += use;
                            fark_30_60 += net;
                        }
                        else if (y.TotalDays < 30)
                        {
                            miktar_0_30 += use;
                            fark_0_30 += net;
                        }

                    }
                    // Stock not covered by this year's purchases is looked up in the earlier year
                    // databases.
                    if (toplam_stok_2 > 0)
                    {

                        // An empty database name skips this year. The query differs from the
                        // current-year one only in its database prefix and a few extra selected
                        // columns.
                        if (BirOncekiYil != "")
                        {
                            #region Bir Önceki Yıl :  Fatura Hareketli

                            string gx = " SELECT   [CARIKODU]=(TBLFATUIRS.CARI_KODU), ";
                            gx = gx + " [FATURATARIHI]=TBLFATUIRS.TARIH,";
                            gx = gx + " [FATURANO]=TBLFATUIRS.FATIRS_NO,";
                            gx = gx + "  [MIKTARANABRM]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            gx = gx + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            gx = gx + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            gx = gx + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                            gx = gx + "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                            gx = gx + " [MALZEMEKODU]= TBLSTHAR.STOK_KODU,  ";
                            gx = gx + " [MALZEMEADI]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                            gx = gx + " [NET]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                            gx = gx + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                            gx = gx + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                            gx = gx + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                            gx = gx + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))  ";
                            gx = gx + " FROM " + BirOncekiYil + ".dbo.TBLSTHAR  WITH (NOLOCK)  , " + BirOncekiYil + ".dbo.TBLFATUIRS  WITH (NOLOCK)  ";
                            gx = gx + " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                            gx = gx + " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                            gx = gx + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                            gx = gx + " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                            gx = gx + " AND (TBLSTHAR.STHAR_GCKOD ='G') ";
                            gx = gx + " AND (TBLFATUIRS.FTIRSIP IN ('4','2')  AND TBLFATUIRS.TIPI NOT IN(4,5)) ";
                            gx = gx + " AND (TBLSTHAR.SUBE_KODU IN (" + sube + ")) ";
                            gx = gx + " AND (TBLSTHAR.STOK_KODU IN ('" + malzeme_kodu.Replace("'", "''") + "')) ";
                            if (ambarkodu != "")
                            {
                                gx = gx + " AND (TBLSTHAR.DEPO_KODU IN (" + ambarkodu + ")) ";
                            }
                            // The cut-off is still today rather than a year end, so any invoice in
                            // that database dated up to today qualifies.
                            gx = gx + " AND ( TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + a.Date.Day.ToString() + "-" + a.Month.ToString() + "-" + a.Year.ToString() + "',103)) ";
                            gx = gx + " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.CARI_KODU,CARI_KOD2,TBLFATUIRS.PLA_KODU ";
                            gx = gx + " ,TBLFATUIRS.SUBE_KODU,TBLSTHAR.DEPO_KODU,TBLSTHAR.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,TBLFATUIRS.FATIRS_NO,TBLFATUIRS.ACIKLAMA ";
                            gx = gx + "  ORDER BY TBLFATUIRS.TARIH DESC   ";
                            DataTable dt6 = new DataTable();
                            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt6, gx, false);
                            // Uses the same matching and banding as the current-year loop,
                            // continuing from the stock that loop left over.
                            for (int k = 0; k < dt6.Rows.Count; k++)
                            {
                                double miktaranabrm = 0;
                                try
                                {
                                    miktaranabrm = System.Convert.ToDouble(dt6.Rows[k]["MIKTARANABRM"].ToString());
                                }

                                catch
                                {
                                    //-- Aşağıdaki catch hatası Nedensel Eklenmiştir. 
                                    //-- Eğer bu ve benzeri kod satırlarında; Sorun olursa bununla ilgili sorunu büyük bir ihtimalle biliyoruzdur.                 
                                }
                                double net = 0;
                                try
                                {
                                    net = System.Convert.ToDouble(dt6.Rows[k]["NET"].ToString());
                                }
                                catch
                                {
                                    //-- Aşağıdaki catch hatası Nedensel Eklenmiştir. 
                                    //-- Eğer bu ve benzeri kod satırlarında; Sorun olursa bununla ilgili sorunu büyük bir ihtimalle biliyoruzdur.                 
                                }
                                DateTime faturatarihi = System.Convert.ToDateTime("01-01-1990");
                                try
                                {
                                    faturatarihi = System.Convert.ToDateTime(dt6.Rows[k]["FATURATARIHI"].ToString());
                                }
                                catch { }
                                TimeSpan y = a - faturatarihi;
                                double use = 0;
                                if (toplam_stok_2 > miktaranabrm)
                                {
                                    use = miktaranabrm;
                                    toplam_stok_2 = toplam_stok_2 - miktaranabrm;
                                }
                                else
                                {
                                    net = (net / miktaranabrm) * toplam_stok_2;
                                    use = toplam_stok_2;
                                    toplam_stok_2 = 0;
                                }
                                if (y.TotalDays > 360)
                                {
                                    miktar_360 += use;
                                    fark_360 += net;
                                }
                                else if (y.TotalDays >= 240)
                                {
                                    miktar_240_360 += use;
                                    fark_240_360 += net;
                                }
                                else if (y.TotalDays >= 180)
                                {
                                    miktar_180_240 += use;
                                    fark_180_240 += net;
                                }
                                else if (y.TotalDays >= 150)
                                {
                                    miktar_150_180 += use;
                                    fark_150_180 += net;
                                }
                                else if (y.TotalDays >= 120)
                                {
                                    miktar_120_150 += use;
                                    fark_120_150 += net;
                                }
                                else if (y.TotalDays >= 90)
                                {
                                    miktar_90_120 += use;
                                    fark_90_120 += net;
                                }
                                else if (y.TotalDays >= 60)
                                {
                                    miktar_60_90 += use;
                                    fark_60_90 += net;
                                }
                                else if (y.TotalDays >= 30)
                                {
                                    miktar_30_60 += use;
                                    fark_30_60 += net;
                                }
                                else if (y.TotalDays < 30)
                                {
                                    miktar_0_30 += use;
                                    fark_0_30 += net;
                                }
                            }
                            #endregion
                        }

                        // Checked again so the two-years-earlier database is queried only when the
                        // previous passes left stock unmatched.
                        if (toplam_stok_2 > 0)
                        {
                            if (IkiOncekiYil != "")
                            {
                                #region İki Önceki Yıl :  Fatura Hareketli

                                string gx = " SELECT   [CARIKODU]=(TBLFATUIRS.CARI_KODU), ";
                                gx = gx + " [FATURATARIHI]=TBLFATUIRS.TARIH,";
                                gx = gx + " [FATURANO]=TBLFATUIRS.FATIRS_NO,";
                                gx = gx + "  [MIKTARANABRM]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                gx = gx + "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                gx = gx + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                gx = gx + "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
                                gx = gx + "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)), ";
                                gx = gx + " [MALZEMEKODU]= TBLSTHAR.STOK_KODU,  ";
                                gx = gx + " [MALZEMEADI]=(SELECT dbo.TRK(STOK_ADI) from TBLSTSABIT WHERE STOK_KODU=TBLSTHAR.STOK_KODU ), ";
                                gx = gx + " [NET]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
                                gx = gx + " WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
                                gx = gx + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1   ";
                                gx = gx + " WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1  ";
                                gx = gx + " ELSE -1 END* ( ABS(TBLSTHAR.STHAR_NF) ) *(CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))  ";
                                // Queries the two-years-earlier database. The loop below keeps
                                // drawing on the same shared counter.
                                gx = gx + " FROM " + IkiOncekiYil + ".dbo.TBLSTHAR  WITH (NOLOCK)  , " + IkiOncekiYil + ".dbo.TBLFATUIRS  WITH (NOLOCK)  ";
                                gx = gx + " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                gx = gx + " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
                                gx = gx + " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
                                gx = gx + " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
                                gx = gx + " AND (TBLSTHAR.STHAR_GCKOD ='G') ";
                                gx = gx + " AND (TBLFATUIRS.FTIRSIP IN ('4','2')  AND TBLFATUIRS.TIPI NOT IN(4,5)) ";
                                gx = gx + " AND (TBLSTHAR.SUBE_KODU IN (" + sube + ")) ";
                                gx = gx + " AND (TBLSTHAR.STOK_KODU IN ('" + malzeme_kodu.Replace("'", "''") + "')) ";
                                if (ambarkodu != "")
                                {
                                    gx = gx + " AND (TBLSTHAR.DEPO_KODU IN (" + ambarkodu + ")) ";
                                }
                                gx = gx + " AND ( TBLFATUIRS.TARIH<=CONVERT(DATETIME,'" + a.Date.Day.ToString() + "-" + a.Month.ToString() + "-" + a.Year.ToString() + "',103)) ";
                                gx = gx + " GROUP BY TBLFATUIRS.TARIH,TBLSTHAR.STOK_KODU,TBLFATUIRS.CARI_KODU,CARI_KOD2,TBLFATUIRS.PLA_KODU ";
                                gx = gx + " ,TBLFATUIRS.SUBE_KODU,TBLSTHAR.DEPO_KODU,TBLSTHAR.STHAR_GCKOD,TBLFATUIRS.FTIRSIP,TBLFATUIRS.TIPI,TBLFATUIRS.FATIRS_NO,TBLFATUIRS.ACIKLAMA ";
                                gx = gx + "  ORDER BY TBLFATUIRS.TARIH DESC   ";
                                DataTable dt6 = new DataTable();
                                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt6, gx, false);
                                for (int k = 0; k < dt6.Rows.Count; k++)
                                {
                                    double miktaranabrm = 0;
                                    try
                                    {
                                        miktaranabrm = System.Convert.ToDouble(dt6.Rows[k]["MIKTARANABRM"].ToString());
                                    }

                                    catch
                                    {
                                        //-- Aşağıdaki catch hatası Nedensel Eklenmiştir. 
                                        //-- Eğer bu ve benzeri kod satırlarında; Sorun olursa bununla ilgili sorunu büyük bir ihtimalle biliyoruzdur.                 
                                    }
                                    double net = 0;
                                    try
                                    {
                                        net = System.Convert.ToDouble(dt6.Rows[k]["NET"].ToString());
                                    }
                                    catch
                                    {
                                        //-- Aşağıdaki catch hatası Nedensel Eklenmiştir. 
                                        //-- Eğer bu ve benzeri kod satırlarında; Sorun olursa bununla ilgili sorunu büyük bir ihtimalle biliyoruzdur.                 
                                    }
                                    DateTime faturatarihi = System.Convert.ToDateTime("01-01-1990");
                                    try
                                    {
                                        faturatarihi = System.Convert.ToDateTime(dt6.Rows[k]["FATURATARIHI"].ToString());
                                    }
                                    catch { }
                                    TimeSpan y = a - faturatarihi;
                                    double use = 0;
                                    if (toplam_stok_2 > miktaranabrm)
                                    {
                                        use = miktaranabrm;
                                        toplam_stok_2 = toplam_stok_2 - miktaranabrm;
                                    }
                                    else
                                    {
                                        net = (net / miktaranabrm) * toplam_stok_2;
                                        use = toplam_stok_2;
                                        toplam_stok_2 = 0;
                                    }
                                    if (y.TotalDays > 360)
                                    {
                                        miktar_360 += use;
                                        fark_360 += net;
                                    }
                                    else if (y.TotalDays >= 240)
                                    {
                                        miktar_240_360 += use;
                                        fark_240_360 += net;
                                    }
                                    else if (y.TotalDays >= 180)
                                    {
                                        miktar_180_240 += use;
                                        fark_180_240 += net;
                                    }
                                    else if (y.TotalDays >= 150)
                                    {
                                        miktar_150_180 += use;
                                        fark_150_180 += net;
                                    }
                                    else if (y.TotalDays >= 120)
                                    {
                                        miktar_120_150 += use;
                                        fark_120_150 += net;
                                    }
                                    else if (y.TotalDays >= 90)
                                    {
                                        miktar_90_120 += use;
                                        fark_90_120 += net;
                                    }
                                    else if (y.TotalDays >= 60)
                                    {
                                        miktar_60_90 += use;
                                        fark_60_90 += net;
                                    }
                                    else if (y.TotalDays >= 30)
                                    {
                                        miktar_30_60 += use;
                                        fark_30_60 += net;
                                    }
                                    else if (y.TotalDays < 30)
                                    {
                                        miktar_0_30 += use;
                                        fark_0_30 += net;
                                    }
                                }
                                #endregion
                            }
                        }

                    } //toplamstok2 0 danbüyük

                } //toplamstok2 0 danbüyük

                // Writes each band's matched quantity and its average unit cost. The cost is
                // amount divided by quantity and is written as 0 unless both are positive; with 60
                // units and 600 matched it is 10.
                dtcikti2.Rows[i][34] = miktar_0_30;//0-30 GirisMiktari 
                if (fark_0_30 > 0 && miktar_0_30 > 0)
                {
                    dtcikti2.Rows[i][35] = fark_0_30 / miktar_0_30;
                }
                else
                {
                    dtcikti2.Rows[i][35] = 0;
                }
                dtcikti2.Rows[i][36] = miktar_30_60;//30-60 GirisMiktari
                if (fark_30_60 > 0 && miktar_30_60 > 0)
                {
                    dtcikti2.Rows[i][37] = fark_30_60 / miktar_30_60;
                }
                else
                {
                    dtcikti2.Rows[i][37] = 0;
                }
                dtcikti2.Rows[i][38] = miktar_60_90;//60-90 GirisMiktari
                if (fark_60_90 > 0 && miktar_60_90 > 0)
                {
                    dtcikti2.Rows[i][39] = fark_60_90 / miktar_60_90;
                }
                else
                {
                    dtcikti2.Rows[i][39] = 0;
                }
                dtcikti2.Rows[i][40] = miktar_90_120;//90_120 GirisMiktari
                if (fark_90_120 > 0 && miktar_90_120 > 0)
                {
                    dtcikti2.Rows[i][41] = fark_90_120 / miktar_90_120;
                }
                else
                {
                    dtcikti2.Rows[i][41] = 0;
                }
                dtcikti2.Rows[i][42] = miktar_120_150;//120_150 GirisMiktari
                if (fark_120_150 > 0 && miktar_120_150 > 0)
                {
                    dtcikti2.Rows[i][43] = fark_120_150 / miktar_120_150;
                }
                else
                {
                    dtcikti2.Rows[i][43] = 0;
                }
                dtcikti2.Rows[i][44] = miktar_150_180;//150_180 GirisMiktari
                if (fark_150_180 > 0 && miktar_150_180 > 0)
                {
                    dtcikti2.Rows[i][45] = fark_150_180 / miktar_150_180;
                }
                else
                {
                    dtcikti2.Rows[i][45] = 0;
                }
                dtcikti2.Rows[i][46] = miktar_180_240;//180_240  GirisMiktari
                if (fark_180_240 > 0 && miktar_180_240 > 0)
                {
                    dtcikti2.Rows[i][47] = fark_180_240 / miktar_180_240;
                }
                else
                {
                    dtcikti2.Rows[i][47] = 0;
                }
                dtcikti2.Rows[i][48] = miktar_240_360;//240_360 GirisMiktari
                if (fark_240_360 > 0 && miktar_240_360 > 0)
                {
                    dtcikti2.Rows[i][49] = fark_240_360 / miktar_240_360;
                }
                else
                {
                    dtcikti2.Rows[i][49] = 0;
                }
                // Stock that no invoice in any searched year covered stays in toplam_stok_2 and is
                // written to no band. The band quantities can therefore add up to less than the
                // on-hand stock.
                dtcikti2.Rows[i][50] = miktar_360;//360_ustu GirisMiktari
                if (fark_360 > 0 && miktar_360 > 0)
                {
                    dtcikti2.Rows[i][51] = fark_360 / miktar_360;
                }
                else
                {
                    dtcikti2.Rows[i][51] = 0;
                }

                #endregion
            }
            // Only the newly built table is returned; dt and the invoice tables are local to this
            // call.
            return dtcikti2;
        }
        #endregion
    }
}

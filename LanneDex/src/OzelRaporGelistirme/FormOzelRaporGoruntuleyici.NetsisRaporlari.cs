/*
 * Produces three report tables from a Netsis database whose name is passed in as sirket. Each
 * method builds one or more SQL strings, fills a raw DataTable through
 * Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met, and then copies and computes
 * values into a new table with fixed, typed columns. The stock report works out each item's net
 * quantity up to a cutoff date and values it at cost, purchase, sale and last-transaction prices,
 * with and without VAT. The two receivables reports sort each account's debit entries into day
 * ranges past their due date. The salesperson report repeats the per-account logic once for each
 * salesperson and sums the results. The methods are static and share no state, and the aging
 * reports run one extra query for every account.
 */
using DevExpress.XtraBars;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;



namespace LanneDex.OzelRaporGelistirme
{
    public partial class FormOzelRaporGoruntuleyici : DevExpress.XtraEditors.XtraForm
    {
       

        /// <summary>
        /// Returns one row per stock card of the periods in donem, in stock-code order, with
        /// quantity and values as of sonhartarhi. kod1, kod5 and grupkod are used as LIKE patterns,
        /// so SQL wildcards in them take effect. malzemeambarlar and donem are placed into IN (...)
        /// exactly as given, so they must already be comma-separated SQL value lists. An empty
        /// malzemeambarlar means every warehouse counts.
        /// </summary>
        public static DataTable OzelFonksiyonStokDurumRaporlaNetsis(string kod1, string kod5, string grupkod, string malzemeambarlar, DateTime sonhartarhi, string sirket, string donem)
        {

            string Sqlstr = "";

           
            // The SELECT list is built column by column; each piece must end with a comma except
            // the last one before FROM (the SONSATISTARIHI subquery).
            Sqlstr = " SELECT [Kodu]=STOK_KODU,[Adi]=DBO.TRK(STOK_ADI),";

            // While this flag is true, the query returns a constant zero cost and the real unit
            // cost is looked up per row after the query.
            bool maliyetkilitlimi = true;
          
            if (maliyetkilitlimi)
            {

                Sqlstr += "[Brm Maliyeti]=0.00000000,";

            }
            else
            {
                Sqlstr += "[Brm Maliyeti]=(SELECT TOP 1 STHAR_NF FROM " + sirket + ".DBO.TBLSTHAR WHERE  ";

                Sqlstr += " STHAR_HTUR IN('H','J','A') AND STHAR_GCKOD='G'  AND STOK_KODU=ST.STOK_KODU ";

                if (malzemeambarlar != "")
                {
                    Sqlstr += " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
                }

                Sqlstr += " AND STHAR_TARIH<=CONVERT(DATETIME,'" + sonhartarhi.Day.ToString() + "-" + sonhartarhi.Month.ToString() + "-" + sonhartarhi.Year.ToString() + "',103)";

                Sqlstr += "ORDER BY STHAR_TARIH DESC), ";
            }

            // STOKGIRIS1 is the net quantity: lines with STHAR_GCKOD 'G' add their amount and
            // every other line subtracts it. Only lines dated up to the cutoff count. For example,
            // receipts of 100 and 30 and an issue of 45 give 85.
            Sqlstr += "[STOKGIRIS1]=( SELECT SUM(CASE WHEN STHAR_GCKOD = 'G' THEN CONVERT(DECIMAL(15,5),STHAR_GCMIK) ELSE   CONVERT(DECIMAL(15,5),STHAR_GCMIK) * -1 END )";
            // The date literal is built as day-month-year, which SQL Server style 103 reads as
            // dd/mm/yyyy, so it does not depend on the server's language settings.
            Sqlstr += "FROM " + sirket + ".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU  AND STHAR_TARIH<=CONVERT(DATETIME,'" + sonhartarhi.Day.ToString() + "-" + sonhartarhi.Month.ToString() + "-" + sonhartarhi.Year.ToString() + "',103)  ";
            // The same warehouse filter is repeated in every movement subquery so that quantity
            // and last prices come from the same warehouses.
            if (malzemeambarlar != "")
            {
                Sqlstr += " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
            }


            Sqlstr += "  ), ";


            Sqlstr += "[Stok MiktarıCikis]=0, ";
          
            
                Sqlstr += "[SFIYAT]=SATIS_FIAT1,";
                Sqlstr += "[AFIYAT]=ALIS_FIAT1,";
            

            Sqlstr += "KOD_1, KOD_2, KOD_3, GRUP_KODU ,KDV_ORANI,";

            Sqlstr += "[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD1 WHERE GRUP_KOD=ST.KOD_1 ),";
            Sqlstr += "[OZELKOD ACIKLAMA2]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD2 WHERE GRUP_KOD=ST.KOD_2 ),";
            Sqlstr += "[OZELKOD ACIKLAMA3]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD3 WHERE GRUP_KOD=ST.KOD_3 ),";

            Sqlstr += "[BIRIMSETITERS]=0,";

            // CARPANI is the conversion factor between the two units, PAYDA_1 / PAY_1. A zero
            // PAY_1 falls back to PAYDA_1 itself to avoid dividing by zero in SQL. With PAY_1 = 1
            // and PAYDA_1 = 12, the factor is 12.
            Sqlstr += "[CARPANI]=(CASE WHEN PAY_1=0 THEN PAYDA_1/1 ELSE PAYDA_1/PAY_1 END),";

            Sqlstr += "[BRM1]=OLCU_BR1,";
            Sqlstr += "[BRM2]=OLCU_BR2,";

            // Last purchase price: the most recent net price (STHAR_NF) of an incoming line of
            // type '2' and movement type J or H. This subquery has no date limit, so it can come
            // from a line after the cutoff date.
            Sqlstr += "[SONALISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM " + sirket + ".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP='2' AND STHAR_HTUR IN ('J','H') and STHAR_GCKOD='G'  ";
            if (malzemeambarlar != "")
            {
                Sqlstr += " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
            }
            Sqlstr += " ORDER BY STHAR_TARIH DESC ), ";
            // Last sale price: the same lookup for outgoing lines of types '1' or '3'. The
            // last-sale-date subquery further down uses the same conditions, so the price and the
            // date come from the same movement.
            Sqlstr += "[SONSATISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM " + sirket + ".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";
            if (malzemeambarlar != "")
            {
                Sqlstr += " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
            }
            Sqlstr += " ORDER BY STHAR_TARIH DESC ), ";

            Sqlstr += "[BARKOD1]=(BARKOD1),";
            Sqlstr += "[BARKOD2]=(BARKOD2), ";

         Sqlstr += "[OZELKOD ACIKLAMA4]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD4 WHERE GRUP_KOD=ST.KOD_4 ),";
            Sqlstr += "[OZELKOD ACIKLAMA5]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD5 WHERE GRUP_KOD=ST.KOD_5 ), ";

                Sqlstr += "[GRUP ACIKLAMA]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTGRUP WHERE GRUP_KOD=ST.GRUP_KODU ) ,";

                Sqlstr += "[SONSATISTARIHI]=(SELECT TOP 1  (STHAR_TARIH)   FROM " + sirket + ".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";
            if (malzemeambarlar != "")
            {
                Sqlstr += " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
                }

                Sqlstr += " ORDER BY STHAR_TARIH DESC )  ";
            

            Sqlstr += "";
            Sqlstr += "";
            

            // Only stock cards whose SUBE_KODU is in donem are listed.
            Sqlstr += "  FROM " + sirket + ".DBO.TBLSTSABIT ST WHERE  SUBE_KODU IN (" + donem + ")  ";

            // The filter is skipped only for an empty string. A null value passes this check and
            // is turned into an empty LIKE pattern by the ?? below.
            if (!(kod1 == ""))
            {
                // Single quotes are doubled so the value stays inside its SQL string literal.
                Sqlstr += " AND KOD_1 LIKE '" + (kod1 ?? "").Replace("'", "''") + "' ";
            }

            if (!(kod5 == ""))
            {
                Sqlstr += " AND KOD_5 LIKE '" + (kod5 ?? "").Replace("'", "''") + "' ";
            }

            if (!(grupkod == ""))
            {
                Sqlstr += " AND GRUP_KODU LIKE '" + (grupkod ?? "").Replace("'", "''") + "' ";
            }

            Sqlstr += " ORDER BY  STOK_KODU ";

            DataTable dt = new DataTable();
            // The raw result columns are read below by the aliases given in the SELECT list, so
            // renaming an alias here means changing the matching read in the loop.
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, Sqlstr, false);

           

            // The output table is filled by column position, not by name. The order of these
            // Columns.Add calls must stay in step with the index numbers written in the loop.
            DataTable dt_son = new DataTable();

            dt_son.Columns.Add("Malzeme Kodu");
            dt_son.Columns.Add("Malzeme Açıklaması");

            dt_son.Columns.Add("Stok Kod1");
            dt_son.Columns.Add("Stok Kod1 Açıklaması");

            dt_son.Columns.Add("Stok Kod2");
            dt_son.Columns.Add("Stok Kod2 Açıklaması");

            dt_son.Columns.Add("Stok Kod3");
            dt_son.Columns.Add("Stok Kod3 Açıklaması");

            dt_son.Columns.Add("Grup Kodu");
            dt_son.Columns.Add("Birim1");
            dt_son.Columns.Add("Birim2");
            dt_son.Columns.Add("Çarpan", Type.GetType("System.Double"));
            dt_son.Columns.Add("Alış Fiyatı", Type.GetType("System.Double"));
            dt_son.Columns.Add("Satış Fiyatı", Type.GetType("System.Double"));
            dt_son.Columns.Add("StokAnaBrm", Type.GetType("System.Double"));
            dt_son.Columns.Add("StokBrm2", Type.GetType("System.Double"));
            dt_son.Columns.Add("Brüt(Satış Fiyatı) Stok", Type.GetType("System.Double"));
            dt_son.Columns.Add("Brüt(Alış Fiyatı) Stok", Type.GetType("System.Double"));
            dt_son.Columns.Add("Net (Ort.Değer) Stok", Type.GetType("System.Double"));
            dt_son.Columns.Add("Kdv Dahil (Ort.Değer) Stok", Type.GetType("System.Double"));
            dt_son.Columns.Add("Kdv Dahil Brüt(Alış Fiyatı) Stok", Type.GetType("System.Double"));
            dt_son.Columns.Add("Kdv Dahil Brüt(Satış Fiyatı) Stok", Type.GetType("System.Double"));
            dt_son.Columns.Add("Kdv Oranı", Type.GetType("System.Double"));

            dt_son.Columns.Add("Son Alış Fiyatı", Type.GetType("System.Double"));
            dt_son.Columns.Add("Son Satış Fiyatı", Type.GetType("System.Double"));

            dt_son.Columns.Add("Barkod1");
            dt_son.Columns.Add("Barkod2");

            dt_son.Columns.Add("Son Alış Fiyatlı Stok", Type.GetType("System.Double"));
            dt_son.Columns.Add("Son Satış Fiyatlı Stok", Type.GetType("System.Double"));
            dt_son.Columns.Add("Özel Kod4 Açıklaması");
            dt_son.Columns.Add("Özel Kod5 Açıklaması");
            dt_son.Columns.Add("Alış Satış Farkı");
            dt_son.Columns.Add("Grup Açıklaması");


            dt_son.Columns.Add("Son Satış Tarihi", Type.GetType("System.DateTime"));

                        
            // Output row i is added in the same pass, so dt_son.Rows[i] always matches source row
            // dt.Rows[i].
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // These defaults are what a row keeps when a value is missing or can't be parsed.
                // Every number defaults to 0 except the conversion factor, which defaults to 1 so
                // that dividing by it stays harmless.
                double miktargiris = 0;
                double miktarcikis = 0;
                double miktar = 0;
                double birimsetiters = 1;
                double alisfiyat = 0;
                double satisnetfiyat = 0;
                double birimmaliyet = 0;
                double kdv = 0;
                double sonalifiyat = 0;
                double sonsatisfiyat = 0;

                DateTime sonsatistarihi = DateTime.MinValue;


                // Adds an empty row whose cells are then set one index at a time.
                dt_son.Rows.Add(null, null, null);

                string stokkodu = dt.Rows[i]["Kodu"].ToString();

                dt_son.Rows[i][0] = stokkodu;
                dt_son.Rows[i][1] = dt.Rows[i]["Adi"].ToString();


                dt_son.Rows[i][2] = dt.Rows[i]["KOD_1"].ToString();
                dt_son.Rows[i][3] = dt.Rows[i]["OZELKOD ACIKLAMA1"].ToString();

                dt_son.Rows[i][4] = dt.Rows[i]["KOD_2"].ToString();
                dt_son.Rows[i][5] = dt.Rows[i]["OZELKOD ACIKLAMA2"].ToString();

                dt_son.Rows[i][6] = dt.Rows[i]["KOD_3"].ToString();
                dt_son.Rows[i][7] = dt.Rows[i]["OZELKOD ACIKLAMA3"].ToString();

                dt_son.Rows[i][8] = dt.Rows[i]["GRUP_KODU"].ToString();

                dt_son.Rows[i][9] = dt.Rows[i]["BRM1"].ToString();
                dt_son.Rows[i][10] = dt.Rows[i]["BRM2"].ToString();




                try
                {
                    miktargiris = Convert.ToDouble(dt.Rows[i]["STOKGIRIS1"].ToString());
               
                }
                catch { }

                try { kdv = Convert.ToDouble(dt.Rows[i]["KDV_ORANI"].ToString()); }
                catch { }

                try
                {
                    
                    miktarcikis = Convert.ToDouble(dt.Rows[i]["STOKCIKIS1"].ToString());
                }
                catch { }

                try { birimsetiters = Convert.ToDouble(dt.Rows[i]["CARPANI"].ToString()); }
                catch { }

                try
                {
                    birimmaliyet = Convert.ToDouble(dt.Rows[i]["Brm Maliyeti"].ToString());
                }
                catch { }
                // Each row makes one more library call with the active user's NetsisSube, the same
                // warehouse list and cutoff date, and this row's stock code. That call's result
                // replaces whatever the query returned for the unit cost.
                if (maliyetkilitlimi)
                {
                    birimmaliyet = Netsis_Kutuphanesi.NetsisRaporlari.MaliyetBulAnabrm_Fifo(FormMenu.AktifKullanici.NetsisSube, malzemeambarlar, sonhartarhi, true, stokkodu, false, false);
                }

                try { alisfiyat = Convert.ToDouble(dt.Rows[i]["AFIYAT"].ToString());
                   
                }
                catch { }

                try { satisnetfiyat = Convert.ToDouble(dt.Rows[i]["SFIYAT"].ToString());}
                catch { }

                // miktarcikis stays 0 unless its column parses, so the quantity is normally the
                // net STOKGIRIS1 figure alone.
                miktar = miktargiris + miktarcikis;

                try { sonalifiyat = Convert.ToDouble(dt.Rows[i]["SONALISFIYAT"].ToString()); }

                catch { }

                try { sonsatisfiyat = Convert.ToDouble(dt.Rows[i]["SONSATISFIYAT"].ToString()); }

                catch { }
                // When the item has no matching sale, the subquery returns NULL and the date stays
                // DateTime.MinValue.
                try { sonsatistarihi =Convert.ToDateTime( dt.Rows[i]["SONSATISTARIHI"].ToString()); }

                catch { }
                
                // When this flag is "1", the two unit columns are swapped, the quantity is
                // multiplied by the factor, and the unit cost is divided by it. For example, 10
                // boxes at factor 12 become 120 pieces, and a box cost of 24 becomes 2 per piece.
                if (dt.Rows[i]["BIRIMSETITERS"].ToString() == "1")
                {
                    dt_son.Rows[i][9] = dt.Rows[i]["BRM2"].ToString();
                    dt_son.Rows[i][10] = dt.Rows[i]["BRM1"].ToString();
                    miktar = miktar * birimsetiters;
                  
                    birimmaliyet = birimmaliyet / birimsetiters;
                }

                // Columns 14 and 15 show the quantity in the main unit and in the second unit.
                // With 120 units and a factor of 12, they show 120 and 10. A zero factor gives
                // Infinity or NaN here, because double division by zero does not throw.
                dt_son.Rows[i][11] = birimsetiters;
                dt_son.Rows[i][12] = alisfiyat;
                dt_son.Rows[i][13] = satisnetfiyat;
                dt_son.Rows[i][14] = miktar;
                dt_son.Rows[i][15] = miktar / birimsetiters;
                // Each value is quantity times a unit price. Cost value uses the unit cost found
                // above, so it is only as exact as that cost.
                dt_son.Rows[i][16] = (miktar * satisnetfiyat);
                dt_son.Rows[i][17] = (miktar * alisfiyat);
                dt_son.Rows[i][18] = (miktar * birimmaliyet);
                // The VAT-inclusive amounts add kdv percent to the unit price before multiplying
                // by the quantity. For example, 5 units at cost 10 with 18% VAT give 5 × (10 +
                // 1.8) = 59.
                dt_son.Rows[i][19] = (miktar * (birimmaliyet + (birimmaliyet / 100) * kdv));//kdv li brüt net
                dt_son.Rows[i][20] = (miktar * (alisfiyat + (alisfiyat / 100) * kdv));//kdv li alfiyat
                dt_son.Rows[i][21] = (miktar * (satisnetfiyat + (satisnetfiyat / 100) * kdv));//kdv li satsfiyat
                dt_son.Rows[i][22] = kdv;


                dt_son.Rows[i][23] = sonalifiyat;
                dt_son.Rows[i][24] = sonsatisfiyat;

                dt_son.Rows[i][25] = dt.Rows[i]["BARKOD1"].ToString();
                dt_son.Rows[i][26] = dt.Rows[i]["BARKOD2"].ToString();
                // Stock valued at the last purchase and last sale prices. Since those prices are
                // not date-limited, these values can mix a quantity at the cutoff date with later
                // prices.
                dt_son.Rows[i][27] = (sonalifiyat*miktar);
                dt_son.Rows[i][28] = (sonsatisfiyat*miktar);
                dt_son.Rows[i][29] = dt.Rows[i]["OZELKOD ACIKLAMA4"].ToString();
                dt_son.Rows[i][30] = dt.Rows[i]["OZELKOD ACIKLAMA5"].ToString();
                // Markup of the sale price over the purchase price as a percentage text. Sale 150
                // and purchase 100 give 150/100×100−100 = 50, shown as "% 50.00" or "% 50,00"
                // depending on the current culture. A zero purchase price gives a non-numeric text
                // from double division instead of an exception.
                dt_son.Rows[i][31] = "% "+((satisnetfiyat/alisfiyat*100)-100).ToString("N2");

                dt_son.Rows[i][32] = dt.Rows[i]["GRUP ACIKLAMA"].ToString();

                // A missing last-sale date shows as DateTime.MinValue, not as an empty cell.
                dt_son.Rows[i][33] = sonsatistarihi;
            }

            return dt_son;
        }

        /// <summary>
        /// Builds an aging table of receivables with one row per current account, optionally
        /// filtered by salesperson and group code. Each account's debit entries are sorted into day
        /// ranges by how far their due date is past today. With otomatikkapat set, the current
        /// balance is spread over the newest debits first. With bestenbuyuklistele set, accounts
        /// whose balance is below 5 are left out.
        /// </summary>
        public static DataTable OzelFonksiyonCariHesapTutarIslemTarihibazNetsisGuneGore(string Param1CariPlasiyer, string Param2CariGrupKodu, string sirket, bool otomatikkapat, bool bestenbuyuklistele)
        {
            // Today's date is fixed once into @GUNUNTARIHI, in the same style-103 day-month-year
            // form as the stock report, for the date comparison in the SQL.
            string Sqlstr = " DECLARE @GUNUNTARIHI DATETIME=CONVERT(DATETIME,'" + System.DateTime.Today.Date.Day.ToString() + "-" + System.DateTime.Today.Date.Month.ToString() + "-" + System.DateTime.Today.Date.Year.ToString() + "',103) SELECT [Kodu]=DBO.TRK(CARI_KOD),[Adi]=DBO.TRK(CARI_ISIM) ,";


            Sqlstr += " [Grup Sirketi]=(SELECT DBO.TRK(PLASIYER_ACIKLAMA) FROM " + sirket + ".DBO.TBLCARIPLASIYER WHERE  PLASIYER_KODU =CAR.PLASIYER_KODU ),";


            // Bakiye is total debit minus total credit over all of the account's movements. An
            // account with no movements gets NULL here, which is read as 0 below.
            Sqlstr += "[Bakiye]=(SELECT SUM(BORC-ALACAK)  FROM " + sirket + ".DBO.TBLCAHAR WHERE  CARI_KOD=CAR.CARI_KOD ), ";
            Sqlstr += " [Gün Gelmemis]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD=CAR.CARI_KOD  AND  BORC>0 AND  DATEDIFF(dd,@GUNUNTARIHI,VADE_TARIHI)>0    )   ";

            Sqlstr += " from " + sirket + ".DBO.TBLCASABIT CAR	WHERE  1=1    ";

            // Both filters are optional and are compared exactly, not with LIKE. The 1=1 in the
            // WHERE lets each filter start with AND.
            if (Param1CariPlasiyer != "" && Param1CariPlasiyer != null)
            {
                Sqlstr += " AND PLASIYER_KODU='" + Param1CariPlasiyer.Replace("'", "''") + "'";
            }

            if (Param2CariGrupKodu != "" && Param2CariGrupKodu != null)
            {
                Sqlstr += " AND GRUP_KODU='" + Param2CariGrupKodu.Replace("'", "''") + "'";
            }

            Sqlstr += " ORDER BY CARI_KOD ";


            DataTable dt = new DataTable();
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt, Sqlstr, true);
            //--------------------------------
            DataTable dt2 = new DataTable();
            // Rows are added positionally with Rows.Add, so the values in each Add call must
            // follow this column order.
            dt2.Columns.Add("CariKodu");
            dt2.Columns.Add("CariAdi");
            dt2.Columns.Add("Plasiyer");
            dt2.Columns.Add("Bakiyesi", Type.GetType("System.Decimal"));
            dt2.Columns.Add("Günü Gelmemiş", Type.GetType("System.Decimal"));
            dt2.Columns.Add("0-15 Gün", Type.GetType("System.Decimal"));
            dt2.Columns.Add("16-30 Gün", Type.GetType("System.Decimal"));
            dt2.Columns.Add("31-45 Gün", Type.GetType("System.Decimal"));
            dt2.Columns.Add("46-60 Gün", Type.GetType("System.Decimal"));
            dt2.Columns.Add("61-75 Gün", Type.GetType("System.Decimal"));
            dt2.Columns.Add("76-90 Gün", Type.GetType("System.Decimal"));
            dt2.Columns.Add("91 Gün Üstü", Type.GetType("System.Decimal"));
            dt2.Columns.Add("Toplam", Type.GetType("System.Decimal"));




            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Column positions follow the SELECT order: 0 code, 1 name, 2 salesperson
                // description (aliased Grup Sirketi), 3 balance.
                string Cari_kod = dt.Rows[i][0].ToString();
                string Cari_ad = dt.Rows[i][1].ToString();
                string plasiyeradi = dt.Rows[i][2].ToString();

                if (plasiyeradi == "" || plasiyeradi == null)
                {
                    plasiyeradi = "";
                }

                decimal bakiyeson = 0;
                // A NULL or unparsable balance leaves bakiyeson at 0.
                try
                {
                    bakiyeson = Convert.ToDecimal(dt.Rows[i][3].ToString());
                }
                catch
                {

                }

                // This copy of the balance is used up as it is spread over the debit entries when
                // otomatikkapat is set.
                decimal kalanbakiye30gun = bakiyeson;

                // The ORDER BY TARIH DESC below puts the newest debit entries first, which decides
                // which entries receive the balance first when it is spread. ACIKTUTAR is the part
                // of each debit not yet closed.
                string Sqlstr2 = "SELECT TARIH ,VADE_TARIHI ,BELGE_NO ,BORC,[ACIKTUTAR]=(BORC-KAPATILMIS_TUTAR)   FROM " + sirket + ".DBO.TBLCAHAR   ";
                Sqlstr2 += " WHERE CARI_KOD='" + Cari_kod.Replace("'", "''") + "' and BORC>0 ";

                Sqlstr2 += " ORDER BY TARIH DESC ";
                DataTable dt3 = new DataTable();
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt3, Sqlstr2, true);

                decimal gmg = 0;
                decimal d15 = 0;
                decimal d30 = 0;
                decimal d45 = 0;
                decimal d60 = 0;
                decimal d75 = 0;
                decimal d90 = 0;
                decimal d91 = 0;

                for (int j = 0; j < dt3.Rows.Count + 1; j++)
                {
                    DateTime dtar = DateTime.MinValue;
                    try
                    {
                        dtar = Convert.ToDateTime(dt3.Rows[j][0].ToString());
                    }
                    catch
                    {
                    }

                    DateTime dtdue = DateTime.MinValue;
                    try
                    {
                        dtdue = Convert.ToDateTime(dt3.Rows[j][1].ToString());
                    }
                    catch
                    {
                    }


                    // Both operands are whole dates, so TotalDays is a whole number: the days the
                    // entry is past due. Zero or negative means it is not yet due.
                    System.TimeSpan difference = System.DateTime.Today.Date - dtdue.Date;


                    decimal borc = 0;
                    try
                    {
                        // Column 3 is the full debit (BORC), used when the balance is spread.
                        // Column 4 is the still-open amount (ACIKTUTAR), used otherwise.
                        borc = Convert.ToDecimal(dt3.Rows[j][otomatikkapat ? 3 : 4].ToString());
                    }
                    catch
                    {
                    }

                    // The remaining balance is spread over the newest debits first. For example, a
                    // balance of 1000 with debits of 600, 500 and 300 (newest first) gives 600,
                    // then 400 (the rest), then 0. The amounts in the day ranges therefore add up
                    // to the balance when it is positive.
                    if (otomatikkapat)
                    {
                        if (kalanbakiye30gun > 0)
                        {
                            if (kalanbakiye30gun > borc)
                            {
                                kalanbakiye30gun = kalanbakiye30gun - borc;//bakiyeden çıkıyor

                            }
                            else
                            {
                                borc = kalanbakiye30gun;
                                kalanbakiye30gun = 0;

                            }
                        }
                        else
                        {
                            // Once the balance is used up, or if it was zero or negative to begin
                            // with, older debits count as 0.
                            borc = 0;
                        }
                    }


                    // Not-yet-due amounts go to gmg. The ranges below go by days past due: 1–14 to
                    // "0-15 Gün", 15–29 to "16-30 Gün", and so on in steps of 15, with 90 and more
                    // in "91 Gün Üstü". For example, 20 days past due goes to d30.
                    if (difference.TotalDays <= 0)
                    {
                        gmg = gmg + borc;
                    }

                    if (difference.TotalDays > 0 && difference.TotalDays < 15)
                    {
                        d15 = d15 + borc;
                    }

                    else if (difference.TotalDays > 14 && difference.TotalDays < 30)
                    {
                        d30 = d30 + borc;
                    }

                    else if (difference.TotalDays > 29 && difference.TotalDays < 45)
                    {
                        d45 = d45 + borc;
                    }

                    else if (difference.TotalDays > 44 && difference.TotalDays < 60)
                    {
                        d60 = d60 + borc;

                    }


                    else if (difference.TotalDays > 59 && difference.TotalDays < 75)
                    {
                        d75 = d75 + borc;
                    }

                    else if (difference.TotalDays > 74 && difference.TotalDays < 90)
                    {
                        d90 = d90 + borc;
                    }

                    else if (difference.TotalDays > 89)
                    {
                        d91 = d91 + borc;
                    }
                }

                // Accounts with a balance of 5 or more are always listed. Lower balances,
                // including negative ones, are listed only when bestenbuyuklistele is false. The
                // Toplam column repeats the balance, not the sum of the day ranges.
                if (bakiyeson >= 5)
                {
                    dt2.Rows.Add(Cari_kod, Cari_ad, plasiyeradi, bakiyeson, gmg, d15, d30, d45, d60, d75, d90, d91, bakiyeson);

                }

                else { if (!bestenbuyuklistele) { dt2.Rows.Add(Cari_kod, Cari_ad, plasiyeradi, bakiyeson, gmg, d15, d30, d45, d60, d75, d90, d91, bakiyeson); } }

            }

            return dt2;
        }

        /// <summary>
        /// Builds one aging row per salesperson code in Param1plasiyerkodlarisqlin. For each
        /// salesperson, that salesperson's accounts are aged as in the per-account report and the
        /// results are summed. Only accounts with a positive balance add to the totals. The query
        /// count grows with salespeople times accounts.
        /// </summary>
        public static DataTable OzelFonksiyonPlasiyerToplamiTutarIslemTarihibazNetsisGuneGore(string Param1plasiyerkodlarisqlin, string Param3CariGrupKodu, string sirket, bool otomatikkapat)
        {
            // Param1plasiyerkodlarisqlin is placed into IN (...) as it stands, so it must already
            // be a comma-separated list of quoted codes. Salespeople missing from TBLCARIPLASIYER
            // get no row.
            string Sqlstr = "SELECT PLASIYER_KODU,DBO.TRK (PLASIYER_ACIKLAMA) FROM " + sirket + ".DBO.TBLCARIPLASIYER WHERE PLASIYER_KODU IN("+Param1plasiyerkodlarisqlin+")     ";

            DataTable dtplasiyerlist = new DataTable();
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dtplasiyerlist, Sqlstr, true);

            DataTable dt2 = new DataTable();
            dt2.Columns.Add("PlasiyerKodu");
            dt2.Columns.Add("PlasiyerAdi");
            dt2.Columns.Add("ToplamBakiyesi", Type.GetType("System.Decimal"));
            dt2.Columns.Add("Günü Gelmemiş", Type.GetType("System.Decimal"));
            dt2.Columns.Add("0-15 Gün", Type.GetType("System.Decimal"));
            dt2.Columns.Add("16-30 Gün", Type.GetType("System.Decimal"));
            dt2.Columns.Add("31-45 Gün", Type.GetType("System.Decimal"));
            dt2.Columns.Add("46-60 Gün", Type.GetType("System.Decimal"));
            dt2.Columns.Add("61-75 Gün", Type.GetType("System.Decimal"));
            dt2.Columns.Add("76-90 Gün", Type.GetType("System.Decimal"));
            dt2.Columns.Add("91 Gün Üstü", Type.GetType("System.Decimal"));
            dt2.Columns.Add("Toplam", Type.GetType("System.Decimal"));

            // Every listed salesperson gets a row, even when none of their accounts adds anything,
            // in which case all totals stay 0.
            foreach (DataRow dtplasiyeritem in dtplasiyerlist.Rows)
            {
                string plasiyerkodu = dtplasiyeritem[0].ToString();
                string plasiyeradi = dtplasiyeritem[1].ToString();

                decimal bakiyetoplam = 0;
                decimal gmgtoplam = 0;
                decimal d15toplam = 0;
                decimal d30toplam = 0;
                decimal d45toplam = 0;
                decimal d60toplam = 0;
                decimal d75toplam = 0;
                decimal d90toplam = 0;
                decimal d91toplam = 0;
                decimal d_toplam = 0;


                // Same account query as the per-account report, but always limited to the current
                // salesperson and optionally to Param3CariGrupKodu.
                string Sqlstr2 = " DECLARE @GUNUNTARIHI DATETIME=CONVERT(DATETIME,'" + System.DateTime.Today.Date.Day.ToString() + "-" + System.DateTime.Today.Date.Month.ToString() + "-" + System.DateTime.Today.Date.Year.ToString() + "',103) SELECT [Kodu]=DBO.TRK(CARI_KOD),[Adi]=DBO.TRK(CARI_ISIM) ,";


                Sqlstr2 += " [Grup Sirketi]=(SELECT DBO.TRK(PLASIYER_ACIKLAMA) FROM " + sirket + ".DBO.TBLCARIPLASIYER WHERE  PLASIYER_KODU =CAR.PLASIYER_KODU ),";


                Sqlstr2 += "[Bakiye]=(SELECT SUM(BORC-ALACAK)  FROM " + sirket + ".DBO.TBLCAHAR WHERE  CARI_KOD=CAR.CARI_KOD ), ";
                Sqlstr2 += " [Gün Gelmemis]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD=CAR.CARI_KOD  AND  BORC>0 AND  DATEDIFF(dd,@GUNUNTARIHI,VADE_TARIHI)>0    )   ";

                Sqlstr2 += " from " + sirket + ".DBO.TBLCASABIT CAR	WHERE  1=1    ";

                Sqlstr2 += " AND PLASIYER_KODU='" + plasiyerkodu.Replace("'", "''") + "'";
                

                if (Param3CariGrupKodu != "" && Param3CariGrupKodu != null)
                {
                    Sqlstr2 += " AND GRUP_KODU='" + Param3CariGrupKodu.Replace("'", "''") + "'";
                }
                
                Sqlstr2 += " ORDER BY CARI_KOD ";



                DataTable dtcarihesaplar = new DataTable();
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dtcarihesaplar, Sqlstr2, true);

                for (int i = 0; i < dtcarihesaplar.Rows.Count; i++)
                {
                    string Cari_kod = dtcarihesaplar.Rows[i][0].ToString();
                    string Cari_ad = dtcarihesaplar.Rows[i][1].ToString();
                    string CariPlas_ad = dtcarihesaplar.Rows[i][2].ToString();

                    if (CariPlas_ad == "" || CariPlas_ad == null)
                    {
                        CariPlas_ad = "";
                    }

                    // A NULL or unparsable balance counts as 0, which also keeps the account out
                    // of the totals below.
                    decimal bakiyecariler = 0;
                    try
                    {
                        bakiyecariler = Convert.ToDecimal(dtcarihesaplar.Rows[i][3].ToString());
                    }
                    catch
                    {

                    }

                    // Remaining balance for spreading over this account's debits when
                    // otomatikkapat is set, newest first, exactly as in the per-account report.
                    decimal kalan30gun = bakiyecariler;

                    // Debit entries of this account only, newest first. The order matters for how
                    // the balance is spread.
                    string Sqlstr3 = "SELECT TARIH ,VADE_TARIHI ,BELGE_NO ,BORC,[ACIKTUTAR]=(BORC-KAPATILMIS_TUTAR)   FROM " + sirket + ".DBO.TBLCAHAR   ";
                    Sqlstr3 += " WHERE CARI_KOD='" + Cari_kod.Replace("'", "''") + "' and BORC>0 ";

                    Sqlstr3 += " ORDER BY TARIH DESC ";
                    DataTable dt3 = new DataTable();
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dt3, Sqlstr3, true);

                    decimal gmg = 0;
                    decimal d15 = 0;
                    decimal d30 = 0;
                    decimal d45 = 0;
                    decimal d60 = 0;
                    decimal d75 = 0;
                    decimal d90 = 0;
                    decimal d91 = 0;

                    for (int j = 0; j < dt3.Rows.Count + 1; j++)
                    {
                        DateTime dtar = DateTime.MinValue;
                        try
                        {
                            dtar = Convert.ToDateTime(dt3.Rows[j][0].ToString());
                        }
                        catch
                        {
                        }

                        DateTime dtdue = DateTime.MinValue;
                        try
                        {
                            dtdue = Convert.ToDateTime(dt3.Rows[j][1].ToString());
                        }
                        catch
                        {
                        }


                        // Days past due. Here the day ranges form one else-if chain with the same
                        // limits as the per-account report, so each entry lands in exactly one
                        // range.
                        System.TimeSpan difference = System.DateTime.Today.Date - dtdue.Date;

                        decimal borc = 0;
                        try
                        {
                            // The full debit is used when the balance is spread, and the open
                            // amount otherwise.
                            borc = Convert.ToDecimal(dt3.Rows[j][otomatikkapat ? 3 : 4].ToString());
                        }
                        catch
                        {
                        }

                        // The balance is spread over the newest debits until it runs out; after
                        // that, debits add 0.
                        if (otomatikkapat)
                        {
                            if (kalan30gun > 0)
                            {

                                if (kalan30gun > borc)
                                {
                                    kalan30gun = kalan30gun - borc;
                                }
                                else
                                {
                                    borc = kalan30gun;
                                    kalan30gun = 0;

                                }
                            }
                            else
                            {
                                borc = 0;
                            }
                        }

                        if (difference.TotalDays <= 0)
                        {
                            gmg = gmg + borc;
                        }
                        else if (difference.TotalDays > 0 && difference.TotalDays < 15)
                        {
                            d15 = d15 + borc;
                        }
                        else if (difference.TotalDays > 14 && difference.TotalDays < 30)
                        {
                            d30 = d30 + borc;
                        }
                        else if (difference.TotalDays > 29 && difference.TotalDays < 45)
                        {
                            d45 = d45 + borc;
                        }
                        else if (difference.TotalDays > 44 && difference.TotalDays < 60)
                        {
                            d60 = d60 + borc;
                        }
                        else if (difference.TotalDays > 59 && difference.TotalDays < 75)
                        {
                            d75 = d75 + borc;
                        }
                        else if (difference.TotalDays > 74 && difference.TotalDays < 90)
                        {
                            d90 = d90 + borc;
                        }
                        else if (difference.TotalDays > 89)
                        {
                            d91 = d91 + borc;
                        }

                    }

                    // Accounts with a zero or negative balance are skipped entirely, so credit
                    // balances do not lower a salesperson's totals.
                    if (bakiyecariler > 0)
                    {


                        bakiyetoplam = bakiyetoplam + bakiyecariler;
                        gmgtoplam = gmgtoplam + gmg;
                        d15toplam = d15toplam + d15;
                        d30toplam = d30toplam + d30;
                        d45toplam = d45toplam + d45;
                        d60toplam = d60toplam + d60;
                        d75toplam = d75toplam + d75;
                        d90toplam = d90toplam + d90;
                        d91toplam = d91toplam + d91;
                        // d_toplam gathers the same balances as bakiyetoplam, so the Toplam column
                        // equals ToplamBakiyesi.
                        d_toplam = d_toplam + bakiyecariler;

                    }

                }

                // Values follow the column order defined for dt2 above, because Rows.Add fills by
                // position.
                dt2.Rows.Add(plasiyerkodu, plasiyeradi, bakiyetoplam, gmgtoplam, d15toplam, d30toplam, d45toplam, d60toplam, d75toplam, d90toplam, d91toplam, d_toplam);

            }

            return dt2;
        }

    }
}

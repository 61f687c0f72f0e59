/*
 * Builds three stock and customer-account reports for the mobile report viewer by composing SQL
 * over the company database named in `sirket` and reshaping the results into new DataTables with
 * fixed column layouts. The stock report runs one query with many correlated subqueries per item.
 * It then computes quantities, values and tax-inclusive totals in C#, taking each item's unit cost
 * from a separate per-item FIFO call. The two ageing reports load customers with their balances,
 * then run one detail query per customer over its debit lines. They spread each line's amount into
 * due-date buckets, optionally allotting the balance to the newest debits first. The salesperson
 * report repeats the customer pass once per salesperson and sums the buckets.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LanneDex.MobilRaporSistemi
{
    public partial class FormMobilRaporGoruntuleyici : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil; null yields an empty string, so callers can concatenate the result
        /// directly.
        /// </summary>
        private static string TirnakKacir(string deger)
        {
            if (deger == null)
                return "";
            return deger.Replace("'", "''");
        }

        /// <summary>
        /// Returns one row per item of TBLSTSABIT whose branch code is in `donem`, with the net
        /// quantity as of `sonhartarhi` and values derived from it. `malzemeambarlar` and `donem`
        /// are pasted verbatim into IN (...) lists, so they must already be formatted SQL lists. An
        /// empty `malzemeambarlar` means no depot filter. An empty `kod1`, `kod5` or `grupkod`
        /// drops that filter.
        /// </summary>
        public static System.Data.DataTable OzelFonksiyonStokDurumRaporlaNetsis(string kod1, string kod5, string grupkod,string malzemeambarlar,DateTime sonhartarhi,string sirket,string donem)
        {
            string sqlcmd = "";
            // Every subquery below is correlated on the outer alias ST, so each item row carries
            // its own movement totals, last prices and code descriptions in a single round trip.
            sqlcmd = " SELECT [Kodu]=STOK_KODU,[Adi]=DBO.TRK(STOK_ADI),";
            
            Boolean fifomigimi1 = true;

            if (fifomigimi1)
                 sqlcmd += "[Brm Maliyeti]=0.00000000,";
            else {
                sqlcmd += "[Brm Maliyeti]=(SELECT TOP 1 STHAR_NF FROM " + sirket + ".DBO.TBLSTHAR WHERE  ";
                sqlcmd += " STHAR_HTUR IN('H','J','A') AND STHAR_GCKOD='G'  AND STOK_KODU=ST.STOK_KODU ";
                if (malzemeambarlar != "")
                    sqlcmd += " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
                sqlcmd += " AND STHAR_TARIH<=CONVERT(DATETIME,'" + sonhartarhi.Day.ToString() + "-" + sonhartarhi.Month.ToString() + "-" + sonhartarhi.Year.ToString() + "',103)";
                sqlcmd += "ORDER BY STHAR_TARIH DESC), ";
            
            }

            // Net quantity: rows with STHAR_GCKOD 'G' add their quantity and all other rows
            // subtract it. For example, 100 in and 30 out give 70. SUM over no rows gives NULL,
            // which becomes 0 in C#.
            sqlcmd += "[STOKGIRIS1]=( SELECT SUM(CASE WHEN STHAR_GCKOD = 'G' THEN CONVERT(DECIMAL(15,5),STHAR_GCMIK) ELSE   CONVERT(DECIMAL(15,5),STHAR_GCMIK) * -1 END )";
            // The cutoff date is written as day-month-year and parsed with style 103 (day first),
            // so the string order must match that style. The comparison is inclusive of the
            // cutoff.
            sqlcmd += "FROM " + sirket + ".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU  AND STHAR_TARIH<=CONVERT(DATETIME,'" + sonhartarhi.Day.ToString() + "-" + sonhartarhi.Month.ToString() + "-" + sonhartarhi.Year.ToString() + "',103)  ";
            // The same optional depot filter is repeated in each movement subquery so quantity and
            // last prices are measured over the same depots.
            if (malzemeambarlar != "")
                    sqlcmd += " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
                
            sqlcmd += "  ), ";
            sqlcmd += "[Stok MiktarıCikis]=0, ";
            sqlcmd += "[SFIYAT]=SATIS_FIAT1,";
            sqlcmd += "[AFIYAT]=ALIS_FIAT1,";
            sqlcmd += "KOD_1, KOD_2, KOD_3, GRUP_KODU ,KDV_ORANI,";
            sqlcmd += "[OZELKOD ACIKLAMA1]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD1 WHERE GRUP_KOD=ST.KOD_1 ),";
            sqlcmd += "[OZELKOD ACIKLAMA2]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD2 WHERE GRUP_KOD=ST.KOD_2 ),";
            sqlcmd += "[OZELKOD ACIKLAMA3]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD3 WHERE GRUP_KOD=ST.KOD_3 ),";
            sqlcmd += "[BIRIMSETITERS]=0,";
            // Converts between the two units. With PAY_1 = 1 and PAYDA_1 = 12 the factor is 12.
            // When PAY_1 is 0 the division by it is avoided and PAYDA_1 is used as is.
            sqlcmd += "[CARPANI]=(CASE WHEN PAY_1=0 THEN PAYDA_1/1 ELSE PAYDA_1/PAY_1 END),";
            sqlcmd += "[BRM1]=OLCU_BR1,";
            sqlcmd += "[BRM2]=OLCU_BR2,";
            // The newest row by STHAR_TARIH among 'G' movements with STHAR_FTIRSIP '2' and
            // STHAR_HTUR J or H supplies the net price. Quantity is ignored and only the latest
            // matching row counts.
            sqlcmd += "[SONALISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM " + sirket + ".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP='2' AND STHAR_HTUR IN ('J','H') and STHAR_GCKOD='G'  ";
            if (malzemeambarlar != "")
                sqlcmd += " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
            sqlcmd += " ORDER BY STHAR_TARIH DESC ), ";
            // Bunlar miktarı hesaba katmaz amaaa fatura tipine göre son alış fatura tarihinin olduğu fiyat
            sqlcmd += "[SONSATISFIYAT]=(SELECT TOP 1  (STHAR_NF)   FROM " + sirket + ".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";
            if (malzemeambarlar != "")
                    sqlcmd += " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
                sqlcmd += " ORDER BY STHAR_TARIH DESC ), ";
            
                // Bunlar miktarı hesaba katmaz amaaa fatura tipine göre son SATIŞ fatura tarihinin olduğu fiyat
           
            sqlcmd += "[BARKOD1]=(BARKOD1),";
            sqlcmd += "[BARKOD2]=(BARKOD2), ";
            sqlcmd += "[OZELKOD ACIKLAMA4]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD4 WHERE GRUP_KOD=ST.KOD_4 ),";
            sqlcmd += "[OZELKOD ACIKLAMA5]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM " + sirket + ".DBO.TBLSTOKKOD5 WHERE GRUP_KOD=ST.KOD_5 ), ";
            sqlcmd += "[GRUP ACIKLAMA]=(SELECT TOP 1 DBO.TRK(GRUP_ISIM) FROM "+sirket+".DBO.TBLSTGRUP WHERE GRUP_KOD=ST.GRUP_KODU ) ,";
            // Uses the same filters and ordering as SONSATISFIYAT, so the date and the price
            // normally come from the same latest outgoing row. Unlike STOKGIRIS1, it has no cutoff
            // date.
            sqlcmd += "[SONSATISTARIHI]=(SELECT TOP 1  (STHAR_TARIH)   FROM " + sirket + ".DBO.TBLSTHAR WHERE STOK_KODU=ST.STOK_KODU AND STHAR_FTIRSIP IN('1','3') AND  STHAR_HTUR IN ('J','H') and STHAR_GCKOD='C'  ";
            if (malzemeambarlar != "")
                    sqlcmd += " AND DEPO_KODU IN (" + malzemeambarlar + ")  ";
                sqlcmd += " ORDER BY STHAR_TARIH DESC )  ";
               
           
            // Only items whose SUBE_KODU is in the pasted `donem` list are read.
            sqlcmd += "  FROM "+sirket+".DBO.TBLSTSABIT ST WHERE  SUBE_KODU IN ("+donem+")  ";
            // LIKE is used rather than =, so callers may pass SQL wildcards such as % in these
            // codes. Quotes are doubled first.
            if (kod1 != "")
                sqlcmd += " AND KOD_1 LIKE '" + TirnakKacir(kod1) + "' ";
            if (kod5 != "")
                sqlcmd += " AND KOD_5 LIKE '" + TirnakKacir(kod5) + "' ";
            if (grupkod != "")
                sqlcmd += " AND GRUP_KODU LIKE '" + TirnakKacir(grupkod) + "' ";
            sqlcmd += " ORDER BY  STOK_KODU ";
            System.Data.DataTable dttablegonderilen = new System.Data.DataTable();
            // Fills `dttablegonderilen` with the query result. The rest of the method reads its
            // columns by the aliases chosen above, so renaming an alias requires changing the
            // matching read.
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(dttablegonderilen, sqlcmd, false);
            
            // The output table is written by column position below (0 to 33), so the order of
            // these Add calls must stay in step with every dt.Rows[j][n] assignment.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("Malzeme Kodu");
            dt.Columns.Add("Malzeme Açıklaması");
            dt.Columns.Add("Stok Kod1");
            dt.Columns.Add("Stok Kod1 Açıklaması");
            dt.Columns.Add("Stok Kod2");
            dt.Columns.Add("Stok Kod2 Açıklaması");
            dt.Columns.Add("Stok Kod3");
            dt.Columns.Add("Stok Kod3 Açıklaması");
            dt.Columns.Add("Grup Kodu");
            dt.Columns.Add("Birim1");
            dt.Columns.Add("Birim2");
            dt.Columns.Add("Çarpan", System.Type.GetType("System.Double"));
            dt.Columns.Add("Alış Fiyatı", System.Type.GetType("System.Double"));
            dt.Columns.Add("Satış Fiyatı", System.Type.GetType("System.Double"));
            dt.Columns.Add("StokAnaBrm", System.Type.GetType("System.Double"));
            dt.Columns.Add("StokBrm2", System.Type.GetType("System.Double"));
            dt.Columns.Add("Brüt(Satış Fiyatı) Stok", System.Type.GetType("System.Double"));
            dt.Columns.Add("Brüt(Alış Fiyatı) Stok", System.Type.GetType("System.Double"));
            dt.Columns.Add("Net (Ort.Değer) Stok", System.Type.GetType("System.Double"));
            dt.Columns.Add("Kdv Dahil (Ort.Değer) Stok", System.Type.GetType("System.Double"));
            dt.Columns.Add("Kdv Dahil Brüt(Alış Fiyatı) Stok", System.Type.GetType("System.Double"));
            dt.Columns.Add("Kdv Dahil Brüt(Satış Fiyatı) Stok", System.Type.GetType("System.Double"));
            dt.Columns.Add("Kdv Oranı", System.Type.GetType("System.Double"));
            dt.Columns.Add("Son Alış Fiyatı", System.Type.GetType("System.Double"));
            dt.Columns.Add("Son Satış Fiyatı", System.Type.GetType("System.Double"));
            dt.Columns.Add("Barkod1");
            dt.Columns.Add("Barkod2");
            dt.Columns.Add("Son Alış Fiyatlı Stok", System.Type.GetType("System.Double"));
            dt.Columns.Add("Son Satış Fiyatlı Stok", System.Type.GetType("System.Double"));
            dt.Columns.Add("Özel Kod4 Açıklaması");
            dt.Columns.Add("Özel Kod5 Açıklaması");
            dt.Columns.Add("Alış Satış Farkı");
            dt.Columns.Add("Grup Açıklaması");
            dt.Columns.Add("Son Satış Tarihi", System.Type.GetType("System.DateTime"));

            // One output row is added per source row, which keeps index j valid for both tables.
            for (int j = 0; j < dttablegonderilen.Rows.Count; j++)
            {
                // Defaults stand in whenever a source value is missing. `carpani` starts at 1 so
                // later divisions by it stay finite if the factor cannot be read.
                double adet1 = 0;
                double adet2 = 0;
                double topadet = 0;
                double carpani = 1;
                double maliyet = 0;
                double alisfiyat = 0;
                double satisfiyat = 0;
                double alistutar = 0;
                double kdvoran = 0;
                double sonalisfiyati = 0;
                double sonsatisfiyati = 0;

                DateTime sonsatistarihi = DateTime.MinValue;
                //Veriler Aktarılıyor
                
                dt.Rows.Add();
                string malzemekodu = dttablegonderilen.Rows[j]["Kodu"].ToString();
                // dt.Rows[j] exists because a row was just appended and both tables grow in
                // lockstep from index 0.
                dt.Rows[j][0] = malzemekodu;
                dt.Rows[j][1] = dttablegonderilen.Rows[j]["Adi"].ToString();
                dt.Rows[j][2] = dttablegonderilen.Rows[j]["KOD_1"].ToString();
                dt.Rows[j][3] = dttablegonderilen.Rows[j]["OZELKOD ACIKLAMA1"].ToString();
                dt.Rows[j][4] = dttablegonderilen.Rows[j]["KOD_2"].ToString();
                dt.Rows[j][5] = dttablegonderilen.Rows[j]["OZELKOD ACIKLAMA2"].ToString();
                dt.Rows[j][6] = dttablegonderilen.Rows[j]["KOD_3"].ToString();
                dt.Rows[j][7] = dttablegonderilen.Rows[j]["OZELKOD ACIKLAMA3"].ToString();
                dt.Rows[j][8] = dttablegonderilen.Rows[j]["GRUP_KODU"].ToString();
                dt.Rows[j][9] = dttablegonderilen.Rows[j]["BRM1"].ToString();
                dt.Rows[j][10] = dttablegonderilen.Rows[j]["BRM2"].ToString();
                

                try
                {
                    adet1 = Convert.ToDouble(dttablegonderilen.Rows[j]["STOKGIRIS1"].ToString());
                }
                catch { }
                try
                {
                    kdvoran = Convert.ToDouble(dttablegonderilen.Rows[j]["KDV_ORANI"].ToString());
                }
                catch { }
                try
                {
                    adet2 = Convert.ToDouble(dttablegonderilen.Rows[j]["STOKCIKIS1"].ToString());
                }
                catch { }
                try
                {
                    carpani = Convert.ToDouble(dttablegonderilen.Rows[j]["CARPANI"].ToString());
                }
                catch { }
                try
                {
                    maliyet = Convert.ToDouble(dttablegonderilen.Rows[j]["Brm Maliyeti"].ToString());
                }
                catch { }
                if (fifomigimi1)
                {
                    // The per-item FIFO cost replaces the SQL value. The branch is taken from the
                    // active user's setting, while depots and cutoff date come from this method's
                    // arguments.
                    maliyet = Netsis_Kutuphanesi.NetsisRaporlari.MaliyetBulAnabrm_Fifo(FormMenu.AktifKullanici.NetsisSube, malzemeambarlar, sonhartarhi, true, malzemekodu, false, false);
                }
                try
                {
                    alisfiyat = Convert.ToDouble(dttablegonderilen.Rows[j]["AFIYAT"].ToString());
                }
                catch { }
                try
                {
                    satisfiyat = Convert.ToDouble(dttablegonderilen.Rows[j]["SFIYAT"].ToString());
                }
                catch { }
                // Total quantity in the main unit is what all value columns below are multiplied
                // by.
                topadet = adet1 + adet2;
                try
                {
                    sonalisfiyati = Convert.ToDouble(dttablegonderilen.Rows[j]["SONALISFIYAT"].ToString());
                }
                catch { }
                
                // Ürünü son alış fiyatı
                try
                {
                    sonsatisfiyati = Convert.ToDouble(dttablegonderilen.Rows[j]["SONSATISFIYAT"].ToString());
                }
                catch { }
                
                // Ürünü son SATIŞ fiyatı
                try
                {
                    // A NULL date, for an item with no matching sale, fails conversion and leaves
                    // DateTime.MinValue in the output.
                    sonsatistarihi = Convert.ToDateTime(dttablegonderilen.Rows[j]["SONSATISTARIHI"].ToString());
                }
                catch { }
                // Ürünü son SATIŞ tarihi

                if (dttablegonderilen.Rows[j]["BIRIMSETITERS"].ToString() == "1")
                {
                    dt.Rows[j][9] = dttablegonderilen.Rows[j]["BRM2"].ToString();
                    dt.Rows[j][10] = dttablegonderilen.Rows[j]["BRM1"].ToString();
                    topadet = topadet * carpani;
                    maliyet = maliyet / carpani;
                }
                // From here every column is filled by position, following the layout declared
                // above.
                dt.Rows[j][11] = carpani;
                dt.Rows[j][12] = alisfiyat;
                dt.Rows[j][13] = satisfiyat;
                dt.Rows[j][14] = topadet;
                // Quantity in the second unit. For example, 24 in the main unit with a factor of
                // 12 gives 2.
                dt.Rows[j][15] = topadet / carpani;
                dt.Rows[j][16] = topadet * satisfiyat;
                dt.Rows[j][17] = topadet * alisfiyat;
                dt.Rows[j][18] = topadet * maliyet;
                // Tax-inclusive value adds kdvoran percent to the unit amount. Cost 10 at rate 18
                // gives 10 + 10/100*18 = 11.8 per unit, and 5 units give 59.
                dt.Rows[j][19] = topadet * (maliyet + maliyet / 100 * kdvoran);
                dt.Rows[j][20] = topadet * (alisfiyat + alisfiyat / 100 * kdvoran);
                dt.Rows[j][21] = topadet * (satisfiyat + satisfiyat / 100 * kdvoran);
                dt.Rows[j][22] = kdvoran;
                dt.Rows[j][23] = sonalisfiyati;
                dt.Rows[j][24] = sonsatisfiyati;
                dt.Rows[j][25] = dttablegonderilen.Rows[j]["BARKOD1"].ToString();
                dt.Rows[j][26] = dttablegonderilen.Rows[j]["BARKOD2"].ToString();
                // Stock valued at the last purchase and last sale prices. Either value is 0 when
                // no matching movement exists.
                dt.Rows[j][27] = sonalisfiyati * topadet;
                dt.Rows[j][28] = sonsatisfiyati * topadet;
                dt.Rows[j][29] = dttablegonderilen.Rows[j]["OZELKOD ACIKLAMA4"].ToString();
                dt.Rows[j][30] = dttablegonderilen.Rows[j]["OZELKOD ACIKLAMA5"].ToString();
                // Markup of sales over purchase price. Sales 120 and purchase 100 give
                // (120/100*100) - 100 = 20, shown as "% 20.00" in the current culture's number
                // format. A purchase price of 0 makes the double division produce Infinity or NaN,
                // and that is what gets formatted.
                dt.Rows[j][31] = "% " + ((satisfiyat / alisfiyat * 100) - 100).ToString("N2");
                dt.Rows[j][32] = dttablegonderilen.Rows[j]["GRUP ACIKLAMA"].ToString();
                dt.Rows[j][33] = sonsatistarihi;
            }
            return dt;
        }








        
        /// <summary>
        /// Returns one row per customer with its balance and the open debit amounts spread into
        /// due-date buckets as of today. An empty or null salesperson or group argument drops that
        /// filter. `otomatikkapat` selects the allocation mode and `bestenbuyuklistele` hides small
        /// balances.
        /// </summary>
        public static System.Data.DataTable OzelFonksiyonCariHesapTutarIslemTarihibazNetsisGuneGore(string Param1CariPlasiyer, string Param2CariGrupKodu, string sirket, bool otomatikkapat, bool bestenbuyuklistele)
        {
            // Today's date is built as day-month-year for style 103 and stored in @GUNUNTARIHI so
            // the SQL compares against a midnight value.
            string sqlcmd = " DECLARE @GUNUNTARIHI DATETIME=CONVERT(DATETIME,'"+System.DateTime.Today.Date.Day.ToString()+"-"+System.DateTime.Today.Date.Month.ToString()+"-"+System.DateTime.Today.Date.Year.ToString()+"',103) SELECT [Kodu]=DBO.TRK(CARI_KOD),[Adi]=DBO.TRK(CARI_ISIM) ,";
            sqlcmd += " [Grup Sirketi]=(SELECT DBO.TRK(PLASIYER_ACIKLAMA) FROM " + sirket + ".DBO.TBLCARIPLASIYER WHERE  PLASIYER_KODU =CAR.PLASIYER_KODU ),";
            // Balance is the sum of debit minus credit over all of the customer's movements. It is
            // NULL for a customer without movements.
            sqlcmd += "[Bakiye]=(SELECT SUM(BORC-ALACAK)  FROM " + sirket + ".DBO.TBLCAHAR WHERE  CARI_KOD=CAR.CARI_KOD ), ";
            sqlcmd += " [Gün Gelmemis]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD=CAR.CARI_KOD  AND  BORC>0 AND  DATEDIFF(dd,@GUNUNTARIHI,VADE_TARIHI)>0    )   ";
            // The constant 1=1 condition lets each optional filter be appended with a leading AND,
            // whichever ones are present.
            sqlcmd += " from " + sirket + ".DBO.TBLCASABIT CAR\tWHERE  1=1    ";
            if (Param1CariPlasiyer != "" && Param1CariPlasiyer!= null)
            {
                // Exact match on the salesperson code, with quotes doubled.
                sqlcmd += " AND PLASIYER_KODU='"+TirnakKacir(Param1CariPlasiyer)+"'";
            }
            if (Param2CariGrupKodu != "" && Param2CariGrupKodu != null)
            {
                sqlcmd += " AND GRUP_KODU='"+TirnakKacir(Param2CariGrupKodu)+"'";
            }
            sqlcmd += " ORDER BY CARI_KOD ";
            System.Data.DataTable tanamdt = new System.Data.DataTable();
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(tanamdt, sqlcmd, true);

            System.Data.DataTable d2 = new System.Data.DataTable();
            d2.Columns.Add("CariKodu");
            d2.Columns.Add("CariAdi");
            d2.Columns.Add("Plasiyer");
            d2.Columns.Add("Bakiyesi",System.Type.GetType("System.Decimal"));
            d2.Columns.Add("Günü Gelmemiş", System.Type.GetType("System.Decimal"));
            d2.Columns.Add("0-15 Gün", System.Type.GetType("System.Decimal"));
            d2.Columns.Add("16-30 Gün", System.Type.GetType("System.Decimal"));
            d2.Columns.Add("31-45 Gün", System.Type.GetType("System.Decimal"));
            d2.Columns.Add("46-60 Gün", System.Type.GetType("System.Decimal"));
            d2.Columns.Add("61-75 Gün", System.Type.GetType("System.Decimal"));
            d2.Columns.Add("76-90 Gün", System.Type.GetType("System.Decimal"));
            d2.Columns.Add("91 Gün Üstü", System.Type.GetType("System.Decimal"));
            d2.Columns.Add("Toplam", System.Type.GetType("System.Decimal"));
            for (int i = 0; i < tanamdt.Rows.Count; i++)
            {

            // Reads the customer query by position: code, name, salesperson description, balance.
            string carikodu = tanamdt.Rows[i][0].ToString();
            string cariadi = tanamdt.Rows[i][1].ToString();
            string plasiyer = tanamdt.Rows[i][2].ToString();
            if (plasiyer == "" || plasiyer == null)
            {
                plasiyer = "";
            }
            decimal bakiye = 0;
            try
            {
                 // A NULL balance fails conversion and stays 0.
                 bakiye = Convert.ToDecimal(tanamdt.Rows[i][3].ToString());
            }
            catch { }
            // `ilkbakiye` keeps the full balance for output, because `bakiye` is consumed by the
            // allocation below.
            decimal ilkbakiye = bakiye;
            
            decimal kala15 = 0;
            decimal arada16_30 = 0;
            decimal arada31_45 = 0;
            decimal arada46_60 = 0;
            decimal arada61_75 = 0;
            decimal arada76_90 = 0;
            decimal arada91 = 0;
            decimal gunugelmemis = 0;

            // Only debit lines are read. ACIKTUTAR is the part of each debit not yet marked as
            // closed.
            string sqlcmd1 = "SELECT TARIH ,VADE_TARIHI ,BELGE_NO ,BORC,[ACIKTUTAR]=(BORC-KAPATILMIS_TUTAR)   FROM " + sirket + ".DBO.TBLCAHAR   ";
            sqlcmd1 += " WHERE CARI_KOD='" + TirnakKacir(carikodu) + "' and BORC>0 ";
            // Newest first matters when `otomatikkapat` is on, because the balance is handed out
            // to debits in this order.
            sqlcmd1 += " ORDER BY TARIH DESC ";
             System.Data.DataTable ayrintidt = new System.Data.DataTable();
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(ayrintidt, sqlcmd1, true);
            for (int j = 0; j <= ayrintidt.Rows.Count; j++)
            {
                DateTime tarihi = DateTime.MinValue;
                try
                {
                     tarihi = Convert.ToDateTime(ayrintidt.Rows[j][0].ToString());
                }
                catch { }
               
                DateTime vadetarihi = DateTime.MinValue;
                try
                {
                     vadetarihi = Convert.ToDateTime(ayrintidt.Rows[j][1].ToString()); ;
                }
                catch { }
               // Positive values count days past the due date, and zero or negative values mean
               // the line is not yet due. A missing due date stays MinValue, which gives a very
               // large day count.
               var dtm= DateTime.Today.Date - vadetarihi.Date;
                decimal tutar = 0;
                try
                {
                     // Column 3 (BORC) is used when allocating the balance automatically.
                     // Otherwise column 4 (ACIKTUTAR) takes the closure recorded in the data.
                     tutar = Convert.ToDecimal(ayrintidt.Rows[j][otomatikkapat ? 3 : 4].ToString());
                }
                catch { }


                // The balance is spent on debits from newest to oldest. With a balance of 150 and
                // debits of 100, 80 and 50, the lines get 100, then 50 (the remainder), then 0, so
                // older debits are treated as settled. When the balance is 0 or negative, every
                // line counts as 0.
                if (otomatikkapat)
                {
                    if (bakiye > 0)
                    {
                        if (bakiye > tutar)
                        {
                            bakiye = bakiye - tutar;
                        }
                        else
                        {

                            tutar = bakiye;
                            bakiye = 0;
                        }
                    }
                    else
                    {
                        tutar = 0;
                    }
                }
                // Whole-day buckets, since both dates are truncated to midnight: up to 0 is not
                // yet due. Days 1 to 14 go to the 0-15 column, 15 to 29 to 16-30, 30 to 44 to
                // 31-45, 45 to 59 to 46-60, 60 to 74 to 61-75, 75 to 89 to 76-90, and 90 or more
                // to the last column.
                if (dtm.TotalDays <= 0 )
                {
                    gunugelmemis =gunugelmemis+ tutar;
                }
                else
                {
                    if (dtm.TotalDays>0 && dtm.TotalDays < 15 )
                    {
                        kala15 = kala15 + tutar;
                    }
                    else
                    {
                       if (dtm.TotalDays > 14 && dtm.TotalDays < 30 )
                        {
                            arada16_30 = arada16_30 + tutar;
                        }
                        else
                        {
                             if (dtm.TotalDays > 29 && dtm.TotalDays < 45) 
                            {
                                arada31_45 = arada31_45 + tutar;
                            }
                             else
                             {
                                 if (dtm.TotalDays > 44 && dtm.TotalDays < 60) 
                                {
                                    arada46_60 = arada46_60 + tutar;
                                }
                                 else
                                 {
                                     if (dtm.TotalDays > 59 && dtm.TotalDays < 75) 
                                    {
                                        arada61_75 = arada61_75 + tutar;
                                    }
                                      else
                                     {
                                      if (dtm.TotalDays > 74 && dtm.TotalDays < 90)
                                     {
                                    arada76_90 = arada76_90 + tutar;
                                    }
                                    else
                                    {
                                         if (dtm.TotalDays >89)
                                          {
                                            arada91 = arada91 + tutar;
                                           }
                                    }
                                      }
                                 }
                               
                            }
                        }
                    }
                }

            }
            
            // A balance of at least 5 is always listed. Smaller, zero or negative balances are
            // listed only when `bestenbuyuklistele` is false. The final Toplam column repeats the
            // original balance.
            if (ilkbakiye >=5)
            {
                d2.Rows.Add(carikodu, cariadi, plasiyer, ilkbakiye, gunugelmemis, kala15, arada16_30, arada31_45, arada46_60, arada61_75, arada76_90, arada91, ilkbakiye);//Son Değeri Toplamı için Bakiye yazdım gereksiz fonksiyonda
            }
            else
            {
                    if (!bestenbuyuklistele)
                    {
                        d2.Rows.Add(carikodu, cariadi, plasiyer, ilkbakiye, gunugelmemis, kala15, arada16_30, arada31_45, arada46_60, arada61_75, arada76_90, arada91, ilkbakiye);//Son Değeri Toplamı için Bakiye yazdım gereksiz fonksiyonda
                    }
            }
            }
            return d2;
        }


        /// <summary>
        /// Returns one row per salesperson in the pasted IN list, summing the bucketed amounts of
        /// that salesperson's customers that have a positive balance. It runs one customer query
        /// per salesperson and one detail query per customer, so the query count grows with the
        /// number of customers.
        /// </summary>
        public static System.Data.DataTable OzelFonksiyonPlasiyerToplamiTutarIslemTarihibazNetsisGuneGore(string Param1plasiyerkodlarisqlin, string Param3CariGrupKodu, string sirket, bool otomatikkapat)
        {
            // `Param1plasiyerkodlarisqlin` is inserted verbatim between the parentheses, so it
            // must already be a formatted list of quoted codes.
            string sqlcmd2 = "SELECT PLASIYER_KODU,DBO.TRK (PLASIYER_ACIKLAMA) FROM " + sirket + ".DBO.TBLCARIPLASIYER WHERE PLASIYER_KODU IN(" + Param1plasiyerkodlarisqlin + ")     ";
            System.Data.DataTable tanamdt2 = new System.Data.DataTable();
            Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(tanamdt2, sqlcmd2, true);
            System.Data.DataTable d = new System.Data.DataTable();
            d.Columns.Add("PlasiyerKodu");
            d.Columns.Add("PlasiyerAdi");
            d.Columns.Add("ToplamBakiyesi",System.Type.GetType("System.Decimal"));
            d.Columns.Add("Günü Gelmemiş", System.Type.GetType("System.Decimal"));
            d.Columns.Add("0-15 Gün", System.Type.GetType("System.Decimal"));
            d.Columns.Add("16-30 Gün", System.Type.GetType("System.Decimal"));
            d.Columns.Add("31-45 Gün", System.Type.GetType("System.Decimal"));
            d.Columns.Add("46-60 Gün", System.Type.GetType("System.Decimal"));
            d.Columns.Add("61-75 Gün", System.Type.GetType("System.Decimal"));
            d.Columns.Add("76-90 Gün", System.Type.GetType("System.Decimal"));
            d.Columns.Add("91 Gün Üstü", System.Type.GetType("System.Decimal"));
            d.Columns.Add("Toplam", System.Type.GetType("System.Decimal"));
            // Totals are reset for each salesperson, and a salesperson with no qualifying
            // customers still gets a row of zeros.
            foreach (System.Data.DataRow drow2 in tanamdt2.Rows)
            {

                string plasiyerkodu = drow2[0].ToString();
                string plasiyersirketi = drow2[1].ToString();
                decimal plasiyertoplambakiye = 0;
                decimal plasiyerkala15 = 0;
                decimal plasiyerarada16_30 = 0;
                decimal plasiyerarada31_45 = 0;
                decimal plasiyerarada46_60 = 0;
                decimal plasiyerarada61_75 = 0;
                decimal plasiyerarada76_90 = 0;
                decimal plasiyerarada91 = 0;
                decimal plasiyergunugelmemis = 0;


                // Same customer query as the per-customer report, always narrowed to the current
                // salesperson and optionally to a group.
                string sqlcmd = " DECLARE @GUNUNTARIHI DATETIME=CONVERT(DATETIME,'" + System.DateTime.Today.Date.Day.ToString() + "-" + System.DateTime.Today.Date.Month.ToString() + "-" + System.DateTime.Today.Date.Year.ToString() + "',103) SELECT [Kodu]=DBO.TRK(CARI_KOD),[Adi]=DBO.TRK(CARI_ISIM) ,";
                sqlcmd += " [Grup Sirketi]=(SELECT DBO.TRK(PLASIYER_ACIKLAMA) FROM " + sirket + ".DBO.TBLCARIPLASIYER WHERE  PLASIYER_KODU =CAR.PLASIYER_KODU ),";
                sqlcmd += "[Bakiye]=(SELECT SUM(BORC-ALACAK)  FROM " + sirket + ".DBO.TBLCAHAR WHERE  CARI_KOD=CAR.CARI_KOD ), ";
                sqlcmd += " [Gün Gelmemis]=(SELECT SUM(BORC-KAPATILMIS_TUTAR)  FROM " + sirket + ".DBO.TBLCAHAR WHERE CARI_KOD=CAR.CARI_KOD  AND  BORC>0 AND  DATEDIFF(dd,@GUNUNTARIHI,VADE_TARIHI)>0    )   ";
                sqlcmd += " from " + sirket + ".DBO.TBLCASABIT CAR\tWHERE  1=1    ";
            
                sqlcmd += " AND PLASIYER_KODU='" + TirnakKacir(plasiyerkodu) + "'";
           
                if (Param3CariGrupKodu != "" && Param3CariGrupKodu != null)
                {
                    sqlcmd += " AND GRUP_KODU='" + TirnakKacir(Param3CariGrupKodu) + "'";
                }
                sqlcmd += " ORDER BY CARI_KOD ";
                System.Data.DataTable tanamdt = new System.Data.DataTable();
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(tanamdt, sqlcmd, true);



                // Each customer is bucketed exactly as in the per-customer report before its
                // amounts are added to the salesperson totals.
                for (int i = 0; i < tanamdt.Rows.Count; i++)
                {

                    string carikodu = tanamdt.Rows[i][0].ToString();
                    string cariadi = tanamdt.Rows[i][1].ToString();
                    string plasiyer = tanamdt.Rows[i][2].ToString();
                    if (plasiyer == "" || plasiyer == null)
                    {
                        plasiyer = "";
                    }
                    decimal bakiye = 0;
                    try
                    {
                        bakiye = Convert.ToDecimal(tanamdt.Rows[i][3].ToString());
                    }
                    catch { }
                    decimal ilkbakiye = bakiye;

                    decimal kala15 = 0;
                    decimal arada16_30 = 0;
                    decimal arada31_45 = 0;
                    decimal arada46_60 = 0;
                    decimal arada61_75 = 0;
                    decimal arada76_90 = 0;
                    decimal arada91 = 0;
                    decimal gunugelmemis = 0;
                    string sqlcmd1 = "SELECT TARIH ,VADE_TARIHI ,BELGE_NO ,BORC,[ACIKTUTAR]=(BORC-KAPATILMIS_TUTAR)   FROM " + sirket + ".DBO.TBLCAHAR   ";
                    sqlcmd1 += " WHERE CARI_KOD='" + TirnakKacir(carikodu) + "' and BORC>0 ";
                    sqlcmd1 += " ORDER BY TARIH DESC ";
                    System.Data.DataTable ayrintidt = new System.Data.DataTable();
                    Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(ayrintidt, sqlcmd1, true);
                    for (int j = 0; j <= ayrintidt.Rows.Count; j++)
                    {
                        DateTime tarihi = DateTime.MinValue;
                        try
                        {
                            tarihi = Convert.ToDateTime(ayrintidt.Rows[j][0].ToString());
                        }
                        catch { }

                        DateTime vadetarihi = DateTime.MinValue;
                        try
                        {
                            vadetarihi = Convert.ToDateTime(ayrintidt.Rows[j][1].ToString()); ;
                        }
                        catch { }
                        var dtm = DateTime.Today.Date - vadetarihi.Date;
                        decimal tutar = 0;
                        try
                        {
                            // Column 3 is used with automatic allocation and column 4 otherwise,
                            // as in the per-customer report.
                            tutar = Convert.ToDecimal(ayrintidt.Rows[j][otomatikkapat ? 3 : 4].ToString());
                        }
                        catch { }


                        // Newest-first allocation of the balance across debit lines, identical to
                        // the per-customer report.
                        if (otomatikkapat)
                        {
                            if (bakiye > 0)
                            {
                                if (bakiye > tutar)
                                {
                                    bakiye = bakiye - tutar;
                                }
                                else
                                {

                                    tutar = bakiye;
                                    bakiye = 0;
                                }
                            }
                            else
                            {
                                tutar = 0;
                            }
                        }
                        // Same whole-day bucket limits as the per-customer report, so both reports
                        // sort a given line into the same column.
                        if (dtm.TotalDays <= 0)
                        {
                            gunugelmemis = gunugelmemis + tutar;
                        }
                        else
                        {
                            if (dtm.TotalDays > 0 && dtm.TotalDays < 15)
                            {
                                kala15 = kala15 + tutar;
                            }
                            else
                            {
                                if (dtm.TotalDays > 14 && dtm.TotalDays < 30)
                                {
                                    arada16_30 = arada16_30 + tutar;
                                }
                                else
                                {
                                    if (dtm.TotalDays > 29 && dtm.TotalDays < 45)
                                    {
                                        arada31_45 = arada31_45 + tutar;
                                    }
                                    else
                                    {
                                        if (dtm.TotalDays > 44 && dtm.TotalDays < 60)
                                        {
                                            arada46_60 = arada46_60 + tutar;
                                        }
                                        else
                                        {
                                            if (dtm.TotalDays > 59 && dtm.TotalDays < 75)
                                            {
                                                arada61_75 = arada61_75 + tutar;
                                            }
                                            else
                                            {
                                                if (dtm.TotalDays > 74 && dtm.TotalDays < 90)
                                                {
                                                    arada76_90 = arada76_90 + tutar;
                                                }
                                                else
                                                {
                                                    if (dtm.TotalDays > 89)
                                                    {
                                                        arada91 = arada91 + tutar;
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }

                    }
                    // Customers with a zero or negative balance add nothing, so credits do not
                    // reduce the salesperson totals.
                    if (ilkbakiye > 0)
                    {
                        plasiyertoplambakiye = plasiyertoplambakiye + ilkbakiye;
                        plasiyerkala15 = plasiyerkala15 + kala15;
                        plasiyerarada16_30 = plasiyerarada16_30 + arada16_30;
                        plasiyerarada31_45 = plasiyerarada31_45 + arada31_45;
                        plasiyerarada46_60 = plasiyerarada46_60 + arada46_60;
                        plasiyerarada61_75 = plasiyerarada61_75 + arada61_75;
                        plasiyerarada76_90 = plasiyerarada76_90 + arada76_90;
                        plasiyerarada91 = plasiyerarada91 + arada91;
                        plasiyergunugelmemis = plasiyergunugelmemis + gunugelmemis;
                    }
                }
                // ToplamBakiyesi and Toplam both receive the summed positive balances. The bucket
                // columns follow the order declared above.
                d.Rows.Add(plasiyerkodu, plasiyersirketi, plasiyertoplambakiye, plasiyergunugelmemis, plasiyerkala15, plasiyerarada16_30, plasiyerarada31_45, plasiyerarada46_60, plasiyerarada61_75, plasiyerarada76_90, plasiyerarada91, plasiyertoplambakiye);
            }
            return d;
        }
    }
}

using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace SellaRix
{
    /// <summary>
    /// Report values read from the Logo tables LG_firma_donem_*: stock quantities in the main unit,
    /// costs, prices, weights of slips and the count of customers sold to. Every method returns 0
    /// instead of throwing when the query fails.
    /// </summary>
    public class logo_rapor
    {
        // A line's quantity in the main unit: UINFO2/UINFO1 converts the line amount.
        const string AnaBirimMiktar = " (AMOUNT*UINFO2/CASE WHEN UINFO1=0 THEN 1 ELSE UINFO1 END) ";

        /// <summary>"0, 1,x" → "0,1": only the numbers of a comma-separated list, for an IN (...).</summary>
        static string sayiListesi(string liste)
        {
            return string.Join(",", (liste ?? "").Split(',').Select(s => s.Trim()).Where(s => int.TryParse(s, out int _)));
        }

        static SqlCommand komut(string sorgu)
        {
            if (mytype_logo.SqlBaglanti.State.ToString() == "Closed")
            {
                mytype_logo.SqlBaglanti.Open();
            }
            return new SqlCommand(sorgu, mytype_logo.SqlBaglanti);
        }

        /// <summary>The command's first value as a number; NULL, no row or an error gives 0.</summary>
        static double sayiOku(SqlCommand sqlkmd, bool hata_goster)
        {
            try
            {
                object sonuc = sqlkmd.ExecuteScalar();
                return sonuc == null || sonuc is DBNull ? 0d : Convert.ToDouble(sonuc);
            }
            catch (Exception ex)
            {
                if (hata_goster)
                {
                    MessageBox.Show("Logo Raporlama Hatası : " + ex.Message, "Hata!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return 0d;
            }
        }

        static double sayiOku(string sorgu, bool hata_goster, params (string ad, object deger)[] parametreler)
        {
            try
            {
                using (SqlCommand sqlkmd = komut(sorgu))
                {
                    foreach (var p in parametreler)
                    {
                        sqlkmd.Parameters.AddWithValue(p.ad, p.deger ?? "");
                    }
                    return sayiOku(sqlkmd, hata_goster);
                }
            }
            catch (Exception ex)
            {
                if (hata_goster)
                {
                    MessageBox.Show("Logo Raporlama Hatası : " + ex.Message, "Hata!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return 0d;
            }
        }

        /// <summary>
        /// Signed stock of the item in the main unit: entries (IOCODE 1, 2) add, exits (3, 4) subtract,
        /// over lines dated tarihbas..tarihbit in the given warehouses ("" = all).
        /// </summary>
        static double stokMiktari(string firma, string donem, string stokkodu, string ambarlar, DateTime? tarihbas, DateTime tarihbit, bool hata_goster)
        {
            string sorgu = "SELECT SUM(CASE WHEN IOCODE IN (1,2) THEN 1 ELSE -1 END *" + AnaBirimMiktar + ") FROM LG_" + firma + "_" + donem + "_STLINE" +
                " WHERE CANCELLED=0 AND LINETYPE<>2 AND IOCODE IN (1,2,3,4) AND STOCKREF=(SELECT TOP 1 LOGICALREF FROM LG_" + firma + "_ITEMS WHERE CODE=@STOKKODU)" +
                " AND DATE_<=@TARIHBIT";
            if (tarihbas.HasValue)
            {
                sorgu += " AND DATE_>=@TARIHBAS";
            }
            ambarlar = sayiListesi(ambarlar);
            if (ambarlar != "")
            {
                sorgu += " AND SOURCEINDEX IN (" + ambarlar + ")";
            }
            return sayiOku(sorgu, hata_goster, ("@STOKKODU", stokkodu), ("@TARIHBAS", tarihbas ?? tarihbit), ("@TARIHBIT", tarihbit));
        }

        public static double stok_getir_anabrm(string stokkodu, string ambarlar, DateTime tarihbas, DateTime tarihbit, bool hata_goster)
        {
            return stokMiktari(mytype_logo.Sirketno, mytype_logo.Donemno, stokkodu, ambarlar, tarihbas, tarihbit, hata_goster);
        }

        /// <summary>The same stock for a given firm and period and one warehouse. birim is not used by the query.</summary>
        public static double stok_getir_adet_firma(string stokkodu, string firma, string donem, string birim, string ambarkodu, DateTime tarihbas, DateTime tarihbit)
        {
            return stokMiktari(firma, donem, stokkodu, ambarkodu, tarihbas, tarihbit, false);
        }

        /// <summary>Average value of a main unit: net amount over main-unit quantity of the item's entries (sales returns left out).</summary>
        public static double anabrm_ortdeger_getir(string malkod, string firma, string donem)
        {
            string sorgu = "SELECT SUM(VATMATRAH)/NULLIF(SUM(" + AnaBirimMiktar + "),0) FROM LG_" + firma + "_" + donem + "_STLINE" +
                " WHERE CANCELLED=0 AND LINETYPE=0 AND IOCODE IN (1,2) AND TRCODE NOT IN (2,3)" +
                " AND STOCKREF=(SELECT TOP 1 LOGICALREF FROM LG_" + firma + "_ITEMS WHERE CODE=@MALKOD)";
            return sayiOku(sorgu, false, ("@MALKOD", malkod));
        }

        /// <summary>
        /// FIFO cost of a main unit at tarihbit: the stock on hand is priced from the newest entries
        /// backward until its quantity is used up. Stock 10 with entries 6@5 and 8@4 (newest first)
        /// costs (30 + 4*4)/10 = 4.6. Sales returns count as entries only with iadelerdahil.
        /// </summary>
        public static double MaliyetBulAnabrm_Fifo(string ambarlar, DateTime tarihbit, bool hata_goster, string stokkodu, bool iadelerdahil)
        {
            string firma = mytype_logo.Sirketno, donem = mytype_logo.Donemno;
            double stok = stokMiktari(firma, donem, stokkodu, ambarlar, null, tarihbit, hata_goster);
            if (stok <= 0d)
            {
                return 0d;
            }
            string sorgu = "SELECT" + AnaBirimMiktar + ", VATMATRAH FROM LG_" + firma + "_" + donem + "_STLINE" +
                " WHERE CANCELLED=0 AND LINETYPE=0 AND IOCODE IN (1,2)" + (iadelerdahil ? "" : " AND TRCODE NOT IN (2,3)") +
                " AND STOCKREF=(SELECT TOP 1 LOGICALREF FROM LG_" + firma + "_ITEMS WHERE CODE=@STOKKODU) AND DATE_<=@TARIHBIT";
            ambarlar = sayiListesi(ambarlar);
            if (ambarlar != "")
            {
                sorgu += " AND SOURCEINDEX IN (" + ambarlar + ")";
            }
            sorgu += " ORDER BY DATE_ DESC, LOGICALREF DESC";
            DataTable girisler = new DataTable();
            try
            {
                using (SqlCommand sqlkmd = komut(sorgu))
                {
                    sqlkmd.Parameters.AddWithValue("@STOKKODU", stokkodu ?? "");
                    sqlkmd.Parameters.AddWithValue("@TARIHBIT", tarihbit);
                    new SqlDataAdapter(sqlkmd).Fill(girisler);
                }
            }
            catch (Exception ex)
            {
                if (hata_goster)
                {
                    MessageBox.Show(ex.Message);
                }
                return 0d;
            }
            double kalan = stok, toplamtutar = 0d;
            foreach (DataRow satir in girisler.Rows)
            {
                double miktar = satir[0] is DBNull ? 0d : Convert.ToDouble(satir[0]);
                double tutar = satir[1] is DBNull ? 0d : Convert.ToDouble(satir[1]);
                if (miktar <= 0d)
                {
                    continue;
                }
                double alinan = Math.Min(miktar, kalan);
                toplamtutar += tutar / miktar * alinan;
                kalan -= alinan;
                if (kalan <= 0d)
                {
                    break;
                }
            }
            // Stock with no entry to price it (kalan left over) is priced at the average of what was found.
            double fiyatlanan = stok - kalan;
            return fiyatlanan == 0d ? 0d : toplamtutar / fiyatlanan;
        }

        /// <summary>
        /// Sales price on the date: the customer's own price card first, else the general one
        /// (PTYPE 2, active, BEGDATE..ENDDATE around the date).
        /// </summary>
        public static double SatisFiyatiGetir(DateTime tarih, string carikod, string stokkodu)
        {
            string firma = mytype_logo.Sirketno;
            string sorgu = "SELECT TOP 1 PRICE FROM LG_" + firma + "_PRCLIST WHERE BEGDATE<=@TARIH AND ENDDATE>=@TARIH AND PTYPE=2 AND ACTIVE=0" +
                " AND CARDREF IN (SELECT LOGICALREF FROM LG_" + firma + "_ITEMS WHERE CODE=@STOKKODU)";
            double fiyat = sayiOku(sorgu + " AND CLIENTCODE=@CARIKOD", false, ("@TARIH", tarih.Date), ("@STOKKODU", stokkodu), ("@CARIKOD", carikod));
            if (fiyat == 0d)
            {
                fiyat = sayiOku(sorgu + " AND ISNULL(CLIENTCODE,'')=''", false, ("@TARIH", tarih.Date), ("@STOKKODU", stokkodu));
            }
            return fiyat;
        }

        /// <summary>Total weight of a slip's lines: main-unit quantity times the main unit's weight (ITMUNITA line 1).</summary>
        static double toplamKg(string firma, string donem, string satirTablosu, string fisTablosu, string fisBaglantisi, string fisno, string fisturu)
        {
            string sorgu = "SELECT SUM(" + AnaBirimMiktar + "* ISNULL((SELECT TOP 1 WEIGHT FROM LG_" + firma + "_ITMUNITA WHERE LINENR=1 AND ITEMREF=L.STOCKREF),0))" +
                " FROM LG_" + firma + "_" + donem + "_" + satirTablosu + " L WHERE L.CANCELLED=0 AND L." + fisBaglantisi + " IN (SELECT LOGICALREF FROM LG_" + firma + "_" + donem + "_" + fisTablosu +
                " WHERE FICHENO=@FISNO AND TRCODE=@FISTURU)";
            int.TryParse(fisturu, out int tur);
            return sayiOku(sorgu, false, ("@FISNO", fisno), ("@FISTURU", tur));
        }

        public static double FaturaToplamKgGetir(string firma, string donem, string fisno, string fisturu)
        {
            return toplamKg(firma, donem, "STLINE", "INVOICE", "INVOICEREF", fisno, fisturu);
        }

        public static double IrsaliyeToplamKgGetir(string firma, string donem, string fisno, string fisturu)
        {
            return toplamKg(firma, donem, "STLINE", "STFICHE", "STFICHEREF", fisno, fisturu);
        }

        public static double SiparisToplamKgGetir(string firma, string donem, string fisno, string fisturu)
        {
            return toplamKg(firma, donem, "ORFLINE", "ORFICHE", "ORDFICHEREF", fisno, fisturu);
        }

        /// <summary>
        /// Number of distinct customers (points) on the invoices of the types in fisturleri ("8,7")
        /// dated tarihbas..tarihbit. Each filter is applied only when given: item code, item special
        /// codes 1-4, item group code, customer code range, salesman code range, and stok_sorgusu, a
        /// SELECT of item references (STOCKREF IN (...)).
        /// </summary>
        public static double nokta_sayisi_getir_firma(string firma, string donem, string malkod, string malozkod, string malozkod2, string malozkod3, string malozkod4, string malgrupkod,
            DateTime tarihbas, DateTime tarihbit, string carikod_bas, string carikod_bit, string fisturleri, bool hata_goster, string stok_sorgusu, string satkodbas, string satkodbit)
        {
            string ft = sayiListesi(fisturleri);
            string sorgu = "SELECT COUNT(DISTINCT I.CLIENTREF) FROM LG_" + firma + "_" + donem + "_INVOICE I, LG_" + firma + "_" + donem + "_STLINE L" +
                " WHERE L.INVOICEREF=I.LOGICALREF AND I.CANCELLED=0 AND L.CANCELLED=0 AND I.DATE_>=@TARIHBAS AND I.DATE_<=@TARIHBIT";
            if (ft != "")
            {
                sorgu += " AND I.TRCODE IN (" + ft + ")";
            }
            string malzeme = "L.STOCKREF IN (SELECT LOGICALREF FROM LG_" + firma + "_ITEMS WHERE ";
            if (!string.IsNullOrEmpty(malkod)) sorgu += " AND " + malzeme + "CODE=@MALKOD)";
            if (!string.IsNullOrEmpty(malozkod)) sorgu += " AND " + malzeme + "SPECODE=@OZELKOD)";
            if (!string.IsNullOrEmpty(malozkod2)) sorgu += " AND " + malzeme + "SPECODE2=@OZELKOD2)";
            if (!string.IsNullOrEmpty(malozkod3)) sorgu += " AND " + malzeme + "SPECODE3=@OZELKOD3)";
            if (!string.IsNullOrEmpty(malozkod4)) sorgu += " AND " + malzeme + "SPECODE4=@OZELKOD4)";
            if (!string.IsNullOrEmpty(malgrupkod)) sorgu += " AND " + malzeme + "STGRPCODE=@GRUPKOD)";
            if (!string.IsNullOrEmpty(carikod_bas) && !string.IsNullOrEmpty(carikod_bit))
            {
                sorgu += " AND I.CLIENTREF IN (SELECT LOGICALREF FROM LG_" + firma + "_CLCARD WHERE CODE BETWEEN @CARIKODBAS AND @CARIKODBIT)";
            }
            if (!string.IsNullOrEmpty(satkodbas) && !string.IsNullOrEmpty(satkodbit))
            {
                sorgu += " AND I.SALESMANREF IN (SELECT LOGICALREF FROM LG_SLSMAN WHERE FIRMNR=@FIRMNR AND CODE BETWEEN @SATKODBAS AND @SATKODBIT)";
            }
            if (!string.IsNullOrEmpty(stok_sorgusu))
            {
                sorgu += " AND L.STOCKREF IN (" + stok_sorgusu + ")";
            }
            int.TryParse(firma, out int firmnr);
            return sayiOku(sorgu, hata_goster, ("@TARIHBAS", tarihbas), ("@TARIHBIT", tarihbit), ("@MALKOD", malkod), ("@OZELKOD", malozkod), ("@OZELKOD2", malozkod2),
                ("@OZELKOD3", malozkod3), ("@OZELKOD4", malozkod4), ("@GRUPKOD", malgrupkod), ("@CARIKODBAS", carikod_bas), ("@CARIKODBIT", carikod_bit),
                ("@FIRMNR", firmnr), ("@SATKODBAS", satkodbas), ("@SATKODBIT", satkodbit));
        }
    }
}

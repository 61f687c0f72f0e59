/*
 * Writes a sales order straight into the commercial program's order header and line tables over
 * the shared mytype_logo connection. The calls must come in order.
 * Siparisfiskaydet_logicalref_return inserts the header, resets the line counter and remembers the
 * new header reference. Each line method then inserts one ORFLINE row, numbered by that counter.
 * siparis_kaydetmeyi_bitir recomputes the header net from the lines and forgets the reference. The
 * counter and the reference are static, so only one order can be built at a time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SellaRix;

namespace LanneDex.SatisOtomasyonSistemi
{
    /// <summary>
    /// Satış siparişini Logo tablolarına doğrudan SQL ile yazar (LG_firma_dönem_ORFICHE başlık, ORFLINE satırlar),
    /// mytype_logo bağlantısı ve firma/dönem numaralarıyla. Satır türü: 0 malzeme, 2 indirim; fiş türü 1 satış siparişi.
    /// </summary>
    internal static class logo_insert
    {
        /// <summary>
        /// This is the line number within the current header. It is reset to 0 by the header
        /// insert, so the first line gets 1.
        /// </summary>
        static int satirNo;
        static string sonFisRef;

        /// <summary>
        /// For example, SirketNo 001 and BolumNo 01 give LG_001_01_ORFICHE.
        /// </summary>
        static string Tablo(string ad) => "LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_" + ad;

        static object Calistir(string sql, params object[] degerler)
        {
            // The shared connection is opened on demand and left open for later calls.
            if (mytype_logo.SqlBaglanti.State != ConnectionState.Open) mytype_logo.SqlBaglanti.Open();
            using (SqlCommand komut = new SqlCommand(sql, mytype_logo.SqlBaglanti))
            {
                // Values bind by position, so the first becomes @P1 and the second @P2. A null
                // becomes DBNull. ExecuteScalar gives the first column of the first row, which is
                // how the reference lookups get their value.
                for (int i = 0; i < degerler.Length; i++) komut.Parameters.AddWithValue("@P" + (i + 1), degerler[i] ?? DBNull.Value);
                return komut.ExecuteScalar();
            }
        }

        static object CariRef(string carikod) => Calistir("SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE=@P1", carikod);

        /// <summary>Sipariş fişini yazar ve LOGICALREF'ini metin olarak verir.</summary>
        public static string Siparisfiskaydet_logicalref_return(string fisno, string belgeKodu, string plasiyerkod, string carikod, DateTime tarih,
            double toplam, double nettop, double brut, double toplamindirim, int iptal, string aciklama)
        {
            // The values map as fisno @P1, tarih @P2, customer reference @P3, belgeKodu @P4,
            // aciklama @P5, brut @P6 and iptal @P7. TRNET starts as brut until
            // siparis_kaydetmeyi_bitir recomputes it. If the customer code has no card, CLIENTREF
            // is written as NULL.
            Calistir("INSERT INTO " + Tablo("ORFICHE") + " (FICHENO,DATE_,TRCODE,CLIENTREF,DOCODE,GENEXP1,TRNET,CANCELLED) VALUES (@P1,@P2,1,@P3,@P4,@P5,@P6,@P7)",
                fisno, tarih, CariRef(carikod), belgeKodu, aciklama, brut, iptal);
            satirNo = 0;
            // The reference is read back as the highest LOGICALREF with this fiche number, so a
            // reused number yields the newest header.
            sonFisRef = Convert.ToString(Calistir("SELECT MAX(LOGICALREF) FROM " + Tablo("ORFICHE") + " WHERE FICHENO=@P1", fisno));
            return sonFisRef;
        }

        static void Satir(string fisref, string carikod, int satirTuru, object stokref, object birimref, double miktar, double tutar, double oran, double kdv)
        {
            satirNo++;
            // TRCODE is always 1 and the shipped amount is 0. VATMATRAH is tutar minus kdv; for
            // example, tutar 118 and kdv 18 store 100.
            Calistir("INSERT INTO " + Tablo("ORFLINE") + " (ORDFICHEREF,LINENO_,LINETYPE,TRCODE,CLIENTREF,STOCKREF,UOMREF,AMOUNT,TOTAL,DISCPER,VATAMNT,VATMATRAH,SHIPPEDAMOUNT,CANCELLED)" +
                " VALUES (@P1,@P2,@P3,1,@P4,@P5,@P6,@P7,@P8,@P9,@P10,@P11,0,0)",
                Convert.ToInt32(fisref), satirNo, satirTuru, CariRef(carikod), stokref, birimref, miktar, tutar, oran, kdv, tutar - kdv);
        }

        static object StokRef(string stokkodu) => Calistir("SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_ITEMS WHERE CODE=@P1", stokkodu);

        /// <summary>Malzeme satırı, malzemenin birim setinin ana birimiyle (LINENR 1).</summary>
        public static void siparis_hareket_kaydet_urunsatir_anabirimden(DateTime tarih, string carikod, int vadegun, string plasiyerkod, string fisref, string stokkodu,
            double tutar, int miktar, double birimfiyat, double kdv, bool rezerve, bool kdvDahil)
        {
            // The unit is the first line (LINENR 1) of the unit set linked to the item with this
            // code.
            object birimref = Calistir("SELECT TOP 1 LOGICALREF FROM LG_" + FormMenu.SirketNo + "_UNITSETL WHERE LINENR=1 AND UNITSETREF=(SELECT UNITSETREF FROM LG_" +
                FormMenu.SirketNo + "_ITEMS WHERE CODE=@P1)", stokkodu);
            Satir(fisref, carikod, 0, StokRef(stokkodu), birimref, miktar, tutar, 0, kdv);
        }

        /// <summary>Malzeme satırı, verilen birim satırıyla (karma koli).</summary>
        public static void siparis_hareket_kaydet_karmakoli_satir_birimli(DateTime tarih, string carikod, int vadegun, string plasiyerkod, string fisref, string stokkodu,
            double tutar, int miktar, double birimfiyat, double kdv, string birimref, int uinfo1, int uinfo2, int carpan1, int carpan2, bool rezerve)
        {
            // An empty birimref stores a NULL unit. Any other value is parsed as an integer, so
            // non-numeric text throws.
            Satir(fisref, carikod, 0, StokRef(stokkodu), string.IsNullOrEmpty(birimref) ? null : Convert.ToInt32(birimref), miktar, tutar, 0, kdv);
        }

        /// <summary>Bir önceki malzeme satırına yüzde indirim satırı.</summary>
        public static void siparis_hareket_kaydet_indirimsatir(string fisref, DateTime tarih, string carikod, string plasiyerkod, double oran, double tutar, string kdvDahil)
        {
            // A discount line has type 2, no item or unit, amount 0 and no VAT, and it stores only
            // the amount and the rate.
            Satir(fisref, carikod, 2, null, null, 0, tutar, oran, 0);
        }

        /// <summary>Son fişin net tutarını satırlardan (malzeme toplamı eksi indirimler) yeniden hesaplar.</summary>
        public static void siparis_kaydetmeyi_bitir()
        {
            // Without a header written first, this does nothing.
            if (string.IsNullOrEmpty(sonFisRef)) return;
            // Discount lines are subtracted and all other lines added. For example, lines of 100
            // and 50 with a 15 discount set TRNET to 135. The single @P1 fills both placeholders.
            Calistir("UPDATE " + Tablo("ORFICHE") + " SET TRNET=(SELECT SUM(CASE WHEN LINETYPE=2 THEN -TOTAL ELSE TOTAL END) FROM " + Tablo("ORFLINE") +
                " WHERE ORDFICHEREF=@P1) WHERE LOGICALREF=@P1", Convert.ToInt32(sonFisRef));
            // Clearing the reference makes a repeated call a no-op until the next header.
            sonFisRef = null;
        }
    }
}

/*
 * Reads sales counts and totals, prices, tax rates, stock balances, unit costs, card dates and
 * order weights from SQL Server tables over the shared connection in mytype, and returns each as
 * one number or date. Each public method builds its SQL text from fixed clauses and, in most,
 * optional filters where an empty string means no filter. List arguments first pass through
 * listeduzenle so they can be pasted into IN(...). The invoice and card lookups bind values as
 * parameters, while the cost and balance methods embed literals through tirnak and tarihmetni and
 * hand the text to sqlsorgularım or Datatable_islem. Most failures become 0, or a fixed fallback
 * date, with a message box only when the caller's flag asks for one; the connection is opened when
 * found closed and is never closed here.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;


namespace Netsis_Kutuphanesi
{
    /// <summary>
    /// Holds no state of its own; every method is static and depends on mytype.SqlBaglanti, and for
    /// one method mytype.SqlBaglanti2, holding a usable connection before the call.
    /// </summary>
    public class NetsisRaporlari
    {

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. A'B
        /// becomes A''B; null becomes an empty string rather than throwing.
        /// </summary>
        private static string tirnak(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }

        /// <summary>
        /// Writes day-month-year without zero padding, e.g. day 5 of month 3 gives "5-3-" and the
        /// year; the queries wrap it in CONVERT(DATETIME,...,103), which reads the day first, so
        /// the text does not depend on the machine's culture. The time of day is dropped.
        /// </summary>
        private static string tarihmetni(DateTime tarih)
        {
            return tarih.Day.ToString() + "-" + tarih.Month.ToString() + "-" + tarih.Year.ToString();
        }

        /// <summary>
        /// Rewrites a comma-separated list as SQL IN items. Quoted items are unquoted and requoted,
        /// numbers stay bare, and any other text is quoted. For example " 01, 'A''B' ,x" becomes
        /// "01,'A''B','x". Null or "" is returned unchanged, and so is a subquery (text that starts
        /// with SELECT), which the program passes as the stock code list.
        /// </summary>
        private static string listeduzenle(string liste)
        {
            if (string.IsNullOrEmpty(liste) || liste.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
            {
                return liste;
            }
            StringBuilder sonuc = new StringBuilder();
            int i = 0;
            // Each pass reads one item and leaves i on the comma after it, or at the end; the i++
            // at the bottom of the loop steps over that comma, so a trailing comma ends the loop
            // without adding an item.
            while (i < liste.Length)
            {
                while (i < liste.Length && char.IsWhiteSpace(liste[i]))
                {
                    i++;
                }
                string deger;
                bool metin;
                // A quoted item is read up to its closing quote, turning each doubled quote inside
                // into one, so 'A''B' yields A'B, which tirnak doubles again on output.
                if (i < liste.Length && liste[i] == '\'')
                {
                    StringBuilder sb = new StringBuilder();
                    i++;
                    while (i < liste.Length)
                    {
                        if (liste[i] == '\'')
                        {
                            if (i + 1 < liste.Length && liste[i + 1] == '\'')
                            {
                                sb.Append('\'');
                                i += 2;
                                continue;
                            }
                            // A lone quote closes the item; i moves past it before leaving the
                            // inner loop.
                            i++;
                            break;
                        }
                        sb.Append(liste[i]);
                        i++;
                    }
                    deger = sb.ToString();
                    metin = true;
                    // Anything between the closing quote and the next comma is skipped, so 'A'x
                    // yields only A.
                    while (i < liste.Length && liste[i] != ',')
                    {
                        i++;
                    }
                }
                else
                {
                    // An unquoted item runs to the next comma or to the end and is trimmed; an
                    // empty item, as between two adjacent commas, comes out as ''.
                    int virgul = liste.IndexOf(',', i);
                    if (virgul < 0)
                    {
                        virgul = liste.Length;
                    }
                    deger = liste.Substring(i, virgul - i).Trim();
                    i = virgul;
                    decimal sayi;
                    // Only text that parses as an invariant-culture decimal, such as 01, -3 or
                    // 1.5, stays bare; anything else, such as x or 1a, is quoted.
                    metin = !decimal.TryParse(deger, NumberStyles.Float, CultureInfo.InvariantCulture, out sayi);
                }
                // The separator goes before every item but the first, so no comma leads or trails
                // the output.
                if (sonuc.Length > 0)
                {
                    sonuc.Append(',');
                }
                sonuc.Append(metin ? "'" + tirnak(deger) + "'" : deger);
                i++;
            }
            return sonuc.ToString();
        }

        /// <summary>
        /// Counts distinct CARI_KODU values on TBLSTHAR lines joined to their TBLFATUIRS header by
        /// FTIRSIP, invoice number, branch and customer, for headers with FTIRSIP '1' dated within
        /// the inclusive range. The stock, customer and PLA_KODU ranges are added only when both
        /// their ends are non-empty.
        /// </summary>
        public static int nokta_sayisi_getir_SatisFaturasi(string Subenolar, string malkodbas, string malkodbit, string malozkodbas, DateTime tarihbas, DateTime tarihbit, string carikod_bas, string carikod_bit, bool hata_goster, string stok_kodlari, string satkodbas, string satkodbit)
        {
            Subenolar = listeduzenle(Subenolar);
            stok_kodlari = listeduzenle(stok_kodlari);
            SqlCommand sqlkmd = new SqlCommand();
            // The shared connection is opened only when its state is Closed; it stays open after
            // the method returns, for later calls to reuse.
            sqlkmd.Connection = mytype.SqlBaglanti;
            if (mytype.SqlBaglanti.State.ToString() == "Closed")
            {
                mytype.SqlBaglanti.Open();
            }
            sqlkmd.CommandText = "SELECT COUNT(DISTINCT TBLFATUIRS.CARI_KODU)   ";
            sqlkmd.CommandText += " FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  ";
            sqlkmd.CommandText += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            if (Subenolar != "")
            {
                // Subenolar has already been through listeduzenle, so it is pasted as ready-made
                // IN items or as a subquery.
                sqlkmd.CommandText += " AND (TBLFATUIRS.SUBE_KODU IN(" + Subenolar + ")) ";
            }
            sqlkmd.CommandText += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
            sqlkmd.CommandText += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            sqlkmd.CommandText += " AND (TBLSTHAR.STHAR_BGTIP='F') ";
            sqlkmd.CommandText += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
            sqlkmd.CommandText += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
            sqlkmd.CommandText += " AND (TBLFATUIRS.FTIRSIP='1')";
            // Leaves out lines whose stock code belongs to a card with DEPO_KODU '20' or '21'; the
            // other overload of this count has no such clause.
            sqlkmd.CommandText += " AND (TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE DEPO_KODU NOT IN('20','21') ))";
            sqlkmd.CommandText += "AND (TBLFATUIRS.TARIH>=@TARIHBAS AND TBLFATUIRS.TARIH<=@TARIHBIT ) ";
            if (malkodbas != "" && malkodbit != "")
            {
                sqlkmd.CommandText += " AND (   TBLSTHAR.STOK_KODU BETWEEN @MALKODBAS AND @MALKODBIT  )  ";
                sqlkmd.Parameters.AddWithValue("@MALKODBAS", malkodbas ?? "");
                sqlkmd.Parameters.AddWithValue("@MALKODBIT", malkodbit ?? "");
            }
            if (carikod_bas != "" && carikod_bit != "")
            {
                sqlkmd.CommandText += " AND ( TBLFATUIRS.CARI_KODU BETWEEN @CARIKODBAS AND @CARIKODBIT  )  ";
                sqlkmd.Parameters.AddWithValue("@CARIKODBAS", carikod_bas ?? "");
                sqlkmd.Parameters.AddWithValue("@CARIKODBIT", carikod_bit ?? "");
            }
            if (satkodbas != "" && satkodbit != "")
            {
                sqlkmd.CommandText += " AND ( TBLFATUIRS.PLA_KODU BETWEEN @SATKODBAS AND @SATKODBIT  )  ";
                sqlkmd.Parameters.AddWithValue("@SATKODBAS", satkodbas ?? "");
                sqlkmd.Parameters.AddWithValue("@SATKODBIT", satkodbit ?? "");
            }
            if (stok_kodlari != "")
            {
                sqlkmd.CommandText += " AND ( TBLSTHAR.STOK_KODU IN (" + stok_kodlari + ") ) ";
            }
            // The dates are typed DateTime explicitly; SqlClient matches parameters by name, so
            // adding them after the optional ones does not matter.
            sqlkmd.Parameters.Add("@TARIHBAS", SqlDbType.DateTime).Value = tarihbas;
            sqlkmd.Parameters.Add("@TARIHBIT", SqlDbType.DateTime).Value = tarihbit;
            try
            {
                SqlDataReader sqldr = sqlkmd.ExecuteReader();
                // COUNT without GROUP BY yields exactly one row even when nothing matches, so the
                // result of Read is not checked here.
                sqldr.Read();
                string sonuc = sqldr.GetValue(0).ToString();
                sqldr.Dispose();
                sqldr.Close();
                // The count travels as text, e.g. 42 becomes "42" and then 42 again.
                return Convert.ToInt32(sonuc);
            }
            catch (Exception ex)
            {
                // A failure while executing or reading returns 0, the same as an empty result;
                // opening the connection happens outside the try, so its failure reaches the
                // caller.
                if (hata_goster)
                {
                    MessageBox.Show("Netsis Nokta Raporlama Hatası : " + ex.Message, "Hata!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return 0;
            }
        }

        /// <summary>
        /// Same count as the first overload, but product filters are exact: malkod matches one
        /// stock code, and malkod1 to malkod5, zamanbirimi and malgrupkod each keep lines whose
        /// card has that value in KOD_1 to KOD_5, ZAMAN_BIRIMI or GRUP_KODU. Every non-empty filter
        /// adds its own AND, so all must hold together. Note that malkod5 comes second in the
        /// parameter list, before malkod1.
        /// </summary>
        public static int nokta_sayisi_getir_SatisFaturasi(string Subenolar, string malkod, string malkod5, string malkod1, string malkod2, string malkod3, string malkod4, string malgrupkod, string zamanbirimi, DateTime tarihbas, DateTime tarihbit, string carikod_bas, string carikod_bit, bool hata_goster, string stok_kodlari, string satkodbas, string satkodbit)
        {
            Subenolar = listeduzenle(Subenolar);
            stok_kodlari = listeduzenle(stok_kodlari);
            SqlCommand sqlkmd = new SqlCommand();
            sqlkmd.Connection = mytype.SqlBaglanti;
            if (mytype.SqlBaglanti.State.ToString() == "Closed")
            {
                mytype.SqlBaglanti.Open();
            }
            sqlkmd.CommandText = "SELECT COUNT(DISTINCT TBLFATUIRS.CARI_KODU)   ";
            sqlkmd.CommandText += " FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  ";
            sqlkmd.CommandText += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            if (Subenolar != "")
            {
                sqlkmd.CommandText += " AND (TBLFATUIRS.SUBE_KODU IN(" + Subenolar + ")) ";
            }
            sqlkmd.CommandText += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
            sqlkmd.CommandText += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            sqlkmd.CommandText += " AND (TBLSTHAR.STHAR_BGTIP='F') ";
            sqlkmd.CommandText += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
            sqlkmd.CommandText += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
            sqlkmd.CommandText += " AND (TBLFATUIRS.FTIRSIP='1')";
            sqlkmd.CommandText += "AND (TBLFATUIRS.TARIH>=@TARIHBAS AND TBLFATUIRS.TARIH<=@TARIHBIT ) ";
            if (malkod != "")
            {
                // STOK_KODU is compared with = here, not LIKE, so % or _ in malkod are plain
                // characters.
                sqlkmd.CommandText += " AND (   TBLSTHAR.STOK_KODU=@MALKOD  )  ";
                sqlkmd.Parameters.AddWithValue("@MALKOD", malkod ?? "");
            }
            if (malkod1 != "")
            {
                sqlkmd.CommandText += " AND ( TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE KOD_1=@KOD1 ) )  ";
                sqlkmd.Parameters.AddWithValue("@KOD1", malkod1 ?? "");
            }
            if (malkod2 != "")
            {
                sqlkmd.CommandText += " AND ( TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE KOD_2=@KOD2 ) )  ";
                sqlkmd.Parameters.AddWithValue("@KOD2", malkod2 ?? "");
            }
            if (malkod3 != "")
            {
                sqlkmd.CommandText += " AND ( TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE KOD_3=@KOD3 ) )  ";
                sqlkmd.Parameters.AddWithValue("@KOD3", malkod3 ?? "");
            }
            if (malkod4 != "")
            {
                sqlkmd.CommandText += " AND ( TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE KOD_4=@KOD4 ) )  ";
                sqlkmd.Parameters.AddWithValue("@KOD4", malkod4 ?? "");
            }
            if (malkod5 != "")
            {
                sqlkmd.CommandText += " AND ( TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE KOD_5=@KOD5 ) )  ";
                sqlkmd.Parameters.AddWithValue("@KOD5", malkod5 ?? "");
            }
            if (zamanbirimi != "")
            {
                sqlkmd.CommandText += " AND ( TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE ZAMAN_BIRIMI=@ZAMANBIRIMI ) )  ";
                sqlkmd.Parameters.AddWithValue("@ZAMANBIRIMI", zamanbirimi ?? "");
            }
            if (malgrupkod != "")
            {
                sqlkmd.CommandText += " AND ( TBLSTHAR.STOK_KODU IN (SELECT STOK_KODU FROM TBLSTSABIT WHERE GRUP_KODU=@GRUPKODU ) )  ";
                sqlkmd.Parameters.AddWithValue("@GRUPKODU", malgrupkod ?? "");
            }
            if (carikod_bas != "" && carikod_bit != "")
            {
                sqlkmd.CommandText += " AND ( TBLFATUIRS.CARI_KODU BETWEEN @CARIKODBAS AND @CARIKODBIT  )  ";
                sqlkmd.Parameters.AddWithValue("@CARIKODBAS", carikod_bas ?? "");
                sqlkmd.Parameters.AddWithValue("@CARIKODBIT", carikod_bit ?? "");
            }
            if (satkodbas != "" && satkodbit != "")
            {
                sqlkmd.CommandText += " AND ( TBLFATUIRS.PLA_KODU BETWEEN @SATKODBAS AND @SATKODBIT  )  ";
                sqlkmd.Parameters.AddWithValue("@SATKODBAS", satkodbas ?? "");
                sqlkmd.Parameters.AddWithValue("@SATKODBIT", satkodbit ?? "");
            }
            if (stok_kodlari != "")
            {
                sqlkmd.CommandText += " AND ( TBLSTHAR.STOK_KODU IN (" + stok_kodlari + ") ) ";
            }
            sqlkmd.Parameters.Add("@TARIHBAS", SqlDbType.DateTime).Value = tarihbas;
            sqlkmd.Parameters.Add("@TARIHBIT", SqlDbType.DateTime).Value = tarihbit;
            try
            {
                SqlDataReader sqldr = sqlkmd.ExecuteReader();
                sqldr.Read();
                string sonuc = sqldr.GetValue(0).ToString();
                sqldr.Dispose();
                sqldr.Close();
                return Convert.ToInt32(sonuc);
            }
            catch (Exception ex)
            {
                if (hata_goster)
                {
                    MessageBox.Show("Netsis Nokta Raporlama Hatası : " + ex.Message, "Hata!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns KDV_ORANI from the first TBLSTSABIT row whose stock code matches urunkodu by
        /// LIKE, so % and _ act as wildcards; with several matches, which row comes first is not
        /// fixed since there is no ORDER BY.
        /// </summary>
        public static double urunkdvorangetir(string urunkodu, string subenolar, bool hata_goster)
        {
            subenolar = listeduzenle(subenolar);
            SqlCommand sqlkmd = new SqlCommand();
            sqlkmd.Connection = mytype.SqlBaglanti;
            if (mytype.SqlBaglanti.State.ToString() == "Closed")
            {
                mytype.SqlBaglanti.Open();
            }
            sqlkmd.CommandText = "SELECT KDV_ORANI  FROM TBLSTSABIT WHERE STOK_KODU LIKE @STOKKODU   ";
            sqlkmd.Parameters.AddWithValue("@STOKKODU", urunkodu ?? "");
            if (subenolar != "")
            {
                // The branch filter here applies to the card table's SUBE_KODU.
                sqlkmd.CommandText += " AND ( SUBE_KODU IN(" + subenolar + ")) ";
            }
            try
            {
                SqlDataReader sqldr = sqlkmd.ExecuteReader();
                string sonuc = sqldr.Read() ? sqldr.GetValue(0).ToString() : "";
                sqldr.Dispose();
                sqldr.Close();
                // The value is printed and parsed back in the current culture, so its decimal
                // separator survives the round trip, e.g. 18 becomes "18" and then 18.0.
                return Convert.ToDouble(sonuc);
            }
            catch (Exception ex)
            {
                if (hata_goster)
                {
                    MessageBox.Show("Netsis Kdv Oranı Okuma Hatası : " + ex.Message, "Hata!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return 0d;
            }
        }

        /// <summary>
        /// Same lookup pattern as urunkdvorangetir for SATIS_FIAT1, without a branch filter; no
        /// match, a NULL price or a failed query all give 0.
        /// </summary>
        public static double urunfiyatgetir(string urunkodu, bool hata_goster)
        {
            SqlCommand sqlkmd = new SqlCommand();
            sqlkmd.Connection = mytype.SqlBaglanti;
            if (mytype.SqlBaglanti.State.ToString() == "Closed")
            {
                mytype.SqlBaglanti.Open();
            }
            sqlkmd.CommandText = "SELECT SATIS_FIAT1  FROM TBLSTSABIT WHERE STOK_KODU LIKE @STOKKODU   ";
            sqlkmd.Parameters.AddWithValue("@STOKKODU", urunkodu ?? "");
            try
            {
                SqlDataReader sqldr = sqlkmd.ExecuteReader();
                string sonuc = sqldr.Read() ? sqldr.GetValue(0).ToString() : "";
                sqldr.Dispose();
                sqldr.Close();
                return Convert.ToDouble(sonuc);
            }
            catch (Exception ex)
            {
                if (hata_goster)
                {
                    MessageBox.Show("Netsis Fiyat Okuma Hatası : " + ex.Message, "Hata!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return 0d;
            }
        }

        /// <summary>
        /// Same as urunfiyatgetir but reads ALIS_FIAT1.
        /// </summary>
        public static double urunalisfiyatgetir(string urunkodu, bool hata_goster)
        {
            SqlCommand sqlkmd = new SqlCommand();
            sqlkmd.Connection = mytype.SqlBaglanti;
            if (mytype.SqlBaglanti.State.ToString() == "Closed")
            {
                mytype.SqlBaglanti.Open();
            }
            sqlkmd.CommandText = "SELECT ALIS_FIAT1  FROM TBLSTSABIT WHERE STOK_KODU LIKE @STOKKODU   ";
            sqlkmd.Parameters.AddWithValue("@STOKKODU", urunkodu ?? "");
            try
            {
                SqlDataReader sqldr = sqlkmd.ExecuteReader();
                string sonuc = sqldr.Read() ? sqldr.GetValue(0).ToString() : "";
                sqldr.Dispose();
                sqldr.Close();
                return Convert.ToDouble(sonuc);
            }
            catch (Exception ex)
            {
                if (hata_goster)
                {
                    MessageBox.Show("Netsis Fiyat Okuma Hatası : " + ex.Message, "Hata!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return 0d;
            }
        }

        /// <summary>
        /// Signed quantity total on the main connection.
        /// </summary>
        public static double Satis_Getir_Anabrm_SatisFaturasi(string Subenolar, string malkodbas, string malkodbit, string depokodlari, DateTime tarihbas, DateTime tarihbit, string carikod_bas, string carikod_bit, bool hata_goster, string stok_kodlari, string satkodbas, string satkodbit)
        {
            return satis_toplami_getir(mytype.SqlBaglanti, false, Subenolar, malkodbas, malkodbit, depokodlari, tarihbas, tarihbit, carikod_bas, carikod_bit, hata_goster, stok_kodlari, satkodbas, satkodbit);
        }

        /// <summary>
        /// Signed quantity total, run on mytype.SqlBaglanti2 instead of the main connection.
        /// </summary>
        public static double Satis_Getir_Anabrm_SatisFaturasiBaglanti2(string Subenolar, string malkodbas, string malkodbit, string depokodlari, DateTime tarihbas, DateTime tarihbit, string carikod_bas, string carikod_bit, bool hata_goster, string stok_kodlari, string satkodbas, string satkodbit)
        {
            return satis_toplami_getir(mytype.SqlBaglanti2, false, Subenolar, malkodbas, malkodbit, depokodlari, tarihbas, tarihbit, carikod_bas, carikod_bit, hata_goster, stok_kodlari, satkodbas, satkodbit);
        }

        /// <summary>
        /// Signed amount total, quantity times STHAR_NF, on the main connection.
        /// </summary>
        public static double Satis_Getir_Tutar_SatisFaturasi(string Subenolar, string malkodbas, string malkodbit, string depokodlari, DateTime tarihbas, DateTime tarihbit, string carikod_bas, string carikod_bit, bool hata_goster, string stok_kodlari, string satkodbas, string satkodbit)
        {
            return satis_toplami_getir(mytype.SqlBaglanti, true, Subenolar, malkodbas, malkodbit, depokodlari, tarihbas, tarihbit, carikod_bas, carikod_bit, hata_goster, stok_kodlari, satkodbas, satkodbit);
        }

        /// <summary>
        /// Sums lines chosen by the same joins and filters as the first count overload, without its
        /// depot exclusion and with an optional depot list on the line's DEPO_KODU. tutar picks
        /// signed quantity times STHAR_NF over signed quantity alone; baglanti is used as given and
        /// opened only when Closed.
        /// </summary>
        private static double satis_toplami_getir(SqlConnection baglanti, bool tutar, string Subenolar, string malkodbas, string malkodbit, string depokodlari, DateTime tarihbas, DateTime tarihbit, string carikod_bas, string carikod_bit, bool hata_goster, string stok_kodlari, string satkodbas, string satkodbit)
        {
            Subenolar = listeduzenle(Subenolar);
            depokodlari = listeduzenle(depokodlari);
            stok_kodlari = listeduzenle(stok_kodlari);
            SqlCommand sqlkmd = new SqlCommand();
            sqlkmd.Connection = baglanti;
            if (baglanti.State.ToString() == "Closed")
            {
                baglanti.Open();
            }
            sqlkmd.CommandText = "SELECT   ";
            if (tutar)
            {
                // For the FTIRSIP '1' rows the WHERE keeps, a TIPI of 4 or 5 gives -1 and any
                // other non-null TIPI gives +1; the '2' and '4' branches cannot match, and a NULL
                // TIPI falls to ELSE -1.
                sqlkmd.CommandText += "  [NETTL]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            }
            else
            {
                sqlkmd.CommandText += "  [Adet]=SUM(CASE WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI IN(4,5) THEN -1  ";
            }
            sqlkmd.CommandText += "  WHEN TBLFATUIRS.FTIRSIP IN('1','3') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sqlkmd.CommandText += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN 1  ";
            sqlkmd.CommandText += "  WHEN TBLFATUIRS.FTIRSIP IN('2','4') AND TBLFATUIRS.TIPI NOT IN(4,5) THEN -1    ";
            if (tutar)
            {
                // A line with zero STHAR_GCMIK and STHAR_HTUR 'E' counts as quantity 1. Example: 3
                // units at net price 10 with TIPI 1 add 30, and 2 units at 10 with TIPI 4 subtract
                // 20, so the amount is 10 and the quantity sum 1.
                sqlkmd.CommandText += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END)*STHAR_NF ) ";
            }
            else
            {
                sqlkmd.CommandText += "  ELSE -1 END* (CASE WHEN ((TBLSTHAR.STHAR_GCMIK)=0 AND STHAR_HTUR='E') THEN 1 ELSE TBLSTHAR.STHAR_GCMIK END))  ";
            }
            sqlkmd.CommandText += " FROM TBLSTHAR  WITH (NOLOCK)  , TBLFATUIRS  WITH (NOLOCK)  ";
            sqlkmd.CommandText += " WHERE (TBLFATUIRS.FTIRSIP=TBLSTHAR.STHAR_FTIRSIP) AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            if (Subenolar != "")
            {
                sqlkmd.CommandText += " AND (TBLFATUIRS.SUBE_KODU IN(" + Subenolar + ")) ";
            }
            if (depokodlari != "")
            {
                // The depot filter is on the line table, while the branch list filters the invoice
                // header.
                sqlkmd.CommandText += " AND (TBLSTHAR.DEPO_KODU IN(" + depokodlari + ")) ";
            }
            sqlkmd.CommandText += " AND (TBLSTHAR.SUBE_KODU = TBLFATUIRS.SUBE_KODU) ";
            sqlkmd.CommandText += " AND (TBLSTHAR.STHAR_ACIKLAMA=TBLFATUIRS.CARI_KODU) ";
            sqlkmd.CommandText += " AND (TBLSTHAR.STHAR_BGTIP='F') ";
            sqlkmd.CommandText += " AND (TBLSTHAR.FISNO=TBLFATUIRS.FATIRS_NO) ";
            sqlkmd.CommandText += " AND (TBLSTHAR.STHAR_HTUR <> 'N') ";
            sqlkmd.CommandText += " AND (TBLFATUIRS.FTIRSIP='1')";
            sqlkmd.CommandText += "AND (TBLFATUIRS.TARIH>=@TARIHBAS AND TBLFATUIRS.TARIH<=@TARIHBIT ) ";
            if (malkodbas != "" && malkodbit != "")
            {
                sqlkmd.CommandText += " AND (   TBLSTHAR.STOK_KODU BETWEEN @MALKODBAS AND @MALKODBIT  )  ";
                sqlkmd.Parameters.AddWithValue("@MALKODBAS", malkodbas ?? "");
                sqlkmd.Parameters.AddWithValue("@MALKODBIT", malkodbit ?? "");
            }
            if (carikod_bas != "" && carikod_bit != "")
            {
                sqlkmd.CommandText += " AND ( TBLFATUIRS.CARI_KODU BETWEEN @CARIKODBAS AND @CARIKODBIT  )  ";
                sqlkmd.Parameters.AddWithValue("@CARIKODBAS", carikod_bas ?? "");
                sqlkmd.Parameters.AddWithValue("@CARIKODBIT", carikod_bit ?? "");
            }
            if (satkodbas != "" && satkodbit != "")
            {
                sqlkmd.CommandText += " AND ( TBLFATUIRS.PLA_KODU BETWEEN @SATKODBAS AND @SATKODBIT  )  ";
                sqlkmd.Parameters.AddWithValue("@SATKODBAS", satkodbas ?? "");
                sqlkmd.Parameters.AddWithValue("@SATKODBIT", satkodbit ?? "");
            }
            if (stok_kodlari != "")
            {
                sqlkmd.CommandText += " AND ( TBLSTHAR.STOK_KODU IN (" + stok_kodlari + ") ) ";
            }
            sqlkmd.Parameters.Add("@TARIHBAS", SqlDbType.DateTime).Value = tarihbas;
            sqlkmd.Parameters.Add("@TARIHBIT", SqlDbType.DateTime).Value = tarihbit;
            try
            {
                SqlDataReader sqldr = sqlkmd.ExecuteReader();
                sqldr.Read();
                string sonuc = sqldr.GetValue(0).ToString();
                sqldr.Dispose();
                sqldr.Close();
                // When nothing matches, SUM is NULL, GetValue gives DBNull and ToString gives "",
                // so this check returns 0 instead of letting the conversion throw.
                if (sonuc != "")
                {
                    return Convert.ToDouble(sonuc);
                }
                return 0d;
            }
            catch (Exception ex)
            {
                if (hata_goster)
                {
                    MessageBox.Show("Netsis Nokta Raporlama Hatası : " + ex.Message + " Kaynak :" + ex.TargetSite, "Hata! ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return 0d;
            }
        }

        /// <summary>
        /// Reads KAYITTARIHI from TBLSTSABITEK for the first stock code matching Stokkod by LIKE;
        /// the SQL ISNULL turns a NULL column into the fallback date, and no row or any error
        /// returns that same date from the C# side.
        /// </summary>
        [Description("Tarih Eğer Hatalı İse 01-01-1900 Değeri Dönecektir.  ")]
        public static DateTime StokKartAcilmaTarihiGetir(string Stokkod, bool hatagoster)
        {
            SqlCommand sqlkmd = new SqlCommand();
            sqlkmd.Connection = mytype.SqlBaglanti;
            if (mytype.SqlBaglanti.State.ToString() == "Closed")
            {
                mytype.SqlBaglanti.Open();
            }
            sqlkmd.CommandText = "SELECT  ISNULL([KAYITTARIHI] ,CONVERT(DATETIME,'01-01-1900',103)) FROM [TBLSTSABITEK] WHERE STOK_KODU LIKE @STOKKODU ";
            sqlkmd.Parameters.AddWithValue("@STOKKODU", Stokkod ?? "");
            try
            {
                SqlDataReader sqldr = sqlkmd.ExecuteReader();
                string sonuc = sqldr.Read() ? sqldr.GetValue(0).ToString() : "";
                sqldr.Dispose();
                sqldr.Close();
                if (sonuc != "")
                {
                    // The DateTime is printed and parsed back in the current culture.
                    return Convert.ToDateTime(sonuc);
                }
                // Day and month are both 01 in this text, so it parses to the same date whichever
                // order the current culture reads them in.
                return Convert.ToDateTime("01-01-1900");
            }
            catch (Exception ex)
            {
                if (hatagoster)
                {
                    MessageBox.Show("Netsis Stok Kart Açılma Tarihi Okuma Hatası : " + ex.Message + " Kaynak :" + ex.TargetSite, "Hata! ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return Convert.ToDateTime("01-01-1900");
            }
        }

        /// <summary>
        /// Prices the balance held at tarihbit by first-in-first-out: it reads the balance, walks
        /// the G movements newest first until their quantities cover that balance, and divides the
        /// cost of those units by the balance.
        /// </summary>
        public static double MaliyetBulAnabrm_Fifo(string Subenolar, string depokodlari, DateTime tarihbit, bool hata_goster, string stokkodu, bool iadelerdahil, bool depotransferdahil)
        {
            Subenolar = listeduzenle(Subenolar);
            depokodlari = listeduzenle(depokodlari);
            if (mytype.SqlBaglanti.State.ToString() == "Closed")
            {
                mytype.SqlBaglanti.Open();
            }
            // TOP 300 lets several cards match the LIKE pattern, but only the first row's balance,
            // column 2, is used below; the subquery adds G quantities and subtracts all others,
            // each converted to DECIMAL(15,5).
            string sorgu = " SELECT TOP 300 dbo.TRK(STOK_KODU),dbo.TRK(STOK_ADI) ,";
            sorgu += " [STOK DURUMU]=(SELECT SUM(CASE WHEN STHAR_GCKOD = 'G' THEN CONVERT(DECIMAL(15,5),STHAR_GCMIK) ELSE   CONVERT(DECIMAL(15,5),STHAR_GCMIK) * -1 END";
            sorgu += ")   FROM TBLSTHAR WHERE  STOK_KODU=STOK.STOK_KODU AND STHAR_TARIH<=CONVERT(DATETIME,'" + tarihmetni(tarihbit) + "',103)  ";
            if (Subenolar != "")
            {
                sorgu += " and SUBE_KODU IN(" + Subenolar + ")";
            }
            if (depokodlari != "")
            {
                sorgu += " and DEPO_KODU IN(" + depokodlari + ")";
            }
            sorgu += " )";
            // stokkodu goes in as a LIKE pattern escaped by tirnak, while the balance subquery
            // uses = STOK.STOK_KODU, so each matched card gets its own sum.
            sorgu += "    FROM TBLSTSABIT STOK  WHERE  STOK_KODU LIKE'" + tirnak(stokkodu) + "' ";
            DataTable stoktablo = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met(stoktablo, sorgu);
            // With no matching card the method returns 0 before running the entry query.
            if (stoktablo.Rows.Count == 0)
            {
                return 0d;
            }

            double stokmiktari = 0d;
            try
            {
                // A card with no movements has a NULL balance, which prints as "" and fails the
                // conversion, so the result is 0.
                stokmiktari = Convert.ToDouble(stoktablo.Rows[0][2].ToString());
            }
            catch
            {
                return 0d;
            }

            DataTable giristablo = new DataTable();
            string girissorgu = "SELECT STHAR_GCMIK,STHAR_NF FROM TBLSTHAR WHERE ";
            // The flags choose the entry types: iadelerdahil swaps D for L and M, and
            // depotransferdahil adds B; every variant keeps A, H, J and C, and only G movements,
            // the ones the balance adds.
            if (iadelerdahil)
            {
                if (depotransferdahil)
                {
                    girissorgu += " STHAR_HTUR IN('A','H','J','L','M','B','C') AND  STHAR_GCKOD='G'";
                }
                else
                {
                    girissorgu += " STHAR_HTUR IN('A','H','J','L','M','C') AND  STHAR_GCKOD='G'";
                }
            }
            else
            {
                if (depotransferdahil)
                {
                    girissorgu += " STHAR_HTUR IN('A','H','J','D','C','B') AND STHAR_GCKOD='G'";
                }
                else
                {
                    girissorgu += " STHAR_HTUR IN('A','H','J','D','C') AND STHAR_GCKOD='G'";
                }
            }
            girissorgu += " AND STOK_KODU LIKE'" + tirnak(stokkodu) + "' ";
            if (depokodlari != "")
            {
                girissorgu += "AND DEPO_KODU IN(" + depokodlari + ")";
            }
            if (Subenolar != "")
            {
                girissorgu += "AND SUBE_KODU IN(" + Subenolar + ")";
            }
            girissorgu += " AND STHAR_TARIH<=CONVERT(DATETIME,'" + tarihmetni(tarihbit) + "',103) ";
            // Newest first, so the loop consumes the latest entries; rows sharing one STHAR_TARIH
            // have no fixed order.
            girissorgu += " ORDER BY STHAR_TARIH DESC ";
            Datatable_islem.data_tablo_doldur_sql_d_source_met(giristablo, girissorgu);

            double toplamtutar = 0d;
            double kalan = stokmiktari;
            // Example: balance 10, entries 6 at 5 then 8 at 4. The first leaves kalan 4 and total
            // 30; the second makes kalan -4 and total 62, then takes the 4 excess units back out
            // at 4, giving 46, so the cost is 46 / 10 = 4.6.
            for (int i = 0; i < giristablo.Rows.Count; i++)
            {
                double miktar = 0d;
                double fiyat = 0d;
                // A quantity or price that does not parse counts as 0 for that row, without any
                // message.
                try
                {
                    miktar = Convert.ToDouble(giristablo.Rows[i][0].ToString());
                }
                catch
                {
                }
                try
                {
                    fiyat = Convert.ToDouble(giristablo.Rows[i][1].ToString());
                }
                catch
                {
                }
                kalan -= miktar;
                toplamtutar += fiyat * miktar;
                // Only part of this entry is still in stock, so the excess, now positive in kalan,
                // is removed at this entry's price.
                if (kalan < 0d)
                {
                    kalan *= -1d;
                    toplamtutar -= fiyat * kalan;
                    kalan = 0d;
                    break;
                }
                // The balance is met exactly, so older entries are not read.
                if (kalan == 0d)
                {
                    break;
                }
            }
            try
            {
                // If the entries run out first, the total covers fewer units than stokmiktari but
                // is still divided by it. A zero balance gives 0 / 0 = NaN, turned into 0. With a
                // balance of -2 and a newest entry of 5 at 3, the total becomes 15 - 21 = -6 and
                // the cost -6 / -2 = 3, that entry's price.
                double maliyet = toplamtutar / stokmiktari;
                if (double.IsNaN(maliyet))
                {
                    maliyet = 0d;
                }
                return maliyet;
            }
            catch (Exception ex)
            {
                if (hata_goster)
                {
                    MessageBox.Show(ex.Message);
                }
                return 0d;
            }
        }

        /// <summary>
        /// Latest net price among H and J movements with STHAR_GCKOD 'G' up to tarihbit.
        /// </summary>
        public static double MaliyetBulAnabrm_SonAlim(string Subenolar, string depokodlari, DateTime tarihbit, bool hata_goster, string stokkodu)
        {
            return son_fiyat_getir(" STHAR_HTUR IN('H','J') AND STHAR_GCKOD='G'", Subenolar, depokodlari, tarihbit, hata_goster, stokkodu);
        }

        /// <summary>
        /// Like MaliyetBulAnabrm_SonAlim, with type A added to H and J.
        /// </summary>
        public static double MaliyetBulAnabrm_SonAlimVeDevir(string Subenolar, string depokodlari, DateTime tarihbit, bool hata_goster, string stokkodu)
        {
            return son_fiyat_getir(" STHAR_HTUR IN('H','J','A') AND STHAR_GCKOD='G'", Subenolar, depokodlari, tarihbit, hata_goster, stokkodu);
        }

        /// <summary>
        /// Like MaliyetBulAnabrm_SonAlim, over types A, H, J and C.
        /// </summary>
        public static double MaliyetBulAnabrm_SonGiris(string Subenolar, string depokodlari, DateTime tarihbit, bool hata_goster, string stokkodu)
        {
            return son_fiyat_getir(" STHAR_HTUR IN('A','H','J','C') AND STHAR_GCKOD='G'", Subenolar, depokodlari, tarihbit, hata_goster, stokkodu);
        }

        /// <summary>
        /// hareketkosulu is pasted in as the first WHERE condition, and the query returns STHAR_NF
        /// of the newest matching movement up to tarihbit, escaping only the stock code.
        /// </summary>
        private static double son_fiyat_getir(string hareketkosulu, string Subenolar, string depokodlari, DateTime tarihbit, bool hata_goster, string stokkodu)
        {
            Subenolar = listeduzenle(Subenolar);
            depokodlari = listeduzenle(depokodlari);
            if (mytype.SqlBaglanti.State.ToString() == "Closed")
            {
                mytype.SqlBaglanti.Open();
            }
            string sorgu = "SELECT TOP 1 STHAR_NF FROM TBLSTHAR WHERE ";
            sorgu += hareketkosulu;
            sorgu += " AND STOK_KODU LIKE'" + tirnak(stokkodu) + "' ";
            if (depokodlari != "")
            {
                // The depot and branch clauses start without a space, so the fragment before each
                // must end with one, as the stock code clause does; a closing parenthesis before
                // AND is also valid SQL.
                sorgu += "AND DEPO_KODU IN(" + depokodlari + ")";
            }
            if (Subenolar != "")
            {
                sorgu += "AND SUBE_KODU IN(" + Subenolar + ")";
            }
            sorgu += " AND STHAR_TARIH<=CONVERT(DATETIME,'" + tarihmetni(tarihbit) + "',103) ";
            sorgu += " ORDER BY STHAR_TARIH DESC ";
            double fiyat = 0d;
            try
            {
                // sqloku_sorgu gives null when there is no row or the query fails, and null
                // converts to 0.
                fiyat = Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sorgu, hata_goster));
            }
            catch
            {
                fiyat = 0d;
            }
            return fiyat;
        }

        /// <summary>
        /// Weighted average net price of G movements up to tarihbit, the sum of quantity times
        /// price over the sum of quantity. Example: 4 at 10 and 6 at 5 give (40 + 30) / 10 = 7.
        /// </summary>
        public static double MaliyetBulAnabrm_AgirlikliOrtFiyat(string Subenolar, string depokodlari, DateTime tarihbit, bool hata_goster, string stokkodu, bool iadelerdahil)
        {
            Subenolar = listeduzenle(Subenolar);
            depokodlari = listeduzenle(depokodlari);
            if (mytype.SqlBaglanti.State.ToString() == "Closed")
            {
                mytype.SqlBaglanti.Open();
            }
            string sorgu = "SELECT SUM(STHAR_GCMIK*STHAR_NF)/SUM(STHAR_GCMIK) FROM TBLSTHAR WHERE ";
            // These are the same type sets as the FIFO method uses when depot transfers are left
            // out.
            if (iadelerdahil)
            {
                sorgu += " STHAR_HTUR IN('A','H','J','L','M','C') AND  STHAR_GCKOD='G'";
            }
            else
            {
                sorgu += " STHAR_HTUR IN('A','H','J','D','C') AND STHAR_GCKOD='G'";
            }
            sorgu += " AND STOK_KODU LIKE'" + tirnak(stokkodu) + "' ";
            if (depokodlari != "")
            {
                sorgu += "AND DEPO_KODU IN(" + depokodlari + ")";
            }
            if (Subenolar != "")
            {
                sorgu += "AND SUBE_KODU IN(" + Subenolar + ")";
            }
            sorgu += " AND STHAR_TARIH<=CONVERT(DATETIME,'" + tarihmetni(tarihbit) + "',103) ";
            try
            {
                // When no rows match, the SUM is NULL and the conversion throws, so the result is
                // 0. A zero quantity sum is a SQL division error, which sqloku_sorgu turns into
                // null, so 0 again.
                double ortalama = Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sorgu, hata_goster));
                if (double.IsNaN(ortalama))
                {
                    ortalama = 0d;
                }
                return ortalama;
            }
            catch (Exception ex)
            {
                if (hata_goster)
                {
                    MessageBox.Show(ex.Message);
                }
                return 0d;
            }
        }

        /// <summary>
        /// Returns STHAR_NF of the newest C movement of type A, H or J up to tarihbit, the kind the
        /// balance subtracts, optionally limited to branches and to lines whose STHAR_ACIKLAMA
        /// matches carikodu by LIKE; there is no depot filter. No row or a failure gives 0.
        /// </summary>
        public static double IadeFiyatiBulAnabrm_Mantiksal(string Subenolar, DateTime tarihbit, bool hata_goster, string stokkodu, string carikodu)
        {
            Subenolar = listeduzenle(Subenolar);
            if (mytype.SqlBaglanti.State.ToString() == "Closed")
            {
                mytype.SqlBaglanti.Open();
            }
            string sorgu = "SELECT TOP 1 STHAR_NF FROM TBLSTHAR WHERE ";
            sorgu += " STHAR_HTUR IN('A','H','J') AND STHAR_GCKOD='C'";
            sorgu += " AND STOK_KODU LIKE'" + tirnak(stokkodu) + "' ";
            if (Subenolar != "")
            {
                sorgu += " AND SUBE_KODU IN(" + Subenolar + ") ";
            }
            if (carikodu != "")
            {
                sorgu += " AND STHAR_ACIKLAMA LIKE'" + tirnak(carikodu) + "' ";
            }
            sorgu += " AND STHAR_TARIH<=CONVERT(DATETIME,'" + tarihmetni(tarihbit) + "',103) ";
            sorgu += " ORDER BY STHAR_TARIH DESC ";
            double fiyat = 0d;
            try
            {
                fiyat = Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sorgu, hata_goster));
            }
            catch
            {
                fiyat = 0d;
            }
            return fiyat;
        }

        /// <summary>
        /// Stock balance at tarihbit: G quantities added and every other movement subtracted, each
        /// converted to DECIMAL(15,5) before summing. Example: G 10 and C 3 give 7.
        /// </summary>
        public static double StokDurumuGetirMiktarAnaBrm(string Subenolar, string depokodlari, DateTime tarihbit, bool hata_goster, string stokkodu)
        {
            Subenolar = listeduzenle(Subenolar);
            depokodlari = listeduzenle(depokodlari);
            if (mytype.SqlBaglanti.State.ToString() == "Closed")
            {
                mytype.SqlBaglanti.Open();
            }
            string sorgu = " SELECT SUM(CASE WHEN STHAR_GCKOD = 'G' THEN CONVERT(DECIMAL(15,5),STHAR_GCMIK) ELSE   CONVERT(DECIMAL(15,5),STHAR_GCMIK) * -1 END )";
            sorgu += "   FROM TBLSTHAR WHERE STOK_KODU LIKE'" + tirnak(stokkodu) + "'  AND STHAR_TARIH<=CONVERT(DATETIME,'" + tarihmetni(tarihbit) + "',103)   ";
            if (Subenolar != "")
            {
                sorgu += " and SUBE_KODU IN(" + Subenolar + ")";
            }
            if (depokodlari != "")
            {
                sorgu += " and DEPO_KODU IN(" + depokodlari + ")";
            }
            double miktar = 0d;
            try
            {
                // Any value that does not convert, including a failure reported by sqloku_sorgu,
                // leaves 0.
                miktar = Convert.ToDouble(sqlsorgularım.sqloku_sorgu(sorgu, hata_goster));
            }
            catch
            {
                miktar = 0d;
            }
            return miktar;
        }

        /// <summary>
        /// Total weight of the TBLSIPATRA lines whose FISNO and STHAR_ACIKLAMA equal the given
        /// values after NetsisUtility.TurkceToNetsis and quote escaping: each line's quantity times
        /// its card's BIRIM_AGIRLIK. Example: 3 units of weight 2.5 and 4 units of weight 1 give
        /// 11.5. It takes no flag and never shows a message.
        /// </summary>
        public static double SiparisKgBul(string faturano, string carikodu)
        {
            if (mytype.SqlBaglanti.State.ToString() == "Closed")
            {
                mytype.SqlBaglanti.Open();
            }
            string sorgu = " SELECT  STHAR_GCMIK * (SELECT BIRIM_AGIRLIK FROM TBLSTSABIT WHERE STOK_KODU=TBLSIPATRA.STOK_KODU) FROM TBLSIPATRA WHERE FISNO='" + tirnak(NetsisUtility.TurkceToNetsis(faturano)) + "' AND STHAR_ACIKLAMA='" + tirnak(NetsisUtility.TurkceToNetsis(carikodu)) + "' ";
            double toplamkg = 0d;
            DataTable tablo = new DataTable();
            try
            {
                // A failing load is swallowed; the loop then sums whatever rows the table holds,
                // none if it stayed empty.
                Datatable_islem.data_tablo_doldur_sql_d_source_met(tablo, sorgu);
            }
            catch
            {
            }
            for (int i = 0; i < tablo.Rows.Count; i++)
            {
                // A line whose product is NULL, as for a card without BIRIM_AGIRLIK, prints as ""
                // and is skipped, adding nothing.
                try
                {
                    toplamkg += Convert.ToDouble(tablo.Rows[i][0].ToString());
                }
                catch
                {
                }
            }
            return toplamkg;
        }
    }
}

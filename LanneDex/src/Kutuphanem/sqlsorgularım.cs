using System;
using System.Data;
using System.Data.SqlClient;

namespace Kutuphanem
{
    /// <summary>
    /// Netsis_Kutuphanesi.sqlsorgularım (sqloku_sorgu, sqloku_komut_nesne, kayıtkont_komut_nesne ...) with the reads
    /// and commands the program calls. isAnaServer: true runs on the main connection (mytype.SqlBaglanti), false on
    /// the second one (mytype.SqlBaglanti2, set with sqlbaglantiayarla2). Errors are shown here with hata_mesaj,
    /// as the callers show none of their own.
    /// </summary>
    public class sqlsorgularım : Netsis_Kutuphanesi.sqlsorgularım
    {
        static SqlConnection Baglanti(bool isAnaServer)
        {
            SqlConnection baglanti = isAnaServer ? mytype.SqlBaglanti : mytype.SqlBaglanti2;
            if (baglanti.State != ConnectionState.Open)
            {
                baglanti.Close();
                baglanti.Open();
            }
            return baglanti;
        }

        static string Sorgu(string alan, string tablo, string kosul)
        {
            return "SELECT " + alan + " FROM " + tablo + (string.IsNullOrWhiteSpace(kosul) ? "" : " WHERE " + kosul);
        }

        /// <summary>First column of the first row as text; "" when there is no row or the value is NULL.</summary>
        static string IlkDeger(SqlCommand komut)
        {
            object deger = komut.ExecuteScalar();
            return deger == null || deger == DBNull.Value ? "" : deger.ToString();
        }

        public static string sqloku_sorgu(string sorgu)
        {
            return sqloku_sorgu(sorgu, true);
        }

        /// <summary>SELECT alan FROM tablo WHERE kosul: the first value as text, "" when none; an error is shown.</summary>
        public static string sqloku(string alan, string tablo, string kosul)
        {
            try
            {
                using (SqlCommand komut = new SqlCommand(Sorgu(alan, tablo, kosul), Baglanti(true)))
                {
                    return IlkDeger(komut);
                }
            }
            catch (Exception hata)
            {
                messageboxlarım.hata_mesaj(hata.Message, "Sql Okuma Hatası");
                return "";
            }
        }

        /// <summary>As sqloku, but an error is not shown: it gives "".</summary>
        public static string sqloku_hata_dondermeyen(string alan, string tablo, string kosul)
        {
            try
            {
                using (SqlCommand komut = new SqlCommand(Sorgu(alan, tablo, kosul), Baglanti(true)))
                {
                    return IlkDeger(komut);
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>True when SELECT alan FROM tablo WHERE kosul finds a row.</summary>
        public static bool kayıtkont(string alan, string tablo, string kosul)
        {
            try
            {
                using (SqlCommand komut = new SqlCommand(Sorgu(alan, tablo, kosul), Baglanti(true)))
                using (SqlDataReader oku = komut.ExecuteReader())
                {
                    return oku.Read();
                }
            }
            catch (Exception hata)
            {
                messageboxlarım.hata_mesaj(hata.Message, "Sql Okuma Hatası");
                return false;
            }
        }

        public static void sqlkomutcalistir(string komut)
        {
            sqlKomutCalistir_DurumGetir(komut, true);
        }

        public static bool sqlKomutCalistir_DurumGetir(string komut, bool isAnaServer)
        {
            return sqlkomutcalistir_komut_nesne_islem_durumu(new SqlCommand(komut), isAnaServer);
        }

        /// <summary>DELETE FROM tablo WHERE kosul.</summary>
        public static void sqldelete(string tablo, string kosul, bool isAnaServer)
        {
            sqlKomutCalistir_DurumGetir("DELETE FROM " + tablo + " WHERE " + kosul, isAnaServer);
        }

        public static new void sqlkomutcalistir_komut_nesne(SqlCommand komut, bool isAnaServer)
        {
            sqlkomutcalistir_komut_nesne_islem_durumu(komut, isAnaServer);
        }

        public static new bool sqlkomutcalistir_komut_nesne_islem_durumu(SqlCommand komut, bool isAnaServer)
        {
            try
            {
                komut.Connection = Baglanti(isAnaServer);
                komut.CommandTimeout = 0;
                komut.ExecuteNonQuery();
                return true;
            }
            catch (Exception hata)
            {
                messageboxlarım.hata_mesaj(hata.Message, "Sql Komut Hatası");
                return false;
            }
        }

        /// <summary>Runs the caller's INSERT and gives the identity it created, as text ("" on error).</summary>
        public static string sqlkomutcalistir_komut_nesne_ScopeIdentiy(SqlCommand komut, bool isAnaServer)
        {
            try
            {
                komut.Connection = Baglanti(isAnaServer);
                komut.CommandText = komut.CommandText + "; SELECT SCOPE_IDENTITY()";
                return IlkDeger(komut);
            }
            catch (Exception hata)
            {
                messageboxlarım.hata_mesaj(hata.Message, "Sql Komut Hatası");
                return "";
            }
        }
    }

    /// <summary>Reads from the OleDb connection that mytype.oledbbaglantiayarla sets.</summary>
    public class oledbsorgularım
    {
        /// <summary>SELECT alan FROM tablo WHERE kosul on the OleDb connection; "" when none or on error.</summary>
        public static string oleoku_hata_dondermeyen(string alan, string tablo, string kosul)
        {
            try
            {
                if (mytype.olebaglanti.State != ConnectionState.Open)
                    mytype.olebaglanti.Open();
                using (var komut = new System.Data.OleDb.OleDbCommand("SELECT " + alan + " FROM " + tablo + " WHERE " + kosul, mytype.olebaglanti))
                {
                    object deger = komut.ExecuteScalar();
                    return deger == null || deger == DBNull.Value ? "" : deger.ToString();
                }
            }
            catch
            {
                return "";
            }
        }
    }
}

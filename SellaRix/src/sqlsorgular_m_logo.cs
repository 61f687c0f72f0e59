using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SellaRix
{
    /// <summary>
    /// SQL helpers over the Logo company database, on the shared connection of mytype_logo
    /// (opened when it is closed).
    /// </summary>
    public class sqlsorgularım_logo
    {
        static SqlConnection baglanti()
        {
            if (mytype_logo.SqlBaglanti.State.ToString() == "Closed")
            {
                mytype_logo.SqlBaglanti.Open();
            }
            return mytype_logo.SqlBaglanti;
        }

        /// <summary>
        /// Returns the first column of the first row as text; DBNull gives "". No row, no connection
        /// or any error gives null (the unit lookups test for null to try the next query).
        /// </summary>
        public static string sqloku_sorgu(string sorgu, bool hata_goster)
        {
            try
            {
                using (SqlCommand komutum = new SqlCommand(sorgu, baglanti()))
                using (SqlDataReader okuyucu = komutum.ExecuteReader())
                {
                    if (!okuyucu.Read())
                    {
                        return null;
                    }
                    return okuyucu.GetValue(0).ToString();
                }
            }
            catch (Exception hata)
            {
                if (hata_goster == true)
                {
                    MessageBox.Show(hata.Message.ToString());
                }
                return null;
            }
        }

        public static string sqloku_sorgu(string sorgu)
        {
            return sqloku_sorgu(sorgu, true);
        }

        /// <summary>SELECT kolon FROM tablo WHERE kosul, read as sqloku_sorgu does.</summary>
        public static string sqloku(string kolon, string tablo, string kosul, bool hata_goster)
        {
            return sqloku_sorgu("SELECT " + kolon + " FROM " + tablo + " WHERE " + kosul, hata_goster);
        }

        /// <summary>True when the table has a row meeting the condition; an error gives false.</summary>
        public static Boolean kayıtkont(string kolon, string tablo, string kosul)
        {
            try
            {
                using (SqlCommand komut = new SqlCommand("SELECT " + kolon + " FROM " + tablo + " WHERE " + kosul, baglanti()))
                using (SqlDataReader okuyucu = komut.ExecuteReader())
                {
                    return okuyucu.Read();
                }
            }
            catch (Exception hata)
            {
                MessageBox.Show(hata.Message.ToString());
                return false;
            }
        }

        public static void sqlkomutcalistir(string komutmetni)
        {
            try
            {
                using (SqlCommand komut = new SqlCommand(komutmetni, baglanti()))
                {
                    komut.ExecuteNonQuery();
                }
            }
            catch (Exception hata)
            {
                MessageBox.Show(hata.Message.ToString());
            }
        }
    }
}

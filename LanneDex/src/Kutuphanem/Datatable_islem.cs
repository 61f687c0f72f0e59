using System;
using System.Data;
using System.Data.SqlClient;

namespace Kutuphanem
{
    /// <summary>
    /// Netsis_Kutuphanesi.Datatable_islem (sums, 2-argument fill, fill over a given connection) joined with
    /// SellaRix.data_table_islem (1- and 3-argument fills); both run on the program's connection (see mytype).
    /// </summary>
    public class Datatable_islem : Netsis_Kutuphanesi.Datatable_islem
    {
        public static DataTable data_tablo_doldur_sql_d_source_met(string sqlcumle)
        {
            return SellaRix.data_table_islem.data_tablo_doldur_sql_d_source_met(sqlcumle);
        }

        public static void data_tablo_doldur_sql_d_source_met(DataTable tablo, string sqlcumle, bool hataengellemekapali)
        {
            SellaRix.data_table_islem.data_tablo_doldur_sql_d_source_met(tablo, sqlcumle, hataengellemekapali);
        }

        /// <summary>
        /// Fills the table from the caller's command (its parameters kept) on a new connection of the program's
        /// connection string as FormMenu set it (with its password, which the opened shared connection no longer shows).
        /// hataengellemekapali as in the 3-argument fill: true lets a fill error reach the caller.
        /// </summary>
        public static void data_tablo_doldur_sql_d_source_met_Command_Nesne(DataTable tablo, SqlCommand komut, bool hataengellemekapali)
        {
            using (SqlConnection baglanti = new SqlConnection(SellaRix.mytype_logo.sqlbaglantistring))
            {
                try
                {
                    baglanti.Open();
                }
                catch (Exception hata)
                {
                    messageboxlarım.hata_mesaj(hata.ToString(), "Hata oluştu!");
                    return;
                }
                komut.Connection = baglanti;
                komut.CommandTimeout = 0;
                try
                {
                    tablo.Clear();
                }
                catch
                {
                }
                using (SqlDataAdapter da = new SqlDataAdapter(komut))
                {
                    if (hataengellemekapali)
                    {
                        da.Fill(tablo);
                    }
                    else
                    {
                        try
                        {
                            da.Fill(tablo);
                        }
                        catch
                        {
                        }
                    }
                }
                komut.Connection = null;
            }
        }
    }
}

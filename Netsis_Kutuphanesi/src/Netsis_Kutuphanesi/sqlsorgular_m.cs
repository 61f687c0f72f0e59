/*
 * Runs single SQL commands on the shared connection mytype.SqlBaglanti: existence checks,
 * non-query statements and single-value reads. Each method opens the connection if it is Closed
 * and attaches the command to it. Any exception becomes a false or null result, and the error is
 * shown in a message box only when the caller passes true.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace Netsis_Kutuphanesi
{
   public partial class sqlsorgularım
    {
       /// <summary>
       /// Returns true when the query yields at least one row; HasRows reflects the whole result,
       /// not only the row just read. On any error, the shared connection is closed before false is
       /// returned.
       /// </summary>
       public static Boolean kayıtkont_komut_nesne(SqlCommand komut, bool mesajgoster)
       {
           if (mytype.SqlBaglanti.State.ToString() == "Closed")
           {
               mytype.SqlBaglanti.Open();
           }
           komut.Connection = mytype.SqlBaglanti;
           try
           {
               SqlDataReader bak1 = komut.ExecuteReader();
               bak1.Read();
               if (bak1.HasRows)
               {

                   bak1.Close();
                   return true;
               }
               else
               {
                   bak1.Close();
                   return false;
               }
           }
           catch (Exception hata)
           {
               mytype.SqlBaglanti.Close();
               if (mesajgoster == true)
               {
                   MessageBox.Show(hata.Message.ToString());
               }

               return false;
           }
       }

       public static void sqlkomutcalistir_komut_nesne(SqlCommand komut, bool mesajgoster)
       {
           if (mytype.SqlBaglanti.State.ToString() == "Closed")
           {
               mytype.SqlBaglanti.Open();
           }
           try
           {
               komut.Connection = mytype.SqlBaglanti;
               komut.ExecuteNonQuery();
           }
           catch (Exception hata)
           {
               if (mesajgoster == true)
               {
                   MessageBox.Show(hata.Message.ToString());
               }
           }
       }

       /// <summary>
       /// Works like sqlkomutcalistir_komut_nesne but reports the outcome: true after
       /// ExecuteNonQuery returns, false after an exception.
       /// </summary>
       public static Boolean sqlkomutcalistir_komut_nesne_islem_durumu(SqlCommand komut, bool mesajgoster)
       {
           if (mytype.SqlBaglanti.State.ToString() == "Closed")
           {
               mytype.SqlBaglanti.Open();
           }
           try
           {
               komut.Connection = mytype.SqlBaglanti;
               komut.ExecuteNonQuery();
               return true;
           }
           catch (Exception hata)
           {
               if (mesajgoster == true)
               {
                   MessageBox.Show(hata.Message.ToString());
               }
               return false;
           }
       }

       /// <summary>
       /// Returns the first column of the first row as text, or null when that value is DBNull or
       /// the command fails. When there are no rows, Read returns false, IsDBNull then throws, and
       /// the catch returns null.
       /// </summary>
       public static string sqloku_komut_nesne(SqlCommand komut, bool hata_goster)
       {
           mytype nesnem = new mytype();
           SqlConnection baglanti = mytype.SqlBaglanti;

           if (baglanti.State.ToString() == "Closed")
           {
               baglanti.Open();
           }
           komut.Connection = baglanti;

           try
           {
               SqlDataReader bak = komut.ExecuteReader();
               bak.Read();

               if (bak.IsDBNull(0) == true)
               {
                   bak.Close();
                   bak.Dispose();
                   return null;
               }

               string degersonuc = bak.GetValue(0).ToString();
               bak.Close();
               bak.Dispose();
               return degersonuc;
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

       /// <summary>
       /// Builds a command from raw query text and returns the first value of the first row as
       /// text. Closing the shared connection after the read also closes the open reader. On error,
       /// including a query that returns no rows, the connection stays open and null is returned.
       /// </summary>
       public static string sqloku_sorgu(string sorgu, bool hata_goster)
       {
           if (mytype.SqlBaglanti.State.ToString() == "Closed")
           {
               mytype.SqlBaglanti.Open();
           }
           SqlCommand komutum = new SqlCommand();
           komutum.Connection = mytype.SqlBaglanti;
           komutum.CommandText = sorgu;

           try
           {
               SqlDataReader byakalacak = komutum.ExecuteReader();
               byakalacak.Read();
               string degersonuc = byakalacak.GetValue(0).ToString();
               mytype.SqlBaglanti.Close();
               return degersonuc;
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

    }
}

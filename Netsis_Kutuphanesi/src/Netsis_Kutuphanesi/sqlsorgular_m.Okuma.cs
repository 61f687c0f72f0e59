using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;


namespace Netsis_Kutuphanesi
{
    public partial class sqlsorgularım
    {

        /// <summary>
        /// Runs a query on the shared connection and returns an open reader that the caller must
        /// close. Without hata_goster a failed execution is thrown to the caller; with it set, each
        /// failure shows the error and the SQL text and is retried, and Cancel ends the application.
        /// </summary>
        public static SqlDataReader sqloku_f_read(string sqlcmd, bool hata_goster)
        {


            SqlCommand sqlkmd = new SqlCommand(sqlcmd, mytype.SqlBaglanti);
            // The connection is opened here only when it is closed, so a caller that already holds
            // it open keeps it open.
            if (mytype.SqlBaglanti.State.ToString() == "Closed")
            {
                mytype.SqlBaglanti.Open();
            }
            bool sor = false;
            SqlDataReader sqlkmdx = null;
            // The loop leaves once ExecuteReader returns, because sor turns true only after a
            // successful call, or when the failure is thrown.
            while (sor == false)
            {
                try
                {
                    sqlkmdx = sqlkmd.ExecuteReader();
                    sor = true;
                }
                catch (Exception exception)
                {
                    if (!hata_goster)
                    {
                        throw;
                    }
                    if (hata_goster)
                    {
                        if (MessageBox.Show(exception.Message + "\n\n" + sqlcmd, "Hata", MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand) == DialogResult.Cancel)
                        {
                            Application.ExitThread();
                            Application.Exit();
                            throw;
                        }
                    }
                }
            }
            return sqlkmdx;

        }

        /// <summary>
        /// Runs a command that returns no rows. It shows the command text after every failure,
        /// whatever hata_goster says, and repeats until ExecuteNonQuery succeeds or Cancel throws it.
        /// </summary>
        public static void sqloku_non_read(string sqlcmd, bool hata_goster)
        {
            bool sor = false;

            SqlCommand sqlkmd = new SqlCommand(sqlcmd, mytype.SqlBaglanti);
            if (mytype.SqlBaglanti.State.ToString() == "Closed")
            {
                mytype.SqlBaglanti.Open();
            }
            while (sor == false)
            {

                try
                {
                    sqlkmd.ExecuteNonQuery();
                    sor = true;

                }
                catch (Exception)
                {
                    if (MessageBox.Show("KOMUT: " + sqlcmd, "Hata", MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand) == DialogResult.Cancel)
                    {
                        throw;
                    }
                }
            }



        }

        // sqloku_sorgu stands in sqlsorgular_m.cs too; that fuller copy (its own error handling,
        // null on error) is the one built.
#if DERLENMEZ
        /// <summary>
        /// Returns the first column of the first row as text. DBNull gives an empty string, so
        /// callers check for "" or let the conversion fail.
        /// </summary>
        public static string sqloku_sorgu(string sqlcmd, bool hata_goster)
        {



            string sqlx = "";
            SqlDataReader sqldr = sqlsorgularım.sqloku_f_read(sqlcmd, hata_goster);
            // The result of Read is not checked, so a query with no rows makes GetValue throw to
            // the caller.
            sqldr.Read();
            sqlx = sqldr.GetValue(0).ToString();
            sqldr.Dispose();
            sqldr.Close();

            return sqlx;

        }
#endif
    }
}

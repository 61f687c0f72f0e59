/*
 * Runs a SQL query text against the database named by mytype_logo.sqlbaglantistring and loads the
 * rows into a DataTable. Each method opens its own SqlConnection and wraps it in a SqlDataAdapter.
 * The methods differ in how errors reach the caller: some return an empty or partial table, one
 * shows a message box, one returns null, and one lets Fill exceptions through.
 */
namespace SellaRix
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public class data_table_islem
    {
        public static DataTable data_tablo_doldur_sql_d_source_met(string sqlcumle )

        {
            DataTable NewDataTable = new DataTable();
            SqlConnection myConnection = new SqlConnection();
            myConnection.ConnectionString = mytype_logo.sqlbaglantistring;
            // Open is outside any try, so a connection failure throws to the caller, while a Fill
            // failure is swallowed and the table comes back empty or partly filled.
            myConnection.Open();
            SqlDataAdapter myDataAdapter = new SqlDataAdapter(sqlcumle, myConnection);
            // A timeout of 0 lets the query run with no time limit.
            myDataAdapter.SelectCommand.CommandTimeout = 0;
            try
            {
                myDataAdapter.Fill(NewDataTable);
            }
            catch
            {
                // Setting the adapter to null makes the Dispose below throw, and the empty catch
                // swallows that, so a failed Fill still reaches Close.
                myDataAdapter = null;
            }
            try
            {
                myDataAdapter.Dispose();
                myDataAdapter = null;
            }
            catch
            {
            }
            try
            {
                myConnection.Close();
            }
            catch
            {
                myConnection = null;
            }
            return NewDataTable;
        }

        /// <summary>
        /// Fills the caller's table in place, so a caller that keeps a reference sees the new rows,
        /// but this overload has no way to report that Fill failed.
        /// </summary>
        public static void data_tablo_doldur_sql_d_source_met(DataTable tablo, string sqlcumle)
        {
            SqlConnection myConnection = new SqlConnection();
            myConnection.ConnectionString = mytype_logo.sqlbaglantistring;
            myConnection.Open();
            SqlDataAdapter myDataAdapter = new SqlDataAdapter(sqlcumle, myConnection);
            myDataAdapter.SelectCommand.CommandTimeout = 0;
            try
            {
                // Clearing first keeps rows from an earlier fill from mixing with the new result.
                tablo.Clear();
            }
            catch
            {
            }
            try
            {
                myDataAdapter.Fill(tablo);
            }
            catch
            {
                myDataAdapter = null;
            }
            try
            {
                myDataAdapter.Dispose();
                myDataAdapter = null;
            }
            catch
            {
            }
            try
            {
                myConnection.Close();
                myConnection = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// When hataengellemekapali is true, Fill exceptions propagate to the caller. When it is
        /// false, they are swallowed like in the other overloads.
        /// </summary>
        public static void data_tablo_doldur_sql_d_source_met(DataTable tablo, string sqlcumle, bool hataengellemekapali)
        {
            SqlConnection myConnection = new SqlConnection();
            myConnection.ConnectionString = mytype_logo.sqlbaglantistring;
            try
            {
                myConnection.Open();
            }
            catch (Exception exception)
            {
                // Concat of a one-element array yields just the exception text, which includes the
                // stack trace.
                string[] msg = { exception.ToString()};
                messageboxlarım_logo.hata_mesaj(string.Concat(msg), "Hata oluştu!");
                // Returning here leaves tablo untouched, so it keeps its earlier rows.
                return;
            }
            SqlDataAdapter myDataAdapter = new SqlDataAdapter(sqlcumle, myConnection);
            myDataAdapter.SelectCommand.CommandTimeout = 0;
            if (hataengellemekapali)
            {
                try
                {
                    tablo.Clear();
                }
                catch
                {
                }
                myDataAdapter.Fill(tablo);
                try
                {
                    myDataAdapter.Dispose();
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    tablo.Clear();
                }
                catch
                {
                }
                try
                {
                    myDataAdapter.Fill(tablo);
                }
                catch
                {
                    myDataAdapter = null;
                }
                try
                {
                    myDataAdapter.Dispose();
                    myDataAdapter = null;
                }
                catch
                {
                }
            }
            try
            {
                myConnection.Close();
                myConnection = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns null on any failure, including a failed Open.
        /// </summary>
        public static DataTable DataTableDoldur(string sqlcumle)
        {
            try
            {
                DataTable dt = new DataTable();

                SqlConnection myConnection = new SqlConnection();

                myConnection.ConnectionString = mytype_logo.sqlbaglantistring;
                myConnection.Open();
                SqlDataAdapter da = new SqlDataAdapter(sqlcumle, myConnection);
                // No CommandTimeout is set, so the adapter's default timeout applies, unlike the
                // other methods.
                da.Fill(dt);
                da.Dispose();
                myConnection.Close();
                return dt;

            }
            catch
            {
                // Callers must check for null, because an empty DataTable here means the query ran
                // and returned no rows.
                return null;
            }
        }

    }


}

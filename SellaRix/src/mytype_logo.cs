/*
 * Sets up shared static database state that other code reads afterward. sqlbaglantiayarla builds a
 * SQL Server connection string, stores it and opens the connection. oledbbaglantiayarla creates a
 * Jet OLE DB connection to a database file but does not open it. The transaction, command and
 * number fields are not set here.
 */
using System.Data.SqlClient;
using System.Data.OleDb;

namespace SellaRix
{
    public class mytype_logo
    {
        public static SqlTransaction transaction;
        public static SqlConnection SqlBaglanti;
        public static OleDbConnection olebaglanti;
        public static SqlCommand sqlkomut;
        public static string Sirketno;
        public static string Donemno;
        public static string sqlbaglantistring;
      

        //SERVER BAĞLANTI FONKSİYONU
        public static void sqlbaglantiayarla(string sqladi, string sqlkuladi, string sqlkulsifre, string veritaban)
        {
         
            // MultipleActiveResultSets=True lets several readers stay open at once on this one
            // shared connection.
            sqlbaglantistring = "workstation id=Evrorel;packet size=4096;user id=" + sqlkuladi + ";password =" + sqlkulsifre + ";data source=" + sqladi + ";persist security info=False;initial catalog=" + veritaban + ";MultipleActiveResultSets=True";
            SqlBaglanti = new System.Data.SqlClient.SqlConnection(sqlbaglantistring);
            // If Open throws on a bad server or login, SqlBaglanti is already assigned and stays
            // closed.
            SqlBaglanti.Open();
        }

        //DBLOCAL BAĞLANTI FONKSİYONU
        public static void oledbbaglantiayarla(string veritabanıyol, string sifre)
        {
            // An empty password leaves out the Jet database password clause.
            if (sifre == "")
            {
                olebaglanti = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + veritabanıyol + ";Persist Security Info=True");
            }
            else
            {
                olebaglanti = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + veritabanıyol + ";Persist Security Info=True;Jet OLEDB:Database Password=" + sifre + "");
            }
        }
    }
}

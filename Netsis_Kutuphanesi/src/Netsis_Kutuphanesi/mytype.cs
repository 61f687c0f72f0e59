/*
 * Holds the static connection objects that the other classes share: the SQL Server connection
 * SqlBaglanti, a second one SqlBaglanti2, and olebaglanti, an OLE DB connection to a Jet database
 * file. The setup methods only build connection objects and do not open them; callers open a
 * connection on demand when its state is Closed. A setup method must therefore run before any
 * query helper uses the matching field.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace Netsis_Kutuphanesi
{
   public  class mytype
    {
        public static string sqlconnect_string;
        public static SqlConnection SqlBaglanti;
        public static SqlConnection SqlBaglanti2;
        public static OleDbConnection olebaglanti;


       ///---------Sql Bağlantı--------///
       public static void sqlbaglantiayarla(string netsissqladi,string netsissqlkullanici,string netsisVeritabani,string netsissqlsifre)
       {
           // MultipleActiveResultSets=True lets several commands keep result sets open at the same
           // time on the one shared connection. Calling this method again replaces the object; the
           // old connection is not closed here.
           SqlBaglanti = new SqlConnection("workstation id=Evrorel;packet size=4096;user id="+ netsissqlkullanici + ";password =" + netsissqlsifre + ";data source=" + netsissqladi + ";persist security info=False;initial catalog=" + netsisVeritabani + ";MultipleActiveResultSets=True");
           try
           {
               // Clearing the pools makes the next Open create a fresh physical connection instead
               // of reusing a pooled one.
               SqlConnection.ClearAllPools();
               SqlConnection.ClearPool(SqlBaglanti);
           }
           catch
           {

           }
       }
       public static void sqlbaglantiayarla2(string netsissqladi, string netsissqlkullanici, string netsisVeritabani, string netsissqlsifre)
       {
           SqlBaglanti2 = new SqlConnection("workstation id=Evrorel;packet size=4096;user id=" + netsissqlkullanici + ";password =" + netsissqlsifre + ";data source=" + netsissqladi + ";persist security info=False;initial catalog=" + netsisVeritabani + ";MultipleActiveResultSets=True");
           try
           {
               SqlConnection.ClearPool(SqlBaglanti2);
           }
           catch
           {

           }
       }
       ///---------OleDb Bağlantı--------///
       public static void oledbbaglantiayarla(string veritabanıyol, string sifre)
       {
           // When sifre is empty, the Jet Database Password key is left out of the connection
           // string; any other value adds it.
           if (sifre == String.Empty)
           {
               olebaglanti = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + veritabanıyol + @";Persist Security Info=True");
           }
           else
           {
               olebaglanti = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + veritabanıyol + @";Persist Security Info=True;Jet OLEDB:Database Password="+sifre??"");
           }
       }
    }
}

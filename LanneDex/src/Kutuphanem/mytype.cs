using System.Data.SqlClient;

namespace Kutuphanem
{
    /// <summary>
    /// The program's SQL connection. It is the same object as Netsis_Kutuphanesi.mytype.SqlBaglanti:
    /// FormMenu sets it once with sqlbaglantiayarla(server, user, TicariSqlDatabaseName, password),
    /// so Kutuphanem's helpers and the Netsis helpers read the same company database, where the
    /// callers' unqualified ERP tables live (LG_001_..., TBLCASABIT ...). The program's own and the
    /// warehouse tables are always written with their database name in front.
    /// </summary>
    public class mytype : Netsis_Kutuphanesi.mytype
    {
        public static SqlConnection SqlBaglanti_S => SqlBaglanti;

        /// <summary>
        /// Sets the shared connection and also SellaRix's connection string, which the
        /// Datatable_islem overloads taken over from SellaRix.data_table_islem read.
        /// </summary>
        public static new void sqlbaglantiayarla(string sqladi, string sqlkullanici, string veritabani, string sqlsifre)
        {
            Netsis_Kutuphanesi.mytype.sqlbaglantiayarla(sqladi, sqlkullanici, veritabani, sqlsifre);
            SellaRix.mytype_logo.sqlbaglantistring = SqlBaglanti.ConnectionString;
        }
    }
}

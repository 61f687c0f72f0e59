/*
 * Lists the sales-condition records newest first (ID descending) and builds a FormKosulYeni for a
 * chosen ID through the two FormListe overrides.
 */
using System.Linq;
using System.Windows.Forms;
using SeltaNo;
using Kutuphanem;

namespace LanneDex.SatisOtomasyonSistemi
{
    /// <summary>
    /// FormKosulKayitlari: menüdeki "Satış Koşulları" listesi; seçilen kayıt FormKosulYeni ekranında açılır.
    /// </summary>
    public class FormKosulKayitlari : FormListe
    {
        public FormKosulKayitlari() : base("Satış Koşulları", true) { }

        protected override object Kayitlar()
        {
            // The table name is prefixed with FormMenu.SqlDatabaseName and DBO, so the query names
            // its database explicitly.
            return Datatable_islem.data_tablo_doldur_sql_d_source_met("SELECT * FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_SATISKOSUL ORDER BY ID DESC");
        }

        protected override Form Ekran(int id)
        {
            return new FormKosulYeni { gelenkosulid = id };
        }
    }
}

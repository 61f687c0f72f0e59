/*
 * Lists loading orders from the configured database, newest first, and builds a FormAracYukleme
 * for a given order id.
 */
using System.Windows.Forms;
using Kutuphanem;

namespace LanneDex.DepoOtomasyonSistemi
{
    /// <summary>FormYuklemeEmirleri: menüdeki "Yükleme Emirleri" listesi; seçilen emir FormAracYukleme ekranında yüklenir.</summary>
    public class FormYuklemeEmirleri : FormListe
    {
        public FormYuklemeEmirleri() : base("Yükleme Emirleri", false)
        {
        }

        protected override object Kayitlar()
        {
            // Returns every column of the loading order table, highest ID first.
            return Datatable_islem.data_tablo_doldur_sql_d_source_met("SELECT * FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_MOBIL_YUKLEMEEMIRLERI ORDER BY ID DESC");
        }

        protected override Form Ekran(int id)
        {
            // The id reaches the loading screen through gelenemirid.
            return new FormAracYukleme { gelenemirid = id };
        }
    }
}

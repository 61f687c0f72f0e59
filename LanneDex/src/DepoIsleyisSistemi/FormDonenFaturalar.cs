using System.Linq;
using System.Windows.Forms;
using SeltaNo;
using Kutuphanem;

namespace LanneDex.DepoIsleyisSistemi
{
    /// <summary>
    /// FormDonenFaturalar: menüdeki "Dönen Satış Faturaları" listesi; seçilen kayıt FormDonenFaturaSonuclama ekranında açılır.
    /// </summary>
    public class FormDonenFaturalar : FormListe
    {
        public FormDonenFaturalar() : base("Dönen Satış Faturaları", false)
        {
            // FormDonenFaturaSonuclama listeyi bu adla bulup yeniler.
            Name = "FrmDonenFaturalar";
        }

        protected override object Kayitlar()
        {
            return Datatable_islem.data_tablo_doldur_sql_d_source_met("SELECT * FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_DONENFATURALAR WHERE TUR=1 ORDER BY ID DESC");
        }

        protected override Form Ekran(int id)
        {
            return new FormDonenFaturaSonuclama { gelenid = id };
        }
    }
}

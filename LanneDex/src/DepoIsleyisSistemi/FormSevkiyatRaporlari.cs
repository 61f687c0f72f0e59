/*
 * Gives the FormListe base every shipment header, newest ID first, and the screen to open for a
 * chosen row. That screen is a FormSevkiyatRaporu whose gelenid is set by the initializer before
 * Load, so it opens that shipment rather than starting a new one.
 */
using System.Windows.Forms;
using Kutuphanem;

namespace LanneDex.DepoIsleyisSistemi
{
    /// <summary>FormSevkiyatRaporlari: "Sevkiyat Raporlar" listesi; seçilen sevkiyat FormSevkiyatRaporu ekranında açılır.</summary>
    public class FormSevkiyatRaporlari : FormListe
    {
        public FormSevkiyatRaporlari() : base("Sevkiyatlar", true)
        {
            // FormSevkiyatRaporu kaydedince listeyi bu adla bulup yeniler.
            Name = "FrmSevkiyatRaporlari";
        }

        protected override object Kayitlar()
        {
            return Datatable_islem.data_tablo_doldur_sql_d_source_met("SELECT ID,TARIH,NO,ARAC,ACIKLAMA,DURUM,KAYITTARIHI,DUZENLEYEN FROM " + FormMenu.DepoOtomasyonSistemiSqlDatabase + ".DBO.TBL_DEPO_SEVKIYATLARFIS ORDER BY ID DESC");
        }

        protected override Form Ekran(int id)
        {
            return new FormSevkiyatRaporu { gelenid = id };
        }
    }
}

/*
 * Lists production orders newest first and opens the selected id in FormUretimSiparisi through its
 * gelenid field.
 */
using System.Linq;
using System.Windows.Forms;
using SeltaNo;

namespace LanneDex.Uretim
{
    /// <summary>
    /// FormUretimSiparisleri: menüdeki "Üretim Siparişleri" listesi; seçilen kayıt FormUretimSiparisi ekranında açılır.
    /// </summary>
    public class FormUretimSiparisleri : FormListe
    {
        public FormUretimSiparisleri() : base("Üretim Siparişleri", true) { }

        protected override object Kayitlar()
        {
            using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
            {
                // ToList runs the query while the context is still open, so the list survives the
                // disposal that follows.
                return entity.UretimSiparisi.OrderByDescending(x => x.Id).ToList();
            }
        }

        protected override Form Ekran(int id)
        {
            return new FormUretimSiparisi { gelenid = id };
        }
    }
}

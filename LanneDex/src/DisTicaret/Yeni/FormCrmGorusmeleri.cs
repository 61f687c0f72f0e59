/*
 * Supplies the CRM meeting records, newest first, and builds a FormCrmGorusmeYeni for a given
 * record id.
 */
using System.Linq;
using System.Windows.Forms;
using SeltaNo;

namespace LanneDex.DisTicaret.Yeni
{
    /// <summary>
    /// FormCrmGorusmeleri: menüdeki "Görüşme Kayıtları" listesi; seçilen kayıt FormCrmGorusmeYeni ekranında açılır.
    /// </summary>
    public class FormCrmGorusmeleri : FormListe
    {
        public FormCrmGorusmeleri() : base("Görüşme Kayıtları", true) { }

        protected override object Kayitlar()
        {
            using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
            {
                // ToList runs the query before the context is disposed at the end of the using
                // block, so the returned list stays readable afterwards.
                return entity.CrmMusteriGorusme.OrderByDescending(x => x.Id).ToList();
            }
        }

        protected override Form Ekran(int id)
        {
            return new FormCrmGorusmeYeni { gelenid = id };
        }
    }
}

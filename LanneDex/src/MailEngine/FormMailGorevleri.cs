/*
 * Lists EmailEngineTimer records, newest id first, as the "Email Rapor Görev Listesi" view and
 * opens the chosen record by id in a FormMailGonderici screen.
 */
using System.Linq;
using System.Windows.Forms;
using SeltaNo;

namespace LanneDex.MailEngine
{
    /// <summary>
    /// FormMailGorevleri: menüdeki "Email Rapor Görev Listesi" listesi; seçilen kayıt FormMailGonderici ekranında açılır.
    /// </summary>
    public class FormMailGorevleri : FormListe
    {
        public FormMailGorevleri() : base("Email Rapor Görev Listesi", false) { }

        protected override object Kayitlar()
        {
            using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
            {
                // ToList runs the query while the context is still open; a deferred query returned
                // here would run only after the using block had disposed the context.
                return entity.EmailEngineTimer.OrderByDescending(x => x.Id).ToList();
            }
        }

        protected override Form Ekran(int id)
        {
            // The id is handed over through GelenEmailEngineTimerId, so the opened screen works on
            // the selected timer record.
            return new FormMailGonderici { GelenEmailEngineTimerId = id };
        }
    }
}

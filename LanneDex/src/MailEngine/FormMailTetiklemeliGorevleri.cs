/*
 * Lists EmailEngineEvent records, newest id first, as the "Tetiklemeli Email Rapor Görev Listesi"
 * view and opens the chosen record by id in a FormMailTetiklemeliGonderici screen.
 */
using System.Linq;
using System.Windows.Forms;
using SeltaNo;

namespace LanneDex.MailEngine
{
    /// <summary>
    /// FormMailTetiklemeliGorevleri: menüdeki "Tetiklemeli Email Rapor Görev Listesi" listesi; seçilen kayıt FormMailTetiklemeliGonderici ekranında açılır.
    /// </summary>
    public class FormMailTetiklemeliGorevleri : FormListe
    {
        public FormMailTetiklemeliGorevleri() : base("Tetiklemeli Email Rapor Görev Listesi", false) { }

        protected override object Kayitlar()
        {
            using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
            {
                // Sorting by descending Id puts the newest event first, and ToList loads the rows
                // before the using block disposes the context.
                return entity.EmailEngineEvent.OrderByDescending(x => x.Id).ToList();
            }
        }

        protected override Form Ekran(int id)
        {
            // The selected id goes to GelenEmailEngineEventId, which ties the opened screen to
            // that event record.
            return new FormMailTetiklemeliGonderici { GelenEmailEngineEventId = id };
        }
    }
}

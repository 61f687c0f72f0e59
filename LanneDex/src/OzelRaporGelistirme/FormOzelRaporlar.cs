/*
 * Lists the OzelRaporSorgu records through the FormListe base, newest first, and opens the chosen
 * record's id in FormOzelRaporGoruntuleyici.
 */
using System.Linq;
using System.Windows.Forms;
using SeltaNo;

namespace LanneDex.OzelRaporGelistirme
{
    /// <summary>
    /// FormOzelRaporlar: menüdeki "Özel Raporlar" listesi; seçilen kayıt FormOzelRaporGoruntuleyici ekranında açılır.
    /// </summary>
    public class FormOzelRaporlar : FormListe
    {
        public FormOzelRaporlar() : base("Özel Raporlar", false) { }

        protected override object Kayitlar()
        {
            using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
            {
                // ToList runs the query before the using block disposes the context, so the base
                // receives loaded rows ordered by Id, highest first.
                return entity.OzelRaporSorgu.OrderByDescending(x => x.Id).ToList();
            }
        }

        protected override Form Ekran(int id)
        {
            return new FormOzelRaporGoruntuleyici { GelenMobilRaporId = id };
        }
    }
}

/*
 * Lists the company's mobile reports, newest first by highest Id, and opens the chosen one by its
 * id in the viewer form. The FormListe base class builds the list screen from the title and flag
 * passed to it.
 */
using System.Linq;
using System.Windows.Forms;
using SeltaNo;

namespace LanneDex.MobilRaporSistemi
{
    /// <summary>
    /// FormMobilRaporlar: menüdeki "Mobil Raporlar" listesi; seçilen kayıt FormMobilRaporGoruntuleyici ekranında açılır.
    /// </summary>
    public class FormMobilRaporlar : FormListe
    {
        public FormMobilRaporlar() : base("Mobil Raporlar", false) { }

        protected override object Kayitlar()
        {
            using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
            {
                // ToList runs the query before the context is disposed, so the returned list no
                // longer needs the context.
                return entity.MobilRaporlar.OrderByDescending(x => x.Id).ToList();
            }
        }

        protected override Form Ekran(int id)
        {
            return new FormMobilRaporGoruntuleyici { GelenMobilRaporId = id };
        }
    }
}

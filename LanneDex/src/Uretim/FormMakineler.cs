using System.Linq;
using SeltaNo;

namespace LanneDex.Uretim
{
    /// <summary>FormMakineler: the machine list ("Makineler"; the project holds no machine screen for a row); as a picker (ShowBox) it returns the chosen machine's Id.</summary>
    public class FormMakineler : FormListe
    {
        public FormMakineler() : base("Makineler", false) { }

        protected override object Kayitlar()
        {
            using (var db = new OtomasyonSistemleriEntities())
                return db.Makineler.OrderBy(m => m.Kodu).ToList();
        }

        protected override System.Windows.Forms.Form Ekran(int id)
        {
            return null;
        }

        /// <summary>Picks a machine; 0 when none was chosen. Secmekicinac is kept for the callers' form of the call.</summary>
        public static int ShowBox(string text, bool Secmekicinac)
        {
            using (var db = new OtomasyonSistemleriEntities())
                return Tasarim.Sec(text, db.Makineler.OrderBy(m => m.Kodu).Select(m => new { m.Id, m.Kodu, m.Adi, m.KapasiteDegeriGunluk, m.KapasiteBirimi }).ToList());
        }
    }
}

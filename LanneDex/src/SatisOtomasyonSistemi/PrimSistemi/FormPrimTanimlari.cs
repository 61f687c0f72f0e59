/*
 * Lists the prim definitions newest first (ID descending) from the entity context and builds a
 * FormPrimTanimYeni for a chosen ID through the two FormListe overrides.
 */
using System.Linq;
using System.Windows.Forms;
using SeltaNo;

namespace LanneDex.SatisOtomasyonSistemi.PrimSistemi
{
    /// <summary>
    /// FormPrimTanimlari: menüdeki "Prim Tanımları" listesi; seçilen kayıt FormPrimTanimYeni ekranında açılır.
    /// </summary>
    public class FormPrimTanimlari : FormListe
    {
        public FormPrimTanimlari() : base("Prim Tanımları", true) { }

        protected override object Kayitlar()
        {
            using (OtomasyonSistemleriEntities entity = new OtomasyonSistemleriEntities())
            {
                // ToList runs the query inside the using block, so the rows are loaded before the
                // context is disposed. A query enumerated after disposal would throw.
                return entity.ST_TABLO_PRIM.OrderByDescending(x => x.ID).ToList();
            }
        }

        protected override Form Ekran(int id)
        {
            return new FormPrimTanimYeni { gelenid = id };
        }
    }
}

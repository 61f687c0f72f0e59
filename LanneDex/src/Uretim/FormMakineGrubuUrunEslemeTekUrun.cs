/*
 * Links an item either to a machine group or to machines inside a given group, using one entity
 * context per call. With no group given, the user picks a group from a list ordered by Kodu, and
 * one item-to-group row is saved. With a group given, its active machines appear in an editable
 * grid, and every non-zero share is saved as one row against the order line.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SeltaNo;

namespace LanneDex.Uretim
{
    /// <summary>
    /// Matches one order line's item to a machine group (makineGrupId -1: pick the group, saved in
    /// MakineGrubuMalzemeleri, returns its Id, 0 when cancelled), or shares the line's weight between the group's
    /// active machines (saved in MakineGrupdaFazlaSiparisDetayEsleme; returns -1 so the report reads the shares, 0 when cancelled).
    /// </summary>
    public static class FormMakineGrubuUrunEslemeTekUrun
    {
        public static int ShowBox(string text, string malzemeKodu, string malzemeAdi, int malzemeLogref, int siparisDetayId, int makineGrupId, decimal toplamKg)
        {
            using (var db = new OtomasyonSistemleriEntities())
            {
                // Zero and any negative id both take this path, so every non-positive makineGrupId
                // asks for a group first.
                if (makineGrupId <= 0)
                {
                    int grup = Tasarim.Sec(text + " " + malzemeKodu + " " + malzemeAdi, db.MakineGrubu.OrderBy(g => g.Kodu).Select(g => new { g.Id, g.Kodu, g.Adi }).ToList());
                    // A non-positive pick returns before anything is added, so the database is
                    // untouched.
                    if (grup <= 0)
                        return 0;
                    db.MakineGrubuMalzemeleri.Add(new MakineGrubuMalzemeleri { MakineGrubuId = grup, MalzemeKodu = malzemeKodu, MalzemeAdi = malzemeAdi, MalzemeLogref = malzemeLogref });
                    db.SaveChanges();
                    return grup;
                }
                // Only machines with GuncelDurum equal to 1 get a row. A group with none shows an
                // empty grid, and Kaydet then writes nothing and still returns -1.
                var makineler = db.Makineler.Where(m => m.MakineGrupId == makineGrupId && m.GuncelDurum == 1).OrderBy(m => m.Kodu).ToList();
                var tablo = new DataTable();
                tablo.Columns.Add("MakineId", typeof(int));
                tablo.Columns.Add("Makine");
                tablo.Columns.Add("Miktar", typeof(decimal));
                foreach (var m in makineler)
                    tablo.Rows.Add(m.Id, m.Kodu + " " + m.Adi, tablo.Rows.Count == 0 ? toplamKg : 0m);
                using (var f = new Form { Text = text + " " + malzemeKodu + " " + malzemeAdi + " (" + toplamKg + " Kg)", Size = new System.Drawing.Size(600, 400) })
                {
                    var izgara = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, DataSource = tablo };
                    var tamam = new Button { Text = "Kaydet", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                    f.Controls.Add(izgara);
                    f.Controls.Add(tamam);
                    // Closing the window any way other than Kaydet returns 0 before anything is
                    // saved.
                    if (f.ShowDialog() != DialogResult.OK)
                        return 0;
                }
                // The type test skips cells left empty. Earlier rows for the same order line are
                // not removed, so saving twice adds the shares again.
                foreach (DataRow r in tablo.Rows)
                    if (r["Miktar"] is decimal miktar && miktar != 0)
                        db.MakineGrupdaFazlaSiparisDetayEsleme.Add(new MakineGrupdaFazlaSiparisDetayEsleme { MakineId = (int)r["MakineId"], SiparisDetayId = siparisDetayId, Miktar = miktar });
                db.SaveChanges();
                return -1;
            }
        }
    }
}

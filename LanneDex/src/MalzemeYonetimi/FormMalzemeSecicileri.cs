using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SeltaNo;

namespace LanneDex.MalzemeYonetimi
{
    /// <summary>Category picker of the item card: returns the chosen category code, "" when none.</summary>
    public static class FormMalzemeKategorileri
    {
        public static string ShowBox(string text, bool Secmekicinac)
        {
            using (var db = new OtomasyonSistemleriEntities())
                return Tasarim.SecDeger(text == "" ? "Malzeme Kategorileri" : text, db.MalzemeKategorileri.Where(k => k.SirketKodu == FormMenu.SirketNo).OrderBy(k => k.Kategorikodu).ToList(), "Kategorikodu")?.ToString() ?? "";
        }
    }

    /// <summary>Sub-category picker of the item card: returns the chosen sub-category code, "" when none.</summary>
    public static class FormMalzemeAltKategorileri
    {
        public static string ShowBox(string text, bool Secmekicinac)
        {
            using (var db = new OtomasyonSistemleriEntities())
                return Tasarim.SecDeger(text == "" ? "Malzeme Alt Kategorileri" : text, db.MalzemeAltKategoriler.Where(k => k.SirketKodu == FormMenu.SirketNo).OrderBy(k => k.AltKategorikodu).ToList(), "AltKategorikodu")?.ToString() ?? "";
        }
    }

    /// <summary>Group picker of the item card: returns the chosen group code, "" when none.</summary>
    public static class FormMalzemeGruplari
    {
        public static string ShowBox(string text, bool Secmekicinac)
        {
            using (var db = new OtomasyonSistemleriEntities())
                return Tasarim.SecDeger(text == "" ? "Malzeme Grupları" : text, db.MalzemeGruplari.Where(k => k.SirketKodu == FormMenu.SirketNo).OrderBy(k => k.GrupKodu).ToList(), "GrupKodu")?.ToString() ?? "";
        }
    }

    /// <summary>Shows an item picture at full size.</summary>
    public static class FormResimOnizleme
    {
        public static void ShowBox(Image resim, string baslik)
        {
            using (var f = new Form { Text = baslik, Size = new Size(800, 600), StartPosition = FormStartPosition.CenterParent })
            {
                f.Controls.Add(new PictureBox { Dock = DockStyle.Fill, Image = resim, SizeMode = PictureBoxSizeMode.Zoom });
                f.ShowDialog();
            }
        }
    }
}

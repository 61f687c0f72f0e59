using System.Linq;
using SeltaNo;

namespace LanneDex.ModulErp
{
    /// <summary>
    /// Record numbers of the program's own modules from the number templates (NumaraSablonu) of the active company:
    /// a module and an operation type have one template, Onek + the counter after No, zero-padded to Uzunluk characters.
    /// </summary>
    public static class Erp
    {
        public enum Modul { Malzeme = 1, Uretim = 2 }

        static NumaraSablonu Sablon(OtomasyonSistemleriEntities db, Modul modul, int islemTipi)
        {
            int modulNo = (int)modul;
            return db.NumaraSablonu.FirstOrDefault(n => n.SirketKodu == FormMenu.SirketNo && n.ModulNo == modulNo && n.Islemtipi == islemTipi);
        }

        /// <summary>The next number, e.g. Onek "MLZ", No 41, Uzunluk 8 give "MLZ00042"; "" when the module has no template.</summary>
        public static string YeniKayitNumarasiGetir(Modul modul, int islemTipi)
        {
            using (var db = new OtomasyonSistemleriEntities())
            {
                NumaraSablonu sablon = Sablon(db, modul, islemTipi);
                if (sablon == null)
                    return "";
                string onek = sablon.Onek ?? "";
                string sayi = ((sablon.No ?? 0) + 1).ToString();
                return onek + sayi.PadLeft(System.Math.Max((sablon.Uzunluk ?? 0) - onek.Length, sayi.Length), '0');
            }
        }

        /// <summary>Moves the template's counter on by one, so the number given is used up.</summary>
        public static void YeniKayitNumaraArtir(Modul modul, int islemTipi)
        {
            using (var db = new OtomasyonSistemleriEntities())
            {
                NumaraSablonu sablon = Sablon(db, modul, islemTipi);
                if (sablon == null)
                    return;
                sablon.No = (sablon.No ?? 0) + 1;
                db.SaveChanges();
            }
        }
    }
}

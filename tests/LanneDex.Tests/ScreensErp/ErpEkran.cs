/*
 * Helpers shared by the screen tests. Ac opens a screen through the same menu routine the program
 * uses and returns it, Acik finds the newest open form of a type, and Kapat closes everything
 * except message forms. Malzeme and Ambar write an item card, with an optional purchase price, and
 * a warehouse for the current company. Mesajlar records each message form that appears and clicks
 * its accept button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LanneDex;
using SeltaNo;

namespace LanneDex.Tests.ScreensErp
{
    /// <summary>Opens a screen as the menu does (Ortak.MenuyeGit) and finds the window it opened; adds the test data.</summary>
    static class ErpEkran
    {
        public static T Ac<T>(string menu) where T : Form
        {
            // Ortak is looked up by name in FormMenu's assembly and created with nonPublic true;
            // if the name is wrong, GetType returns null and CreateInstance throws.
            object ortak = Activator.CreateInstance(typeof(FormMenu).Assembly.GetType("LanneDex.Ortak"), true);
            ortak.GetType().GetMethod("MenuyeGit").Invoke(ortak, new object[] { menu });
            // Lets the opened form's Load and first painting run before it is looked up.
            Application.DoEvents();
            return Acik<T>();
        }

        /// <summary>
        /// Last gives the most recently opened form of the type and throws when none is open.
        /// </summary>
        public static T Acik<T>() where T : Form => Application.OpenForms.OfType<T>().Last();

        public static void Kapat()
        {
            // The list is copied first because closing forms changes OpenForms during the loop;
            // message forms are left to Mesajlar.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is Kutuphanem.FormMesaj)).ToArray()) f.Close();
        }

        public static Malzemeler Malzeme(string kodu, short turu = 1, decimal? alisFiyati = null, decimal netKg = 1)
        {
            using (var c = new OtomasyonSistemleriEntities())
            {
                // New cards are active, with unit KG, netKg used as both net and gross weight, and
                // VAT 18 on sales and purchases.
                var m = new Malzemeler { SirketKodu = FormMenu.SirketNo, Kodu = kodu, Adi = kodu + " adı", Turu = turu, Aktif = true, Brm1 = "KG", Brm1NetKg = netKg, Brm1BrutKg = netKg, Brm1Hacim = 0, Kdv = 18, AlisKdv = 18 };
                c.Malzemeler.Add(m);
                c.SaveChanges();
                if (alisFiyati != null)
                {
                    // Price type 1 with "*" for customer, group and subgroup, valid from yesterday
                    // to 30 days ahead, so it applies today to any customer.
                    c.Fiyatlar.Add(new Fiyatlar { SirketKodu = FormMenu.SirketNo, MalzemeId = m.MalzemeId, Turu = 1, Fiyat = alisFiyati, Aktif = true, BaslangicTarihi = DateTime.Today.AddDays(-1), BitisTarihi = DateTime.Today.AddDays(30), CariKodu = "*", CariGrupKodu = "*", CariAltGrupKodu = "*" });
                    c.SaveChanges();
                }
                // After the save m holds its MalzemeId; the context is disposed, so callers change
                // the card through a new context.
                return m;
            }
        }

        public static int Ambar(string kodu)
        {
            using (var c = new OtomasyonSistemleriEntities())
            {
                var a = new MalzemeAmbarlari { SirketKodu = FormMenu.SirketNo, AmbarKodu = kodu, Adi = kodu };
                c.MalzemeAmbarlari.Add(a);
                c.SaveChanges();
                // ID is assigned by the save.
                return a.ID;
            }
        }
    }

    /// <summary>While alive, writes down every FormMesaj message (title: text) and answers it with its first button.</summary>
    sealed class Mesajlar : IDisposable
    {
        public readonly List<string> Liste = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread only while messages are pumped, by DoEvents
        /// or by a modal form's loop, which is when open message forms get answered.
        /// </summary>
        readonly Timer zamanlayici = new Timer { Interval = 50 };

        public Mesajlar()
        {
            zamanlayici.Tick += (s, e) =>
            {
                // Copied first because clicking the button can close the form during the loop.
                foreach (Kutuphanem.FormMesaj f in Application.OpenForms.OfType<Kutuphanem.FormMesaj>().ToArray())
                    if (f.Visible && f.AcceptButton is Button b)
                    {
                        // Only the first TextBox's text is recorded, which is what tests match
                        // with StartsWith and Contains.
                        Liste.Add(f.Controls.OfType<TextBox>().First().Text);
                        b.PerformClick();
                    }
            };
            zamanlayici.Start();
        }

        /// <summary>
        /// Once disposed, message forms are no longer answered and stay open.
        /// </summary>
        public void Dispose() { zamanlayici.Dispose(); }
    }
}

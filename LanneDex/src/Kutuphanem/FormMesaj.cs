/*
 * Builds a modal message box entirely in code. The protected constructor lays out a coloured band,
 * read-only text, an icon and one or two buttons. A one-second timer counts the given seconds down
 * in the title and closes the window at zero. The ShowBox overloads fill in defaults and chain
 * down to the full overload, which shows the dialog and returns the sonuc string set by a button
 * click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Kutuphanem
{
    /// <summary>
    /// The program's message window: message, title, a coloured band and one or two buttons. It closes itself after
    /// the given number of seconds. ShowBox gives "1" for the first button, "2" for the second, "0" when it closed otherwise.
    /// </summary>
    public class FormMesaj : Form
    {
        public enum MesajTuru { Bilinmeyen, Ok, Hata, Soru }

        public enum Size { Normal }

        /// <summary>
        /// Stays "0" when the window closes through the timer or the title-bar close button. A
        /// button click replaces it just before Close.
        /// </summary>
        string sonuc = "0";
        int kalanSaniye;
        readonly string baslik;
        readonly Timer sayac = new Timer { Interval = 1000 };

        /// <summary>
        /// Protected, so windows are made only through ShowBox or by a derived class.
        /// </summary>
        protected FormMesaj(string mesaj, string baslik, int saniye, Color renk, string buton1, string buton2, MesajTuru tur)
        {
            this.baslik = baslik;
            kalanSaniye = saniye;
            Text = baslik;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(460, 190);
            var bant = new Panel { Dock = DockStyle.Top, Height = 8, BackColor = renk };
            var yazi = new TextBox { Text = mesaj, Multiline = true, ReadOnly = true, BorderStyle = BorderStyle.None, ScrollBars = ScrollBars.Vertical, Location = new Point(70, 20), Size = new System.Drawing.Size(375, 115) };
            var simge = new PictureBox { Location = new Point(15, 25), Size = new System.Drawing.Size(40, 40), SizeMode = PictureBoxSizeMode.CenterImage };
            simge.Image = (tur == MesajTuru.Hata ? SystemIcons.Error : tur == MesajTuru.Soru ? SystemIcons.Question : SystemIcons.Information).ToBitmap();
            Controls.AddRange(new Control[] { bant, yazi, simge });
            // Both buttons start at x 355. When there is a second button, the first moves left to
            // 255, so the first sits on the left and the second on the right. AcceptButton makes
            // Enter press the first button, which returns "1".
            Button b1 = Buton(buton1, "1", 355), b2 = buton2 == null ? null : Buton(buton2, "2", 355);
            if (b2 != null)
                b1.Left = 255;
            AcceptButton = b1;
            sayac.Tick += (s, e) =>
            {
                // The decrement happens before the test. With saniye 3 the title shows (2), then
                // (1), and the third tick closes the window about three seconds after Shown. A
                // value of 0 or less closes it on the first tick.
                if (--kalanSaniye <= 0)
                    Close();
                else
                    Text = this.baslik + " (" + kalanSaniye + ")";
            };
            // Starting the timer on Shown rather than in the constructor keeps the countdown from
            // running before the window is visible.
            Shown += (s, e) => sayac.Start();
            FormClosed += (s, e) => sayac.Dispose();
        }

        Button Buton(string yazi, string deger, int sol)
        {
            var buton = new Button { Text = yazi, Location = new Point(sol, 148), Size = new System.Drawing.Size(90, 30) };
            // sonuc is set before Close, so ShowBox reads the button's value after ShowDialog
            // returns.
            buton.Click += (s, e) => { sonuc = deger; Close(); };
            Controls.Add(buton);
            return buton;
        }

        /// <summary>
        /// Picks the default band colour when the caller gives none: Hata is red, Soru orange, Ok
        /// green, and anything else gray.
        /// </summary>
        static Color Renk(MesajTuru tur) => tur == MesajTuru.Hata ? Color.Red : tur == MesajTuru.Soru ? Color.Orange : tur == MesajTuru.Ok ? Color.Green : Color.Gray;

        public static string ShowBox(string mesaj, string baslik, int saniye, Color renk, string buton1, string buton2, MesajTuru tur)
        {
            using (var form = new FormMesaj(mesaj, baslik, saniye, renk, buton1, buton2, tur))
            {
                form.ShowDialog();
                // sonuc is read inside the using block, before the form is disposed.
                return form.sonuc;
            }
        }

        public static string ShowBox(string mesaj, string baslik, int saniye, Color renk, MesajTuru tur)
        {
            return ShowBox(mesaj, baslik, saniye, renk, "Tamam", null, tur);
        }

        public static string ShowBox(string mesaj, string baslik, int saniye, MesajTuru tur)
        {
            return ShowBox(mesaj, baslik, saniye, Renk(tur), tur);
        }

        public static string ShowBox(string mesaj, string baslik, MesajTuru tur)
        {
            // The calls chain through Size.Normal, then 9999 seconds, then Renk(tur), then a
            // single "Tamam" button, so this overload returns "1" or "0".
            return ShowBox(mesaj, baslik, Size.Normal, tur);
        }

        /// <summary>The normal window stays until it is closed (9999 seconds, as the program's confirmations give).</summary>
        public static string ShowBox(string mesaj, string baslik, Size boyut, MesajTuru tur)
        {
            return ShowBox(mesaj, baslik, 9999, tur);
        }
    }
}

namespace Kutuphanem.detaylimesaj
{
    /// <summary>The same message window under the name Ortak.cs uses.</summary>
    public class FormMesaj : Kutuphanem.FormMesaj
    {
        /// <summary>
        /// With a private constructor this class is never instantiated. Code names it only to call
        /// the inherited static ShowBox.
        /// </summary>
        FormMesaj() : base("", "", 0, System.Drawing.Color.Empty, "", null, MesajTuru.Bilinmeyen)
        {
        }
    }
}

namespace LanneDex
{
    /// <summary>The same message window under the name the screens that don't import Kutuphanem use.</summary>
    public class FormMesaj : Kutuphanem.FormMesaj
    {
        /// <summary>
        /// Works the same way as the detaylimesaj class: the name exists only to reach the static
        /// ShowBox.
        /// </summary>
        FormMesaj() : base("", "", 0, System.Drawing.Color.Empty, "", null, MesajTuru.Bilinmeyen)
        {
        }
    }
}

using System.IO;

namespace Netsis_Kutuphanesi
{

    /// <summary>
    /// Bu sýnýf sýk kullanýlan fonksiyonlarý içerir.
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// Show is modeless and returns at once, so the form needs a message loop on the calling
        /// thread to appear and respond.
        /// </summary>
        public static void FormaCiktiVer(string GirdiYazi)
        {
            var form = new System.Windows.Forms.Form();
            var texbox1 = new System.Windows.Forms.TextBox();
            texbox1.Multiline = true;
            form.Controls.Add(texbox1);
            texbox1.Dock = System.Windows.Forms.DockStyle.Fill;
            texbox1.Text = GirdiYazi;
            form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            form.Text = "Ekran Çıktısı.";
            form.Show();
        }

        /// <summary>
        /// Belirlediðiniz dizin altýna text dosyalarý oluþturmanýzý saðlar.
        /// </summary>
        /// <param name="dosya_yol">Dosyanýn oluþturulacaðý dizin</param>
        /// <param name="text">Dosyaya atýlacak text</param>
        public static void text_yaz(string dosya_yol, string text)
        {
            string dosya = Path.GetFileNameWithoutExtension(dosya_yol);
            // A file name made only of an extension, such as ".log", yields "" here. That file is
            // overwritten on each call, while any other name is appended to and created if absent.
            if (dosya == "")
            {
                StreamWriter txt_output = new StreamWriter(dosya_yol);
                // WriteLine appends a line break after the text, so each call adds at least one
                // line.
                txt_output.WriteLine(text);
                txt_output.Close();
            }
            else
            {
                StreamWriter txt_output = File.AppendText(dosya_yol);
                txt_output.WriteLine(text);
                txt_output.Close();
            }
        }

        /// <summary>
        /// Belirlediðiniz txt dosyasýndaki tüm satýrlarý bir string olarak dönderir.
        /// </summary>
        /// <param name="dosya_yol">Okunacak txt dosyasýnýn yeri</param>
        public static string text_oku(string dosya_yol)
        {
            string read1;
            // The encoding is detected from a byte-order mark, otherwise UTF-8. The whole file is
            // held in memory.
            StreamReader txt_input = new StreamReader(dosya_yol);
            read1 = txt_input.ReadToEnd();
            txt_input.Close();
            return (read1);
        }
    }
}

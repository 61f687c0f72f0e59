/*
 * Static helpers that show a string in a new window and write or read whole text files.
 */
using System.Windows.Forms;


namespace SellaRix
{
    public class Utility
    {
        public static void FormaCiktiVer(string GirdiYazi)
        {
            Form F = new Form();
            TextBox TxtCikti = new TextBox(); TxtCikti.Multiline = true; F.Controls.Add(TxtCikti);
            TxtCikti.Dock = DockStyle.Fill;
            TxtCikti.Text = GirdiYazi;
            // Show is non-modal, so the method returns at once and each call opens another window.
            F.StartPosition = FormStartPosition.CenterScreen; F.Text = "Ekran Çıktısı."; F.Show();
        }

        public static void text_yaz(string dosya_yol, string text)
        {
            string dosyaAdı = System.IO.Path.GetFileNameWithoutExtension(dosya_yol);

            // The name is empty for a path like a bare ".log" file; then the file is created or
            // overwritten, while any other name is appended to.
            if (dosyaAdı == "")
            {
                System.IO.StreamWriter Dosyaver = new System.IO.StreamWriter(dosya_yol);
                Dosyaver.WriteLine(text);
                Dosyaver.Close();
            }
            else
            {
                System.IO.StreamWriter DosyaEkle = System.IO.File.AppendText(dosya_yol);
                DosyaEkle.WriteLine(text);
                DosyaEkle.Close();
            }
        }
        public static string text_oku(string dosya_yol)
        {
            string gelen;
            // Reads the whole file into one string; a missing file throws here.
            System.IO.StreamReader objReader = new System.IO.StreamReader(dosya_yol);
            gelen = objReader.ReadToEnd();
            objReader.Close();
            return gelen;
        }
    }
}

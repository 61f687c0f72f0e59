namespace Netsis_Kutuphanesi
{
    /// <summary>
    /// Bu sýnýf sýk kullanýlan Netsis fonksiyonlarý ve standart .Net altyapýsýnda kullanýlmaya hazýrlanmýþ fonksiyonlarý içerir.
    /// </summary>
    public class NetsisUtility
    {
        /// <summary>
        /// Basýlmak istenilen Netsis string'i TL Ascii tablosuyla uyumlu olmayan karakterleri okunaklý hale getirir.
        /// </summary>
        /// <param name="NetsisString">Basýlmak istene Netsis string'i</param>
        public static string NetsisToTurkce(string NetsisString)
        {
            // Encodes with code page 1252 and decodes the bytes with the system ANSI code page.
            // Characters 1252 cannot hold are replaced, so the round trip can lose text. Null
            // input throws.
            return System.Text.Encoding.Default.GetString(System.Text.Encoding.GetEncoding(1252).GetBytes(NetsisString));
        }

        /// <summary>
        /// Basýlmak istenilen TL Ascii tablosunadaki karakterleri Netsis'e uygun hale getirir.
        /// </summary>
        /// <param name="TurkceString">Basýlmak istene TL Ascii tablosunadaki string'i</param>
        public static string TurkceToNetsis(string TurkceString)
        {
            // This is the reverse of NetsisToTurkce: the bytes come from the system code page and
            // are reread as 1252.
            return System.Text.Encoding.GetEncoding(1252).GetString(System.Text.Encoding.Default.GetBytes(TurkceString));
        }
    }
}

namespace Kutuphanem
{
    /// <summary>The same message boxes as SellaRix.messageboxlarım_logo under the name the program uses.</summary>
    public class messageboxlarım : SellaRix.messageboxlarım_logo
    {
        // Declared here too, because `using static Kutuphanem.messageboxlarım` (Ortak.cs) imports only members declared in the class.
        public static new void hata_mesaj(string Mesaj, string Baslik) => SellaRix.messageboxlarım_logo.hata_mesaj(Mesaj, Baslik);
        public static new void bilgi_mesaj(string Mesaj, string Baslik) => SellaRix.messageboxlarım_logo.bilgi_mesaj(Mesaj, Baslik);
    }

    /// <summary>Text log files: the same helper as Netsis_Kutuphanesi.Utility (text_yaz, text_oku).</summary>
    public class txt_file : Netsis_Kutuphanesi.Utility
    {
    }
}

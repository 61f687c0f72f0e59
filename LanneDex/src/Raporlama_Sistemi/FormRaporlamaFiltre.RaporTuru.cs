namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaFiltre
    {
        /// <summary>
        /// Menüden gelen rapor türü (1-6); filtre ekranı bunu açtığı rapor penceresine aktarır.
        /// </summary>
        public int GelenRaporTuru;
    }
}

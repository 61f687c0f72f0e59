namespace LanneDex.Perakende
{
    /// <summary>One sale line sent to the fiscal register.</summary>
    public class HuginUrun
    {
        public string Barkod { get; set; }
        public string UrunAdi { get; set; }
        public int DepartmanNo { get; set; }
        public decimal Fiyat { get; set; }
        public decimal Miktar { get; set; }
        public bool TartiliUrun { get; set; }
    }
}

/*
 * Holds one cost line that links an invoice, a customer and a material to a service invoice and an
 * optional MasrafDagitmaId.
 */
namespace SeltaNo
{
    public partial class MasrafDagilimTablosu
    {
        public int Id { get; set; }
        public int? FaturaLogicalref { get; set; }
        public string FaturaNo { get; set; }
        public string CariKodu { get; set; }
        public string MalzemeKodu { get; set; }
        public int? MalzemeLogicalref { get; set; }
        public decimal? Miktar { get; set; }
        public decimal? Masraf { get; set; }
        /// <summary>
        /// Not computed from Miktar and Masraf here, so it keeps whatever value the writer stored.
        /// </summary>
        public decimal? ToplamMasraf { get; set; }
        public string Aciklama { get; set; }
        public string HizmetFaturaNo { get; set; }
        public int? HizmetFaturaLogicalref { get; set; }
        public string Sirket { get; set; }
        public int? MasrafDagitmaId { get; set; }
    }
}

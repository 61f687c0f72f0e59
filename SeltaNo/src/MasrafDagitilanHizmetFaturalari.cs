/*
 * Holds an invoice's ToplamTutar and DagitilanTutar with an optional MasrafDagitmaId. DovizTuru is
 * stored as a byte array, not as a string.
 */
namespace SeltaNo
{
   public partial class MasrafDagitilanHizmetFaturalari
    {
        public int Id { get; set; }
        public int? FaturaLogicalref { get; set; }
        public string FaturaNo { get; set; }
        public decimal? ToplamTutar { get; set; }
        public string Aciklama { get; set; }
        public decimal? DagitilanTutar { get; set; }
        public string Sirket { get; set; }
        public int? MasrafDagitmaId { get; set; }
        public byte[] DovizTuru { get; set; }
    }
}

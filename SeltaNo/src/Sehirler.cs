/*
 * Holds one row whose SehirId, PlakaNo, TelefonKodu and RowNumber are non-nullable, so unset
 * values read as 0 rather than null.
 */
namespace SeltaNo
{
    public partial class Sehirler
    {
        public int SehirId { get; set; }
        public string SehirAdi { get; set; }
        public byte PlakaNo { get; set; }
        public int TelefonKodu { get; set; }
        public int RowNumber { get; set; }
        public string UlkeKodu { get; set; }
    }
}

/*
 * Links an optional MobilRaporId to a PlasiyerKodu, with a permission flag, the last output bytes,
 * their date and a status string.
 */
using System;

namespace SeltaNo
{
   public partial class MobilRaporYetkileri
    {
        public int Id { get; set; }
        public int? MobilRaporId { get; set; }
        public string PlasiyerKodu { get; set; }
        public bool? YetkisiVar { get; set; }
        public byte[] SonRapor { get; set; }
        public DateTime? SonRaporTarihi { get; set; }
        public string HazirlanmaDurumu { get; set; }
    }
}

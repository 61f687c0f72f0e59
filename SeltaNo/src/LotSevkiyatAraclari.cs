/*
 * Stores a plate, a description and a barcode, with an optional KayitTarihi that stays null until
 * assigned.
 */
using System;

namespace SeltaNo
{
   public class LotSevkiyatAraclari
    {
        public int Id { get; set; }
        public string Plaka { get; set; }
        public string Aciklama { get; set; }
        public string Barkodu { get; set; }
        public DateTime? KayitTarihi { get; set; }
    }
}

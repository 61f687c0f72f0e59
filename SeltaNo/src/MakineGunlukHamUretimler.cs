/*
 * Holds a daily kilogram amount for an optional MakineId, with work-order links and a Vardiya
 * string.
 */
using System;

namespace SeltaNo
{
   public class MakineGunlukHamUretimler
    {
        public int Id { get; set; }
        public int? MakineId { get; set; }
        public DateTime? Tarih { get; set; }
        public decimal? MiktarKg { get; set; }
        public string Aciklama { get; set; }
        public DateTime? KayitTarihi { get; set; }
        /// <summary>
        /// Has three states: a filter on Kapatildi == false skips rows where it is still null.
        /// </summary>
        public bool? Kapatildi { get; set; }
        public int? IsEmriId { get; set; }
        public int? IsEmriDetayId { get; set; }
        public string Vardiya { get; set; }
    }
}

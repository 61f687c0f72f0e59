/*
 * Holds one record as plain auto-properties with no logic; SabitPeryodu and OranPeryodu are free
 * strings while OranPeryotTuru is an int?, and nothing here keeps them in agreement.
 */
using System;

namespace SeltaNo
{
    public  class SozlesmeDonusTakibi
    {
        public int Id { get; set; }
        public string Aciklama { get; set; }
        public DateTime? Baslangic { get; set; }
        public DateTime? Bitis { get; set; }
        public decimal? SabitTutar { get; set; }
        public string SabitPeryodu { get; set; }
        public decimal? Oran { get; set; }
        public string OranPeryodu { get; set; }
        public int? OranPeryotTuru { get; set; }
        public int? SozlesmeId { get; set; }

    }
}

/*
 * Holds one record as auto-properties; FaturaNo is a string and FaturaId is an int?, each set on
 * its own, and Tutar is a decimal? with no range check.
 */
using System;

namespace SeltaNo
{
    public class SozlesmeDonusTakipDetaylari
    {
        public int Id { get; set; }
        public int? SozlesmeTakipId { get; set; }
        public DateTime? Tarih { get; set; }
        public string Aciklama { get; set; }
        public string FaturaNo { get; set; }
        public int? FaturaId { get; set; }
        public decimal? Tutar { get; set; }
    }
}

/*
 * Holds one record as auto-properties; Kur is a decimal? and DovizTuru is a free string, and
 * nothing here checks either of them.
 */
using System;

namespace SeltaNo
{
    public  class StokYaslandirmaForwardKuru
    {
        public int Id { get; set; }
        public DateTime? Tarih { get; set; }
        public decimal? Kur { get; set; }
        public string DovizTuru { get; set; }
        public string StokKodu { get; set; }
        public string Fisno { get; set; }
    }
}

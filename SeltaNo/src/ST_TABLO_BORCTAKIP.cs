/*
 * Holds one record as plain auto-properties with no logic; TUTAR is a decimal? with no range
 * check, and KAYITZAMAN and NETSISAKTARIMZAMAN stay null until assigned.
 */
using System;

namespace SeltaNo
{
    public  class ST_TABLO_BORCTAKIP
    {
        public int ID { get; set; }
        public string STKOD { get; set; }
        public string CARIKOD { get; set; }
        public string BORCREFERANS { get; set; }
        public string ALACAKFISNO { get; set; }
        public decimal? TUTAR { get; set; }
        public short? NETSISAKTARIM { get; set; }
        public string NETSISAKTARIMYAPAN { get; set; }
        public DateTime? NETSISAKTARIMZAMAN { get; set; }
        public DateTime? KAYITZAMAN { get; set; }
    }
}

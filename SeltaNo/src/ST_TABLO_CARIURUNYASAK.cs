/*
 * Holds one record as plain auto-properties with no logic. The ST and CARI groups have the same
 * shape: a byte? ALANTURU, the strings ALANTURUYAZI and ALANTURUSQL, and a DEGER string.
 */
using System;

namespace SeltaNo
{
    public  class ST_TABLO_CARIURUNYASAK
    {
        public int ID { get; set; }
        public string KOD { get; set; }
        public string STKODU { get; set; }
        public string CARIIKISKI { get; set; }
        public byte? CARIYEOZEL { get; set; }
        public string DUZENLEYEN { get; set; }
        public DateTime? DUZENLEMEZAMANI { get; set; }
        public string FIRMANR { get; set; }
        public string DONEMNR { get; set; }
        public byte? STALANTURU { get; set; }
        public string STALANTURUYAZI { get; set; }
        public string STALANTURUSQL { get; set; }
        public string STDEGER { get; set; }
        public byte? CARIALANTURU { get; set; }
        public string CARIALANTURUYAZI { get; set; }
        public string CARIALANTURUSQL { get; set; }
        public string CARIDEGER { get; set; }
        /// <summary>
        /// TUMCARILER and CARIYEOZEL are separate byte? properties, so nothing here prevents both
        /// from being set at once.
        /// </summary>
        public byte? TUMCARILER { get; set; }
        public string ACIKLAMA { get; set; }
    }
}

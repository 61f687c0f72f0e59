/*
 * Holds one record as plain auto-properties with no logic or validation.
 */
using System;

namespace SeltaNo
{
    public  class ST_TABLO_KAMPANYA
    {
        public int ID { get; set; }
        public string KOD { get; set; }
        public string ADI { get; set; }
        /// <summary>
        /// BASLANGICTARIHI and BITISTARIHI are independent DateTime? values; nothing here checks
        /// that either one is set or that one comes before the other.
        /// </summary>
        public DateTime? BASLANGICTARIHI { get; set; }
        public DateTime? BITISTARIHI { get; set; }
        public string CARIKOD { get; set; }
        public string CARIIKISKI { get; set; }
        public byte? CARIYEOZEL { get; set; }
        public string DUZENLEYEN { get; set; }
        public DateTime? DUZENLEMEZAMANI { get; set; }
        public string ONAYLAYAN { get; set; }
        public DateTime? ONAYZAMANI { get; set; }
        /// <summary>
        /// ONAY, CARIYEOZEL and KAMPANYAFIYATI are byte?, so when set they hold 0 to 255.
        /// </summary>
        public byte? ONAY { get; set; }
        public string GRUPADI { get; set; }
        public decimal? GENELISK1 { get; set; }
        public decimal? GENELISK2 { get; set; }
        public byte? KAMPANYAFIYATI { get; set; }
    }
}

/*
 * Plain settable record of eighteen properties with no logic; DURUMU is a nullable short and
 * KONTROL a string, so neither is a bool.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_BORCLANMA
    {
        public int ID { get; set; }
        public Nullable<short> DURUMU { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<int> TAKIPKOD { get; set; }
        public string URUNKODU { get; set; }
        public string URUNAD { get; set; }
        public string CARIKOD { get; set; }
        public string CARIAD { get; set; }
        public Nullable<decimal> MIKTAR { get; set; }
        public string BORCACIKLAMASI { get; set; }
        public string ISLEMIYAPAN { get; set; }
        public string SONUCACIKLAMASI { get; set; }
        /// <summary>
        /// SONUCTARIHI and KONTROLTARIHI are nullable and not ordered against TARIH; the class lets
        /// either come before it.
        /// </summary>
        public Nullable<System.DateTime> SONUCTARIHI { get; set; }
        public string SONUCLANDIRAN { get; set; }
        public string KONTROL { get; set; }
        public string KONTROLEDEN { get; set; }
        public Nullable<System.DateTime> KONTROLTARIHI { get; set; }
        public string BOLGE { get; set; }
    }
}

/*
 * Holds a single record as a partial class of settable properties. ID is a non-null int that
 * starts at 0. All other properties may be null: the strings, dates, byte and int.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_IPTALKONTROL
    {
        public int ID { get; set; }
        public string KULLANICI { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string SIRKET { get; set; }
        public Nullable<byte> KONTROL { get; set; }
        public string KONTROLEDEN { get; set; }
        public Nullable<System.DateTime> KONTROLTARIH { get; set; }
        public Nullable<int> FATURALOGREF { get; set; }
    }
}

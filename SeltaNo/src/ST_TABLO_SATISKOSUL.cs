/*
 * Holds one record's values as plain settable properties; nothing here validates them.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_SATISKOSUL
    {
        public int ID { get; set; }
        public string KOD { get; set; }
        public string ADI { get; set; }
        /// <summary>
        /// Nothing checks that BASLANGICTARIHI comes before BITISTARIHI, and either may be null.
        /// </summary>
        public Nullable<System.DateTime> BASLANGICTARIHI { get; set; }
        public Nullable<System.DateTime> BITISTARIHI { get; set; }
        public string CARIKOD { get; set; }
        public string CARIIKISKI { get; set; }
        /// <summary>
        /// The Nullable&lt;byte&gt; values take 0 to 255 or null, with no further check.
        /// </summary>
        public Nullable<byte> CARIYEOZEL { get; set; }
        public Nullable<byte> ONAY { get; set; }
        public Nullable<byte> UYGULAMASEKLI { get; set; }
        public Nullable<byte> OZETTANIM { get; set; }
        public string DUZENLEYEN { get; set; }
        public Nullable<System.DateTime> DUZENLEMEZAMANI { get; set; }
    }
}

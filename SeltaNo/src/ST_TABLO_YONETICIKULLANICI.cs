/*
 * Holds one record of text, nullable short flags and a nullable SONONLINEOLMAZAMANI timestamp,
 * with no logic.
 */
using System;

namespace SeltaNo
{
    public partial class ST_TABLO_YONETICIKULLANICI
    {
        public int ID { get; set; }
        public string KULAD { get; set; }
        public string ISIM { get; set; }
        public string SIFRE { get; set; }
        /// <summary>
        /// ADMIN, ONAYYETKI, AKTARIMYETKI, the MODUL properties and KAMPKOSULONAY are nullable
        /// shorts. In C#, null == 1 is false, so a check against 1 treats an unset value the same
        /// as any other non-matching value.
        /// </summary>
        public Nullable<short> ADMIN { get; set; }
        public Nullable<short> ONAYYETKI { get; set; }
        public Nullable<short> AKTARIMYETKI { get; set; }
        public Nullable<short> MODULSIPARIS { get; set; }
        public Nullable<short> MODULTAHSILAT { get; set; }
        public Nullable<short> MODULFATURA { get; set; }
        public Nullable<short> MODULRUT { get; set; }
        public string SIPARISOZELKODYETKISORGU { get; set; }
        public Nullable<short> KAMPKOSULONAY { get; set; }
        public Nullable<System.DateTime> SONONLINEOLMAZAMANI { get; set; }
    }
}

/*
 * Holds one record of strings, a nullable TALEPZAMANI timestamp and a nullable byte SONUCLANDI,
 * with no behaviour.
 */
using System;

namespace SeltaNo
{
    public partial class ST_TABLO_TAPDKTALEP
    {
        public int ID { get; set; }
        public string PLASIYER { get; set; }
        public Nullable<System.DateTime> TALEPZAMANI { get; set; }
        public string SICILNO { get; set; }
        public string TCKNO { get; set; }
        public string ADRES { get; set; }
        public Nullable<byte> SONUCLANDI { get; set; }
        /// <summary>
        /// SONUCZAMANI is a string, so it must be parsed before any date comparison.
        /// </summary>
        public string SONUCZAMANI { get; set; }
    }
}

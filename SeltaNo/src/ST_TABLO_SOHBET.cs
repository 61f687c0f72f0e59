/*
 * Holds one record of text fields, nullable byte flags, nullable timestamps and two raw byte
 * arrays, and does no work of its own.
 */
using System;

namespace SeltaNo
{
    public partial class ST_TABLO_SOHBET
    {
        public int ID { get; set; }
        public string GONDERICI { get; set; }
        public string GONDERICIADI { get; set; }
        public Nullable<byte> GONDERICIPLASIYER { get; set; }
        public string ALICI { get; set; }
        public string ALICIADI { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        /// <summary>
        /// TESLIMEDILDI and the other byte flags can hold any value from 0 to 255 or null. Nothing
        /// here limits them to 0 and 1.
        /// </summary>
        public Nullable<byte> TESLIMEDILDI { get; set; }
        public Nullable<System.DateTime> TESLIMTARIHI { get; set; }
        public string MESAJ { get; set; }
        /// <summary>
        /// EK and ICERIKDATA start as null and keep whatever array reference is assigned, with no
        /// size limit.
        /// </summary>
        public byte[] EK { get; set; }
        public byte[] ICERIKDATA { get; set; }
        public Nullable<byte> GONDERENSILDI { get; set; }
        public Nullable<byte> ALICISILDI { get; set; }
        public Nullable<byte> ALINMADURUMU { get; set; }
        public Nullable<System.DateTime> ALINMATARIHI { get; set; }
        public Nullable<byte> GONDERICIALDI { get; set; }
    }
}

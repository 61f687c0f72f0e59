/*
 * Holds one record of text fields plus a nullable TALEPID int and a nullable timestamp, with no
 * logic.
 */
using System;

namespace SeltaNo
{
    public partial class ST_TABLO_TAPDKSONUC
    {
        public int ID { get; set; }
        public Nullable<int> TALEPID { get; set; }
        public string IL { get; set; }
        public string ILCE { get; set; }
        public string SICIL { get; set; }
        public string ADI { get; set; }
        public string SOYADI { get; set; }
        public string SATISYERIUNVANI { get; set; }
        public string SATICISINIFI { get; set; }
        public string ADRES { get; set; }
        public string DURUMU { get; set; }
        /// <summary>
        /// SONUCZAMANI is a nullable DateTime here. The property with the same name on
        /// ST_TABLO_TAPDKTALEP is a string.
        /// </summary>
        public Nullable<System.DateTime> SONUCZAMANI { get; set; }
    }
}

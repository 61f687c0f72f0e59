/*
 * Holds one record as public auto-properties with no logic. Id is the only non-nullable value
 * type, so it reads 0 until assigned. The dates and OnayRedDurum stay null when unset.
 */
using System;

namespace SeltaNo
{
    public class OnlineCariHesapExtreGonderim
    {

        public int Id { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public Nullable<System.DateTime> GonderimZamani { get; set; }
        public Nullable<short> OnayRedDurum { get; set; }
        public Nullable<System.DateTime> OnayRedZamani { get; set; }
        public string OnayRedAciklamasi { get; set; }
        public string CariKodu { get; set; }
        public string CariAdi { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// File content is kept as raw bytes, with its name and type in separate properties that
        /// nothing here keeps in sync.
        /// </summary>
        public byte[] ExtreDosya { get; set; }
        public string ExtreDosyaAdi { get; set; }
        public string ExtreDosyaTuru { get; set; }
        public string ErisimIp { get; set; }
        public string ErisimUser { get; set; }
        public string ErisimHost { get; set; }
    }
}

/*
 * Holds one record with two nullable dates, text codes, YENIAD and two replacement barcode
 * strings, a nullable decimal CARPAN, and nullable bools for LOGO_AKTARIM and ONAYLAMA.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_URUN_GUNCELLEME
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<System.DateTime> SQLTARIH { get; set; }
        public string URUN_LOGREF { get; set; }
        public string URUN_KODU { get; set; }
        public string YENIAD { get; set; }
        public string YENIBARKOD1 { get; set; }
        public string YENIBARKOD2 { get; set; }
        public string NOT_ { get; set; }
        public string TERMINAL { get; set; }
        public string FRM_NO { get; set; }
        /// <summary>
        /// LOGO_AKTARIM and ONAYLAMA are nullable bools. A test such as x.ONAYLAMA == true treats
        /// null as false, whereas x.ONAYLAMA != false treats null as true.
        /// </summary>
        public Nullable<bool> LOGO_AKTARIM { get; set; }
        public Nullable<decimal> CARPAN { get; set; }
        public string ISYAPANTERMINAL { get; set; }
        public Nullable<System.DateTime> ISLEMETARIH { get; set; }
        public Nullable<bool> ONAYLAMA { get; set; }
    }
}

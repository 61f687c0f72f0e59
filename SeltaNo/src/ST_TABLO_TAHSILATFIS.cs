/*
 * Holds one record with no methods or checks. It combines strings, a nullable decimal total,
 * nullable timestamps, nullable short codes and two nullable decimal coordinates.
 */
using System;

namespace SeltaNo
{
    public partial class ST_TABLO_TAHSILATFIS
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string FISNO { get; set; }
        public string STKOD { get; set; }
        public string CARIKOD { get; set; }
        /// <summary>
        /// TOPLAM is stored as given. Nothing in this class derives it from any other value, so
        /// keeping it consistent is up to the caller.
        /// </summary>
        public Nullable<decimal> TOPLAM { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<System.DateTime> MOBILKAYITZAMAN { get; set; }
        public Nullable<System.DateTime> AKTARIMZAMAN { get; set; }
        public Nullable<short> NETSISAKTARIM { get; set; }
        public string NETSISAKTARIMYAPAN { get; set; }
        public Nullable<System.DateTime> NETSISAKTARIMZAMAN { get; set; }
        public string NETSISFISNO { get; set; }
        public Nullable<short> SUBEKODU { get; set; }
        public Nullable<short> DURUMU { get; set; }
        public string MAKBUZNO { get; set; }
        public Nullable<short> GIRISTURU { get; set; }
        /// <summary>
        /// TERMINALID is a nullable int, unlike the string code fields around it.
        /// </summary>
        public Nullable<int> TERMINALID { get; set; }
        /// <summary>
        /// KONUMLONG and KONUMLAT are independent nullables, so one can be set without the other.
        /// </summary>
        public Nullable<decimal> KONUMLONG { get; set; }
        public Nullable<decimal> KONUMLAT { get; set; }
        public string ESKIKOD { get; set; }
    }
}

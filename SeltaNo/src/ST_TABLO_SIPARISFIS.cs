/*
 * Holds one record's fields as settable properties with no logic. The fields mix text codes,
 * nullable decimal amounts, nullable short status values and nullable timestamps. Every property
 * except ID accepts null, so a reader has to expect a missing date, amount or status before
 * comparing or formatting it.
 */
using System;

namespace SeltaNo
{
    public partial class ST_TABLO_SIPARISFIS
    {
        public int ID { get; set; }
        /// <summary>
        /// TARIH, MOBILKAYITZAMAN, AKTARIMZAMAN, ONAYZAMAN and NETSISAKTARIMZAMAN are all nullable
        /// DateTime values, so ordering or subtracting them needs HasValue checks first.
        /// </summary>
        public Nullable<System.DateTime> TARIH { get; set; }
        public string FISNO { get; set; }
        public string STKOD { get; set; }
        public string CARIKOD { get; set; }
        public string TESLIMCARI { get; set; }
        public Nullable<decimal> BRUT { get; set; }
        public Nullable<decimal> ISK { get; set; }
        public Nullable<decimal> NET { get; set; }
        public Nullable<decimal> KDV { get; set; }
        public Nullable<decimal> GENELTOP { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<decimal> GENISK1 { get; set; }
        public Nullable<decimal> GENISK2 { get; set; }
        public Nullable<System.DateTime> MOBILKAYITZAMAN { get; set; }
        public Nullable<System.DateTime> AKTARIMZAMAN { get; set; }
        public Nullable<short> ONAY { get; set; }
        public string ONAYLAYAN { get; set; }
        public Nullable<System.DateTime> ONAYZAMAN { get; set; }
        public Nullable<short> NETSISAKTARIM { get; set; }
        public string NETSISAKTARIMYAPAN { get; set; }
        public Nullable<System.DateTime> NETSISAKTARIMZAMAN { get; set; }
        public string NETSISFISNO { get; set; }
        public Nullable<short> RISKUYARI { get; set; }
        public Nullable<short> ISKUYARI { get; set; }
        public Nullable<short> SUBEKODU { get; set; }
        public Nullable<short> DURUMU { get; set; }
        public string ODEMETURU { get; set; }
        public string YONETICIACIKLAMASI { get; set; }
        public Nullable<short> DIGERUYARI { get; set; }
        public string OZELKODU { get; set; }
        /// <summary>
        /// LOGOFIRMANO and LOGODONEMNO are strings, so any numeric comparison on them needs parsing
        /// first.
        /// </summary>
        public string LOGOFIRMANO { get; set; }
        public string LOGODONEMNO { get; set; }
        /// <summary>
        /// KONUMLONG and KONUMLAT are separate nullable decimals, so either one can be null while
        /// the other is set.
        /// </summary>
        public Nullable<decimal> KONUMLONG { get; set; }
        public Nullable<decimal> KONUMLAT { get; set; }
    }
}

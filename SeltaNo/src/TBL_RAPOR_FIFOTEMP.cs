/*
 * Holds an ID, a nullable date, text codes and five nullable decimals: GIRIS, KALAN, NETFIYAT,
 * MASRAF and MASRAFHARICNET. No computation links these values.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_RAPOR_FIFOTEMP
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string STOKKODU { get; set; }
        public string STOKADI { get; set; }
        public string FISNO { get; set; }
        public Nullable<decimal> GIRIS { get; set; }
        public Nullable<decimal> KALAN { get; set; }
        public Nullable<decimal> NETFIYAT { get; set; }
        public string KULLANICI { get; set; }
        public Nullable<decimal> MASRAF { get; set; }
        public Nullable<decimal> MASRAFHARICNET { get; set; }
    }
}

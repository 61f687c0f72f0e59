/*
 * Holds one record of strings, nullable ints, nullable decimals, a nullable bool and nullable
 * coordinates, with no logic linking any of them.
 */
using System;

namespace SeltaNo
{
    public partial class ST_TABLO_ZIYARET
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> ZIYARETZAMAN { get; set; }
        public string STKOD { get; set; }
        public string CARIKOD { get; set; }
        /// <summary>
        /// PERYOT, HAFTANO and GUNNO are independent nullable ints, and nothing here restricts them
        /// to a range.
        /// </summary>
        public Nullable<int> PERYOT { get; set; }
        public Nullable<int> HAFTANO { get; set; }
        public Nullable<int> GUNNO { get; set; }
        public string SIPARISALMAMANEDEN { get; set; }
        public string ACIKLAMA { get; set; }
        public string SIPNO { get; set; }
        public string TAHNO { get; set; }
        public string TAHSILATYAPMAMANEDEN { get; set; }
        /// <summary>
        /// ZIYARETANIBAKIYESI, ZIYARETANIGUNUGECMISHESABI, TAHSILATTUTARI and SIPARISTUTARI are
        /// nullable decimals stored as given, not computed from SIPNO or TAHNO.
        /// </summary>
        public Nullable<decimal> ZIYARETANIBAKIYESI { get; set; }
        public Nullable<decimal> ZIYARETANIGUNUGECMISHESABI { get; set; }
        public string GORUSULENKISI { get; set; }
        public Nullable<decimal> TAHSILATTUTARI { get; set; }
        public Nullable<decimal> SIPARISTUTARI { get; set; }
        /// <summary>
        /// YENIMUSTERI is a nullable bool, so false and unset are distinct states.
        /// </summary>
        public Nullable<bool> YENIMUSTERI { get; set; }
        public string YENIMUSTERIUNVANI { get; set; }
        public string YENIMUSTERIADRESI { get; set; }
        public Nullable<decimal> KONUMLONG { get; set; }
        public Nullable<decimal> KONUMLAT { get; set; }
    }
}

/*
 * Holds one record as plain auto-properties with no logic, so nothing here applies ISK1 to ISK6,
 * GENELISK1, GENELISK2 or BIRIMFIYAT to any amount.
 */
namespace SeltaNo
{
    public  class ST_TABLO_KAMPANYADETAY
    {
        public int ID { get; set; }
        public int? KAMPANYAID { get; set; }
        /// <summary>
        /// FIRMANR and DONEMNR are strings here, not numbers.
        /// </summary>
        public string FIRMANR { get; set; }
        public string DONEMNR { get; set; }
        public string URUNKODU { get; set; }
        public int? URUNLOGREF { get; set; }
        public decimal? ISK1 { get; set; }
        public decimal? ISK2 { get; set; }
        public decimal? ISK3 { get; set; }
        public decimal? ISK4 { get; set; }
        public decimal? ISK5 { get; set; }
        public decimal? ISK6 { get; set; }
        /// <summary>
        /// KOSULISKVERILMEYECEK is a byte?, so when set it holds 0 to 255, and null means unset.
        /// </summary>
        public byte? KOSULISKVERILMEYECEK { get; set; }
        public int? KALEMNO { get; set; }
        public decimal? MIKTAR { get; set; }
        public string BRM { get; set; }
        public int? BRMSIRA { get; set; }
        public decimal? CARPAN { get; set; }
        public decimal? GENELISK1 { get; set; }
        public decimal? GENELISK2 { get; set; }
        public decimal? BIRIMFIYAT { get; set; }
    }
}

/*
 * Holds one document line as plain auto-properties with no methods. It computes nothing, so BRUT,
 * ISKTUT, NET, KDV, EKKDV and TOPLAM are not derived here from MIKTAR, BRMFIYAT, CARPAN or ISK1 to
 * ISK6.
 */
namespace SeltaNo
{
    public  class ST_TABLO_BELGEDETAY
    {
        public int ID { get; set; }
        /// <summary>
        /// FISID is nullable, so a line object can exist with no FISID set.
        /// </summary>
        public int? FISID { get; set; }
        public string STOKKOD { get; set; }
        public decimal? MIKTAR { get; set; }
        public string BRM { get; set; }
        public int? BRMSIRA { get; set; }
        public decimal? CARPAN { get; set; }
        public decimal? BRMFIYAT { get; set; }
        public decimal? BRUT { get; set; }
        public decimal? ISKTUT { get; set; }
        public decimal? NET { get; set; }
        public decimal? KDV { get; set; }
        public decimal? TOPLAM { get; set; }
        public decimal? ISK1 { get; set; }
        public decimal? ISK2 { get; set; }
        public decimal? ISK3 { get; set; }
        public decimal? ISK4 { get; set; }
        public decimal? ISK5 { get; set; }
        public decimal? ISK6 { get; set; }
        public int? VADEGUN { get; set; }
        /// <summary>
        /// SUBEKODU is a short? here, the same type it has in ST_TABLO_BELGE.
        /// </summary>
        public short? SUBEKODU { get; set; }
        public int? LOGOSIPARISLOGREF { get; set; }
        /// <summary>
        /// SILINDI and KAMPANYA are byte?, so when set they hold 0 to 255, and null means not set.
        /// </summary>
        public byte? SILINDI { get; set; }
        public string ESKIKOD { get; set; }
        public string URUNREF { get; set; }
        public decimal? EKKDV { get; set; }
        public byte? KAMPANYA { get; set; }
        public int? KAMPANYAID { get; set; }
        public int? KAMPANYASATIRNO { get; set; }
        public string SATIRACIKLAMA { get; set; }
    }
}

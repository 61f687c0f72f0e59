/*
 * Holds one document line with the same property names and types as ST_TABLO_BELGEDETAY, as
 * auto-properties with no logic, so values can be copied across property by property. A change to
 * either class does not carry over to the other.
 */
namespace SeltaNo
{
    public class ST_TABLO_BELGEDETAY1Set
    {
        public int ID { get; set; }
        /// <summary>
        /// FISID, KAMPANYAID and KAMPANYASATIRNO are int? and start as null; only ID is
        /// non-nullable, and it reads 0 until assigned.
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
        public short? SUBEKODU { get; set; }
        public int? LOGOSIPARISLOGREF { get; set; }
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

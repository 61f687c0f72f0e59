/*
 * Holds an ID and seven string properties with no behaviour. Each string starts as null until it
 * is assigned.
 */
namespace SeltaNo
{
    public partial class ST_TABLO_UYARILAR
    {
        public int ID { get; set; }
        public string TIP { get; set; }
        public string STKOD { get; set; }
        public string CARI { get; set; }
        public string FISNO { get; set; }
        public string UYARI { get; set; }
        public string ACIKLAMA { get; set; }
        public string ONAYACIKLAMA { get; set; }
    }
}

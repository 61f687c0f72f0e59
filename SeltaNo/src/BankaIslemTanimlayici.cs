/*
 * Holds one record with an int Id and five strings, all auto-properties; on a new instance the
 * strings are null and Id is 0.
 */
namespace SeltaNo
{
    public partial class BankaIslemTanimlayici
    {
        public int Id { get; set; }
        public string Aciklama { get; set; }
        public string BankaIslemTipi { get; set; }
        public string FisTuru { get; set; }
        public string CariHesapKodu { get; set; }
        public string HizmetKodu { get; set; }
    }
}

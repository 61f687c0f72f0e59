/*
 * Lists accounts by code, name and logref with a note, a sales representative and a country;
 * nothing here prevents duplicate CariKodu values.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DisTicaretCariHesapOzelBakiyeTakipEdilecekListesi
    {
        public int Id { get; set; }
        public string CariKodu { get; set; }
        public string CariAdi { get; set; }
        public Nullable<int> CariLogref { get; set; }
        public string Aciklama { get; set; }
        public string SatisTemsilcisi { get; set; }
        public string Ulke { get; set; }
    }
}

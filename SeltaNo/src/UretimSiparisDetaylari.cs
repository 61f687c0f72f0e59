/*
 * Holds one record's values as plain settable properties with no logic; only Id is non-nullable,
 * and it is 0 until assigned.
 */
namespace SeltaNo
{
    using System;
    
    public partial class UretimSiparisDetaylari
    {
        public int Id { get; set; }
        public Nullable<int> UretimSiparisId { get; set; }
        public Nullable<int> UretimTeklifDetayId { get; set; }
        public Nullable<int> MalzemeLogref { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAdi { get; set; }
        public string Aciklama { get; set; }
        public string AciklamaEng { get; set; }
        public Nullable<decimal> Miktar { get; set; }
        public string Birimi { get; set; }
        public Nullable<decimal> Carpan { get; set; }
        public Nullable<decimal> BirimFiyat { get; set; }
        /// <summary>
        /// Net, Kdv and Genel, and their Dovizli counterparts, are stored values; nothing here
        /// computes them from Miktar, BirimFiyat, KdvOrani or DovizKuru.
        /// </summary>
        public Nullable<decimal> Net { get; set; }
        public Nullable<decimal> KdvOrani { get; set; }
        public Nullable<decimal> Kdv { get; set; }
        public Nullable<decimal> Genel { get; set; }
        /// <summary>
        /// DovizTuru is a string here, while UretimReceteleri and the other recipe classes use an
        /// int for the same name, so values cannot be copied across without conversion.
        /// </summary>
        public string DovizTuru { get; set; }
        public Nullable<decimal> DovizKuru { get; set; }
        public Nullable<decimal> DovizliNet { get; set; }
        public Nullable<decimal> DovizliKdv { get; set; }
        public Nullable<decimal> DovizliGenel { get; set; }
        /// <summary>
        /// Nothing compares Uretilen or DepodanHazirlanan with Miktar, and Kapandi is not derived
        /// from them.
        /// </summary>
        public Nullable<decimal> Uretilen { get; set; }
        public Nullable<bool> Kapandi { get; set; }
        public Nullable<int> BagliReceteId { get; set; }
        public Nullable<decimal> BirimEn { get; set; }
        public Nullable<decimal> BirimBoy { get; set; }
        public Nullable<decimal> BirimYukseklik { get; set; }
        public Nullable<decimal> ToplamAgirlikKg { get; set; }
        public Nullable<decimal> DepodanHazirlanan { get; set; }
        public Nullable<int> SonPaletSirasi { get; set; }
        public Nullable<bool> UretimiAktarildi { get; set; }
        public string UretimTicariProgramNo { get; set; }
        public Nullable<int> UretimTicariProgramLog { get; set; }
        /// <summary>
        /// KontrolMaddesi1 to KontrolMaddesi12 are twelve separate properties, not a collection, so
        /// code that reads or writes them all must name each one.
        /// </summary>
        public string KontrolMaddesi1 { get; set; }
        public string KontrolMaddesi2 { get; set; }
        public string KontrolMaddesi3 { get; set; }
        public string KontrolMaddesi4 { get; set; }
        public string KontrolMaddesi5 { get; set; }
        public string KontrolMaddesi6 { get; set; }
        public string KontrolMaddesi7 { get; set; }
        public string KontrolMaddesi8 { get; set; }
        public string KontrolMaddesi9 { get; set; }
        public string KontrolMaddesi10 { get; set; }
        public string KontrolMaddesi11 { get; set; }
        public string KontrolMaddesi12 { get; set; }
    }
}

/*
 * Holds one record of a date, subject and text strings, three nullable int identifiers and an
 * e-mail flag, with no validation.
 */
namespace SeltaNo
{
    using System;
    
    public partial class BildirimMerkezi
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string Konu { get; set; }
        public string Aciklama { get; set; }
        public Nullable<int> DepertmanId { get; set; }
        public Nullable<int> KullaniciId { get; set; }
        public Nullable<int> OlusturanKullanici { get; set; }
        /// <summary>
        /// When code tests EmailGonderildi == true, both null and false count as not sent.
        /// </summary>
        public Nullable<bool> EmailGonderildi { get; set; }
    }
}

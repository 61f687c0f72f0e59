/*
 * Holds one contact entry: a date, the account's name, code and logref, who was met and by whom, a
 * KullaniciId, a subject and notes. It also has outcome flags with matching amounts, and a seen
 * flag with its time.
 */
namespace SeltaNo
{
    using System;
    
    public partial class CrmMusteriGorusme
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string CariAdi { get; set; }
        public string CariKodu { get; set; }
        public Nullable<int> CariLogref { get; set; }
        public string GorusulenKisi { get; set; }
        public string GorusmeYapan { get; set; }
        public Nullable<int> KullaniciId { get; set; }
        public string Konu { get; set; }
        public string Aciklamalar { get; set; }
        public Nullable<bool> Olumlu { get; set; }
        public Nullable<bool> SiparisAlindi { get; set; }
        public Nullable<bool> OdemeAlindi { get; set; }
        /// <summary>
        /// Nothing ties SiparisTutari to SiparisAlindi or OdemeTutari to OdemeAlindi, so an amount
        /// may be set while its flag is false or null.
        /// </summary>
        public Nullable<decimal> SiparisTutari { get; set; }
        public Nullable<decimal> OdemeTutari { get; set; }
        public Nullable<bool> Goruldu { get; set; }
        public Nullable<System.DateTime> GorusZamani { get; set; }
    }
}

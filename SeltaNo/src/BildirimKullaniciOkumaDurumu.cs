/*
 * Pairs a BildirimId with a KullaniciId, plus a read flag and a time; nothing here keeps
 * OkumaZamani null while Okundu is not true.
 */
namespace SeltaNo
{
    using System;
    
    public partial class BildirimKullaniciOkumaDurumu
    {
        public int Id { get; set; }
        public Nullable<int> BildirimId { get; set; }
        public Nullable<int> KullaniciId { get; set; }
        public Nullable<bool> Okundu { get; set; }
        public Nullable<System.DateTime> OkumaZamani { get; set; }
    }
}

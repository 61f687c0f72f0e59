/*
 * Partial class for a dated entry with a description and nullable decimal `Odeme` and `Alacak`
 * amounts.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DigerOdemeVeAlacaklar
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string Aciklama { get; set; }
        public Nullable<decimal> Odeme { get; set; }
        public Nullable<decimal> Alacak { get; set; }
    }
}

/*
 * Holds one header row with a string No, a date, a note, a string AmbarNo, a user and a nullable
 * Sonuclandi flag; AmbarNo is a string, as in PerakendeSayimDetaylari.
 */
namespace SeltaNo
{
    using System;
    
    public partial class PerakendeSayimFisleri
    {
        public int Id { get; set; }
        public string No { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string Aciklama { get; set; }
        public string AmbarNo { get; set; }
        public string Kullanici { get; set; }
        public Nullable<bool> Sonuclandi { get; set; }
    }
}

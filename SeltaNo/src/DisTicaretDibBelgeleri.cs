/*
 * Holds a numbered document with a date and a note; Kapandi is nullable, so null counts as neither
 * true nor false.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DisTicaretDibBelgeleri
    {
        public int Id { get; set; }
        public string No { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string Aciklama { get; set; }
        public Nullable<bool> Kapandi { get; set; }
    }
}

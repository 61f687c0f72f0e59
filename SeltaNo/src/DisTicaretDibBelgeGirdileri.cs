/*
 * Holds a quantity recorded against a BelgeDetayId, with a movement logref, unit, Carpan, invoice
 * number and date. Miktar may be null, and nothing checks it against the detail row.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DisTicaretDibBelgeGirdileri
    {
        public int Id { get; set; }
        public Nullable<int> BelgeDetayId { get; set; }
        public Nullable<int> HareketLogref { get; set; }
        public Nullable<decimal> Miktar { get; set; }
        public string Birim { get; set; }
        public Nullable<decimal> Carpan { get; set; }
        public string FaturaNo { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
    }
}

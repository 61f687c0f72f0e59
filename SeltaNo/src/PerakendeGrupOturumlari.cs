/*
 * Holds one dated row with a decimal total, a person count and a Kapandi flag; the int? GrupId
 * matches the type of PerakendeGrupTanimlari.Id.
 */
namespace SeltaNo
{
    using System;
    
    public partial class PerakendeGrupOturumlari
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public Nullable<int> GrupId { get; set; }
        public Nullable<decimal> ToplamTutar { get; set; }
        public string Aciklama { get; set; }
        public Nullable<bool> Kapandi { get; set; }
        public Nullable<int> KisiSayisi { get; set; }
    }
}

/*
 * Holds Kodu and Aciklama strings and an optional int Renk for one row.
 */
namespace SeltaNo
{
    using System;
    
    public partial class PerakendeGrupTanimlari
    {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Aciklama { get; set; }
        public Nullable<int> Renk { get; set; }
    }
}

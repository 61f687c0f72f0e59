/*
 * Holds one record's values; IsEmriId, Miktar and Agirlik may each be null, and Id is 0 until
 * assigned.
 */
namespace SeltaNo
{
    using System;
    
    public partial class UretimIsEmriDetaylari
    {
        public int Id { get; set; }
        public Nullable<int> IsEmriId { get; set; }
        public Nullable<decimal> Miktar { get; set; }
        public Nullable<decimal> Agirlik { get; set; }
    }
}

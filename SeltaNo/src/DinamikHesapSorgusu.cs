/*
 * Partial class `DinamikHesapSorgusu`, holding a single integer `Id` property.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DinamikHesapSorgusu
    {
        public int Id { get; set; }
    }
}

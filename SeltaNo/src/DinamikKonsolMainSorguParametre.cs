/*
 * Partial class `DinamikKonsolMainSorguParametre`, holding a single integer `Id` property.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DinamikKonsolMainSorguParametre
    {
        public int Id { get; set; }
    }
}

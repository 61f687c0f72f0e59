/*
 * Holds one named, typed parameter with a Deger string, linked to an optional MobilRaporId and
 * MobilRaporSorguId.
 */
using System;

namespace SeltaNo
{
   public partial class MobilRaporParametre
    {
        public int Id { get; set; }
        public int? MobilRaporId { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Type { get; set; }
        public string Deger { get; set; }
        public int? MobilRaporSorguId { get; set; }
    }
}

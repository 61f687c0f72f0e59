/*
 * Same name, caption, type and value shape as MobilRaporParametre, linked only by SorguRaporId.
 */
using System;

namespace SeltaNo
{
   public class MobilRaporSorguParametre
    {
        public int Id { get; set; }
        public int? SorguRaporId { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Type { get; set; }
        public string Deger { get; set; }
    }
}

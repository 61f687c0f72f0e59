/*
 * Holds one parameter as five settable properties. Type and Deger are both strings, so any
 * conversion of Deger according to Type happens outside this class.
 */
using System;

namespace SeltaNo
{
    public class SubeKonsolMainSorguParametre
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Type { get; set; }
        public string Deger { get; set; }
    }
}

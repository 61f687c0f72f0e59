/*
 * Stores a parameter's Name, Caption, Type and Deger all as strings, so any conversion of Deger
 * according to Type happens outside this class.
 */
namespace SeltaNo
{
    using System;
    
    public partial class OzelRaporSorguParametre
    {
        public int Id { get; set; }
        public Nullable<int> SorguRaporId { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Type { get; set; }
        public string Deger { get; set; }
    }
}

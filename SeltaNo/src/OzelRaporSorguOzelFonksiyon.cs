/*
 * Holds a Name, five free string parameters, a Kullanilacak flag and SirketNo for one row; SorguId
 * is an int? whose type matches OzelRaporSorgu.Id, and it may be null.
 */
namespace SeltaNo
{
    using System;
    
    public partial class OzelRaporSorguOzelFonksiyon
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Param1 { get; set; }
        public string Param2 { get; set; }
        public string Param3 { get; set; }
        public string Param4 { get; set; }
        public Nullable<int> SorguId { get; set; }
        public Nullable<bool> Kullanilacak { get; set; }
        public string SirketNo { get; set; }
        public string Param5 { get; set; }
    }
}

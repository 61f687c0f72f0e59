/*
 * Holds a query string with its name, group, who added it and when; the class stores Sorgu as text
 * and never runs it.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DashboardVeriSorgulari
    {
        public int Id { get; set; }
        public string Sorgu { get; set; }
        public string SorguAdi { get; set; }
        public string Ekleyen { get; set; }
        public Nullable<System.DateTime> EklemeTarihi { get; set; }
        public string RaporGrubu { get; set; }
    }
}

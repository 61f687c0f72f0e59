/*
 * Holds one record of query text, naming, audit and layout data as plain settable properties with
 * no logic of its own; the class is partial, so other declarations of it may add members.
 */
namespace SeltaNo
{
    using System;
    
    public partial class OzelRaporSorgu
    {
        public int Id { get; set; }
        public string Sorgu { get; set; }
        public string SorguAdi { get; set; }
        public string Ekleyen { get; set; }
        public Nullable<System.DateTime> EklemeTarihi { get; set; }
        public string RaporGrubu { get; set; }
        public string Aciklama { get; set; }
        public string Duzenleyen { get; set; }
        public Nullable<System.DateTime> DuzenlemeTarihi { get; set; }
        /// <summary>
        /// Raw bytes held as given by reference; null is allowed.
        /// </summary>
        public byte[] ReporDesingLayout { get; set; }
        public Nullable<int> ReportTuru { get; set; }
        public Nullable<bool> DataMember { get; set; }
        /// <summary>
        /// Sorgu, Sorgu2 and Sorgu3 are separate strings; nothing here ties them together or
        /// requires any of them to be set.
        /// </summary>
        public string Sorgu2 { get; set; }
        public string Sorgu3 { get; set; }
        public string SirketNo { get; set; }
        public string Sonlog { get; set; }
        public Nullable<System.DateTime> SonCalismaZamani { get; set; }
    }
}

/*
 * Holds up to three query strings with naming, grouping, audit and layout fields. Nothing in this
 * class runs the text it stores.
 */
using System;

namespace SeltaNo
{
   public partial class MobilRaporSorgu
    {
        public int Id { get; set; }
        public string Sorgu { get; set; }
        public string SorguAdi { get; set; }
        public string Ekleyen { get; set; }
        public DateTime? EklemeTarihi { get; set; }
        public string RaporGrubu { get; set; }
        public string Aciklama { get; set; }
        public string Duzenleyen { get; set; }
        public DateTime? DuzenlemeTarihi { get; set; }
        /// <summary>
        /// Raw layout bytes returned by reference, so changes to the returned array change this
        /// object.
        /// </summary>
        public byte[] ReporDesingLayout { get; set; }
        public int? ReportTuru { get; set; }
        public bool? DataMember { get; set; }
        public string Sorgu2 { get; set; }
        public string Sorgu3 { get; set; }
        public string SirketNo { get; set; }
    }
}

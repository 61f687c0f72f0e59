/*
 * Holds seven parallel slots, each made of a name, a query string, a report type and a design byte
 * array, plus MainId and DinamikKonsolMainLisId ints. A slot is read by matching suffixes, so
 * Adi3, Sorgu3, RaporTuru3 and Desing3 form one slot. Nothing keeps a slot complete or consistent.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DinamikKonsolDetay
    {
        public int Id { get; set; }
        public Nullable<int> MainId { get; set; }
        public Nullable<int> DinamikKonsolMainLisId { get; set; }
        public string Adi1 { get; set; }
        public string Adi2 { get; set; }
        public string Adi3 { get; set; }
        public string Adi4 { get; set; }
        public string Adi5 { get; set; }
        public string Adi6 { get; set; }
        public string Adi7 { get; set; }
        /// <summary>
        /// Queries are stored as text only; this class neither runs nor checks them.
        /// </summary>
        public string Sorgu1 { get; set; }
        public string Sorgu2 { get; set; }
        public string Sorgu3 { get; set; }
        public string Sorgu4 { get; set; }
        public string Sorgu5 { get; set; }
        public string Sorgu6 { get; set; }
        public string Sorgu7 { get; set; }
        /// <summary>
        /// A null report type is allowed for any slot, even when that slot's query is set.
        /// </summary>
        public Nullable<int> RaporTuru1 { get; set; }
        public Nullable<int> RaporTuru2 { get; set; }
        public Nullable<int> RaporTuru3 { get; set; }
        public Nullable<int> RaporTuru4 { get; set; }
        public Nullable<int> RaporTuru5 { get; set; }
        public Nullable<int> RaporTuru6 { get; set; }
        public Nullable<int> RaporTuru7 { get; set; }
        /// <summary>
        /// Any Desing slot may be null, and a set array is held by reference, not copied.
        /// </summary>
        public byte[] Desing1 { get; set; }
        public byte[] Desing2 { get; set; }
        public byte[] Desing3 { get; set; }
        public byte[] Desing4 { get; set; }
        public byte[] Desing5 { get; set; }
        public byte[] Desing6 { get; set; }
        public byte[] Desing7 { get; set; }
    }
}

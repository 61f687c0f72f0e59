/*
 * Holds seven parallel slots numbered 1 to 7, plus Id and a nullable SubeId. Each slot consists of
 * an Adi string, a Sorgu string, a nullable RaporTuru int and a Desing byte array. The slots are
 * separate properties rather than a collection. Code that walks them has to name each one or use
 * reflection, and adding an eighth slot means adding four properties.
 */
using System;

namespace SeltaNo
{
    public partial class SubeKonsolDetay
    {
        public int Id { get; set; }
        public string Adi1 { get; set; }
        public string Adi2 { get; set; }
        public string Adi3 { get; set; }
        public string Adi4 { get; set; }
        public string Adi5 { get; set; }
        public string Adi6 { get; set; }
        public string Adi7 { get; set; }
        public string Sorgu1 { get; set; }
        public string Sorgu2 { get; set; }
        public string Sorgu3 { get; set; }
        public string Sorgu4 { get; set; }
        public string Sorgu5 { get; set; }
        public string Sorgu6 { get; set; }
        public string Sorgu7 { get; set; }
        public Nullable<int> RaporTuru1 { get; set; }
        public Nullable<int> RaporTuru2 { get; set; }
        public Nullable<int> RaporTuru3 { get; set; }
        public Nullable<int> RaporTuru4 { get; set; }
        public Nullable<int> RaporTuru5 { get; set; }
        public Nullable<int> RaporTuru6 { get; set; }
        public Nullable<int> RaporTuru7 { get; set; }
        /// <summary>
        /// The Desing arrays start as null, so a slot can have Adi and Sorgu set with no byte
        /// content.
        /// </summary>
        public byte[] Desing1 { get; set; }
        public byte[] Desing2 { get; set; }
        public byte[] Desing3 { get; set; }
        public byte[] Desing4 { get; set; }
        public byte[] Desing5 { get; set; }
        public byte[] Desing6 { get; set; }
        public byte[] Desing7 { get; set; }
        /// <summary>
        /// SubeId is a nullable int. This class holds no reference to a Subeler instance.
        /// </summary>
        public Nullable<int> SubeId { get; set; }
    }
}

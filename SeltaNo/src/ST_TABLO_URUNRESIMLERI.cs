/*
 * Holds one record with string keys, a nullable STOKLOGREF int, three nullable bools and a RESIM
 * byte array, and does nothing itself.
 */
using System;

namespace SeltaNo
{
    public partial class ST_TABLO_URUNRESIMLERI
    {
        public int ID { get; set; }
        public string STOKKODU { get; set; }
        public string STOKID { get; set; }
        public Nullable<int> STOKLOGREF { get; set; }
        public string BARKOD { get; set; }
        /// <summary>
        /// KATEGORI, ALTKATEGORI and KAPAKRESMI are nullable bools, so each has three states: true,
        /// false and null.
        /// </summary>
        public Nullable<bool> KATEGORI { get; set; }
        public Nullable<bool> ALTKATEGORI { get; set; }
        public byte[] RESIM { get; set; }
        public Nullable<bool> KAPAKRESMI { get; set; }
        public string RESIMYAZI { get; set; }
    }
}

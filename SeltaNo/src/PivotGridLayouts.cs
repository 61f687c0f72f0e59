/*
 * Holds a named layout both as raw bytes in Desing and as text in DesingStr; nothing here keeps
 * the two forms in sync.
 */
namespace SeltaNo
{
    using System;
    
    public partial class PivotGridLayouts
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Nullable<int> ModulNo { get; set; }
        public Nullable<int> Tur { get; set; }
        public byte[] Desing { get; set; }
        public Nullable<System.DateTime> KayitTarihi { get; set; }
        public Nullable<System.DateTime> DuzenlemeTarihi { get; set; }
        /// <summary>
        /// Ondeger is a nullable byte, not a bool.
        /// </summary>
        public Nullable<byte> Ondeger { get; set; }
        public string DesingStr { get; set; }
    }
}

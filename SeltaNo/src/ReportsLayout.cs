/*
 * Holds one stored report as a byte array along with a name, module, type, dates, a copy count and
 * flags; Report may be null, and its bytes are not read here.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ReportsLayout
    {
        public int ID { get; set; }
        public string Adi { get; set; }
        public Nullable<int> Modul { get; set; }
        public Nullable<int> Tur { get; set; }
        public byte[] Report { get; set; }
        public Nullable<System.DateTime> KayitTarihi { get; set; }
        public Nullable<System.DateTime> DuzenlemeTarihi { get; set; }
        /// <summary>
        /// KopyaSayisi is nullable and unchecked, so zero or negative counts are accepted.
        /// </summary>
        public Nullable<int> KopyaSayisi { get; set; }
        public Nullable<bool> DirectCopy { get; set; }
        public string SirketNo { get; set; }
        public Nullable<bool> StandartDesing { get; set; }
    }
}

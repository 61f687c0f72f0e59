/*
 * Holds a name, module and type codes, a byte array in Desing, timestamps, an Ondeger byte and a
 * VeriSorguId.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DashBoardLayout
    {
        public int ID { get; set; }
        public string Adi { get; set; }
        public Nullable<int> Modul { get; set; }
        public Nullable<int> Tur { get; set; }
        /// <summary>
        /// The setter stores the array reference it is given, so later changes to that array show
        /// through this property.
        /// </summary>
        public byte[] Desing { get; set; }
        public Nullable<System.DateTime> KayitTarihi { get; set; }
        public Nullable<System.DateTime> DuzenlemeTarihi { get; set; }
        public Nullable<byte> Ondeger { get; set; }
        public Nullable<int> VeriSorguId { get; set; }
    }
}

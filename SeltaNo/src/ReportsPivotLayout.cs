/*
 * Like PivotGridLayouts but with the names ID, Adi and Modul and no DesingStr, so the layout is
 * held only as bytes in Desing.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ReportsPivotLayout
    {
        public int ID { get; set; }
        public string Adi { get; set; }
        public Nullable<int> Modul { get; set; }
        public Nullable<int> Tur { get; set; }
        public byte[] Desing { get; set; }
        public Nullable<System.DateTime> KayitTarihi { get; set; }
        public Nullable<System.DateTime> DuzenlemeTarihi { get; set; }
        public Nullable<byte> Ondeger { get; set; }
    }
}

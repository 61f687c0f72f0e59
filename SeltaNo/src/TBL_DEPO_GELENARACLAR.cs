/*
 * Holds one record of strings, a nullable TARIH, a nullable int GELENFATURALOGREF and a nullable
 * byte MAILGONDERMEDURUM, with no behaviour. The byte can hold any value from 0 to 255, or null.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_GELENARACLAR
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string NO { get; set; }
        public string PLAKA { get; set; }
        public string SOFOR { get; set; }
        public string ACIKLAMA { get; set; }
        public string ICERIK { get; set; }
        public string SONUC { get; set; }
        public Nullable<int> GELENFATURALOGREF { get; set; }
        public Nullable<byte> MAILGONDERMEDURUM { get; set; }
    }
}

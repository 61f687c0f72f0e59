/*
 * Holds one record with two approval groups, ONAY and EVRAKKONTROL, each a nullable byte with its
 * own time and user. It also carries LOGICALREF as a nullable int, NETSISLOGICALREF as text, five
 * free text fields BILGI1 to BILGI5, and a date.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_WEB_FATURAONAY
    {
        public int ID { get; set; }
        public Nullable<int> LOGICALREF { get; set; }
        public string FIRMNR { get; set; }
        public string YONETICIACIKLAMA { get; set; }
        public Nullable<byte> ONAY { get; set; }
        public Nullable<System.DateTime> ONAYZAMAN { get; set; }
        public string ONAYLAYAN { get; set; }
        public Nullable<byte> EVRAKKONTROL { get; set; }
        public Nullable<System.DateTime> EVRAKKONTROLZAMAN { get; set; }
        public string EVRAKKONTROLEDEN { get; set; }
        public string NETSISLOGICALREF { get; set; }
        public string BILGI1 { get; set; }
        public string BILGI2 { get; set; }
        public string BILGI3 { get; set; }
        public string BILGI4 { get; set; }
        public string BILGI5 { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
    }
}

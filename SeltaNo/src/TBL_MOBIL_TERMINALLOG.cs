/*
 * Holds an ID, text values, a nullable date and a nullable short MAILDURUM, which ranges from
 * -32768 to 32767 or is null.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_TERMINALLOG
    {
        public int ID { get; set; }
        public string TERMINAL { get; set; }
        public string KULLANICI { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string ISLEM { get; set; }
        public Nullable<short> MAILDURUM { get; set; }
        public string BELGENO { get; set; }
    }
}

/*
 * Partial class for log rows: an integer `ID`, a `KOD` string, a nullable date and the `LOGRAPOR`
 * text.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_LOGLAR
    {
        public int ID { get; set; }
        public string KOD { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string LOGRAPOR { get; set; }
    }
}

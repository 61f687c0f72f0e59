/*
 * Holds an ID, a KOD string, a nullable TARIH and a LOGRAPOR string, each settable without checks.
 */
using System;

namespace SeltaNo
{
    public partial class TblPaletTerminalLoglar
    {
        public int ID { get; set; }
        public string KOD { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string LOGRAPOR { get; set; }
    }
}

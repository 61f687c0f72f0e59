/*
 * Carries an ID, a nullable TARIH date and a nullable short PERIOD.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_MAILBOLGERAPORU
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<short> PERIOD { get; set; }
    }
}

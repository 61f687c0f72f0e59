/*
 * Holds a record keyed by YUKLEMENO, a non-null int rather than an ID, with two text fields and
 * two nullable dates.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_YUKLEMEOTURUM
    {
        public int YUKLEMENO { get; set; }
        public string PLAKA { get; set; }
        public string SOFOR { get; set; }
        public Nullable<System.DateTime> TARIHBASLANGIC { get; set; }
        public Nullable<System.DateTime> TARIHSONYUKLEME { get; set; }
    }
}

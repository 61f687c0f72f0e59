/*
 * Holds an ID, a FISNO string, a nullable int YIL and a nullable ISLEMTARIH timestamp. YIL is
 * stored separately and is not derived from ISLEMTARIH.
 */
using System;

namespace SeltaNo
{
    public partial class ST_TABLO_YUKLEMEYAPILMAYACAK
    {
        public int ID { get; set; }
        public string FISNO { get; set; }
        public Nullable<int> YIL { get; set; }
        public Nullable<System.DateTime> ISLEMTARIH { get; set; }
    }
}

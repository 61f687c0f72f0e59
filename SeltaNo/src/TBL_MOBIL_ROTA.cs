/*
 * Holds an ID, text codes, a nullable int SIRA and coordinates kept as strings. Any numeric use of
 * the coordinates requires parsing them first.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_ROTA
    {
        public int ID { get; set; }
        public string BOLGEKODU { get; set; }
        public string CARILOGREF { get; set; }
        public string CARIADRESLOGREF { get; set; }
        public Nullable<int> SIRA { get; set; }
        public string KOORDINATLAT { get; set; }
        public string KOORDINATLONG { get; set; }
    }
}

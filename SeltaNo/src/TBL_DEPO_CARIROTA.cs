/*
 * Holds an ID, a CARIKODU string, two nullable ints (CARILOGICALREF and SIRANO) and a BOLGEADI
 * string. LINQ OrderBy on SIRANO puts null values first.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_CARIROTA
    {
        public int ID { get; set; }
        public string CARIKODU { get; set; }
        public Nullable<int> CARILOGICALREF { get; set; }
        public Nullable<int> SIRANO { get; set; }
        public string BOLGEADI { get; set; }
    }
}

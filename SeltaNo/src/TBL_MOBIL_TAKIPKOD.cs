/*
 * Holds text codes, nullable ints TAKIPSONNO and UZUNLUK, and a string ONEK. This class neither
 * formats nor increments any of these values.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_TAKIPKOD
    {
        public int ID { get; set; }
        public string MODUL { get; set; }
        public string TAKIPKOD { get; set; }
        public Nullable<int> TAKIPSONNO { get; set; }
        public string FIRMNR { get; set; }
        public Nullable<int> UZUNLUK { get; set; }
        public string ACIKLAMA { get; set; }
        public string ONEK { get; set; }
    }
}

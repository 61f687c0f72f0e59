/*
 * Plain settable record whose MODUL is a non-nullable int that reads 0 until set, while NUMARA and
 * UZUNLUK may be null.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_NUMARASABLON
    {
        public int ID { get; set; }
        public string ONEK { get; set; }
        public Nullable<int> NUMARA { get; set; }
        public Nullable<int> UZUNLUK { get; set; }
        public int MODUL { get; set; }
        public string ACIKLAMA { get; set; }
    }
}

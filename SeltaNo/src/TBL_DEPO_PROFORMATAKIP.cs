/*
 * Plain settable record in which FATURALOGREF is the only non-nullable field besides ID, so it
 * reads 0 until set.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_PROFORMATAKIP
    {
        public int ID { get; set; }
        public Nullable<int> YIL { get; set; }
        public string FIRMA { get; set; }
        public int FATURALOGREF { get; set; }
        /// <summary>
        /// Each ISLEM flag is a nullable short paired with a string; the class does not require one
        /// to be set when the other is.
        /// </summary>
        public Nullable<short> ISLEM1_ASAGIVERILDI { get; set; }
        public string ISLEM1_ASAGIVEREN { get; set; }
        public Nullable<short> ISLEM2_ASAGITESLIMALDI { get; set; }
        public string ISLEM2_ASAGITESLIMALAN { get; set; }
        public Nullable<short> ISLEM3_YUKARIVERILDI { get; set; }
        public string ISLEM3_YUKARIVEREN { get; set; }
        public Nullable<short> ISLEM4_FATURABASILDI { get; set; }
        public string ISLEM4_FATURABASAN { get; set; }
    }
}

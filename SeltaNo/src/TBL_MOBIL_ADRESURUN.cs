/*
 * Plain settable record; BOLUM, BLOK, RAF and KAT are strings here, whereas TBL_DEPO_LOTYERLERI
 * uses nullable ints BOLUMID to KATID, so matching the two needs conversion.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_ADRESURUN
    {
        public int ID { get; set; }
        public Nullable<int> URUNLOGREFI { get; set; }
        public string BOLUM { get; set; }
        public string BLOK { get; set; }
        public string RAF { get; set; }
        public string KAT { get; set; }
        public string FIRMA { get; set; }
        public string ADRESLEYENTERMINAL { get; set; }
        public string ADRESLEYENKULLANICI { get; set; }
    }
}

/*
 * Plain settable record that pairs a string URUNLOGREF with a nullable int DONEMSONUSAYIMID, with
 * no check that either is set.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_DONEMSONUSAYIMSTOKLARI
    {
        public int ID { get; set; }
        public string URUNLOGREF { get; set; }
        public Nullable<decimal> ANABIRIMSTOK { get; set; }
        public Nullable<int> DONEMSONUSAYIMID { get; set; }
    }
}

/*
 * Holds an ID, two nullable dates, a nullable short DURUMU, a nullable decimal TESLIMALINANMIKTAR
 * and text fields. This class defines no transitions between DURUMU values.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_URUN_KABUL_SIPARISI_OLMAYAN
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<short> DURUMU { get; set; }
        public string URUNAD { get; set; }
        public Nullable<decimal> TESLIMALINANMIKTAR { get; set; }
        public string TERMINAL { get; set; }
        public string KULLANICI { get; set; }
        public string ONAYLAYAN { get; set; }
        public Nullable<System.DateTime> ONAYLAMATARIHI { get; set; }
        public string FIRMNR { get; set; }
        public string ACIKLAMA { get; set; }
    }
}

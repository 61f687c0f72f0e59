/*
 * Plain settable record of twenty-two properties with no logic; only ID is non-nullable.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_SEVKIYATLARDETAY
    {
        public int ID { get; set; }
        public Nullable<int> SEVKIYATID { get; set; }
        public string FIRMNR { get; set; }
        public string DONEMNO { get; set; }
        public Nullable<int> FATURALOGREF { get; set; }
        public Nullable<int> TUR { get; set; }
        public string FISNO { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string CARIKOD { get; set; }
        public string CARIAD { get; set; }
        public string NOT1 { get; set; }
        public string NOT2 { get; set; }
        public string NOT3 { get; set; }
        /// <summary>
        /// TESLIMDURUMU and IADEFATURASIALINDI are nullable shorts, while the KK fields below are
        /// nullable bytes, so values above 255 cannot be stored in the latter.
        /// </summary>
        public Nullable<short> TESLIMDURUMU { get; set; }
        public Nullable<short> IADEFATURASIALINDI { get; set; }
        public Nullable<byte> KKFATURATESLIM { get; set; }
        public Nullable<byte> KKEKSIKURUN { get; set; }
        public Nullable<byte> KKFAZLAURUN { get; set; }
        /// <summary>
        /// BORCTUTANAKID and ALACAKTUTANAKID are independent nullable ints; either, both or neither
        /// may be set.
        /// </summary>
        public Nullable<int> BORCTUTANAKID { get; set; }
        public Nullable<int> ALACAKTUTANAKID { get; set; }
        public Nullable<int> FNAMASEVKIADEFATURALOGREF { get; set; }
        public string FNAMASEVKACIKLAMA { get; set; }
    }
}

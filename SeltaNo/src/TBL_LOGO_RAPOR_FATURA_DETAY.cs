/*
 * Plain settable record of thirty-six properties with no logic; ID is its only non-nullable field
 * and sits among the others, which has no effect on how members are accessed.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_LOGO_RAPOR_FATURA_DETAY
    {
        public Nullable<int> REFERANSCODE { get; set; }
        public Nullable<int> REFERANSCARI { get; set; }
        /// <summary>
        /// EKTARIH and DEGTARIH are strings, not DateTime, so any date comparison needs parsing
        /// first, and sorting the text matches time order only for some formats.
        /// </summary>
        public string EKTARIH { get; set; }
        public string DEGTARIH { get; set; }
        public string FATNO { get; set; }
        public string BILGI01 { get; set; }
        public string BILGI02 { get; set; }
        public string BILGI03 { get; set; }
        public string BILGI04 { get; set; }
        public string BILGI05 { get; set; }
        public string BILGI06 { get; set; }
        public string BILGI07 { get; set; }
        public string BILGI08 { get; set; }
        public string BILGI09 { get; set; }
        public string BILGI10 { get; set; }
        public string BILGI11 { get; set; }
        /// <summary>
        /// The NUM fields are nullable doubles, which are binary floating point: 0.1 + 0.2 gives
        /// 0.30000000000000004, so exact equality checks on sums can fail where decimal would not.
        /// </summary>
        public Nullable<double> NUM01 { get; set; }
        public Nullable<double> NUM02 { get; set; }
        public Nullable<double> NUM03 { get; set; }
        public Nullable<double> NUM04 { get; set; }
        public Nullable<double> NUM05 { get; set; }
        public Nullable<double> NUM06 { get; set; }
        public Nullable<double> NUM07 { get; set; }
        public Nullable<double> NUM08 { get; set; }
        public Nullable<double> NUM09 { get; set; }
        public Nullable<double> NUM10 { get; set; }
        public Nullable<short> FATCOD { get; set; }
        public string FIRM_NR { get; set; }
        public int ID { get; set; }
        public string BILGI12 { get; set; }
        public string BILGI13 { get; set; }
        public string BILGI14 { get; set; }
        public string BILGI15 { get; set; }
        public Nullable<bool> KONTROLEDILDI { get; set; }
        public string KONTROLEDEN { get; set; }
        public Nullable<System.DateTime> KONTROLZAMANI { get; set; }
    }
}

/*
 * Holds an ID, a text STOKKODU and a nullable decimal EKKDV.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_NETSISVERIAKTARIMSIGARAEKKDV
    {
        public int ID { get; set; }
        public string STOKKODU { get; set; }
        public Nullable<decimal> EKKDV { get; set; }
    }
}

using System;

namespace SeltaNo
{
    public partial class TBL_WEB_DONUSTAKIPSONUCU
    {
        /// <summary>
        /// DONUSTAKIPID is a nullable int with no navigation property pointing to
        /// TBL_WEB_DONUSTAKIP.
        /// </summary>
        public int ID { get; set; }
        public Nullable<int> DONUSTAKIPID { get; set; }
        public Nullable<decimal> BORC { get; set; }
        public Nullable<decimal> ALACAK { get; set; }
        public string FIRMNR { get; set; }
        public string DONEMNR { get; set; }
        public Nullable<int> CLLOGREF { get; set; }
        public string DOCODE { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string ACIKLAMA { get; set; }
    }
}

/*
 * Holds values keyed by ID: text codes, a nullable TARIH date and a nullable bool AKTARILDI.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_PALETSAYIM
    {
        public int ID { get; set; }
        public string PALETNO { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string ACIKLAMA { get; set; }
        public string OLUSTURAN { get; set; }
        public string TERMINAL { get; set; }
        public string TICARIPAKETNO { get; set; }
        /// <summary>
        /// Nullable&lt;bool&gt; has three states. A null value is distinct from false and must be
        /// checked separately.
        /// </summary>
        public Nullable<bool> AKTARILDI { get; set; }
        public string AKTARIMYAPAN { get; set; }
        public string AMBARNO { get; set; }
        public string KATEGORI { get; set; }
    }
}

/*
 * Holds one record with no ID property. KULAD, SIFRE, PAROLA and BIL_SERINO are text, followed by
 * twenty text fields, YETKI01 through YETKI20.
 */
namespace SeltaNo
{
    public partial class TBL_RAPOR_KULLANICI
    {
        public string KULAD { get; set; }
        public string SIFRE { get; set; }
        public string PAROLA { get; set; }
        public string BIL_SERINO { get; set; }
        /// <summary>
        /// The YETKI fields are separate properties rather than an array. Reading the n-th one by
        /// number therefore needs a switch or reflection; for example, GetProperty("YETKI" +
        /// n.ToString("00")) with n = 7 gives YETKI07.
        /// </summary>
        public string YETKI01 { get; set; }
        public string YETKI02 { get; set; }
        public string YETKI03 { get; set; }
        public string YETKI04 { get; set; }
        public string YETKI05 { get; set; }
        public string YETKI06 { get; set; }
        public string YETKI07 { get; set; }
        public string YETKI08 { get; set; }
        public string YETKI09 { get; set; }
        public string YETKI10 { get; set; }
        public string YETKI11 { get; set; }
        public string YETKI12 { get; set; }
        public string YETKI13 { get; set; }
        public string YETKI14 { get; set; }
        public string YETKI15 { get; set; }
        public string YETKI16 { get; set; }
        public string YETKI17 { get; set; }
        public string YETKI18 { get; set; }
        public string YETKI19 { get; set; }
        public string YETKI20 { get; set; }
    }
}

/*
 * Holds one record made almost entirely of strings, plus a nullable short DURUM, a nullable int
 * KASASAYISI and two nullable timestamps. It has no methods, so formatting and checks are left to
 * the calling code.
 */
using System;

namespace SeltaNo
{
    public partial class ST_TABLO_YENICARITALEP
    {
        public int ID { get; set; }
        public Nullable<short> DURUM { get; set; }
        public string PLASIYER { get; set; }
        public string ISIM { get; set; }
        public string ADRES { get; set; }
        public string ILCE { get; set; }
        public string IL { get; set; }
        public string TEL { get; set; }
        public string FAX { get; set; }
        public string VDAIRE { get; set; }
        public string VNO { get; set; }
        public string MULKIYET { get; set; }
        public string BOLGE { get; set; }
        public string ALAN { get; set; }
        /// <summary>
        /// GUNLUKCIRO, AYLIKCIRO and KREDIRISKLIMIT are strings rather than decimals. Sums or
        /// comparisons on them need parsing, and the caller must handle text that fails to parse.
        /// </summary>
        public string GUNLUKCIRO { get; set; }
        /// <summary>
        /// Besides ID, KASASAYISI and DURUM are the only numeric properties in this class.
        /// </summary>
        public Nullable<int> KASASAYISI { get; set; }
        public string TEDARIKCILER { get; set; }
        public string BANKAAD { get; set; }
        public string BANKSUBE { get; set; }
        public string HESAPNO { get; set; }
        public string IBANNO { get; set; }
        public string ODEMEBICIM { get; set; }
        public string ODEMEVADESI { get; set; }
        public string KREDIRISKLIMIT { get; set; }
        public string AYLIKCIRO { get; set; }
        public string KREDIKARTTIP { get; set; }
        /// <summary>
        /// KREDIKARTHESKESTARIH is a string, unlike TARIH and ONAYTARIHI, which are nullable
        /// DateTime values. Any date logic on it needs parsing first.
        /// </summary>
        public string KREDIKARTHESKESTARIH { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string ONAYLAYAN { get; set; }
        public Nullable<System.DateTime> ONAYTARIHI { get; set; }
        public string NETSISCARI { get; set; }
        public string KAYITDURUMU { get; set; }
        public string GECICIKOD { get; set; }
        public string TAPDKSICIL { get; set; }
        public string ILGILI { get; set; }
        public string TCKNO { get; set; }
    }
}

/*
 * Holds one record of forty-seven public auto-properties with no logic, so every rule about these
 * values lives in the code that reads or writes them. The class is partial, so another part can
 * add members to the same type. Apart from ID, each value type is wrapped in Nullable and each
 * string starts as null, so a fresh instance carries no data until callers assign it.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_DEPO_LOTURUNYERI
    {
        public int ID { get; set; }
        public Nullable<int> BOLUMID { get; set; }
        public Nullable<int> BLOKID { get; set; }
        public Nullable<int> RAFID { get; set; }
        public Nullable<int> KATID { get; set; }
        public Nullable<int> LOTYERIID { get; set; }
        /// <summary>
        /// Nullable byte: it holds 0 to 255 or null, and the setter does no range check.
        /// </summary>
        public Nullable<byte> DURUM { get; set; }
        public string ACIKLAMA { get; set; }
        public string URUNKODU { get; set; }
        /// <summary>
        /// Lifted arithmetic on these nullable decimals gives null when either side is null:
        /// ANAMIKTAR 10 minus a null CIKANANAMIKTAR gives null, not 10.
        /// </summary>
        public Nullable<decimal> ANAMIKTAR { get; set; }
        public Nullable<decimal> BIRIMMIKTARI { get; set; }
        public Nullable<decimal> HACIM { get; set; }
        public Nullable<byte> BARKODBASIM { get; set; }
        public string LOTNO { get; set; }
        public Nullable<System.DateTime> SKTDATE { get; set; }
        public Nullable<decimal> CIKANANAMIKTAR { get; set; }
        public string FIRMA { get; set; }
        public string GIRENTERMINAL { get; set; }
        public string GIRENKULLANICI { get; set; }
        public string SONCIKANTERMINAL { get; set; }
        public string SONCIKANKULLANICI { get; set; }
        public Nullable<int> LOGOURUNREF { get; set; }
        public Nullable<System.DateTime> URETIMTARIHI { get; set; }
        public string URETIMPARTINO { get; set; }
        public Nullable<byte> TICARIPROGRAMGIRISFISIOLUSTU { get; set; }
        public string TICARIPROGRAMGIRISFISINO { get; set; }
        public string BELGENO { get; set; }
        public Nullable<System.DateTime> BELGETARIHI { get; set; }
        public Nullable<int> TURU { get; set; }
        public Nullable<int> TICARIPROGRAMALIMLOGREF { get; set; }
        public string URUNADI { get; set; }
        public Nullable<int> URETIMNO { get; set; }
        public string CARIHESAP { get; set; }
        public Nullable<int> MAKINENO { get; set; }
        public string MAKINEADI { get; set; }
        public Nullable<int> PERSONNO { get; set; }
        public string PERSONELADI { get; set; }
        public Nullable<int> VARDIYANO { get; set; }
        public string VARDIYAADI { get; set; }
        public Nullable<int> URETIMSIPARISID { get; set; }
        public string URETIMSIPARISCARI { get; set; }
        public Nullable<int> URETIMSIPARISDETAYID { get; set; }
        public Nullable<System.DateTime> URETIMTARIHSAAT { get; set; }
        public Nullable<int> PALETSIRASI { get; set; }
        public string URETIMBIRIMI { get; set; }
        /// <summary>
        /// This has three states, true, false or null; a test like KAPANDI == true is false for
        /// null.
        /// </summary>
        public Nullable<bool> KAPANDI { get; set; }
        public Nullable<decimal> CARPAN { get; set; }
    }
}

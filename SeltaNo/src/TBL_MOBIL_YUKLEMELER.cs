/*
 * Holds one wide record. It mixes header values (FIS_LOGREF, FISNO, CARIKOD and address text),
 * per-line values (LINELOGREF, URUNKOD, barcodes and quantities) and several groups of user,
 * terminal and start/end date fields. Every member is an independent auto-property. Nothing here
 * keeps the groups consistent with each other or fills any value from another.
 */
using System;

namespace SeltaNo
{
    public partial class TBL_MOBIL_YUKLEMELER
    {
        public int ID { get; set; }
        public Nullable<int> FIS_LOGREF { get; set; }
        public string FISNO { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<short> TUR { get; set; }
        public Nullable<short> YUKLEME_DURUM { get; set; }
        public string FIRMANO { get; set; }
        public string CARIKOD { get; set; }
        public string CARIAD { get; set; }
        public string ADRES { get; set; }
        public string ILCE { get; set; }
        public string IL { get; set; }
        public string BOLGE { get; set; }
        public Nullable<decimal> KG { get; set; }
        public Nullable<decimal> TL { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<int> LINELOGREF { get; set; }
        public string URUNKOD { get; set; }
        public string URUNAD { get; set; }
        public string BARKOD1 { get; set; }
        public string BARKOD2 { get; set; }
        /// <summary>
        /// MIKTAR, CARPAN, YUKLENENMIKTAR and TOPLANANMIKTAR are separate nullable decimals. A
        /// lifted comparison such as YUKLENENMIKTAR &gt;= MIKTAR is false whenever either side is
        /// null, so null quantities drop out of such filters.
        /// </summary>
        public Nullable<decimal> MIKTAR { get; set; }
        public Nullable<decimal> CARPAN { get; set; }
        public Nullable<decimal> YUKLENENMIKTAR { get; set; }
        public string YUKLEYENKULLANICI { get; set; }
        public string YUKLEYENTERMINAL { get; set; }
        /// <summary>
        /// YUKLEMEBASTARIH and YUKLEMEBITISTARIH are both nullable. Subtracting one from the other
        /// gives a TimeSpan? that is null unless both are set.
        /// </summary>
        public Nullable<System.DateTime> YUKLEMEBASTARIH { get; set; }
        public Nullable<System.DateTime> YUKLEMEBITISTARIH { get; set; }
        public Nullable<System.DateTime> YUKLEMEYEVERTARIHI { get; set; }
        public Nullable<short> GENELDURUM { get; set; }
        public Nullable<short> FATURALAMADURUMU { get; set; }
        public string FATURANO { get; set; }
        public Nullable<int> FATURALOGREF { get; set; }
        /// <summary>
        /// TOPLAMADURUMU, ARACAYUKLEME, EFATURA, OTOSIRALANDI and KONTROLDURUMU are nullable bytes
        /// that hold 0 to 255 or null. YUKLEME_DURUM, GENELDURUM and FATURALAMADURUMU are nullable
        /// shorts.
        /// </summary>
        public Nullable<byte> TOPLAMADURUMU { get; set; }
        public string TOPLAYANKULLANICI { get; set; }
        public string TOPLAYANTERMINAL { get; set; }
        public Nullable<System.DateTime> TOPLAMABASTARIH { get; set; }
        public Nullable<System.DateTime> TOPLAMABITISTARIHI { get; set; }
        public Nullable<decimal> TOPLANANMIKTAR { get; set; }
        public string CARISEVKSUBE { get; set; }
        public string CARISEVKADRES { get; set; }
        public Nullable<decimal> KALEMHACIM { get; set; }
        public Nullable<decimal> KALEMKGNET { get; set; }
        public Nullable<decimal> KALEMKGBRUT { get; set; }
        public string ARAC { get; set; }
        public string AMBAR { get; set; }
        public Nullable<decimal> KALEMMIKTAR { get; set; }
        public string KALEMBRM { get; set; }
        public Nullable<int> KALEMBRMSIRA { get; set; }
        public Nullable<int> URUNLOGREF { get; set; }
        public Nullable<byte> ARACAYUKLEME { get; set; }
        public string SOFOR { get; set; }
        public Nullable<int> YUKLEMENO { get; set; }
        public Nullable<decimal> KALEMTUTAR { get; set; }
        public Nullable<int> YUKLEMEEMIRID { get; set; }
        public Nullable<byte> EFATURA { get; set; }
        public Nullable<int> YUKLEMESIRASI { get; set; }
        public Nullable<decimal> KOLIICI { get; set; }
        public string BARKOD3 { get; set; }
        /// <summary>
        /// NETSIS_STRA_SIPKONT is a nullable int, while IRSALIYENONETSIS is text.
        /// </summary>
        public Nullable<int> NETSIS_STRA_SIPKONT { get; set; }
        public Nullable<byte> OTOSIRALANDI { get; set; }
        public string IRSALIYENONETSIS { get; set; }
        public string BELGENO { get; set; }
        public Nullable<byte> KONTROLDURUMU { get; set; }
        public string KONTROLKULLANICI { get; set; }
        public string KONTROLTERMINAL { get; set; }
        public Nullable<System.DateTime> KONTROLBASLANGICI { get; set; }
        public Nullable<System.DateTime> KONTROLBITISI { get; set; }
        /// <summary>
        /// KONTROLMIKTARI is another independent quantity, alongside MIKTAR, KALEMMIKTAR,
        /// YUKLENENMIKTAR and TOPLANANMIKTAR.
        /// </summary>
        public Nullable<decimal> KONTROLMIKTARI { get; set; }
    }
}

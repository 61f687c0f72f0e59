/*
 * Holds a code and description, five decimals, Ay and Yil ints, a nullable RealizeEdildi flag,
 * five Kod strings and SirketNo.
 */
namespace SeltaNo
{
    using System;
    
    public partial class SamsungSegmentTanim
    {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Aciklamasi { get; set; }
        public Nullable<decimal> AylikOran { get; set; }
        public Nullable<decimal> QuarterOran { get; set; }
        public Nullable<decimal> YillikOran { get; set; }
        public Nullable<decimal> FaturaAlti { get; set; }
        public Nullable<decimal> AyHedefi { get; set; }
        /// <summary>
        /// Ay and Yil are plain nullable ints; nothing here bounds either one or requires both to
        /// be set together.
        /// </summary>
        public Nullable<int> Ay { get; set; }
        public Nullable<int> Yil { get; set; }
        public Nullable<bool> RealizeEdildi { get; set; }
        public string Kod1 { get; set; }
        public string Kod2 { get; set; }
        public string Kod5 { get; set; }
        public string Kod3 { get; set; }
        public string Kod4 { get; set; }
        public string SirketNo { get; set; }
    }
}

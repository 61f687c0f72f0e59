/*
 * Partial class for a bonus definition record. It has a non-nullable integer `ID` and a company
 * code string, and three nullable dates: the record date, a start date and an end date. It also
 * holds a description, a nullable integer `PRIMTURU`, and nullable decimal rates, target
 * percentages and totals. Every value field except `ID` is nullable, so an unset column stays null
 * instead of becoming zero.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ST_TABLO_PRIM
    {
        public int ID { get; set; }
        public string SIRKETKODU { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<System.DateTime> BASLANGICTARIHI { get; set; }
        public Nullable<System.DateTime> BITISTARIHI { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<int> PRIMTURU { get; set; }
        public Nullable<decimal> ORAN { get; set; }
        public Nullable<decimal> ORAN2 { get; set; }
        public Nullable<decimal> HEDEFYUZDE { get; set; }
        public Nullable<decimal> HEDEFYUZDE2 { get; set; }
        public Nullable<decimal> ORANTUMHEDEFTUTARSA { get; set; }
        public Nullable<decimal> TUMHEDEFLERINSAYISININORANITUTARSA2KATORANI { get; set; }
        public Nullable<decimal> TOPLAMPRIM { get; set; }
    }
}

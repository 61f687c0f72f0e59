/*
 * Holds one account code and name, a ProjeKodu string and an optional decimal RiskLimiti; nothing
 * here checks the sign of the limit.
 */
namespace SeltaNo
{
    using System;
    
    public partial class ProjeBazliCariHesapRiskLimitleri
    {
        public int Id { get; set; }
        public string CariHesapKodu { get; set; }
        public string CariHesapAdi { get; set; }
        public string ProjeKodu { get; set; }
        public Nullable<decimal> RiskLimiti { get; set; }
    }
}

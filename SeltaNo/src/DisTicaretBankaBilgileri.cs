/*
 * Partial class holding an integer `Id` with the string fields `BankaAdi` and `Sube`.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DisTicaretBankaBilgileri
    {
        public int Id { get; set; }
        public string BankaAdi { get; set; }
        public string Sube { get; set; }
    }
}

/*
 * Has the Kodu, No and Adi shape of PerakendeKasiyerler plus an AmbarKodu string; its int Id
 * matches the type of PerakendeEtiketBasim.LokasyonId.
 */
namespace SeltaNo
{
    using System;
    
    public partial class PerakendeLokasyonlar
    {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public Nullable<int> No { get; set; }
        public string Adi { get; set; }
        public string AmbarKodu { get; set; }
    }
}

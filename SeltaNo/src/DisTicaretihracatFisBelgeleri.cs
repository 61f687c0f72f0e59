/*
 * Holds one attached file under a FisId: a note, the type as both int and text, the file bytes,
 * its name, type, extension and upload location.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DisTicaretihracatFisBelgeleri
    {
        public int Id { get; set; }
        public Nullable<int> FisId { get; set; }
        public string Aciklama { get; set; }
        public Nullable<int> BelgeTuru { get; set; }
        public string BelgeTuruYazi { get; set; }
        /// <summary>
        /// Belge holds the whole file in memory as the array given to the setter.
        /// </summary>
        public byte[] Belge { get; set; }
        public string DosyaAdi { get; set; }
        public string DosyaTuru { get; set; }
        public string Uzanti { get; set; }
        public string YuklemeKonumu { get; set; }
    }
}

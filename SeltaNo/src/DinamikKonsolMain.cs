/*
 * Holds a name, image bytes, a detail text, seven AlanSorgu strings and a DinamikKonsolMainLisId.
 * The queries are separate properties, so an eighth needs a new member, not a list entry.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DinamikKonsolMain
    {
        public int Id { get; set; }
        public string Adi { get; set; }
        public byte[] Resim { get; set; }
        public string DetayAciklama { get; set; }
        public string AlanSorgu1 { get; set; }
        public string AlanSorgu2 { get; set; }
        public string AlanSorgu3 { get; set; }
        public string AlanSorgu4 { get; set; }
        public string AlanSorgu5 { get; set; }
        public string AlanSorgu6 { get; set; }
        public string AlanSorgu7 { get; set; }
        public Nullable<int> DinamikKonsolMainLisId { get; set; }
    }
}

/*
 * Holds one record of strings, a Resim byte array, seven AlanSorgu strings and a nullable decimal
 * GenelGiderPayi, with no logic.
 */
using System;

namespace SeltaNo
{
    public partial class Subeler
    {
        public int Id { get; set; }
        public string Adi { get; set; }
        public string Sube { get; set; }
        public string Firma { get; set; }
        public string KisaAdi { get; set; }
        public byte[] Resim { get; set; }
        public string DetayAciklama { get; set; }
        /// <summary>
        /// AlanSorgu1 to AlanSorgu7 are seven separate properties, the same count as the numbered
        /// slots of SubeKonsolDetay. Nothing here links the two classes.
        /// </summary>
        public string AlanSorgu1 { get; set; }
        public string AlanSorgu2 { get; set; }
        public string AlanSorgu3 { get; set; }
        public string AlanSorgu4 { get; set; }
        public string AlanSorgu5 { get; set; }
        public string AlanSorgu6 { get; set; }
        public string AlanSorgu7 { get; set; }
        public Nullable<decimal> GenelGiderPayi { get; set; }
    }
}

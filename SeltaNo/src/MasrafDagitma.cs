/*
 * A header with date, description and editor fields. The Açıklama name must be matched exactly,
 * including its non-ASCII letters.
 */
using System;

namespace SeltaNo
{
   public partial class MasrafDagitma
    {
        public int Id { get; set; }
        public DateTime? Tarih { get; set; }
        public string Açıklama { get; set; }
        public string KayitEden { get; set; }
        public string Degistiren { get; set; }
        public DateTime? DegistirmeTarihi { get; set; }
    }
}

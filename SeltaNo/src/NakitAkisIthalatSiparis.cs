/*
 * Pairs an optional SiparisLogref with an optional Vade date.
 */
using System;

namespace SeltaNo
{
   public class NakitAkisIthalatSiparis
    {
        public int Id { get; set; }
        public int? SiparisLogref { get; set; }
        public DateTime? Vade { get; set; }
    }
}

/*
 * Holds report metadata, body bytes and last-run fields for an optional SorguId. Nothing here
 * updates SonCalismaZaman or SonLog.
 */
using System;

namespace SeltaNo
{
   public partial class MobilRaporlar
    {
        public int Id { get; set; }
        public string RaporAdi { get; set; }
        public string RaporAciklamasi { get; set; }
        public string Tanimlayan { get; set; }
        public DateTime? TanimlamaZamani { get; set; }
        public byte[] YazisiHtml { get; set; }
        public string SonLog { get; set; }
        public int? SorguId { get; set; }
        public DateTime? SonCalismaZaman { get; set; }
        public string SirketNo { get; set; }
        /// <summary>
        /// The name contains a non-ASCII letter, so string-based matching must use it exactly.
        /// </summary>
        public bool? HazırlanmaGerekli { get; set; }
    }
}

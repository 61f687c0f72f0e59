/*
 * Records a quantity against optional production, order, recipe and vehicle ids. Nothing in this
 * class ties these fields together.
 */
using System;

namespace SeltaNo
{
   public class LotSevkiyatlari
    {
        public int Id { get; set; }
        public DateTime? Tarih { get; set; }
        public int? UretimId { get; set; }
        public int? UretimSiparisId { get; set; }
        public int? UretimSiparisDetayId { get; set; }
        public int? ReceteId { get; set; }
        public decimal? SevkMiktar { get; set; }
        public decimal? Carpan { get; set; }
        public string Birim { get; set; }
        /// <summary>
        /// Nothing here derives this value from SevkMiktar or Carpan, so it holds whatever value
        /// the caller stores.
        /// </summary>
        public decimal? SevkMiktarAnaBrm { get; set; }
        public string SevkYapan { get; set; }
        public string LotNo { get; set; }
        public int? DepoLotUrunYeriId { get; set; }
        public string AracPlaka { get; set; }
        public int? LotSevkiyatAracId { get; set; }
    }
}

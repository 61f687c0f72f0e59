/*
 * Holds three Onay stages, each a nullable bool with a name string and a time, plus YoneticiNotu
 * and a decimal total; EntegreLogref is an int? with no link enforced here.
 */
namespace SeltaNo
{
    using System;
    
    public partial class SeraEntegreSiparisOnay
    {
        public int Id { get; set; }
        public Nullable<int> EntegreLogref { get; set; }
        public Nullable<bool> Onay1 { get; set; }
        public string Onay1Ad { get; set; }
        public Nullable<System.DateTime> Onay1Zaman { get; set; }
        public string Onay2Ad { get; set; }
        public Nullable<System.DateTime> Onay2Zaman { get; set; }
        public string Onay3Ad { get; set; }
        public Nullable<System.DateTime> Onay3Zaman { get; set; }
        /// <summary>
        /// Nothing here requires Onay1 to be set before Onay2 or Onay3, or sets a stage time when
        /// its flag changes.
        /// </summary>
        public Nullable<bool> Onay2 { get; set; }
        public Nullable<bool> Onay3 { get; set; }
        public string YoneticiNotu { get; set; }
        public Nullable<decimal> OnaylananRiskToplami { get; set; }
    }
}

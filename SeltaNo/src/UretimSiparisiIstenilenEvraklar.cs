/*
 * Holds one record's Id, nullable TeklifId and EvrakTuru string, with no logic.
 */
namespace SeltaNo
{
    using System;
    
    public partial class UretimSiparisiIstenilenEvraklar
    {
        public int Id { get; set; }
        public Nullable<int> TeklifId { get; set; }
        public string EvrakTuru { get; set; }
    }
}

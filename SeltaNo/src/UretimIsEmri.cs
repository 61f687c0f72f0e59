/*
 * Holds one record's values as settable properties; nothing here keeps DurumKodu, DurumYazi and
 * Tamamlandi consistent with each other.
 */
namespace SeltaNo
{
    using System;
    
    public partial class UretimIsEmri
    {
        public int Id { get; set; }
        public Nullable<int> SiparisId { get; set; }
        public Nullable<int> MakineNo { get; set; }
        public Nullable<int> OncelikSira { get; set; }
        public Nullable<int> DurumKodu { get; set; }
        public string DurumYazi { get; set; }
        public Nullable<bool> Tamamlandi { get; set; }
        public string OzelKodu { get; set; }
    }
}

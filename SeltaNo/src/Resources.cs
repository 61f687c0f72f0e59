/*
 * Holds two non-nullable int ids, a name, an optional int Color, an Image byte array and one
 * custom string field.
 */
namespace SeltaNo
{
    using System;
    
    public partial class Resources
    {
        public int UniqueID { get; set; }
        public int ResourceID { get; set; }
        public string ResourceName { get; set; }
        public Nullable<int> Color { get; set; }
        public byte[] Image { get; set; }
        public string CustomField1 { get; set; }
    }
}

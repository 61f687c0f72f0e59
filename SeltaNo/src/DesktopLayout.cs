/*
 * Holds a named item with a ModulAdi, nullable X and Y positions, a KullaniciId and icon bytes;
 * the positions stay null until set.
 */
namespace SeltaNo
{
    using System;
    
    public partial class DesktopLayout
    {
        public int Id { get; set; }
        public string Adi { get; set; }
        public string ModulAdi { get; set; }
        public Nullable<int> KonumX { get; set; }
        public Nullable<int> KonumY { get; set; }
        public Nullable<int> KullaniciId { get; set; }
        public byte[] IconImage { get; set; }
    }
}

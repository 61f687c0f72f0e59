/*
 * Holds a name and value string pair, an Aciklama and a Resim byte array for an optional
 * MalzemeId.
 */
namespace SeltaNo
{
   public partial class MalzemeOzellik
    {
        public int Id { get; set; }
        public int? MalzemeId { get; set; }
        public string Ozellik { get; set; }
        public string OzellikDeger { get; set; }
        public string Aciklama { get; set; }
        public byte[] Resim { get; set; }
    }
}

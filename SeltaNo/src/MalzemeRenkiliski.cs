/*
 * Pairs an optional MalzemeId with an optional RenkId.
 */
namespace SeltaNo
{
   public partial class MalzemeRenkiliski
    {
        public int Id { get; set; }
        public int? MalzemeId { get; set; }
        public int? RenkId { get; set; }
    }
}

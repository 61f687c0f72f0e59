/*
 * A plain Kodu and Adi pair with an int Id.
 */
namespace SeltaNo
{
   public class MakineGrubu
    {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
    }
}

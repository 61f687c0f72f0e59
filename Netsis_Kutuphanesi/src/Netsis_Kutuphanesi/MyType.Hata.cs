/*
 * Static, process-wide error flag and message, shared by every caller and reset by nothing here.
 */
namespace Netsis_Kutuphanesi
{
    public static class MyType
    {
        public static bool Hata;
        public static string Hata_Mesaj;
    }
}

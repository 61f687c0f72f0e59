/*
 * Holds one MODUL and DEGER pair, both strings, so every value is stored as text.
 */
namespace SeltaNo
{
    public  class ST_TABLO_GENELPARAMETRE
    {
        public int ID { get; set; }
        public string MODUL { get; set; }
        public string DEGER { get; set; }
    }
}

/*
 * Same shape as the dashboard folder permission record: a folder name, a level and a three-state
 * YetkiVar for an optional user.
 */
namespace SeltaNo
{
    public partial class KullaniciExcelReportYetkisi
    {
        public int Id { get; set; }
        public int? KullaniciId { get; set; }
        public int? KlasorSeviye { get; set; }
        public string ExcelKlasorAdi { get; set; }
        public bool? YetkiVar { get; set; }
    }
}

using System;
using System.Linq;
using SeltaNo;

namespace LanneDex.OzelRaporGelistirme
{
    /// <summary>Özel raporun sihirbaz (ReportTuru 0) görünümü: sonucu gösterir; MailHazirla ise rapor dosyasını yazıp raporun son çalışma kaydını düşer.</summary>
    public class FormOzelReportQueryDesingerSnap : QueryDesing.RaporGosterimFormu
    {
        public int GelenSorguId, GelenRaporId;
        public string SonRaporDosyasi;
        public FormOzelReportQueryDesingerSnap() { Name = "FormOzelReportQueryDesingerSnap"; Text = "Özel Rapor"; }
        protected override void RaporHazirlandi(string dosya)
        {
            SonRaporDosyasi = dosya;
            using (OtomasyonSistemleriEntities dc = new OtomasyonSistemleriEntities())
            {
                OzelRaporSorgu rapor = dc.OzelRaporSorgu.FirstOrDefault(r => r.Id == GelenRaporId);
                if (rapor == null) return;
                rapor.SonCalismaZamani = DateTime.Now;
                rapor.Sonlog = "Rapor Hazırlandı." + DateTime.Now;
                dc.SaveChanges();
            }
        }
    }

    /// <summary>Özel raporun tasarım (ReportTuru 1) görünümü: önizleme olarak gösterilir.</summary>
    public class FormOzelReportDesingMatbu : FormOzelReportQueryDesingerSnap
    {
        public FormOzelReportDesingMatbu() { Name = "FormOzelReportDesingMatbu"; }
    }
}

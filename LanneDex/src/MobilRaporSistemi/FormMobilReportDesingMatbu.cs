/*
 * When a mobile report's result file is ready, its bytes are written into the report record whose
 * Id is GelenRaporId. The record is stamped with the run time and a log line and marked as no
 * longer needing preparation, then the file is deleted. FormMobilReportDesingMatbu keeps this
 * behaviour and changes only the form name.
 */
using System;
using System.IO;
using System.Linq;
using SeltaNo;

namespace LanneDex.MobilRaporSistemi
{
    /// <summary>Mobil raporun sihirbaz (ReportTuru 0) görünümü: sonucu gösterir; MailHazirla ise HTML'ini mobil rapor kaydına (YazisiHtml) yazar.</summary>
    public class FormMobilReportQueryDesingerSnap : QueryDesing.RaporGosterimFormu
    {
        public int GelenSorguId, GelenRaporId;
        public FormMobilReportQueryDesingerSnap() { Name = "FormMobilReportQueryDesingerSnap"; Text = "Mobil Rapor"; }
        /// <summary>
        /// When no report matches GelenRaporId, the method returns before the delete, so the file
        /// stays on disk.
        /// </summary>
        protected override void RaporHazirlandi(string dosya)
        {
            using (OtomasyonSistemleriEntities dc = new OtomasyonSistemleriEntities())
            {
                MobilRaporlar rapor = dc.MobilRaporlar.FirstOrDefault(r => r.Id == GelenRaporId);
                if (rapor == null) return;
                rapor.YazisiHtml = File.ReadAllBytes(dosya);
                rapor.SonCalismaZaman = DateTime.Now;
                rapor.HazırlanmaGerekli = false;
                rapor.SonLog = "Rapor Hazırlandı." + DateTime.Now;
                dc.SaveChanges();
            }
            File.Delete(dosya);
        }
    }

    /// <summary>Mobil raporun tasarım (ReportTuru 1) görünümü: önizleme olarak gösterilir.</summary>
    public class FormMobilReportDesingMatbu : FormMobilReportQueryDesingerSnap
    {
        public FormMobilReportDesingMatbu() { Name = "FormMobilReportDesingMatbu"; }
    }
}

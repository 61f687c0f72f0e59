/*
 * Runs up to three SQL commands when the form loads, keeps each result as a table in Veriler and
 * shows the first one in the grid. With MailHazirla set, the grid is then exported to a
 * time-stamped file, and that file's path goes to the virtual RaporHazirlandi hook. Both
 * subclasses override that hook to hand the file to a mail sender form and then close themselves.
 * Callers must set the commands and flags before the form is shown, because the work starts from
 * its Load event.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Kutuphanem;

namespace LanneDex.QueryDesing
{
    /// <summary>
    /// Rapor sorgularının (en çok 3 komut) sonucunu gösteren sade rapor ekranı: komutları çalıştırır, ilk
    /// sonucu tabloda gösterir; MailHazirla ise raporu MailRaporCiktiTuru biçiminde (0 PDF, 1 Excel, 2 HTML,
    /// 3 mail gövdesi HTML) dosyaya yazıp RaporHazirlandi'ya verir.
    /// </summary>
    public class RaporGosterimFormu : DevExpress.XtraEditors.XtraForm
    {
        public SqlCommand GelenKomut, GelenKomut2, GelenKomut3;
        public bool MailHazirla, Onizleme;
        public int MailRaporCiktiTuru;
        public DataSet Veriler = new DataSet("Veriler");
        protected DevExpress.XtraGrid.GridControl gridControl1 = new DevExpress.XtraGrid.GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        protected DevExpress.XtraEditors.SimpleButton simpleButtonYazdir = new DevExpress.XtraEditors.SimpleButton { Name = "simpleButtonYazdir", Text = "Yazdır", Dock = DockStyle.Bottom };

        public RaporGosterimFormu()
        {
            Text = "Rapor";
            Size = new System.Drawing.Size(900, 550);
            Controls.Add(gridControl1);
            Controls.Add(simpleButtonYazdir);
            simpleButtonYazdir.Click += (s, e) => gridControl1.ShowPrintPreview();
            // Preparation runs on Load, so fields changed after the form has loaded have no effect
            // on this run.
            Load += (s, e) => RaporuHazirla();
        }

        /// <summary>Komutları çalıştırır, sonucu gösterir; MailHazirla ise rapor dosyasını yazar.</summary>
        public void RaporuHazirla()
        {
            // Clearing first lets the method run again without adding a second table under an
            // existing name in the DataSet.
            Veriler.Tables.Clear();
            foreach (SqlCommand komut in new[] { GelenKomut, GelenKomut2, GelenKomut3 })
            {
                if (komut == null || string.IsNullOrWhiteSpace(komut.CommandText)) continue;
                // Names follow the count of tables already added, so skipped commands leave no
                // gap. With only GelenKomut2 and GelenKomut3 set, they become Sorgu1 and Sorgu2.
                DataTable tablo = new DataTable("Sorgu" + (Veriler.Tables.Count + 1));
                Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(tablo, komut, true);
                Veriler.Tables.Add(tablo);
            }
            // Only the first result is bound, so later tables stay in Veriler but never appear in
            // the grid or in the exported file.
            if (Veriler.Tables.Count > 0) gridControl1.DataSource = Veriler.Tables[0];
            if (MailHazirla) RaporHazirlandi(RaporDosyasiYaz());
        }

        /// <summary>Gösterilen raporu çıktı türüne göre dosyaya yazar, yolunu döndürür.</summary>
        public string RaporDosyasiYaz()
        {
            string klasor = Path.Combine(Application.StartupPath, "MailEngine", "Raporlar");
            Directory.CreateDirectory(klasor);
            // Any type other than 0 or 1 gives HTML, so 2, 3 and out-of-range values all export
            // the same way.
            string uzanti = MailRaporCiktiTuru == 0 ? ".pdf" : MailRaporCiktiTuru == 1 ? ".xlsx" : ".html";
            // The Name set by the subclass prefixes the file, and the millisecond stamp gives
            // different names to exports made within the same second.
            string dosya = Path.Combine(klasor, Name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + uzanti);
            if (uzanti == ".pdf") gridControl1.ExportToPdf(dosya);
            else if (uzanti == ".xlsx") gridControl1.ExportToXlsx(dosya);
            else gridControl1.ExportToHtml(dosya);
            return dosya;
        }

        /// <summary>Hazırlanan rapor dosyasının gideceği yer (mail, mobil rapor kaydı...).</summary>
        protected virtual void RaporHazirlandi(string dosya) { }
    }
}

namespace LanneDex.QueryDesing
{
    /// <summary>Sihirbaz (ReportTuru 0) e-posta raporu: hazırlanınca zamanlanmış görevin mailiyle gönderilir.</summary>
    public class FormQueryDesingerSnap : RaporGosterimFormu
    {
        public int GelenEmailSorguId, GelenEmailEngineId, GelenEmailEngineTimerId;
        public FormQueryDesingerSnap() { Name = "FormQueryDesingerSnap"; }
        protected override void RaporHazirlandi(string dosya)
        {
            // Sihirbaz görevine zamanlayıcı verilmez: onu çalıştıran (açık) gönderici formundan alınır.
            if (GelenEmailEngineTimerId == 0 && Application.OpenForms["FormMailGonderici"] is MailEngine.FormMailGonderici g) GelenEmailEngineTimerId = g.GelenEmailEngineTimerId;
            MailEngine.FormMailGonderici.MailRaporuHazirlandiGonder(GelenEmailEngineId, GelenEmailEngineTimerId, dosya);
            // The form closes as soon as the file has been passed to the sender, so on the mail
            // path it does not stay on screen.
            Close();
        }
    }
}

namespace LanneDex.ReportDesing.ReportFormMatbu
{
    /// <summary>Tasarım (ReportTuru 1) e-posta raporu: önizleme ya da hazırlanınca zamanlanmış/tetiklemeli görevin mailiyle gönderim.</summary>
    public class FormReportDesingMatbu : QueryDesing.RaporGosterimFormu
    {
        public int GelenEmailSorguId, GelenEmailEngineId, GelenEmailEngineTimerId, GelenEmailEngineEventId;
        public string GelenEmailEngineEventIndex = "", GelenEmailEngineEventIndex2 = "";
        public bool TetiklemeliGorev;
        public FormReportDesingMatbu() { Name = "FormReportDesingMatbu"; }
        protected override void RaporHazirlandi(string dosya)
        {
            // Event-triggered tasks are sent with the event id and both index strings. Otherwise
            // the timer-based sender gets the engine and timer ids.
            if (TetiklemeliGorev) MailEngine.FormMailTetiklemeliGonderici.MailRaporuHazirlandiGonder(GelenEmailEngineEventId, GelenEmailEngineEventIndex, GelenEmailEngineEventIndex2, dosya);
            else MailEngine.FormMailGonderici.MailRaporuHazirlandiGonder(GelenEmailEngineId, GelenEmailEngineTimerId, dosya);
            Close();
        }
    }
}

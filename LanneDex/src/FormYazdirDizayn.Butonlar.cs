using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace LanneDex
{
    /// <summary>
    /// What the callers set (the module and document type asked for, the document's record id, quick print) and the
    /// screen's buttons: each builds the chosen document of the production order into a fresh report. The project
    /// holds the production order's documents only (no module named, Gelenmodul 0; GelenTur picks the document in the
    /// list, as the order's Yazdır and Packing List buttons ask); for another module (1 item
    /// labels, 3 and 9 recipes) the screen offers no document.
    /// </summary>
    public partial class FormYazdirDizayn
    {
        public int Gelenmodul;
        public int GelenTur;
        public int GelenYazdırilacakBelgeFisId;
        public bool hizliyazdir;
        /// <summary>The table the Excel output writes; set by the caller that has one.</summary>
        public DataTable GelenSerbestTablo;
        private bool excel;

        /// <summary>Builds the chosen document: 0 packing list, 1 proforma and commercial invoice.</summary>
        private XtraReportBosSerbestRapor BelgeOlustur(bool baskionizleme, bool dizayn, bool email)
        {
            var rapor = new XtraReportBosSerbestRapor { Name = comboBoxBelge.Text };
            if (comboBoxBelge.SelectedIndex == 1)
                ProformaandCommercialInvoiceSiparis(rapor, baskionizleme, dizayn, email);
            else
                PackingListYazdir(rapor, baskionizleme, dizayn, email);
            return rapor;
        }

        private void FormYazdirDizayn_Load(object sender, EventArgs e)
        {
            if (Gelenmodul != 0)
            {
                comboBoxBelge.Items.Clear();
                comboBoxBelge.Parent.Enabled = false;
                return;
            }
            if (GelenTur > 0 && GelenTur < comboBoxBelge.Items.Count)
                comboBoxBelge.SelectedIndex = GelenTur;
            if (hizliyazdir)
            {
                BeginInvoke(new MethodInvoker(() => { buttonYazdir.PerformClick(); Close(); }));
            }
        }

        private void buttonOnizle_Click(object sender, EventArgs e) => Calistir(() => BelgeOlustur(true, false, false));
        private void buttonYazdir_Click(object sender, EventArgs e) => Calistir(() => BelgeOlustur(false, false, false));
        private void buttonEposta_Click(object sender, EventArgs e) => Calistir(() => BelgeOlustur(false, false, true));

        /// <summary>The design mode: the report gets its data and the rows are shown for the layout.</summary>
        private void buttonDizayn_Click(object sender, EventArgs e) => Calistir(() => BelgeOlustur(true, true, false).ShowRibbonPreview());

        private void buttonExcel_Click(object sender, EventArgs e)
        {
            excel = true;
            try { Calistir(() => BelgeOlustur(false, false, false)); }
            finally { excel = false; }
        }

        private static void Calistir(Action is_)
        {
            try { is_(); }
            catch (Exception ex) { FormMesaj.ShowBox(ex.Message, "Belge Hazırlanamadı!", 99, FormMesaj.MesajTuru.Hata); }
        }

        /// <summary>Writes the table to an Excel file that the user names.</summary>
        private void ExcelEVer(DataTable tablo, string ad)
        {
            if (tablo == null)
            {
                FormMesaj.ShowBox("Excele Aktarılacak Tablo Yok.", ad, 5, FormMesaj.MesajTuru.Hata);
                return;
            }
            using (var sfd = new SaveFileDialog { Filter = "Excel Dosyası (2007-2013) (*.xlsx)|*.xlsx", FileName = ad + ".xlsx" })
            {
                if (sfd.ShowDialog() != DialogResult.OK) return;
                using (var izgara = new DevExpress.XtraGrid.GridControl { DataSource = tablo })
                    izgara.ExportToXlsx(sfd.FileName);
            }
        }

        /// <summary>Writes the document's rows to an Excel file in the temp folder and opens a new e-mail for it.</summary>
        private void EpostaGonder(XtraReportBosSerbestRapor report)
        {
            string dosya = Path.Combine(Path.GetTempPath(), (report.Name ?? "Belge").Replace("/", "-") + " " + GelenYazdırilacakBelgeFisId + ".xlsx");
            using (var izgara = new DevExpress.XtraGrid.GridControl { DataSource = report.DataSource, DataMember = report.DataMember })
                izgara.ExportToXlsx(dosya);
            try { System.Diagnostics.Process.Start("mailto:?subject=" + Uri.EscapeDataString(report.Name ?? "") + "&body=" + Uri.EscapeDataString(dosya)); }
            catch { }
            FormMesaj.ShowBox("E-posta eki hazırlandı: " + dosya, "E-posta", 5, FormMesaj.MesajTuru.Ok);
        }
    }
}

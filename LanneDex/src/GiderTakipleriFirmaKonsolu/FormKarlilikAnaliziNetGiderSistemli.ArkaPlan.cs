/*
 * Runs a profitability report on a background worker and exports or prints the resulting pivot
 * grid. The worker's DoWork picks a report routine from FormMenu.TicariProgramTuru and the
 * selected company's settings, ProgressChanged moves the progress bar, and RunWorkerCompleted
 * re-enables the report button and may close the form. The Excel and print buttons work on
 * pivotGridControlMalzemeOzet.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using SeltaNo;

namespace LanneDex.GiderTakipleriFirmaKonsolu
{
    public partial class FormKarlilikAnaliziNetGiderSistemli : DevExpress.XtraEditors.XtraForm
    {
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Value 3 selects the Netsis routine and 1 or 2 the general one; any other value runs
            // no report. The two optional codes are passed as empty strings when null, so neither
            // routine receives null for them.
            if (FormMenu.TicariProgramTuru == 3)
            {
                RaporlaNetsis(dateEdit1.DateTime, dateEdit2.DateTime, aktiffirma.StokKodSorgusu, aktiffirma.DatabaseName, aktiffirma.SubeKoduNetsis ?? "", aktiffirma.DepoKodu ?? "");
            }
            else if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                Raporla(dateEdit1.DateTime, dateEdit2.DateTime, aktiffirma.StokKodSorgusu, aktiffirma.DatabaseName, aktiffirma.SubeKoduNetsis ?? "", aktiffirma.DepoKodu ?? "");
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            simpleButtonRaporla.Enabled = true;
            // When OtohesaplaKapat is set, the form closes itself once the report finishes.
            if (OtohesaplaKapat)
            {
                this.Close();
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises this on the thread that started it, so the progress bar is
            // updated from there rather than from the worker thread.
            progressBarControl1.EditValue = e.ProgressPercentage;
        }

        private void simpleButtonExcelAktar_Click(object sender, EventArgs e)
        {

            SaveFileDialog f = new SaveFileDialog();
            f.Filter = "Excel Dosyası (2007-2010) (*.xlsx)|*.xlsx";
            f.ShowDialog();
            f.Title = "Excel Dosyası (2007-2010 Formatı) Olarak Kaydet.";
            if (f.FileName != null)
            {
                try
                {
                    PrintingSystem printingSystem1 = new PrintingSystem();
                    // The link wraps the pivot grid so the printing system can lay it out, with
                    // the form's caption as the report header.
                    PrintableComponentLinkBase printableComponentLink1 = new PrintableComponentLinkBase(printingSystem1);
                    printableComponentLink1.RtfReportHeader = this.Text;
                    printableComponentLink1.Component = pivotGridControlMalzemeOzet;
                    // TextExportMode.Value writes cell values rather than their displayed text,
                    // and SingleFile puts the whole document into one output file.
                    var options = new DevExpress.XtraPrinting.XlsxExportOptions(TextExportMode.Value, false, false);
                    options.ExportMode = XlsxExportMode.SingleFile;
                    printableComponentLink1.ExportToXlsx(f.FileName, options);

                    // When the message box returns "1", the saved path is handed to Process.Start.
                    if (FormMesaj.ShowBox(f.FileName + " Konumuna Kayıt Başarılı." + "" + "", "Kayıt Edildi.", 10, Color.Green, "Dosyayı Aç", "Kapat", FormMesaj.MesajTuru.Ok) == "1")
                    {
                        System.Diagnostics.Process.Start(f.FileName);
                    }


                }
                catch (Exception x)
                {
                    // Any export failure is reported with the full exception text instead of being
                    // rethrown.
                    FormMesaj.ShowBox("Dosya Kaydetmesi İptal Edildi!  " + x.ToString() + "" + "", "Dosya Kaydetmesi İptal Edildi!", 999, FormMesaj.MesajTuru.Hata);
                }
            }
        }

        private void simpleButtonPrint_Click(object sender, EventArgs e)
        {
            pivotGridControlMalzemeOzet.ShowRibbonPrintPreview();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

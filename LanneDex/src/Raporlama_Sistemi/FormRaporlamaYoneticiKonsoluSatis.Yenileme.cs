/*
 * Refreshes the sales report on a timer and whenever the branch selection changes, and releases
 * the form's components on disposal. Each timer1 tick blocks on a modal splash form, reruns
 * tumunuraporla, restarts timer2 and recomputes the interval and seconds totals from
 * numericUpDown1, read as minutes.
 */
namespace LanneDex.Raporlama_Sistemi
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using System;
    using System.Data.Entity;
    using System.Management;
    using System.Windows.Forms;

    public partial class FormRaporlamaYoneticiKonsoluSatis : Form
    {
        private void timer1_Tick(object sender, EventArgs e)
        {
            // ShowDialog blocks, so the report refresh runs only after the splash form closes.
            new LanneDex.Raporlama_Sistemi.FormSplassGuncelleniyor { zamansaniye = 10 }.ShowDialog();
            this.tumunuraporla();
            this.timer2.Stop();
            this.timer2.Start();
            // Example: numericUpDown1 at 2 gives Interval 120000 ms and topzamansaniye 120.
            this.timer1.Interval = (int) (60000 * this.numericUpDown1.Value);
            this.topzamansaniye = (int) (60 * this.numericUpDown1.Value);
            this.kalanzamansaniye = "0";
            this.kalanzamandakika = "0";
            this.topzamansaniye = this.timer1.Interval/0x3e8;
        }

        private void comboBoxEditNetsisSubeler_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.tumunuraporla();
        }

        private delegate void EmptyDelegate();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * A borderless, centred splash that shows a message and closes itself after zamansaniye seconds.
 * The timer starts on Load, so a value set after construction but before showing is used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanneDex.Raporlama_Sistemi
{
    /// <summary>Konsolların "Güncelleniyor" ekranı: zamansaniye saniye görünür, sonra kendini kapatır.</summary>
    public class FormSplassGuncelleniyor : Form
    {
        public int zamansaniye = 3;
        readonly Timer sayac = new Timer();

        public FormSplassGuncelleniyor()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 80);
            Controls.Add(new Label { Text = "Raporlar Güncelleniyor, Lütfen Bekleyiniz...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 10, FontStyle.Bold) });
            // Stops first, so the form closes on a single tick.
            sayac.Tick += (s, e) => { sayac.Stop(); Close(); };
            // Math.Max keeps the interval at least one second; a zamansaniye of 0 or less gives
            // 1000 ms.
            Load += (s, e) => { sayac.Interval = Math.Max(1, zamansaniye) * 1000; sayac.Start(); };
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is not in a components container, so it is disposed here.
            if (disposing) sayac.Dispose();
            base.Dispose(disposing);
        }
    }
}

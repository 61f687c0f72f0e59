using System;
using System.Windows.Forms;

namespace LanneDex
{
    static class Program
    {
        /// <summary>
        /// Programın başlangıcı: ana MDI pencere FormMenu açılır, giriş ve ana menü ondan gelir.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMenu());
        }
    }
}

using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace LanneDex.Tests.LogoNesneleri
{
    /// <summary>
    /// Closes every message box and other modal window that the code under test opens (they would
    /// stop the run) while it is alive, and counts the message boxes.
    /// </summary>
    sealed class MesajKutulari : IDisposable
    {
        readonly Thread izleyici;
        volatile bool bitti;
        int sayi;
        Form son;

        public int Sayi => sayi;

        public MesajKutulari()
        {
            izleyici = new Thread(() =>
            {
                while (!bitti)
                {
                    Thread.Sleep(50);
                    try
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            if (f.GetType().FullName.Contains("MessageBox") && f.IsHandleCreated)
                            {
                                if (f != son) { son = f; Interlocked.Increment(ref sayi); }
                                f.BeginInvoke(new Action(f.Close));
                            }
                            else if (f.Modal && f.IsHandleCreated) f.BeginInvoke(new Action(f.Close));
                        }
                    }
                    catch (InvalidOperationException) { }
                }
            }) { IsBackground = true };
            izleyici.Start();
        }

        public void Dispose()
        {
            bitti = true;
            izleyici.Join();
        }
    }
}

using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: Xunit.TestFramework("LanneDex.Tests.Start.ArayuzIpligi", "LanneDex.Tests")]

namespace LanneDex.Tests.Start
{
    /// <summary>
    /// xunit runs the whole run (fixtures, tests, Dispose, and every continuation) on one STA thread with a WinForms message
    /// loop. Mono's WinForms and libgdiplus are not thread-safe: with xunit's pool threads, the forms were made and used on
    /// several threads, and BackgroundWorker/async completions were posted to the pool, beside the test driving the same forms.
    /// </summary>
    public sealed class ArayuzIpligi : XunitTestFramework
    {
        public ArayuzIpligi(IMessageSink mesajlar) : base(mesajlar) { }

        protected override ITestFrameworkExecutor CreateExecutor(AssemblyName derleme) => new Yurutucu(derleme, SourceInformationProvider, DiagnosticMessageSink);

        sealed class Yurutucu : XunitTestFrameworkExecutor
        {
            public Yurutucu(AssemblyName derleme, ISourceInformationProvider kaynak, IMessageSink mesajlar) : base(derleme, kaynak, mesajlar) { }

            /// <summary>The program's users run it under the Turkish culture (its SQL writes dates through it); so do the tests.</summary>
            static readonly System.Globalization.CultureInfo Turkce = new System.Globalization.CultureInfo("tr-TR");

            protected override void RunTestCases(IEnumerable<IXunitTestCase> testler, IMessageSink sonuclar, ITestFrameworkExecutionOptions secenekler)
            {
                var iplik = new Thread(() =>
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    var dongu = new ApplicationContext();
                    Task calisma = Calistir(testler, sonuclar, secenekler);
                    calisma.ContinueWith(_ => dongu.ExitThread(), TaskScheduler.FromCurrentSynchronizationContext());
                    while (!calisma.IsCompleted) Application.Run(dongu); // again if a test's code called Application.Exit
                }) { IsBackground = true, Name = "Arayüz", CurrentCulture = Turkce, CurrentUICulture = Turkce };
                iplik.SetApartmentState(ApartmentState.STA);
                iplik.Start();
            }

            async Task Calistir(IEnumerable<IXunitTestCase> testler, IMessageSink sonuclar, ITestFrameworkExecutionOptions secenekler)
            {
                using (var kosucu = new XunitTestAssemblyRunner(TestAssembly, testler, DiagnosticMessageSink, sonuclar, secenekler))
                    await kosucu.RunAsync();
            }
        }
    }
}

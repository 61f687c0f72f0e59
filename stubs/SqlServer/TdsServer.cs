// Stand-in for SQL Server: the server that the program's SqlClient connects to (127.0.0.1, TDS), and its start command.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>TDS server on 127.0.0.1 over SQLite databases: new TdsServer(dataDir or null) → LoadScripts(folders) → Start(port) … Stop().</summary>
    public sealed class TdsServer : IDisposable
    {
        readonly Motor motor;
        TcpListener dinleyici;
        Thread kabul;

        /// <param name="dataDir">folder of the database files (DB.sqlite); null keeps every database in memory.</param>
        public TdsServer(string dataDir = null)
        {
            if (dataDir != null) Directory.CreateDirectory(dataDir);
            motor = new Motor(dataDir);
        }

        public int Port { get; private set; }

        /// <summary>Creates (if missing) one database per *.sql file of each folder: database name = file name; runs the script.</summary>
        public void LoadScripts(params string[] folders)
        {
            foreach (var f in folders)
                if (Directory.Exists(f))
                    foreach (var s in Directory.GetFiles(f, "*.sql")) LoadScript(Path.GetFileNameWithoutExtension(s), File.ReadAllText(s));
        }

        /// <summary>Creates the database (if missing) and runs the T-SQL script in it.</summary>
        public void LoadScript(string database, string script) { motor.Betik(database, script); }

        /// <summary>Listens on 127.0.0.1:port (0 = a free port; see Port).</summary>
        public void Start(int port = 1433)
        {
            dinleyici = new TcpListener(IPAddress.Loopback, port);
            dinleyici.Start();
            Port = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
            kabul = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var c = dinleyici.AcceptTcpClient(); c.NoDelay = true;
                        new Thread(new TdsBaglanti(c, motor).Calis) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true };
            kabul.Start();
        }

        public void Stop() { dinleyici?.Stop(); dinleyici = null; }
        public void Dispose() { Stop(); motor.Dispose(); }
    }

    internal static class Program
    {
        // mono SqlServerStandIn.exe [--port N] [--data DIR] [--sql DIR]...   (default: port 1433, databases in memory,
        // scripts from ../../SeltaNo/Sql and ./Sql beside the repository's stubs/SqlServer, and ./Sql beside the exe)
        static int Main(string[] args)
        {
            int port = 1433; string veri = null; var klasorler = new System.Collections.Generic.List<string>();
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[++i]);
                else if (args[i] == "--data") veri = args[++i];
                else if (args[i] == "--sql") klasorler.Add(args[++i]);
            }
            if (klasorler.Count == 0)
            {
                string burasi = AppDomain.CurrentDomain.BaseDirectory;
                string kaynak = Bul(burasi);
                if (kaynak != null) { klasorler.Add(Path.Combine(kaynak, "..", "..", "SeltaNo", "Sql")); klasorler.Add(Path.Combine(kaynak, "Sql")); }
                else klasorler.Add(Path.Combine(burasi, "Sql"));
            }
            using (var s = new TdsServer(veri))
            {
                s.LoadScripts(klasorler.ToArray());
                s.Start(port);
                Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + s.Port);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        // the stubs/SqlServer folder above the exe (bin/…), if the exe runs from the repository
        static string Bul(string d)
        {
            for (var k = new DirectoryInfo(d); k != null; k = k.Parent)
                if (File.Exists(Path.Combine(k.FullName, "SqlServerStandIn.csproj"))) return k.FullName;
            return null;
        }
    }
}

// Stand-in for the mail (SMTP) server: listens on 127.0.0.1, takes any sign-in, keeps each mail it receives (and writes it as .eml when a folder is given).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpSunucu
{
    /// <summary>Alınan bir mail: zarf adresleri ve ham içerik (başlıklar + gövde).</summary>
    public class AlinanMail
    {
        public string Gonderen;
        public List<string> Alicilar = new List<string>();
        public string Icerik;
    }

    public class SmtpSunucusu
    {
        TcpListener dinleyici;
        readonly string klasor;
        public readonly List<AlinanMail> Mailler = new List<AlinanMail>();
        public int Port => ((IPEndPoint)dinleyici.LocalEndpoint).Port;

        public SmtpSunucusu(string kayitKlasoru = null) { klasor = kayitKlasoru; }

        public void Start(int port)
        {
            dinleyici = new TcpListener(IPAddress.Loopback, port);
            dinleyici.Start();
            new Thread(() =>
            {
                try { while (true) { TcpClient c = dinleyici.AcceptTcpClient(); new Thread(() => Oturum(c)) { IsBackground = true }.Start(); } }
                catch (SocketException) { } catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop() => dinleyici?.Stop();

        void Oturum(TcpClient c)
        {
            using (c)
            using (NetworkStream s = c.GetStream())
            {
                StreamReader r = new StreamReader(s, Encoding.UTF8);
                StreamWriter w = new StreamWriter(s, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
                w.WriteLine("220 127.0.0.1 SMTP hazır");
                AlinanMail mail = new AlinanMail();
                string satir;
                while ((satir = r.ReadLine()) != null)
                {
                    string komut = satir.Length >= 4 ? satir.Substring(0, 4).ToUpperInvariant() : satir.ToUpperInvariant();
                    if (komut == "EHLO") { w.WriteLine("250-127.0.0.1"); w.WriteLine("250-AUTH LOGIN PLAIN"); w.WriteLine("250 8BITMIME"); }
                    else if (komut == "HELO" || komut == "NOOP") w.WriteLine("250 OK");
                    else if (komut == "AUTH")
                    {
                        string[] p = satir.Split(' ');
                        if (p.Length > 1 && p[1].ToUpperInvariant() == "LOGIN")
                        {
                            if (p.Length < 3) { w.WriteLine("334 VXNlcm5hbWU6"); r.ReadLine(); }
                            w.WriteLine("334 UGFzc3dvcmQ6"); r.ReadLine();
                        }
                        else if (p.Length < 3) { w.WriteLine("334 "); r.ReadLine(); }
                        w.WriteLine("235 Giriş kabul");
                    }
                    else if (komut == "MAIL") { mail = new AlinanMail { Gonderen = Adres(satir) }; w.WriteLine("250 OK"); }
                    else if (komut == "RCPT") { mail.Alicilar.Add(Adres(satir)); w.WriteLine("250 OK"); }
                    else if (komut == "DATA")
                    {
                        w.WriteLine("354 Veri bekleniyor");
                        StringBuilder sb = new StringBuilder();
                        while ((satir = r.ReadLine()) != null && satir != ".") sb.Append(satir.StartsWith("..") ? satir.Substring(1) : satir).Append("\r\n");
                        // The content is stored exactly as the client sent it. RFC 5321 has a
                        // receiving SMTP server add a Received trace line at the top of each
                        // message it accepts, and this stub never adds one.
                        mail.Icerik = sb.ToString();
                        lock (Mailler) Mailler.Add(mail);
                        if (klasor != null) { Directory.CreateDirectory(klasor); File.WriteAllText(Path.Combine(klasor, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + Mailler.Count + ".eml"), mail.Icerik); }
                        w.WriteLine("250 Alındı");
                    }
                    else if (komut == "RSET") { mail = new AlinanMail(); w.WriteLine("250 OK"); }
                    else if (komut == "QUIT") { w.WriteLine("221 Güle güle"); return; }
                    else w.WriteLine("502 Desteklenmiyor");
                }
            }
        }

        static string Adres(string satir)
        {
            int a = satir.IndexOf('<'), b = satir.IndexOf('>');
            return a >= 0 && b > a ? satir.Substring(a + 1, b - a - 1) : satir.Substring(satir.IndexOf(':') + 1).Trim();
        }

        /// <summary>mono SmtpSunucu.exe [port=25] [kayıt klasörü=Mailler]: mailleri klasöre yazarak çalışır.</summary>
        public static void Main(string[] args)
        {
            SmtpSunucusu s = new SmtpSunucusu(args.Length > 1 ? args[1] : "Mailler");
            s.Start(args.Length > 0 ? int.Parse(args[0]) : 25);
            Console.WriteLine("SMTP 127.0.0.1:" + s.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

// Stand-in for SQL Server: the TDS side (packets, PRELOGIN, LOGIN7, SQL batch, RPC, transaction requests, result tokens).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    // One TCP connection: plain TDS, or (after a MARS login) SMP frames that carry the TDS of several sessions.
    internal sealed class TdsBaglanti
    {
        readonly TcpClient istemci; readonly NetworkStream ag; readonly Motor motor;
        public int PaketBoyu = 4096;
        public bool Islemde, Mars;
        readonly Dictionary<int, TdsOturum> oturumlar = new Dictionary<int, TdsOturum>();
        readonly Dictionary<int, MemoryStream> tamponlar = new Dictionary<int, MemoryStream>();
        readonly TdsOturum ana;

        public TdsBaglanti(TcpClient c, Motor m) { istemci = c; ag = c.GetStream(); motor = m; ana = new TdsOturum(this, m); }

        bool Oku(byte[] b, int o, int n)
        {
            while (o < n) { int r = ag.Read(b, o, n - o); if (r <= 0) return false; o += r; }
            return true;
        }

        public void Calis()
        {
            var tds = new MemoryStream();
            try
            {
                var h = new byte[16];
                while (true)
                {
                    if (!Oku(h, 0, 1)) break;
                    if (h[0] != 0x53)
                    {
                        if (!Oku(h, 1, 8)) break;
                        int len = (h[2] << 8) | h[3]; var b = new byte[len];
                        Buffer.BlockCopy(h, 0, b, 0, 8);
                        if (!Oku(b, 8, len)) break;
                        tds.Write(b, 0, len);
                        Isle(ana, tds, -1);
                        continue;
                    }
                    if (!Oku(h, 1, 16)) break;
                    int bayrak = h[1], sid = BitConverter.ToUInt16(h, 2), boy = BitConverter.ToInt32(h, 4); uint sira = BitConverter.ToUInt32(h, 8);
                    var veri = new byte[boy - 16];
                    if (!Oku(veri, 0, veri.Length)) break;
                    if ((bayrak & 1) != 0) { oturumlar[sid] = new TdsOturum(this, motor) { Veritabani = ana.Veritabani, AlinanSira = sira }; tamponlar[sid] = new MemoryStream(); }
                    if ((bayrak & 4) != 0) { oturumlar.Remove(sid); tamponlar.Remove(sid); }
                    if ((bayrak & 8) != 0 && oturumlar.TryGetValue(sid, out var o))
                    {
                        o.AlinanSira = sira;
                        tamponlar[sid].Write(veri, 0, veri.Length);
                        if (!Isle(o, tamponlar[sid], sid)) Smp(sid, 2, o, null);
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally { if (Islemde) lock (motor) { try { motor.Sqlite.Calistir("ROLLBACK", null); } catch { } } istemci.Close(); }
        }

        // Runs the TDS message once all its packets are in the buffer; false while it is incomplete.
        bool Isle(TdsOturum o, MemoryStream tampon, int sid)
        {
            var b = tampon.ToArray(); int ofs = 0; var ms = new MemoryStream(); int tip = -1; bool sifirla = false;
            while (true)
            {
                if (b.Length - ofs < 8) return false;
                int len = (b[ofs + 2] << 8) | b[ofs + 3];
                if (b.Length - ofs < len) return false;
                if (tip < 0) { tip = b[ofs]; sifirla = (b[ofs + 1] & 0x08) != 0; }
                ms.Write(b, ofs + 8, len - 8); ofs += len;
                if ((b[ofs - len + 1] & 1) != 0) break;
            }
            tampon.SetLength(0); tampon.Write(b, ofs, b.Length - ofs);
            var cevap = o.Isle(tip, ms.ToArray(), sifirla);
            if (cevap != null) Gonder(cevap, sid, o);
            return true;
        }

        void Gonder(byte[] veri, int sid, TdsOturum o)
        {
            int ofs = 0; byte no = 1;
            do
            {
                int n = Math.Min(PaketBoyu - 8, veri.Length - ofs);
                var p = new byte[n + 8];
                p[0] = 4; p[1] = (byte)(ofs + n >= veri.Length ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = no++;
                Buffer.BlockCopy(veri, ofs, p, 8, n);
                if (sid < 0) ag.Write(p, 0, p.Length); else Smp(sid, 8, o, p);
                ofs += n;
            } while (ofs < veri.Length);
        }

        void Smp(int sid, byte bayrak, TdsOturum o, byte[] veri)
        {
            int n = veri?.Length ?? 0; var h = new byte[16 + n];
            h[0] = 0x53; h[1] = bayrak;
            BitConverter.GetBytes((ushort)sid).CopyTo(h, 2); BitConverter.GetBytes(16 + n).CopyTo(h, 4);
            BitConverter.GetBytes(bayrak == 8 ? ++o.GonderSira : o.GonderSira).CopyTo(h, 8); BitConverter.GetBytes(o.AlinanSira + 4).CopyTo(h, 12);
            if (n > 0) Buffer.BlockCopy(veri, 0, h, 16, n);
            ag.Write(h, 0, h.Length);
        }
    }

    internal sealed class TdsOturum
    {
        readonly TdsBaglanti baglanti; readonly Motor motor;
        public string Veritabani;
        public bool NoCount;
        public string SonHata, GirisVeritabani;
        public uint GonderSira, AlinanSira;
        public readonly Dictionary<string, object> Degiskenler = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public bool Islemde { get { return baglanti != null ? baglanti.Islemde : tekIslem; } set { if (baglanti != null) baglanti.Islemde = value; else tekIslem = value; } }
        bool tekIslem;

        public TdsOturum(TdsBaglanti b, Motor m) { baglanti = b; motor = m; Veritabani = m.VarsayilanVeritabani; }

        public byte[] Isle(int tip, byte[] v, bool sifirla)
        {
            if (Environment.GetEnvironmentVariable("SQLSTANDIN_IZ") != null) Console.Error.WriteLine("TDS mesaj " + tip + " " + v.Length);
            if (sifirla) { Degiskenler.Clear(); if (GirisVeritabani != null) Veritabani = GirisVeritabani; }
            var y = new TdsYazici();
            try
            {
                switch (tip)
                {
                    case 0x12: return OnGiris(v);
                    case 0x10: Giris(v, y); break;
                    case 0x01: lock (motor) Toplu(v, y); break;
                    case 0x03: lock (motor) Rpc(v, y); break;
                    case 0x0E: lock (motor) Islem(v, y); break;
                    // An attention message gets an immediate DONE carrying the attention flag, and
                    // nothing is cancelled. SQL Server stops the running request, but here each
                    // request has already been answered before the next message is read.
                    case 0x06: y.Done(0x20, 0, 0); break;
                    default: y.Hata("Desteklenmeyen TDS mesajı: " + tip); y.Done(2, 0, 0); break;
                }
            }
            catch (Exception e) { y = new TdsYazici(); y.Hata(e.Message); y.Done(2, 0, 0); }
            return y.Bayt();
        }

        byte[] OnGiris(byte[] v)
        {
            int mars = 0;
            for (int i = 0; i + 4 < v.Length && v[i] != 0xFF; i += 5)
                if (v[i] == 4) mars = v[(v[i + 1] << 8) | v[i + 2]];
            baglanti.Mars = mars == 1;
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
            var d = new List<byte[]> { new byte[] { 11, 0, 0x0B, 0xB8, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { (byte)mars } };
            var ms = new MemoryStream(); int ofs = d.Count * 5 + 1;
            for (int i = 0; i < d.Count; i++) { ms.WriteByte((byte)i); ms.WriteByte((byte)(ofs >> 8)); ms.WriteByte((byte)ofs); ms.WriteByte(0); ms.WriteByte((byte)d[i].Length); ofs += d[i].Length; }
            ms.WriteByte(0xFF);
            foreach (var x in d) ms.Write(x, 0, x.Length);
            return ms.ToArray();
        }

        void Giris(byte[] v, TdsYazici y)
        {
            // Only the requested database and packet size are read from LOGIN7. The user name and
            // password are never checked, unlike SQL Server, which refuses a login with wrong
            // credentials.
            int ps = BitConverter.ToInt32(v, 8);
            int dbOfs = BitConverter.ToUInt16(v, 68), dbLen = BitConverter.ToUInt16(v, 70);
            string db = Encoding.Unicode.GetString(v, dbOfs, dbLen * 2);
            if (db.Length > 0)
            {
                if (!motor.VarMi(db)) { y.Hata("Cannot open database \"" + db + "\" requested by the login. The login failed.", 4060); y.Done(2, 0, 0); return; }
                Veritabani = motor.Ad(db);
            }
            GirisVeritabani = Veritabani;
            y.EnvChange(1, Veritabani, "master");
            y.EnvChange(2, "us_english", "");
            y.EnvCollation();
            if (ps >= 512 && ps <= 32767) { y.EnvChange(4, ps.ToString(), baglanti.PaketBoyu.ToString()); }
            y.LoginAck();
            y.Done(0, 0, 0);
            if (ps >= 512 && ps <= 32767) baglanti.PaketBoyu = ps;
        }

        static int BasliklariAtla(byte[] v) { return v.Length >= 4 ? BitConverter.ToInt32(v, 0) : 0; }

        void Toplu(byte[] v, TdsYazici y)
        {
            int o = BasliklariAtla(v);
            string sql = Encoding.Unicode.GetString(v, o, v.Length - o);
            motor.Yurut(this, sql, null, y, false);
            if (y.Bos) y.Done(0, 0, 0);
        }

        void Rpc(byte[] v, TdsYazici y)
        {
            var r = new TdsOkuyucu(v, BasliklariAtla(v));
            while (!r.Bitti)
            {
                int nl = r.U16(); string ad; int id = -1;
                if (nl == 0xFFFF) id = r.U16(); else ad = r.Metin(nl);
                r.U16();
                var prm = new List<KeyValuePair<string, object>>();
                while (!r.Bitti && r.Bak() != 0x80 && r.Bak() != 0xFF && r.Bak() != 0xFE)
                {
                    string pn = r.Metin(r.U8()); r.U8();
                    prm.Add(new KeyValuePair<string, object>(pn, r.Deger()));
                }
                if (!r.Bitti) r.U8();
                // Only sp_executesql does anything here: procedure id 10, or a call whose first
                // parameter is @stmt or unnamed. Any other procedure still gets return status 0
                // and a DONEPROC without running, where SQL Server would run it or report that it
                // cannot be found.
                if (id == 10 || (id < 0 && prm.Count > 0 && prm[0].Value is string && prm[0].Key.Length > 0 && prm[0].Key.Equals("@stmt", StringComparison.OrdinalIgnoreCase)) || (id < 0 && prm.Count > 0 && prm[0].Key == ""))
                {
                    var d = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 2; i < prm.Count; i++) d[prm[i].Key] = prm[i].Value;
                    motor.Yurut(this, (string)prm[0].Value, d, y, true);
                }
                y.ReturnStatus(0);
                y.Done(0, 0, 0, proc: true);
            }
        }

        void Islem(byte[] v, TdsYazici y)
        {
            int o = BasliklariAtla(v);
            int tur = BitConverter.ToUInt16(v, o);
            try
            {
                // Only begin, commit and rollback are handled, and they always use transaction
                // descriptor 1. Other request types, such as save transaction, get a bare DONE.
                // SQL Server carries those out and gives each transaction its own descriptor.
                if (tur == 5) { if (!Islemde) motor.Sqlite.Calistir("BEGIN", null); Islemde = true; y.EnvTran(8, true); }
                else if (tur == 7 || tur == 8)
                {
                    if (Islemde) motor.Sqlite.Calistir(tur == 7 ? "COMMIT" : "ROLLBACK", null);
                    Islemde = false; y.EnvTran((byte)(tur == 7 ? 9 : 10), false);
                }
                y.Done(0, 0, 0);
            }
            catch (Exception e) { y.Hata(e.Message); y.Done(2, 0, 0); }
        }
    }

    internal sealed class TdsOkuyucu
    {
        readonly byte[] b; int o;
        public TdsOkuyucu(byte[] v, int ofs) { b = v; o = ofs; }
        public bool Bitti { get { return o >= b.Length; } }
        public int Bak() { return b[o]; }
        public int U8() { return b[o++]; }
        public int U16() { o += 2; return BitConverter.ToUInt16(b, o - 2); }
        public int I32() { o += 4; return BitConverter.ToInt32(b, o - 4); }
        public byte[] Baytlar(int n) { var r = new byte[n]; Buffer.BlockCopy(b, o, r, 0, n); o += n; return r; }
        public string Metin(int karakter) { o += karakter * 2; return Encoding.Unicode.GetString(b, o - karakter * 2, karakter * 2); }

        // code page of a varchar parameter's collation: its Windows locale's, or (SQL_Latin1_General_CP1 sort ids) 1252
        int KodSayfasi()
        {
            int lcid = BitConverter.ToInt32(b, o) & 0xFFFFF, sira = b[o + 4]; o += 5;
            try { return sira != 0 ? 1252 : new CultureInfo(lcid).TextInfo.ANSICodePage; } catch (ArgumentException) { return 1254; }
        }

        static readonly DateTime Taban = new DateTime(1900, 1, 1);
        byte[] Plp()
        {
            ulong top = BitConverter.ToUInt64(b, o); o += 8;
            if (top == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true) { int n = I32(); if (n == 0) break; ms.Write(b, o, n); o += n; }
            return ms.ToArray();
        }

        // TYPE_INFO then the value of one RPC parameter.
        public object Deger()
        {
            int t = U8(); int ml = 0, olcek = 0, kod = 1254; bool uni = false, plp = false, ikili = false, metin = false;
            switch (t)
            {
                case 0x30: return (byte)U8();
                case 0x32: return U8() != 0;
                case 0x34: return (short)U16();
                case 0x38: return I32();
                case 0x7F: o += 8; return BitConverter.ToInt64(b, o - 8);
                case 0x3E: o += 8; return BitConverter.ToDouble(b, o - 8);
                case 0x3B: o += 4; return (double)BitConverter.ToSingle(b, o - 4);
                case 0x3D: return Tarih(8);
                case 0x1F: return null;
                case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: ml = U8(); break;
                case 0x6A: case 0x6C: case 0x37: case 0x3F: ml = U8(); U8(); olcek = U8(); break;
                case 0x28: break;
                case 0x29: case 0x2A: case 0x2B: olcek = U8(); break;
                case 0xA5: case 0xAD: ml = U16(); ikili = true; plp = ml == 0xFFFF; break;
                case 0xA7: case 0xAF: ml = U16(); kod = KodSayfasi(); metin = true; plp = ml == 0xFFFF; break;
                case 0xE7: case 0xEF: ml = U16(); o += 5; metin = uni = true; plp = ml == 0xFFFF; break;
                case 0x23: case 0x63: I32(); kod = KodSayfasi(); metin = true; uni = t == 0x63; break;
                case 0x22: I32(); ikili = true; break;
                case 0xF1: U8(); plp = metin = uni = true; break;
                // Parameter types that SQL Server accepts, such as sql_variant and table-valued
                // parameters, end the call here with an error.
                default: throw new NotSupportedException("Parametre tipi desteklenmiyor: 0x" + t.ToString("X2"));
            }
            if (metin || ikili)
            {
                byte[] d;
                if (plp) d = Plp();
                else if (t == 0x23 || t == 0x63 || t == 0x22) { int n = I32(); d = n < 0 ? null : Baytlar(n); }
                else { int n = U16(); d = n == 0xFFFF ? null : Baytlar(n); }
                if (d == null) return null;
                if (ikili) return d;
                return uni ? Encoding.Unicode.GetString(d) : Encoding.GetEncoding(kod).GetString(d);
            }
            int len = U8();
            if (len == 0) return null;
            switch (t)
            {
                case 0x24: return new Guid(Baytlar(16));
                case 0x26: { var x = Baytlar(len); return len == 1 ? (object)x[0] : len == 2 ? (object)BitConverter.ToInt16(x, 0) : len == 4 ? (object)BitConverter.ToInt32(x, 0) : BitConverter.ToInt64(x, 0); }
                case 0x68: return U8() != 0;
                case 0x6D: { var x = Baytlar(len); return len == 4 ? BitConverter.ToSingle(x, 0) : BitConverter.ToDouble(x, 0); }
                case 0x6E: { var x = Baytlar(len); long m = len == 4 ? BitConverter.ToInt32(x, 0) : ((long)BitConverter.ToInt32(x, 0) << 32) | BitConverter.ToUInt32(x, 4); return m / 10000m; }
                case 0x6F: return Tarih(len);
                case 0x6A: case 0x6C: case 0x37: case 0x3F:
                    {
                        int isaret = U8(); var x = Baytlar(len - 1); var buf = new byte[16]; Buffer.BlockCopy(x, 0, buf, 0, Math.Min(12, x.Length));
                        var d = new decimal(BitConverter.ToInt32(buf, 0), BitConverter.ToInt32(buf, 4), BitConverter.ToInt32(buf, 8), isaret == 0, (byte)olcek);
                        return d;
                    }
                case 0x28: { var x = Baytlar(3); return new DateTime(1, 1, 1).AddDays(x[0] | x[1] << 8 | x[2] << 16); }
                default:
                    {
                        var x = Baytlar(len); int tl = t == 0x28 ? 0 : (olcek <= 2 ? 3 : olcek <= 4 ? 4 : 5);
                        long zaman = 0; for (int i = tl - 1; i >= 0; i--) zaman = zaman << 8 | x[i];
                        for (int i = olcek; i < 7; i++) zaman *= 10;
                        if (t == 0x29) return new TimeSpan(zaman);
                        var gun = new DateTime(1, 1, 1).AddDays(x[tl] | x[tl + 1] << 8 | x[tl + 2] << 16);
                        return gun.AddTicks(zaman);
                    }
            }
        }

        DateTime Tarih(int len)
        {
            if (len == 4) { int g = U16(), d = U16(); return Taban.AddDays(g).AddMinutes(d); }
            int gun = I32(); uint tik = (uint)I32();
            return Taban.AddDays(gun).AddMilliseconds(Math.Round(tik * 10 / 3.0));
        }
    }

    // Writes the tokens of one reply.
    internal sealed class TdsYazici
    {
        readonly MemoryStream ms = new MemoryStream();
        readonly BinaryWriter w;
        public TdsYazici() { w = new BinaryWriter(ms, Encoding.Unicode); }
        int sonDone = -1;
        public bool Bos { get { return sonDone < 0; } }
        public byte[] Bayt()
        {
            w.Flush(); var b = ms.ToArray();
            if (sonDone >= 0) b[sonDone + 1] &= 0xFE; // the last DONE ends the reply
            return b;
        }

        void BVar(string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
        void UsVar(string s) { w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
        // Turkish_CI_AS (LCID 0x041F, no SQL sort id): the client writes varchar parameters in its code page 1254, where 'ı', 'ş', 'ğ' exist
        static readonly byte[] Harmanlama = { 0x1F, 0x04, 0xD0, 0x00, 0x00 };

        public void EnvChange(byte tur, string yeni, string eski)
        {
            w.Write((byte)0xE3); w.Write((ushort)(3 + 2 * (yeni.Length + eski.Length))); w.Write(tur); BVar(yeni); BVar(eski);
        }
        public void EnvCollation() { w.Write((byte)0xE3); w.Write((ushort)8); w.Write((byte)7); w.Write((byte)5); w.Write(Harmanlama); w.Write((byte)0); }
        public void EnvTran(byte tur, bool basla)
        {
            w.Write((byte)0xE3); w.Write((ushort)11); w.Write(tur);
            if (basla) { w.Write((byte)8); w.Write(1L); w.Write((byte)0); } else { w.Write((byte)0); w.Write((byte)8); w.Write(1L); }
        }
        public void LoginAck()
        {
            const string ad = "Microsoft SQL Server";
            w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + ad.Length * 2 + 4)); w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0, 0, 4 }); BVar(ad); w.Write(new byte[] { 11, 0, 0x0B, 0xB8 });
        }
        public void Done(ushort durum, ushort komut, long sayi, bool proc = false, bool ic = false)
        {
            w.Flush(); sonDone = (int)ms.Position;
            if ((durum & 0x20) == 0) durum |= 1;
            w.Write((byte)(proc ? 0xFE : ic ? 0xFF : 0xFD)); w.Write(durum); w.Write(komut); w.Write(sayi);
        }
        public void ReturnStatus(int v) { w.Write((byte)0x79); w.Write(v); }
        public void Hata(string mesaj, int no = 50000)
        {
            const string sunucu = "127.0.0.1";
            w.Write((byte)0xAA); w.Write((ushort)(4 + 1 + 1 + 2 + mesaj.Length * 2 + 1 + sunucu.Length * 2 + 1 + 4));
            w.Write(no); w.Write((byte)1); w.Write((byte)16); UsVar(mesaj); BVar(sunucu); w.Write((byte)0); w.Write(1);
        }

        public void Sonuc(Kolon[] kolonlar, List<object[]> satirlar)
        {
            w.Write((byte)0x81); w.Write((ushort)kolonlar.Length);
            foreach (var k in kolonlar)
            {
                w.Write(0); w.Write((ushort)(k.Kimlik ? 0x19 : 0x09));
                switch (k.Tip)
                {
                    case TdsTip.Int: case TdsTip.BigInt: case TdsTip.SmallInt: case TdsTip.TinyInt: w.Write((byte)0x26); w.Write((byte)k.Boy); break;
                    case TdsTip.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                    case TdsTip.Float: w.Write((byte)0x6D); w.Write((byte)k.Boy); break;
                    case TdsTip.Money: w.Write((byte)0x6E); w.Write((byte)8); break;
                    // Decimal columns are always announced with precision 38, whatever precision
                    // the column was declared with, whereas SQL Server reports the declared one.
                    case TdsTip.Decimal: w.Write((byte)0x6A); w.Write((byte)17); w.Write((byte)38); w.Write((byte)k.Olcek); break;
                    case TdsTip.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    case TdsTip.Time: w.Write((byte)0x29); w.Write((byte)7); break;
                    case TdsTip.Guid: w.Write((byte)0x24); w.Write((byte)16); break;
                    case TdsTip.Binary: w.Write((byte)0xA5); w.Write((ushort)(k.Max ? 0xFFFF : 8000)); break;
                    default: w.Write((byte)0xE7); w.Write((ushort)(k.Max ? 0xFFFF : 8000)); w.Write(Harmanlama); break;
                }
                BVar(k.Ad ?? "");
            }
            foreach (var r in satirlar)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < kolonlar.Length; i++) Yaz(kolonlar[i], r[i]);
            }
        }

        void Yaz(Kolon k, object v)
        {
            if (v == null)
            {
                if (k.Tip == TdsTip.String || k.Tip == TdsTip.Binary) { if (k.Max) w.Write(ulong.MaxValue); else w.Write((ushort)0xFFFF); }
                else w.Write((byte)0);
                return;
            }
            switch (k.Tip)
            {
                case TdsTip.Int: w.Write((byte)4); w.Write(Convert.ToInt32(v, CultureInfo.InvariantCulture)); break;
                case TdsTip.BigInt: w.Write((byte)8); w.Write(Convert.ToInt64(v, CultureInfo.InvariantCulture)); break;
                case TdsTip.SmallInt: w.Write((byte)2); w.Write(Convert.ToInt16(v, CultureInfo.InvariantCulture)); break;
                case TdsTip.TinyInt: w.Write((byte)1); w.Write(Convert.ToByte(v, CultureInfo.InvariantCulture)); break;
                case TdsTip.Bit: w.Write((byte)1); w.Write((byte)(Deger.Mantik(v) ? 1 : 0)); break;
                case TdsTip.Float:
                    if (k.Boy == 4) { w.Write((byte)4); w.Write(Convert.ToSingle(v, CultureInfo.InvariantCulture)); }
                    else { w.Write((byte)8); w.Write(Convert.ToDouble(v, CultureInfo.InvariantCulture)); }
                    break;
                case TdsTip.Money: { long m = (long)Math.Round(Deger.Ondalik(v) * 10000m); w.Write((byte)8); w.Write((int)(m >> 32)); w.Write((uint)m); break; }
                case TdsTip.Decimal:
                    {
                        decimal d = Math.Round(Deger.Ondalik(v), k.Olcek);
                        var bits = decimal.GetBits(decimal.Truncate(Math.Abs(d) * Us(k.Olcek)));
                        w.Write((byte)17); w.Write((byte)(d < 0 ? 0 : 1)); w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                        break;
                    }
                case TdsTip.DateTime:
                    {
                        var t = Deger.Tarih(v); var g = t.Date - new DateTime(1900, 1, 1);
                        w.Write((byte)8); w.Write((int)g.TotalDays); w.Write((uint)Math.Round((t - t.Date).TotalMilliseconds * 0.3)); break;
                    }
                case TdsTip.Time:
                    {
                        var ts = v is TimeSpan x ? x : Deger.Tarih(v).TimeOfDay; long z = ts.Ticks;
                        w.Write((byte)5); for (int i = 0; i < 5; i++) { w.Write((byte)z); z >>= 8; }
                        break;
                    }
                case TdsTip.Guid: w.Write((byte)16); w.Write((v is Guid gg ? gg : v is byte[] gb ? new Guid(gb) : new Guid(Deger.Metin(v))).ToByteArray()); break;
                case TdsTip.Binary: { var b = v as byte[] ?? Encoding.UTF8.GetBytes(Deger.Metin(v)); if (k.Max) Plp(b); else { w.Write((ushort)b.Length); w.Write(b); } break; }
                default: { var b = Encoding.Unicode.GetBytes(Deger.Metin(v)); if (k.Max) Plp(b); else { w.Write((ushort)b.Length); w.Write(b); } break; }
            }
        }
        static decimal Us(int n) { decimal r = 1; while (n-- > 0) r *= 10; return r; }
        void Plp(byte[] b) { w.Write((ulong)b.Length); if (b.Length > 0) { w.Write(b.Length); w.Write(b); } w.Write(0); }
    }

    internal enum TdsTip { String, Int, BigInt, SmallInt, TinyInt, Bit, Float, Decimal, Money, DateTime, Time, Guid, Binary }

    internal sealed class Kolon
    {
        public string Ad; public TdsTip Tip; public int Boy = 8, Olcek; public bool Max, Kimlik;
    }
}

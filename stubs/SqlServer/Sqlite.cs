// Stand-in for SQL Server: thin P/Invoke access to SQLite (libsqlite3, mapped by Mono's dllmap "sqlite3").
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace SqlServerStandIn
{
    internal sealed class Sqlite : IDisposable
    {
        const string Lib = "sqlite3";
        public const int ROW = 100, DONE = 101, INTEGER = 1, FLOAT = 2, TEXT = 3, BLOB = 4, NULL = 5;
        [DllImport(Lib)] static extern int sqlite3_open_v2(byte[] name, out IntPtr db, int flags, IntPtr vfs);
        [DllImport(Lib)] static extern int sqlite3_close_v2(IntPtr db);
        [DllImport(Lib)] static extern int sqlite3_prepare_v2(IntPtr db, IntPtr sql, int n, out IntPtr stmt, out IntPtr tail);
        [DllImport(Lib)] static extern int sqlite3_step(IntPtr s);
        [DllImport(Lib)] static extern int sqlite3_finalize(IntPtr s);
        [DllImport(Lib)] static extern IntPtr sqlite3_errmsg(IntPtr db);
        [DllImport(Lib)] static extern int sqlite3_changes(IntPtr db);
        [DllImport(Lib)] static extern long sqlite3_last_insert_rowid(IntPtr db);
        [DllImport(Lib)] static extern int sqlite3_column_count(IntPtr s);
        [DllImport(Lib)] static extern IntPtr sqlite3_column_name(IntPtr s, int i);
        [DllImport(Lib)] static extern IntPtr sqlite3_column_decltype(IntPtr s, int i);
        [DllImport(Lib)] static extern int sqlite3_column_type(IntPtr s, int i);
        [DllImport(Lib)] static extern long sqlite3_column_int64(IntPtr s, int i);
        [DllImport(Lib)] static extern double sqlite3_column_double(IntPtr s, int i);
        [DllImport(Lib)] static extern IntPtr sqlite3_column_text(IntPtr s, int i);
        [DllImport(Lib)] static extern IntPtr sqlite3_column_blob(IntPtr s, int i);
        [DllImport(Lib)] static extern int sqlite3_column_bytes(IntPtr s, int i);
        [DllImport(Lib)] static extern int sqlite3_stmt_readonly(IntPtr s);
        [DllImport(Lib)] static extern int sqlite3_bind_parameter_index(IntPtr s, byte[] name);
        [DllImport(Lib)] static extern int sqlite3_bind_int64(IntPtr s, int i, long v);
        [DllImport(Lib)] static extern int sqlite3_bind_double(IntPtr s, int i, double v);
        [DllImport(Lib)] static extern int sqlite3_bind_text(IntPtr s, int i, byte[] v, int n, IntPtr destructor);
        [DllImport(Lib)] static extern int sqlite3_bind_blob(IntPtr s, int i, byte[] v, int n, IntPtr destructor);
        [DllImport(Lib)] static extern int sqlite3_bind_null(IntPtr s, int i);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void Fonksiyon(IntPtr ctx, int n, IntPtr args);
        [DllImport(Lib)] static extern int sqlite3_create_function_v2(IntPtr db, byte[] name, int nArg, int enc, IntPtr app, Fonksiyon f, IntPtr step, IntPtr final, IntPtr destroy);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate int Karsilastir(IntPtr arg, int n1, IntPtr s1, int n2, IntPtr s2);
        [DllImport(Lib)] static extern int sqlite3_create_collation_v2(IntPtr db, byte[] name, int enc, IntPtr arg, Karsilastir f, IntPtr destroy);
        [DllImport(Lib)] static extern int sqlite3_value_type(IntPtr v);
        [DllImport(Lib)] static extern long sqlite3_value_int64(IntPtr v);
        [DllImport(Lib)] static extern double sqlite3_value_double(IntPtr v);
        [DllImport(Lib)] static extern IntPtr sqlite3_value_text(IntPtr v);
        [DllImport(Lib)] static extern IntPtr sqlite3_value_blob(IntPtr v);
        [DllImport(Lib)] static extern int sqlite3_value_bytes(IntPtr v);
        [DllImport(Lib)] static extern void sqlite3_result_int64(IntPtr c, long v);
        [DllImport(Lib)] static extern void sqlite3_result_double(IntPtr c, double v);
        [DllImport(Lib)] static extern void sqlite3_result_text(IntPtr c, byte[] v, int n, IntPtr destructor);
        [DllImport(Lib)] static extern void sqlite3_result_blob(IntPtr c, byte[] v, int n, IntPtr destructor);
        [DllImport(Lib)] static extern void sqlite3_result_null(IntPtr c);
        [DllImport(Lib)] static extern void sqlite3_result_error(IntPtr c, byte[] msg, int n);

        static readonly IntPtr Transient = new IntPtr(-1);
        IntPtr db;
        readonly List<Fonksiyon> tutulanlar = new List<Fonksiyon>();

        public Sqlite(string dosya)
        {
            if (sqlite3_open_v2(Utf8(dosya), out db, 0x06 | 0x40, IntPtr.Zero) != 0) throw new Exception("SQLite açılamadı: " + dosya);
        }

        static byte[] Utf8(string s) { return Encoding.UTF8.GetBytes(s + "\0"); }
        static string Str(IntPtr p, int n = -1)
        {
            if (p == IntPtr.Zero) return null;
            if (n < 0) { n = 0; while (Marshal.ReadByte(p, n) != 0) n++; }
            var b = new byte[n]; Marshal.Copy(p, b, 0, n); return Encoding.UTF8.GetString(b);
        }
        public string Hata { get { return Str(sqlite3_errmsg(db)); } }
        public long SonRowId { get { return sqlite3_last_insert_rowid(db); } }

        public sealed class Sonuc
        {
            public string[] Adlar; public string[] Tipler; public List<object[]> Satirlar = new List<object[]>();
            public int Degisen = -1; public bool Okuma;
        }

        // Runs every statement of the (already translated) text; a statement that has columns gives a result.
        public List<Sonuc> Calistir(string sql, IDictionary<string, object> prm)
        {
            var list = new List<Sonuc>();
            byte[] b = Encoding.UTF8.GetBytes(sql);
            IntPtr mem = Marshal.AllocHGlobal(b.Length + 1);
            try
            {
                Marshal.Copy(b, 0, mem, b.Length); Marshal.WriteByte(mem, b.Length, 0);
                IntPtr p = mem, son = mem + b.Length;
                while (p.ToInt64() < son.ToInt64())
                {
                    IntPtr st, tail;
                    if (sqlite3_prepare_v2(db, p, (int)(son.ToInt64() - p.ToInt64()), out st, out tail) != 0) throw new Exception(Hata);
                    p = tail;
                    if (st == IntPtr.Zero) continue;
                    try { list.Add(Adim(st, prm)); } finally { sqlite3_finalize(st); }
                }
            }
            finally { Marshal.FreeHGlobal(mem); }
            return list;
        }

        Sonuc Adim(IntPtr st, IDictionary<string, object> prm)
        {
            if (prm != null)
                foreach (var kv in prm)
                {
                    // Only parameters whose names appear in the statement are bound. A name the
                    // statement uses but the dictionary lacks stays NULL, unlike SQL Server, which
                    // rejects an undeclared variable.
                    int i = sqlite3_bind_parameter_index(st, Utf8(kv.Key.StartsWith("@") ? kv.Key : "@" + kv.Key));
                    if (i > 0) Bagla(st, i, kv.Value);
                }
            var s = new Sonuc { Okuma = sqlite3_stmt_readonly(st) != 0 };
            int n = sqlite3_column_count(st);
            s.Adlar = new string[n]; s.Tipler = new string[n];
            for (int i = 0; i < n; i++) { s.Adlar[i] = Str(sqlite3_column_name(st, i)); s.Tipler[i] = Str(sqlite3_column_decltype(st, i)); }
            int rc;
            while ((rc = sqlite3_step(st)) == ROW)
            {
                var r = new object[n];
                for (int i = 0; i < n; i++)
                    switch (sqlite3_column_type(st, i))
                    {
                        case INTEGER: r[i] = sqlite3_column_int64(st, i); break;
                        case FLOAT: r[i] = sqlite3_column_double(st, i); break;
                        case TEXT: r[i] = Str(sqlite3_column_text(st, i), sqlite3_column_bytes(st, i)); break;
                        case BLOB: { int len = sqlite3_column_bytes(st, i); var bb = new byte[len]; if (len > 0) Marshal.Copy(sqlite3_column_blob(st, i), bb, 0, len); r[i] = bb; break; }
                        default: r[i] = null; break;
                    }
                s.Satirlar.Add(r);
            }
            if (rc != DONE) throw new Exception(Hata);
            if (n == 0 && !s.Okuma) s.Degisen = sqlite3_changes(db);
            return s;
        }

        static void Bagla(IntPtr st, int i, object v)
        {
            switch (v)
            {
                case null: case DBNull _: sqlite3_bind_null(st, i); break;
                case bool x: sqlite3_bind_int64(st, i, x ? 1 : 0); break;
                case byte _: case short _: case int _: case long _: sqlite3_bind_int64(st, i, Convert.ToInt64(v)); break;
                case float _: case double _: sqlite3_bind_double(st, i, Convert.ToDouble(v)); break;
                // A decimal with a fraction, or one too large for long, is bound as double, so it
                // loses digits that a SQL Server decimal keeps.
                case decimal d: if (d == decimal.Truncate(d) && Math.Abs(d) < long.MaxValue) sqlite3_bind_int64(st, i, (long)d); else sqlite3_bind_double(st, i, (double)d); break;
                case byte[] b: sqlite3_bind_blob(st, i, b, b.Length, Transient); break;
                default: { var b = Encoding.UTF8.GetBytes(Deger.Metin(v)); sqlite3_bind_text(st, i, b, b.Length, Transient); break; }
            }
        }

        // Registers a scalar function; the arguments come as long/double/string/byte[]/null.
        public void Fonksiyon_(string ad, int argSayisi, Func<object[], object> f)
        {
            Fonksiyon d = (ctx, n, args) =>
            {
                try
                {
                    var a = new object[n];
                    for (int i = 0; i < n; i++)
                    {
                        IntPtr v = Marshal.ReadIntPtr(args, i * IntPtr.Size);
                        switch (sqlite3_value_type(v))
                        {
                            case INTEGER: a[i] = sqlite3_value_int64(v); break;
                            case FLOAT: a[i] = sqlite3_value_double(v); break;
                            case TEXT: a[i] = Str(sqlite3_value_text(v), sqlite3_value_bytes(v)); break;
                            case BLOB: { int len = sqlite3_value_bytes(v); var bb = new byte[len]; if (len > 0) Marshal.Copy(sqlite3_value_blob(v), bb, 0, len); a[i] = bb; break; }
                        }
                    }
                    object r = f(a);
                    switch (r)
                    {
                        case null: sqlite3_result_null(ctx); break;
                        case bool x: sqlite3_result_int64(ctx, x ? 1 : 0); break;
                        case int _: case long _: sqlite3_result_int64(ctx, Convert.ToInt64(r)); break;
                        // Decimal results also come back as double, with the same loss of digits.
                        case double _: case decimal _: sqlite3_result_double(ctx, Convert.ToDouble(r)); break;
                        case byte[] b: sqlite3_result_blob(ctx, b, b.Length, Transient); break;
                        default: { var b = Encoding.UTF8.GetBytes(Deger.Metin(r)); sqlite3_result_text(ctx, b, b.Length, Transient); break; }
                    }
                }
                catch (Exception e) { var m = Encoding.UTF8.GetBytes(e.Message); sqlite3_result_error(ctx, m, m.Length); }
            };
            tutulanlar.Add(d);
            sqlite3_create_function_v2(db, Utf8(ad), argSayisi, 1 | 0x800, IntPtr.Zero, d, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
        }

        Karsilastir tarihSirasi;
        // Collation of date columns: '2024-01-02', '2024-01-02 00:00:00' and '2024-01-02T00:00:00.000' are the same moment.
        public void TarihSiralamasi()
        {
            tarihSirasi = (arg, n1, s1, n2, s2) => string.CompareOrdinal(TarihMetni(Str(s1, n1)), TarihMetni(Str(s2, n2)));
            sqlite3_create_collation_v2(db, Utf8("TSQL_TARIH"), 1, IntPtr.Zero, tarihSirasi, IntPtr.Zero);
        }
        static string TarihMetni(string s)
        {
            if (s.Length < 10 || s[4] != '-') return s;
            if (s.Length > 10 && s[10] == 'T') s = s.Substring(0, 10) + " " + s.Substring(11);
            const string sifir = " 00:00:00.000";
            // Example: '2024-01-02 10:30' (16 chars) gets the zero time's tail from index 6,
            // ':00.000', giving '2024-01-02 10:30:00.000'. Text not starting with a yyyy- date,
            // such as '01.03.2024', is compared as it stands, unlike SQL Server, which compares
            // date values.
            return s.Length < 23 ? s + sifir.Substring(s.Length - 10) : s;
        }

        public void Dispose() { if (db != IntPtr.Zero) sqlite3_close_v2(db); db = IntPtr.Zero; }
    }
}

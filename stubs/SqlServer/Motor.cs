// Stand-in for SQL Server: the databases (one SQLite database each, attached by name) and the running of statements.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    internal sealed class Motor : IDisposable
    {
        public readonly Sqlite Sqlite = new Sqlite(":memory:");
        readonly string klasor;
        readonly Dictionary<string, HashSet<string>> tablolar = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
        readonly List<string> adlar = new List<string>();
        public string VarsayilanVeritabani = "master";
        TdsOturum guncel;

        public Motor(string veriKlasoru)
        {
            klasor = veriKlasoru;
            Deger.Kaydet(Sqlite, () => guncel?.Veritabani, NesneNo);
            Sqlite.TarihSiralamasi();
            Sqlite.Fonksiyon_("NESNE_NO", 1, a => NesneNo(Deger.Metin(a[0])));
            // Database ids follow attach order, so master is 1 and the first database created
            // after it is 2, unlike SQL Server, where system databases hold the low ids and user
            // databases come after them.
            Sqlite.Fonksiyon_("DB_ID", 1, a => VarMi(Deger.Metin(a[0])) ? (object)(long)(adlar.IndexOf(Ad(Deger.Metin(a[0]))) + 1) : null);
            Olustur("master");
        }

        public bool VarMi(string ad) { return tablolar.ContainsKey(ad); }
        public string Ad(string ad) { return adlar.First(x => x.Equals(ad, StringComparison.OrdinalIgnoreCase)); }

        public void Olustur(string ad)
        {
            if (VarMi(ad)) return;
            string dosya = klasor == null ? ":memory:" : Path.Combine(klasor, ad + ".sqlite");
            Sqlite.Calistir("ATTACH DATABASE '" + dosya.Replace("'", "''") + "' AS \"" + ad + "\"", null);
            adlar.Add(ad); tablolar[ad] = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            Yenile();
        }

        // Runs a schema/data script for one database (batches split at GO lines).
        public void Betik(string veritabani, string metin)
        {
            Olustur(veritabani);
            var o = new TdsOturum(null, this) { Veritabani = Ad(veritabani) };
            foreach (var parca in Regex.Split(metin, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                var y = new TdsYazici();
                lock (this) Yurut(o, parca, null, y, false);
                if (o.SonHata != null) throw new Exception(veritabani + ": " + o.SonHata);
            }
        }

        void Yenile()
        {
            kolonlar.Clear();
            foreach (var ad in adlar)
            {
                var s = tablolar[ad]; s.Clear();
                foreach (var r in Sqlite.Calistir("SELECT name FROM \"" + ad + "\".sqlite_master WHERE type IN ('table','view')", null)[0].Satirlar) s.Add((string)r[0]);
            }
            string Birlesim(Func<string, string> f) { return string.Join(" UNION ALL ", adlar.Select(f)); }
            // DATA_TYPE here is the lowered declared type with its length kept, such as
            // nvarchar(50), unlike SQL Server, which gives only the type name there. Every table
            // is listed under schema dbo.
            Sqlite.Calistir(
                "DROP VIEW IF EXISTS temp.INFORMATION_SCHEMA_TABLES; DROP VIEW IF EXISTS temp.INFORMATION_SCHEMA_COLUMNS; DROP VIEW IF EXISTS temp.sys_databases; DROP VIEW IF EXISTS temp.sys_tables; DROP VIEW IF EXISTS temp.sys_objects;" +
                "CREATE TEMP VIEW INFORMATION_SCHEMA_TABLES AS SELECT * FROM (" + Birlesim(a => "SELECT '" + a + "' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, CASE type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE FROM \"" + a + "\".sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%'") + ") WHERE TABLE_CATALOG = DB_NAME();" +
                "CREATE TEMP VIEW INFORMATION_SCHEMA_COLUMNS AS SELECT * FROM (" + Birlesim(a => "SELECT '" + a + "' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, p.name AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, replace(lower(p.type), '_real', '') AS DATA_TYPE, CASE p.\"notnull\" WHEN 0 THEN 'YES' ELSE 'NO' END AS IS_NULLABLE FROM \"" + a + "\".sqlite_master m JOIN pragma_table_info(m.name, '" + a + "') p WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite%'") + ") WHERE TABLE_CATALOG = DB_NAME();" +
                "CREATE TEMP VIEW sys_databases AS " + string.Join(" UNION ALL ", adlar.Select((a, i) => "SELECT '" + a + "' AS name, " + (i + 1) + " AS database_id")) + ";" +
                "CREATE TEMP VIEW sys_tables AS SELECT TABLE_NAME AS name, abs(NESNE_NO(TABLE_NAME)) AS object_id, 'U' AS type, 1 AS schema_id, 0 AS is_ms_shipped FROM INFORMATION_SCHEMA_TABLES WHERE TABLE_TYPE = 'BASE TABLE';" +
                "CREATE TEMP VIEW sys_objects AS SELECT name, object_id, type, schema_id FROM sys_tables;", null);
        }

        object NesneNo(string ad)
        {
            if (ad == null) return null;
            var p = ad.Replace("[", "").Replace("]", "").Split('.');
            string db = p.Length >= 3 ? p[p.Length - 3] : guncel?.Veritabani, t = p[p.Length - 1];
            if (db == null || !tablolar.TryGetValue(db, out var s) || !s.Contains(t)) return null;
            // The id is a hash of the database and table name, and only tables and views of
            // attached databases are found, so other kinds of object give null.
            return (long)(StringComparer.OrdinalIgnoreCase.GetHashCode(db + "." + t) & 0x7FFFFFFF);
        }

        /// <summary>
        /// These statements are skipped with no effect and no result. SQL Server instead sends
        /// PRINT's text as a message, runs EXEC's procedure and sets SAVE's savepoint.
        /// </summary>
        static readonly HashSet<string> Yoksay = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "GO", "PRINT", "EXEC", "EXECUTE", "SAVE" };

        // Runs a batch (or the text of sp_executesql): one result / count per statement; the first error ends it.
        public void Yurut(TdsOturum o, string sql, Dictionary<string, object> prm, TdsYazici y, bool rpc)
        {
            guncel = o; o.SonHata = null;
            var p = new Dictionary<string, object>(o.Degiskenler, StringComparer.OrdinalIgnoreCase);
            if (prm != null) foreach (var kv in prm) p[kv.Key] = kv.Value;
            try
            {
                foreach (var k in Cevirici.Bol(Cevirici.Parcala(sql))) Deyim(o, k, p, y, rpc);
            }
            catch (Exception e)
            {
                // SQLite's wording of the common errors as SQL Server words them (208 / 207)
                var m = Regex.Match(e.Message, @"^no such (table|column): (.*)$");
                string mesaj = !m.Success ? e.Message : m.Groups[1].Value == "table" ? "Invalid object name '" + m.Groups[2].Value + "'." : "Invalid column name '" + m.Groups[2].Value + "'.";
                // Any error other than the two mapped ones gets number 50000 instead of SQL
                // Server's own number. Any error also ends the batch, while in SQL Server an error
                // such as a constraint violation ends only its statement.
                o.SonHata = mesaj; y.Hata(mesaj, !m.Success ? 50000 : m.Groups[1].Value == "table" ? 208 : 207); y.Done(2, 0, 0, ic: rpc);
            }
        }

        object Deger1(string ifade, Dictionary<string, object> p, TdsOturum o)
        {
            var l = Cevirici.Parcala("SELECT " + ifade);
            var s = Sqlite.Calistir(Cevirici.Yaz(Cevirici.Seviye(l, Baglam(o))), p);
            return s.Count > 0 && s[0].Satirlar.Count > 0 ? s[0].Satirlar[0][0] : null;
        }

        Cevirici.Baglam Baglam(TdsOturum o)
        {
            return new Cevirici.Baglam { TabloVeritabani = t => tablolar.TryGetValue(o.Veritabani, out var s) && s.Contains(t) ? o.Veritabani : null };
        }

        void Deyim(TdsOturum o, List<D> k, Dictionary<string, object> p, TdsYazici y, bool rpc)
        {
            var ilk = k[0]; string s = ilk.Tur == DTur.Ad && !ilk.Tirnak ? ilk.Parca[0].ToUpperInvariant() : "";
            if (ilk.Tur == DTur.Blok) { foreach (var a in Cevirici.Bol(ilk.Ic)) Deyim(o, a, p, y, rpc); return; }
            if (Yoksay.Contains(s)) return;
            switch (s)
            {
                case "USE":
                    {
                        string ad = k[1].Ad;
                        if (!VarMi(ad)) throw new Exception("Database '" + ad + "' does not exist. Make sure that the name is entered correctly.");
                        string eski = o.Veritabani; o.Veritabani = Ad(ad); y.EnvChange(1, o.Veritabani, eski); y.Done(0, 0, 0, ic: rpc); return;
                    }
                case "SET":
                    if (k.Count > 2 && k[1].Tur == DTur.Param && k[2].Is("="))
                        o.Degiskenler[k[1].Yazi] = p[k[1].Yazi] = Deger1(Cevirici.Yaz(k.Skip(3).ToList()), p, o);
                    else if (k.Count > 2 && k[1].Kelime("NOCOUNT")) o.NoCount = k[2].Kelime("ON");
                    return;
                case "DECLARE":
                    {
                        var parca = new List<D>();
                        foreach (var d in k.Skip(1).Concat(new D[] { null }))
                        {
                            if (d != null && !d.Is(",")) { parca.Add(d); continue; }
                            int e = parca.FindIndex(x => x.Is("="));
                            if (parca.Count > 0 && parca[0].Tur == DTur.Param)
                                o.Degiskenler[parca[0].Yazi] = p[parca[0].Yazi] = e > 0 ? Deger1(Cevirici.Yaz(parca.Skip(e + 1).ToList()), p, o) : null;
                            parca = new List<D>();
                        }
                        return;
                    }
                case "BEGIN": if (!o.Islemde) Sqlite.Calistir("BEGIN", null); o.Islemde = true; y.Done(0, 0, 0, ic: rpc); return;
                // One COMMIT or ROLLBACK ends the transaction however many BEGINs came before, and
                // either one succeeds silently with no open transaction. SQL Server counts nesting
                // and raises an error for a COMMIT without a BEGIN.
                case "COMMIT": case "ROLLBACK": if (o.Islemde) Sqlite.Calistir(s, null); o.Islemde = false; y.Done(0, 0, 0, ic: rpc); return;
                case "IF":
                    {
                        int b = k.FindIndex(1, x => x.Tur == DTur.Blok || (x.Tur == DTur.Ad && !x.Tirnak && x.Parca.Count == 1 && Cevirici.Bol(new List<D> { D.Ham("x"), x }).Count > 1));
                        int e = k.FindIndex(b, x => x.Kelime("ELSE"));
                        var kosul = Cevirici.Yaz(Cevirici.Seviye(k.Skip(1).Take(b - 1).ToList(), Baglam(o)));
                        bool dogru = Deger.Mantik(Sqlite.Calistir("SELECT CASE WHEN " + kosul + " THEN 1 ELSE 0 END", p)[0].Satirlar[0][0]);
                        var dal = dogru ? k.Skip(b).Take((e < 0 ? k.Count : e) - b).ToList() : e < 0 ? new List<D>() : k.Skip(e + 1).ToList();
                        foreach (var a in Cevirici.Bol(dal)) Deyim(o, a, p, y, rpc);
                        return;
                    }
                case "CREATE":
                    if (k[1].Kelime("DATABASE")) { Olustur(k[2].Ad); y.Done(0, 0, 0, ic: rpc); return; }
                    if (k[1].Kelime("TABLE")) { Calistir(o, Sema.Tablo(k, o.Veritabani, Baglam(o)), p, y, rpc, null); var t = Sema.Tetikler(k, o.Veritabani); if (t != null) Sqlite.Calistir(t, null); Yenile(); return; }
                    if (k[1].Kelime("VIEW")) { Calistir(o, "CREATE VIEW IF NOT EXISTS " + Sema.Ad(k[2], o.Veritabani) + " AS " + Cevirici.Yaz(Cevirici.Seviye(k.Skip(k.FindIndex(x => x.Kelime("AS")) + 1).ToList(), Baglam(o))), p, y, rpc, null); Yenile(); return; }
                    if (k.Any(x => x.Kelime("INDEX"))) { Calistir(o, Sema.Indeks(k, o.Veritabani), p, y, rpc, null); return; }
                    return;
                case "ALTER":
                    // Only ALTER TABLE ... ADD of columns is carried out. Added constraints, ALTER
                    // COLUMN and DROP COLUMN are ignored without error.
                    if (k[1].Kelime("TABLE") && k.Count > 4 && k[3].Kelime("ADD") && !k[4].Kelime("CONSTRAINT", "PRIMARY", "FOREIGN", "UNIQUE", "CHECK", "DEFAULT"))
                    {
                        foreach (var kol in Sema.Tanimlar(k.Skip(4).ToList(), Baglam(o))) Calistir(o, "ALTER TABLE " + Sema.Ad(k[2], o.Veritabani) + " ADD COLUMN " + kol, p, y, rpc, null);
                        Yenile();
                    }
                    return;
                case "DROP":
                    // DROP TABLE always runs as IF EXISTS, so dropping a missing table succeeds,
                    // where SQL Server raises an error. DROP of views and other objects is
                    // ignored.
                    if (k[1].Kelime("TABLE")) { int i = k[2].Kelime("IF") ? 4 : 2; Calistir(o, "DROP TABLE IF EXISTS " + Sema.Ad(k[i], o.Veritabani), p, y, rpc, null); Yenile(); }
                    return;
                // TRUNCATE runs as a DELETE, so an identity column keeps counting from its highest
                // value, unlike SQL Server, where TRUNCATE resets the identity seed.
                case "TRUNCATE": Calistir(o, "DELETE FROM " + Sema.Ad(k[2], o.Veritabani), p, y, rpc, null); return;
                case "INSERT": if (!k[1].Kelime("INTO")) k.Insert(1, new D { Tur = DTur.Ad, Parca = new List<string> { "INTO" } }); break;
                case "DELETE": if (!k[1].Kelime("FROM")) k.Insert(1, new D { Tur = DTur.Ad, Parca = new List<string> { "FROM" } }); break;
            }
            var ipucu = Cevirici.Ipuclari(k, (t, c) => KolonTipi(o, t, c));
            Calistir(o, Cevirici.Yaz(Cevirici.Seviye(k, Baglam(o))), p, y, rpc, ipucu);
        }

        void Calistir(TdsOturum o, string sql, Dictionary<string, object> p, TdsYazici y, bool rpc, Dictionary<int, string> ipucu)
        {
            if (Environment.GetEnvironmentVariable("SQLSTANDIN_IZ") != null) Console.Error.WriteLine("SQL: " + sql);
            foreach (var s in Sqlite.Calistir(sql, p))
            {
                if (s.Adlar.Length > 0)
                {
                    var kol = new Kolon[s.Adlar.Length];
                    for (int i = 0; i < kol.Length; i++)
                    {
                        string tip = ipucu != null && ipucu.TryGetValue(i, out var t) ? t : s.Tipler[i];
                        kol[i] = Kolon(s.Adlar[i], tip, s.Satirlar.Select(r => r[i]));
                    }
                    y.Sonuc(kol, s.Satirlar);
                    y.Done(0x10, 0xC1, s.Satirlar.Count, ic: rpc);
                }
                else if (s.Degisen >= 0) y.Done((ushort)(o.NoCount ? 0 : 0x10), 0xC3, s.Degisen, ic: rpc);
                else y.Done(0, 0, 0, ic: rpc);
            }
        }

        readonly Dictionary<string, Dictionary<string, string>> kolonlar = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        // declared type of a table's column (table named as in the SQL: [DB.][dbo.]TABLE)
        string KolonTipi(TdsOturum o, List<string> parca, string kolon)
        {
            var p = parca.Where((x, i) => i == parca.Count - 1 || (x.Length > 0 && !x.Equals("dbo", StringComparison.OrdinalIgnoreCase))).ToList();
            string t = p[p.Count - 1], db = p.Count >= 2 ? p[p.Count - 2] : (tablolar.TryGetValue(o.Veritabani, out var s) && s.Contains(t) ? o.Veritabani : adlar.FirstOrDefault(x => tablolar[x].Contains(t)));
            if (db == null || !VarMi(db) || !tablolar[db].Contains(t)) return null;
            if (!kolonlar.TryGetValue(db + "." + t, out var k))
            {
                k = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var r in Sqlite.Calistir("SELECT name, type FROM pragma_table_info('" + t.Replace("'", "''") + "', '" + db + "')", null)[0].Satirlar) k[(string)r[0]] = ((string)r[1]).Replace("_REAL", "");
                kolonlar[db + "." + t] = k;
            }
            return k.TryGetValue(kolon, out var tip) && tip.Length > 0 ? tip : null;
        }

        static Kolon Kolon(string ad, string tip, IEnumerable<object> degerler)
        {
            var k = new Kolon { Ad = ad };
            var v = degerler.Where(x => x != null).ToList();
            string t = (tip ?? "").ToUpperInvariant().Replace(" ", "").Replace("_REAL", "");
            string ana = t.Split('(')[0];
            switch (ana)
            {
                case "INT": case "INTEGER": k.Tip = TdsTip.Int; k.Boy = 4; break;
                case "BIGINT": k.Tip = TdsTip.BigInt; k.Boy = 8; break;
                case "SMALLINT": k.Tip = TdsTip.SmallInt; k.Boy = 2; break;
                case "TINYINT": k.Tip = TdsTip.TinyInt; k.Boy = 1; break;
                case "BIT": k.Tip = TdsTip.Bit; break;
                case "FLOAT": case "DOUBLE": k.Tip = TdsTip.Float; break;
                case "REAL": k.Tip = TdsTip.Float; k.Boy = 4; break;
                case "MONEY": case "SMALLMONEY": k.Tip = TdsTip.Money; break;
                case "DECIMAL": case "NUMERIC":
                    {
                        k.Tip = TdsTip.Decimal; var m = Regex.Match(t, @"\(\d+,(\d+)\)");
                        k.Olcek = m.Success ? int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : 0; break;
                    }
                // All these date types go out as one DateTime column type, unlike SQL Server,
                // which sends DATE, DATETIME2 and DATETIMEOFFSET as types of their own.
                case "DATETIME": case "SMALLDATETIME": case "DATE": case "DATETIME2": case "DATETIMEOFFSET": k.Tip = TdsTip.DateTime; break;
                case "TIME": k.Tip = TdsTip.Time; break;
                case "UNIQUEIDENTIFIER": k.Tip = TdsTip.Guid; break;
                case "VARBINARY": case "BINARY": case "IMAGE": case "TIMESTAMP": case "ROWVERSION": case "BLOB": k.Tip = TdsTip.Binary; break;
                case "": 
                    if (v.Any(x => x is byte[])) k.Tip = TdsTip.Binary;
                    else if (v.Any(x => x is string)) k.Tip = v.Count > 0 && v.All(x => x is string s && s.Length >= 19 && Deger.IsoTarihMi(s, out _)) ? TdsTip.DateTime : TdsTip.String;
                    else if (v.Any(x => x is double)) k.Tip = TdsTip.Float;
                    else if (v.Count > 0) { bool kucuk = v.All(x => (long)x >= int.MinValue && (long)x <= int.MaxValue); k.Tip = kucuk ? TdsTip.Int : TdsTip.BigInt; k.Boy = kucuk ? 4 : 8; }
                    else k.Tip = TdsTip.String;
                    break;
                default: k.Tip = TdsTip.String; break;
            }
            if (k.Tip == TdsTip.String) k.Max = v.Any(x => Deger.Metin(x).Length > 4000);
            if (k.Tip == TdsTip.Binary) k.Max = v.Any(x => x is byte[] b ? b.Length > 8000 : Deger.Metin(x).Length > 8000);
            return k;
        }

        public void Dispose() { Sqlite.Dispose(); }
    }
}

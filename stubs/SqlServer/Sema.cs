// Stand-in for SQL Server: CREATE TABLE / CREATE INDEX of T-SQL as SQLite DDL (identity columns become rowid aliases).
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServerStandIn
{
    internal static class Sema
    {
        /// <summary>
        /// Decimal and money columns are stored as floating point, so values are not rounded to the
        /// declared scale as SQL Server's are.
        /// </summary>
        static readonly string[] Ondalik = { "DECIMAL", "NUMERIC", "MONEY", "SMALLMONEY" };
        static readonly string[] Metinsel = { "CHAR", "VARCHAR", "NCHAR", "NVARCHAR", "TEXT", "NTEXT", "SYSNAME" };

        public static string Ad(D d, string db)
        {
            var p = d.Parca.Where((x, i) => i == d.Parca.Count - 1 || (x.Length > 0 && !x.Equals("dbo", StringComparison.OrdinalIgnoreCase))).ToList();
            if (p.Count == 1 && p[0].StartsWith("#")) return "temp.\"" + p[0] + "\"";
            if (p.Count == 1) p.Insert(0, db);
            return string.Join(".", p.Skip(p.Count - 2).Select(x => "\"" + x.Replace("\"", "\"\"") + "\""));
        }

        public static string Tablo(List<D> k, string db, Cevirici.Baglam b)
        {
            var g = k.First(x => x.Tur == DTur.Parantez);
            // IF NOT EXISTS makes creating an existing table do nothing, unlike SQL Server, which
            // raises an error.
            return "CREATE TABLE IF NOT EXISTS " + Ad(k[2], db) + " (" + string.Join(", ", Tanimlar(g.Ic, b)) + ")";
        }

        // Date columns hold one text form (yyyy-MM-dd HH:mm:ss.fff, as parameters and date functions give it): triggers
        // rewrite what an INSERT / UPDATE puts there ('2024-03-01', '01.03.2024'), so dates compare as SQL Server's do.
        public static string Tetikler(List<D> k, string db)
        {
            var g = k.First(x => x.Tur == DTur.Parantez);
            var kol = Virgul(Temizle(g.Ic)).Where(d => d.Count > 1 && d[0].Tur == DTur.Ad && d[1].Tur == DTur.Ad && (d[1].Ad.StartsWith("DATE", StringComparison.OrdinalIgnoreCase) || d[1].Kelime("SMALLDATETIME")))
                .Select(d => "\"" + d[0].Ad.Replace("\"", "\"\"") + "\"").ToList();
            if (kol.Count == 0) return null;
            string tablo = Ad(k[2], db), sema = tablo.Substring(0, tablo.IndexOf('.')), ad = tablo.Substring(tablo.IndexOf('.') + 1);
            string govde = " ON " + ad + " BEGIN UPDATE " + ad + " SET " + string.Join(", ", kol.Select(c => c + " = TSQL_TARIH_DUZ(" + c + ")")) + " WHERE rowid = new.rowid; END;";
            string tad = sema + ".\"" + k[2].Ad.Replace("\"", "") + "_TARIH_";
            return "CREATE TRIGGER IF NOT EXISTS " + tad + "E\" AFTER INSERT" + govde + "CREATE TRIGGER IF NOT EXISTS " + tad + "G\" AFTER UPDATE OF " + string.Join(", ", kol) + govde;
        }

        static List<List<D>> Virgul(List<D> l)
        {
            var r = new List<List<D>> { new List<D>() };
            foreach (var d in l) { if (d.Is(",")) r.Add(new List<D>()); else r[r.Count - 1].Add(d); }
            return r.Where(x => x.Count > 0).ToList();
        }

        static List<D> Temizle(List<D> l)
        {
            var r = new List<D>();
            for (int i = 0; i < l.Count; i++)
            {
                var d = l[i];
                // Storage and index options are dropped, so clustering and sort order have no
                // effect here.
                if (d.Kelime("CLUSTERED", "NONCLUSTERED", "ROWGUIDCOL", "SPARSE", "ASC", "DESC")) continue;
                if (d.Kelime("WITH") && i + 1 < l.Count && l[i + 1].Tur == DTur.Parantez) { i++; continue; }
                if (d.Kelime("ON") && i + 1 < l.Count && l[i + 1].Tur == DTur.Ad && !l[i + 1].Kelime("DELETE", "UPDATE")) { i++; continue; }
                if (d.Kelime("TEXTIMAGE_ON", "FILESTREAM_ON")) { i++; continue; }
                if (d.Kelime("NOT") && i + 2 < l.Count && l[i + 1].Kelime("FOR") && l[i + 2].Kelime("REPLICATION")) { i += 2; continue; }
                if (d.Kelime("COLLATE")) { i++; continue; }
                if (d.Tur == DTur.Parantez) d.Ic = Temizle(d.Ic);
                r.Add(d);
            }
            return r;
        }

        public static List<string> Tanimlar(List<D> ic, Cevirici.Baglam b)
        {
            var defs = Virgul(Temizle(ic));
            string kimlik = null;
            foreach (var d in defs) if (d.Any(x => x.Kelime("IDENTITY"))) kimlik = d[0].Ad;
            var r = new List<string>();
            foreach (var d in defs)
            {
                if (d[0].Kelime("CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK"))
                {
                    var l = d[0].Kelime("CONSTRAINT") ? d.Skip(2).ToList() : d;
                    if (l[0].Kelime("PRIMARY") && kimlik != null)
                    {
                        var alan = l.FirstOrDefault(x => x.Tur == DTur.Parantez);
                        if (alan != null && alan.Ic.Count == 1 && alan.Ic[0].Ad.Equals(kimlik, StringComparison.OrdinalIgnoreCase)) continue;
                        l = new[] { D.Ham("UNIQUE") }.Concat(l.Skip(2)).ToList();
                    }
                    // Foreign keys are dropped here and REFERENCES clauses are skipped below, so
                    // no foreign key is enforced, unlike SQL Server.
                    if (l[0].Kelime("FOREIGN")) continue;
                    r.Add(Cevirici.Yaz(l)); continue;
                }
                int i = 1; string tip = "";
                if (i < d.Count && d[i].Tur == DTur.Ad) { tip = d[i].Ad.ToUpperInvariant(); i++; if (i < d.Count && d[i].Tur == DTur.Parantez) { string boy = string.Join("", d[i].Ic.Select(x => x.Tur == DTur.Ad ? x.Ad : x.Yazi)); if (!boy.Equals("MAX", StringComparison.OrdinalIgnoreCase)) tip += "(" + boy + ")"; i++; } }
                string ad = "\"" + d[0].Ad.Replace("\"", "\"\"") + "\"";
                // decimals are kept as SQLite REAL (affinity from the _REAL mark) so that 18 / 100 divides as T-SQL's decimals do
                if (Ondalik.Contains(tip.Split('(')[0])) tip = tip.Insert(tip.Split('(')[0].Length, "_REAL");
                // IDENTITY's seed and increment are not kept: the column numbers from 1 in steps
                // of 1, whatever IDENTITY(seed, increment) says.
                if (d[0].Ad.Equals(kimlik, StringComparison.OrdinalIgnoreCase)) { r.Add(ad + " INTEGER PRIMARY KEY AUTOINCREMENT"); continue; }
                var kalan = new List<D>();
                for (; i < d.Count; i++)
                {
                    if (d[i].Kelime("CONSTRAINT")) { i++; continue; }
                    if (d[i].Kelime("DEFAULT") && i + 1 < d.Count)
                    {
                        var v = d[++i]; while (v.Tur == DTur.Parantez && v.Ic.Count == 1 && v.Ic[0].Tur != DTur.Ad) v = v.Ic[0];
                        var ifade = Cevirici.Seviye(v.Tur == DTur.Parantez ? v.Ic : new List<D> { v }, b);
                        kalan.Add(D.Ham("DEFAULT (" + Cevirici.Yaz(ifade) + ")")); continue;
                    }
                    if (d[i].Kelime("REFERENCES")) { i++; if (i + 1 < d.Count && d[i + 1].Tur == DTur.Parantez) i++; while (i + 1 < d.Count && d[i + 1].Kelime("ON", "DELETE", "UPDATE", "CASCADE", "NO", "ACTION")) i++; continue; }
                    kalan.Add(d[i]);
                }
                string ek = Metinsel.Contains(tip.Split('(')[0]) ? " COLLATE NOCASE" : tip.StartsWith("DATE") || tip == "SMALLDATETIME" ? " COLLATE TSQL_TARIH" : "";
                r.Add(ad + " " + tip + ek + (kalan.Count > 0 ? " " + Cevirici.Yaz(kalan) : ""));
            }
            return r;
        }

        public static string Indeks(List<D> k, string db)
        {
            int i = k.FindIndex(x => x.Kelime("INDEX")), on = k.FindIndex(x => x.Kelime("ON"));
            var g = k[on + 2];
            string tablo = Ad(k[on + 1], db);
            return "CREATE " + (k.Take(i).Any(x => x.Kelime("UNIQUE")) ? "UNIQUE " : "") + "INDEX IF NOT EXISTS " + tablo.Split('.')[0] + ".\"" + k[i + 1].Ad + "\" ON \"" + k[on + 1].Ad + "\" (" + Cevirici.Yaz(Temizle(g.Ic)) + ")";
        }
    }
}

// Stand-in for SQL Server: turns the T-SQL that the program sends into SQLite statements (token level).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    internal enum DTur { Ad, Metin, Sayi, Param, Isaret, Parantez, Case, Blok, Ham }

    internal sealed class D
    {
        public DTur Tur; public string Yazi; public List<string> Parca; public bool Tirnak; public List<D> Ic;
        public bool Kelime(params string[] k) { return Tur == DTur.Ad && !Tirnak && Parca.Count == 1 && k.Any(x => string.Equals(x, Parca[0], StringComparison.OrdinalIgnoreCase)); }
        public bool Is(string s) { return Tur == DTur.Isaret && Yazi == s; }
        public string Ad { get { return Parca[Parca.Count - 1]; } }
        public static D Ham(string s) { return new D { Tur = DTur.Ham, Yazi = s }; }
        public override string ToString() { return Cevirici.Yaz(new List<D> { this }); }
    }

    internal static class Cevirici
    {
        static readonly HashSet<string> Baslayan = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "DECLARE", "SET", "USE", "EXEC", "EXECUTE", "BEGIN", "COMMIT", "ROLLBACK", "TRUNCATE", "WITH", "PRINT", "IF", "GO", "SAVE" };
        static readonly HashSet<string> Ipucu = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "NOLOCK", "READUNCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "TABLOCK", "TABLOCKX", "PAGLOCK", "XLOCK", "NOWAIT", "INDEX", "READCOMMITTED", "REPEATABLEREAD", "SERIALIZABLE", "FASTFIRSTROW", "NOEXPAND" };
        static readonly HashSet<string> Sinir = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "WHEN", "THEN", "ELSE", "AS", "ON", "BETWEEN", "IN", "LIKE", "IS", "ORDER", "BY", "GROUP", "HAVING",
          "SET", "VALUES", "DISTINCT", "TOP", "UNION", "ALL", "JOIN", "LEFT", "RIGHT", "INNER", "OUTER", "CROSS", "FULL", "INTO", "INSERT", "UPDATE", "DELETE",
          "ESCAPE", "ASC", "DESC", "LIMIT", "OFFSET", "EXISTS", "EXCEPT", "INTERSECT", "RETURN", "PRINT", "COLLATE", "OVER", "PARTITION", "ROWS", "FETCH", "NEXT", "ONLY", "WITH" };

        // ---------- tokens ----------
        public static List<D> Parcala(string s)
        {
            var l = new List<D>(); int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
                // The N prefix is dropped, so N'x' and 'x' give the same text token. SQL Server
                // keeps a literal without N in the database's code page, where characters outside
                // that code page can become question marks.
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder(); i++;
                    while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                    l.Add(new D { Tur = DTur.Metin, Yazi = sb.ToString() }); continue;
                }
                if (c == '[' || c == '"')
                {
                    char k = c == '[' ? ']' : '"'; var sb = new StringBuilder(); i++;
                    while (i < n) { if (s[i] == k) { if (i + 1 < n && s[i + 1] == k) { sb.Append(k); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                    l.Add(new D { Tur = DTur.Ad, Tirnak = true, Parca = new List<string> { sb.ToString() } }); continue;
                }
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    int b = i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++;
                    l.Add(new D { Tur = DTur.Ham, Yazi = "X'" + s.Substring(b, i - b) + (((i - b) % 2 == 1) ? "0" : "") + "'" }); continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int b = i; while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+')) { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                    l.Add(new D { Tur = DTur.Sayi, Yazi = s.Substring(b, i - b) }); continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    int b = i; i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    string w = s.Substring(b, i - b);
                    if (c != '@') w = w.Replace('ı', 'I').Replace('İ', 'i'); // the Turkish collation's names: 'ı' is 'I' and 'İ' is 'i'
                    if (c == '@') l.Add(new D { Tur = DTur.Param, Yazi = w });
                    else l.Add(new D { Tur = DTur.Ad, Tirnak = c == '#', Parca = new List<string> { w } });
                    continue;
                }
                string op = i + 1 < n ? s.Substring(i, 2) : null;
                if (op == "<=" || op == ">=" || op == "<>" || op == "!=" || op == "!<" || op == "!>" || op == "||") { l.Add(new D { Tur = DTur.Isaret, Yazi = op }); i += 2; continue; }
                l.Add(new D { Tur = DTur.Isaret, Yazi = c.ToString() }); i++;
            }
            // dotted names: a.b.c, a..c, a.*
            var r = new List<D>();
            for (int k = 0; k < l.Count; k++)
            {
                var d = l[k];
                if (d.Tur == DTur.Ad && r.Count >= 2 && r[r.Count - 1].Is(".") && (r[r.Count - 2].Tur == DTur.Ad || r[r.Count - 2].Is(".")))
                {
                    r.RemoveAt(r.Count - 1); var onceki = r[r.Count - 1];
                    if (onceki.Is(".")) { r.RemoveAt(r.Count - 1); onceki = r[r.Count - 1]; onceki.Parca.Add(""); }
                    if (onceki.Tur == DTur.Ad) { onceki.Parca.Add(d.Parca[0]); onceki.Tirnak |= d.Tirnak; continue; }
                }
                if (d.Is("*") && r.Count >= 2 && r[r.Count - 1].Is(".") && r[r.Count - 2].Tur == DTur.Ad) { r.RemoveAt(r.Count - 1); r[r.Count - 1].Parca.Add("*"); continue; }
                r.Add(d);
            }
            int j = 0; return Grupla(r, ref j, null);
        }

        static List<D> Grupla(List<D> l, ref int i, string kapanis)
        {
            var r = new List<D>();
            while (i < l.Count)
            {
                var d = l[i++];
                if (kapanis == ")" && d.Is(")")) return r;
                if (kapanis == "END" && d.Kelime("END")) return r;
                if (d.Is("(")) { r.Add(new D { Tur = DTur.Parantez, Ic = Grupla(l, ref i, ")") }); continue; }
                if (d.Kelime("CASE")) { r.Add(new D { Tur = DTur.Case, Ic = Grupla(l, ref i, "END") }); continue; }
                if (d.Kelime("BEGIN") && !(i < l.Count && l[i].Kelime("TRAN", "TRANSACTION", "DISTRIBUTED"))) { r.Add(new D { Tur = DTur.Blok, Ic = Grupla(l, ref i, "END") }); if (i < l.Count && l[i].Kelime("TRY", "CATCH")) i++; continue; }
                r.Add(d);
            }
            return r;
        }

        // ---------- output ----------
        public static string Yaz(List<D> l)
        {
            var sb = new StringBuilder();
            foreach (var d in l)
            {
                if (sb.Length > 0) sb.Append(' ');
                switch (d.Tur)
                {
                    case DTur.Metin: sb.Append('\'').Append(d.Yazi.Replace("'", "''")).Append('\''); break;
                    case DTur.Ad: sb.Append(string.Join(".", d.Parca.Select(p => p == "*" || (!d.Tirnak && Duz(p)) ? p : "\"" + p.Replace("\"", "\"\"") + "\""))); break;
                    case DTur.Parantez: sb.Append('(').Append(Yaz(d.Ic)).Append(')'); break;
                    case DTur.Case: sb.Append("CASE ").Append(Yaz(d.Ic)).Append(" END"); break;
                    case DTur.Blok: sb.Append("BEGIN ").Append(Yaz(d.Ic)).Append(" END"); break;
                    default: sb.Append(d.Yazi); break;
                }
            }
            return sb.ToString();
        }
        static bool Duz(string p) { return p.Length > 0 && p.All(ch => ch < 128 && (char.IsLetterOrDigit(ch) || ch == '_')) && !char.IsDigit(p[0]); }

        // ---------- statements ----------
        public static List<List<D>> Bol(List<D> l)
        {
            var r = new List<List<D>>(); List<D> cur = null; int alt = 0; // alt: where the running part of an IF starts
            for (int i = 0; i < l.Count; i++)
            {
                var d = l[i];
                if (d.Is(";")) { cur = null; continue; }
                bool yeni = cur == null, baslar = d.Tur == DTur.Ad && !d.Tirnak && d.Parca.Count == 1 && Baslayan.Contains(d.Parca[0]);
                if (!yeni && cur[0].Kelime("IF") && (d.Kelime("ELSE") || ((baslar || d.Tur == DTur.Blok) && (alt == 0 || cur[cur.Count - 1].Kelime("ELSE")))))
                { cur.Add(d); alt = d.Kelime("ELSE") ? -1 : cur.Count - 1; continue; }
                if (!yeni && baslar)
                {
                    var kendi = cur.Skip(Math.Max(0, alt)).ToList();
                    string ilk = kendi.Count > 0 && kendi[0].Tur == DTur.Ad ? kendi[0].Parca[0].ToUpperInvariant() : "";
                    var once = cur[cur.Count - 1];
                    string k = d.Parca[0].ToUpperInvariant();
                    yeni = true;
                    if (k == "SELECT" && (once.Kelime("UNION", "ALL", "EXCEPT", "INTERSECT") || ((ilk == "INSERT" || ilk == "WITH") && !kendi.Any(x => x.Kelime("SELECT", "VALUES"))) || (ilk == "CREATE" && once.Kelime("AS")))) yeni = false;
                    if (k == "SET" && ilk == "UPDATE" && !kendi.Any(x => x.Kelime("SET"))) yeni = false;
                    if ((k == "DELETE" || k == "UPDATE" || k == "SET") && once.Kelime("ON")) yeni = false;
                    if (k == "WITH" && !(i + 1 < l.Count && l[i + 1].Tur == DTur.Ad && i + 2 < l.Count && l[i + 2].Kelime("AS"))) yeni = false;
                    if ((k == "INSERT" || k == "UPDATE" || k == "DELETE" || k == "SELECT") && ilk == "WITH" && !kendi.Skip(1).Any(x => x.Kelime("SELECT", "INSERT", "UPDATE", "DELETE"))) yeni = false;
                }
                if (yeni) { cur = new List<D>(); r.Add(cur); alt = 0; }
                cur.Add(d);
            }
            return r;
        }

        // ---------- expressions ----------
        public sealed class Baglam
        {
            public Func<string, string> TabloVeritabani = x => null;
        }

        public static List<D> Seviye(List<D> l, Baglam b)
        {
            l = Uygula(l);
            foreach (var d in l) if (d.Ic != null) d.Ic = Seviye(d.Ic, b);
            var r = new List<D>(); bool kimden = false;
            for (int i = 0; i < l.Count; i++)
            {
                var d = l[i]; var sonraki = i + 1 < l.Count ? l[i + 1] : null; var once = r.Count > 0 ? r[r.Count - 1] : null;
                bool cagri = sonraki != null && sonraki.Tur == DTur.Parantez && d.Tur == DTur.Ad && !d.Tirnak;
                // a table name: after FROM / JOIN / INTO / UPDATE, or after a comma of the FROM list; "T (NOLOCK)" and "INTO T (A, B)" are no calls
                bool tabloYeri = once != null && (once.Kelime("FROM", "JOIN", "INTO", "UPDATE", "TABLE") || (kimden && once.Is(",")));
                if (tabloYeri && cagri && (once.Kelime("INTO") || (sonraki.Ic.Count > 0 && sonraki.Ic[0].Tur == DTur.Ad && Ipucu.Contains(sonraki.Ic[0].Parca[0])))) cagri = false;
                if (d.Kelime("FROM")) kimden = true; else if (d.Kelime("WHERE", "GROUP", "ORDER", "HAVING", "UNION", "EXCEPT", "INTERSECT", "ON", "SET", "SELECT", "LIMIT")) kimden = false;
                if (d.Tur == DTur.Ad) Ad(d, b, tabloYeri, cagri);
                // table hints: WITH (NOLOCK), (NOLOCK)
                if (d.Kelime("WITH") && sonraki != null && sonraki.Tur == DTur.Parantez && sonraki.Ic.Count > 0 && sonraki.Ic[0].Tur == DTur.Ad && Ipucu.Contains(sonraki.Ic[0].Parca[0])) { i++; continue; }
                if (d.Tur == DTur.Parantez && d.Ic.Count == 1 && d.Ic[0].Tur == DTur.Ad && Ipucu.Contains(d.Ic[0].Parca[0]) && r.Count > 0 && r[r.Count - 1].Tur == DTur.Ad) continue;
                if (d.Tur == DTur.Param)
                {
                    string u = d.Yazi.ToUpperInvariant();
                    // These globals get fixed values. @@SPID is always 51, @@TRANCOUNT and @@ERROR
                    // are always 0, and @@VERSION and @@SERVERNAME are constant text. SQL Server
                    // instead reports the session id, the number of open transactions (1 after
                    // BEGIN TRAN) and the error number of the previous statement. @@ROWCOUNT
                    // becomes SQLite's changes(), which counts only rows changed by the latest
                    // INSERT, UPDATE or DELETE, while SQL Server also counts the rows a SELECT
                    // returned.
                    if (u == "@@IDENTITY") d = D.Ham("last_insert_rowid()");
                    else if (u == "@@ROWCOUNT") d = D.Ham("changes()");
                    else if (u == "@@VERSION") d = D.Ham("'Microsoft SQL Server 2012 (stand-in)'");
                    else if (u == "@@SPID") d = D.Ham("51");
                    else if (u == "@@TRANCOUNT") d = D.Ham("0");
                    else if (u == "@@ERROR") d = D.Ham("0");
                    else if (u == "@@SERVERNAME") d = D.Ham("'127.0.0.1'");
                }
                if (cagri)
                {
                    string f = d.Ad.ToUpperInvariant();
                    if (f == "CAST" || f == "TRY_CAST")
                    {
                        int a = sonraki.Ic.FindLastIndex(x => x.Kelime("AS"));
                        if (a > 0) { r.Add(D.Ham("TSQL_CONVERT('" + Yaz(sonraki.Ic.Skip(a + 1).ToList()) + "', " + Yaz(sonraki.Ic.Take(a).ToList()) + ")")); i++; continue; }
                    }
                    if (f == "CONVERT" || f == "TRY_CONVERT")
                    {
                        var args = Virgul(sonraki.Ic);
                        if (args.Count >= 2) { r.Add(D.Ham("TSQL_CONVERT('" + Yaz(args[0]) + "', " + string.Join(", ", args.Skip(1).Select(Yaz)) + ")")); i++; continue; }
                    }
                    if ((f == "DATEADD" || f == "DATEDIFF" || f == "DATEPART" || f == "DATENAME") && sonraki.Ic.Count > 1 && sonraki.Ic[0].Tur == DTur.Ad && sonraki.Ic[1].Is(","))
                        sonraki.Ic[0] = new D { Tur = DTur.Metin, Yazi = sonraki.Ic[0].Ad };
                    string yeni = f == "ISNULL" ? "IFNULL" : f == "LEFT" ? "TSQL_LEFT" : f == "RIGHT" ? "TSQL_RIGHT" : f == "SCOPE_IDENTITY" || f == "IDENT_CURRENT" ? "last_insert_rowid" : f == "COUNT_BIG" ? "COUNT" : null;
                    // Both functions become last_insert_rowid() with their argument list dropped,
                    // so IDENT_CURRENT('T') ignores its table. SQL Server gives the last identity
                    // value made for that named table in any session.
                    if (yeni != null) { d = D.Ham(yeni); if (f == "SCOPE_IDENTITY" || f == "IDENT_CURRENT") { r.Add(D.Ham("last_insert_rowid()")); i++; continue; } }
                }
                r.Add(d);
            }
            r = Top(r); r = Offset(r); r = Takma(r); r = Arti(r);
            return r;
        }

        static D Kopya(D d) { return new D { Tur = d.Tur, Yazi = d.Yazi, Tirnak = d.Tirnak, Parca = d.Parca == null ? null : new List<string>(d.Parca), Ic = d.Ic?.Select(Kopya).ToList() }; }
        static D Ad1(string s) { return new D { Tur = DTur.Ad, Parca = new List<string> { s } }; }

        // OUTER/CROSS APPLY (SELECT TOP (n) x AS a, ... FROM ...) AS L, which EF6 writes for FirstOrDefault(): SQLite has no
        // APPLY, so each L.a becomes the correlated subquery (SELECT TOP (n) x FROM ...) and a CROSS APPLY keeps the rows
        // where it finds one (EXISTS); an APPLY without TOP becomes a LEFT / INNER JOIN of its FROM on its WHERE.
        static List<D> Uygula(List<D> l)
        {
            var kosullar = new List<D>(); int ilk = -1;
            for (int i = 0; i + 2 < l.Count; i++)
            {
                if (!(l[i].Kelime("OUTER", "CROSS") && l[i + 1].Kelime("APPLY") && l[i + 2].Tur == DTur.Parantez)) continue;
                var ic = l[i + 2].Ic; int son = i + 3;
                if (son < l.Count && l[son].Kelime("AS")) son++;
                if (son >= l.Count || l[son].Tur != DTur.Ad || ic.Count == 0 || !ic[0].Kelime("SELECT")) continue;
                bool dis = l[i].Kelime("OUTER"), top = ic.Count > 2 && ic[1].Kelime("TOP"); int b = top ? 3 : 1;
                int from = ic.FindIndex(b, x => x.Kelime("FROM")); if (from < 0) continue;
                var kalan = ic.Skip(from).ToList(); int w = kalan.FindIndex(x => x.Kelime("WHERE"));
                if (!top && (ic[1].Kelime("DISTINCT") || kalan.Any(x => x.Kelime("GROUP", "ORDER", "HAVING", "UNION")))) continue;
                var sutun = new Dictionary<string, List<D>>(StringComparer.OrdinalIgnoreCase);
                foreach (var o in Virgul(ic.Skip(b).Take(from - b).ToList()))
                    if (o.Count >= 3 && o[o.Count - 2].Kelime("AS")) sutun[o[o.Count - 1].Ad] = o.Take(o.Count - 2).ToList();
                    else if (o.Count == 1 && o[0].Tur == DTur.Ad) sutun[o[0].Ad] = o;
                var ek = new List<D>(); Func<List<D>, List<D>> yerine;
                if (top)
                {
                    yerine = e => ic.Take(b).Concat(e).Concat(kalan).ToList();
                    if (!dis) kosullar.Add(D.Ham("EXISTS")); if (!dis) kosullar.Add(new D { Tur = DTur.Parantez, Ic = new List<D> { Ad1("SELECT"), new D { Tur = DTur.Sayi, Yazi = "1" } }.Concat(kalan).Select(Kopya).ToList() });
                }
                else
                {
                    var kaynak = kalan.Skip(1).Take((w < 0 ? kalan.Count : w) - 1).ToList();
                    ek.Add(Ad1(dis ? "LEFT" : "INNER")); ek.Add(Ad1("JOIN"));
                    if (kaynak.Any(x => x.Kelime("JOIN") || x.Is(","))) ek.Add(new D { Tur = DTur.Parantez, Ic = kaynak }); else ek.AddRange(kaynak);
                    ek.Add(Ad1("ON")); ek.Add(new D { Tur = DTur.Parantez, Ic = w < 0 ? new List<D> { new D { Tur = DTur.Sayi, Yazi = "1" } } : kalan.Skip(w + 1).ToList() });
                    yerine = e => e;
                }
                string takma = l[son].Ad; if (ilk < 0) ilk = i;
                l.RemoveRange(i, son + 1 - i); l.InsertRange(i, ek); i += ek.Count - 1;
                Degistir(l, takma, sutun, yerine);
            }
            if (kosullar.Count == 0) return Duzle(l);
            // the EXISTS of the CROSS APPLYs joins the WHERE of this SELECT (made if missing)
            int wh = ilk; while (wh < l.Count && !l[wh].Kelime("WHERE", "GROUP", "ORDER", "HAVING", "UNION", "EXCEPT", "INTERSECT")) wh++;
            for (int k = kosullar.Count - 2; k > 0; k -= 2) kosullar.Insert(k, Ad1("AND"));
            if (wh < l.Count && l[wh].Kelime("WHERE"))
            {
                int e = wh + 1; while (e < l.Count && !l[e].Kelime("GROUP", "ORDER", "HAVING", "UNION", "EXCEPT", "INTERSECT")) e++;
                var kosul = new D { Tur = DTur.Parantez, Ic = l.Skip(wh + 1).Take(e - wh - 1).ToList() };
                l.RemoveRange(wh + 1, e - wh - 1); l.InsertRange(wh + 1, kosullar.Concat(new[] { Ad1("AND"), kosul }));
            }
            else l.InsertRange(wh, new[] { Ad1("WHERE") }.Concat(kosullar));
            return Duzle(l);
        }

        static readonly string[] Toplama = { "SUM", "COUNT", "COUNT_BIG", "MIN", "MAX", "AVG", "STDEV", "VAR", "OVER" };

        // SELECT ... FROM (SELECT x AS a, ... FROM ... [WHERE ...]) AS P [WHERE / ORDER BY ...] with P the only source:
        // P.a becomes (x) and the inner FROM / WHERE move up, so that EF6's deep nesting stays within SQLite's parser depth.
        static List<D> Duzle(List<D> l)
        {
            int f = l.FindIndex(x => x.Kelime("FROM"));
            if (l.Count == 0 || !l[0].Kelime("SELECT") || f < 0 || f + 2 >= l.Count || l[f + 1].Tur != DTur.Parantez) return l;
            int a = l[f + 2].Kelime("AS") ? f + 3 : f + 2;
            if (a >= l.Count || l[a].Tur != DTur.Ad || l[a].Parca.Count != 1 || (a + 1 < l.Count && !l[a + 1].Kelime("WHERE", "ORDER", "GROUP", "HAVING"))) return l;
            // only EF6's own nesting (ProjectN, FilterN ... whose columns it always names with the alias)
            if (l.Any(x => x.Kelime("UNION", "EXCEPT", "INTERSECT") || x.Is("*")) || !System.Text.RegularExpressions.Regex.IsMatch(l[a].Ad, @"^(Project|Filter|Limit|Join|Element)\d+$")) return l;
            var ic = Uygula(l[f + 1].Ic); l[f + 1].Ic = ic;
            int f2 = ic.FindIndex(x => x.Kelime("FROM"));
            if (f2 < 0 || !ic[0].Kelime("SELECT") || ic.Any(x => x.Kelime("TOP", "DISTINCT", "GROUP", "ORDER", "HAVING", "UNION", "EXCEPT", "INTERSECT", "OFFSET", "INTO") || x.Is("*"))) return l;
            var sutun = new Dictionary<string, List<D>>(StringComparer.OrdinalIgnoreCase);
            foreach (var o in Virgul(ic.Skip(1).Take(f2 - 1).ToList()))
            {
                if (o.Any(x => x.Kelime(Toplama) || (x.Tur == DTur.Ad && x.Parca.Count > 1 && x.Ad == "*"))) return l;
                if (o.Count >= 3 && o[o.Count - 2].Kelime("AS")) sutun[o[o.Count - 1].Ad] = o.Take(o.Count - 2).ToList();
                else if (o.Count == 1 && o[0].Tur == DTur.Ad) sutun[o[0].Ad] = o;
                else return l;
            }
            int w2 = ic.FindIndex(x => x.Kelime("WHERE"));
            var kaynak = ic.Skip(f2 + 1).Take((w2 < 0 ? ic.Count : w2) - f2 - 1);
            var kosul = w2 < 0 ? null : new D { Tur = DTur.Parantez, Ic = ic.Skip(w2 + 1).ToList() };
            string takma = l[a].Ad;
            var dis = l.Take(f).ToList(); var kalan = l.Skip(a + 1).ToList();
            if (Eksik(dis, takma, sutun) || Eksik(kalan, takma, sutun)) return l;
            Degistir(dis, takma, sutun, e => e); Degistir(kalan, takma, sutun, e => e);
            var r = dis.Concat(new[] { l[f] }).Concat(kaynak).ToList();
            if (kosul != null && kalan.Count > 0 && kalan[0].Kelime("WHERE"))
            {
                int e = kalan.FindIndex(x => x.Kelime("ORDER", "GROUP", "HAVING")); if (e < 0) e = kalan.Count;
                r.Add(kalan[0]); r.Add(kosul); r.Add(Ad1("AND")); r.Add(new D { Tur = DTur.Parantez, Ic = kalan.Skip(1).Take(e - 1).ToList() }); r.AddRange(kalan.Skip(e));
            }
            else { if (kosul != null) { r.Add(Ad1("WHERE")); r.Add(kosul); } r.AddRange(kalan); }
            return r;
        }

        static bool Eksik(List<D> l, string takma, Dictionary<string, List<D>> sutun)
        {
            return l.Any(d => d.Tur == DTur.Ad && d.Parca.Count >= 2 && string.Equals(d.Parca[d.Parca.Count - 2], takma, StringComparison.OrdinalIgnoreCase) && !sutun.ContainsKey(d.Ad) || d.Ic != null && Eksik(d.Ic, takma, sutun));
        }

        // L.a (L: the APPLY's alias) -> a parenthesised copy of what stands for column a, in this SELECT and what it holds
        static void Degistir(List<D> l, string takma, Dictionary<string, List<D>> sutun, Func<List<D>, List<D>> yerine)
        {
            for (int i = 0; i < l.Count; i++)
            {
                var d = l[i];
                if (d.Tur == DTur.Ad && d.Parca.Count >= 2 && string.Equals(d.Parca[d.Parca.Count - 2], takma, StringComparison.OrdinalIgnoreCase) && sutun.TryGetValue(d.Ad, out var e))
                    l[i] = new D { Tur = DTur.Parantez, Ic = yerine(e).Select(Kopya).ToList() };
                else if (d.Ic != null) Degistir(d.Ic, takma, sutun, yerine);
            }
        }

        // names: drop dbo, keep DB.TABLE, map catalog views, temp tables.
        static void Ad(D d, Baglam b, bool tabloYeri, bool cagri)
        {
            var p = d.Parca;
            if (p.Count == 2 && p[0].Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)) { d.Parca = new List<string> { "INFORMATION_SCHEMA_" + p[1].ToUpperInvariant() }; d.Tirnak = false; return; }
            if (p.Count == 2 && p[0].Equals("sys", StringComparison.OrdinalIgnoreCase)) { d.Parca = new List<string> { "sys_" + p[1].ToLowerInvariant() }; d.Tirnak = false; return; }
            // A database prefix before sys or INFORMATION_SCHEMA is discarded, so
            // OtherDb.sys.tables reads the same view as sys.tables. In SQL Server it would read
            // the catalog of OtherDb.
            if (p.Count >= 3 && p[p.Count - 2].Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)) { d.Parca = new List<string> { "INFORMATION_SCHEMA_" + p[p.Count - 1].ToUpperInvariant() }; return; }
            if (p.Count >= 3 && p[p.Count - 2].Equals("sys", StringComparison.OrdinalIgnoreCase)) { d.Parca = new List<string> { "sys_" + p[p.Count - 1].ToLowerInvariant() }; return; }
            for (int i = p.Count - 2; i >= 0; i--) if (p[i].Length == 0 || p[i].Equals("dbo", StringComparison.OrdinalIgnoreCase)) p.RemoveAt(i);
            if (cagri && p.Count > 1) { p.RemoveRange(0, p.Count - 1); return; }
            if (p.Count == 1 && p[0].StartsWith("#")) { d.Tirnak = true; return; }
            if (p.Count == 1 && tabloYeri && !cagri)
            {
                string v = b.TabloVeritabani(p[0]);
                if (v != null) p.Insert(0, v);
            }
        }

        static List<List<D>> Virgul(List<D> l)
        {
            var r = new List<List<D>> { new List<D>() };
            foreach (var d in l) { if (d.Is(",")) r.Add(new List<D>()); else r[r.Count - 1].Add(d); }
            return r;
        }

        // SELECT TOP n ... -> SELECT ... LIMIT n
        static List<D> Top(List<D> l)
        {
            for (int i = 0; i < l.Count; i++)
            {
                if (!l[i].Kelime("TOP") || i == 0) continue;
                int s = i - 1; if (l[s].Kelime("DISTINCT", "ALL")) s--;
                if (s < 0 || !l[s].Kelime("SELECT", "DELETE", "UPDATE")) continue;
                if (i + 1 >= l.Count) continue;
                var n = l[i + 1]; int sil = 2;
                // TOP n PERCENT drops the whole clause, so every row comes back rather than that
                // share of the rows. WITH TIES is dropped too, so rows tied with the last one on
                // the ORDER BY are not added, as SQL Server would add them.
                if (i + 2 < l.Count && l[i + 2].Kelime("PERCENT")) { sil = 3; n = null; }
                if (i + sil < l.Count && l[i + sil].Kelime("WITH") && i + sil + 1 < l.Count && l[i + sil + 1].Kelime("TIES")) sil += 2;
                l.RemoveRange(i, sil);
                int son = i; while (son < l.Count && !l[son].Kelime("UNION", "EXCEPT", "INTERSECT")) son++;
                if (n != null) l.Insert(son, D.Ham("LIMIT " + Yaz(new List<D> { n })));
            }
            return l;
        }

        // OFFSET n ROWS FETCH NEXT m ROWS ONLY -> LIMIT m OFFSET n
        static List<D> Offset(List<D> l)
        {
            int i = l.FindIndex(x => x.Kelime("OFFSET"));
            if (i < 0 || i + 2 >= l.Count || !l[i + 2].Kelime("ROWS", "ROW")) return l;
            string n = Yaz(new List<D> { l[i + 1] }), m = "-1"; int son = i + 3;
            if (son + 4 < l.Count + 1 && son < l.Count && l[son].Kelime("FETCH")) { m = Yaz(new List<D> { l[son + 2] }); son += 5; }
            l.RemoveRange(i, son - i); l.Insert(i, D.Ham("LIMIT " + m + " OFFSET " + n));
            return l;
        }

        // SELECT [alias] = expr -> expr AS [alias]
        static List<D> Takma(List<D> l)
        {
            for (int i = 0; i < l.Count; i++)
            {
                if (!l[i].Kelime("SELECT")) continue;
                int b = i + 1; while (b < l.Count && l[b].Kelime("DISTINCT", "ALL")) b++;
                int son = b; int derin = 0;
                while (son < l.Count && !l[son].Kelime("FROM", "INTO", "WHERE", "UNION", "ORDER", "GROUP", "HAVING", "EXCEPT", "INTERSECT", "LIMIT")) son++;
                int bas = b;
                for (int k = b; k <= son; k++)
                {
                    if (k < son && !l[k].Is(",")) continue;
                    if (k - bas >= 3 && ((l[bas].Tur == DTur.Ad && l[bas].Parca.Count == 1) || l[bas].Tur == DTur.Metin) && l[bas + 1].Is("="))
                    {
                        var ad = l[bas]; l.RemoveRange(bas, 2); k -= 2; son -= 2;
                        l.Insert(k, D.Ham("AS")); l.Insert(k + 1, new D { Tur = DTur.Ad, Tirnak = true, Parca = new List<string> { ad.Tur == DTur.Metin ? ad.Yazi : ad.Parca[0] } }); k += 2; son += 2;
                    }
                    else if (k - bas >= 1 && !(k - bas == 1 && (l[bas].Tur == DTur.Ad || l[bas].Tur == DTur.Param || l[bas].Is("*"))) && !AdliMi(l, bas, k))
                    { l.Insert(k, D.Ham("AS \"\"")); k++; son++; }
                    bas = k + 1;
                }
                i = son - 1;
            }
            return l;
        }

        // an item of a select list that names its column: expr AS x, expr x, expr 'x'
        static bool AdliMi(List<D> l, int bas, int son)
        {
            if (son - bas >= 2 && l[son - 1].Tur == DTur.Ad && l[son - 1].Parca.Count == 1) { var o = l[son - 2]; return o.Kelime("AS") || !(o.Tur == DTur.Isaret); }
            if (son - bas >= 2 && l[son - 1].Tur == DTur.Metin && (l[son - 2].Kelime("AS") || l[son - 2].Tur != DTur.Isaret)) return true;
            if (son - bas >= 2 && l[son - 2].Tur == DTur.Ham && l[son - 2].Yazi == "AS") return true;
            return l.Skip(bas).Take(son - bas).Any(x => x.Is("="));
        }

        static bool SinirMi(D d)
        {
            if (d.Tur == DTur.Isaret) return d.Yazi == "," || d.Yazi == "=" || d.Yazi == "<" || d.Yazi == ">" || d.Yazi == "<=" || d.Yazi == ">=" || d.Yazi == "<>" || d.Yazi == "!=" || d.Yazi == ";" || d.Yazi == "!<" || d.Yazi == "!>";
            if (d.Tur == DTur.Ham) return d.Yazi == "AS" || d.Yazi.StartsWith("AS ") || d.Yazi.StartsWith("LIMIT ");
            return d.Tur == DTur.Ad && !d.Tirnak && d.Parca.Count == 1 && Sinir.Contains(d.Parca[0]);
        }

        // a + b -> TSQL_ARTI(a, b), a - b -> TSQL_EKSI(a, b): T-SQL's + joins strings, adds numbers and days.
        static List<D> Arti(List<D> l)
        {
            if (!l.Any(x => x.Is("+") || x.Is("-"))) return l;
            var r = new List<D>(); var parca = new List<D>();
            foreach (var d in l.Concat(new D[] { null }))
            {
                if (d == null || SinirMi(d)) { r.AddRange(Zincir(parca)); parca = new List<D>(); if (d != null) r.Add(d); }
                else if ((d.Tur == DTur.Ad || d.Tur == DTur.Metin) && parca.Count > 0 && parca[parca.Count - 1].Tur != DTur.Isaret) { r.AddRange(Zincir(parca)); parca = new List<D> { d }; }
                else parca.Add(d);
            }
            return r;
        }

        static List<D> Zincir(List<D> p)
        {
            var terimler = new List<List<D>> { new List<D>() }; var ops = new List<string>();
            for (int i = 0; i < p.Count; i++)
            {
                var d = p[i]; var t = terimler[terimler.Count - 1];
                bool ikili = (d.Is("+") || d.Is("-")) && t.Count > 0 && !(t[t.Count - 1].Tur == DTur.Isaret);
                if (ikili) { ops.Add(d.Yazi); terimler.Add(new List<D>()); } else t.Add(d);
            }
            if (ops.Count == 0 || terimler.Any(t => t.Count == 0)) return p;
            string acc = Yaz(terimler[0]);
            for (int i = 0; i < ops.Count; i++) acc = (ops[i] == "+" ? "TSQL_ARTI(" : "TSQL_EKSI(") + acc + ", " + Yaz(terimler[i + 1]) + ")";
            return new List<D> { D.Ham(acc) };
        }

        // T-SQL types of the outer SELECT's columns where SQLite knows none: CAST/CONVERT targets, and the column types
        // carried through aggregates, CASE and derived tables (kolonTipi: table name parts, column -> declared type).
        public static Dictionary<int, string> Ipuclari(List<D> l, Func<List<string>, string, string> kolonTipi)
        {
            var r = new Dictionary<int, string>();
            var liste = SecimTipleri(l, kolonTipi);
            if (liste != null) for (int i = 0; i < liste.Count; i++) if (liste[i].Value != null) r[i] = liste[i].Value;
            return r;
        }

        sealed class Kaynak { public string Takma; public List<KeyValuePair<string, string>> Turetilmis; public List<string> Tablo; }

        static List<KeyValuePair<string, string>> SecimTipleri(List<D> l, Func<List<string>, string, string> kt)
        {
            int i = l.FindIndex(x => x.Kelime("SELECT")); if (i < 0) return null;
            int b = i + 1; while (b < l.Count && l[b].Kelime("DISTINCT", "ALL")) b++;
            if (b < l.Count && l[b].Kelime("TOP")) b += 2;
            int son = b; while (son < l.Count && !l[son].Kelime("FROM", "INTO", "WHERE", "UNION", "ORDER", "GROUP", "HAVING")) son++;
            var kapsam = new List<Kaynak>();
            for (int j = son; j < l.Count; j++)
            {
                if (l[j].Kelime("WHERE", "GROUP", "ORDER", "HAVING", "UNION")) break;
                if (!(l[j].Kelime("FROM", "JOIN", "APPLY") || (l[j].Is(",") && kapsam.Count > 0)) || j + 1 >= l.Count) continue;
                var t = l[j + 1]; int a = j + 2;
                if (a + 1 < l.Count && l[a].Kelime("WITH") && l[a + 1].Tur == DTur.Parantez) a += 2;
                if (a < l.Count && l[a].Kelime("AS")) a++;
                string takma = a < l.Count && l[a].Tur == DTur.Ad && l[a].Parca.Count == 1 && !(l[a].Kelime("ON", "WHERE", "INNER", "LEFT", "RIGHT", "JOIN", "CROSS", "OUTER", "FULL", "GROUP", "ORDER", "WITH", "UNION", "HAVING")) ? l[a].Ad : null;
                if (t.Tur == DTur.Parantez) kapsam.Add(new Kaynak { Takma = takma, Turetilmis = SecimTipleri(t.Ic, kt) ?? new List<KeyValuePair<string, string>>() });
                else if (t.Tur == DTur.Ad) kapsam.Add(new Kaynak { Takma = takma ?? t.Ad, Tablo = t.Parca });
            }
            var r = new List<KeyValuePair<string, string>>(); var item = new List<D>();
            for (int j = b; j <= son; j++)
            {
                if (j < son && !l[j].Is(",")) { item.Add(l[j]); continue; }
                string ad = null; var ifade = item;
                if (item.Count >= 3 && item[0].Tur == DTur.Ad && item[1].Is("=")) { ad = item[0].Ad; ifade = item.Skip(2).ToList(); }
                else if (item.Count >= 2 && (item[item.Count - 1].Tur == DTur.Ad || item[item.Count - 1].Tur == DTur.Metin) && (item[item.Count - 2].Kelime("AS") || item[item.Count - 2].Tur != DTur.Isaret))
                { ad = item[item.Count - 1].Tur == DTur.Ad ? item[item.Count - 1].Ad : item[item.Count - 1].Yazi; ifade = item.Take(item.Count - (item[item.Count - 2].Kelime("AS") ? 2 : 1)).ToList(); }
                else if (item.Count == 1 && item[0].Tur == DTur.Ad) ad = item[0].Ad;
                string tip = null;
                try { tip = IfadeTipi(ifade, kapsam, kt); } catch { }
                r.Add(new KeyValuePair<string, string>(ad, tip));
                item = new List<D>();
            }
            return r;
        }

        static string IfadeTipi(List<D> e, List<Kaynak> kapsam, Func<List<string>, string, string> kt)
        {
            if (e.Count == 1)
            {
                var d = e[0];
                if (d.Tur == DTur.Ad) return KolonTipi(d.Parca, kapsam, kt);
                // The typing of literals differs from SQL Server. That server types 1.25 as
                // numeric(3,2) and an integer too large for int as numeric. Here the precision is
                // always 38, and any integer of ten or more digits is typed BIGINT, so 1000000000,
                // which fits in int, becomes BIGINT.
                if (d.Tur == DTur.Sayi) return d.Yazi.Contains("e") || d.Yazi.Contains("E") ? "FLOAT" : d.Yazi.Contains(".") ? "DECIMAL(38," + (d.Yazi.Length - d.Yazi.IndexOf('.') - 1) + ")" : d.Yazi.Length >= 10 ? "BIGINT" : "INT";
                if (d.Tur == DTur.Parantez) return d.Ic.Count > 0 && d.Ic[0].Kelime("SELECT") ? SecimTipleri(d.Ic, kt)?.FirstOrDefault().Value : IfadeTipi(d.Ic, kapsam, kt);
                if (d.Tur == DTur.Case)
                {
                    var dallar = new List<string>();
                    for (int i = 0; i < d.Ic.Count; i++)
                        if (d.Ic[i].Kelime("THEN", "ELSE"))
                        {
                            int s = i + 1; while (s < d.Ic.Count && !d.Ic[s].Kelime("WHEN", "ELSE")) s++;
                            dallar.Add(IfadeTipi(d.Ic.Skip(i + 1).Take(s - i - 1).ToList(), kapsam, kt));
                        }
                    return Ustun(dallar, false);
                }
                return null;
            }
            if (e.Count == 2 && e[0].Tur == DTur.Ad && e[1].Tur == DTur.Parantez)
            {
                string f = e[0].Ad.ToUpperInvariant(); var ic = e[1].Ic;
                if (f == "CAST" || f == "TRY_CAST") { int x = ic.FindLastIndex(y => y.Kelime("AS")); return x > 0 ? Yaz(ic.Skip(x + 1).ToList()) : null; }
                if (f == "CONVERT" || f == "TRY_CONVERT") return Yaz(Virgul(ic)[0]);
                if (f == "COUNT") return "INT";
                if (f == "COUNT_BIG") return "BIGINT";
                // COALESCE takes the type of its first argument here, whereas SQL Server gives it
                // the type of highest precedence among all its arguments. For ISNULL, SQL Server
                // also uses the first argument's type.
                if (f == "MAX" || f == "MIN" || f == "SUM" || f == "AVG" || f == "ISNULL" || f == "COALESCE" || f == "ABS" || f == "ROUND")
                    return IfadeTipi(Virgul(ic.Where(x => !x.Kelime("DISTINCT", "ALL")).ToList())[0], kapsam, kt);
            }
            // arithmetic: a string joins, else the type of higher precedence; whole numbers only where every operand's type is known
            var tipler = Virgul(e.Select(x => x.Tur == DTur.Isaret && "+-*/%".Contains(x.Yazi) ? new D { Tur = DTur.Isaret, Yazi = "," } : x).ToList())
                .Where(x => x.Count > 0 && x.Count < e.Count).Select(x => IfadeTipi(x, kapsam, kt)).ToList();
            string u = Ustun(tipler, true);
            return u != null && tipler.Contains(null) && (u.Contains("INT") || u == "BIT") ? null : u;
        }

        // the result type of CASE branches / operands as T-SQL's type precedence gives it (decimals: the largest scale)
        static string Ustun(List<string> tipler, bool metinOnce)
        {
            var t = tipler.Where(x => x != null).Select(x => x.ToUpperInvariant()).ToList();
            // DATETIMEOFFSET, DATETIME2, TIME and SMALLMONEY are not ranked, so they win only
            // through FirstOrDefault when no listed type is present. SQL Server ranks
            // datetimeoffset and datetime2 above datetime, time above float, and smallmoney just
            // below money.
            string[] sira = { "DATETIME", "SMALLDATETIME", "DATE", "FLOAT", "REAL", "DECIMAL", "NUMERIC", "MONEY", "BIGINT", "INT", "SMALLINT", "TINYINT", "BIT" };
            // With metinOnce, a character type wins over numbers. SQL Server's precedence ranks
            // char, varchar and nvarchar below every numeric and date type, so '1' + 2 there
            // converts '1' and yields int 3 rather than text.
            if (metinOnce && t.Any(x => x.Contains("CHAR") || x.Contains("TEXT"))) return t.First(x => x.Contains("CHAR") || x.Contains("TEXT"));
            foreach (var a in sira)
            {
                var b = t.Where(x => x.Replace(" ", "").Split('(')[0] == a).ToList();
                if (b.Count > 0) return b.OrderByDescending(x => x.Contains(",") ? int.Parse(x.Split(',')[1].Trim(' ', ')')) : 0).First();
            }
            return t.FirstOrDefault();
        }

        static string KolonTipi(List<string> p, List<Kaynak> kapsam, Func<List<string>, string, string> kt)
        {
            string kolon = p[p.Count - 1], takma = p.Count >= 2 ? p[p.Count - 2] : null;
            foreach (var k in kapsam)
            {
                if (takma != null && !string.Equals(k.Takma, takma, StringComparison.OrdinalIgnoreCase)) continue;
                if (k.Turetilmis != null) { var x = k.Turetilmis.FirstOrDefault(y => string.Equals(y.Key, kolon, StringComparison.OrdinalIgnoreCase)); if (x.Key != null) return x.Value; }
                else { var t = kt(k.Tablo, kolon); if (t != null) return t; }
            }
            return null;
        }
    }
}

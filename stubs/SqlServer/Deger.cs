// Stand-in for SQL Server: value conversions and the T-SQL built-in functions, registered on SQLite.
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    internal static class Deger
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public const string TarihBicimi = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly string[] IsoBicimler = { "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyyMMdd", "yyyyMMdd HH:mm:ss" };

        public static string Metin(object v)
        {
            switch (v)
            {
                case null: return null;
                case string s: return s;
                case DateTime t: return t.ToString(TarihBicimi, Inv);
                case DateTimeOffset o: return o.DateTime.ToString(TarihBicimi, Inv);
                case TimeSpan z: return z.ToString("c", Inv);
                case Guid g: return g.ToString().ToUpperInvariant();
                case bool b: return b ? "1" : "0";
                case byte[] b: return Encoding.UTF8.GetString(b);
                case double d: return d.ToString("R", Inv);
                default: return Convert.ToString(v, Inv);
            }
        }

        public static bool IsoTarihMi(string s, out DateTime t)
        {
            t = default(DateTime);
            return s != null && s.Length >= 10 && s[4] == '-' && DateTime.TryParseExact(s, IsoBicimler, Inv, DateTimeStyles.None, out t);
        }

        // T-SQL's date reading: ISO first, then the given style (103/104 day first, 101 month first), else dd.MM / MM/dd.
        public static DateTime Tarih(object v, int stil = 0)
        {
            if (v is DateTime dt) return dt;
            if (v is long || v is double) return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v));
            string s = Metin(v).Trim();
            if (IsoTarihMi(s, out var t)) return t;
            string[] gunOnce = { "d/M/yyyy", "d.M.yyyy", "d-M-yyyy", "d/M/yyyy H:m:s", "d.M.yyyy H:m:s", "d-M-yyyy H:m:s", "d.M.yyyy HH:mm:ss.fff", "d/M/yy", "d.M.yy" };
            string[] ayOnce = { "M/d/yyyy", "M-d-yyyy", "M/d/yyyy H:m:s", "M/d/yyyy h:m:s tt", "M-d-yyyy H:m:s", "M/d/yy" };
            bool gun = stil == 103 || stil == 104 || stil == 105 || (stil == 0 && s.Contains("."));
            if (DateTime.TryParseExact(s, gun ? gunOnce : ayOnce, Inv, DateTimeStyles.AllowWhiteSpaces, out t)) return t;
            if (DateTime.TryParseExact(s, gun ? ayOnce : gunOnce, Inv, DateTimeStyles.AllowWhiteSpaces, out t)) return t;
            if (DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out t)) return t;
            throw new Exception("Conversion failed when converting date and/or time from character string.");
        }

        public static decimal Ondalik(object v)
        {
            if (v is string s) return decimal.Parse(s.Trim(), NumberStyles.Float, Inv);
            if (v is double d) return (decimal)d;
            return Convert.ToDecimal(v, Inv);
        }
        public static double Sayi(object v) { return v is string s ? double.Parse(s.Trim(), NumberStyles.Float, Inv) : Convert.ToDouble(v, Inv); }
        public static bool SayiMi(object v) { return v is long || v is double || v is int || v is decimal; }
        public static bool Mantik(object v)
        {
            if (v is bool b) return b;
            if (v is string s) return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
            return Convert.ToDouble(v, Inv) != 0;
        }

        // + and - of T-SQL: numbers add, strings join, a date and a number move the date by days.
        public static object Arti(object a, object b, bool eksi)
        {
            if (a == null || b == null) return null;
            if (SayiMi(a) && SayiMi(b))
            {
                if (a is long x && b is long y) return eksi ? x - y : x + y;
                return eksi ? Sayi(a) - Sayi(b) : Sayi(a) + Sayi(b);
            }
            if (a is string sa && SayiMi(b) && IsoTarihMi(sa, out var ta)) return Metin(ta.AddDays(eksi ? -Sayi(b) : Sayi(b)));
            if (eksi && a is string sa2 && b is string sb2 && IsoTarihMi(sa2, out var t1) && IsoTarihMi(sb2, out var t2)) return Metin(new DateTime(1900, 1, 1) + (t1 - t2));
            if (SayiMi(a) || SayiMi(b))
            {
                string s = SayiMi(a) ? Metin(b) : Metin(a);
                if (double.TryParse(s, NumberStyles.Float, Inv, out double n))
                {
                    double o = SayiMi(a) ? Sayi(a) : n, p = SayiMi(b) ? Sayi(b) : n;
                    double r = eksi ? o - p : o + p;
                    return r == Math.Floor(r) && Math.Abs(r) < 1e15 && !(a is double) && !(b is double) && !s.Contains(".") ? (object)(long)r : r;
                }
            }
            if (eksi) return Sayi(a) - Sayi(b);
            if (a is byte[] ba && b is byte[] bb) return ba.Concat(bb).ToArray();
            return Metin(a) + Metin(b);
        }

        static string Bolum(object p)
        {
            switch (Metin(p).ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "y";
                case "quarter": case "qq": case "q": return "q";
                case "month": case "mm": case "m": return "m";
                case "dayofyear": case "dy": case "y": return "dy";
                case "day": case "dd": case "d": return "d";
                case "week": case "wk": case "ww": return "wk";
                case "weekday": case "dw": return "dw";
                case "hour": case "hh": return "h";
                case "minute": case "mi": case "n": return "mi";
                case "second": case "ss": case "s": return "s";
                case "millisecond": case "ms": return "ms";
                default: throw new Exception("Unknown datepart " + Metin(p));
            }
        }

        public static object DateAdd(object p, object n, object d)
        {
            if (d == null || n == null) return null;
            var t = Tarih(d); double k = Sayi(n); int i = (int)k;
            switch (Bolum(p))
            {
                case "y": t = t.AddYears(i); break;
                case "q": t = t.AddMonths(3 * i); break;
                case "m": t = t.AddMonths(i); break;
                case "wk": t = t.AddDays(7 * i); break;
                case "h": t = t.AddHours(i); break;
                case "mi": t = t.AddMinutes(i); break;
                case "s": t = t.AddSeconds(i); break;
                case "ms": t = t.AddMilliseconds(i); break;
                default: t = t.AddDays(i); break;
            }
            return Metin(t);
        }

        public static object DateDiff(object p, object a, object b)
        {
            if (a == null || b == null) return null;
            var x = Tarih(a); var y = Tarih(b);
            switch (Bolum(p))
            {
                case "y": return (long)(y.Year - x.Year);
                case "q": return (long)((y.Year * 4 + (y.Month - 1) / 3) - (x.Year * 4 + (x.Month - 1) / 3));
                case "m": return (long)(y.Year * 12 + y.Month - x.Year * 12 - x.Month);
                case "wk": return (long)((y.Date.AddDays(-(int)y.DayOfWeek) - x.Date.AddDays(-(int)x.DayOfWeek)).TotalDays / 7);
                case "h": return (long)(Math.Floor((y - new DateTime(1900, 1, 1)).TotalHours) - Math.Floor((x - new DateTime(1900, 1, 1)).TotalHours));
                case "mi": return (long)(Math.Floor((y - new DateTime(1900, 1, 1)).TotalMinutes) - Math.Floor((x - new DateTime(1900, 1, 1)).TotalMinutes));
                case "s": return (long)(Math.Floor((y - new DateTime(1900, 1, 1)).TotalSeconds) - Math.Floor((x - new DateTime(1900, 1, 1)).TotalSeconds));
                case "ms": return (long)(y - x).TotalMilliseconds;
                default: return (long)(y.Date - x.Date).TotalDays;
            }
        }

        public static object DatePart(object p, object d)
        {
            if (d == null) return null;
            var t = Tarih(d);
            switch (Bolum(p))
            {
                case "y": return (long)t.Year;
                case "q": return (long)((t.Month - 1) / 3 + 1);
                case "m": return (long)t.Month;
                case "dy": return (long)t.DayOfYear;
                case "wk": return (long)Inv.Calendar.GetWeekOfYear(t, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                // Weekday numbering is fixed at Sunday = 1 through Saturday = 7. SQL Server
                // numbers weekdays from the SET DATEFIRST setting, which this stub never reads.
                case "dw": return (long)t.DayOfWeek + 1;
                case "h": return (long)t.Hour;
                case "mi": return (long)t.Minute;
                case "s": return (long)t.Second;
                case "ms": return (long)t.Millisecond;
                default: return (long)t.Day;
            }
        }

        public static object DateName(object p, object d)
        {
            if (d == null) return null;
            var t = Tarih(d); string b = Bolum(p);
            if (b == "m") return t.ToString("MMMM", Inv);
            if (b == "dw") return t.ToString("dddd", Inv);
            return Metin(DatePart(p, d));
        }

        // CONVERT(type, value, style) / CAST(value AS type).
        public static object Cevir(object tipObj, object v, object stilObj)
        {
            if (v == null) return null;
            string tip = Metin(tipObj).ToUpperInvariant().Replace(" ", ""); int stil = stilObj == null ? 0 : (int)Sayi(stilObj);
            string ana = tip.Split('(')[0];
            int? boy = null, olcek = null;
            if (tip.Contains("("))
            {
                var ic = tip.Substring(tip.IndexOf('(') + 1).TrimEnd(')').Split(',');
                if (ic[0] != "MAX") boy = int.Parse(ic[0], Inv);
                if (ic.Length > 1) olcek = int.Parse(ic[1], Inv);
            }
            switch (ana)
            {
                case "INT": case "BIGINT": case "SMALLINT": case "TINYINT":
                    // A string such as '1.5' is truncated to 1 here. SQL Server fails that
                    // conversion of a varchar to an integer type.
                    if (v is string si) { si = si.Trim(); if (si.Length == 0) return 0L; if (!long.TryParse(si, NumberStyles.Integer, Inv, out long l)) return (long)Math.Truncate(double.Parse(si, NumberStyles.Float, Inv)); return l; }
                    return (long)Math.Truncate(Sayi(v));
                // Text other than '1' or 'true' gives 0 here. SQL Server fails on text such as
                // 'abc'.
                case "BIT": return Mantik(v) ? 1L : 0L;
                case "FLOAT": case "REAL": return Sayi(v);
                case "DECIMAL": case "NUMERIC": case "MONEY": case "SMALLMONEY":
                    {
                        decimal d = Ondalik(v); int sc = olcek ?? (ana.EndsWith("MONEY") ? 4 : 0);
                        d = Math.Round(d, sc, MidpointRounding.AwayFromZero);
                        // The precision in boy is never checked, and the result is a long or
                        // double rather than a decimal. SQL Server raises an arithmetic overflow
                        // when a value exceeds the precision.
                        return d == decimal.Truncate(d) && Math.Abs(d) < long.MaxValue ? (object)(long)d : (double)d;
                    }
                case "DATETIME": case "SMALLDATETIME": case "DATETIME2": case "DATETIMEOFFSET":
                    return Metin(Tarih(v, stil));
                case "DATE": return Metin(Tarih(v, stil).Date);
                case "TIME": return Tarih(v, stil).ToString("HH:mm:ss.fff", Inv);
                case "UNIQUEIDENTIFIER": return Metin(v).ToUpperInvariant();
                case "VARBINARY": case "BINARY": case "IMAGE": return v is byte[] ? v : Encoding.UTF8.GetBytes(Metin(v));
                default:
                    {
                        string s;
                        if (v is string sv && IsoTarihMi(sv, out var t) && sv.Length > 10 || v is string sv2 && sv2.Length == 10 && IsoTarihMi(sv2, out t) && stil != 0)
                            s = TarihYaz(t, stil);
                        else if (v is double dd) s = stil == 0 && Math.Abs(dd) >= 1e6 ? dd.ToString("0.#####e+0", Inv) : dd.ToString("0.##############", Inv);
                        else s = Metin(v);
                        if (boy.HasValue && s.Length > boy.Value) s = s.Substring(0, boy.Value);
                        else if (!boy.HasValue && !tip.Contains("(") && s.Length > 30 && ana != "NVARCHAR" && ana != "NTEXT" && ana != "TEXT") s = s.Substring(0, 30);
                        if ((ana == "CHAR" || ana == "NCHAR") && boy.HasValue) s = s.PadRight(boy.Value);
                        return s;
                    }
            }
        }

        static string TarihYaz(DateTime t, int stil)
        {
            switch (stil)
            {
                case 101: return t.ToString("MM/dd/yyyy", Inv);
                case 102: return t.ToString("yyyy.MM.dd", Inv);
                case 103: return t.ToString("dd/MM/yyyy", Inv);
                case 104: return t.ToString("dd.MM.yyyy", Inv);
                case 105: return t.ToString("dd-MM-yyyy", Inv);
                case 108: return t.ToString("HH:mm:ss", Inv);
                case 112: return t.ToString("yyyyMMdd", Inv);
                case 120: return t.ToString("yyyy-MM-dd HH:mm:ss", Inv);
                case 121: return t.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
                case 126: return t.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
                default: return t.ToString("MMM dd yyyy h:mmtt", Inv).Replace(" 0", "  ");
            }
        }

        public static void Kaydet(Sqlite db, Func<string> veritabani, Func<string, object> nesneNo)
        {
            db.Fonksiyon_("TSQL_ARTI", 2, a => Arti(a[0], a[1], false));
            db.Fonksiyon_("TSQL_EKSI", 2, a => Arti(a[0], a[1], true));
            db.Fonksiyon_("TSQL_CONVERT", 2, a => Cevir(a[0], a[1], null));
            db.Fonksiyon_("TSQL_CONVERT", 3, a => Cevir(a[0], a[1], a[2]));
            db.Fonksiyon_("TSQL_TARIH_DUZ", 1, a => { if (!(a[0] is string s)) return a[0]; try { return Metin(Tarih(s)); } catch { return s; } });
            db.Fonksiyon_("GETDATE", 0, a => Metin(DateTime.Now));
            db.Fonksiyon_("SYSDATETIME", 0, a => Metin(DateTime.Now));
            db.Fonksiyon_("GETUTCDATE", 0, a => Metin(DateTime.UtcNow));
            db.Fonksiyon_("NEWID", 0, a => Guid.NewGuid().ToString().ToUpperInvariant());
            db.Fonksiyon_("DATEADD", 3, a => DateAdd(a[0], a[1], a[2]));
            db.Fonksiyon_("DATEDIFF", 3, a => DateDiff(a[0], a[1], a[2]));
            db.Fonksiyon_("DATEPART", 2, a => DatePart(a[0], a[1]));
            db.Fonksiyon_("DATENAME", 2, a => DateName(a[0], a[1]));
            db.Fonksiyon_("YEAR", 1, a => DatePart("yy", a[0]));
            db.Fonksiyon_("MONTH", 1, a => DatePart("mm", a[0]));
            db.Fonksiyon_("DAY", 1, a => DatePart("dd", a[0]));
            db.Fonksiyon_("EOMONTH", 1, a => a[0] == null ? null : Metin(new DateTime(Tarih(a[0]).Year, Tarih(a[0]).Month, 1).AddMonths(1).AddDays(-1)));
            db.Fonksiyon_("LEN", 1, a => a[0] == null ? null : (object)(long)Metin(a[0]).TrimEnd(' ').Length);
            // Every non-binary value counts two bytes per character here. SQL Server counts one
            // byte per character for varchar, and for numbers it gives the storage size, such as 4
            // for int.
            db.Fonksiyon_("DATALENGTH", 1, a => a[0] == null ? null : (object)(long)(a[0] is byte[] b ? b.Length : Metin(a[0]).Length * 2));
            // A negative length gives an empty string here, and TSQL_RIGHT and SUBSTRING below do
            // the same. SQL Server raises an invalid length parameter error for all three.
            db.Fonksiyon_("TSQL_LEFT", 2, a => a[0] == null || a[1] == null ? null : Sol(Metin(a[0]), (int)Sayi(a[1])));
            db.Fonksiyon_("TSQL_RIGHT", 2, a => { if (a[0] == null || a[1] == null) return null; string s = Metin(a[0]); int n = Math.Max(0, (int)Sayi(a[1])); return n >= s.Length ? s : s.Substring(s.Length - n); });
            db.Fonksiyon_("SUBSTRING", 3, a => { if (a[0] == null) return null; string s = Metin(a[0]); int b = (int)Sayi(a[1]), n = (int)Sayi(a[2]); int son = Math.Min(s.Length, b - 1 + n); b = Math.Max(1, b); return son < b ? "" : s.Substring(b - 1, son - b + 1); });
            // The search is always case-insensitive, by ordinal comparison. SQL Server follows the
            // collation of the arguments.
            db.Fonksiyon_("CHARINDEX", 2, a => a[0] == null || a[1] == null ? null : (object)(long)(Metin(a[1]).IndexOf(Metin(a[0]), StringComparison.OrdinalIgnoreCase) + 1));
            db.Fonksiyon_("CHARINDEX", 3, a => a[0] == null || a[1] == null ? null : (object)(long)(Metin(a[1]).IndexOf(Metin(a[0]), Math.Min(Metin(a[1]).Length, Math.Max(0, (int)Sayi(a[2]) - 1)), StringComparison.OrdinalIgnoreCase) + 1));
            db.Fonksiyon_("UPPER", 1, a => a[0] == null ? null : Metin(a[0]).ToUpper(new CultureInfo("tr-TR")));
            db.Fonksiyon_("LOWER", 1, a => a[0] == null ? null : Metin(a[0]).ToLower(new CultureInfo("tr-TR")));
            db.Fonksiyon_("LTRIM", 1, a => a[0] == null ? null : Metin(a[0]).TrimStart(' '));
            db.Fonksiyon_("RTRIM", 1, a => a[0] == null ? null : Metin(a[0]).TrimEnd(' '));
            // A negative count throws from the string constructor here, where SQL Server returns
            // NULL. REPLICATE below also throws on a negative count, and it treats a NULL count as
            // 0, where SQL Server returns NULL.
            db.Fonksiyon_("SPACE", 1, a => a[0] == null ? null : new string(' ', (int)Sayi(a[0])));
            db.Fonksiyon_("REPLICATE", 2, a => a[0] == null ? null : string.Concat(Enumerable.Repeat(Metin(a[0]), (int)Sayi(a[1]))));
            db.Fonksiyon_("REVERSE", 1, a => a[0] == null ? null : new string(Metin(a[0]).Reverse().ToArray()));
            // A start one past the end, where b equals s.Length, appends a[3] here. SQL Server's
            // STUFF returns NULL when the start exceeds the string length, and also when the
            // length is negative.
            db.Fonksiyon_("STUFF", 4, a => { if (a[0] == null) return null; string s = Metin(a[0]); int b = (int)Sayi(a[1]) - 1, n = (int)Sayi(a[2]); if (b < 0 || b > s.Length) return null; return s.Substring(0, b) + Metin(a[3]) + s.Substring(Math.Min(s.Length, b + n)); });
            db.Fonksiyon_("ASCII", 1, a => a[0] == null || Metin(a[0]).Length == 0 ? null : (object)(long)Encoding.GetEncoding(1254).GetBytes(Metin(a[0]).Substring(0, 1))[0]);
            db.Fonksiyon_("NCHAR", 1, a => a[0] == null ? null : ((char)(int)Sayi(a[0])).ToString());
            db.Fonksiyon_("STR", 1, a => Str(a[0], 10, 0));
            db.Fonksiyon_("STR", 2, a => Str(a[0], (int)Sayi(a[1]), 0));
            db.Fonksiyon_("STR", 3, a => Str(a[0], (int)Sayi(a[1]), (int)Sayi(a[2])));
            db.Fonksiyon_("CONCAT", -1, a => string.Concat(a.Select(x => Metin(x) ?? "")));
            db.Fonksiyon_("FORMAT", 2, a => a[0] == null ? null : a[0] is string fs && IsoTarihMi(fs, out var ft) ? ft.ToString(Metin(a[1]), Inv) : Sayi(a[0]).ToString(Metin(a[1]), Inv));
            db.Fonksiyon_("ISNUMERIC", 1, a => a[0] != null && (SayiMi(a[0]) || double.TryParse(Metin(a[0]), NumberStyles.Float, Inv, out _)) ? 1L : 0L);
            db.Fonksiyon_("ISDATE", 1, a => { try { if (a[0] == null) return 0L; Tarih(a[0]); return 1L; } catch { return 0L; } });
            db.Fonksiyon_("FLOOR", 1, a => a[0] == null ? null : a[0] is long ? a[0] : Math.Floor(Sayi(a[0])));
            db.Fonksiyon_("CEILING", 1, a => a[0] == null ? null : a[0] is long ? a[0] : Math.Ceiling(Sayi(a[0])));
            db.Fonksiyon_("POWER", 2, a => a[0] == null ? null : (object)Math.Pow(Sayi(a[0]), Sayi(a[1])));
            db.Fonksiyon_("SQRT", 1, a => a[0] == null ? null : (object)Math.Sqrt(Sayi(a[0])));
            db.Fonksiyon_("ROUND", 3, a => a[0] == null ? null : (object)(Sayi(a[2]) != 0 ? Math.Truncate(Sayi(a[0]) * Math.Pow(10, Sayi(a[1]))) / Math.Pow(10, Sayi(a[1])) : Math.Round(Sayi(a[0]), (int)Sayi(a[1]), MidpointRounding.AwayFromZero)));
            db.Fonksiyon_("ROUND", 2, a => a[0] == null ? null : a[0] is long l && Sayi(a[1]) >= 0 ? (object)l : (object)(Sayi(a[1]) >= 0 ? Math.Round(Sayi(a[0]), (int)Sayi(a[1]), MidpointRounding.AwayFromZero) : Math.Round(Sayi(a[0]) / Math.Pow(10, -Sayi(a[1])), MidpointRounding.AwayFromZero) * Math.Pow(10, -Sayi(a[1]))));
            db.Fonksiyon_("DB_NAME", 0, a => veritabani());
            db.Fonksiyon_("OBJECT_ID", 1, a => nesneNo(Metin(a[0])));
            // The type argument is ignored. SQL Server's OBJECT_ID returns NULL when the object is
            // not of the given type.
            db.Fonksiyon_("OBJECT_ID", 2, a => nesneNo(Metin(a[0])));
            // Only these two properties answer here, with fixed strings. SQL Server gives real
            // values for its other valid property names, which all give null here.
            db.Fonksiyon_("SERVERPROPERTY", 1, a => Metin(a[0]).ToLowerInvariant() == "productversion" ? "11.0.3000.0" : Metin(a[0]).ToLowerInvariant() == "edition" ? "Express Edition" : null);
            // Netsis' own scalar function: turns its stored Turkish letters into Unicode; the stand-in stores Unicode already.
            db.Fonksiyon_("TRK", 1, a => a[0]);
        }

        static string Sol(string s, int n) { n = Math.Max(0, n); return n >= s.Length ? s : s.Substring(0, n); }
        static object Str(object v, int boy, int ond)
        {
            if (v == null) return null;
            string s = Math.Round(Sayi(v), ond, MidpointRounding.AwayFromZero).ToString("F" + ond, Inv);
            return s.Length > boy ? new string('*', boy) : s.PadLeft(boy);
        }
    }
}

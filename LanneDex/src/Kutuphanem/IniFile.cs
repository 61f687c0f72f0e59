/*
 * Reads and writes single values in an INI file at path by scanning its lines. Bolum recognises
 * section headers and Anahtar matches a key line and extracts its value. Both public methods track
 * the current section while they walk the file. Every write reads the whole file and rewrites all
 * of it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Kutuphanem
{
    /// <summary>
    /// The settings file in the Windows INI format ([section] lines, key=value lines), read and written here:
    /// section and key names match without regard to case, a missing file, section or key reads as "".
    /// </summary>
    public class IniFile
    {
        /// <summary>
        /// Must be set before any call. If it is null, File.Exists is false, so reads return "" and
        /// writes throw from File.WriteAllLines.
        /// </summary>
        public string path;

        public IniFile()
        {
        }

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        static bool Bolum(string satir, out string ad)
        {
            string s = satir.Trim();
            // A trimmed line of the form [name] is a header, and its inner text is trimmed as
            // well: "  [ Genel ] " gives "Genel", and "[]" gives an empty name.
            ad = s.Length > 1 && s[0] == '[' && s[s.Length - 1] == ']' ? s.Substring(1, s.Length - 2).Trim() : null;
            return ad != null;
        }

        static bool Anahtar(string satir, string anahtar, out string deger)
        {
            deger = null;
            // Only the first '=' splits the line, so "a=b=c" has key a and value "b=c". A line
            // without '=' is never a key.
            int esittir = satir.IndexOf('=');
            if (esittir < 0 || !string.Equals(satir.Substring(0, esittir).Trim(), anahtar, StringComparison.OrdinalIgnoreCase))
                return false;
            deger = satir.Substring(esittir + 1).Trim();
            // Removes one pair of surrounding double quotes, so "x y" in quotes reads as x y. A
            // single lone quote is kept.
            if (deger.Length > 1 && deger[0] == '"' && deger[deger.Length - 1] == '"')
                deger = deger.Substring(1, deger.Length - 2);
            return true;
        }

        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
                return "";
            string bolum = null, deger;
            // The first matching key in the section wins. Lines before the first header belong to
            // no section.
            foreach (string satir in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (Bolum(satir, out string ad))
                    bolum = ad;
                else if (string.Equals(bolum, Section, StringComparison.OrdinalIgnoreCase) && Anahtar(satir, Key, out deger))
                    return deger;
            }
            return "";
        }

        /// <summary>Sets the key's value, adding the key (at the end of its section) and the section when missing.</summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> satirlar = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
            string yeni = Key + "=" + Value;
            string bolum = null, deger;
            // Marks where a new key goes. It starts on the line after the matching header and
            // moves past each non-blank line of that section, so a new key lands before trailing
            // blank lines. For the lines [A], x=1, a blank line and [B], it ends at 2.
            int bolumSonu = -1;
            for (int i = 0; i < satirlar.Count; i++)
            {
                if (Bolum(satirlar[i], out string ad))
                    bolum = ad;
                else if (string.Equals(bolum, Section, StringComparison.OrdinalIgnoreCase))
                {
                    if (Anahtar(satirlar[i], Key, out deger))
                    {
                        // The first matching line is replaced as a whole, so its spacing and any
                        // quotes around the old value are dropped.
                        satirlar[i] = yeni;
                        File.WriteAllLines(path, satirlar, new UTF8Encoding(false));
                        return;
                    }
                    if (satirlar[i].Trim() != "")
                        bolumSonu = i + 1;
                }
                // Catches the header line itself, so an empty section still gets an insertion
                // point right after it.
                if (string.Equals(bolum, Section, StringComparison.OrdinalIgnoreCase) && bolumSonu < 0)
                    bolumSonu = i + 1;
            }
            // When the section is not in the file, the header and the key are appended at the end.
            if (bolumSonu < 0)
            {
                satirlar.Add("[" + Section + "]");
                satirlar.Add(yeni);
            }
            else
            {
                satirlar.Insert(bolumSonu, yeni);
            }
            // UTF8Encoding(false) writes without a byte order mark. Reading with Encoding.UTF8
            // accepts files with or without one.
            File.WriteAllLines(path, satirlar, new UTF8Encoding(false));
        }
    }
}

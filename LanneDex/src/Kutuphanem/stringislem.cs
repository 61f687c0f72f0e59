using System;
using System.Data;

namespace Kutuphanem
{
    public class stringislem
    {
        /// <summary>The last uzunluk characters (the whole text when it is shorter): ("000" + "5", 3) gives "005".</summary>
        public static string Sagdan(string yazi, int uzunluk) => yazi.Length <= uzunluk ? yazi : yazi.Substring(yazi.Length - uzunluk);

        public static string Soldan(string yazi, int uzunluk) => yazi.Length <= uzunluk ? yazi : yazi.Substring(0, uzunluk);

        /// <summary>The text before the first karakter: ("5-1", '-') gives "5"; the whole text when karakter is not in it.</summary>
        public static string karekterekadar(string yazi, char karakter)
        {
            try
            {
                return yazi.IndexOf(karakter) < 0 ? yazi : yazi.Substring(0, yazi.IndexOf(karakter));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>The text after the first karakter: ("5-1", '-') gives "1"; the whole text when karakter is not in it.</summary>
        public static string karakterdensonrası(string yazi, char karakter)
        {
            try
            {
                return yazi.Substring(yazi.IndexOf(karakter) + 1);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>Copied grid text (lines, cells split by tabs) as a table; empty lines are skipped.</summary>
        public static DataTable yazıyı_DataTableDonustur(string yazi)
        {
            DataTable tablo = new DataTable();
            foreach (string satir in yazi.Replace("\r", "").Split('\n'))
            {
                if (satir.Trim() == "")
                    continue;
                string[] hucreler = satir.Split('\t');
                while (tablo.Columns.Count < hucreler.Length)
                    tablo.Columns.Add("Kolon" + tablo.Columns.Count);
                tablo.Rows.Add(hucreler);
            }
            return tablo;
        }
    }
}

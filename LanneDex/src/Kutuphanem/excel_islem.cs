using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Ionic.Zip;

namespace Kutuphanem
{
    /// <summary>
    /// Reads cells of .xlsx workbooks (the Office Open XML zip, read with DotNetZip) without Excel:
    /// excel_dosya_ac loads a workbook, the readers take it by path (loading it when it is not open), excel_kapat drops it.
    /// Numeric cells come back as numbers (double) in the readers' tables; a single cell comes back as its text in the current culture's form.
    /// </summary>
    public class excel_islem
    {
        static readonly Dictionary<string, List<Dictionary<string, object>>> acikDosyalar = new Dictionary<string, List<Dictionary<string, object>>>(StringComparer.OrdinalIgnoreCase);
        static readonly XNamespace ns = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        static readonly XNamespace nsR = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        static XDocument Oku(ZipFile zip, string ad)
        {
            ZipEntry giris = zip[ad];
            if (giris == null)
                return null;
            using (MemoryStream akis = new MemoryStream())
            {
                giris.Extract(akis);
                akis.Position = 0;
                return XDocument.Load(akis);
            }
        }

        static string Metin(XElement e) => string.Concat(e.Descendants(ns + "t").Select(t => t.Value));

        public static void excel_dosya_ac(string dosya)
        {
            var sayfalar = new List<Dictionary<string, object>>();
            using (ZipFile zip = ZipFile.Read(dosya))
            {
                XDocument paylasilan = Oku(zip, "xl/sharedStrings.xml");
                List<string> metinler = paylasilan == null ? new List<string>() : paylasilan.Root.Elements(ns + "si").Select(Metin).ToList();
                XDocument iliskiler = Oku(zip, "xl/_rels/workbook.xml.rels");
                foreach (XElement sayfa in Oku(zip, "xl/workbook.xml").Root.Descendants(ns + "sheet"))
                {
                    string id = (string)sayfa.Attribute(nsR + "id");
                    string hedef = iliskiler.Root.Elements().First(r => (string)r.Attribute("Id") == id).Attribute("Target").Value;
                    hedef = hedef.StartsWith("/") ? hedef.Substring(1) : "xl/" + hedef;
                    var hucreler = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    foreach (XElement c in Oku(zip, hedef).Root.Descendants(ns + "c"))
                    {
                        string tur = (string)c.Attribute("t"), v = (string)c.Element(ns + "v");
                        object deger;
                        if (tur == "s")
                            deger = metinler[int.Parse(v)];
                        else if (tur == "inlineStr")
                            deger = Metin(c);
                        else if (tur == null || tur == "n")
                            deger = v == null ? "" : double.Parse(v, CultureInfo.InvariantCulture);
                        else
                            deger = v ?? "";
                        hucreler[(string)c.Attribute("r")] = deger;
                    }
                    sayfalar.Add(hucreler);
                }
            }
            acikDosyalar[dosya] = sayfalar;
        }

        public static void excel_kapat(bool kaydet, string dosya)
        {
            acikDosyalar.Remove(dosya);
        }

        static Dictionary<string, object> Sayfa(string dosya, int sayfaNo)
        {
            if (!acikDosyalar.ContainsKey(dosya))
                excel_dosya_ac(dosya);
            return acikDosyalar[dosya][sayfaNo - 1];
        }

        /// <summary>Column letters of a 1-based column number: 1 "A", 27 "AA".</summary>
        static string Sutun(int no)
        {
            string harf = "";
            for (; no > 0; no = (no - 1) / 26)
                harf = (char)('A' + (no - 1) % 26) + harf;
            return harf;
        }

        /// <summary>The text of one cell ("B3" form), numbers in the current culture's form; "" when the cell is empty.</summary>
        public static string Excel_Oku_tek_hucre(string dosya, int sayfaNo, string hucre)
        {
            return Sayfa(dosya, sayfaNo).TryGetValue(hucre.Trim(), out object deger) ? Convert.ToString(deger, CultureInfo.CurrentCulture) : "";
        }

        /// <summary>
        /// The given 1-based columns, a table column (of object: numeric cells as double, others as text) each, from row baslangicSatiri on; reading stops at the first row whose
        /// cell in sutunlar[kontrolSutunu] is empty, or after enFazlaSatir rows.
        /// </summary>
        public static DataTable Excel_Oku_belli_sutun_otosatirson(string dosya, int sayfaNo, int[] sutunlar, int kontrolSutunu, int baslangicSatiri, int enFazlaSatir)
        {
            Dictionary<string, object> hucreler = Sayfa(dosya, sayfaNo);
            DataTable tablo = new DataTable();
            foreach (int sutun in sutunlar)
                tablo.Columns.Add(Sutun(sutun), typeof(object));
            for (int satir = Math.Max(baslangicSatiri, 1); satir < Math.Max(baslangicSatiri, 1) + enFazlaSatir; satir++)
            {
                object[] degerler = sutunlar.Select(s => hucreler.TryGetValue(Sutun(s) + satir, out object d) ? d : "").ToArray();
                if (Convert.ToString(degerler[kontrolSutunu], CultureInfo.CurrentCulture).Trim() == "")
                    break;
                tablo.Rows.Add(degerler);
            }
            return tablo;
        }

        /// <summary>The same reading; the program called it where it went through the Excel application.</summary>
        public static DataTable Excel_Oku_belli_sutun_otosatirson_application(string dosya, int sayfaNo, int[] sutunlar, int kontrolSutunu, int baslangicSatiri, int enFazlaSatir)
        {
            return Excel_Oku_belli_sutun_otosatirson(dosya, sayfaNo, sutunlar, kontrolSutunu, baslangicSatiri, enFazlaSatir);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Kutuphanem
{
    public static class EntityGerecleri
    {
        /// <summary>A query's rows as a table: one column a public property (nullable types as their base type), null as DBNull.
        /// The columns come with the first row: an empty result gives a table with no columns, which the callers then fill in themselves.</summary>
        public static DataTable LINQToDataTable<T>(this IEnumerable<T> liste)
        {
            DataTable tablo = new DataTable();
            LINQToDataTable(liste, tablo);
            return tablo;
        }

        /// <summary>Refills the given table in place (the grid bound to it keeps it): rows cleared, missing columns added with the first row.</summary>
        public static void LINQToDataTable<T>(this IEnumerable<T> liste, DataTable tablo)
        {
            PropertyInfo[] ozellikler = typeof(T).GetProperties();
            tablo.Rows.Clear();
            foreach (T kayit in liste)
            {
                foreach (PropertyInfo ozellik in ozellikler)
                {
                    if (!tablo.Columns.Contains(ozellik.Name))
                        tablo.Columns.Add(ozellik.Name, Nullable.GetUnderlyingType(ozellik.PropertyType) ?? ozellik.PropertyType);
                }
                DataRow satir = tablo.NewRow();
                foreach (PropertyInfo ozellik in ozellikler)
                    satir[ozellik.Name] = ozellik.GetValue(kayit, null) ?? DBNull.Value;
                tablo.Rows.Add(satir);
            }
        }

        public static byte[] ConvertImageToByteArray(PictureBox resimKutusu) => ConvertImageToByteArray(resimKutusu.Image);

        /// <summary>The image as PNG bytes; null for no image.</summary>
        public static byte[] ConvertImageToByteArray(Image resim)
        {
            if (resim == null)
                return null;
            using (MemoryStream akis = new MemoryStream())
            {
                new Bitmap(resim).Save(akis, ImageFormat.Png);
                return akis.ToArray();
            }
        }

        /// <summary>The stored bytes as an image; null for none.</summary>
        public static Image ByteToImage(byte[] veri)
        {
            if (veri == null || veri.Length == 0)
                return null;
            using (MemoryStream akis = new MemoryStream(veri))
                return new Bitmap(Image.FromStream(akis));
        }
    }
}

/*
 * Gives every Double or Decimal column of a DataTable a two-decimal numeric display format in a
 * DevExpress GridView, matching table columns to grid columns by position; other column types keep
 * their formatting.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;

namespace LanneDex
{
    class DevexpressOrtak
    {
       public static  void GridviewKolonlariAyarla(DataTable tablo , GridView gridview)
        {
            // Index c addresses both collections, so the grid's columns must already exist in the
            // table's order.
            for (int c = 0; c < tablo.Columns.Count; c++)
            {
                // Only exact Double or Decimal types qualify; integer and other numeric types are
                // skipped.
                if (tablo.Columns[c].DataType == System.Type.GetType("System.Double") || tablo.Columns[c].DataType == System.Type.GetType("System.Decimal"))
                {
                    //Eğer para kolonuysa, para kolonu ayarı verir
                    if ((tablo.Columns[c].ColumnName.Contains("Tutar") || tablo.Columns[c].ColumnName.Contains("Fiyat") || tablo.Columns[c].ColumnName.Contains("Net") || tablo.Columns[c].ColumnName.Contains("Brüt") || tablo.Columns[c].ColumnName.Contains("Brut") || tablo.Columns[c].ColumnName.Contains("İsk") || tablo.Columns[c].ColumnName.Contains("isk")) || tablo.Columns[c].ColumnName.Contains("net"))
                    {
                        // "N2" shows 1234.5 as 1,234.50 under a culture with comma grouping.
                        gridview.Columns[c].DisplayFormat.FormatType = FormatType.Numeric;
                        gridview.Columns[c].DisplayFormat.FormatString = "N2";
                    }
                    else
                    {
                        gridview.Columns[c].DisplayFormat.FormatType = FormatType.Numeric;
                        gridview.Columns[c].DisplayFormat.FormatString = "N2";
                    }
                }

            }

        }
    }
}

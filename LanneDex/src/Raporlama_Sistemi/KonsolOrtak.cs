using System.Data;
using DevExpress.XtraCharts;

namespace LanneDex.Raporlama_Sistemi
{
    /// <summary>Yönetici konsollarının ortak parçası: tablodan grafik (grafikyap_datatabledenpasta'nın her görünüm türü için olanı).</summary>
    internal static class KonsolOrtak
    {
        /// <summary>İlk kolon argüman, ikinci kolon değer olarak tek seri çizer.</summary>
        public static void GrafikYap(ChartControl grafik, DataTable tablo, ViewType tur)
        {
            grafik.Series.Clear();
            if (tablo == null || tablo.Columns.Count < 2) return;
            Series seri = new Series { Name = tablo.Columns[1].ColumnName };
            seri.ChangeView(tur);
            seri.DataSource = tablo;
            seri.ArgumentDataMember = tablo.Columns[0].ColumnName;
            seri.ArgumentScaleType = ScaleType.Auto;
            seri.ValueDataMembers.AddRange(new string[] { tablo.Columns[1].ColumnName });
            grafik.Series.Add(seri);
        }
    }
}

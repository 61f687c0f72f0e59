/*
 * Fills the stock report's group grid, its chart table and the total boxes. tumunuraporla empties
 * the group table, the chart table and the group grid, starts the marquee and runs
 * StokDurumhesaplaLogo on a new thread, so those rows are filled by that method.
 * UrunGrubuSatiriEkle adds one group row and its chart row, HareketGormeyenEkle adds one idle item
 * row, and ToplamlariYaz writes the totals. Stock days are gross stock divided by daily sales,
 * rounded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraCharts;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluStokLogo
    {
        /// <summary>Stok durumunu (Logo) ayrı iş parçacığında yeniden hesaplar.</summary>
        private void tumunuraporla()
        {
            // Clearing comes before the thread starts, so a new run never appends to the rows of
            // the previous one.
            tablografikurungrubu.Rows.Clear();
            tablotumgrup.Rows.Clear();
            dataGridViewUrunStogu.Rows.Clear();
            marqueeProgressBarControl1.Properties.Stopped = false;
            new Thread(StokDurumhesaplaLogo).Start();
        }

        private void grafikyap_datatableden(ChartControl grafik, DataTable tablo, ViewType tur)
        {
            KonsolOrtak.GrafikYap(grafik, tablo, tur);
        }

        /// <summary>Bir malzeme grubunun satırı: brüt ve net stok tutarı, satış hızına göre stok günü; grafiğe net tutar.</summary>
        private void UrunGrubuSatiriEkle(string grupadi, double brut, double net, double gunlukSatis)
        {
            // A row is skipped only when the name is empty and both amounts are zero; a group
            // named "" with net 5 still gets a row.
            if (grupadi == "" && brut == 0 && net == 0) return;
            DataGridViewRow r = dataGridViewUrunStogu.Rows[dataGridViewUrunStogu.Rows.Add()];
            r.Cells[0].Value = grupadi;
            r.Cells[1].Value = brut;
            r.Cells[2].Value = net;
            // Gross 12000 with daily sales 400 gives 30 days. With zero sales the cell stays empty
            // instead of holding the infinity a double division would give.
            if (gunlukSatis != 0) r.Cells[3].Value = Math.Round(brut / gunlukSatis, 0);
            tablografikurungrubu.Rows.Add(grupadi, net);
        }

        /// <summary>15 günden uzun süredir satılmamış, stoğu olan malzeme; 8. kolon grubudur (grup filtresi onu okur).</summary>
        private void HareketGormeyenEkle(string kod, string adi, double miktar, double tutar, string birim, DateTime sonSatis, string grupadi)
        {
            // The day count is today minus the last sale date, truncated to whole days. The
            // description column is always empty, and the group name goes in at index 8.
            dataGridViewhareketgormeyenler.Rows.Add(adi, miktar, tutar, birim, sonSatis.ToShortDateString(), (int)(DateTime.Today - sonSatis).TotalDays, kod, "", grupadi);
        }

        private void ToplamlariYaz(double net, double brut, int urunsayisi, double gunlukSatis)
        {
            textEditTotalNetStok.Text = net.ToString("N2");
            textEditTotalBrutStok.Text = brut.ToString("N2");
            textEditTotalUruncesidi.Text = urunsayisi.ToString();
            // Uses the same formula as the group rows, and is empty when sales are zero.
            textEditStokGunu.Text = gunlukSatis == 0 ? "" : Math.Round(brut / gunlukSatis, 0).ToString();
        }
    }
}

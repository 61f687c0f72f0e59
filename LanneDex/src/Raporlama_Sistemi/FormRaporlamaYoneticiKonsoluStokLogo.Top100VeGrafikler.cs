  /*
   * Helpers for a reporting form: they write status text on a marquee progress bar, fill a grid
   * with the top 100 rows by NetTutar from tablotumgrup, draw a bar chart and a pie chart from
   * tablografikurungrubu, add a bold red total row under the grid of items with no movement, and
   * start the two timers. Every method reads or writes fields and controls of the form, so the
   * tables must be filled before the grid and chart methods run.
   */
  using System;
  using System.Data;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;
  using DevExpress.XtraGrid;
  using Kutuphanem;
  using DevExpress.XtraBars;
  using DevExpress.XtraEditors.Repository;
  using System.Data.SqlClient;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraCharts;

  namespace LanneDex.Raporlama_Sistemi
  {
      public partial class FormRaporlamaYoneticiKonsoluStokLogo : Form
      {
      private void VeriAliniyorGoster()
        {
        marqueeProgressBarControl1.EditValue = "Veri Alınıyor..";
        }


      private void Top100Doldur()
      {
      DataTable tablogrupsesiz = new DataTable();
      // An empty filter selects every row, sorted by NetTutar from largest to smallest. With no
      // rows, the new empty table stays and no grid rows are added.
      DataRow[] siraliSatirlar = tablotumgrup.Select("", "NetTutar DESC");
      if (siraliSatirlar.Length != 0)
      {
      tablogrupsesiz = siraliSatirlar.CopyToDataTable();
      }
      int adet = tablogrupsesiz.Rows.Count;
      // Caps the count: 250 sorted rows give 100 grid rows, while 40 rows give 40.
      if (adet > 100)
      {
      adet = 100;
      }
      dataGridViewtop100.Rows.Clear();
      for (int i = 0; i < adet; i++)
      {
            // Values are taken by column position in the order 2, 6, 5, 8, 7, 1, 0, so reordering
            // the source columns changes what each grid column shows.
            dataGridViewtop100.Rows.Add(tablogrupsesiz.Rows[i][2], tablogrupsesiz.Rows[i][6], tablogrupsesiz.Rows[i][5], tablogrupsesiz.Rows[i][8], tablogrupsesiz.Rows[i][7], tablogrupsesiz.Rows[i][1], tablogrupsesiz.Rows[i][0]);

      }
      }

      private void UrunGrubuGrafikCiz()
      {
      grafikyap_datatableden(chartControl1, tablografikurungrubu, ViewType.Bar);
      }

      private void StokPayiGrafikCiz()
      {
      grafikyap_datatableden(chartControlstokpay, tablografikurungrubu, ViewType.Pie);
      }

      private void HareketGormeyenlerToplamEkle()
      {

      dataGridViewhareketgormeyenler.Rows.Add();

      dataGridViewhareketgormeyenler.Rows[dataGridViewhareketgormeyenler.Rows.Count - 1].Cells[0].Value = "Genel Toplam";

      // The bold font is built from the row template of dataGridViewUrunStogu, not from this grid.
      dataGridViewhareketgormeyenler.Rows[dataGridViewhareketgormeyenler.Rows.Count - 1].Cells[0].Style.Font = new Font(dataGridViewUrunStogu.RowTemplate.DefaultCellStyle.Font.FontFamily, dataGridViewUrunStogu.RowTemplate.DefaultCellStyle.Font.Size, FontStyle.Bold);
      dataGridViewhareketgormeyenler.Rows[dataGridViewhareketgormeyenler.Rows.Count - 1].Cells[0].Style.ForeColor = Color.Red;




      // These calls run only after the "Genel Toplam" row has been added, with column indexes 1
      // and 2.
      datagridislem.datagrid_sutun_alttopla(dataGridViewhareketgormeyenler, 1, Color.Red, Color.Black, true);
      datagridislem.datagrid_sutun_alttopla(dataGridViewhareketgormeyenler, 2, Color.Red, Color.Black, true);


      }

      private void ZamanlayicilariBaslat()
      {
      timer1.Start();
      try
      {
      // timer2 is stopped before it is started, and any exception from either call is ignored so
      // the method goes on.
      timer2.Stop();
      }
      catch
      {
      }
      try
      {
      timer2.Start();
      }
      catch
      {
      }
      }

      private void TamamlandiGoster()
      {

      marqueeProgressBarControl1.Properties.Stopped = true;
      // The current local time is added to the text in DateTime's default string format.
      marqueeProgressBarControl1.EditValue = "Tamamlandı. :" + DateTime.Now;
      }

      private void ZamanlayicilariYenidenBaslat()
      {
      timer1.Start();
      try
      {
            timer2.Stop();
      }
      catch
      {

      }
      try
      {
            timer2.Start();
      }
      catch
      {

      }
      }
      private delegate void EmptyDelegate();
      }
  }

/*
 * Runs the sales console: on load it sets the date range and timers, fills the branch list when a
 * branch picker is used, and runs all reports. The Logo product-group report fetches its data,
 * then fills the grid, totals row and chart on the UI thread through Invoke. After that it starts
 * a thread for the top-100 list, which Netsis and Logo share through Top100Doldur. Cell values go
 * through Sayi, and any exception ends a report method with no message.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraCharts;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluSatis
    {
        /// <summary>Açılışta yılbaşından bugüne raporlar (Satış Yönetici Konsolu 2'nin açılışı gibi); Netsis'te şubeler listelenir.</summary>
        private void FormRaporlamaYoneticiKonsoluSatis_Load(object sender, EventArgs e)
        {
            // This property is static, so it turns off the cross-thread access check for all
            // controls in the process, not only this form's.
            CheckForIllegalCrossThreadCalls = false;
            dateEdit1.DateTime = new DateTime(DateTime.Today.Year, 1, 1);
            dateEdit2.DateTime = DateTime.Today;
            numericUpDown1.Value = 60;
            // timer1 ticks every minute and timer2 every second. Stopping before Start restarts
            // timer2's count.
            timer1.Interval = 60000;
            timer2.Interval = 1000;
            timer2.Stop();
            timer2.Start();
            kalanzamansaniye = "0";
            kalanzamandakika = "0";
            radioButtonBuay.Checked = true;
            // For program types 1 and 2 the branch picker is hidden; for any other type, branches
            // are loaded into it.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                comboBoxEditNetsisSubeler.Visible = false;
                labelControlnetsissube.Visible = false;
            }
            else
            {
                // Codes -1 and 32767 are excluded, and only codes in BolumNo are kept.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(tablosube, "SELECT SUBE_KODU,DBO.TRK( UNVAN) FROM TBLSUBELER WHERE SUBE_KODU NOT IN (-1,32767) AND SUBE_KODU IN (" + FormMenu.BolumNo + ") ");
                foreach (DataRow row in tablosube.Rows)
                    comboBoxEditNetsisSubeler.Properties.Items.Add(row[0].ToString() + "-" + row[1].ToString());
            }
            tumunuraporla();
        }

        private void grafikyap_datatableden(ChartControl grafik, DataTable tablo, ViewType tur)
        {
            KonsolOrtak.GrafikYap(grafik, tablo, tur);
        }

        /// <summary>Ürün grubu satışlarının Logo hali: UrunGrupSatishesapla ile aynı tablo ve grafik, sonra ilk 100.</summary>
        private void UrunGrupSatishesaplaLogo()
        {
            try
            {
                // The source columns are 0 name, 1 net amount, 2 point count, 3 product variety, 4
                // code and 5 KDV-inclusive amount.
                DataTable dt = SatisKonsolOrtak.UrunGrupLogo(dateEdit1.DateTime, dateEdit2.DateTime);
                tablografikurungrubu.Columns.Clear();
                tablografikurungrubu.Columns.Add("Urun Grubu");
                tablografikurungrubu.Columns.Add("Tutar", typeof(double));
                Invoke(new EmptyDelegate(delegate
                {
                    dataGridViewUrunSatis.Rows.Clear();
                    double toplam = 0, geneltoplam = 0;
                    foreach (DataRow satir in dt.Rows)
                    {
                        double tutar = Sayi(satir[1]), nokta = Sayi(satir[2]), uruncesidi = Sayi(satir[3]), genel = Sayi(satir[5]);
                        toplam += tutar;
                        geneltoplam += genel;
                        tablografikurungrubu.Rows.Add(satir[0].ToString(), tutar);
                        DataGridViewRow r = dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Add()];
                        r.Cells[0].Value = satir[0].ToString();
                        r.Cells[1].Value = tutar;
                        r.Cells[2].Value = genel;
                        // Zero counts leave their cell blank.
                        if (nokta != 0) r.Cells[3].Value = nokta;
                        if (uruncesidi != 0) r.Cells[4].Value = uruncesidi;
                        r.Cells[5].Value = satir[4].ToString();
                    }
                    DataGridViewRow t = dataGridViewUrunSatis.Rows[dataGridViewUrunSatis.Rows.Add()];
                    t.Cells[0].Value = "Genel Toplam";
                    t.Cells[1].Value = toplam;
                    t.Cells[2].Value = geneltoplam;
                    t.DefaultCellStyle.ForeColor = Color.Red;
                    grafikyap_datatableden(chartControl1, tablografikurungrubu, ViewType.Bar);
                }));
                // Invoke blocks until the delegate has run, so the product-group grid is filled
                // before the top-100 thread starts.
                new Thread(Top100ListeleLogo).Start();
            }
            catch (Exception)
            {
            }
        }

        static double Sayi(object deger)
        {
            double d;
            // DBNull and null become "" here, fail to parse and give 0. The parse uses the current
            // culture.
            return double.TryParse(Convert.ToString(deger), out d) ? d : 0;
        }

        private void Top100Listele()
        {
            Top100Doldur(false);
        }

        private void Top100ListeleLogo()
        {
            Top100Doldur(true);
        }

        /// <summary>İlk 100 ürün ya da cari (radioButtonUrun) tabloya, ilk 24'ü grafiğe; en altta toplam (Satış Yönetici Konsolu 2'deki Top100Listele gibi).</summary>
        void Top100Doldur(bool logo)
        {
            try
            {
                // A branch filter applies only for Netsis and only when an entry other than "Tümü"
                // (index 0) is selected.
                string sube = !logo && comboBoxEditNetsisSubeler.SelectedIndex > 0 ? tablosube.Rows[comboBoxEditNetsisSubeler.SelectedIndex - 1][0].ToString() : "";
                DataTable tablo = SatisKonsolOrtak.Top100(dateEdit1.DateTime, dateEdit2.DateTime, radioButtonUrun.Checked, logo, sube);
                tablografiktop100.Columns.Clear();
                tablografiktop100.Columns.Add(radioButtonUrun.Checked ? "Urun" : "Cari");
                tablografiktop100.Columns.Add("Tutar", typeof(double));
                Invoke(new EmptyDelegate(delegate
                {
                    dataGridViewTop25.Rows.Clear();
                    double toplam = 0;
                    for (int i = 0; i < tablo.Rows.Count; i++)
                    {
                        double tutar = Sayi(tablo.Rows[i][1]), nokta = Sayi(tablo.Rows[i][2]);
                        toplam += tutar;
                        // Every row goes to the grid and into the total, but only the first 24 are
                        // charted. For example, 100 rows give 101 grid rows and 24 bars.
                        if (i < 24) tablografiktop100.Rows.Add(tablo.Rows[i][0].ToString(), tutar);
                        DataGridViewRow r = dataGridViewTop25.Rows[dataGridViewTop25.Rows.Add()];
                        r.Cells[0].Value = tablo.Rows[i][0].ToString();
                        r.Cells[1].Value = tutar;
                        if (nokta != 0) r.Cells[2].Value = nokta;
                    }
                    DataGridViewRow t = dataGridViewTop25.Rows[dataGridViewTop25.Rows.Add()];
                    t.Cells[0].Value = "Genel Toplam";
                    t.Cells[1].Value = toplam;
                    t.DefaultCellStyle.ForeColor = Color.Red;
                    grafikyap_datatableden(chartControl3, tablografiktop100, ViewType.Bar);
                }));
            }
            catch (Exception)
            {
            }
        }
    }
}

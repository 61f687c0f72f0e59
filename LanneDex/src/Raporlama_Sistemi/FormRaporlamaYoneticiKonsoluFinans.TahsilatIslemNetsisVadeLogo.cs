/*
 * Builds the finance console's receivables-aging reports: one grid row per salesperson, with open
 * amounts split into day bands and a bar chart of the overdue part. Each report method first
 * builds one SQL query with a correlated subquery per band and fills a DataTable from it. It then
 * rebuilds the grid, the group header rows, the "Genel Toplam" row and the chart inside an Invoke
 * delegate on the UI thread. Both report methods clear and refill the shared tablografik, so the
 * chart shows whichever report ran last. The top-100 writer copies prepared rows into its grid and
 * appends a total row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using Kutuphanem;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluFinans
    {
        /// <summary>İlk 100 cari tablosunu (cari adı, 7 vade dilimi, toplam, grup) satır satır tabloya yazar; 13. kolon detay menülerinin okuduğu cari adıdır.</summary>
        private void GunuGecCariTop100Yaz(DataTable tablo)
        {
            foreach (DataRow satir in tablo.Rows)
            {
                int r = dataGridViewGunuGecCariTop100.Rows.Add();
                // Source column k goes to grid column k-1, so source column 0 is skipped. The
                // second bound stops the copy early when the table has fewer than 11 columns.
                for (int k = 1; k <= 10 && k < tablo.Columns.Count; k++)
                    dataGridViewGunuGecCariTop100.Rows[r].Cells[k - 1].Value = satir[k];
                // Column 13 is read by name, whatever position cariisim has in the source table.
                dataGridViewGunuGecCariTop100.Rows[r].Cells[13].Value = satir["cariisim"];
            }
            // Runs once, after every data row has been added.
            GunuGecCariToplamEkle();
        }

        /// <summary>
        /// Netsis işlem tarihine göre açık alacaklar, plasiyer bazında (tahsilatraporlaIslemLogo'nun Netsis karşılığı; hareket
        /// ya da cari kart plasiyeri tahsilatraporla'daki gibi CariPlasiyerBazli'ya göre): 0-15 ... 90+ gün dilimleri, 30 günü
        /// geçen, toplam bakiye; 9. hücre detay menüsünün okuduğu plasiyer kodu.
        /// </summary>
        private void tahsilatraporlaIslem()
        {
            tablografik.Columns.Clear();
            tablografik.Columns.Add("Plasiyer");
            tablografik.Columns.Add("Tutar", typeof(double));
            tablografik.Rows.Clear();
            // With both boxes checked or both unchecked, no type filter is applied. With only
            // Alicilar checked the filter is 'A', and with only Saticilar it is 'S','D'.
            string tip = checkBoxAlicilar.Checked == checkBoxSaticilar.Checked ? "" : checkBoxAlicilar.Checked ? "'A'" : "'S','D'";
            // PLA is the outer TBLCARIPLASIYER row. When CariPlasiyerBazli is set, movements match
            // by the account card's salesperson; otherwise they match by the movement's own
            // PLASIYER_KODU.
            string cari = CariPlasiyerBazli
                ? "CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE PLASIYER_KODU=PLA.PLASIYER_KODU" + (tip == "" ? "" : " AND CARI_TIP IN(" + tip + ")") + ")"
                : "PLASIYER_KODU=PLA.PLASIYER_KODU" + (tip == "" ? "" : " AND CARI_KOD IN(SELECT CARI_KOD FROM TBLCASABIT WHERE CARI_TIP IN(" + tip + "))");
            // Band d covers days above sinir[d] and below sinir[d+1]+1: 1-15, 16-30, 31-45, 46-90,
            // and over 90 for the last, open-ended band. A movement dated on @tarih itself (0
            // days) falls in no band.
            int[] sinir = { 0, 15, 30, 45, 90 };
            string sorgu = "SELECT [Kodu]=PLASIYER_KODU,[Adi]=DBO.TRK(PLASIYER_ACIKLAMA)";
            for (int d = 0; d < sinir.Length; d++)
                sorgu += ",[D" + d + "]=(SELECT SUM(BORC-KAPATILMIS_TUTAR) FROM TBLCAHAR WHERE " + cari + " AND BORC>0 AND DATEDIFF(dd,TARIH,@tarih)>" + sinir[d] +
                    (d < sinir.Length - 1 ? " AND DATEDIFF(dd,TARIH,@tarih)<" + (sinir[d + 1] + 1) : "") + ")";
            // Total nets BORC-ALACAK over all movements with no date or open-debt filter, so it
            // need not equal the sum of the bands.
            sorgu += ",[Total]=(SELECT SUM(BORC-ALACAK) FROM TBLCAHAR WHERE " + cari + ")";
            // Ordering by GRUPKODU keeps each group's rows together, which the header-row logic
            // below relies on.
            sorgu += ",[Grup]=DBO.TRK(GRUPKODU) FROM TBLCARIPLASIYER PLA ORDER BY GRUPKODU,PLASIYER_KODU";
            SqlCommand komut = new SqlCommand(sorgu);
            komut.Parameters.AddWithValue("@tarih", dateTimePicker1.Value.Date);
            DataTable tablo = new DataTable();
            // The query runs before Invoke, so only the grid and chart work happens on the UI
            // thread.
            Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(tablo, komut, false);
            Invoke(new EmptyDelegate(delegate
            {
                dataGridViewTahsilatAcik.Visible = false;
                dataGridViewTahsilatIslemTarih.Visible = true;
                dataGridViewTahsilatIslemTarih.Rows.Clear();
                string grupadi = "";
                foreach (DataRow satir in tablo.Rows)
                {
                    // grupadi starts as "", so when the first group's name is empty it gets no
                    // header row.
                    if (grupadi != satir["Grup"].ToString())
                    {
                        grupadi = satir["Grup"].ToString();
                        dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Add()].Cells[0].Value = grupadi;
                    }
                    DataGridViewRow r = dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Add()];
                    r.Cells[1].Value = satir["Adi"].ToString();
                    // The detail menu reads the salesperson code from cell 9.
                    r.Cells[9].Value = satir["Kodu"].ToString();
                    r.Cells[10].Value = grupadi;
                    double[] tutar = new double[sinir.Length];
                    for (int d = 0; d < sinir.Length; d++)
                    {
                        // A subquery with no matching rows returns NULL, which counts as 0. Zero
                        // bands leave their cell blank.
                        tutar[d] = satir["D" + d] == DBNull.Value ? 0 : Convert.ToDouble(satir["D" + d]);
                        if (tutar[d] != 0) r.Cells[2 + d].Value = tutar[d];
                    }
                    // Bands 2 to 4 give the over-30-days figure. For example, 100 + 50 + 25 in the
                    // 31-45, 46-90 and 90+ bands gives 175, and that figure is also charted.
                    r.Cells[7].Value = tutar[2] + tutar[3] + tutar[4];
                    r.Cells[8].Value = satir["Total"] == DBNull.Value ? 0 : Convert.ToDouble(satir["Total"]);
                    tablografik.Rows.Add(satir["Adi"].ToString(), tutar[2] + tutar[3] + tutar[4]);
                }
                dataGridViewTahsilatIslemTarih.Rows[dataGridViewTahsilatIslemTarih.Rows.Add()].Cells[1].Value = "Genel Toplam";
                // Only columns 2 to 8 are passed to the footer summing; text and code columns are
                // not.
                for (int k = 2; k <= 8; k++)
                    datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatIslemTarih, k, Color.GreenYellow, Color.Black, false);
                grafikyap_datatableden(chartControl1, tablografik, ViewType.Bar);
            }));
        }

        private void grafikyap_datatableden(ChartControl grafik, DataTable tablo, ViewType tur)
        {
            KonsolOrtak.GrafikYap(grafik, tablo, tur);
        }

        /// <summary>
        /// Logo vade tarihine göre açık alacaklar, satış elemanı bazında (tahsilatraporla'nın Logo karşılığı; satış elemanı-cari
        /// bağı tahsilatraporlaIslemLogo'daki gibi rut tablosundan ya da cari özel kodundan): 0-10 ... 121+ gün dilimleri, toplam
        /// gecikmiş, oranı, vadesi gelmemiş ve toplam açık tutar.
        /// </summary>
        private void tahsilatraporlaLogo()
        {
            tablografik.Columns.Clear();
            tablografik.Columns.Add("Plasiyer");
            tablografik.Columns.Add("Tutar", typeof(double));
            tablografik.Rows.Clear();
            // The PAYTRANS table name is built from the company and period numbers.
            string odeme = "LG_" + FormMenu.SirketNo + "_" + FormMenu.BolumNo + "_PAYTRANS";
            // PLA is the outer LG_SLSMAN row. Accounts link either through the route table's
            // salesperson code or through a matching SPECODE. LIKE makes any wildcard characters
            // in those codes act as patterns.
            string cari = radioButtonHareketPlasiyer.Checked
                ? "CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE CODE IN (SELECT CARIKOD FROM " + FormMenu.SqlDatabaseName + ".DBO.ST_TABLO_RUT WHERE STKOD LIKE PLA.CODE))"
                : "CARDREF IN (SELECT LOGICALREF FROM LG_" + FormMenu.SirketNo + "_CLCARD WHERE SPECODE LIKE PLA.SPECODE)";
            // Bands are 1-10, 11-20, 21-30, 31-60, 61-90, 91-120 and over 120 days.
            int[] sinir = { 0, 10, 20, 30, 60, 90, 120 };
            string sorgu = "SELECT [Kodu]=CODE,[Adi]=DEFINITION_";
            for (int d = 0; d < sinir.Length; d++)
                sorgu += ",[D" + d + "]=(SELECT SUM(TOTAL-PAID) FROM " + odeme + " WHERE SIGN=0 AND CANCELLED=0 AND TOTAL>PAID AND " + cari +
                    " AND DATEDIFF(dd,DATE_,@tarih)>" + sinir[d] + (d < sinir.Length - 1 ? " AND DATEDIFF(dd,DATE_,@tarih)<" + (sinir[d + 1] + 1) : "") + ")";
            // Total uses the same open-item filters as the bands but no date test. It therefore
            // also holds items not yet due, including those dated on or after @tarih.
            sorgu += ",[Total]=(SELECT SUM(TOTAL-PAID) FROM " + odeme + " WHERE SIGN=0 AND CANCELLED=0 AND TOTAL>PAID AND " + cari + ")";
            // Only salespeople with ACTIVE=0 in the current firm get a row.
            sorgu += ",[Grup]=SPECODE FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].LG_SLSMAN PLA WHERE ACTIVE=0 AND FIRMNR=" + Convert.ToInt32(FormMenu.SirketNo) + " ORDER BY SPECODE,DEFINITION_";
            SqlCommand komut = new SqlCommand(sorgu);
            komut.Parameters.AddWithValue("@tarih", dateTimePicker1.Value.Date);
            DataTable tablo = new DataTable();
            Datatable_islem.data_tablo_doldur_sql_d_source_met_Command_Nesne(tablo, komut, false);
            Invoke(new EmptyDelegate(delegate
            {
                dataGridViewTahsilatAcik.Visible = true;
                dataGridViewTahsilatIslemTarih.Visible = false;
                dataGridViewTahsilatAcik.Rows.Clear();
                // Starting from null means the first row always gets a header row, even when its
                // group name is empty.
                string grupadi = null;
                foreach (DataRow satir in tablo.Rows)
                {
                    if (grupadi != satir["Grup"].ToString())
                    {
                        grupadi = satir["Grup"].ToString();
                        dataGridViewTahsilatAcik.Rows[dataGridViewTahsilatAcik.Rows.Add()].Cells[0].Value = grupadi;
                    }
                    int r = dataGridViewTahsilatAcik.Rows.Add();
                    dataGridViewTahsilatAcik.Rows[r].Cells[1].Value = satir["Adi"].ToString();
                    dataGridViewTahsilatAcik.Rows[r].Cells[13].Value = satir["Kodu"].ToString();
                    double gecikmis = 0, toplam = satir["Total"] == DBNull.Value ? 0 : Convert.ToDouble(satir["Total"]);
                    for (int d = 0; d < sinir.Length; d++)
                    {
                        double tutar = satir["D" + d] == DBNull.Value ? 0 : Convert.ToDouble(satir["D" + d]);
                        if (tutar != 0) dataGridViewTahsilatAcik.Rows[r].Cells[2 + d].Value = tutar;
                        gecikmis += tutar;
                    }
                    dataGridViewTahsilatAcik.Rows[r].Cells[9].Value = gecikmis;
                    // The ratio and the not-yet-due amount are skipped when the total is 0, which
                    // avoids a division by zero. For example, 250 overdue of 1000 gives 25 in cell
                    // 10 and 750 in cell 11.
                    if (toplam != 0)
                    {
                        dataGridViewTahsilatAcik.Rows[r].Cells[10].Value = gecikmis / toplam * 100;
                        dataGridViewTahsilatAcik.Rows[r].Cells[11].Value = toplam - gecikmis;
                    }
                    dataGridViewTahsilatAcik.Rows[r].Cells[12].Value = toplam;
                    tablografik.Rows.Add(satir["Adi"].ToString(), gecikmis);
                }
                dataGridViewTahsilatAcik.Rows[dataGridViewTahsilatAcik.Rows.Add()].Cells[1].Value = "Genel Toplam";
                // Column 10 is a percentage, so it is left out of the footer sums.
                foreach (int k in new[] { 2, 3, 4, 5, 6, 7, 8, 9, 11, 12 })
                    datagridislem.datagrid_sutun_alttopla(dataGridViewTahsilatAcik, k, Color.LightPink, Color.Black, false);
                grafikyap_datatableden(chartControl1, tablografik, ViewType.Bar);
            }));
        }
    }
}

/*
 * Prepares the comparison form and fills its "İlk 100" grid. On load, the current range runs from
 * 1 January to today, and the comparison range is the same span one year earlier. The load step
 * fills the company/period lookup with a query whose shape depends on FormMenu.TicariProgramTuru
 * and restores the last saved choice from the ini file. It then either hides the branch picker or
 * fills it from tablosube, and starts tumunuraporla, which the Raporla button also calls.
 * Top100Doldur runs its query on the calling thread and hands only the grid work to the UI thread.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;

namespace LanneDex.Raporlama_Sistemi
{
    public partial class FormRaporlamaYoneticiKonsoluSatisMukayese
    {
        /// <summary>Bu yıl ve geçen yılın aynı dönemi tarihleri, karşılaştırılacak firma/dönem listesi (Satış Yönetici Konsolu 2'deki sirketleriyukle gibi, seçim ayar dosyasından) ve Netsis şubeleri; sonra raporlar.</summary>
        private void FormRaporlamaYoneticiKonsoluSatisMukayese_Load(object sender, EventArgs e)
        {
            // Turns off the cross-thread check for every control, so report methods running on
            // worker threads can touch controls without an exception. The grid fills still go
            // through Invoke.
            CheckForIllegalCrossThreadCalls = false;
            dateEdit1.DateTime = new DateTime(DateTime.Today.Year, 1, 1);
            dateEdit2.DateTime = DateTime.Today;
            dateEdit3.DateTime = dateEdit1.DateTime.AddYears(-1);
            // AddYears(-1) clamps a 29 February end date to 28 February, so the two ranges can
            // differ by a day in leap years.
            dateEdit4.DateTime = dateEdit2.DateTime.AddYears(-1);
            DataTable sirketler = new DataTable();
            // For program types 1 and 2 the key is "firm-period", for example firm 5 and period 2
            // give "5-2". PlasiyerSatishesaplaLogo later splits this key at the dash. Other types
            // use SIRKET as both the key and the display text.
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(sirketler, "SELECT [SirketKodu]=convert(varchar,FIRMNR)+'-'+convert(varchar,NR),[Birlesmis]=(SELECT NAME FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIFIRM WHERE NR=PER.FIRMNR),[DonemBaşlangıcı]=BEGDATE,[DonemBitisi]=ENDDATE FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].L_CAPIPERIOD PER ORDER BY FIRMNR");
            else
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(sirketler, "SELECT TOP 1000 [SirketKodu]=SIRKET,[Birlesmis]=SIRKET,SIRKETYILI FROM [" + FormMenu.TicariSqlDatabaseNameSystem + "].[dbo].[SIRKETLER30] ORDER BY SIRKET ");
            gridLookUpEdit1.Properties.DataSource = sirketler;
            gridLookUpEdit1.Properties.DisplayMember = "Birlesmis";
            gridLookUpEdit1.Properties.ValueMember = "SirketKodu";
            dosya_in.path = FormMenu.inifile_path;
            try
            {
                // If the ini read throws, the error is swallowed and the lookup keeps no value.
                gridLookUpEdit1.EditValue = dosya_in.IniReadValue("YoneticikonsMukayese2", "Sirket");
            }
            catch
            {
            }
            if (FormMenu.TicariProgramTuru == 1 || FormMenu.TicariProgramTuru == 2)
            {
                comboBoxEditNetsisSubeler.Visible = false;
                labelControlnetsissube.Visible = false;
            }
            else
            {
                // Branch codes -1 and 32767 are dropped and only codes in FormMenu.BolumNo are
                // kept. Combo item i maps to tablosube row i-1, because item 0 is "Tümü", added in
                // the designer.
                Kutuphanem.Datatable_islem.data_tablo_doldur_sql_d_source_met(tablosube, "SELECT SUBE_KODU,DBO.TRK( UNVAN) FROM TBLSUBELER WHERE SUBE_KODU NOT IN (-1,32767) AND SUBE_KODU IN (" + FormMenu.BolumNo + ") ");
                foreach (DataRow row in tablosube.Rows)
                    comboBoxEditNetsisSubeler.Properties.Items.Add(row[0].ToString() + "-" + row[1].ToString());
            }
            // Reports run once as soon as the form loads, without waiting for the button.
            tumunuraporla();
        }

        private void simpleButtonYeniRaporla_Click(object sender, EventArgs e)
        {
            tumunuraporla();
        }

        private void grafikyap_datatableden(ChartControl grafik, DataTable tablo, ViewType tur)
        {
            KonsolOrtak.GrafikYap(grafik, tablo, tur);
        }

        private void Top100Listele()
        {
            Top100Doldur(false);
        }

        private void Top100ListeleLogo()
        {
            Top100Doldur(true);
        }

        /// <summary>Bu dönemin ilk 100 ürünü ya da carisi (radioButtonUrun) ve toplamı.</summary>
        void Top100Doldur(bool logo)
        {
            try
            {
                // Index 0 ("Tümü") and the logo variant both pass an empty branch. Index 2 passes
                // the code from tablosube row 1.
                string sube = !logo && comboBoxEditNetsisSubeler.SelectedIndex > 0 ? tablosube.Rows[comboBoxEditNetsisSubeler.SelectedIndex - 1][0].ToString() : "";
                DataTable tablo = SatisKonsolOrtak.Top100(dateEdit1.DateTime, dateEdit2.DateTime, radioButtonUrun.Checked, logo, sube);
                tablografiktop100 = tablo;
                // Invoke blocks until the UI thread has rebuilt the grid. Any exception, including
                // one thrown inside this delegate, is swallowed by the outer catch, and the grid
                // keeps whatever it already showed.
                Invoke(new EmptyDelegate(delegate
                {
                    dataGridViewTop25.Rows.Clear();
                    double toplam = 0;
                    foreach (DataRow satir in tablo.Rows)
                    {
                        double tutar, nokta;
                        // TryParse leaves 0 for null or unparsable values, so such rows add
                        // nothing to the total instead of aborting the fill.
                        double.TryParse(Convert.ToString(satir[1]), out tutar);
                        double.TryParse(Convert.ToString(satir[2]), out nokta);
                        toplam += tutar;
                        DataGridViewRow r = dataGridViewTop25.Rows[dataGridViewTop25.Rows.Add()];
                        r.Cells[0].Value = satir[0].ToString();
                        r.Cells[1].Value = tutar;
                        // A zero count leaves the cell blank rather than showing 0.
                        if (nokta != 0) r.Cells[2].Value = nokta;
                    }
                    // The red total row sums column 1 only. Rows of 120.5 and 79.5 give 200.
                    DataGridViewRow t = dataGridViewTop25.Rows[dataGridViewTop25.Rows.Add()];
                    t.Cells[0].Value = "Genel Toplam";
                    t.Cells[1].Value = toplam;
                    t.DefaultCellStyle.ForeColor = Color.Red;
                }));
            }
            catch (Exception)
            {
            }
        }
    }
}
